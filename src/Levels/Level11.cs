/*
 * Sets up Level 11 with the sky, far river and grass path scene of Level 10, changing the middle
 * layer's value to 0.1. Its starting resources are identical to Level 10's. Initialize builds the
 * list, attaches one sprite to each layer by index, and then sets the map bar textures.
 */
using Microsoft.Xna.Framework;
using TitanTale;
using TitanTale.CameraData;
using TitanTale.NeededAssets;

namespace TitanTale.Levels
{
    public class Level11 : Level
    {
        public override void Initialize()
        {
            base.Initialize();

            #region BaseLayer
            // Values 0, 0.1 and 0.983. The first layer alone takes false, true and
            // Layer.GodLayer.Rage.
            layers = new System.Collections.Generic.List<Layer>()
            {
                new Layer(0f, false, true, Layer.GodLayer.Rage),
                new Layer(0.1f, true),
                new Layer(0.983f, true)
            };
            #endregion

            #region Layer Placement
            // Adding Vector2.Zero leaves TitanTale.WorldPosition unchanged, so all three sprites
            // share it.
            layers[0].Sprites.Add(new Sprite(TextureLibrary.Instance.SkyBlue, Vector2.Zero + TitanTale.WorldPosition));
            layers[1].Sprites.Add(new Sprite(TextureLibrary.Instance.GrasslandsFarRiver, Vector2.Zero + TitanTale.WorldPosition));
            layers[2].Sprites.Add(new Sprite(TextureLibrary.Instance.GrasslandsGroundGrassPath, Vector2.Zero + TitanTale.WorldPosition));
            #endregion

            mapBar = TextureLibrary.Instance.MapBar;
            mapBarDot = TextureLibrary.Instance.MapLocationDot;
        }

        #region GatherLevelData
        /// <summary>
        /// Place the data you wish to access at the start of the level.
        /// </summary>
        public override LevelData GatherLevelData()
        {
            // A new object per call, with the same numbers as Level 10.
            LevelData tempData = new LevelData()
            {
                levelName = "Level 11",
                
                startingFarm = 0,
                startingFarmers = 1,

                startingGold = 75,
                startingGoldMiners = 8,

                startingMaxPopulation = 40,
                totalMaxPopulation = 100,

                startingWorship = 0,
                startingWorshippers = 1
            };
            
            return tempData;
        }
        #endregion
    }
}
