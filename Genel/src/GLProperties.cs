/*
 * Keeps the view state of an OpenTK WinForms GL control across four partial declarations of
 * GLProperties. The state covers public model, projection and UCS matrices that start as identity,
 * private frustum values and matrices that have no initializer, colors, and camera flags. Nested
 * types carry related data: CamPosDfn pairs an eye point with a target, and PosVecs keeps camera
 * vectors and light settings. SaveInfo is a value-type snapshot whose fields mirror the outer
 * matrices, the eye, object and up vectors, and WorkXY; KupBilgisi holds the per-entry data listed
 * in UcBoyutKup. SaveMatrices returns a SaveInfo and LoadMatrices takes one, so that struct is the
 * link between the two calls. Every method and accessor except the CamPosDfn constructor is marked
 * NoInlining, so the JIT keeps each as a real call, even a one-line getter.
 */
using System;
using System.Collections.Generic;
using OpenTK;

namespace Genel
{
    public partial class GLProperties: Tools3D.GLList.IGLSelectableCont
    {
        /// <summary>
        /// Declared without an initializer, so it is null until some code assigns a list. Its
        /// elements are KupBilgisi structs, so UcBoyutKup[i] hands back a copy. A field cannot be
        /// set through the indexer; read the element into a local, change it, and store it back
        /// with UcBoyutKup[i] = local, or the change is lost.
        /// </summary>
        List<KupBilgisi> UcBoyutKup;

        /// <summary>
        /// A jagged array: the outer array is null until assigned, and each inner byte array is
        /// allocated on its own, so inner arrays may differ in length or be null.
        /// </summary>
        private byte[][] KupAltResim;
        /// <summary>
        /// A const is implicitly static and its value is inlined where it is read, so it is used as
        /// GLProperties.KupCizAlan, not through an instance, and changing it needs a rebuild of
        /// every reader.
        /// </summary>
        internal const int KupCizAlan=100;
        /// <summary>
        /// Starts false, so every new instance has KupSeffaf off until some code sets it.
        /// </summary>
        internal bool KupSeffaf=false;
        double KupSonSaydamOran=-1;

