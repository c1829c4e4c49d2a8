/*
 * Builds a randomly chosen layered scene for the arcade mode and supplies its fixed starting
 * resources. Initialize runs the base setup, replaces the layer list, picks one of five scenes
 * with TitanTale.random, gives each layer one sprite, and then sets the map bar textures. Every
 * sprite is placed with one shared offset rather than at TitanTale.WorldPosition as in the
 * numbered levels. GatherLevelData does not depend on Initialize and returns the same values on
 * every call.
 */
using Microsoft.Xna.Framework;
using TitanTale;
using TitanTale.CameraData;
using TitanTale.NeededAssets;

namespace TitanTale.Levels
{
    /// <summary>
    /// This level creates a random background by selecting one out of a list of choices.
    /// Each one of them displays a separate layered background.
    /// </summary>
    public class ArcadeLevel : Level
    {
        /// <summary>
        /// The scene is built into a new list assigned after base.Initialize, so each call starts
        /// from an empty list and drops whatever list layers held before.
        /// </summary>
        public override void Initialize()
        {
            base.Initialize();

            //Background Settigns
            layers = new System.Collections.Generic.List<Layer>();
            // Shifts every sprite up by 30 units scaled by TitanTale.ScaleSize.Y: with a Y scale
            // of 2 the offset is (0, -60), with 1.5 it is (0, -45).
            Vector2 GrassHillsBGOffset = new Vector2(0f, -30f * TitanTale.ScaleSize.Y);

            #region Layer Code
            // Cases 0 to 3 each build a fixed scene; any other value returned here, including 4,
            // goes to the default branch.
            int backgroundToDisplay = TitanTale.random.Next(0, 5);
            switch (backgroundToDisplay)
            {
                // Every branch adds all its layers before any sprite, because sprites are attached
                // by list index. The first layer alone takes false, true and Layer.GodLayer.Rage,
                // and the float climbs to 0.983 on the last layer.
                case 0:
                    {
                        // Same layer values and textures as Level 1, but moved by the shared
                        // offset.
                        this.layers.Add(new Layer(0f, false, true, Layer.GodLayer.Rage));
                        this.layers.Add(new Layer(0.1f, true));
                        this.layers.Add(new Layer(0.983f, true));


                        this.layers[0].Sprites.Add(new Sprite(TextureLibrary.Instance.SkyBlue, GrassHillsBGOffset));
                        this.layers[1].Sprites.Add(new Sprite(TextureLibrary.Instance.GrasslandsFarGrassHills, GrassHillsBGOffset));
                        this.layers[2].Sprites.Add(new Sprite(TextureLibrary.Instance.GrasslandsGroundDirtPath, GrassHillsBGOffset));
                        break;
                    }
                // Four layers: coast at 0.1, hills at 0.9 and grass path at 0.983.
                case 1:
                    {
                        this.layers.Add(new Layer(0f, false, true, Layer.GodLayer.Rage));
                        this.layers.Add(new Layer(0.1f, true));
                        this.layers.Add(new Layer(0.9f, true));
                        this.layers.Add(new Layer(0.983f, true));

                        this.layers[0].Sprites.Add(new Sprite(TextureLibrary.Instance.SkyBlue, GrassHillsBGOffset));
                        this.layers[1].Sprites.Add(new Sprite(TextureLibrary.Instance.GrasslandsFarGroundCoast, GrassHillsBGOffset));
                        this.layers[2].Sprites.Add(new Sprite(TextureLibrary.Instance.GrasslandsFarGrassHills, GrassHillsBGOffset));
                        this.layers[3].Sprites.Add(new Sprite(TextureLibrary.Instance.GrasslandsGroundGrassPath, GrassHillsBGOffset));
                        break;
                    }
                // Same layer values and textures as Level 12, with the river at 0.06.
                case 2:
                    {
                        this.layers.Add(new Layer(0f, false, true, Layer.GodLayer.Rage));
                        this.layers.Add(new Layer(0.06f, true));
                        this.layers.Add(new Layer(0.983f, true));

                        this.layers[0].Sprites.Add(new Sprite(TextureLibrary.Instance.SkyBlue, GrassHillsBGOffset));
                        this.layers[1].Sprites.Add(new Sprite(TextureLibrary.Instance.GrasslandsFarRiver, GrassHillsBGOffset));
                        this.layers[2].Sprites.Add(new Sprite(TextureLibrary.Instance.GrasslandsGroundGrassPath, GrassHillsBGOffset));
                        break;
                    }
                // The only town scene and the only one with five layers, so its sprite indexes run
                // from 0 to 4.
                case 3:
                    {
                        this.layers.Add(new Layer(0f, false, true, Layer.GodLayer.Rage));
                        this.layers.Add(new Layer(0.4f, true));
                        this.layers.Add(new Layer(0.65f, true));
                        this.layers.Add(new Layer(0.7f, true));
                        this.layers.Add(new Layer(0.983f, true));

                        this.layers[0].Sprites.Add(new Sprite(TextureLibrary.Instance.SkyBlue, GrassHillsBGOffset));
                        this.layers[1].Sprites.Add(new Sprite(TextureLibrary.Instance.TownFarFarGroundArchWay, GrassHillsBGOffset));
                        this.layers[2].Sprites.Add(new Sprite(TextureLibrary.Instance.TownFarGroundStreet1, GrassHillsBGOffset));
                        this.layers[3].Sprites.Add(new Sprite(TextureLibrary.Instance.TownFarGroundStreet2, GrassHillsBGOffset));
                        this.layers[4].Sprites.Add(new Sprite(TextureLibrary.Instance.TownGroundStreet3, GrassHillsBGOffset));
                        break;
                    }
                // Reached for 4. It repeats case 1, except that the sky sprite sits at
                // Vector2.Zero rather than at the offset.
                default:
                    {
                        this.layers.Add(new Layer(0f, false, true, Layer.GodLayer.Rage));
                        this.layers.Add(new Layer(0.1f, true));
                        this.layers.Add(new Layer(0.9f, true));
                        this.layers.Add(new Layer(0.983f, true));

                        this.layers[0].Sprites.Add(new Sprite(TextureLibrary.Instance.SkyBlue, Vector2.Zero));
                        this.layers[1].Sprites.Add(new Sprite(TextureLibrary.Instance.GrasslandsFarGroundCoast, GrassHillsBGOffset));
                        this.layers[2].Sprites.Add(new Sprite(TextureLibrary.Instance.GrasslandsFarGrassHills, GrassHillsBGOffset));
                        this.layers[3].Sprites.Add(new Sprite(TextureLibrary.Instance.GrasslandsGroundGrassPath, GrassHillsBGOffset));
                        break;
                    }
            }
            #endregion

            // Set after the switch, so the map bar textures are the same whichever scene was
            // picked.
            mapBar = TextureLibrary.Instance.MapBar;
            mapBarDot = TextureLibrary.Instance.MapLocationDot;
        }

        #region GatherLevelData
        /// <summary>
        /// Place the data you wish to access at the start of the level.
        /// </summary>
        public override LevelData GatherLevelData()
        {
            // A new object is built on each call. Arcade starts with 20 farm, 10 gold and 25
            // worship but no farmers or worshippers, the reverse of the numbered levels.
            LevelData tempData = new LevelData()
            {
                levelName = "Arcade",

                startingFarm = 20,
                startingFarmers = 0,

                startingGold = 10,
                startingGoldMiners = 5,

                startingMaxPopulation = 20,
                totalMaxPopulation = 100,

                startingWorship = 25,
                startingWorshippers = 0
            };

            return tempData;
        }
        #endregion
    }
}
