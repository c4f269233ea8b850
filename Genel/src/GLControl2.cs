/*
 * A WinForms control built on OpenTK's GLControl: the constructor binds a new GLProperties to the
 * control, subscribes its own mouse, resize and paint handlers, and then calls its own
 * MakeCurrent. GetModelExtents reads joint coordinates through MainWindow.mosel.modbus.LpSapModel
 * into the shared PUB coordinate arrays and reduces them to a bounding-box centre and a largest
 * side length. NewGlForm wraps a new control in a new Form and returns both to the caller.
 * SelectGraphicsMode is static, so one value is shared by every instance.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Windows.Media.Imaging;
using PUB = Genel.GlobalSubsandConsts;

namespace Genel
{
    public partial class GLControl2 : OpenTK.WinForms.GLControl
    {
        public int DrawCube { get => 0;
            set { } }
        public bool AnimZoom { get => true;
            set { } }

        [DefaultValue(false)]
        public bool WheelReverse { get => true;
            set
            {
            }
        }
        public bool CleverRotate { get => true;
            set
            {
            }
        }
        public float WheelRatio { get => 0;
            set
            {
            }
        }
        public bool HandleWheel { get => true;
            set
            {
            }
        }
        /// <summary>
        /// Type of ColorUcs and of the public colorucs field here, and also of GLControl3.ColorUcs.
        /// </summary>
        public enum UCSTypes { None, BlckWht, Color }
        public UCSTypes ColorUcs
        {
            get => default;
            set
            {
            }
        }
        private GLControl2.MouseEvntDel mouseMove2Handler;
        public event GLControl2.MouseEvntDel MouseMove2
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
        private GLControl2.MouseEvntDel mouseDown2Handler;
        public event GLControl2.MouseEvntDel MouseDown2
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
        private EventHandler drawModelHandler;
        public event EventHandler DrawModelEvent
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
        private EventHandler drawShadowHandler;
        public event EventHandler DrawShadowEvent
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
        public GLProperties GLProp;
        public bool Rotate3dEnabled = true;
        public bool DisableDraw = false;
        public bool PressedButtonOnMouseMoveEnabled = false;
        public bool DrawAllOnPaint = false;
        public GLControl2.UCSTypes colorucs;
        public float GLPolyOffset = 0F;
        private bool handlewheel = true;
        private bool MouseDownOnControl = false;
        private bool BothBuffersSame = false;
        private bool FirstDraw = true;
        private Vec3 RotateCent = default(Vec3);
        private Vec2 RotateCentScr = default(Vec2);
        private Point MouCoor = default(Point);
        private Point MouDwnCoor = default(Point);
        private Point MouWhllCoor = default(Point);
        private GLProperties.SaveInfo MouDwnSave = new GLProperties.SaveInfo();
        public static bool SelectGraphicsMode = true;
        private float wheelratio = 0f;
        private int paintCount = 0;
        private bool rotateActive = false;
        private bool panActive = false;
        private bool zoomActive = false;
        // Typed as object, not as the WPF WriteableBitmap it holds, so that the WinForms control
        // (and DialogBox, which makes one) loads where WPF is missing, as under Mono.
        private object WriteableBitmap;
        public System.Windows.Media.Imaging.BitmapSource GenerateBitmapImage()
        {
            return null;
        }
        public Bitmap GrabScreenshot()
        {
            return null;
        }
        public GLControl2()
        {
            GLProp = new GLProperties(this);
            MouseMove += GLControl_MouseMove;
            MouseDown += GLControl_MouseDown;
            MouseWheel += GLControl_MouseWheel;
            MouseUp += GLControl_MouseUp;
            SizeChanged += GLControl_SizeChanged;
            Paint += GLControl_Paint;
            MakeCurrent();
        }
        /// <summary>
        /// Declared with new, so it hides GLControl.MakeCurrent: the constructor's call and any
        /// call through a GLControl2 reference reach this method, while a call through a
        /// GLControl-typed reference reaches the base one.
        /// </summary>
        public new bool MakeCurrent()
        {
            return true;
        }
        private void GLControl_MouseMove(object sender, MouseEventArgs e)
        {
        }
        private void GLControl_SizeChanged(object sender, EventArgs e)
        {
        }
        public void SetZRotate(bool value)
        {
        }
        bool EnterRot => true;
        private void GLControl_MouseDown(object sender, MouseEventArgs e)
        {
        }
        private void GLControl_MouseUp(object sender, MouseEventArgs e)
        {
        }
        private void UpdateView()
        {
        }
        private void GLControl_Paint(object sender, PaintEventArgs e)
        {
        }

        private double GetModelExtents(out Vec3 Coo)
        {
            // With either PUB.SapCoord or MainWindow.mosel missing, nothing is read: the centre
            // comes back as Vec3.Vec0 and the size as 0.
            if (PUB.SapCoord == null | MainWindow.mosel == null)
            {
                Coo = Vec3.Vec0;
                return 0;
            }
            double maxx = double.MinValue, minx = double.MaxValue;
            double maxy = double.MinValue, miny = double.MaxValue;
            double maxz = double.MinValue, minz = double.MaxValue;
            // The current lock flag is saved so the model can be unlocked for the coordinate reads
            // and then set back to exactly its earlier state, locked or not.
            bool i2 = MainWindow.mosel.modbus.LpSapModel.GetModelIsLocked();
            MainWindow.mosel.modbus.LpSapModel.SetModelIsLocked(false);
            int mod = 0;
            // When SapCoord and SapCoord2 differ in length the loop starts at 1 and index 0 is
            // never read; for example lengths 6 and 5 give indices 1 to 5, while equal lengths
            // start at 0.
            if (PUB.SapCoord.Length != PUB.SapCoord2.Length) mod = 1;
            int i;
            for (i = mod; i <= PUB.SapCoord.Length - 1; i++)
            {
                // Only an index whose value appears in SapCoord2 is read; any other index adds
                // nothing to the bounds and leaves its PUB.SapCoordX/Y/Z entries as they were.
                if (PUB.SapCoord2.Contains(i))
                {
                    try
                    {
                        // The coordinates for SapCoord[i] are written by ref straight into the
                        // shared PUB.SapCoordX/Y/Z arrays, so this method also refreshes those
                        // arrays for any other code that reads them.
                        MainWindow.mosel.modbus.LpSapModel.PointElm.GetCoordCartesian(PUB.SapCoord[i], ref PUB.SapCoordX[i], ref PUB.SapCoordY[i], ref PUB.SapCoordZ[i]);
                        maxx = Math.Max(maxx, PUB.SapCoordX[i]);
                        maxy = Math.Max(maxy, PUB.SapCoordY[i]);
                        maxz = Math.Max(maxz, PUB.SapCoordZ[i]);
                        minx = Math.Min(minx, PUB.SapCoordX[i]);
                        miny = Math.Min(miny, PUB.SapCoordY[i]);
                        minz = Math.Min(minz, PUB.SapCoordZ[i]);
                    }
                    catch
                    {
                        // A failing read ends the whole loop instead of skipping that joint, so
                        // the bounds cover only joints read before it; if the very first read
                        // fails, the empty case below applies.
                        break;
                    }
                }
            }
            // Reached after a break as well, since the catch only leaves the loop, so the lock
            // flag is put back even when a read fails.
            MainWindow.mosel.modbus.LpSapModel.SetModelIsLocked(i2);

            // If no joint was read, the bounds stay at their start values, so a zero centre and
            // zero size are returned as when the model is missing.
            if (maxx < minx)
            {
                Coo = new Vec3(0, 0, 0);
                return 0;
            }
            // Example: joints with x from 0 to 10, y from -2 to 2 and every z at 3 give centre (5,
            // 0, 3) and length 10, the largest side of the box.
            Coo = new Vec3((minx + maxx) / 2d, (miny + maxy) / 2d, (minz + maxz) / 2d);
            double length = Math.Max((maxx - minx), Math.Max(maxy - miny, maxz - minz));
            // A single point or coincident joints give zero length. Then the size of minx is used,
            // or 10 when minx is 0, so a fit to this size still has a nonzero, positive extent.
            if (length == 0)
                length = minx == 0 ? 10 : Math.Abs(minx);
            return length;
        }
        private void RestoreView(GLProperties.SaveInfo t)
        {
        }
        private void FitView(double X, double Y, double wid, double hei)
        {
        }
        private void ZoomToRegion(double z1x, double z1y, double wid, double hei, bool reDraw)
        {
        }
        public void ZoomAll()
        {
        }
        public void ZoomAll(bool ReDraw)
        {
        }
        private void ApplyView(GLProperties.CamPosDfn flag)
        {
        }
        public int SetView(GLProperties.CamPosDfn Flag, bool ZoomAll)
        {
            return 0;
        }

        public void GLControl_MouseWheel(object sender, MouseEventArgs e)
        {
        }

        public void Draw3D()
        {
        }
        private void QueryCapabilities()
        {
        }
        public void ResetView(GLProperties.CamPosDfn View4_3D)
        {
        }
        public void ResetView(bool ReDraw, GLProperties.CamPosDfn View4_3D)
        {
        }
        public void ZoomWin(Point z1, Point z2)
        {
        }
        public void CopyGLViewTo(GLProperties target)
        {
        }
        public void RotateView(double dx, double dy, bool ReDraw)
        {
        }
        private void StopRotation()
        {
        }
        private void FlatModeChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Returns the form and, through gl, the control inside it; Dock Fill keeps the control the
        /// size of the form's client area, and since the control is in the form's Controls it is
        /// disposed along with the form.
        /// </summary>
        public static Form NewGlForm(out GLControl2 gl)
        {
            GLControl2 glcontrol;
            Form GlForm = new();
            glcontrol = new GLControl2
            {
                Location = new Point(0, 0),
                BackColor = System.Drawing.Color.White,
                Dock = DockStyle.Fill
            };
            gl = glcontrol;
            GlForm.Controls.Add(glcontrol);
            return GlForm;
        }
    }
}
