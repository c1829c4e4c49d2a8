/*
 * A fading lightning bolt drawn at a fixed world point: the constructor turns the given position
 * into a camera-independent true position, each Update re-derives the screen position from the
 * camera offset and lowers alpha, and finished is set once it has faded out.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using TitanTale.NeededAssets;
using TitanTale.CameraData;

namespace TitanTale.Effects
{
    class LightningBolt
    {
        //members
        private Vector2 position;
        private Vector2 truePosition;

        private Vector2 origin;
        private Vector2 direction;
        
        private Texture2D texture = TextureLibrary.Instance.Lightning;
        private Vector2 scaleSize = TitanTale.ScaleSize;
        public bool finished = false;
        float alpha = 1f;

        //properties
        public Vector2 Position
        {
            get { return position; }
            set { position = value; }
        }

        public Vector2 TruePosition
        {
            get { return truePosition; }
            set { truePosition = value; }
        }

        public Vector2 Origin
        {
            get { return origin; }
            set { origin = value; }
        }

        public Vector2 Direction
        {
            get { return direction; }
            set { direction = value; }
        }

        public float Alpha
        {
            get { return alpha; }
            set { alpha = value; }
        }
        
        //constructors
        public LightningBolt(Vector2 position)
        {
            // The world offset is taken at 2.5 times TitanTale.WorldPosition before FixPosition
            // removes the camera offset.
            truePosition = position - (TitanTale.WorldPosition * 2.5f);
            this.position = truePosition;
            FixPosition();
            // Origin is at the horizontal centre, 300 texture pixels down, so the bolt hangs from
            // that point.
            this.origin = new Vector2(texture.Width / 2, 300);
        }

        public void Update(GameTime gameTime)
        {
            FixPosition();
            // Alpha drops .02 per update, so from 1 the bolt turns finished after about 50
            // updates, once alpha is below zero.
            Alpha -= .02f;
            if (Alpha <0f)
            {
                finished = true;
            }
        }

        public void Draw(SpriteBatch spriteBatch)
        {
            // The white tint is scaled by alpha and the texture flipped horizontally; the origin
            // set in the constructor is the point placed at position.
            spriteBatch.Draw(texture, position, null, Color.White * Alpha, 0, Origin, scaleSize, SpriteEffects.FlipHorizontally, 1);
        }

        public void FixPosition()
        {
            position = truePosition - Camera.MOVE_DIFFERENCE;
        }
    }
}
