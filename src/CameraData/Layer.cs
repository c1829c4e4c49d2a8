/*
 * Holds the sprites of one parallax background layer and moves them by a set fraction of the
 * camera's displacement. A layer keeps two lists, plain Sprites and AnimatedSprites; adding an
 * animated sprite sets HasAnimatedSprite, after which the position updates move the animated list
 * instead of the plain one. Tiled layers wrap their first sprite by one width when its centre
 * leaves the screen and draw only that sprite. The GodLayer flags record which god powers are to
 * be drawn over the layer.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace TitanTale.CameraData
{
    public class Layer
    {
        /// <summary>
        /// Named true values that can be passed as the tiled and overlayGodpower constructor
        /// arguments.
        /// </summary>
        public const bool TILED = true; //to make it repeat itself over and over
        public const bool OVERLAY_GODPOWER = true;

        float layerSpeed;
        bool tiled; //to loop the layer, requires only one sprite
        bool overlayGodpower;

        GodLayer godlayerToOverlay;

        public System.Collections.Generic.List<Sprite> Sprites
        {
            get;
            private set;
        }

        public System.Collections.Generic.List<Sprite> AnimatedSprites
        {
            get;
            private set;
        }

        public bool HasAnimatedSprite
        {
            get;
            private set;
        }

        /// <summary>
        /// Values are single bits so several powers combine with |; Frenzy | Rage is 9, for which
        /// OverlayFrenzy and OverlayRage return true and the other two false.
        /// </summary>
        public enum GodLayer
        {
            Frenzy = 1,
            HealingRain = 2,
            ThunderStorm = 4,
            Rage = 8
        }

        /// <summary>
        /// Neither of the two shorter constructors sets godlayerToOverlay, so it stays 0 and every
        /// Overlay check returns false.
        /// </summary>
        public Layer(float layerSpeed)
        {
            this.Sprites = new List<Sprite>(); //the order we add them is the order they overlap
            this.layerSpeed = layerSpeed;
            this.tiled = false;
            this.AnimatedSprites = new List<Sprite>();
            this.overlayGodpower = false;
            this.HasAnimatedSprite = false;
        }

        public Layer(float layerSpeed, bool tiled)
        {
            this.Sprites = new List<Sprite>();
            this.layerSpeed = layerSpeed;
            this.tiled = tiled;
            this.AnimatedSprites = new List<Sprite>();
            this.overlayGodpower = false;
            this.HasAnimatedSprite = false;
        }

        public Layer(float layerSpeed, bool tiled, bool overlayGodpower, GodLayer godlayerToOverlay)
        {
            this.Sprites = new List<Sprite>();
            this.AnimatedSprites = new List<Sprite>();
            this.layerSpeed = layerSpeed;
            this.tiled = tiled;
            this.overlayGodpower = overlayGodpower;
            this.godlayerToOverlay = godlayerToOverlay;
            this.HasAnimatedSprite = false;
        }



        public void Draw(SpriteBatch spriteBatch)
        {
            // A tiled layer draws just its first plain sprite, or the first animated one if there
            // are no plain sprites; a non-tiled layer draws all plain sprites and none of the
            // animated ones.
            if (tiled)
            {
                if (Sprites.Count > 0)
                {
                    Sprites[0].DrawThree(spriteBatch);
                }
                else if (AnimatedSprites.Count > 0)
                {
                    AnimatedSprites[0].DrawThree(spriteBatch);
                }
            }
            else
            {
                foreach (Sprite sprite in Sprites)
                {
                    sprite.Draw(spriteBatch);
                }
            }
        }

        public void DrawRain(SpriteBatch spriteBatch)
        {
            foreach (Sprite sprite in Sprites)
            {
                sprite.DrawRain(spriteBatch);
            }
        }

        public void UpdatePosition(Vector2 displacement)
        {
            // Parallax scaling: a displacement of (-100, 0) on a layer of speed .30 becomes (-30,
            // 0) for its sprites.
            displacement = Vector2.Multiply(displacement, layerSpeed);


            if (!HasAnimatedSprite)
            {
                foreach (Sprite sprite in Sprites)
                {
                    sprite.UpdatePosition(displacement);
                }

                if (tiled)
                {
                    if (Sprites.Count>0)
                    {
                        
                        int widthOfSprites = Sprites[0].GetWidth();
                        int halfOfSpriteWidth = (int)(widthOfSprites / 2.0f);

                        // Wrap test on the sprite's centre. Example: width 800 gives half 400; at
                        // Position.X -450 the centre is -50, below 0, so the sprite is set one
                        // width further right at TruePosition + 800.
                        if (Sprites[0].Position.X + halfOfSpriteWidth < 0)
                        {
                            Sprites[0].RepositionAt(Sprites[0].TruePosition + new Vector2(widthOfSprites, 0));
                        }
                        // The mirror case: a centre past the right screen edge moves the sprite
                        // one width left.
                        if (Sprites[0].Position.X + halfOfSpriteWidth > TitanTale.ScreenSize.X)
                        {
                            Sprites[0].RepositionAt(Sprites[0].TruePosition - new Vector2(widthOfSprites, 0));
                        }
                    }
                }
            }
            else //this is for animated background sprites, like our own animated clouds?
            {
                // Each item is cast to AnimatedSprite, so AnimatedSprites must hold only
                // AnimatedSprite objects or the loop throws InvalidCastException.
                foreach (AnimatedSprite sprite in AnimatedSprites)
                {
                    sprite.UpdatePosition(displacement);
                }

                if (tiled)
                {
                    if (AnimatedSprites.Count > 0)
                    {
                        int widthOfSprites = AnimatedSprites[0].GetWidth();
                        int halfOfSpriteWidth = (int)(widthOfSprites / 2.0f);

                        if (AnimatedSprites[0].Position.X + halfOfSpriteWidth < 0)
                        {
                            AnimatedSprites[0].RepositionAt(AnimatedSprites[0].TruePosition + new Vector2(widthOfSprites, 0));
                        }
                        if (AnimatedSprites[0].Position.X + halfOfSpriteWidth > TitanTale.ScreenSize.X)
                        {
                            AnimatedSprites[0].RepositionAt(AnimatedSprites[0].TruePosition - new Vector2(widthOfSprites, 0));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Passes the amount without layerSpeed scaling and reaches only the plain Sprites list, as
        /// do FixTruePosition and DrawRain.
        /// </summary>
        public void UpdateMovement(Vector2 amountToMove)
        {
            foreach (Sprite sprite in Sprites)
            {
                sprite.UpdateMovement(amountToMove);
            }
        }

        public void FixTruePosition()
        {
            foreach (Sprite sprite in Sprites)
            {
                sprite.FixTruePosition();
            }
        }

        /// <summary>
        /// Unlike the displacement overload, this passes nothing to the sprites and does no
        /// wrapping.
        /// </summary>
        public void UpdatePosition()
        {
            if (!HasAnimatedSprite)
            {
                foreach (Sprite sprite in Sprites)
                {
                    sprite.UpdatePosition();
                }
            }
            else
            {
                // Once an animated sprite is added, the animated sprites are the ones moved here.
                foreach (AnimatedSprite sprite in AnimatedSprites)
                {
                    sprite.UpdatePosition();
                }
            }
        }

        public bool ShouldBeOverlayedByGodPowers()
        {
            return overlayGodpower;
        }

        public bool OverlayFrenzy()
        {
            return (godlayerToOverlay & Layer.GodLayer.Frenzy) != 0;
        }

        public bool OverlayHealingRain()
        {
            return (godlayerToOverlay & Layer.GodLayer.HealingRain) != 0;
        }

        public bool OverlayRage()
        {
            return (godlayerToOverlay & Layer.GodLayer.Rage) != 0;
        }

        public bool OverlayThunderStorm()
        {
            return (godlayerToOverlay & Layer.GodLayer.ThunderStorm) != 0;
        }

        internal void AddAnimatedSprite(AnimatedSprite animatedSprite)
        {
            // Set before the add and never cleared, so from now on both UpdatePosition overloads
            // move only the animated list.
            HasAnimatedSprite = true;
            AnimatedSprites.Add(animatedSprite);
        }

        internal void UpdateAnimatedSprites(GameTime gameTime)
        {
            // Advances each animated sprite by the frame time; their positions are moved
            // separately by UpdatePosition.
            foreach (AnimatedSprite sprite in AnimatedSprites)
            {
                sprite.Update(gameTime);
            }
        }
    }
}
