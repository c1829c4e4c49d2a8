/*
 * Draws one worship-cost row at the top of the given position, with a black shadow under the icon
 * and number. It replaces the base Draw entirely, so no gold row appears.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

using TitanTale.NeededAssets;

namespace TitanTale.GUI.ButtonOverlays
{
    class WorshipOverlay : BaseOverlay
    {
        /// <summary>
        /// Read on every Draw, so assigning it directly changes the number and colour shown; the
        /// inherited UpdateValues overloads write cost and message and leave it unchanged.
        /// </summary>
        public float worshipCost;

        public WorshipOverlay(GameController game, float worshipCost)
            : base(game)
        {
            this.worshipCost = worshipCost;
        }

        public override void Draw(SpriteBatch spriteBatch, Vector2 position)
        {
            spriteBatch.Draw(TextureLibrary.Instance.WorshipIcon, new Vector2(position.X + imageOffset.X, position.Y + GameController.fontShadowOffset.Y), null, Color.Black, 0, Vector2.Zero, TitanTale.ScaleSize * 0.6f, SpriteEffects.None, 0);
            spriteBatch.Draw(TextureLibrary.Instance.WorshipIcon, new Vector2(position.X + imageOffset.X, position.Y), null, Color.White, 0, Vector2.Zero, TitanTale.ScaleSize * 0.6f, SpriteEffects.None, 0);
            spriteBatch.DrawString(font, worshipCost.ToString(), new Vector2(position.X + textOffset.X, position.Y + GameController.fontShadowOffset.Y), Color.Black, 0, Vector2.Zero, 1, SpriteEffects.None, 0);
            // Orange-red unless village worship is at least worshipCost and the overlay is not
            // maxed.
            spriteBatch.DrawString(font, worshipCost.ToString(), new Vector2(position.X + textOffset.X, position.Y), GetWorshipColor(worshipCost), 0, Vector2.Zero, 1, SpriteEffects.None, 0);
        }
    }
}
