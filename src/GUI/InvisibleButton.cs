/*
 * A textureless rectangular touch target. Each frame, Update re-anchors the rectangle against the
 * camera when it can move, then tests the touches. On a hit it calls a public parameterless method
 * on the creator, named after the button plus "Hit". In tap mode a hit counts on the press frame.
 * In touch-up-inside mode the press is tracked across frames in touchedDown and touchedDownInside,
 * and a hit counts only on release. DidClick stores the result in the hit field, while
 * DidGetClicked returns it.
 */
using System;
using System.Linq;
using System.Reflection;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;

namespace TitanTale.GUI
{
	public class InvisibleButton
	{
		public bool enabled = true;
		public bool canClick = true;
		public string buttonName;
		public int id;
		public bool hit;
		public bool canBeUsed = true;

		public int size = 1;

		public int frames = 1;

		private string textureName;

		private Texture2D texture;

		public Vector2 position;
		public Vector2 truePosition;

		/// <summary>
		/// Width and height of the square, centred on the touch point, that is tested against
		/// boundingBox in touch-up-inside mode. With 20, a touch at (95, 50) tests 85..105 by
		/// 40..60, so it still hits a box whose left edge is at x 100.
		/// </summary>
		public int mistakeSpaceX = 20;
		public int mistakeSpaceY = 20;

		public bool touchUpInside;
		public bool touchedDown;
		public bool touchedDownInside;

		private Object creator;

		private bool canMove;

		public float maxTime;

		public Rectangle boundingBox;

		public InvisibleButton(string textureName)
		{
			this.textureName = textureName;
		}
		/// <summary>
		/// Only this constructor sets creator, truePosition and canMove, all of which Update relies
		/// on. truePosition keeps the unshifted corner that FixPosition offsets from.
		/// </summary>
		public InvisibleButton(Rectangle boundingBox, string buttonName, Object creator, bool canMove)
		{
			this.canMove = canMove;
			this.boundingBox = boundingBox;
			this.truePosition = new Vector2(boundingBox.X, boundingBox.Y);
			this.creator = creator;
			this.buttonName = buttonName;
		}

		public InvisibleButton(bool haveTimer, float maxTime)
		{
			this.maxTime = maxTime;
		}
		public void Update(GameTime gameTime, TouchCollection currentTouch, TouchLocation previousTouch)
		{
			if (canMove)
			{
				FixPosition();
			}
			if (DidGetClicked(currentTouch, previousTouch))
			{
				// The handler must be public and take no arguments; for example, a button named
				// Exit calls ExitHit on its creator.
				MethodInfo theMethod = creator.GetType().GetMethod(buttonName + "Hit");
				theMethod.Invoke(creator, null);
			}
		}

		public bool IsEnabled()
		{
			return enabled;
		}

		/// <summary>
		/// This overload toggles the state rather than setting it; use the bool overload to set a
		/// known state.
		/// </summary>
		public void SetEnabled()
		{
			enabled = !enabled;
		}

		public void SetEnabled(bool value)
		{
			enabled = value;
		}

		public void SetDisabled()
		{
			enabled = false;
		}

		public void DrawDebugRectangle(SpriteBatch spriteBatch, Color color)
		{
			spriteBatch.Draw(NeededAssets.TextureLibrary.Instance.DefaultTexture, boundingBox, color);
		}

