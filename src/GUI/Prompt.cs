/*
 * Base yes/no prompt: a full-screen texture with two invisible 100 by 100 hit areas named
 * PromptYes and PromptNo. Update passes touch input to each button. The hit handlers pass the
 * answer to the owner by looking up its public PromptConfirm or PromptOut method by name and
 * invoking it, or call the prompt's own method when there is no owner.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;

using TitanTale.NeededAssets;

namespace TitanTale.GUI
{
    public partial class Prompt
    {
        protected InvisibleButton[] promptButtons;
        protected Texture2D promptTexture = TextureLibrary.Instance.Prompt;
        protected object owner;
        /// <summary>
        /// Read by the constructors to size promptButtons; a subclass that changes it must rebuild
        /// the array itself, because the base constructor body runs before any derived constructor
        /// body.
        /// </summary>
        protected int promptCount = 2;

        /// <summary>
        /// Basic prompt for yes and no
        /// </summary>
        public Prompt(object owner)
        {
            promptButtons = new InvisibleButton[promptCount];
            // Yes area at (297, 334) and no area at (592, 334) in unscaled units, both 100 by 100,
            // each axis scaled by ScaleSize.
            promptButtons[0] = new InvisibleButton(new Rectangle((int)(297 * TitanTale.ScaleSize.X), (int)(334 * TitanTale.ScaleSize.Y), (int)(100 * TitanTale.ScaleSize.X), (int)(100 * TitanTale.ScaleSize.Y)), "PromptYes", this, false);
            promptButtons[1] = new InvisibleButton(new Rectangle((int)(592 * TitanTale.ScaleSize.X), (int)(334 * TitanTale.ScaleSize.Y), (int)(100 * TitanTale.ScaleSize.X), (int)(100 * TitanTale.ScaleSize.Y)), "PromptNo", this, false);
            this.owner = owner;
        }

        /// <summary>
        /// Base prompt for yes and no with custom texture
        /// </summary>
        public Prompt(object owner, Texture2D otherTexture)
        {
            promptButtons = new InvisibleButton[promptCount];
            promptButtons[0] = new InvisibleButton(new Rectangle((int)(297 * TitanTale.ScaleSize.X), (int)(334 * TitanTale.ScaleSize.Y), (int)(100 * TitanTale.ScaleSize.X), (int)(100 * TitanTale.ScaleSize.Y)), "PromptYes", this, false);
            promptButtons[1] = new InvisibleButton(new Rectangle((int)(592 * TitanTale.ScaleSize.X), (int)(334 * TitanTale.ScaleSize.Y), (int)(100 * TitanTale.ScaleSize.X), (int)(100 * TitanTale.ScaleSize.Y)), "PromptNo", this, false);
            this.owner = owner;
            this.promptTexture = otherTexture;
        }

        public virtual void Update(GameTime gameTime, TouchCollection currentTouch, TouchLocation previousTouch)
        {
            // Iterates whichever array is current, so a subclass can swap in its own buttons.
            foreach (InvisibleButton button in promptButtons)
                button.Update(gameTime, currentTouch, previousTouch);
        }

        public virtual void Draw(SpriteBatch spriteBatch)
        {
            // Drawn from the top-left corner, scaled by ScaleSize, at layer depth 1.
            spriteBatch.Draw(promptTexture, Vector2.Zero, null, Color.White, 0, Vector2.Zero, TitanTale.ScaleSize, SpriteEffects.None, 1);
        }

        public void PromptYesHit()
        {
            if (owner == null)
            {
                this.PromptConfirm();
                return;
            }
            // The owner needs exactly one public method with this name and no parameters:
            // GetMethod returns null when there is none, so the Invoke call throws, and GetMethod
            // throws AmbiguousMatchException when the method is overloaded.
            System.Reflection.MethodInfo methodInfo = owner.GetType().GetMethod("PromptConfirm");
            methodInfo.Invoke(owner, null);
        }

        public void PromptNoHit()
        {
            if (owner == null)
            {
                this.PromptOut();
                return;
            }
            // The same lookup rule applies, for PromptOut.
            System.Reflection.MethodInfo methodInfo = owner.GetType().GetMethod("PromptOut");
            methodInfo.Invoke(owner, null);
        }
    }
}
