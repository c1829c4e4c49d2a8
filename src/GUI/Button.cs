/*
 * An on-screen touch button that, when tapped, calls a method on the object that created it, found
 * by reflection from its name. Update counts down an optional cooldown and, once it has run out,
 * checks the touch for a click, either on press or on release inside the button depending on
 * touchUpInside; a click invokes the creator's method named buttonName plus Hit. Draw paints the
 * texture, a cooldown strip and an optional overlay, or a locked picture when the button is off
 * and drawDisabled is set. Buttons made with canMove follow the camera through FixPosition.
 */
using System;
using System.Linq;
using System.Reflection;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using TitanTale.GUI.ButtonOverlays;
using TitanTale.NeededAssets;
using TitanTale.CameraData;
using Microsoft.Xna.Framework.Input.Touch;

namespace TitanTale.GUI
{
    class Button
    {
        /// <summary>
        /// Frame size reads the texture loaded by LoadContent, dividing its width evenly by frames.
        /// </summary>
        private int FrameWidth { get { return texture.Width / frames; } }
        private int FrameHeight { get { return texture.Height; } }
        internal BaseOverlay Overlay
        {
            get { return overlay; }
            set { overlay = value; }
        }

        /// <summary>
        /// Hit area: top-left at position, sized as the named TextureLibrary texture scaled by
        /// ScaleSize.
        /// </summary>
        public Rectangle boundingBox
        {
            get { return new Rectangle((int)position.X, (int)position.Y, (int)(TextureLibrary.Instance.FindTexture(textureName).Width * TitanTale.ScaleSize.X),
                (int)(TextureLibrary.Instance.FindTexture(textureName).Height * TitanTale.ScaleSize.Y)); }
        }

        public string buttonName;
        public int frames = 1;
        public int id;
        /// <summary>
        /// Width and height of the box tested around the touch point in release mode; the defaults
        /// give a 20 by 20 box.
        /// </summary>
        public int mistakeSpaceX = 20;
        public int mistakeSpaceY = 20;
        public bool hit = false;

        private string textureName;

        private Texture2D texture;
        private Texture2D cooldown;
        public Vector2 position;
        public Vector2 truePosition;

        /// <summary>
        /// Selects release mode in DidGetClicked; touchedDown and touchedDownInside hold that
        /// mode's state across frames.
        /// </summary>
        public bool touchUpInside = false;
        public bool touchedDown = false;
        public bool touchedDownInside = false;
        bool selected = false;
        internal bool enabled = true;
        internal bool disabled = false;
        public bool canClick = true; //sometimes we need to disbale clicking without making buttons show up

        public bool drawDisabled = false;
        public bool canBeUsed = true;
        public int size = 1;

        private object creator;

        /// <summary>
        /// Cooldown length in seconds; elapsedTime counts down from it after StartCooldown, and
        /// clicks are ignored until it drops below zero.
        /// </summary>
        public float maxTime;
        private float elapsedTime;
        bool canMove;

        private BaseOverlay overlay = null;

        Vector2 buttonOverlayOffsetPos = new Vector2(0, 20) * TitanTale.ScaleSize;

        public Button(string textureName)
        {
            this.textureName = textureName;
        }

        public Button(string textureName, Vector2 location, string buttonName, object creator)
        {
            ButtonConstuctor(textureName, location, buttonName, creator, false, 0);
        }

        public Button(string textureName, Vector2 location, string buttonName, object creator, bool canMove)
        {
            ButtonConstuctor(textureName, location, buttonName, creator, canMove, 0);
        }

        public Button(string textureName, Vector2 location, string buttonName, object creator, bool canMove, float maxTime)
        {
            ButtonConstuctor(textureName, location, buttonName, creator, canMove, maxTime);
        }

        public Button(string textureName, Vector2 location, string buttonName, object creator, bool canMove, float maxTime, bool drawDisabled)
        {
            ButtonConstuctor(textureName, location, buttonName, creator, canMove, maxTime);
            this.drawDisabled = drawDisabled;
        }

        public Button(string textureName, Vector2 location, string buttonName, object creator, bool canMove, float maxTime, BaseOverlay over)
        {
            ButtonConstuctor(textureName, location, buttonName, creator, canMove, maxTime);
            this.overlay = over;
        }

        private void ButtonConstuctor(string textureName, Vector2 location, string buttonName, object creator, bool canMove, float maxTime)
        {
            this.textureName = textureName;
            // The given location is the button's bottom-left corner: with location (100, 400), a
            // texture 80 high and ScaleSize.Y 1.5, truePosition is (100, 280).
            this.truePosition = new Vector2(location.X, location.Y - TextureLibrary.Instance.FindTexture(textureName).Height * TitanTale.ScaleSize.Y);
            this.position = truePosition;
            this.creator = creator;
            this.buttonName = buttonName;
            this.canMove = canMove;
            this.maxTime = maxTime;
            cooldown = TextureLibrary.Instance.Cooldown;
            elapsedTime = 0;
        }

