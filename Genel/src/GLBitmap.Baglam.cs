namespace Genel
{
    public partial class GLBitmap
    {
        /// <summary>
        /// Prepares the bitmap's context for drawing.
        /// </summary>
        public void InitGL()
        {
            MakeCurrent();
        }
    }

    /// <summary>
    /// The context holder kept in a GLBitmapCtl's Tag: the size drawn at and the bitmap whose
    /// context is made current around each frame.
    /// </summary>
    public class GLBitControl
    {
        public GLBitmap ParentControl;
        public int Width;
        public int Height;

        public GLBitControl(GLBitmap ParentControl)
        {
            this.ParentControl = ParentControl;
        }

        public void MakeCurrent()
        {
            ParentControl.MakeCurrent();
        }

        public void MakeNone()
        {
        }
    }
}
