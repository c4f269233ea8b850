/*
 * Holds the drawing settings of a finite element model view and the geometry helpers that use
 * them. Public fields are read by the drawing code: per-direction multipliers in BoyutCarpan, line
 * widths and many on/off flags. The class is serializable so these settings can be saved, while
 * the GL buffer list and the font are kept out of serialization. ToBitmap renders the current
 * settings off screen: it builds a temporary GLProperties, puts this object into its scene, sets
 * the camera and takes a snapshot. The LineCubCurveOlus overloads turn a frame and its end
 * displacements into a point list for drawing the deformed member, dispatching on the frame type
 * and bending the ends at hinge releases.
 */
using System;
using System.Security.Cryptography;
using System.Linq;
using System.Collections.Generic;
using Genel;
using Genel.Tools3D;
using System.Drawing;
using OpenTK.Graphics.OpenGL;
using OpenTK.Graphics;
using System.Drawing.Imaging;

namespace SonluEleman
{
    /// <summary>
    /// Marked serializable so instances can be written with the .NET binary serializer. Fields
    /// flagged NonSerialized are left out and come back as null after deserialization. Static
    /// fields such as Dir1Col or TesBol are never part of the saved data.
    /// </summary>
    [Serializable()]
    public class GraphicProperties
    {
        /// <summary>
        /// Multipliers applied by the ApplyBoyutCarpan overloads: index 0 is used for N1 and N11,
        /// index 1 for N2 and N22, and index 2 for N3. With the default {1, 1, 1}, values pass
        /// through unchanged.
        /// </summary>
        public double[] BoyutCarpan= new double[3] { 1, 1, 1 };
        /// <summary>
        /// Not serialized, so this array of lists is null after deserialization.
        /// </summary>
        [NonSerialized]
        List<Genel.Tools3D.ShellStressDisplay>[] BuffShellSt;

        /// <summary>
        /// 0-Hiçbirşey göstermez
        /// 1-Kuvvet göster
        /// 2-Kuvvet ve moment göster
        /// </summary>
        public int GeriSinSa = 0;
        Color[] GerilmeRenk;
        /// <summary>
        /// 0-Yok
        /// 1-Kuvvet
        /// </summary>
        public MesnetReakGoster MesReaks = MesnetReakGoster.None;
        public enum MesnetReakGoster { None, Force };
        internal double JointDispOran;
        /// <summary>
        /// % 100 overwrite edilebilir.
        /// </summary>
        internal double JointDispOranOverwrite = -1;
        internal double FrameStressOran = 0;
        /// <summary>
        /// % 100 overwrite edilebilir.
        /// </summary>
        internal double FrameStressOranOverwrite = -1;
        float[] StressScale = new float[] { 0, 0 };
        float[] ShellMinMax = new float[] { 0, 0 };
        /// <summary>
        ///  % 100 overwrite edilebilir.
        /// </summary>
        internal float[] ShellMinMaxOverwrite = null;
        public const int MAXGERILMEUSTELOVERWRITE = 100;
        public int LineWdFrame = 2;
        public int LineWdShell = 1;
        public double CalisUzak = 1;        
        public bool YayCizOran = false;
        public bool CubicCurve = true;
        public bool ShowUndeformShape;
        public bool ShowDamageWithConections;
        public bool DisableDraw = false;
        public bool MestCiz = false;
        public bool NumaraSira = false;
        public bool DugNoGos = false;
        public bool DugumGost = false;
        public bool YerDegCiz = false;
        public bool YukCiz = false;
        public bool ShowHiddenFrames = false;
        public bool YaziEkBak = false;
        public bool ElemYonGos = false;
        public bool ShellDoldur = false;
        public bool ShellCarpi = false;
        public bool ShellOrtGer = false;
        public int TesirDegYaz = 0;
        public bool ExtrudeView =false;
        public bool ShowDiaphragm = true;
        public bool SolidCiz = true;
        public bool CubukNoGos = false;
        public bool ShowAddBuff = false;
        public List<object[]> BilgiVer = null;
        //Placement-Shell
        public bool ShellStressOpt = false; ///Shell->elem<PnE> içindeki Gerilme değerini bit sonuçlardan değil local sonuçlar ile yap
        public int GerilmeDeger10UstuOverWrite = -1;// MAXGERILMEUSTELOVERWRITE deyiştir;  
        private int GerilmeDeger10Ustu;
        private const double PlasMafKaydOran = 0.15;
        private const double PlasMafKaydOran2 = 0.85;
        private bool PlakGerCiz;
        private bool SolidGerCiz;