        public Button(bool haveTimer, float maxTime)
        {
            this.maxTime = maxTime;
        }

        public void Update(GameTime gameTime, TouchCollection currentTouch, TouchLocation previousTouch)
        {
            if (enabled)
            {
                // The timer runs here only while enabled; UpdateTimer counts it down whatever the
                // state.
                elapsedTime -= GetTime(gameTime);
                if (elapsedTime < 0)
                {
                    if (canMove)
                    {
                        FixPosition();
                    }
                    if (DidGetClicked(currentTouch, previousTouch))
                    {
                        // The creator must have a public parameterless method named buttonName
                        // followed by Hit, so a button named Play calls PlayHit; if none is found,
                        // GetMethod returns null and the Invoke call throws.
                        MethodInfo method = creator.GetType().GetMethod(buttonName + "Hit");
                        method.Invoke(creator, null);
                    }
                }
            }
        }

        public void StartCooldown()
        {
            // elapsedTime keeps falling below zero after the cooldown ends; Draw clamps its ratio
            // to 0..1 for such values.
            elapsedTime = maxTime;
        }

        public void UpdateTimer(GameTime gameTime)
        {
            elapsedTime -= GetTime(gameTime);
        }

        public float GetTime(GameTime gameTime)
        {
            return (float)(gameTime.ElapsedGameTime.TotalSeconds);
        }

        public void LoadContent(ContentManager Content)
        {
            texture = Content.Load<Texture2D>(textureName);
        }

        /// <summary>
        /// These setters change only position; for canMove buttons, Update's FixPosition rebuilds
        /// position from truePosition and replaces what they set.
        /// </summary>
        public void SetPosition(Vector2 fixedPosition)
        {
            this.position = fixedPosition;
        }

        /// <summary>
        /// Stacks buttons vertically: y is 60 plus buttonSpace per index, so buttonSpace 80 and i 2
        /// give y 220.
        /// </summary>
        public void SetPosition(int buttonSpace, int i, int xAxis)
        {
            position = new Vector2(xAxis, 60 + buttonSpace * i);
        }

        public void SetPositionX(int xAxis)
        {
            position.X = xAxis;
        }

        public void SetPositionY(int yAxis)
        {
            position.Y = yAxis;
        }

        public bool IsEnabled()
        {
            return enabled;
        }

        public void Selected(bool isSelected)
        {
            this.selected = isSelected;
        }

        public void ToggleEnabled()
        {
            enabled = !enabled;
        }

        /// <summary>
        /// The parameterless overload turns the button off, whereas SetDisabled turns disabled on.
        /// </summary>
        public void SetEnabled()
        {
            enabled = false;
        }

        public void SetEnabled(bool value)
        {
            enabled = value;
        }

        public void SetDisabled()
        {
            disabled = true;
        }

        public void SetDisabled(bool value)
        {
            disabled = value;
        }

        /// <summary>
        /// disabled is separate from enabled: the drawing and click code tests only enabled.
        /// </summary>
        public bool IsDisabled()
        {
            return disabled;
        }

        public void Draw(SpriteBatch spriteBatch)
        {
            Color drawColor = Color.White;

            if (selected)
            {
                drawColor = Color.Gray;
            }

            if (enabled)
            {
                spriteBatch.Draw(TextureLibrary.Instance.FindTexture(textureName), position, null, drawColor, 0, Vector2.Zero, TitanTale.ScaleSize, SpriteEffects.None, 0);

                // The strip shown is the left part of the texture named textureName plus Cooldown,
                // as wide as the remaining fraction; maxTime 10 and elapsedTime 2.5 show a quarter
                // of its width.
                if (elapsedTime < maxTime)
                {
                    float optimalScale = elapsedTime / maxTime;
                    // Checked after the division, so with maxTime 0 the ratio is computed but
                    // nothing is drawn.
                    if (maxTime > 0)
                    {
                        Texture2D strippedCooldown = TextureLibrary.Instance.FindTexture(textureName + "Cooldown");

                        if (optimalScale < 0)
                        {
                            optimalScale = 0;
                        }

                        if (optimalScale > 1)
                        {
                            optimalScale = 1;
                        }
                        //we cannot have a scale of 0, continously crashing on xna
                        if (optimalScale > 0)
                        {

                            spriteBatch.Draw(strippedCooldown, position, new Rectangle(0, 0, (int)(optimalScale * strippedCooldown.Width), strippedCooldown.Height), Color.White, 0, Vector2.Zero, TitanTale.ScaleSize, SpriteEffects.None, 0);
                        }
                    }
                }
                if (overlay != null)
                {
                    overlay.Draw(spriteBatch, position);
                }
            }
            else if (drawDisabled == true)
            {
                spriteBatch.Draw(TextureLibrary.Instance.FindTexture(textureName), position, null, Color.White, 0, Vector2.Zero, TitanTale.ScaleSize, SpriteEffects.None, 0);
                // The Locked texture is stretched over the whole bounding box on top of the
                // button.
                spriteBatch.Draw(TextureLibrary.Instance.Locked, boundingBox, Color.White);
            }
        }
        public void Draw(SpriteBatch spriteBatch, Texture2D texture)
        {
            spriteBatch.Draw(texture, position, null, Color.White, 0, Vector2.Zero, TitanTale.ScaleSize, SpriteEffects.None, 0);
        }

