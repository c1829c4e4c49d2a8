/*
 * A base level that draws a stack of parallax layers, overlays god-power effects on selected
 * layers, and draws a navigation bar showing unit and camera positions. The god-power layers and
 * their countdown timers are static, so every level shares them. InitGodLayer starts a timer,
 * RemoveGodLayer cuts it to a short fade, UpdateGodLayers counts it down, and Draw shows an
 * overlay while its timer is above zero. Initialize must run before Update or Draw. The layers
 * list and the map bar textures are not assigned here.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;
using TitanTale.CameraData;
using TitanTale.NeededAssets;
using TitanTale.NeededAssests;

namespace TitanTale.Levels
{
    public class Level
    {
        /// <summary>
        /// Half of the map location dot's size. Initialize uses it to offset the camera dot
        /// vertically, and DrawNavBar uses it as the camera dot's drawing origin.
        /// </summary>
        protected Vector2 dotCenter;

        protected Vector2 mapSize;

        protected Vector2 ourBarPosition;
        protected Vector2 ourDotTruePosition;
        protected Vector2 ourDotPosition;

        // these are additional god layers that are used to symbolze the god power currently being used, the drawgodlayers actually dictate when
        // it gets drawn, which is by default for 999 seconds.
        internal static Layer godlayer_Frenzy;
        internal static Layer godlayer_HealingRain;
        internal static Layer godlayer_Rage;
        internal static Layer godlayer_ThunderStorm;
        internal static float drawgodlayer_Frenzy;
        internal static float drawgodlayer_HealingRain;
        internal static float drawgodlayer_Rage;
        internal static float drawgodlayer_ThunderStorm;

        protected Texture2D mapBar;
        protected Texture2D mapBarDot;

        protected List<Layer> layers;

        public LevelData levelData;
        /// <summary>
        /// Starting values for a level; GatherLevelData returns an all-default instance unless
        /// overridden.
        /// </summary>
        public struct LevelData
        {
            public string levelName;
            public int startingGoldMiners;
            public int startingWorshippers;
            public int startingFarmers;
            public int startingGold;
            public int startingFarm;
            public int startingWorship;
            public int startingMaxPopulation;
            public int totalMaxPopulation;
        }

        public Level()
        {
        }

        /// <summary>
        /// Recreates the static god layers and zeroes their timers, so calling it for a new level
        /// also clears any overlay still showing from the previous one.
        /// </summary>
        public virtual void Initialize()
        {
            godlayer_Frenzy                 = new Layer(0.090f, true);
            godlayer_HealingRain            = new Layer(0.9f, true);
            godlayer_Rage                   = new Layer(0f, true);
            godlayer_ThunderStorm           = new Layer(2f, true);

            godlayer_Frenzy.Sprites.Add(new Sprite(TextureLibrary.Instance.Blank, Vector2.Zero));
            godlayer_HealingRain.Sprites.Add(new Sprite(TextureLibrary.Instance.Rain, Vector2.Zero));
            godlayer_Rage.Sprites.Add(new Sprite(TextureLibrary.Instance.Rage, Vector2.Zero));
            godlayer_ThunderStorm.Sprites.Add(new Sprite(TextureLibrary.Instance.Cloud, Vector2.Zero + TitanTale.WorldPosition));
            
            drawgodlayer_Frenzy             = 0f;
            drawgodlayer_HealingRain        = 0f;
            drawgodlayer_Rage               = 0f;
            drawgodlayer_ThunderStorm       = 0f;

            //The Level Bar/GUI Data
            dotCenter = new Vector2(TextureLibrary.Instance.MapLocationDot.Width * 0.5f, TextureLibrary.Instance.MapLocationDot.Height * 0.5f);
            // Centres the bar horizontally, 60 unscaled pixels from the top. For an 800-wide
            // screen, a 400-wide bar and scale 1, this gives x 200. Width / 2 is integer division,
            // so an odd width drops half a pixel.
            ourBarPosition = new Vector2(TitanTale.ScreenSize.X / 2 - (TextureLibrary.Instance.MapBar.Width / 2) * TitanTale.ScaleSize.X, 60);
            // The camera dot starts at the bar's left edge, one scaled half-dot below the bar's
            // top.
            ourDotPosition.Y = ourBarPosition.Y + dotCenter.Y * TitanTale.ScaleSize.Y;
            ourDotPosition.X = ourBarPosition.X;
        }

        public static void UpdateGodLayers(GameTime gameTime)
        {
            // The null checks make this a no-op until Initialize has run.
            if (godlayer_Frenzy != null && godlayer_HealingRain != null && godlayer_Rage != null && godlayer_ThunderStorm != null)
            {
                // Milliseconds is only the millisecond part of the elapsed time, so a 16.7 ms
                // frame counts as 0.016 s. A timer can dip just below zero for one frame and is
                // then clamped to 0.
                float dt = gameTime.ElapsedGameTime.Milliseconds / 1000f;
                drawgodlayer_Frenzy         = drawgodlayer_Frenzy > 0f ? drawgodlayer_Frenzy - dt : 0;
                drawgodlayer_HealingRain    = drawgodlayer_HealingRain > 0f ? drawgodlayer_HealingRain - dt : 0;
                drawgodlayer_Rage           = drawgodlayer_Rage > 0f ? drawgodlayer_Rage - dt : 0;
                drawgodlayer_ThunderStorm   = drawgodlayer_ThunderStorm > 0f ? drawgodlayer_ThunderStorm - dt : 0;
            }
        }

        public void Update(GameTime gameTime, Vector2 difference, float percentAcrossMap)
        {
            foreach (Layer layer in layers)
            {
                layer.UpdatePosition(difference);

                // These god layer steps run once for each layer that takes overlays. While active,
                // healing rain therefore moves by (4, 4) that many times per call, and once it
                // ends it snaps back through FixTruePosition.
                if (layer.ShouldBeOverlayedByGodPowers())
                {
                    if (drawgodlayer_HealingRain > 0f)
                        godlayer_HealingRain.UpdateMovement(Vector2.One * 4);
                    else
                        godlayer_HealingRain.FixTruePosition();
                    godlayer_HealingRain.UpdatePosition(difference);
                    godlayer_ThunderStorm.UpdatePosition(difference);
                }
            }
            
            // Places the camera dot along the scaled bar by the camera's fraction across the map,
            // using a 0.03 margin. A 400-wide bar at scale 1 and a fraction of 0.5 puts the dot
            // 200 pixels right of the bar's left edge.
            ourDotPosition.X = (TextureLibrary.Instance.MapBar.Width * TitanTale.ScaleSize.X) * Camera.CameraDistancePercentAcrossMapWithMargin(0.03f) + ourBarPosition.X;
        }

        public void Draw(SpriteBatch spriteBatch)
        {
            foreach (Layer layer in layers)
            {
                layer.Draw(spriteBatch);

                // draw the god layers
                if (layer.ShouldBeOverlayedByGodPowers())
                {
                    // Each overlay is drawn right after its layer, and only if its timer is
                    // running and that layer accepts that particular power, so effects appear
                    // between layers.
                    if (drawgodlayer_Frenzy > 0f && layer.OverlayFrenzy())
                        godlayer_Frenzy.Draw(spriteBatch);
                    if (drawgodlayer_HealingRain > 0f && layer.OverlayHealingRain())
                        godlayer_HealingRain.DrawRain(spriteBatch);
                    if (drawgodlayer_Rage > 0f && layer.OverlayRage())
                        godlayer_Rage.Draw(spriteBatch);
                    if (drawgodlayer_ThunderStorm > 0f && layer.OverlayThunderStorm())
                        godlayer_ThunderStorm.Draw(spriteBatch);
                }
            }
        }

        public void Draw(SpriteBatch spriteBatch, List<UnitClasses.Unit> playerUnits, List<UnitClasses.Unit> AIUnits)
        {
            Draw(spriteBatch);
            DrawNavBar(spriteBatch, playerUnits, AIUnits);
        }

        public void DrawNavBar(SpriteBatch spriteBatch, List<UnitClasses.Unit> playerUnits, List<UnitClasses.Unit> AIUnits)
        {
            // Nothing is drawn until both mapBar and mapBarDot are set, and this class never
            // assigns them.
            if (mapBar != null && mapBarDot != null)
            {
                spriteBatch.Draw(mapBar, ourBarPosition, null, Color.White, 0, Vector2.Zero, TitanTale.ScaleSize, SpriteEffects.None, 1.0f); //draw the map outline
                foreach (UnitClasses.Unit unit in AIUnits)
                {
                    if (!unit.GetDeathState())
                    {
                        // The fraction of the map is the unit's left edge divided by the camera's
                        // right limit, clamped to 0..0.96 so dots stay on the bar. For example, a
                        // unit at x 1050 with origin 50, scale 1 and a limit of 2000 sits at 0.5.
                        // Doors are given an end value but are not drawn.
                        float unitOnMap = (unit.TruePosition.X - (unit.Origin.X * TitanTale.ScaleSize.X)) / Camera.Limits.Value.Right;
                        if (unitOnMap > 0.96f) unitOnMap = 0.96f;
                        if (unitOnMap < 0) unitOnMap = 0;
                        if (unit.IsDoor()) unitOnMap = 1;
                        // Enemy dots are red and flipped horizontally; player dots below are blue
                        // and unflipped.
                        if (!unit.IsDoor())
                            spriteBatch.Draw(TextureLibrary.Instance.MapLocationDot, ourBarPosition + new Vector2(unitOnMap * TextureLibrary.Instance.MapBar.Width * TitanTale.ScaleSize.X, 10 * TitanTale.ScaleSize.Y), null, Color.Red, 0, Vector2.Zero, TitanTale.ScaleSize, SpriteEffects.FlipHorizontally, 1.0f);
                    }
                }
                foreach (UnitClasses.Unit unit in playerUnits)
                {
                    if (!unit.GetDeathState())
                    {
                        float unitOnMap = (unit.TruePosition.X - (unit.Origin.X * TitanTale.ScaleSize.X)) / Camera.Limits.Value.Right;
                        if (unitOnMap < 0) unitOnMap = 0;
                        if (unitOnMap > 0.96f) unitOnMap = 0.96f;
                        if (unit.IsDoor()) unitOnMap = 0;
                        if (!unit.IsDoor())
                            spriteBatch.Draw(TextureLibrary.Instance.MapLocationDot, ourBarPosition + new Vector2(unitOnMap * TextureLibrary.Instance.MapBar.Width * TitanTale.ScaleSize.X, 10 * TitanTale.ScaleSize.Y), null, Color.Blue, 0, Vector2.Zero, TitanTale.ScaleSize, SpriteEffects.None, 1.0f);
                    }
                }

                spriteBatch.Draw(TextureLibrary.Instance.CameraDot, ourDotPosition, null, Color.Green, 0, dotCenter, TitanTale.ScaleSize, SpriteEffects.None, 1.0f); //draw where the camera is at
            }
        }

        public virtual LevelData GatherLevelData()
        {
            LevelData data = new LevelData();
            return data;
        }

        /// <summary>
        /// 999 keeps the overlay on until RemoveGodLayer or a fresh Initialize. Any other enum
        /// value leaves every timer unchanged.
        /// </summary>
        public static void InitGodLayer(Layer.GodLayer godlayer)
        {
            switch (godlayer)
            {
                case Layer.GodLayer.Frenzy:         drawgodlayer_Frenzy = 999f; break;
                case Layer.GodLayer.HealingRain:    drawgodlayer_HealingRain = 999f; break;
                case Layer.GodLayer.Rage:           drawgodlayer_Rage = 999f; break;
                case Layer.GodLayer.ThunderStorm:   drawgodlayer_ThunderStorm = 999f; break;
            }
        }

        public static void RemoveGodLayer(Layer.GodLayer godlayer)
        {
            // Timers above one second are cut to one, while shorter ones keep their remaining
            // time. At about 16 ms a frame, one second lasts some 60 frames.
            float time = 1f; // 1 second left, allows time to fade out..
            switch (godlayer)
            {
                case Layer.GodLayer.Frenzy:         drawgodlayer_Frenzy         = drawgodlayer_Frenzy > time ? time : drawgodlayer_Frenzy; break;
                case Layer.GodLayer.HealingRain:    drawgodlayer_HealingRain    = drawgodlayer_HealingRain > time ? time : drawgodlayer_HealingRain; break;
                case Layer.GodLayer.Rage:           drawgodlayer_Rage           = drawgodlayer_Rage > time ? time : drawgodlayer_Rage; break;
                case Layer.GodLayer.ThunderStorm:   drawgodlayer_ThunderStorm   = drawgodlayer_ThunderStorm > time ? time : drawgodlayer_ThunderStorm; break;
            }
        }

        #region Draw Nav
        /// <summary>
        /// Draws only the bar, without unit or camera dots.
        /// </summary>
        public virtual void DrawNav(SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(mapBar, ourBarPosition, null, Color.White, 0, Vector2.Zero, TitanTale.ScaleSize, SpriteEffects.None, 1.0f);
        }
        #endregion
    }
}
