/*
 * Builds a four-layer town scene and the starting resources for "Level 13". Initialize runs the
 * base setup, then replaces the layer list and gives each layer one sprite placed at
 * TitanTale.WorldPosition. It also picks the map bar textures. GatherLevelData returns a new
 * LevelData on each call, so callers never share one instance.
 */
using Microsoft.Xna.Framework;
using TitanTale.NeededAssets;
using System.Collections.Generic;
using TitanTale.CameraData;

namespace TitanTale.Levels
{
	public class Level13 : Level
	{
		public Level13()
		{
		}
		
		public override void Initialize()
		{
			base.Initialize ();
			
			// This list replaces whatever the base setup held. The sprite lines below address it
			// by index 0 to 3, so adding or removing a layer means renumbering them.
			layers =new List<Layer>()
			{
				new Layer(0f, false,true,Layer.GodLayer.Rage),
				new Layer(.5f, true),
				new Layer(.7f, true),
				new Layer(.983f, true),
			};
			
			layers[0].Sprites.Add(new Sprite(TextureLibrary.Instance.SkyBlue, Vector2.Zero + TitanTale.WorldPosition));
			layers[1].Sprites.Add(new Sprite(TextureLibrary.Instance.TownFarFarGroundArchWay, Vector2.Zero + TitanTale.WorldPosition));
			layers[2].Sprites.Add(new Sprite(TextureLibrary.Instance.TownFarGroundStreet3, Vector2.Zero + TitanTale.WorldPosition));
			layers[3].Sprites.Add(new Sprite(TextureLibrary.Instance.TownGroundStreet1, Vector2.Zero + TitanTale.WorldPosition));

			mapBar = TextureLibrary.Instance.MapBar;
			mapBarDot = TextureLibrary.Instance.MapLocationDot;
		}

		public override Level.LevelData GatherLevelData ()
		{
			// Every field is set explicitly, so the result does not depend on LevelData defaults.
			Level.LevelData data = new LevelData();
			data.levelName = "Level 13";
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
