using System;
using System.Collections.Generic;
using System.Drawing;
using ZENTEZO.Graphics;
using ZENTEZO.Graphics.ClipperLib;
using ZENTEZO.Graphics.Curves;
using ZENTEZO.SolidL.Curves;

namespace ZENTEZO.SolidL
{
    public class SolidFace
    {
        public Wire Bound;
        public Wire[] Holes;
        /// <summary>
        /// The field has the same name and type as FaceGroup, so FaceGroup.Member resolves through
        /// the field or the type, as C# allows.
        /// </summary>
        public FaceGroup FaceGroup;
        public int GroupId;
        FaceCutType cutType;
        Triangles triangles;
        /// <summary>
        /// This value is static and not readonly, so changing it affects every face in the process,
        /// not one instance.
        /// </summary>
        internal static double IntPointScale = 1e6;
        public object ParentObject;
        Color color;
        public double Thickness;
        object tag;
        
        
        FaceStatus status;

        public FaceCutType FaceCutType { get {return default; } set { } }
        public Triangles Triangles
        {
            get { return null; }
            set { }
        }
        
        /// <summary>
        /// The property shares its name with System.Drawing.Color, so Color.Red inside this class
        /// still reaches the static colour.
        /// </summary>
        public Color Color
        {
            get { return default; }
            set { }
        }
        public void assingstags(params SolidFace[] faces)
        {
        }
        public object Tag
        {
            get { return null; }
            set { }
        }

        
        #region Face Functions Methods Constructros
        /// <summary>
        /// Internal, so only code in this assembly can create a face with every field at its
        /// default.
        /// </summary>
        internal SolidFace()
        {

        }
        /// <summary>
        /// Holes stays null here, not an empty array, so code reading Holes after this constructor
        /// must allow for null.
        /// </summary>
        public SolidFace(Wire edges)
        {
            Bound = edges;
        }
        public SolidFace(Wire edges, Wire[] holes)
        {
           
        }
        public SolidFace(Wire edges, Wire[] holes, Vector3d fromP)
        {
            
        }

        public bool IntersectRay(RayD ray, bool firstInter = false)
        {
            return true;
        }
        public Vector3d? IntersectRay(RayD ray, out double dist, bool firstInter, bool preCullFace = false)
        {
            dist = 0;
            return null;
        }

        public bool IsIntersect(SolidFace other, double? tolerance, bool checkBbox = true)
        {
            return true;
        }
        #endregion
        /// <summary>
        /// Try Split Face
        /// </summary>
        /// <param name="TestFace"></param>
        /// <param name="intersEgdes"></param>
        public void TestSplitFace(SolidFace[] TestFace, List<Edge> intersEgdes, bool checkEdgesContol = true)
        {
          
        }

        /// <summary>
        /// The knife edges come in as a Span, so the method cannot keep them after it returns.
        /// Callers may pass a slice of a larger edge array.
        /// </summary>
        public SolidFace[] SplitFace(Span<Edge> Knife, bool checkEdgesalongVertical = true)
        {
            return null;
        }
        /// <summary>
        /// Taking a Span lets callers pass part of a wire array without copying it.
        /// </summary>
        private SolidFace[] CreateFacesFromWires(Span<Wire> Wall)
        {
            return null;
        }

        private List<List<IntPoint>> GetOutlines(Span<Wire> Wall)
        {
            return null;
        }

        private List<IntPoint> ToIntPoints(Wire wire)
        {
            return null;
        }

        private Wire ToWire(List<IntPoint> IPoints)
        {
            return null;
        }

        private SolidFace[] CreateFacesFromTree(PolyTree outs)
        {
            return null;
        }

        internal void RefreshFace()
        {
            
        }

        public FaceStatus Status
        {
            get { return default; }
            set { }
        }
        public void Translate(Vector3d moveVector)
        {
        }

   
        public void Invert()
        {
        }


        public void CreateTriangles()
        {
            
        }

        private bool HasValidHoles(Vector3d[] BasePoints, Vector3d[][] BasePointsCluster)
        {
            return true;
        }

        internal SolidFace CloneFace()
        {
            return null;
        }