		public void DidClick(TouchCollection currentTouch, TouchLocation previousTouch)
		{
			if (canClick)
			{
				if (touchUpInside)
				{
					if (currentTouch.Count > 0)
					{
						if (currentTouch[0].State == TouchLocationState.Pressed && previousTouch.State == TouchLocationState.Released)
						{
							touchedDown = true;
						}
					}

					if (touchedDown && currentTouch.Count <= 0)
					{
						if (boundingBox.Intersects(new Rectangle((int)previousTouch.Position.X - mistakeSpaceX / 2, (int)previousTouch.Position.Y - mistakeSpaceY / 2, mistakeSpaceX, mistakeSpaceY)) && enabled)
						{
							hit = true;
							touchedDown = false;
							touchedDownInside = false;
						}
						else
						{
							touchedDown = false;
							touchedDownInside = false;
						}
					}
					else if (touchedDown)
					{
						if (boundingBox.Intersects(new Rectangle((int)currentTouch[0].Position.X - mistakeSpaceX / 2, (int)currentTouch[0].Position.Y - mistakeSpaceY / 2, mistakeSpaceX, mistakeSpaceY)) && enabled)
						{
							touchedDownInside = true;
						}
						else
						{
							touchedDownInside = false;
						}
					}
				}
				else if (currentTouch.Count > 0)
				{
					if (currentTouch[0].State == TouchLocationState.Pressed && previousTouch.State == TouchLocationState.Released)
					{
						if (boundingBox.Intersects(new Rectangle((int)currentTouch[0].Position.X - 10, (int)currentTouch[0].Position.Y - 10, 20, 20)) && enabled)
						{
							hit = true;
						}
					}
				}
			}

		}
		public bool DidGetClicked(TouchCollection currentTouch, TouchLocation previousTouch)
		{
			// This local shadows the hit field, so DidGetClicked leaves the field unchanged and
			// only returns the result.
			bool hit = false;
			if (canClick)
			{
				if (touchUpInside)
				{
					if (currentTouch.Count > 0)
					{
						// A press counts only on the frame the first touch becomes Pressed while
						// the previous touch was Released, so a finger that stays down does not
						// re-arm it.
						if (currentTouch[0].State == TouchLocationState.Pressed && previousTouch.State == TouchLocationState.Released)
						{
							touchedDown = true;
						}
					}

					// Once every touch is gone, previousTouch holds the last known point. Both
					// flags reset whether or not that point lands inside, so each press yields at
					// most one hit.
					if (touchedDown && currentTouch.Count <= 0)
					{
						if (boundingBox.Intersects(new Rectangle((int)previousTouch.Position.X - mistakeSpaceX / 2, (int)previousTouch.Position.Y - mistakeSpaceY / 2, mistakeSpaceX, mistakeSpaceY)) && enabled)
						{
							hit = true;
							touchedDown = false;
							touchedDownInside = false;
						}
						else
						{
							touchedDown = false;
							touchedDownInside = false;
						}
					}
					else if (touchedDown)
					{
						if (boundingBox.Intersects(new Rectangle((int)currentTouch[0].Position.X - mistakeSpaceX / 2, (int)currentTouch[0].Position.Y - mistakeSpaceY / 2, mistakeSpaceX, mistakeSpaceY)) && enabled)
						{
							touchedDownInside = true;
						}
						else
						{
							touchedDownInside = false;
						}
					}
				}
				else if (currentTouch.Count > 0)
				{
					if (currentTouch[0].State == TouchLocationState.Pressed && previousTouch.State == TouchLocationState.Released)
					{
						// Tap mode always uses a fixed 20 by 20 square, not mistakeSpaceX and
						// mistakeSpaceY.
						if (boundingBox.Intersects(new Rectangle((int)currentTouch[0].Position.X - 10, (int)currentTouch[0].Position.Y - 10, 20, 20)) && enabled)
						{
							hit = true;
						}
					}
				}

			}

			return hit;
		}

		/// <summary>
		/// Example: a truePosition.X of 300 with a camera move difference of 120 puts the box at x
		/// 180, so the box follows the world as the camera scrolls.
		/// </summary>
		public void FixPosition()
		{
			boundingBox.X = (int)(truePosition.X - CameraData.Camera.MOVE_DIFFERENCE.X);
			boundingBox.Y = (int)(truePosition.Y - CameraData.Camera.MOVE_DIFFERENCE.Y);
		}
	}
}
