using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using TitanTale.NeededAssets;


namespace TitanTale.UnitClasses
{
    /// <summary>
    /// A healthbar for units.
    /// </summary>
    public class HealthBar
    {
        #region Fields
        /// <summary>
        /// Unscaled bar height in pixels; it is multiplied by ScaleSize.Y.
        /// </summary>
        private const int BAR_HEIGHT = 12;

        //a reference to the maximum health of a unit, used to calculate the health percentage.
        private float maxHealth;

        //the unit of which this health bar belongs/represents
        private Unit owner;

        //the position where this healthbar appears
        private Vector2 position;

        //the offset position this healthbar must have relative to its owner
        private Vector2 offset = new Vector2();

        //to store the position and size of the health bar
        private Rectangle positionHealthRect;

        //to store the position and size of the outline surrounding the health bar
        private Rectangle positionBaseRect;

        //the rectangle that will be drawn
        private Rectangle drawRectangle;

        //the width of the red bar
        private int healthBarWidth;

        //the height of the red bar
        private int healthBarHeight;

        //the maximum width of the green bar
        private float maxWidth;

        //the health percentage the unit currently has
        private float healthPercentage;

        /// <summary>
        /// The fraction of the texture width trimmed from each side of the bar. For example, a
        /// 120-pixel texture gives 120 - 2*20 = 80 wide.
        /// </summary>
        private float DIV = 1f / 6;
        #endregion

        #region Constructors

        //no offset
        /// <summary>
        /// Constructor for the HealthBar class.
        /// </summary>
        /// <param name="Owner">The unit of which this health bar belongs/represents</param>
        public HealthBar(Unit owner)
        {
            this.owner = owner;

            // Health at construction time counts as 100%, so the bar has to be built when the
            // owner is at full health.
            maxHealth = owner.Health;

            // Doors trim 1/4 per side instead of 1/6, which makes the bar narrower.
            if (owner.IsDoor())
                DIV *= 1.5f;

            position = owner.TruePosition;

            maxWidth = (owner.texture.Width - 2 * (owner.texture.Width * DIV)) * TitanTale.ScaleSize.X;

            positionHealthRect = new Rectangle((int)position.X, (int)position.Y, (int)maxWidth, (int)(BAR_HEIGHT * TitanTale.ScaleSize.Y));

            positionBaseRect = positionHealthRect;

            healthBarWidth = (int)(TextureLibrary.Instance.HealthBar.Width * TitanTale.ScaleSize.X);
            healthBarHeight = (int)(TextureLibrary.Instance.HealthBar.Height * TitanTale.ScaleSize.Y);

        }

        /// <summary>
        /// Constructor for the HealthBar class.
        /// </summary>
        /// <param name="owner">The unit of which this health bar belongs/represents</param>
        /// <param name="offset">The offset position this healthbar must have relative to its owner</param>
        public HealthBar(Unit owner, Vector2 offset)
        {
            this.owner = owner;

            // The offset is mirrored in X for units whose Movement is not positive, so it points
            // the same way relative to their facing.
            if (owner.Movement > 0)
                this.offset = offset;
            else
                this.offset = new Vector2(-offset.X, offset.Y);

            maxHealth = owner.Health;

            if (owner.IsDoor())
                DIV *= 1.5f;

            // This uses the raw offset, not the mirrored one; Update overwrites position anyway.
            position = owner.TruePosition + offset;

            maxWidth = (owner.texture.Width - 2 * (owner.texture.Width * DIV)) * TitanTale.ScaleSize.X;

            positionHealthRect = new Rectangle((int)position.X, (int)position.Y, (int)maxWidth, (int)(BAR_HEIGHT * TitanTale.ScaleSize.Y));

            positionBaseRect = positionHealthRect;

            healthBarWidth = (int)(TextureLibrary.Instance.HealthBar.Width * TitanTale.ScaleSize.X);
            healthBarHeight = (int)(TextureLibrary.Instance.HealthBar.Height * TitanTale.ScaleSize.Y);
        }
        #endregion