        /// <summary>
        /// With params, callers may list the points inline. Calling it with no points gives an
        /// empty array, not null.
        /// </summary>
        public static SolidFace CreatePolygonFace(params Vector3d[] PolygonPoints)
        {
            return null;
        }

        /// <summary>
        /// For coused solids
        /// </summary>
        /// <param name="PolygonPoints"></param>
        /// <param name="forceDirection"></param>
        /// <returns></returns>
        public static SolidFace CreatePolygonFaceForceNormal(Vector3d[] PolygonPoints,Vector3d forceDirection)
        {
            return null;
        }

        public static SolidFace CreatePolygonFace(Vector3d[] PolygonPoints, Vector3d[][] holes)
        {
            return null;
        }
        public static SolidFace CreatePolygonFace(Vector3d[] PolygonPoints, Vector3d[][] holes, Vector3d localeVector)
        {
            return null;
        }
        
        /// <summary>
        /// Solid's slab constructor resolves to this overload because it passes an array plus a
        /// single Vector3d.
        /// </summary>
        public static SolidFace CreatePolygonFace(Vector3d[] PolygonPoints, Vector3d localeVector)
        {
            return null;
        }

        public static SolidFace CreateEdgeExtrudeFace(Vector3d EdgeStart, Vector3d EdgeEnd, Vector3d ExtrudeDir, Vector3d offsetStart)
        {
            return null;
        }
        public static SolidFace CreateEdgeExtrudeFace(Vector3d EdgeStart, Vector3d EdgeEnd, Vector3d ExtrudeDir, double depth)
        {
            return null;
        }
        /// <summary>
        /// Here reverse defaults to false, while Solid's extrude builders default isReverse to
        /// true. Check both when chaining these calls.
        /// </summary>
        public static SolidFace[] CreateEdgeExtrudeFace(Vector3d[] Edge, Vector3d ExtrudeDir, double depth, double offset, FaceGroup fg, bool reverse = false)
        {
            return null;
        }
        public static SolidFace[] CreateEdgeExtrudeFace(Vector3d[] edge, Vector3d[] HoleEdge, FaceGroup fg = null, bool reverse = false)
        {
            return null; 
        }
        public static SolidFace[] CreateEdgeExtrudeFace(Vector3d[] BasePoints, Vector3d[] OutPoints, bool IsClose, bool reverse = false)
        {
            return null;
        }


        internal void SetOwner(Solid owner)
        {

        }


        /// <summary>
        /// Proect Bbox to localSpace
        /// </summary>
        /// <returns></returns>
        internal RayD GetLocalRay()
        {
            return default;
        }

        #region Colculate Segment Face
        public static SolidFace[] CreateSegmentsExtrudeSideFace(Vector2d[] PointsBaseForm, Vector3d[] basePoints, Vector3d Localform, FaceType Normalization, bool isClose, bool WriteFacesType)
        {
           
            return null;
        }

        public static SolidFace[] CreateSegmentsExtrudeSideFace(Vector2d[] PointsBaseForm, Curve SparinePointsBaseForm, int devisionCount, FaceType Normalization, bool isClose, bool WriteFacesType, double scaleStart, double scaleEnd)
        {
            return null;
        }
        public static SolidFace[] CreateSegmentsExtrudeSideFace(Vector3d[] basePoints, Curve SparinePointsBaseForm, int devisionCount, FaceType Normalization, bool isClose, bool WriteFacesType, double scaleStart, double scaleEnd)
        {
            return null;
        }

        public static SolidFace[] CreateSegmentsExtrudeSideFace(Vector3d[] basePoints, Curves3dBase SparinePointsBaseForm, int devisionCount, FaceType Normalization, bool isClose, bool WriteFacesType, double scaleStart, double scaleEnd)
        {
            return null;
        }


        /// <summary>
        /// CreateShematix defaults to true, matching Solid.CreateSegmentsExtrudeSolid, which
        /// forwards the same flag.
        /// </summary>
        public static SolidFace[] CreateSegmentsExtrudeSideFace(Vector3d[][] Sparines, FaceType Normalization, bool WriteFacesType, bool isClose, bool CreateShematix = true)
        {
            return null;
        }


        #endregion
        #region Rometive

        public override string ToString()
        {
            return null;
        }
        #endregion
       

    }
}
