/*
 * Sets up "Level 15" with a five-layer town scene and slightly larger starting numbers than the
 * two previous levels. It has ten gold miners and two worshippers. Initialize calls
 * base.Initialize first, then replaces the layer list and fills it by index with one sprite per
 * layer at TitanTale.WorldPosition. GatherLevelData builds a new LevelData each time it is called.
 */
using Microsoft.Xna.Framework;
using TitanTale.NeededAssets;
using System.Collections.Generic;
using TitanTale.CameraData;

namespace TitanTale.Levels
{
	public class Level15 : Level
	{
		public Level15()
		{
		}
		
		public override void Initialize()
		{
			base.Initialize ();
			
			// Five entries here, against four in Level13 and Level14. The extra layer at .4 shifts
			// the later values, and indices 0 to 4 below must match.
			layers =new List<Layer>()
			{
				new Layer(0f, false,true,Layer.GodLayer.Rage),
				new Layer(.4f, true),
				new Layer(.65f, true),
				new Layer(.7f, true),
				new Layer(.983f, true),
			};
			
			layers[0].Sprites.Add(new Sprite(TextureLibrary.Instance.SkyBlue, Vector2.Zero + TitanTale.WorldPosition));
			layers[1].Sprites.Add(new Sprite(TextureLibrary.Instance.TownFarFarGroundArchWay, Vector2.Zero + TitanTale.WorldPosition));
			layers[2].Sprites.Add(new Sprite(TextureLibrary.Instance.TownFarGroundStreet1, Vector2.Zero + TitanTale.WorldPosition));
			layers[3].Sprites.Add(new Sprite(TextureLibrary.Instance.TownFarGroundStreet2, Vector2.Zero + TitanTale.WorldPosition));
			// The last index points at the .983 entry, the highest value in the list.
			layers[4].Sprites.Add(new Sprite(TextureLibrary.Instance.TownGroundStreet3, Vector2.Zero + TitanTale.WorldPosition));
			
			mapBar = TextureLibrary.Instance.MapBar;
			mapBarDot = TextureLibrary.Instance.MapLocationDot;
		}

		public override Level.LevelData GatherLevelData ()
		{
			Level.LevelData data = new LevelData();
			data.levelName = "Level 15";
			data.startingFarm = 0;
			data.startingFarmers = 1;
			data.startingGold = 75;
			data.startingGoldMiners = 10;
			data.startingMaxPopulation = 40;
			data.startingWorship = 0;
			data.startingWorshippers = 2;
			data.totalMaxPopulation = 120;
			
			return data;
		}
	}
}
