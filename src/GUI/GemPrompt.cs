/*
 * Shows the collected gem as a full-screen prompt: an outline plus one texture per unlocked part.
 * The screen fades in over two seconds, and after that a newly unlocked part can fade in by
 * itself. The unlocked count lives in a static field loaded from SaveManager; Unlock raises it by
 * one and saves it. Update holds back input until the fades finish, then passes touches to the
 * base prompt, whose single button here covers the whole screen and is named PromptYes. Draw shows
 * the tap-to-continue image at the same points.
 */
using System.Linq;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;

using TitanTale.NeededAssets;
using TitanTale.Save;

namespace TitanTale.GUI
{
    public class GemPrompt : Prompt
    {
        /// <summary>
        /// Alpha gained per second; the screen fade takes 1 / 0.5 = 2 seconds.
        /// </summary>
        const float screenAlphaIncSpeed = 0.5f;
        const float newPartAlphaIncSpeed = 0.25f;

        internal static Vector2 gemMapPosition = new Vector2(55, 120) * TitanTale.ScaleSize;
        /// <summary>
        /// Centre of the small gem texture; these statics read TextureLibrary when the class is
        /// first used, so the library must be loaded by then.
        /// </summary>
        internal static Vector2 gemMapOrigin = new Vector2(TextureLibrary.Instance.GemSmall.Width / 2f, TextureLibrary.Instance.GemSmall.Height / 2f);

        /// <summary>
        /// Count of part textures; the constructor clamps the unlocked count to it.
        /// </summary>
        internal static int maxGemParts = TextureLibrary.Instance.GemParts.Count;
        /// <summary>
        /// -1 means not yet loaded; the property loads the value from the save on first read and
        /// caches it.
        /// </summary>
        private static int unlockedGemParts = -1;
        public static int UnlockedGemParts
        {
            get
            {
                if (unlockedGemParts < 0)
                    unlockedGemParts = SaveManager.LoadGemParts();
                return unlockedGemParts;
            }
        }

        Vector2 gemDrawPosition;
        bool unlockedNew = false;
        float screenAlpha;
        /// <summary>
        /// Starts at -0.5, so at 0.25 per second the new part takes (1 + 0.5) / 0.25 = 6 seconds to
        /// reach full alpha, and its alpha is at or below zero for the first 2 of them.
        /// </summary>
        float newPartAlpha = -screenAlphaIncSpeed;

        public GemPrompt(object owner) : base(owner)
        {
            // The left edge is half the screen width minus half the first part's scaled width, 40
            // scaled units from the top; the outline and every part are drawn at this same point.
            this.gemDrawPosition = new Vector2(TitanTale.ScreenSize.X / 2 - TextureLibrary.Instance.GemParts.ElementAt(0).Width / 2f * TitanTale.ScaleSize.X, 40 * TitanTale.ScaleSize.Y);
           
            // The base constructor has already built two yes/no buttons from promptCount 2; these
            // lines replace them with one screen-sized button.
            this.promptCount = 1;
            this.promptButtons = new InvisibleButton[this.promptCount];
            this.promptButtons[0] = new InvisibleButton(new Rectangle(0, 0, (int)TitanTale.ScreenSize.X, (int)TitanTale.ScreenSize.Y), "PromptYes", this, false);
            // Reloaded on every construction, which overwrites any cached value.
            unlockedGemParts = SaveManager.LoadGemParts();

            if (unlockedGemParts > maxGemParts)
                unlockedGemParts = maxGemParts;
        }

        public override void Update(GameTime gameTime, TouchCollection currentTouch, TouchLocation previousTouch)
        {
            // Frame time in seconds.
            float t = (float)gameTime.ElapsedGameTime.TotalMilliseconds / 1000;
            if (screenAlpha < 1)
            {
                screenAlpha += t * screenAlphaIncSpeed;
                if (screenAlpha > 1)
                    screenAlpha = 1;
                // No button is updated while the screen fades in, so taps are ignored.
                return;
            }
            else if (unlockedNew && newPartAlpha < 1)
            {
                newPartAlpha += t * newPartAlphaIncSpeed;
                if (newPartAlpha > 1)
                {
                    newPartAlpha = 1;
                    // Input resumes on the frame the new part reaches full alpha; on later frames
                    // the second test is false, so control reaches the final else.
                    base.Update(gameTime, currentTouch, previousTouch);
                    return;
                }
            }
            else
            {
                base.Update(gameTime, currentTouch, previousTouch);
            }
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(TextureLibrary.Instance.GemOutline, gemDrawPosition, null, Color.White * screenAlpha, 0, Vector2.Zero, TitanTale.ScaleSize, SpriteEffects.None, 0);

            int i;
            // Example: after an unlock to 3, parts 0 and 1 use screenAlpha and part 2, the newest,
            // uses newPartAlpha; with no new unlock, all 3 use screenAlpha.
            int alreadyUnlucked = unlockedNew ? unlockedGemParts - 1 : unlockedGemParts;
            for (i = 0; i < alreadyUnlucked; i++)
            {
                spriteBatch.Draw(TextureLibrary.Instance.GemParts.ElementAt(i), gemDrawPosition, null, Color.White * screenAlpha, 0, Vector2.Zero, TitanTale.ScaleSize, SpriteEffects.None, 0);
            }
            if (unlockedNew)
            {
                spriteBatch.Draw(TextureLibrary.Instance.GemParts.ElementAt(i), gemDrawPosition, null, Color.White * newPartAlpha, 0, Vector2.Zero, TitanTale.ScaleSize, SpriteEffects.None, 0);
            }

            // newPartAlpha can only rise after screenAlpha reaches 1, so this test also means the
            // screen fade has ended.
            if (unlockedNew && newPartAlpha >= 1)
            {
                spriteBatch.Draw(TextureLibrary.Instance.TapToContinue, Vector2.Zero, null, Color.White, 0, Vector2.Zero, TitanTale.ScaleSize, SpriteEffects.None, 0);
                return;
            }
            else if (screenAlpha >= 1 && !unlockedNew)
            {
                spriteBatch.Draw(TextureLibrary.Instance.TapToContinue, Vector2.Zero, null, Color.White, 0, Vector2.Zero, TitanTale.ScaleSize, SpriteEffects.None, 0);
            }
        }

        /// <summary>
        /// Example: with 2 parts unlocked, Unlock(3) and Unlock(5) both raise the count to 3 and
        /// save it, and Unlock(2) changes nothing; the single step is what lets Draw treat the last
        /// index as the newest part.
        /// </summary>
        public void Unlock(int chapter)
        {
            if (chapter > unlockedGemParts)
            {
                this.unlockedNew = true;
                unlockedGemParts++;
                SaveManager.SaveGemParts(unlockedGemParts);
            }
        }
    }
}
