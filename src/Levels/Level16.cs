/*
 * Sets up "Level 16" with a three-layer underworld scene instead of the town textures. The
 * starting population is larger: 2 farmers, 14 gold miners and 4 worshippers. The limits are 60 at
 * the start and 140 in total. As in the other levels, Initialize rebuilds the layers after
 * base.Initialize and GatherLevelData returns a new LevelData per call.
 */
using Microsoft.Xna.Framework;
using TitanTale.NeededAssets;
using System.Collections.Generic;
using TitanTale.CameraData;

namespace TitanTale.Levels
{
	public class Level16 : Level
	{
		public Level16()
		{
		}
		
		public override void Initialize()
		{
			base.Initialize ();
			
			// Only three entries, so the sprite lines use indices 0 to 2. The middle layer's value
			// of .03 sits close to the first layer's 0.
			layers =new List<Layer>()
			{
				new Layer(0f, false,true,Layer.GodLayer.Rage),
				new Layer(.03f, true),
				new Layer(.983f, true),
			};
			
			layers[0].Sprites.Add(new Sprite(TextureLibrary.Instance.SkyUnderWorldSky, Vector2.Zero + TitanTale.WorldPosition));
			layers[1].Sprites.Add(new Sprite(TextureLibrary.Instance.UnderworldFarGround, Vector2.Zero + TitanTale.WorldPosition));
			layers[2].Sprites.Add(new Sprite(TextureLibrary.Instance.UnderworldGround, Vector2.Zero + TitanTale.WorldPosition));
			
			mapBar = TextureLibrary.Instance.MapBar;
			mapBarDot = TextureLibrary.Instance.MapLocationDot;
		}

		public override Level.LevelData GatherLevelData ()
		{
			Level.LevelData data = new LevelData();
			data.levelName = "Level 16";
			data.startingFarm = 0;
			data.startingFarmers = 2;
			data.startingGold = 75;
			data.startingGoldMiners = 14;
			data.startingMaxPopulation = 60;
			data.startingWorship = 0;
			data.startingWorshippers = 4;
			data.totalMaxPopulation = 140;
			
			return data;
		}
		
	}
}
