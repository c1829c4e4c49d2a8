/*
 * Draws a cost label next to a button: a coin icon and a text value, each drawn first in black,
 * shifted down by the shadow offset, and then in colour on top so the coloured copy covers the
 * shadow. The value is kept as a number for affordability checks against the village and as a
 * display string. The three Get…Color helpers return gold when the village has at least the given
 * amount and the overlay is not maxed, and orange-red otherwise. Derived overlays add population
 * and worship rows using the shared offsets.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

using TitanTale.NeededAssets;

namespace TitanTale.GUI.ButtonOverlays
{
    class BaseOverlay
    {
        /// <summary>
        /// Scaled once at construction by TitanTale.ScaleSize; the overlays' draw methods read the
        /// X of imageOffset and textOffset and the Y of heightOffset.
        /// </summary>
        internal Vector2 imageOffset = new Vector2(5, 5) * TitanTale.ScaleSize;
        internal Vector2 textOffset = new Vector2(34, 0) * TitanTale.ScaleSize;
        internal Vector2 heightOffset = new Vector2(0, 34) * TitanTale.ScaleSize;
        /// <summary>
        /// The base row sits 18 scaled units below the given position; UnitOverlay uses half of
        /// this to push its population row down.
        /// </summary>
        internal float yDifference = 18 * TitanTale.ScaleSize.Y;

        /// <summary>
        /// cost drives the colour check while message is what gets printed; the float overload of
        /// UpdateValues keeps them in step, but the string overload changes only message.
        /// </summary>
        internal float cost;
        internal string message;
        bool maxed = false;
        /// <summary>
        /// When true, every Get…Color helper returns orange-red whatever the village holds.
        /// </summary>
        internal bool Maxed
        {
            get { return maxed; }
            set { maxed = value; }
        }
        internal GameController game;
        /// <summary>
        /// Fetched when the overlay is constructed, so the texture library must already be loaded.
        /// </summary>
        internal SpriteFont font = TextureLibrary.Instance.GameFont;

        /// <summary>
        /// Base class for Overlays, base can draw gold country in yellow or red
        /// </summary>
        public BaseOverlay(GameController game)
        {
            // cost stays 0 and message stays null; the subclasses built through this constructor
            // draw their own values and do not call the base Draw.
            this.game = game;
        }

        /// <summary>
        /// Base class for Overlays, base can draw gold country in yellow or red
        /// </summary>
        public BaseOverlay(GameController game, float cost)
        {
            this.game = game;
            this.cost = cost;
            message = this.cost.ToString();
        }

        public virtual void UpdateValues(float cost)
        {
            this.cost = cost;
            message = this.cost.ToString();
        }

        public void SetMaxed(bool newValue)
        {
            Maxed = newValue;
        }

        public virtual void UpdateValues(string message)
        {
            this.message = message;
        }

        public virtual void Draw(SpriteBatch spriteBatch, Vector2 position)
        {
            // The colour follows cost, not message.
            Color c = GetGoldColor(cost);
            spriteBatch.Draw(TextureLibrary.Instance.CoinIcon, new Vector2(position.X + imageOffset.X, position.Y + yDifference + GameController.fontShadowOffset.Y), null, Color.Black, 0, Vector2.Zero, TitanTale.ScaleSize * 0.6f, SpriteEffects.None, 0);
            spriteBatch.Draw(TextureLibrary.Instance.CoinIcon, new Vector2(position.X + imageOffset.X , position.Y + yDifference), null, Color.White, 0, Vector2.Zero, TitanTale.ScaleSize * 0.6f, SpriteEffects.None, 0);
            // Text is drawn at scale 1 while the icon is scaled by 0.6 × ScaleSize.
            spriteBatch.DrawString(font, message, new Vector2(position.X + textOffset.X, position.Y + yDifference + GameController.fontShadowOffset.Y), Color.Black, 0, Vector2.Zero, 1, SpriteEffects.None, 0);
            spriteBatch.DrawString(font, message, new Vector2(position.X + textOffset.X, position.Y + yDifference), c, 0, Vector2.Zero, 1, SpriteEffects.None, 0);
        }

        public Color GetGoldColor(float value)
        {
            Color c = Color.OrangeRed;
            // Example: with 100 gold and value 120 the label stays orange-red; with exactly 120
            // gold it turns gold, because equality counts as affordable.
            if ((game.village.GetCurrentGold() >= value) && (!Maxed))
                c = Color.Gold;

            return c;
        }

        public Color GetPopulationColor(float value)
        {
            Color c = Color.OrangeRed;
            if ((game.village.GetCurrentPopulation() >= value) && (!Maxed))
                c = Color.Gold;

            return c;
        }

        public Color GetWorshipColor(float value)
        {
            Color c = Color.OrangeRed;
            if ((game.village.GetCurrentWorship() >= value) && (!Maxed))
                c = Color.Gold;

            return c;
        }
    }
}
