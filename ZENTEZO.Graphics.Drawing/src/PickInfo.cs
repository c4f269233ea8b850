using System.Linq;
using Drawing;

namespace ZENTEZO.Graphics.Drawing
{
    /// <summary>
    /// Holds what a mouse pick needs: the unprojected ray, the screen coordinates it came from, and
    /// the edge-pick tolerance.
    /// </summary>
    public class PickInfo
    {
        WPFDraw privDrawingControlWpf;

        /// <summary>
        /// The 3D ray that resulted from unprojecting the 2D screen coordinates with the mouse.
        /// </summary>
        public Ray Ray { get; set; }

        /// <summary>
        /// The screen coordinates that were unprojected to obtain the Ray.
        /// </summary>
        public Vector3f ScreenCoord { get; set; }

        /// <summary>
        /// Gets or sets the mouse distance from an edge to assume the mouse has picked an edge.
        /// </summary>        
        public float LinePickDistanceTolerance;


        public WPFDraw DrawingControlWpf { get => null; set { } }

        // Members the entities' pick tests use that the first commit lacks.
        public Ray ray => Ray;
        public Vector3f startpoint => Ray.Origin;
        public Vector3f dir => Ray.Direction;

        /// <summary>
        /// Pick distance within which a line counts as hit.
        /// </summary>
        public float AbsoluteSensitivite => LinePickDistanceTolerance;

        /// <summary>
        /// Bounding sphere of the entity being tested, set by the picker before the test.
        /// </summary>
        public Vector3f BoundingCenter;
        public float BoundingRadous;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Vector3f[] ProjectScreen(Vector3f[] points)
        {
            
            return null;
        }

        /// <summary>
        /// Works in double precision, while Ray holds float values.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Vector3d Unproject(float x, float y)
        {
            

            return default(Vector3d);
        }
    }
}
