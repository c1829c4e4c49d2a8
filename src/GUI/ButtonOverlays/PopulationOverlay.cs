/*
 * Draws one population row, icon and number, one row height (34 scaled units) below the position,
 * with no shadow and without the base gold row.
 */
using System.Linq;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

using TitanTale.NeededAssets;

namespace TitanTale.GUI.ButtonOverlays
{
    class PopulationOverlay : BaseOverlay
    {
        float pop;

        /// <summary>
        /// inherited from BaseOverlay, overlay with Population icon
        /// </summary>
        public PopulationOverlay(GameController game, float pop)
            : base(game)
        {
            this.pop = pop;
        }

        /// <summary>
        /// Overrides the float overload so a value passed here updates pop rather than the
        /// inherited cost and message.
        /// </summary>
        public override void UpdateValues(float pop)
        {
            this.pop = pop;
        }

        public override void Draw(SpriteBatch spriteBatch, Vector2 position)
        {
            spriteBatch.Draw(TextureLibrary.Instance.PopulationIcon, new Vector2(position.X + imageOffset.X, position.Y + heightOffset.Y), null, Color.White, 0, Vector2.Zero, TitanTale.ScaleSize * 0.6f, SpriteEffects.None, 0);
            // Gold when village population is at least pop and the overlay is not maxed.
            spriteBatch.DrawString(font, pop.ToString(), new Vector2(position.X + textOffset.X, position.Y + heightOffset.Y), GetPopulationColor(pop));
        }
    }
}
