/*
 * Describes a sprite-sheet animation as a texture cut into equal frames, along with a per-frame
 * exposure time and AttackIndex, AttackRow and AttackAnimation values. The constructors derive
 * frame size and frame count from the texture. One takes an explicit frame width for a single-row
 * strip. The others take AnimationInfo rows and images per row. All fields stay writable through
 * properties except Texture.
 */
using Microsoft.Xna.Framework.Graphics;

namespace TitanTale.NeededAssets
{
	class Animation
	{
		/// <summary>
		/// Read-only after construction; the only way to change it is a new Animation.
		/// </summary>
		private Texture2D texture;
		private float exposureTime;
		private int imageWidth;
		private int imageHeight;
		private int imageCount;
		private int rows;
		private int attackIndex;
		private int attackRow;
		private bool attackAnimation;
		
		public float ExposureTime
		{
			get { return exposureTime; }
			set { exposureTime = value;}
		}
		
		public Texture2D Texture
		{
			get { return texture; }
		}
		
		public int ImageWidth
		{
			get { return imageWidth; }
			set{imageWidth = value;}
		}
		
		public int ImageHeight
		{
			get { return imageHeight; }
			set{imageHeight = value;}
		}
		
		public int ImageCount
		{
			get { return imageCount; }
			set{imageCount = value; }
		}
		
		public int Rows
		{
			get { return rows; }
			set{rows = value;}
		}
		
		public int AttackIndex
		{
			get { return attackIndex; }
			set{attackIndex = value;}
		}
		public int AttackRow
		{
			get { return attackRow; }
			set{attackRow = value;}
		}
		
		public bool AttackAnimation
		{
			get { return attackAnimation; }
			set{attackAnimation = value;}
		}
		
		/// <summary>
		/// Single-row strip. The frame height is the full texture height, and the frame count is
		/// Width / ImageWidth using integer division. For example, 512 / 128 gives 4, and 500 / 128
		/// gives 3 with the leftover pixels ignored. An ImageWidth of 0 throws
		/// DivideByZeroException.
		/// </summary>
		public Animation(Texture2D Texture, int ImageWidth, float time)
		{
			texture = Texture;
			imageWidth = ImageWidth;
			exposureTime = time;
			rows = 1;
			imageHeight = Texture.Height;
			imageCount = Texture.Width/ imageWidth;
			// AttackRow is not set here, so it stays 0.
			attackIndex = 10;
			attackAnimation = false;
		}
		
		/// <summary>
		/// The frame width is Width / imagesPerRow, and the frame height is Height / numberOfRows.
		/// ImageCount divides the width again by the frame width. For example, a width of 500 with
		/// 3 per row gives a frame width of 166 and a count of 500 / 166 = 3. A zero in either info
		/// field throws DivideByZeroException.
		/// </summary>
		public Animation(Texture2D Texture, AnimationLibrary.AnimationInfo info)
		{
			texture = Texture;
			imageWidth = texture.Width/info.imagesPerRow;
			exposureTime = info.exposureTime;
			rows = info.numberOfRows;
			imageHeight = Texture.Height/info.numberOfRows;
			ImageCount = Texture.Width/ imageWidth;
			attackIndex = 10;
			attackAnimation = false;
		}
		
		/// <summary>
		/// Same frame sizing as the info constructor, with the attack values taken from the caller
		/// instead of false and 10. AttackRow stays 0.
		/// </summary>
		public Animation(Texture2D Texture, AnimationLibrary.AnimationInfo info,bool attackAnimation,int attackIndex )
		{
			texture = Texture;
			imageWidth = texture.Width/info.imagesPerRow;
			exposureTime = info.exposureTime;
			rows = info.numberOfRows;
			imageHeight = Texture.Height/info.numberOfRows;
			ImageCount = Texture.Width/ imageWidth;
			this.attackAnimation = attackAnimation;
			this.attackIndex = attackIndex;
		}
		
		/// <summary>
		/// The only constructor that sets AttackRow. The frame sizing matches the other info-based
		/// constructors.
		/// </summary>
		public Animation(Texture2D Texture, AnimationLibrary.AnimationInfo info,bool attackAnimation,int attackIndex,int attackRow )
		{
			texture = Texture;
			imageWidth = texture.Width/info.imagesPerRow;
			exposureTime = info.exposureTime;
			rows = info.numberOfRows;
			imageHeight = Texture.Height/info.numberOfRows;
			ImageCount = Texture.Width/ imageWidth;
			this.attackAnimation = attackAnimation;
			this.attackIndex = attackIndex;
			this.attackRow = attackRow;
		}
		
	}
}