        public void DrawFlipped(SpriteBatch spriteBatch)
        {
            if (enabled)
            {
                spriteBatch.Draw(TextureLibrary.Instance.FindTexture(textureName), position, null, Color.White, 0, Vector2.Zero, TitanTale.ScaleSize, SpriteEffects.FlipHorizontally, 0);
                // Unlike Draw, this form shows the cooldown only while elapsedTime lies between 0
                // and maxTime, so no clamping is needed.
                if (elapsedTime > 0 && elapsedTime < maxTime)
                {
                    Vector2 tmpPosition = TitanTale.ScaleSize * 100;
                    // This cooldown bar is scaled on Y by the fraction of time remaining, using
                    // the generic Cooldown texture and an origin of (100,100); none is drawn once
                    // the time has run out.
                    spriteBatch.Draw(cooldown, new Vector2(position.X + tmpPosition.X, position.Y + tmpPosition.Y), null, Color.Gray, 0, new Vector2(100, 100), new Vector2(TitanTale.ScaleSize.X, (elapsedTime / maxTime) * TitanTale.ScaleSize.Y), SpriteEffects.None, 0);
                }
            }
        }

        /// <summary>
        /// In release mode a press (current Pressed while previous Released) arms touchedDown,
        /// touchedDownInside follows whether the held finger is over the button, and on the first
        /// frame with no touches the last known position decides the hit. In the default mode the
        /// hit is decided on the press frame alone, using a fixed 20 by 20 box.
        /// </summary>
        public bool DidGetClicked(TouchCollection currentTouch, TouchLocation previousTouch)
        {
            bool didGetTouched = false;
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
                    if (touchedDown == true && currentTouch.Count <= 0)
                    {
                        // The test box is centred on the last touch: at (50, 60) with the default
                        // spacing it is (40, 50, 20, 20).
                        if (boundingBox.Intersects(new Rectangle((int)previousTouch.Position.X - mistakeSpaceX / 2, (int)previousTouch.Position.Y - mistakeSpaceY / 2, mistakeSpaceX, mistakeSpaceY)) && enabled == true)
                        {
                            didGetTouched = true;
                            // A hit disarms the button, so the next click needs a new press.
                            touchedDown = false;
                            touchedDownInside = false;
                        }
                        else
                        {
                            // A release outside the button disarms it without a click.
                            touchedDown = false;
                            touchedDownInside = false;
                        }
                    }
                    else if (touchedDown == true)
                    {
                        if (boundingBox.Intersects(new Rectangle((int)currentTouch[0].Position.X - mistakeSpaceX / 2, (int)currentTouch[0].Position.Y - mistakeSpaceY / 2,
                            mistakeSpaceX, mistakeSpaceY)) && enabled == true)
                        {
                            touchedDownInside = true;
                        }
                        else
                        {
                            touchedDownInside = false;
                        }
                    }
                }
                else
                {
                    if (currentTouch.Count > 0)
                    {
                        if (currentTouch[0].State == TouchLocationState.Pressed && previousTouch.State == TouchLocationState.Released)
                        {
                            if (boundingBox.Intersects(new Rectangle((int)currentTouch[0].Position.X - 10, (int)currentTouch[0].Position.Y - 10, 20, 20)) && enabled == true)
                            {
                                didGetTouched = true;
                            }
                        }
                    }
                }
            }
            return didGetTouched;
        }

        public void FixPosition()
        {
            // Screen position is the true position minus the camera's MOVE_DIFFERENCE, so the
            // button shifts opposite to it.
            position = truePosition - Camera.MOVE_DIFFERENCE;
        }
    }
}
