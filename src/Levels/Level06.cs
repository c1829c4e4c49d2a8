/*
 * Sets up Level 6 with four layers: sky, far coast, far grass hills and grass path. Its starting
 * resources give 7 gold miners. Because sprites are attached by index, the four layers must exist
 * before the placement block runs, and the map bar textures are set last. Levels 7 to 9 repeat
 * this scene exactly.
 */
using Microsoft.Xna.Framework;
using TitanTale;
using TitanTale.CameraData;
using TitanTale.NeededAssets;

namespace TitanTale.Levels
{
    public class Level06 : Level
    {
        public override void Initialize()
        {
            base.Initialize();

            #region BaseLayer
            // Four entries, with the float rising 0, 0.05, 0.09, 0.983. Only the first takes
            // false, true and Layer.GodLayer.Rage.
            layers = new System.Collections.Generic.List<Layer>()
            {
                new Layer(0f, false, true, Layer.GodLayer.Rage),
                new Layer(0.05f, true),
                new Layer(0.09f, true),
                new Layer(0.983f, true)
            };
            #endregion

            #region Layer Placement
            // Indexes 0 to 3 must match the four layers. Vector2.Zero adds nothing, so every
            // sprite sits at TitanTale.WorldPosition.
            layers[0].Sprites.Add(new Sprite(TextureLibrary.Instance.SkyBlue, Vector2.Zero + TitanTale.WorldPosition));
            layers[1].Sprites.Add(new Sprite(TextureLibrary.Instance.GrasslandsFarGroundCoast, Vector2.Zero + TitanTale.WorldPosition));
            layers[2].Sprites.Add(new Sprite(TextureLibrary.Instance.GrasslandsFarGrassHills, Vector2.Zero + TitanTale.WorldPosition));
            layers[3].Sprites.Add(new Sprite(TextureLibrary.Instance.GrasslandsGroundGrassPath, Vector2.Zero + TitanTale.WorldPosition));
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
            // Built fresh per call. Gold stays 50 as in Levels 4 and 5, while miners rise to 7.
            LevelData tempData = new LevelData()
            {
                levelName = "Level 6",
                
                startingFarm = 0,
                startingFarmers = 1,

                startingGold = 50,
                startingGoldMiners = 7,

                startingMaxPopulation = 30,
                totalMaxPopulation = 100,

                startingWorship = 0,
                startingWorshippers = 1
            };
            
            return tempData;
        }
        #endregion
    }
}
