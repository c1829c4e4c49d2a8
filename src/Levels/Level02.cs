/*
 * Builds the same three-layer scene of sky, far grass hills and dirt path as Level 1, with the
 * same starting resources; only the level name differs. Initialize fills the layer list before
 * sprites are attached by index, and sets the map bar textures last.
 */
using Microsoft.Xna.Framework;
using TitanTale;
using TitanTale.CameraData;
using TitanTale.NeededAssets;

namespace TitanTale.Levels
{
    public class Level02 : Level
    {
        public override void Initialize()
        {
            base.Initialize();

            #region BaseLayer
            // The first layer alone takes false, true and Layer.GodLayer.Rage. Adding or removing
            // an entry here shifts every index used below.
            layers = new System.Collections.Generic.List<Layer>()
            {
                new Layer(0f, false, true, Layer.GodLayer.Rage),
                new Layer(0.1f, true),
                new Layer(0.983f, true)
            };
            #endregion

            #region Layer Placement
            // Vector2.Zero adds nothing, so all three sprites share TitanTale.WorldPosition.
            layers[0].Sprites.Add(new Sprite(TextureLibrary.Instance.SkyBlue, Vector2.Zero + TitanTale.WorldPosition));
            layers[1].Sprites.Add(new Sprite(TextureLibrary.Instance.GrasslandsFarGrassHills, Vector2.Zero + TitanTale.WorldPosition));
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
            // A new object per call. Gold 25 and 5 miners match Level 1.
            LevelData tempData = new LevelData()
            {
                levelName = "Level 2",

                startingFarm = 0,
                startingFarmers = 1,

                startingGold = 25,
                startingGoldMiners = 5,

                startingMaxPopulation = 20,
                totalMaxPopulation = 100,

                startingWorship = 0,
                startingWorshippers = 1
            };
            
            return tempData;
        }
        #endregion
    }
}
