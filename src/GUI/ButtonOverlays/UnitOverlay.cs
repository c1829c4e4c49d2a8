/*
 * Adds a population-cost row beneath the base gold row. Draw first lets BaseOverlay paint the coin
 * and cost, then draws the population icon and number with a black shadow under each.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

using TitanTale.NeededAssets;

namespace TitanTale.GUI.ButtonOverlays
{
    class UnitOverlay : BaseOverlay
    {
        protected float unitPop;
        
        public UnitOverlay(GameController game, float cost, float pop)
            :base(game, cost)
        {
            unitPop = pop;
        }

        /// <summary>
        /// A separate overload, not an override: cost goes through BaseOverlay.UpdateValues(float)
        /// so message is rebuilt, then pop replaces unitPop.
        /// </summary>
        public void UpdateValues(float cost, float pop)
        {
            base.UpdateValues(cost);
            unitPop = pop;
        }

        public override void Draw(SpriteBatch spriteBatch, Vector2 position)
        {
            base.Draw(spriteBatch, position);
            // The row top is heightOffset.Y + yDifference / 2, that is 34 + 9 = 43 units times
            // ScaleSize.Y, which is 25 below the gold row at 18.
            spriteBatch.Draw(TextureLibrary.Instance.PopulationIcon, new Vector2(position.X + imageOffset.X, position.Y + heightOffset.Y + yDifference / 2 + GameController.fontShadowOffset.Y), null, Color.Black, 0, Vector2.Zero, TitanTale.ScaleSize * 0.6f, SpriteEffects.None, 0);
            spriteBatch.Draw(TextureLibrary.Instance.PopulationIcon, new Vector2(position.X + imageOffset.X, position.Y + heightOffset.Y + yDifference / 2), null, Color.White, 0, Vector2.Zero, TitanTale.ScaleSize * 0.6f, SpriteEffects.None, 0);
            spriteBatch.DrawString(font, unitPop.ToString(), new Vector2(position.X + textOffset.X, position.Y + heightOffset.Y + yDifference / 2 + GameController.fontShadowOffset.Y), Color.Black);
            spriteBatch.DrawString(font, unitPop.ToString(), new Vector2(position.X + textOffset.X, position.Y + yDifference / 2 + heightOffset.Y), GetPopulationColor(unitPop));
        }
    }
}