        /// <summary>
        /// These four matrices start as identity, so a point transformed by any of them before it
        /// is set comes out unchanged. They are public fields, so a caller can replace any one
        /// directly. Matrix4 is a struct, so reading one gives a copy that does not follow later
        /// changes to the field.
        /// </summary>
        public Matrix4 ModelMat = Matrix4.Identity;
        public Matrix4 ProjMat = Matrix4.Identity;
        public Matrix4 ProUCS = Matrix4.Identity;
        public Matrix4 ModUCS = Matrix4.Identity;
        public int[] ViewPort
        {
          [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
          get 
          {
            return null;
          }
          [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
          set
          {
          }
        }
        //XML den değişkenleri okurken çarpma işleminden kaçınmak için
        public Matrix4 PickMatrix
        {
          [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
          get 
          {
            return default(Matrix4);
          }
          [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
          set
          {
          }
        }
        public bool LightOn = false;
        /// <summary>
        /// PosVecs is a class, so this field holds a reference: it is null until assigned, and
        /// every holder of the same PosVecs sees changes made through any of them.
        /// </summary>
        public PosVecs v;
        public bool Perspektive
        {
          [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
          get {
            return true;
          }
        }

        //Initiated in the GLControl class
        private double ortax;
        private double ortay;
        /// <summary>
        /// Like ortax and ortay, cizoran has no initializer and reads 0.0 until assigned. CizOran,
        /// OrtaX and OrtaY are the internal properties that share these names with different
        /// casing.
        /// </summary>
        private double cizoran;
        private OpenTK.WinForms.GLControl openTKcontrol;
        public OpenTK.WinForms.GLControl MyControl
        {
          [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
          get {
            return null;
          }
        }

        internal double FrustomNear
        {
          [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
          get
          {
            return 0;
          }
        }

        internal double FrustomFar
        {
          [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
          get
          {
            return 0;
          }
        }
        
        /// <summary>
        /// The six frustum doubles have no initializer, so all start at 0.0. With left equal to
        /// right and near equal to far, such a frustum has zero width and zero depth until the
        /// fields are set.
        /// </summary>
        double frustomnear;
        double frustomfar;
        double frustomleft;
        double frustomright;
        double frustomtop;
        double frustombottom;

        internal double FrustomLeft 
        {
          [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
          get
          {
            return 0;
          }
        }
        internal double FrustomRight 
        {
          [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
          get
          {
            return 0;
          }
        }
        internal double FrustomBottom 
        {
          [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
          get
          {
            return 0;
          }
        }
        internal double FrustomTop 
        {
          [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
          get
          {
            return 0;
          }
        }

        internal double FrustomWidth //сколько нужно прибавить к csx, чтобы попасть на левый край. Положительная величина. Метод работает корректно только для ортогональной проекции.
        {
          [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
          get
          {
            return 0;
          }
        }

        internal double FrustomHeight //сколько нужно прибавить к csy, чтобы попасть на нижний край. Положительная величина. Метод работает корректно только для ортогональной проекции.
        {
          [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
          get
          {
            return 0;
          }
        }
        private int[] ef;//frustom edges
        /// <summary>
        /// Unlike the public matrices, frustmat has no initializer, so it starts as
        /// default(Matrix4) with all sixteen entries zero, not identity. Any point multiplied by it
        /// before it is set maps to the zero vector.
        /// </summary>
        private Matrix4 frustmat;

        //Projection matrix when performing multipass function
        private Matrix4 projtrans;


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal Vec3 ScreenToModel(int x, int y)
        {
          return default(Vec3);
        }
        //AYAR
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Reset() { }
        /// <summary>
        /// Pro_x_Mod and iPro_x_Mod also start as all-zero matrices. SaveInfo has fields with these
        /// same two names, so a snapshot has room for both next to the model and projection
        /// matrices.
        /// </summary>
        Matrix4 Pro_x_Mod;
        Matrix4 iPro_x_Mod;

        /// <summary>
        /// The parameter is named MyControl, the same as the public property. Inside this
        /// constructor, MyControl means the parameter, and the property is reached only as
        /// this.MyControl.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public GLProperties(OpenTK.WinForms.GLControl MyControl)
        {
        }
        /// <summary>
        /// Seçim yapılırken model matrisi, proj matrisi frustum köşeleri frustum matrisi ve pro_x_mod nesnelerinin
        /// image efekti yaratmaması için geçici olarak kullanılacak
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public SaveInfo SaveMatrices()
        {
          return default(SaveInfo);
        }
        /// <summary>
        /// selectlenen işlemler bittikten sonra bu fonks çalıştırılarak matrisler eski haline döndürlecek
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void LoadMatrices(SaveInfo Saved)
        {
        }

        internal Vec3 MouSave3D; //швыдкий спосіб отримати 3d координати з екранної точки. Обновляється при кожному виклику Get3DPointFromScreenPoint

        /// <summary>
        /// Kameranın o anki durumundan kameranın gözünün model koordinatlarındaki yerini verir. 
        /// Ancak bu koordinat model matris ile çarpılmıştır ve hareket etmiştir.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Vec3 Eye2ModOnModel()
        {
          return default(Vec3);
        }

        //dikkat ki bu fonksiyon modele uygulanmadan önceki gerçek koordotlatları verir. Eye2ModOnModel ile karıştırılmaması gerek
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Vec3 Eye2Model()
        {
          return default(Vec3);
        }

        /// <summary>
        /// This property is separate from the EyePos members that PosVecs and SaveInfo declare on
        /// their own types.
        /// </summary>
        public Vec3 EyePos
        {
          [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
          get
          {
            return default(Vec3);
          }
        }

        internal double CizOran
        {
          [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
          get
          {
            return 0;
          }
          [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
          set { }
        }

        internal double OrtaX
        {
          [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
          get
          {
            return 0;
          }
          [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
          set { }
        }

        internal double OrtaY
        {
          [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
          get
          {
            return 0;
          }
          [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
          set { }
        }

        internal Matrix4 ProjTrans
        {
          [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
          get
          {
            return default(Matrix4);
          }
          [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
          set { }
        }
        /// <summary>
        /// Her zaman seçim yapmadan önce çalıştırılmalıdır.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void MakeCurrent() { }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void SetupProjection()
        {
        }
        //metreden kameranın odaklandığı nesneye olan uzaklığı buluyoruz.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public double KamerayaUzaklik(Vec3 Nokta)
        {
          return 0;
        }
        /// <summary>
        /// Herhangi bir noktanın ekran noktasını verir
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Vec3 Cs2Gl(Vec3 vec, int Hedef)
        {
          return default(Vec3);
        }
        /// <summary>
        /// Dışarıdaki kameraları kullanan güvenli static metod
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Vec3 Cs2Gl(Vec3 vec, int Hedef, Matrix4 Projection, Matrix4 Model, int[] ViewPort)
        {
          return default(Vec3);
        }
        
        /// <summary>
        /// IntPnt is an out parameter, so every return path has to assign it, and a caller may pass
        /// an unassigned variable.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool Find3DInt(int csX, int csY, Plane plane, out Vec3 IntPnt)
        {
            //intersection
            IntPnt = default(Vec3);
            return true;
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ClampProjTrans()
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal Vec3[] ScreenRay(Vec2 point)
        {
          return null;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void UpdateMatrices()
        {
        }
        //Seçimden çıkan resmi analiz ediyoruz
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal System.Drawing.Bitmap CaptureSelectionImage()
        {
          return default(System.Drawing.Bitmap);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ScanSelection()
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private int PixelIndex(Vec2 point)
        {
          return 0;
        }

        /// <summary>
        /// found is an out parameter, so it must be set on every path before the method returns,
        /// and callers need not initialize the variable they pass.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void PickAt(Vec2 point, double tolerance, out bool found, bool keep)
        {
            found = false;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void SetScale(double ratio, bool redraw)
        {
        }

        /// <summary>
        /// System.Drawing.Color is a struct, so each of these public fields holds its own value.
        /// Changing CurrColor on one instance never affects another instance or the Color value it
        /// was copied from.
        /// </summary>
        public System.Drawing.Color CurrColor = System.Drawing.Color.White;
        public System.Drawing.Color BackColAlt = System.Drawing.Color.Black;
        public System.Drawing.Color BackColUst = System.Drawing.Color.LightGray;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void DrawUCS(bool ColorUCS)
        {
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void MatrixToGL()
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ApplyColoring(bool colorize)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SetGLMatrices(Matrix4 projection, Matrix4 model)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void LookAt(Vec3 eye, Vec3 target)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void MapToCameras(double x, double y, double z)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal double ScaleFactor()
        {
          return 0;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Vec3 Get3DPointFromScreenPoint(int X, int Y)
        {
          return default(Vec3);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void TrackMouse(int x, int y)
        {
        }
        /// <summary>
        /// seçme için selection mood açıyoruz
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void OpenSelection(int x, int y)
        {
        }
        /// <summary>
        /// seçme için selection mood başlatıyoruz
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void BeginSelection(int x, int y, Vec3 point)
        {
        }

        /// <summary>
        /// Like frustmat, eg has no initializer, so it starts as an all-zero matrix, not identity.
        /// </summary>
        private Matrix4 eg;

        /// <summary>
        /// ZRotate starts false and WorkXY starts true. WorkXY is one of the fields SaveInfo
        /// carries, so a snapshot records which of its two values was in effect.
        /// </summary>
        public bool ZRotate=false;
        public bool WorkXY=true;

        
        /// <summary>
        /// No initializer, so it is null until assigned. PosVecs is a nested class with no implicit
        /// link to a GLProperties instance, so PosVecs.WriteGL receives its VectorFont as a
        /// parameter rather than reaching this field.
        /// </summary>
        Tools3D.VectorFont vectorfont;

        /// <summary>
        /// CamPosDfn is a class, so the position argument is passed as a reference. Passing
        /// CamPosDfn.Default hands over the one shared instance, not a copy.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void SetCamera(float angleX, float angleY, double distance, Vec3 target, CamPosDfn position)
        { }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void Zoom(double factor)
        {
        }
        /// <summary>
        /// Matrisleri ayarlamak için seçim yapmadan önce her zaman çalıştırılmalı
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void MatrisAyarla()
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void SetPerspective(bool on)
        {
        }

        //ekranın sol alt köşesindeki xyz ye benzer ehtezayi vektörün seçilen pixelde çizdirilmesi
        //ucs               
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void DrawUcsIndicator()
        {
        }
        /// <summary>
        /// A camera position: the camera at PointOfView looks at Target. Default looks at the
        /// origin from the corner (1, 1, 1), from the right, the front and above.
        /// </summary>
        [Serializable]
        public class CamPosDfn
        {
            /// <summary>
            /// These are public mutable fields on a class, so any code holding a CamPosDfn can move
            /// the eye or the target in place, and every other holder of that object sees the move.
            /// Because the class is marked Serializable, a formatter that honors the attribute also
            /// serializes these Vec3 fields, so Vec3 has to be serializable there as well.
            /// </summary>
            public Vec3 PointOfView, Target;

            /// <summary>
            /// Stores both points as given with no check, so a PointOfView equal to Target is
            /// accepted.
            /// </summary>
            public CamPosDfn(Vec3 PointOfView, Vec3 Target)
            {
                this.PointOfView = PointOfView;
                this.Target = Target;
            }

            /// <summary>
            /// static readonly fixes only which object Default refers to. Its PointOfView and
            /// Target stay writable, so assigning through CamPosDfn.Default changes the default for
            /// every later reader. The object is created once, before the first use of the field.
            /// </summary>
            public static readonly CamPosDfn Default = new CamPosDfn(new Vec3(1, 1, 1), Vec3.Vec0);
        }
        /// <summary>
        /// ekranın orta noktasından bir pixel sağda olursa orta noktadan o kadar pixel uzakta olan camdaki pixel in cad dünyasında kaç m olduğunu verir.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public float Cad2PixOrtho()
        {
          return 0;
        }

    }
    public partial class GLProperties
    {
        /// <summary>
        /// Grafik Fonks (PylonAYAR gibi bazı fonks)  matris değerlerini bu sınıfın içine alırarak referans verecektir.Diğer bir yöntem ise Frustom matrisinin dört köşesine bakılıp açılar bulunacaktır.
        /// </summary>
        public class PosVecs
        {
            /// <summary>
            /// Private state of PosVecs: camera vectors (eyepos, objpos, upvector), two light
            /// positions together with LightToPos, and scalar light settings. In a new PosVecs
            /// every one of these doubles is 0.0.
            /// </summary>
            private Vec3 eyepos;
            private Vec3 objpos;
            private Vec3 upvector;
            private Vec3 lightpos1;
            private Vec3 lightpos2;
            private Vec3 LightToPos;
            private double lightbrightness;
            private double lightdiffusion;
            private double light1val;
            private double light2val;
            private double light1angle;
            private double light2angle;
            private double minlghtdist;
            private double maxlightdist;
            private double maxlightdist_minlghtdist;
            private double lightpos2angfromHor;
            /// <summary>
            /// ModelYaricap is the only public field of PosVecs. It starts at 0.0, and any caller
            /// can set it directly, with no property in between.
            /// </summary>
            public double ModelYaricap;

            /// <summary>
            /// ChangeObjBox has seven overloads, and the compiler picks one by the static type of
            /// the argument. IList&lt;T&gt; is invariant, so a List&lt;GLBuff4&gt; binds only to
            /// the IList&lt;GLBuff4&gt; overload, never to IList&lt;GLBuff&gt;. A bare null
            /// argument matches several reference-type overloads equally well and does not compile
            /// without a cast.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public bool ChangeObjBox(IList<Tools3D.GLBuff2> bufs)
            {
              return true;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public bool ChangeObjBox(IList<Tools3D.GLBuff3> bufs)
            {
              return true;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public bool ChangeObjBox(IList<Tools3D.GLBuff4> bufs)
            {
              return true;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public bool ChangeObjBox(IList<Tools3D.GLBuff> bufs)
            {
              return true;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public bool ChangeObjBox(Tools3D.WorkVolume NewWorkVolume)
            {
              return true;
            }
            /// <summary>
            /// The parameters are grouped by corner, not by axis: x, y and z of the first corner,
            /// then x, y and z of the second.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public bool ChangeObjBox(double NewBox0x,double NewBox0y,double NewBox0z, double NewBox1x, double NewBox1y, double NewBox1z)
            {
              return true;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public bool ChangeObjBox(Vec3[] NewBox)
            {
              return true;
            }
            
            Vec3[] objbox;//çizilmiş node cismi.eyepos ve upvectörle bu cismi ekrana render edeceğiz.
            public Vec3[] ObjBox
            {
              [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
              get
              {
                return null;
              }
            }

            public double LightBrightness
            {
              [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
              get
              {
                return 0;
              }
              [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
              set
              {
              }
            }
            public double LightDiffusion
            {
              [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
              get
              {
                return 0;
              }
              [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
              set
              {
              }
            }
            public double Light1Val
            {
              [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
              get
              {
                return 0;
              }
              [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
              set
              {
              }
            }
            public double Light2Val
            {
              [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
              get
              {
                return 0;
              }
              [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
              set
              {
              }
            }
            public double Light1Angle
            {
              [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
              get
              {
                return 0;
              }
              [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
              set
              {
              }
            }
            public double Light2Angle
            {
              [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
              get
              {
                return 0;
              }
              [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
              set
              {
              }
            }
            public double LightPos2AngFromHor
            {
              [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
              get
              {
                return 0;
              }
              [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
              set
              {
              }
            }
            public    Vec3 EyePos
            {
              [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
              get
              {
                return default(Vec3);
              }
              [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
              set
              {
              }
            }
            public    Vec3 ObjPos
            {
              [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
              get
              {
                return default(Vec3);
              }
              [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
              set
              {
              }
            }
            public    Vec3 UpVector
            {
              [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
              get
              {
                return default(Vec3);
              }
              [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
              set
              {
              }
            }
            /// <summary>
            /// LightPos1 and LightPos2 are get-only, unlike EyePos, ObjPos and UpVector, so callers
            /// can read the light positions but cannot assign them through these properties.
            /// </summary>
            public    Vec3 LightPos1
            {
              [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
              get
              {
                return default(Vec3);
              }
            }
            public Vec3 LightPos2
            {
              [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
              get
              {
                return default(Vec3);
              }
            }
            /// <summary>
            /// kameradan görünen gerçek obj noktasının kameraya olan uzaklığı fakat meter olarak
            /// </summary>
            public Vec3 Eye2Obj
            {
              [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
              get
              {
                return default(Vec3);
              }
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public Vec3 RightVector()
            {
              return default(Vec3);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public void WriteGL(string txt, double size, Vec3 point, Tools3D.VectorFont vfont)
            {
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private void UpdateLights()
            {
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private double AngleFactor(Vec3 v1, Vec3 v2)
            {
              return 0;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private double DistanceFactor(Vec3 v1, Vec3 v2)
            {
              return 0;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private double LightDistance(Vec3 pos)
            {
              return 0;
            }

            /// <summary>
            /// LightMultip has three overloads: one takes a position and a normal, one takes three
            /// Vec3 points, and one takes nine doubles, given as x, y and z of each point in turn.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public double LightMultip(Vec3 Pos, Vec3 Norm)
            {
              return 0;
            }
            /// <summary>
            /// cospi=0.5 çünkü 0.5 yapınca bakan %50 kendine bakarken bakan %100 olan vakavaki tam olarak yukarı bakacaktı.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public double LightMultip(Vec3 V1, Vec3 V2, Vec3 V3)
            {
              return 0;
            }
            /// <summary>
            /// cospi=0.5 çünkü 0.5 yapınca bakan %50 kendine bakarken bakan %100 olan vakavaki tam olarak yukarı bakacaktı.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public double LightMultip(double x1, double y1, double z1, double x2, double y2, double z2, double x3, double y3, double z3)
            {
              return 0;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public System.Drawing.Color LightCol(System.Drawing.Color Seed, Vec3 V1, Vec3 V2, Vec3 V3)
            {
              return default(System.Drawing.Color);
            }
            /// <summary>
            /// The double parameter is named LightMultip, like the method. Inside this overload the
            /// simple name means the parameter, so calling a LightMultip overload from here has to
            /// be written this.LightMultip(...).
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public System.Drawing.Color LightCol(System.Drawing.Color Seed, double LightMultip)
            {
              return default(System.Drawing.Color);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public PosVecs()
            {
            }
        }
    }
    
    public partial class GLProperties
    {
        /// <summary>
        /// SaveInfo is a value type, so assigning or passing it copies its fields, and the Matrix4
        /// fields, being structs, are copied with it. Later changes to the live matrices therefore
        /// leave a saved snapshot as it was. All the fields are internal, so code outside this
        /// assembly can hold a SaveInfo and pass it back but cannot read or edit its contents.
        /// </summary>
        public struct SaveInfo
        {
            /// <summary>
            /// Each matrix field shares its name with a GLProperties member: ModelMat and ProjMat
            /// with the public matrices, and frustmat, projtrans, Pro_x_Mod and iPro_x_Mod with the
            /// private ones.
            /// </summary>
            internal Matrix4 ModelMat;
            internal Matrix4 ProjMat;

            internal Matrix4 frustmat;
            internal Matrix4 projtrans;

            internal Matrix4 Pro_x_Mod;
            internal Matrix4 iPro_x_Mod;

            /// <summary>
            /// EyePos, ObjPos and UpVector share their names with PosVecs properties, and WorkXY
            /// shares its name with the outer public field.
            /// </summary>
            internal Vec3 EyePos;
            internal Vec3 ObjPos;
            internal Vec3 UpVector;
            internal bool WorkXY;

            /// <summary>
            /// C# requires == and != to be declared as a pair. Equals and GetHashCode are not
            /// overridden in this struct, so Equals(object) keeps the default field-by-field
            /// comparison, separate from these operators.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static bool operator ==(SaveInfo a, SaveInfo b)
            {
              return true;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static bool operator !=(SaveInfo a, SaveInfo b)
            {
              return true;
            }

            /// <summary>
            /// Orantila is static and takes both snapshots by value, so it works on copies and
            /// cannot change the caller's s1 or s2.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static SaveInfo Orantila(SaveInfo s1, SaveInfo s2, double OranS1)
            {
              return default(SaveInfo);
            }
        }
    }

    public partial class GLProperties
    {
        /// <summary>
        /// KupBilgisi is a private nested struct, usable only inside GLProperties. Plain assignment
        /// copies the references held in Q, Yazi, YaziTip and kareort, not the lists or the array,
        /// so a copy made that way shares them with the original.
        /// </summary>
        struct KupBilgisi
        {
            /// <summary>
            /// The four Sec bytes are static: one set for the whole type, not one per entry, and
            /// each starts at 0.
            /// </summary>
            internal static byte SecRed;
            internal static byte SecGreen;
            internal static byte SecBlue;
            internal static byte SecAlp;

            internal Vec3 Yer;
            internal Vec3 EyeUp;

            /// <summary>
            /// In default(KupBilgisi) the lists, Name and kareort are null, Isaretli is false, and
            /// Renk equals Color.Empty. Code reading Q, Yazi or YaziTip on such a value has to
            /// allow for null.
            /// </summary>
            internal List<Tools3D.GLBuff4> Q;
            internal bool Isaretli;
            internal string Name;
            internal System.Drawing.Color Renk;
            internal List<Vec3> Yazi;
            internal List<byte> YaziTip;

            internal int Tip { 
              [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
              get {
                return 0;
              } 
            }


            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal KupBilgisi Copy()
            {
              return default(KupBilgisi);
            }

            private Vec3[] kareort;
            internal Vec3[] KareOrta
            {
              [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
              get
              {
                return null;
              }
            }
        }

    }
}