        /// <summary>
        /// Çizim boyutunu arttırmak/azaltmak için kullanılır
        /// 1.0 ile 1000 arasında bir sayı olabilir
        /// </summary>
        public double CizimCarp = 1;
        /// <summary>
        /// Gerilme değerini yazarken konum belirlemek için
        /// 
        /// </summary>
        public double GerYazYukCarp = 1000;
        public double IsaretCarp = 1;
        public List<Genel.Tools3D.GLBuff> AdditionalBuffers = new List<Genel.Tools3D.GLBuff>();
        /// <summary>
        /// Static, so one value is shared by every GraphicProperties instance and is not stored
        /// when an instance is serialized.
        /// </summary>
        public static int TesBol = 5;

        /// <summary>
        /// Özel olarak bir grubun ya da genel olarak çizilmesini istediğiniz (yük gibi) nokta bazlı bilgiler için kullanılır.
        /// </summary>
        public List<JointBasedDraw> BasedDraw = new List<JointBasedDraw>();
        /// <summary>
        /// Serializable holder for items drawn at a joint. Members has no initializer, so it stays
        /// null until a caller assigns a list.
        /// </summary>
        [Serializable]
        public class JointBasedDraw
        {
            public bool DrawInNoLoadCase = false;
            public List<JBasedDraw> Members;
            public JointBasedDraw(Joint BaseJnt)
            {

            }
            /// <summary>
            /// Base type for joint-relative drawables: DrawAt receives the GL settings and the
            /// location to draw at, and subclasses override it.
            /// </summary>
            public abstract class JBasedDraw
            {
                internal virtual void DrawAt(GLProperties GLProp, Vec3 baseloc)
                {

                }
            }
            public class Surface:JBasedDraw
            {
                public Color Renk;

                public Surface() { }
                public Surface(Vec3 Merkez, double YariCap, int ParcaSa) { }

                internal override void DrawAt(GLProperties GLProp, Vec3 baseloc)
                {
                    base.DrawAt(GLProp, baseloc);
                }
            }
        }

