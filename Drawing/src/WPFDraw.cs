// Plain stand-in for the OpenGL drawing control (the renderer, which the first commit does not
// hold): it keeps the camera state the entities and manipulators read and has no GL context, so
// nothing is rendered. It is a plain class, not a WPF element, so the entity classes that name it
// also load where WPF does not (Mono).
using System.Collections.Generic;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using ZENTEZO.Graphics;
using Drawing.Entities;
using IDrawableObject = ZENTEZO.Graphics.Drawing.Entities.IDrawableObject;

namespace Drawing
{
    public class WPFDraw
    {
        public DrawingPanel stapanel = new DrawingPanel();

        public MainDrawing maindrawn = new MainDrawing();

        /// <summary>
        /// Set by the container groups when a container is added or removed, so the projection
        /// is rebuilt on the next frame.
        /// </summary>
        public bool IsProjectionModeChanged;

        /// <summary>
        /// The entities of the objects given to draw, created when they are given.
        /// </summary>
        public List<EntityGroup> DrawnEntities = new List<EntityGroup>();

        public void DrawElements(IEnumerable<IDrawableObject> objects)
        {
            foreach (var o in objects)
            {
                o.CreateEntity();
                DrawnEntities.Add(o.DrawingEntity);
            }
        }

        /// <summary>
        /// The view as an image of the size given: blank, as nothing is rendered.
        /// </summary>
        public ImageSource SaveAsImage(int width, int height)
        {
            return BitmapSource.Create(width, height, 96, 96, PixelFormats.Bgra32, null, new byte[width * height * 4], width * 4);
        }
    }

    public class DrawingPanel
    {
        public DrawingCamera controlcamera = new DrawingCamera();
    }

    /// <summary>
    /// Camera of the drawing panel: the caret (the point the section plane passes through) and
    /// the cross-section normal.
    /// </summary>
    public class DrawingCamera
    {
        public Vector3d Caretpos;
        public Vector3d CrossSectionNormal = new Vector3d(0, 0, 1);
    }

    public class MainDrawing
    {
        public CameraWrapper CameraWrapper = new CameraWrapper();
    }

    public class CameraWrapper
    {
        public CameraTransform Transform = new CameraTransform();
    }

    /// <summary>
    /// The camera's view transform; the stand-in camera looks along -Z from the origin, so the
    /// view-space Z of a point is its own Z.
    /// </summary>
    public class CameraTransform
    {
        public float ZCoordinateOfPoint(Vector3f point)
        {
            return point.z;
        }
    }

    /// <summary>
    /// The drawing control the entities update their buffers in when no other is given.
    /// </summary>
    public static class WPF
    {
        public static WPFDraw DrawVtk;
    }
}
