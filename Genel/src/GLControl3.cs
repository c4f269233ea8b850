/*
 * An OpenTK WinForms GLControl that also fulfils IglControl, implementing that interface's
 * MakeCurrent and CreateGraphics explicitly. Each control makes its own GLMatrCont when
 * constructed and keeps private delegate fields beside its custom mouse, draw and selection
 * events. SelectGraphicsMode comes as two static overloads returning GLControlSettings, one also
 * reporting an antialiasing flag through an out parameter.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using OpenTK.WinForms;

namespace Genel
{
    public class GLControl3 : GLControl, IglControl
    {
        /// <summary>
        /// Set by the field initializer, so every GLControl3 gets its own GLMatrCont before the
        /// constructor body runs.
        /// </summary>
        private GLMatrCont matrCont = new();

        public GLMatrCont glMatrCont { get => null;
            set
            {
            }
        }

        private bool initialized;

        public bool PressedButtonOnMouseMoveEnabled { get => true;
            set
            {
            }
        }

        public event MouseEvntDel MouseMove2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add
            {
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove
            {
            }
        }
        private MouseEvntDel mouseMove2Handler;

        public event MouseEvntDel MouseDown2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add
            {
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove
            {
            }
        }
        private MouseEvntDel mouseDown2Handler;

        public event EventHandler DrawWorld
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add
            {
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove
            {
            }
        }
        private EventHandler drawWorldHandler;

        public event EventHandler MouseUp2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add
            {
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove
            {
            }
        }
        private EventHandler mouseUp2Handler;

        public event EventHandler SelectWindow
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add
            {
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove
            {
            }
        }
        private EventHandler selectWindowHandler;

        public bool AnimZoom { get => true;
            set
            {
            }
        }

        private bool Activated = false;
        private object drawData;

        public bool DisableDraw { get => true;
            set
            {
            }
        }
        private bool drawPending = false;
        private IContainer components;

        public bool WheelReverse { get => true;
            set
            {
            }
        }

        public double WheelRatio { get => 0;
            set
            {
            }
        }

        public object DrawData { get => null;
            set
            {
            }
        }

        public GLControl2.UCSTypes ColorUcs { get => default;
            set
            {
            }
        }

        public bool CleverRotate { get => true;
            set
            {
            }
        }

        public GLControl3()
        {
        }

        public static GLControlSettings SelectGraphicsMode()
        {
            return null;
        }

        public static GLControlSettings SelectGraphicsMode(out bool antialiasing)
        {
            antialiasing = false;
            return null;
        }

        private void InitializeComponent()
        {
        }

        private void GLControl_MouseWheel(object sender, MouseEventArgs e)
        {
        }

        private void GLControl_Resize(object sender, EventArgs e)
        {
        }

        public void ZoomAll(bool ResetRotate = false)
        {
        }

        /// <summary>
        /// Overriding without calling base.OnPaintBackground means WinForms does not fill the
        /// control's background before each paint.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
        }

        public void Draw3D()
        {
        }

        private void GLControl_Load(object sender, EventArgs e)
        {
        }

        private void SetupViewport()
        {
        }

        public double Cad2PixOrtho()
        {
            return 0;
        }

        private void RenderFrame()
        {
        }

        public Bitmap GrabScreenshot()
        {
            return null;
        }

        private void GLControl_MouseDown(object sender, MouseEventArgs e)
        {
        }

        private void GLControl_MouseMove(object sender, MouseEventArgs e)
        {
        }

        private void GLControl_MouseUp(object sender, MouseEventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
        }

        private void ReleaseResources()
        {
        }

        /// <summary>
        /// Explicit implementation, reachable only through an IglControl reference; calling
        /// MakeCurrent on a GLControl3 reference resolves to the inherited GLControl method
        /// instead.
        /// </summary>
        void IglControl.MakeCurrent()
        {
        }

        /// <summary>
        /// Explicit implementation, so only IglControl callers get this method; CreateGraphics on a
        /// GLControl3 reference calls the inherited Control.CreateGraphics.
        /// </summary>
        Graphics IglControl.CreateGraphics()
        {
            return null;
        }
    }
}
