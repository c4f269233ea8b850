// Plain stand-in for the OpenTK.WinForms GLControl (no registry here serves it): a WinForms
// control that holds its context settings and has no OpenGL context, so frames are not rendered.
using System.Windows.Forms;

namespace OpenTK.WinForms
{
    /// <summary>
    /// Settings the control is created with.
    /// </summary>
    public class GLControlSettings
    {
        public int NumberOfSamples;
    }

    public class GLControl : UserControl
    {
        public GLControlSettings Settings { get; }

        public GLControl() : this(new GLControlSettings())
        {
        }

        public GLControl(GLControlSettings settings)
        {
            Settings = settings;
        }

        /// <summary>
        /// There is no context to make current.
        /// </summary>
        public void MakeCurrent()
        {
        }

        public void SwapBuffers()
        {
        }
    }
}
