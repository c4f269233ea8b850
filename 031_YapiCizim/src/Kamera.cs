using Genel;
using ZENTEZO.Structures;
using ZENTEZO.Structures.StructureElements.Frames;

using ZENTEZO.Structures.StructureGroups.Truses;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Connections.ConnectionParts;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.StructureGroups.BraceGroups;
using ZENTEZO.Graphics;
using System.Runtime.CompilerServices;

using GenelKesit;
using ZENTEZO.Structures.Connections.Connectors.Welds;
using WW.Cad.Model;
using ZENTEZO.Structures.Connections.PurlinConnections;
using System.Windows;

namespace YapiCizim
{
    /// <summary>
    /// Karaya göre üç boyutlu çizim
    /// Kağıda göre iki boyutlu çizim
    /// </summary>
    internal class Kamera
    {
        #region Paper Vekotrleri
        /// <summary>
        ///Çizimde çizim kullanılan x ve Y vektörleri sınıfı
        /// </summary>
        internal class PaperVecs
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal PaperVecs()
            {
            }

            /// <summary>
            /// Pasif mi
            /// </summary>
            bool passive;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal PaperVecs(Vec2 PaperX, Vec2 PaperZero, bool XDuzelt)
            {

            }


            /// <summary>
            /// Verilen vektoru basit vektore dönüştür
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal Vec2 ConvVec(Vec2 vector)
            {

                // Only the X and Y directions are used, with no origin term, so the result stays a
                // direction. Points go through ConvPnt instead.
                Vec2 Vec = vector.X * PAPERX;
                Vec += vector.Y * PAPERY;
                return Vec;

            }
            /// <summary>
            /// Verilen noktaya döüştür
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal Vec2 ConvPnt(Vec2 point)
            {
                // A passive instance returns the point as given. Otherwise the origin is applied
                // as well, and PAPERY is passed negated.
                if (!passive)
                    point = bendingmart.mul3x3V0(PAPERX, -PAPERY, PAPERZERO, point);

                return point;

            }

            internal Vec2 PAPERX { [MethodImpl(MethodImplOptions.NoInlining)] get { return Vec2.ux; } }
            internal Vec2 PAPERY { [MethodImpl(MethodImplOptions.NoInlining)] get { return Vec2.uy; } }
            internal Vec2 PAPERZERO { [MethodImpl(MethodImplOptions.NoInlining)] get { return Vec2.zero; } }

            /// <summary>
            /// PAPERX vektörüne göre rotation acısını bulur
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal double Rotation()
            {
                return 0;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string ToString()
            {
                return null;
            }
        }
        #endregion

        /// <summary>
        /// Sheet axes used when this camera maps drawings onto the sheet.
        /// </summary>
        internal PaperVecs Paper;



         
        /// <summary>
        /// MakCapCizBil builds one camera per drawn type from all frames of its representative
        /// truss or brace group.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Kamera(Frame[] TrussFrames)
        {

        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Kamera(Vec3 LookDir, Vec3 Up, Vec3 ZeroPoint)
        {
             
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Kamera(Vec3 LookDir, Vec3 ZeroPoint)
        {

        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Kamera(Frame beam, bool BeamDesign)
        {
        }

        /// <summary>
        /// Çubuğun sağ vektörünü verir
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Vector3d FrameRight(Frame frm)
        {
            return new Vector3d();
        }


         
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Vec3 Paper2ModelP(Vec2 p)
        {

            return (Vec3)p;
        }
         
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Vec3 Paper2ModelV(Vec2 v)
        {

            return (Vec3)v;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Vec2 Model2PaperV(Vector3d Vec)
        {

            return (Vec2)Vec;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Vec2 Model2PaperV(Vector3f Vec)
        {
            
            return (Vec2)Vec;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Vec2 Model2PaperV(Vector3f Vec, Vec2 PaperX, Vec2 PaperY)
        {
            return (Vec2)Vec;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Vec2 Model2PaperV(Vec3 Vec)
        {
            
            return (Vec2)Vec;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Vec2 Model2PaperV(Vector3d Vec, Vec2 PaperX, Vec2 PaperY)
        {

            return (Vec2)Vec;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Vec2 Model2PaperV(Vector3d Vec, PaperVecs pv)
        {
             
            return (Vec2)Vec;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Vec2 Model2PaperV(Vec3 Vec, PaperVecs pv)
        {
            return (Vec2)Vec;
        }
         
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Vec2 Model2PaperV(Vec3 Vec, Vec2 PaperX, Vec2 PaperY)
        {
            
            return (Vec2)Vec;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Vec2 Model2PaperP(NodeSt Loc)
        {
            return (Vec2)Loc.Point;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Vec2 Model2PaperP(Vector3d Loc)
        {
            return (Vec2)Loc;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Vec2 Model2PaperP(Vector3f Loc)
        {
            return (Vec2)Loc;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Vec2 Model2PaperP(Vec3 Loc)
        {
            return (Vec2)Loc;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Vec2 Model2PaperP(Vector3d Loc, Vec2 PaperZero, Vec2 PaperX, Vec2 PaperY, double Olcek)
        {
            return (Vec2)Loc;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Vec2 Model2PaperP(Vec3 Loc, Vec2 PaperZero, Vec2 PaperX, Vec2 PaperY, double Olcek)
        {
            return (Vec2)Loc;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Vec2 Model2PaperP(Vector3d Loc, PaperVecs pv, double Olcek)
        {
            return (Vec2)Loc;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Vec2 Model2PaperP(Vec3 Loc, PaperVecs pv, double Olcek)
        {
            return (Vec2)Loc;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Genel.Plane Plane()
        {
            return default(Genel.Plane);
        }




        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString()
        {
            return null;
        }

        /// <summary>
        /// Çizimde frameden kaçar ileride çizmek için kullanılan sınıf
        /// </summary>
        internal class FrameDirDikPV
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal FrameDirDikPV(Kamera cam, Frame frm)
            {
            }
        }
    }
}
