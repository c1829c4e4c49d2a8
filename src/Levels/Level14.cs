/*
 * Sets up "Level 14" with the same four-layer town layout, layer values and starting numbers as
 * Level13, using different far and near street textures. The layers are built after
 * base.Initialize and filled by index, one sprite each at TitanTale.WorldPosition. GatherLevelData
 * returns a fresh LevelData per call.
 */
using Microsoft.Xna.Framework;
using TitanTale.NeededAssets;
using System.Collections.Generic;
using TitanTale.CameraData;

namespace TitanTale.Levels
{
	public class Level14 : Level
	{
		public Level14()
		{
		}
		
		public override void Initialize()
		{
			base.Initialize ();
			
			// Only the first entry takes the extra flag and GodLayer.Rage. The float values rise
			// from 0 to .983 in list order.
			layers =new List<Layer>()
			{
				new Layer(0f, false,true,Layer.GodLayer.Rage),
				new Layer(.5f, true),
				new Layer(.7f, true),
				new Layer(.983f, true),
			};
			
			layers[0].Sprites.Add(new Sprite(TextureLibrary.Instance.SkyBlue, Vector2.Zero + TitanTale.WorldPosition));
			layers[1].Sprites.Add(new Sprite(TextureLibrary.Instance.TownFarFarGroundArchWay, Vector2.Zero + TitanTale.WorldPosition));
			layers[2].Sprites.Add(new Sprite(TextureLibrary.Instance.TownFarGroundStreet2, Vector2.Zero + TitanTale.WorldPosition));
			// Index 3 is the last entry, so a fifth sprite would need a fifth layer in the list
			// above.
			layers[3].Sprites.Add(new Sprite(TextureLibrary.Instance.TownGroundStreet2, Vector2.Zero + TitanTale.WorldPosition));

			mapBar = TextureLibrary.Instance.MapBar;
			mapBarDot = TextureLibrary.Instance.MapLocationDot;
		}

		public override Level.LevelData GatherLevelData ()
		{
			Level.LevelData data = new LevelData();
			data.levelName = "Level 14";
			data.startingFarm = 0;
			data.startingFarmers = 1;
			data.startingGold = 75;
			data.startingGoldMiners = 9;
			data.startingMaxPopulation = 40;
			data.startingWorship = 0;
			data.startingWorshippers = 1;
			data.totalMaxPopulation = 120;
			
			return data;
		}
	}
}