        public int GERILMEDEGERI10USTELI 
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return 0;
            }
        }
        public Vec3[] ScreenJointCoords
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void UpdateDrawState(bool value)
        {
        }
        public bool DiyafCiz
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return true;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        /// <summary>
        /// Malzeme gerlme degerleri icin kullanilir
        /// </summary>
        [NonSerialized()]
        private Genel.Tools3D.VectorFont vectorFont;
        /// <summary>
        /// Static colors named for the three directions Dir1, Dir2 and Dir3; they are shared by all
        /// instances and are not saved by serialization.
        /// </summary>
        public static Color Dir1Col = Color.Red;
        public static Color Dir2Col = Color.GreenYellow;
        public static Color Dir3Col = Color.LightBlue;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public GraphicProperties(FEModel MyMod)
        {}
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Genel.Tools3D.WorkVolume Bounds()
        {
            return null;
        }

        /// <summary>
        /// Hangi koordinat, çubuk nesnesinin üzerine
        /// Tıklanıldı
        /// </summary>
        /// <param name="ScreenX"></param>
        /// <param name="ScreenY"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public IFrame MouseOnFrame(double ScreenX, double ScreenY, GLProperties GLProp)
        {
            return null;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public IFrame MouseOnFrame(Vec2 e, GLProperties GLProp)
        { 
            return null;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool MouseOnShell(double ScreenX, double ScreenY, GLProperties GLProp, out Shell foundShell, out FEModel foundFEModel)
        {
            foundShell = null;
            foundFEModel = null;
            return false;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool MouseOnShell(Vec2 e, GLProperties GLProp, out Shell foundShell, out FEModel foundFEModel)
        {
            foundShell = null;
            foundFEModel = null;
            return false;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Drawing.Bitmap ToBitmap(int width, int height, GLProperties.CamPosDfn campos)
        {
            // Creates a new control from the main form and sizes it to the requested image. The
            // three-argument overload disposes it after the snapshot, so the caller receives only
            // the bitmap.
            GLControl2 glc = MyProject.MainForm.CreateGLC();
            glc.Width = width;
            glc.Height = height;
            return ToBitmap(glc, campos, true);
        }
        /// <summary>
        /// end sure glc.Load çalışmış olmalıdır. 
        /// glc dispose edilmez
        /// ardından EndScene çağrılmalıdır.        
        /// </summary>
        /// <param name="glc"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Drawing.Bitmap ToBitmap(GLControl2 glc, GLProperties.CamPosDfn campos, bool DisposeGLC)
        {        
                // The snapshot is taken with its own GLProperties sized to the control rather than
                // with an existing view's settings. It is disposed against the same control before
                // returning.
                GLProperties glPrTemp = new GLProperties(glc.Width, glc.Height);
                // A scene with no ground gets a Y plane at 0, so at least one ground is present
                // before the scene is built.
                if (glPrTemp.Zeminler.Count == 0)
                    glPrTemp.Zeminler.Add(Ground.CreateYPlane(0));

                // The control's GL context is made current before PutScene and TakeSnapShot issue
                // their OpenGL work, so that work goes to this control and not to whichever
                // context was current before.
                glc.MakeCurrent();
                glPrTemp.PutScene(this, new Vec3(50, 40, 40), glc);
                // Camera position and target are assigned after PutScene, so the values from
                // campos are the ones in place when TakeSnapShot runs.
                glPrTemp.CameraPos = campos.PointOfView;
                glPrTemp.CameraTarget = campos.Target;
                // Only the Default camera definition keeps the Default cube view mode; any other
                // campos is marked Custom.
                if (campos == GLProperties.CamPosDfn.Default)
                    glPrTemp.CubeRotViewMod = GLProperties.CertainCamPos.Default;
                else
                    glPrTemp.CubeRotViewMod = GLProperties.CertainCamPos.Custom;
                Bitmap ToReturn = glPrTemp.TakeSnapShot(glc);
                // Temporary GL resources are released while the control still exists. The control
                // itself is disposed only when DisposeGLC is true, so a caller passing false keeps
                // ownership of it.
                glPrTemp.Dispose(glc);
                if (DisposeGLC)
                    glc.Dispose();
                return ToReturn;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Drawing.Bitmap ToBitmap(GLControl2 glc, bool DisposeGLC)
        {
            // Shortcut that renders with the default camera definition.
            return ToBitmap(glc, GLProperties.CamPosDfn.Default, DisposeGLC);            
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Drawing.Bitmap ToBitmap(int width, int height)
        {
            // Same as the sized overload above but with the default camera; the created control is
            // disposed after the snapshot.
            GLControl2 glc = MyProject.MainForm.CreateGLC();
            glc.Width = width; glc.Height = height;
            return ToBitmap(glc, true);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void HandleSettingsChanged(object sender, EventArgs e)
        {

        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal double GetLoadCaseScale(GLProperties GLPrTemp, LoadCase LCas)
        {
            double jsc;
            // The scale is derived from the radius of the scene's work volume. When the model has
            // objects, the radius is floored at 0.1, so a radius of 0.02 is scaled as 0.1. With no
            // model or an empty one, the raw radius is used.
            FEModel fmodtemp = GLPrTemp.firstFEModel();
            if (fmodtemp == null || fmodtemp.Objects.Count == 0)
            {                
                 jsc =GLPrTemp.CalculateScaleByRadious(GLPrTemp.SceneWorkVolume.Radius);
            }
            else
            {
                jsc = GLPrTemp.CalculateScaleByRadious(Math.Max(GLPrTemp.SceneWorkVolume.Radius, 0.1));              
            }
            return jsc;
        }
        public double ApplyBoyutCarpan(double val, Frame.CubYon CubTes)
        {
            // NaN passes through unscaled. Directions other than N1, N2 and N3 fall through the
            // switch and return val unchanged. Example: BoyutCarpan {2, 1, 1}, val 3 and N1 give
            // 6.
            if (double.IsNaN(val)) return val; ;
            switch (CubTes)
            {
                case Frame.CubYon.N1: return val * BoyutCarpan[0];
                case Frame.CubYon.N2: return val * BoyutCarpan[1] ;
                case Frame.CubYon.N3: return val * BoyutCarpan[2];
            }
            return val;
        }
        public double ApplyBoyutCarpan(double val, Shell.Gerilme ShlGer)
        {
            // Same NaN pass-through as the frame overload. N11 uses index 0, N22 uses index 1, and
            // any stress type not listed returns val unchanged.
            if (double.IsNaN(val)) return val;
            switch (ShlGer)
            {
                case Shell.Gerilme.N11: return val * BoyutCarpan[0];
                case Shell.Gerilme.N22: return val * BoyutCarpan[1];
                // Shear uses the smaller of the 11 and 22 multipliers. For example, factors 2 and
                // 0.5 give N12 × 0.5.
                case Shell.Gerilme.N12: return val * Math.Min(BoyutCarpan[1], BoyutCarpan[0]);
            }
            return val;
        }
        internal Vec3 GetLoadCaseOffset(GLProperties GLPrTemp, LoadCase LCas)
        {
            return new Vec3();
        }
        internal double GetJointDispScale(GLProperties GLPrTemp)
        {
            return 0;
        }


        private double GetDefaultScale()
        {
            return 0;
        }

        /// <summary>
        /// Gösterilebilecek Frame Sistemleri
        /// </summary>
        /// <returns>Geriye bu sistemler liste halinde döner</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal List<IFrame> GetVisibleFrames(out Plane CubuksizViewPlane)
        {
            CubuksizViewPlane = new Plane();
            return null;
        }
        /// <summary>
        /// Gösterilebilecek Shell Sistemleri
        /// </summary>
        /// <returns>Geriye bu sistemler liste halinde döner</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal List<Shell> GetVisibleShells(out Plane CubuksizViewPlane)
        {
            CubuksizViewPlane = new Plane();
            return null;
        }
        /// <summary>
        /// Gösterimi yapılacak Shell sistemleri
        /// </summary>
        /// <param name="ShellGer"></param>
        /// <returns>Gerilmeleri geriye dondürür</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal double[] GetShellStressValues(Shell.Gerilme ShellGer, int[] Nokindexes, LoadCase LCas)
        {
            return null;
        }
        /// <summary>
        /// Buffer'lara çizilecek herhangibir Çubuk Malzemesi yada Titreşim modu yoktur
        /// </summary>
        public static Vec3[] LineCubCurveOlus(IFrame frm, double[] DispI, double[] DispJ, double JointDispOran, int ParSa = 8)
        {
            // Calls the overload with the out value and drops the maximum deflection it reports.
            return LineCubCurveOlus(frm, DispI, DispJ, JointDispOran, out double d, ParSa);
        }
        /// <summary>
        /// Buffer'lara çizilmek için noktalar
        /// ve planslanma tevlidi için
        /// </summary>
        public static Vec3[] LineCubCurveOlus(IFrame frm, double[] DispI, double[] DispJ, double JointDispOran, out double SehimMax, int ParSa = 8)
        {
            // SehimMax starts at 0 and is overwritten by whichever branch handles the frame.
            SehimMax = 0;
            // Dispatches on the concrete frame type. A Frame is drawn from its geometry and end
            // releases, and a FramePlasHinge from its own curve list.
            Frame f = frm as Frame;
            if (f != null)
            {
                // Hinge ends are taken from the frame's MafI and MafJ, so the end curvature
                // follows the frame's release settings.
                return LineCubCurveOlus(f.L, (Vec3)f.J1, (Vec3)f.J2, f.Dir1, f.Dir2, f.Dir3
                    , DispI, DispJ, JointDispOran, out SehimMax, ParSa, f.MafI, f.MafJ);
            }
            else
            {
                FramePlasHinge fp = frm as FramePlasHinge;
                if (fp != null)
                {
                    // For a plastic hinge frame, the maximum deflection comes from
                    // PlasticHingeFrameCalculator rather than from a spline.
                    SehimMax = PlasticHingeFrameCalculator.PlascisSiniriMaxSapma(fp);
                    DispI.CopyTo(DispJ, 8);
                    Vec3 jnt1Loc = (Vec3)fp.Frame.J1,
                        jnt2Loc = (Vec3)fp.Frame.J2;
                    // CreateListWithCCurve supplies the ordered points of the deflected frame;
                    // only Item1 of each entry is used here.
                    var fplist = fp.CreateListWithCCurve(DispI, DispJ, JointDispOran, false);
                    //Bu Liste sıralı olmalıdır
                    List<Vec3> RetList = new List<Vec3>();
                    Vec3 lastfrmlist = jnt1Loc, currfrmlist;
                    // The polyline starts at the first listed point, which replaces the jnt1Loc
                    // start value. First throws InvalidOperationException if the list is empty.
                    lastfrmlist = fplist.First().Item1;
                    // For each segment, the start point and two inner points at 0.34 and 0.66 of
                    // the way are added, so every segment contributes three points. Example:
                    // points A, B, C give A, A+0.34(B−A), A+0.66(B−A), B, B+0.34(C−B),
                    // B+0.66(C−B), then C and jnt2Loc, eight points in all.
                    for (int i = 1; i < fplist.Count; i++)
                    {
                        currfrmlist = fplist[i].Item1;
                        Vec3 LoadPoint1 = Vec3.Mix(lastfrmlist, currfrmlist, 0.34f);
                        Vec3 LoadPoint2 = Vec3.Mix(lastfrmlist, currfrmlist, 0.66f);

                        RetList.Add(lastfrmlist); RetList.Add(LoadPoint1); RetList.Add(LoadPoint2);
                        lastfrmlist = currfrmlist;
                    }
                    // The last list point is followed by the location of the frame's joint J, so
                    // the array ends at that joint.
                    RetList.Add(lastfrmlist); RetList.Add(jnt2Loc);
                    return RetList.ToArray(); ;
                }
                else
                {
                    // Any other IFrame type reaches this branch: the message box blocks until it
                    // is closed, then a plain Exception is thrown to the caller, so no points are
                    // returned.
                    System.Windows.Forms.MessageBox.Show("Bu frame sistem için hazır değil");

                    throw new Exception();
                }
            }
        }
        public static Vec3[] LineCubCurveOlus(double L, Vec3 jnt1Loc, Vec3 jnt2Loc, Vec3 Dir1, Vec3 Dir2, Vec3 Dir3
            , double[] DispI, double[] DispJ, double JointDispOran,int ParSa = 8, Frame.CubYon MafI = Frame.CubYon.YOK, Frame.CubYon MafJ = Frame.CubYon.YOK)
        {
            return null;
        }
        /// <summary>
        /// motoin ve bilgi çizimi için kullanılır
        /// </summary>
        /// <param name="NokKoord"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static GLBuff2[] LineCubCurveOlus(Vec3[] NokKoord) 
        {
            return null;
        }
        /// <summary>
        /// Bu kod elle düzenlenmiştir
        /// </summary>
        /// <param name="jnt1Loc"></param>
        /// <param name="jnt2Loc"></param>
        /// <param name="Dir2"></param>
        /// <param name="Dir3"></param>
        /// <param name="ParSa"></param>
        /// <returns></returns>
        public static Vec3[] LineCubCurveOlus(double L, Vec3 jnt1Loc, Vec3 jnt2Loc, Vec3 Dir1, Vec3 Dir2, Vec3 Dir3
            ,double[] DispI, double[] DispJ, double JointDispOran,out double SehimMax,int ParSa = 8, Frame.CubYon MafI = Frame.CubYon.YOK, Frame.CubYon MafJ = Frame.CubYon.YOK)
        {
            // Indices 0–2 of each displacement array hold the translation and indices 8–10 the
            // rotations in degrees, so both arrays need at least 11 entries.
            Vec3 N1I = new Vec3(DispI[0], DispI[1], DispI[2]);
            Vec3 N1J = new Vec3(DispJ[0], DispJ[1], DispJ[2]);
            // Rotations are converted to radians and mapped onto the local axes in reverse order:
            // index 8 goes with Dir3, 9 with Dir2 and 10 with Dir1. Example: DispI[8] = 90
            // contributes π/2 times Dir3.
            Vec3 Dab = DispI[8 + 0] * Math.PI / 180.0 * Dir3 + DispI[8 + 1] * Math.PI / 180.0 * Dir2 + DispI[8 + 2] * Math.PI / 180.0 * Dir1;
            Vec3 Dbb = DispJ[8 + 0] * Math.PI / 180.0 * Dir3 + DispJ[8 + 1] * Math.PI / 180.0 * Dir2 + DispJ[8 + 2] * Math.PI / 180.0 * Dir1;

            // Each displaced end is the joint location plus its translation plus the rotation
            // vector scaled by JointDispOran. A JointDispOran of 0 therefore leaves rotations out
            // of the end points.
            Vec3 N2I = jnt1Loc + N1I + JointDispOran * Dab;
            Vec3 N2J = jnt2Loc + N1J + JointDispOran * Dbb;

            Vec3[] Kord = Vec3.SplineAdd(N2I, jnt2Loc, N2J, ParSa, out double sv);
            if (MafI == Frame.CubYon.N2)
            {
                Vec3 N = Dir3;
                double Lb = (N2J - N2I).Length;
                Vec3 P = (N2J - N2I) * (1 / Lb);
                Vec3 Y = MyMaths.vector_product(N, P);
                // Both offsets are 0.45 / L, so they shrink as the frame gets longer: L = 3 gives
                // 0.15. X0 moves along N × P and X1 moves against N.
                Vec3 X0 = N2I + Y * (0.45 / L);
                Vec3 X1 = N2I + N * -(0.45 / L);
                Kord[4] = X1;
                Kord[5] = X0;
                // After the hinge points are placed, the first two spline points are passed
                // through MyMaths.PtPlaneSmall with X0 and P.
                Kord[0] = MyMaths.PtPlaneSmall(Kord[0], X0, P, out double sv2, PlaneAxis.XY);
                Kord[1] = MyMaths.PtPlaneSmall(Kord[1], X0, P, out double sv3, PlaneAxis.XY);
            }
            else if (MafI == Frame.CubYon.N3)
            {
                // Same construction as the N2 case, with Dir2 as the axis.
                Vec3 N = Dir2;
                double Lb = (N2J - N2I).Length;
                Vec3 P = (N2J - N2I) * (1 / Lb);
                Vec3 Y = MyMaths.vector_product(N, P);
                Vec3 X0 = N2I + Y * (0.45 / L);
                Vec3 X1 = N2I + N * -(0.45 / L);
                Kord[4] = X1;
                Kord[5] = X0;
                Kord[0] = MyMaths.PtPlaneSmall(Kord[0], X0, P, out double sv2, PlaneAxis.XY);
                Kord[1] = MyMaths.PtPlaneSmall(Kord[1], X0, P, out double sv3, PlaneAxis.XY);
            }
            if (MafJ == Frame.CubYon.N2)
            {
                Vec3 N = Dir3;
                double Lb = (N2J - N2I).Length;
                Vec3 P = (N2J - N2I) * (1 / Lb);
                Vec3 Y = MyMaths.vector_product(N, P);
                Vec3 X0 = N2J + Y * (0.45 / L);
                Vec3 X1 = N2J + N * (0.45 / L);
                Kord[Kord.Length - 5] = X1;
                Kord[Kord.Length - 6] = X0;
                Kord[Kord.Length - 1] = MyMaths.PtPlaneSmall(Kord[Kord.Length - 1], X0, P, out double sv2, PlaneAxis.XY);
                Kord[Kord.Length - 2] = MyMaths.PtPlaneSmall(Kord[Kord.Length - 2], X0, P, out double sv3, PlaneAxis.XY);
            }else if (MafJ == Frame.CubYon.N3)
            {
                Vec3 N = Dir2;
                double Lb = (N2J - N2I).Length;
                Vec3 P = (N2J - N2I) * (1 / Lb);
                Vec3 Y = MyMaths.vector_product(N, P);
                Vec3 X0 = N2J + Y * (0.45 / L);
                Vec3 X1 = N2J + N * (0.45 / L);
                Kord[Kord.Length - 5] = X1;
                Kord[Kord.Length - 6] = X0;
                Kord[Kord.Length - 1] = MyMaths.PtPlaneSmall(Kord[Kord.Length - 1], X0, P, out double sv2, PlaneAxis.XY);
                Kord[Kord.Length - 2] = MyMaths.PtPlaneSmall(Kord[Kord.Length - 2], X0, P, out double sv3, PlaneAxis.XY);
            }
            // Before the second spline, both joint locations are shifted in opposite directions,
            // by 0.2 along Dir3 and 0.35 along Dir2, but only when both axes are non-null.
            if (Dir3 != null && Dir2 != null)
            {
                jnt1Loc += Dir3 * 0.2 + Dir2 * 0.35;
                jnt2Loc += -Dir3 * 0.2 - Dir2 * 0.35;
            }
            // The returned points come from a second SplineAdd over Kord between the shifted joint
            // locations, and this call is the one that sets SehimMax.
            Vec3[] Kord2 = Vec3.SplineAdd(jnt1Loc, Kord, jnt2Loc, 0, out SehimMax);
  
            
                return Kord2;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void CopyGraphicSettings(GraphicProperties b, FEModel d)
        {

        }
        /// <summary>
        /// Bütün Elementlere aynı grafiği yükler
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void ToGraphics(GLProperties GLProp)
        {
            
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void SetDrawEnabled(GLProperties GLPrTemp, bool OzellGrup)
        {
           
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void RenderScene(GLProperties GLPrTemp)
        {
           
        }

        void ApplyIndexOrder(int[] indexval)
        {
           
        }
    }
}
