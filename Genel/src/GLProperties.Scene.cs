using System;
using System.Collections.Generic;
using System.Drawing;

namespace Genel
{
    public partial class GLProperties
    {
        /// <summary>
        /// How the view cube turns the camera: to the default position, or to one set by hand.
        /// </summary>
        public enum CertainCamPos { Default, Custom }

        /// <summary>
        /// Ground planes shown under the scene.
        /// </summary>
        public List<Tools3D.Ground> Zeminler = new List<Tools3D.Ground>();

        public Vec3 CameraPos, CameraTarget;

        public CertainCamPos CubeRotViewMod;

        /// <summary>
        /// The scene shown (what PutScene was given) and the box it is set in.
        /// </summary>
        public object Scene;
        public Tools3D.WorkVolume SceneWorkVolume = new Tools3D.WorkVolume();

        /// <summary>
        /// Size in pixels of a view that is drawn off the screen.
        /// </summary>
        int Genislik, Yukseklik;

        /// <summary>
        /// Properties of a view of the given size in pixels, drawn off the screen.
        /// </summary>
        public GLProperties(int Width, int Height)
        {
            Genislik = Width;
            Yukseklik = Height;
            v = new PosVecs();
        }

        /// <summary>
        /// Sets the scene in a box of the given size centred on the origin, to be drawn on the
        /// control; the camera looks at the box's centre from its corner.
        /// </summary>
        public void PutScene(object Scene, Vec3 Boyut, GLControl2 glc)
        {
            this.Scene = Scene;
            SceneWorkVolume = new Tools3D.WorkVolume(Boyut * -0.5, Boyut * 0.5);
            CameraTarget = Vec3.Vec0;
            CameraPos = Boyut * 0.5;
        }

        /// <summary>
        /// Draws the scene on the control and gives what it shows.
        /// </summary>
        public Bitmap TakeSnapShot(GLControl2 glc)
        {
            glc.Draw3D();
            return glc.GrabScreenshot();
        }

        /// <summary>
        /// Lets go of the scene put on the control.
        /// </summary>
        public void Dispose(GLControl2 glc)
        {
            Scene = null;
        }

        /// <summary>
        /// Pixels per model unit at which a sphere of the radius just fills the view.
        /// </summary>
        public double CalculateScaleByRadious(double Radius)
        {
            return Math.Min(Genislik, Yukseklik) / (2 * Radius);
        }
    }
}