        #region Draw
        public void Draw(SpriteBatch spriteBatch)
        {
            // Ordinary units draw the empty bar first, then the filled bar scaled horizontally by
            // the health fraction.
            if (owner.IsDoor() == false)
            {
                spriteBatch.Draw(
                    TextureLibrary.Instance.DeadHealthBar,
                    position,
                    null,
                    Color.White,
                    0,
                    Vector2.Zero,
                    TitanTale.ScaleSize,
                    SpriteEffects.None,
                    0);

                spriteBatch.Draw(
                    TextureLibrary.Instance.HealthBar,
                    position,
                    null,
                    Color.White,
                    0,
                    Vector2.Zero,
                    new Vector2(TitanTale.ScaleSize.X * healthPercentage, TitanTale.ScaleSize.Y),
                    SpriteEffects.None,
                    0);
            }
            else if (owner.IsHades())
            {
                // This bar has a fixed screen height of 100 scaled pixels and follows only the
                // owner's X position.
                spriteBatch.Draw(
                    TextureLibrary.Instance.DeadHealthBar,
                    new Vector2(owner.Position.X - 60 * TitanTale.ScaleSize.X, 100 * TitanTale.ScaleSize.Y),
                    null,
                    Color.White,
                    0,
                    Vector2.Zero,
                    TitanTale.ScaleSize,
                    SpriteEffects.None,
                    0);

                spriteBatch.Draw(
                    TextureLibrary.Instance.HealthBar,
                    new Vector2(owner.Position.X - 60 * TitanTale.ScaleSize.X, 100 * TitanTale.ScaleSize.Y),
                    null,
                    Color.White,
                    0,
                    Vector2.Zero,
                    new Vector2(TitanTale.ScaleSize.X * healthPercentage, TitanTale.ScaleSize.Y),
                    SpriteEffects.None,
                    0);
            }
            else
            {
                if (owner.Movement > 0)
                {
                    spriteBatch.Draw(
                    TextureLibrary.Instance.DeadHealthBar,
                    position,
                    null,
                    Color.White,
                    0,
                    Vector2.Zero,
                    TitanTale.ScaleSize,
                    SpriteEffects.None,
                    0);

                    spriteBatch.Draw(
                        TextureLibrary.Instance.HealthBar,
                        position,
                        null,
                        Color.White,
                        0,
                        Vector2.Zero,
                        new Vector2(TitanTale.ScaleSize.X * healthPercentage, TitanTale.ScaleSize.Y),
                        SpriteEffects.None,
                        0);
                }
                else
                {
                    spriteBatch.Draw(
                        TextureLibrary.Instance.DeadHealthBar,
                        position,
                        null,
                        Color.White,
                        0,
                        Vector2.Zero,
                        TitanTale.ScaleSize,
                        SpriteEffects.None,
                        0);


                    spriteBatch.Draw(
                        TextureLibrary.Instance.HealthBar,
                        position,
                        null,
                        Color.White,
                        0,
                        Vector2.Zero,
                        new Vector2(TitanTale.ScaleSize.X * healthPercentage, TitanTale.ScaleSize.Y),
                        SpriteEffects.None,
                        0);
                }
            }
        }
        #endregion

        #region Update
        /// <summary>
        /// The position is replaced by a fixed screen spot each frame: left for a positive
        /// Movement, right otherwise. The constructor's offset is not used here.
        /// </summary>
        public void Update(GameTime gameTime)
        {
            if (owner.Movement > 0)
            {
                position = new Vector2(
                11 * TitanTale.ScaleSize.X,
                430 * TitanTale.ScaleSize.Y);
            }
            else
                position = new Vector2(
                780 * TitanTale.ScaleSize.X,
                430 * TitanTale.ScaleSize.Y);

            positionBaseRect.X = (int)position.X;
            positionBaseRect.Y = (int)position.Y;

            //set position
            positionHealthRect.X = (int)position.X;
            positionHealthRect.Y = (int)position.Y;

            //set health bar width depending on remaining health percentage
            healthPercentage = owner.Health / maxHealth;
            positionHealthRect.Width = (int)(healthPercentage * maxWidth);

            // Source rectangle cropped to the filled fraction of the bar texture.
            drawRectangle =
                new Rectangle(
                    0,
                    0,
                    (int)(healthPercentage * healthBarWidth),
                    healthBarHeight);
        }
        #endregion
    }
}
