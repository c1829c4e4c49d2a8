/*
 * Sets up Level 4 with the sky, far river and dirt path scene of Level 3, but moves the middle
 * layer's value from 0.1 to 0.3. Starting gold doubles to 50 and gold miners rise to 6. Layers
 * come first, then one sprite per layer by index, then the map bar textures.
 */
using Microsoft.Xna.Framework;
using TitanTale;
using TitanTale.CameraData;
using TitanTale.NeededAssets;

namespace TitanTale.Levels
{
    public class Level04 : Level
    {
        public override void Initialize()
        {
            base.Initialize();

            #region BaseLayer
            // The middle layer's 0.3 is the only value that differs from Level 3's list.
            layers = new System.Collections.Generic.List<Layer>()
            {
                new Layer(0f, false, true, Layer.GodLayer.Rage),
                new Layer(0.3f, true),
                new Layer(0.983f, true)
            };
            #endregion

            #region Layer Placement
            // All sprites sit at TitanTale.WorldPosition; the indexes match the three layers
            // above.
            layers[0].Sprites.Add(new Sprite(TextureLibrary.Instance.SkyBlue, Vector2.Zero + TitanTale.WorldPosition));
            layers[1].Sprites.Add(new Sprite(TextureLibrary.Instance.GrasslandsFarRiver, Vector2.Zero + TitanTale.WorldPosition));
            layers[2].Sprites.Add(new Sprite(TextureLibrary.Instance.GrasslandsGroundDirtPath, Vector2.Zero + TitanTale.WorldPosition));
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
            // Created fresh per call. Gold 50 with 6 miners, population cap 30.
            LevelData tempData = new LevelData()
            {
                levelName = "Level 4",

                startingFarm = 0,
                startingFarmers = 1,

                startingGold = 50,
                startingGoldMiners = 6,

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
