/*
 * Sets up Level 8, reusing the four-layer sky, coast, grass hills and grass path scene of Levels 6
 * and 7. Its starting population cap goes up to 35. Initialize creates all four layers before
 * sprites are attached by index, then sets the map bar textures.
 */
using Microsoft.Xna.Framework;
using TitanTale;
using TitanTale.CameraData;
using TitanTale.NeededAssets;

namespace TitanTale.Levels
{
    public class Level08 : Level
    {
        public override void Initialize()
        {
            base.Initialize();


            #region BaseLayer
            // Same four values as Levels 6 and 7. Only the first entry carries false, true and
            // Layer.GodLayer.Rage.
            layers = new System.Collections.Generic.List<Layer>()
            {
                new Layer(0f, false, true, Layer.GodLayer.Rage),
                new Layer(0.05f, true),
                new Layer(0.09f, true),
                new Layer(0.983f, true)
            };
            #endregion

            #region Layer Placement
            // Placement uses indexes 0 to 3. Adding Vector2.Zero leaves TitanTale.WorldPosition as
            // it is, so all sprites share that position.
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
            // Built per call. Matches Level 7 except for the population cap of 35.
            LevelData tempData = new LevelData()
            {
                levelName = "Level 8",
                
                startingFarm = 0,
                startingFarmers = 1,

                startingGold = 75,
                startingGoldMiners = 7,

                startingMaxPopulation = 35,
                totalMaxPopulation = 100,

                startingWorship = 0,
                startingWorshippers = 1
            };
            
            return tempData;
        }
        #endregion
    }
}
