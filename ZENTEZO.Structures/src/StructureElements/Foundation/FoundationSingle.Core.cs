using System.Collections.Generic;
using System.Linq;
using ZENTEZO.FiniteElements;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.ConcreteRebar.ConcreteInfos;
using ZENTEZO.Structures.CopyOperations;

namespace ZENTEZO.Structures.StructureElements.Foundation
{
    public partial class FoundationSingle
    {
        FoundationSingleShape _shapeX = new FoundationSingleShape();
        FoundationSingleShape _shapeY = new FoundationSingleShape();

        RectFoundationInfo _concreteRebarInfo;

        float usertopofsetx;
        float usertopofsety;

        /// <summary>
        /// The footing's mesh points and the elements it is meshed into (rebuilt after a node
        /// change).
        /// </summary>
        readonly List<Vector3d> _mesh = new List<Vector3d>();
        readonly List<StructureElement> _meshedElements = new List<StructureElement>();
        object _elementMesh;

        bool invalidDrawingVerified;

        /// <summary>
        /// The point stands on the footing (its soil springs hold it): on the footing's axis,
        /// between its base and its top.
        /// </summary>
        public bool Carries(Vector3d point)
        {
            return System.Math.Abs(point.X - X) < 1e-6 && System.Math.Abs(point.Y - Y) < 1e-6 && point.Z > Z - 1e-6 && point.Z < Z + H + 1e-6;
        }

        /// <summary>
        /// The axis of the footing's second node (its turn), when it has one.
        /// </summary>
        public FrameAxis SecondNodeAxis { get; set; }

        /// <summary>
        /// Moves the footing by the matrix.
        /// </summary>
        public void Transform(MatrixDG matrix)
        {
            var p = matrix.Transform(new Vector3d(X, Y, Z));
            X = p.x;
            Y = p.y;
            Z = p.z;
        }

        /// <summary>
        /// The rotation of the copy data about its reference point (none when it has no angle).
        /// </summary>
        static MatrixDG CreateRotationMatrix(CopyData data)
        {
            if (data.rotangle == 0 || data.rotaxis.GetLength() == 0)
            {
                return MatrixDG.CreateTranslateMatrix(new Vector3d());
            }
            return MatrixDG.CreateTranslateMatrix(-data.refpoint) * MatrixDG.CreateRotation(data.rotaxis, data.rotangle) * MatrixDG.CreateTranslateMatrix(data.refpoint);
        }

        /// <summary>
        /// Gives the other footing this footing's shape, turn, material and settings, and a node of
        /// its own at this one's point.
        /// </summary>
        static void PropertyTransfer(FoundationSingle from, FoundationSingle to)
        {
            to._shapeX = Copy(from._shapeX);
            to._shapeY = Copy(from._shapeY);
            to.Rotation = from.Rotation;
            to.usertopofsetx = from.usertopofsetx;
            to.usertopofsety = from.usertopofsety;
            to.isSetAutomaticTopSize = from.isSetAutomaticTopSize;
            to.MaterialType = from.MaterialType;
            to._material = from._material;
            to._concreteRebarInfo = new RectFoundationInfo(to);
            to.Node = new NodeSt(new Vector3d(from.X, from.Y, from.Z));
        }

        static FoundationSingleShape Copy(FoundationSingleShape s)
        {
            return new FoundationSingleShape { P1 = s.P1, T1 = s.T1, P2 = s.P2, T2 = s.T2, B2 = s.B2, BB = s.BB, BT = s.BT };
        }

        /// <summary>
        /// Rebuilds the footing on its (new) first node.
        /// </summary>
        void MakeBaseN0A0()
        {
            UpdateStructureElement();
        }

        /// <summary>
        /// Puts the footing on the given node and rebuilds it.
        /// </summary>
        void MakeBaseN0A0WithNode1(NodeSt node)
        {
            Node = node;
            UpdateStructureElement();
        }

        /// <summary>
        /// The footing's upright blocks from the bottom up, each an outline at its base and a
        /// height: the bottom step (Bx = BT wide, T taban: its bearing on the soil) and the top step
        /// (BxT = BB wide) over the sloped part,
        /// their middle UserTopOfsetX/Y off the column's axis, turned about it by RotateAngle.
        /// </summary>
        public (Vector3d[] Outline, double Height)[] GetSegments()
        {
            var list = new List<(Vector3d[], double)>();
            if (h1 > 0)
                list.Add((Rect(Bx, By, 0), h1));
            if (h3 > 0)
                list.Add((Rect(BxT, ByT, h1 + h2), h3));
            return list.ToArray();
        }

        /// <summary>
        /// The sloped part over the bottom step (h2 high): its bottom outline BT wide, its top BB
        /// wide; null where it has no height.
        /// </summary>
        public (Vector3d[] Bottom, Vector3d[] Top)? GetSlope()
        {
            return h2 > 0 ? (Rect(Bx, By, h1), Rect(BxT, ByT, h1 + h2)) : ((Vector3d[], Vector3d[])?)null;
        }

        Vector3d[] Rect(double bx, double by, double z)
        {
            var c = new Vector3d(X, Y, Z);
            double cos = System.Math.Cos(RotateAngle), sin = System.Math.Sin(RotateAngle);
            Vector3d P(double x, double y) => c + new Vector3d((x - UserTopOfsetX) * cos - (y - UserTopOfsetY) * sin, (x - UserTopOfsetX) * sin + (y - UserTopOfsetY) * cos, z);
            return new[] { P(-bx / 2, -by / 2), P(bx / 2, -by / 2), P(bx / 2, by / 2), P(-bx / 2, by / 2) };
        }

        /// <summary>
        /// The footing's body for drawings: its blocks and its sloped part (the base gives only its
        /// cuts).
        /// </summary>
        internal override SolidL.Solid[] GetTechDrawingSolidInner(Namings.DrawingSolidOption drawoption)
        {
            var solids = GetSegments().Select(s => new SolidL.Solid(s.Outline, Vector3d.ZAxis, s.Height)).ToList();
            if (GetSlope() is var (Bottom, Top))
                solids.Insert(solids.Count - (h3 > 0 ? 1 : 0), SolidL.Solid.CreateSegmentsExtrudeSolid(new[] { Bottom, Top }, SolidL.FaceType.Flat, false, true, true));
            return solids.ToArray();
        }

        /// <summary>
        /// A footing without height or width has lost its geometry.
        /// </summary>
        bool IsInvalidElement()
        {
            return H <= 0 || Bx <= 0 || By <= 0;
        }

        /// <summary>
        /// Whether the invalid footing has been shown to the user.
        /// </summary>
        bool IsInvalidElementDrawingVerified()
        {
            return invalidDrawingVerified;
        }
    }
}

namespace ZENTEZO.Structures.ConcreteRebar.ConcreteInfos
{
    /// <summary>
    /// Rebar data of a rectangular single footing, with the size of its bearing area.
    /// </summary>
    public class RectFoundationInfo : ConcreteInfoBase
    {
        readonly StructureElements.Foundation.FoundationSingle foundation;

        public RectFoundationInfo(StructureElements.Foundation.FoundationSingle foundation) : base(foundation)
        {
            this.foundation = foundation;
        }

        public float LengthX { get; private set; }
        public float LengthY { get; private set; }

        /// <summary>
        /// The bearing area is the top of the footing (its top widths).
        /// </summary>
        public void CalculateBearingAreaSize()
        {
            LengthX = foundation.ShapeX.BT;
            LengthY = foundation.ShapeY.BT;
        }
    }
}
