/*
 * Extends the unit cost label with a third row for a worship cost. After the base Draw paints the
 * gold and population rows, the worship row is drawn two row heights (68 scaled units) below the
 * position, as black shadow copies followed by the icon and coloured text.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

using TitanTale.NeededAssets;

namespace TitanTale.GUI.ButtonOverlays
{
    class HeroOverlay : UnitOverlay
    {
        float worship;

        public HeroOverlay(GameController game, float cost, float pop, float worship)
            :base(game, cost, pop)
        {
            this.worship = worship;
        }

        /// <summary>
        /// Calls UnitOverlay's two-argument overload, which sends cost through BaseOverlay so the
        /// printed message is rebuilt, then stores worship.
        /// </summary>
        public void UpdateValues(float cost, float pop, float worship)
        {
            this.UpdateValues(cost, pop);
            this.worship = worship;
        }

        public override void Draw(SpriteBatch spriteBatch, Vector2 position)
        {
            base.Draw(spriteBatch, position);
            spriteBatch.Draw(TextureLibrary.Instance.WorshipIcon, new Vector2(position.X + imageOffset.X, position.Y + heightOffset.Y * 2 + GameController.fontShadowOffset.Y), null, Color.Black, 0, Vector2.Zero, TitanTale.ScaleSize * 0.6f, SpriteEffects.None, 0);
            spriteBatch.DrawString(font, worship.ToString(), new Vector2(position.X + textOffset.X, position.Y + heightOffset.Y * 2 + GameController.fontShadowOffset.Y), Color.Black);
            spriteBatch.Draw(TextureLibrary.Instance.WorshipIcon, new Vector2(position.X + imageOffset.X, position.Y + heightOffset.Y * 2), null, Color.White, 0, Vector2.Zero, TitanTale.ScaleSize * 0.6f, SpriteEffects.None, 0);
            // The colour comes from GetWorshipColor, so setting Maxed also turns this row
            // orange-red.
            spriteBatch.DrawString(font, worship.ToString(), new Vector2(position.X + textOffset.X, position.Y + heightOffset.Y * 2), GetWorshipColor(worship));
        }
    }
}
