/*
 * Draws a fixed column of four rows, each an icon with a text value to its right, starting at a
 * scaled screen position. Subclasses fill the icon and stat fields and override Update to refresh
 * the strings. The base Update does nothing, and the icons stay null unless a subclass assigns
 * them.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using TitanTale.NeededAssets;
using TitanTale.Enums;
using TitanTale.UnitClasses;
using TitanTale;

namespace TitanTale.NeededAssests.GameStats
{
    class BaseGameStats
    {
        internal Texture2D Icon1;
        internal Texture2D Icon2;
        internal Texture2D Icon3;
        internal Texture2D Icon4;

        internal SpriteFont font = TextureLibrary.Instance.GameFont;

        /// <summary>
        /// position is scaled once here; Draw scales only the offsets added to it.
        /// </summary>
        internal Vector2 position = new Vector2(300, 160) * TitanTale.ScaleSize;
        /// <summary>
        /// Unscaled spacing between rows and between each icon and its text. Row n sits n * offset
        /// below position after scaling; at ScaleSize (1,1), row 2's icon is at (300, 220) and its
        /// text at (330, 220).
        /// </summary>
        internal float offset = 30;

        internal string stat1 = "";
        internal string stat2 = "";
        internal string stat3 = "";
        internal string stat4 = "";

        public BaseGameStats()
        { 
        }

        public virtual void Update( GameTime gameTime)
        { 
        }

        public virtual void Draw(SpriteBatch spriteBatch)
        {
            // position is already scaled, so only the offsets from it are scaled here.
            spriteBatch.Draw(Icon1, position, Color.White);
            // Text is scaled by ScaleSize, while the icons are drawn at their native size.
            spriteBatch.DrawString(font , stat1 , position + new Vector2(offset, 0) * TitanTale.ScaleSize ,Color.White , 0 , Vector2.Zero , TitanTale.ScaleSize , SpriteEffects.None , 0 );

            spriteBatch.Draw(Icon2, position + new Vector2(0, offset) * TitanTale.ScaleSize, Color.White);
            spriteBatch.DrawString(font, stat2, position + new Vector2(offset, offset) * TitanTale.ScaleSize, Color.White, 0, Vector2.Zero, TitanTale.ScaleSize, SpriteEffects.None, 0);

            spriteBatch.Draw(Icon3, position + new Vector2(0, offset * 2) * TitanTale.ScaleSize, Color.White);
            spriteBatch.DrawString(font, stat3, position + new Vector2(offset, offset * 2) * TitanTale.ScaleSize, Color.White, 0, Vector2.Zero, TitanTale.ScaleSize, SpriteEffects.None, 0);

            spriteBatch.Draw(Icon4, position + new Vector2(0, offset * 3) * TitanTale.ScaleSize, Color.White);
            spriteBatch.DrawString(font, stat4, position + new Vector2(offset, offset * 3) * TitanTale.ScaleSize, Color.White, 0, Vector2.Zero, TitanTale.ScaleSize, SpriteEffects.None, 0);
        }

    }
}
