/*
 * A star icon in the campaign score display, drawn at its position from the shared Star texture in
 * yellow when active and gray when not.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using TitanTale.NeededAssets;

namespace TitanTale.ArcadeScore.CampaignScore
{
	class Star
	{
		private Boolean active;
		private Vector2 position;
		private Vector2 origin;

		public Boolean Active
		{
			get
			{
				return this.active;
			}
			set
			{
				this.active = value;
			}
		}

		public Vector2 Position
		{
			get
			{
				return this.position;
			}
			set
			{
				this.position = value;
			}
		}

		public Star(Boolean active, Vector2 position)
		{
			this.active = active;
			this.position = new Vector2(position.X, position.Y);
			// Centre of the texture in whole pixels, because of integer division; Draw rotates and
			// scales about this point.
			this.origin = new Vector2((float)(TextureLibrary.Instance.Star.Width / 2), (float)(TextureLibrary.Instance.Star.Height / 2));
		}

		public void Draw(SpriteBatch spriteBatch)
		{
			// Both branches draw at layer depth 1 with TitanTale.ScaleSize; only the tint differs.
			if(this.active == true)
				spriteBatch.Draw(TextureLibrary.Instance.Star, this.position, null, Color.Yellow, 0, origin, TitanTale.ScaleSize, SpriteEffects.None, 1);
			else
                spriteBatch.Draw(TextureLibrary.Instance.Star, this.position, null, Color.Gray, 0, origin, TitanTale.ScaleSize, SpriteEffects.None, 1);
        }

		public Boolean IsActive()
		{
			return this.Active;
		}

		/// <summary>
		/// Unscaled texture width in pixels; drawing applies TitanTale.ScaleSize, so the size on
		/// screen can differ.
		/// </summary>
		public float StarWidth
		{
			get
			{
				return TextureLibrary.Instance.Star.Width;
			}
		}

		public float StarHeight
		{
			get
			{
				return TextureLibrary.Instance.Star.Height;
			}
		}
	}
}
