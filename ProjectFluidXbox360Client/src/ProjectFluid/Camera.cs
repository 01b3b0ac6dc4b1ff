using Microsoft.Xna.Framework;

namespace ProjectFluid
{
    /// <summary>
    /// The camera's projection, kept to the screen's aspect ratio.
    /// </summary>
    public class Camera
    {
        private readonly IGameScreen screen;
        private Matrix projection;

        public Camera(IGameScreen screen)
        {
            this.screen = screen;
            this.UpdateProjectionMatrix();
        }

        public Matrix Projection
        {
            get { return projection; }
        }

        /// <summary>
        /// Rebuilds the projection from the screen's current Width and Height.
        /// </summary>
        public void UpdateProjectionMatrix()
        {
            projection = Matrix.CreatePerspectiveFieldOfView(MathHelper.PiOver4, (float)screen.Width / screen.Height, 0.1f, 1000.0f);
        }
    }
}
