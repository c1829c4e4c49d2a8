using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;


namespace TitanTale.CameraData
{
    /// <summary>
    /// Static camera shared by every screen; SetCamera is how a screen restores its own view.
    /// </summary>
    public static class Camera {
        /// <summary>
        /// Camera Properties
        /// </summary>
        private static Viewport viewPort;
        private static Vector2 position;
        private static Rectangle? limits;
        /// <summary>
        /// Current offset of the camera.
        /// </summary>
        public static Vector2 MOVE_DIFFERENCE = Vector2.Zero; //Used to determine background difference
 
        /// <summary>
        /// Current Origin of camera, used for rotations of the actual camera, as opposed to the image.
        /// </summary>
        public static Vector2 Origin{
            get;
            set;
        }

        /// <summary>
        /// The zoom lever of the camera
        /// </summary>
        public static float Zoom{
            get;
            set;
        }
 
        public static float Rotation{
            get;
            set;
        }
 
        /// <summary>
        /// Sets the camera position, clamped to the limits when there is no zoom or rotation.
        /// </summary>
        public static Vector2 Position{
            get { return position; }
            set {
                position = value;
                // Clamping runs only with no zoom or rotation, since the viewport-sized bounds
                // hold only then.
                if (Limits.HasValue && Zoom == 1f && Rotation == 0f)
                {
                    // Keeps the whole viewport inside the limits; for example an 800-wide viewport
                    // in a 2000-wide limit clamps X to 0..1200.
                    position.X = MathHelper.Clamp(position.X, Limits.Value.X, Limits.Value.X + Limits.Value.Width - viewPort.Width);
                    position.Y = MathHelper.Clamp(position.Y, Limits.Value.Y, Limits.Value.Y + Limits.Value.Height - viewPort.Height);
                }
            }
        }

        public static Rectangle? Limits {
            get { return limits; }
            set {
                if (value.HasValue) {
                    limits = new Rectangle {
                        X = value.Value.X,
                        Y = value.Value.Y,
                        Width = Math.Max(viewPort.Width, value.Value.Width),
                        Height = Math.Max(viewPort.Height, value.Value.Height)
                    };
                    // Re-assigns position so the new limits clamp it at once.
                    Position = position;
                }
                else{
                    limits = null;
                }
            }
        }

        /// <summary>
        /// This keeps the originalPosition
        /// </summary>
        private static Vector2 originalPosition;
 
        public static void Initialize(Viewport viewport, Rectangle levelLimits){
            originalPosition = Vector2.Zero;
            // viewPort is set first, so Limits and Position are clamped against its size.
            viewPort = viewport;
            Position = new Vector2(0, 0);
            Limits = levelLimits;
            Origin = new Vector2(viewPort.Width/2f, viewPort.Height/2f);
            Zoom = 1f;
        }

        public static Matrix GetViewMatrix(Vector2 parallax){
            // Translate by parallax-scaled position, then rotate and zoom about Origin.
            return Matrix.CreateTranslation(new Vector3(-Position * parallax, 0f)) *
            Matrix.CreateTranslation(new Vector3(-Origin, 0f)) *
            Matrix.CreateRotationZ(Rotation) *
            Matrix.CreateScale(Zoom, Zoom, 1) *
            Matrix.CreateTranslation(new Vector3(Origin, 0f));
        }

        /// <summary>
        /// Adds the displacment vector to the current Position of the Camera, unless the camera cannot move.
        /// </summary>
        /// <param name="displacement">The vector that will be added to the camera position.</param>
        public static void Move(Vector2 displacement){
            Position += displacement;
            // Stores the offset also returned by CameraMoveDifference, which sprites subtract from
            // their world position.
            MOVE_DIFFERENCE = Position - originalPosition;
        }

        public static Vector2 CameraMoveDifference() {
            return Position - originalPosition;
        }

        public static string CameraPosition() {
            return Position.ToString();
        }

        public static float CameraDistancePercentAcrossMap() {
            // Fraction of scrollable width travelled, 0 at the left edge and 1 at the right; needs
            // limits set.
            return Position.X / (limits.Value.Width - TitanTale.ScreenSize.X);
        }

        public static float CameraDistancePercentAcrossMapWithMargin(float margin) {

            float marginMag = Math.Abs(margin);
            // Uses the screen centre, clamped to [margin, 1 − margin]; for example margin 0.1
            // keeps it within 0.1..0.9.
            float percentage = (Position.X + TitanTale.ScreenSize.X/2)/limits.Value.Width;
            percentage = (percentage < marginMag) ? marginMag : percentage;
            percentage = (percentage > 1f - marginMag) ? 1f - marginMag : percentage;
            return percentage;
        }

        public static Viewport ViewPort(){
            return viewPort;
        }

        public static void SetCamera(Rectangle limit, Vector2 position){
            // Limits are set first so the new position is clamped against them.
            Limits = limit;
            Position = position;
            // Set to the clamped Position, as Move does.
            MOVE_DIFFERENCE = Position;
        }
    }
}
