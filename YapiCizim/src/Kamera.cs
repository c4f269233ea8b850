/*
 * Maps model points and vectors onto a drawing sheet seen by a camera, given a view direction, an
 * up hint and a model point that lands on the sheet origin. All four constructors go through
 * Ayarla, which turns these into the unit, mutually square Look, Right and Up. Every Model2Paper
 * and Paper2Model conversion reads those three, so they must be set before any conversion runs.
 * The Model2Paper overloads funnel into Model2PaperV(Vec3), and the point versions subtract Zero
 * first. Other overloads then turn the result by given paper axes or a PaperVecs and scale it.
 * PaperVecs holds a second, in-sheet turn and origin; it is passive by default, so points pass
 * through it unchanged.
 */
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
                // Passive by default: ConvPnt hands points back unchanged, ConvVec turns by the
                // unit axes and so changes nothing, and Rotation gives 0.
                passive = true;
                paperX = Vec2.ux;
                paperY = Vec2.uy;
            }

            /// <summary>
            /// Pasif mi
            /// </summary>
            bool passive;
            /// <summary>
            /// Unit paper axes, plus the sheet origin that ConvPnt adds. The second constructor
            /// derives paperY from paperX, so the two stay square to each other.
            /// </summary>
            Vec2 paperX, paperY, paperZero;
            /// <summary>
            /// Leaves passive false, so ConvPnt applies these axes. Example: PaperX (0,-2) with
            /// XDuzelt is flipped to (0,2) and normalised to (0,1), and paperY becomes (-1,0).
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal PaperVecs(Vec2 PaperX, Vec2 PaperZero, bool XDuzelt)
            {
                // XDuzelt turns a paper X that points left round, so texts along it read from
                // left to right.
                if (XDuzelt && (PaperX.X < 0 || (PaperX.X == 0 && PaperX.Y < 0)))
                    PaperX = -PaperX;
                paperX = PaperX.NormalisedVal();
                paperY = new Vec2(-paperX.Y, paperX.X);
                paperZero = PaperZero;
            }


            /// <summary>
            /// Verilen vektoru basit vektore dönüştür
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal Vec2 ConvVec(Vec2 vector)
            {

                // Turns a sheet vector into this frame: its X goes along PAPERX and its Y along
                // PAPERY. No origin is added and passive is not checked, so vectors are converted
                // even when points are not.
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
                // Unlike ConvVec, the Y part runs along -PAPERY and PAPERZERO is added. Example:
                // point (1,1.5) with PAPERX (0,1), PAPERY (-1,0) and PAPERZERO (10,0) gives (0,1)
                // + (1.5,0) + (10,0) = (11.5,1).
                if (!passive)
                    point = PAPERX * point.X - PAPERY * point.Y + PAPERZERO;

                return point;

            }

            internal Vec2 PAPERX { [MethodImpl(MethodImplOptions.NoInlining)] get { return paperX; } }
            internal Vec2 PAPERY { [MethodImpl(MethodImplOptions.NoInlining)] get { return paperY; } }
            internal Vec2 PAPERZERO { [MethodImpl(MethodImplOptions.NoInlining)] get { return paperZero; } }

            /// <summary>
            /// PAPERX vektörüne göre rotation acısını bulur
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal double Rotation()
            {
                // Angle of PAPERX from the sheet X axis in radians, between -π and π. For PAPERX
                // (0,1) it is π/2.
                return System.Math.Atan2(PAPERX.Y, PAPERX.X);
        }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string ToString()
            {
                return "X " + PAPERX + " 0 " + PAPERZERO;
        }
        }
        #endregion

        /// <summary>
        /// Starts passive; the beam constructor with BeamDesign replaces it with a frame running
        /// along the member.
        /// </summary>
        internal PaperVecs Paper = new PaperVecs();

        /// <summary>
        /// The view: looking along Look, paper X along Right and paper Y along Up, with the
        /// model point Zero at the paper's origin.
        /// </summary>
        Vec3 Look, Up, Right, Zero;

        /// <summary>
        /// Look and Up as Vector3d for callers that work in that type; both are unit length once
        /// Ayarla has run.
        /// </summary>
        internal Vector3d LookDir => new Vector3d(Look.X, Look.Y, Look.Z);

        internal Vector3d UpDir => new Vector3d(Up.X, Up.Y, Up.Z);

        /// <summary>
        /// Converts a Vector3d (lowercase fields) to the Vec3 used for all the math here.
        /// </summary>
        static Vec3 V(Vector3d v) => new Vec3(v.x, v.y, v.z);



         
        /// <summary>
        /// TrussFrames must hold at least one frame, because [0] is read. Look becomes the normal
        /// of the members' plane, world Z is the up hint, and the first member's DrawStart lands on
        /// the sheet origin.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Kamera(Frame[] TrussFrames)
        {
            // The truss plane holds the first member and the first one not parallel to it.
            Vec3 d0 = V(TrussFrames[0].DrawEnd - TrussFrames[0].DrawStart).NormalisedVal();
            Vec3 n = new Vec3(0, 0, 0);
            // The first pass compares frame 0 with itself and gives a zero cross product. Members
            // lying along d0 also fall under 1e-6, so the loop stops only at a member that crosses
            // the first one.
            foreach (Frame f in TrussFrames)
            {
                n = Vec3.Cross(d0, V(f.DrawEnd - f.DrawStart).NormalisedVal());
                if (n.Length > 1e-6) break;
            }
            Ayarla(n, new Vec3(0, 0, 1), V(TrussFrames[0].DrawStart));
        }


        /// <summary>
        /// All three inputs go straight to Ayarla; Up need not be square to LookDir.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Kamera(Vec3 LookDir, Vec3 Up, Vec3 ZeroPoint)
        {
            Ayarla(LookDir, Up, ZeroPoint);
        }

        /// <summary>
        /// World Z is the up hint, so for a horizontal LookDir the sheet's Y points straight up in
        /// the model.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Kamera(Vec3 LookDir, Vec3 ZeroPoint)
        {
            Ayarla(LookDir, new Vec3(0, 0, 1), ZeroPoint);
        }


        /// <summary>
        /// Ayarla must run before Model2PaperV, which reads Right and Up. With BeamDesign, the
        /// beam's DirectionX as seen on the sheet becomes paper X, turned to point right. The
        /// member's start then sits at sheet (0,0) and the member runs left to right.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Kamera(Frame beam, bool BeamDesign)
        {
            // The member is seen from its Y side with its Z up; for design it lies along paper X
            // from its start.
            Ayarla(-V(beam.DirectionY), V(beam.DirectionZ), V(beam.DrawStart));
            if (BeamDesign)
                Paper = new PaperVecs(Model2PaperV(beam.DirectionX), Vec2.zero, true);
        }

        /// <summary>
        /// Up is made square to LookDir; an Up along LookDir is replaced by a horizontal one.
        /// </summary>
        void Ayarla(Vec3 LookDir, Vec3 UpDir, Vec3 ZeroPoint)
        {
            Look = LookDir.NormalisedVal();
            // Right is Look × UpDir. Example: Look (1,0,0) with UpDir (0,0,1) gives Right
            // (0,-1,0), and then Up = Right × Look = (0,0,1).
            Right = Vec3.Cross(Look, UpDir);
            // UpDir lies along Look here, so Right comes from the world Y axis instead. For
            // example, Look (0,0,1) gives Right (-1,0,0) and Up (0,1,0).
            if (Right.Length < 1e-6)
                Right = Vec3.Cross(Look, new Vec3(0, 1, 0));
            Right = Right.NormalisedVal();
            // Right and Look are unit and square, so Up comes out unit without normalising.
            // UpDir's length and tilt are dropped; only the side of the plane it points to counts.
            Up = Vec3.Cross(Right, Look);
            Zero = ZeroPoint;
        }

        /// <summary>
        /// Çubuğun sağ vektörünü verir
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Vector3d FrameRight(Frame frm)
        {
            // Look × DirectionX: a unit vector in the view plane, square to the member. Its sense
            // flips when the member's DirectionX is reversed.
            Vec3 r = Vec3.Cross(Look, V(frm.DirectionX)).NormalisedVal();
            return new Vector3d(r.X, r.Y, r.Z);
        }


         
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Vec3 Paper2ModelP(Vec2 p)
        {
            // Inverse of Model2PaperP(Vec3) for points in the view plane: sheet (0,0) goes back to
            // Zero. A point's distance along Look is not recovered.
            return Zero + Paper2ModelV(p);
        }
         
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Vec3 Paper2ModelV(Vec2 v)
        {
            return Right * v.X + Up * v.Y;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Vec2 Model2PaperV(Vector3d Vec)
        {
            return Model2PaperV(V(Vec));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Vec2 Model2PaperV(Vector3f Vec)
        {
            return Model2PaperV(new Vec3(Vec.x, Vec.y, Vec.z));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Vec2 Model2PaperV(Vector3f Vec, Vec2 PaperX, Vec2 PaperY)
        {
            return Model2PaperV(new Vec3(Vec.x, Vec.y, Vec.z), PaperX, PaperY);
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Vec2 Model2PaperV(Vec3 Vec)
        {
            // Paper X pairs Vec with Right and paper Y pairs it with Up through %. Zero is not
            // subtracted, so this suits directions and differences only.
            return new Vec2(Vec % Right, Vec % Up);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Vec2 Model2PaperV(Vector3d Vec, Vec2 PaperX, Vec2 PaperY)
        {
            return Model2PaperV(V(Vec), PaperX, PaperY);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Vec2 Model2PaperV(Vector3d Vec, PaperVecs pv)
        {
            return pv.ConvVec(Model2PaperV(Vec));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Vec2 Model2PaperV(Vec3 Vec, PaperVecs pv)
        {
            return pv.ConvVec(Model2PaperV(Vec));
        }
         
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Vec2 Model2PaperV(Vec3 Vec, Vec2 PaperX, Vec2 PaperY)
        {
            Vec2 v = Model2PaperV(Vec);
            // The same turn as PaperVecs.ConvVec, with the axes passed in.
            return PaperX * v.X + PaperY * v.Y;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Vec2 Model2PaperP(NodeSt Loc)
        {
            return Model2PaperP(Loc.NodeLocation);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Vec2 Model2PaperP(Vector3d Loc)
        {
            return Model2PaperP(V(Loc));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Vec2 Model2PaperP(Vector3f Loc)
        {
            return Model2PaperP(new Vec3(Loc.x, Loc.y, Loc.z));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Vec2 Model2PaperP(Vec3 Loc)
        {
            // Points are taken relative to Zero, so Zero maps to sheet (0,0); no scale is applied.
            return Model2PaperV(Loc - Zero);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Vec2 Model2PaperP(Vector3d Loc, Vec2 PaperZero, Vec2 PaperX, Vec2 PaperY, double Olcek)
        {
            return Model2PaperP(V(Loc), PaperZero, PaperX, PaperY, Olcek);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Vec2 Model2PaperP(Vec3 Loc, Vec2 PaperZero, Vec2 PaperX, Vec2 PaperY, double Olcek)
        {
            // The turn and Olcek apply to the offset from Zero, and PaperZero is added unscaled
            // afterwards. Example: a sheet offset of (200,100) with unit axes, Olcek 0.1 and
            // PaperZero (5,5) gives (25,15).
            return PaperZero + Model2PaperV(Loc - Zero, PaperX, PaperY) * Olcek;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Vec2 Model2PaperP(Vector3d Loc, PaperVecs pv, double Olcek)
        {
            return Model2PaperP(V(Loc), pv, Olcek);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Vec2 Model2PaperP(Vec3 Loc, PaperVecs pv, double Olcek)
        {
            // Scales first, then applies ConvPnt; with a passive pv the result is just
            // Model2PaperP(Loc) * Olcek.
            return pv.ConvPnt(Model2PaperP(Loc) * Olcek);
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Genel.Plane Plane()
        {
            // Built from Zero and Look: the view plane whose points Model2PaperP maps onto the
            // sheet.
            return new Genel.Plane(Zero, Look);
        }




        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString()
        {
            return "Look " + Look + " Up " + Up;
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
