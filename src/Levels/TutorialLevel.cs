/*
 * Sets up the tutorial with a three-layer grassland scene and the smallest starting resources
 * shown: 25 gold, 5 gold miners and a 20 to 100 population range. It reports its name as "Level
 * 1". It follows the other levels' order of base.Initialize, layer rebuild and sprite fill by
 * index. It also overrides DrawNav to draw the map bar alone.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using TitanTale.NeededAssets;
using System.Collections.Generic;
using TitanTale.CameraData;

namespace TitanTale.Levels
{
	public class TutorialLevel : Level
	{

		public TutorialLevel()
		{
		}
		
		public override void Initialize()
		{
			base.Initialize ();
			
			layers =new List<Layer>()
			{
				new Layer(0f, false, true, Layer.GodLayer.Rage),
				new Layer(.1f, true),
				new Layer(.983f, true),
			};
			
			layers[0].Sprites.Add(new Sprite(TextureLibrary.Instance.SkyBlue, Vector2.Zero + TitanTale.WorldPosition));
			layers[1].Sprites.Add(new Sprite(TextureLibrary.Instance.GrasslandsFarGrassHills, Vector2.Zero + TitanTale.WorldPosition));
			layers[2].Sprites.Add(new Sprite(TextureLibrary.Instance.GrasslandsGroundDirtPath, Vector2.Zero + TitanTale.WorldPosition));
			
			mapBar = TextureLibrary.Instance.MapBar;
			mapBarDot = TextureLibrary.Instance.MapLocationDot;

		}

		public override Level.LevelData GatherLevelData ()
		{
			Level.LevelData data = new LevelData();
			// The name returned is "Level 1", not the class name.
			data.levelName = "Level 1";
			data.startingFarm = 0;
			data.startingFarmers = 1;
			data.startingGold = 25;
			data.startingGoldMiners = 5;
			data.startingMaxPopulation = 20;
			data.startingWorship = 0;
			data.startingWorshippers = 1;
			data.totalMaxPopulation = 100;

			
			return data;
		}
		/// <summary>
		/// Draws only mapBar here, even though Initialize also assigns mapBarDot. The call passes a
		/// null source rectangle, so the whole texture is drawn. It uses no tint (Color.White),
		/// zero rotation, origin at the top-left, and TitanTale.ScaleSize as scale. The last
		/// argument sets layer depth 1.
		/// </summary>
		public override void DrawNav (SpriteBatch spriteBatch)
		{			
			spriteBatch.Draw(mapBar, 
			                 ourBarPosition, null, 
			                 Color.White, 
			                 0.0f,
			                 Vector2.Zero, 
			                 TitanTale.ScaleSize, 
			                 SpriteEffects.None, 1);
		}
	}
}
