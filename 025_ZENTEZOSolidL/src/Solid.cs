using System;
using System.Linq;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using ZENTEZO.Graphics;
using ZENTEZO.Graphics.ClipperLib;
using ZENTEZO.Graphics.Curves;
using ZENTEZO.SolidL.Curves;

namespace ZENTEZO.SolidL
{
    public class Solid 
    {
        public bool IsNotUseOtherForHiddenLine;
        /// <summary>
        /// Both type arrays default to null until assigned, so readers must handle null as well as
        /// empty.
        /// </summary>
        public Type[] HiddenLineExceptType;
        public Type[] HiddenLineTestType;

        public object ParentObject
        {
            get { return null; }
            set { }
        }


        /// <summary>
        /// Because this is a params span, callers can list solids inline. With no arguments the
        /// span is empty, not null.
        /// </summary>
        public static Solid CombineAll(params Span<Solid> solids)
        {
            return null;
        }

        public Solid(SolidBrep SB, bool AddLinesToFaces = false)
        {

        }

        public void WriteToStl(STL.STLDocument doc, float sc)
        {
        }

        public SolidFace[] Faces
        {
            get { return null; }
            set { }
        }

        private void RefreshFaceData()
        {
           
        }

        object parentObject;
        SolidFace[] facesArray;

        public Solid SplitSolid(Solid TestSolid, bool splitsolid = true)
        {
            return null;
        }

        private void GroupFacesByBounds(out BoundingBoxD[] BBoxes, out SolidFace[][] Groups)
        {
            BBoxes = null; Groups = null;
        }

        /// <summary>
        /// Inside Solid, FaceGroup in an expression means this SolidFace[][] field, not the
        /// FaceGroup type that SolidFace uses.
        /// </summary>
        public SolidFace[][] FaceGroup;

        private void BuildFaceGroups()
        {
            
        }
        public void SetFaceTags(object tag)
        {
        }
        public void SetColor(Color col)
        {
        }

        public void InvertInsideFaces()
        {
          
        }

        public Solid(SolidFace[] faces)
        {
            Faces = faces;
        }

        public Solid(SolidFace face)
        {
            // A single face becomes a one-element array, so Faces is still handled as an array.
            Faces = new SolidFace[] { face };
        }

        public Solid(Vector3d[] faceBound, Vector3d normal, double thickness, int[] trianglesPoints = null)
        {
            // Both calls bind to the (points, localeVector) overload, not the params one, because
            // the second argument is a single Vector3d. The second cap is the outline shifted by
            // normal * thickness and faces the other way. For example, with normal (0,0,1) and
            // thickness 2, point (1,0,0) becomes (1,0,2) and that cap gets normal (0,0,-1).
            Faces = new SolidFace[] {
                SolidFace.CreatePolygonFace(faceBound, normal),
                SolidFace.CreatePolygonFace(faceBound.Select(x => x + normal * thickness).ToArray(), normal * -1),
            };
        }

        public void Move(Vector3d Delta)
        {
            // No copy is made. Each face object already held in Faces is translated, so anything
            // else sharing those faces moves too.
            foreach (var face in Faces) face.Translate(Delta);
        }
        public Solid CreateCopy()
        {
            return null;
        }


        public Triangles GetTriangleBufer()
        {
            return null;
        }

        public bool IntersectRay(ref RayD ray, out double dist, out Vector3d? point, bool firstInter, bool useGroupByFace = false  )
        {
            dist = 0; point = null;
            return true;
        }
        /// <summary>
        /// Like the overload above, but it also reports the face that was hit through faceInsect.
        /// </summary>
        public bool IntersectRay(ref RayD ray, out double dist, out Vector3d? point, out SolidFace faceInsect, bool firstInter, bool useGroupByFace = false)
        {
            dist = 0; point = null; faceInsect = null;
            return true;
        }

        private bool IntersectBoundingBox(ref BoundingBoxD bbox, ref RayD ray, bool firstInter)
        {
            return true;
        }

        public void IntersectRayFar(ref RayD ray, out double dist, out Vector3d? point, bool geKo)
        {
            dist = 0;point =null ;
        }
        public Vector3d? IntersectRayFar(RayD ray, out double dist, bool geKo)
        {
            dist = 0;
            return null;
        }

        /// <summary>
        /// Here useCube defaults to false, while SolidBoolenear defaults use_cube to true. The same
        /// call without arguments takes different settings in the two places.
        /// </summary>
        public static bool IsIntersect(Solid A, Solid B, double tolerance, bool checkBoundingBox = true, bool useCube =false)
        {
            return true;
        }
        public bool IsIntersect(Solid B, double tolerance, bool checkBoundingBox = true, bool useCube = false)
        {
            return true;
        }

        /// <summary>
        /// Create Solid for Cut another solids
        /// </summary>
        /// <param name="pl"></param>
        /// <param name="DirMoveValue"></param>
        /// <param name="DirTestValue"></param>
        /// <param name="LocalZDir"></param>
        /// <returns></returns>
        public static Solid CreatePlaneCutSolid(PlaneD pl, double DirMoveValue = 10000, double DirTestValue= 10000, Vector3d? LocalZDir = null)
        {
            return null;
        }

        public static Solid CreateIcoSphere(Vector3d center, double radius, int recursionLevel)
        {
            return null;
        }

        public static Solid CreateSphere(Vector3d center, double radius, int uData, int vData)
        {
            return null; 
        }



        /// <summary>
        /// Create Solid 
        /// </summary>
        /// <returns></returns>
        public static Solid CreateElipsExtrudeSolid(Vector3d ZDirOrder,Vector3d Center, Vector3d xRadius, Vector3d yRadius, double Depth, double Slices, int SlicesDevisions, bool Caps, bool FaceOutSide= true)
        {
            return null;
        }


        /// <summary>
        /// Create Outside Extrude Solid
        /// </summary>
        /// <returns></returns>
        public static Solid CreateExtrudeSolid(Curves3dBase[] Curves, Vector3d Vector, double Height, bool isReverse=true)
        {
            return null;
        }

        public static Solid CreateExtrudeSolid(Vector3d[] Points, Vector3d Vector, double Height, bool isClose = false, int[] DoubleIds = null, bool isReverse=true)
        {
            return null;
        }

        public static Solid CreateSegmentsExtrudeSolid(Vector2d[] PointsBaseForm, Vector3d[] basePoints, Vector3d Localform, FaceType Normalization, bool isClose, bool WriteFacesType, bool isReverse)
        {
            return null;
        }

        public static Solid CreateSegmentsExtrudeSolid(Vector2d[] PointsBaseForm, Curve SparinePointsBaseForm, int devisionCount, FaceType Normalization, bool isClose, bool WriteFacesType, bool isReverse,double scaleStart, double scaleEnd)
        {
            return null;
        }

        public static Solid CreateSegmentsExtrudeSolid(Vector3d[] basePoints, Curve SparinePointsBaseForm, int devisionCount, FaceType Normalization, bool isClose, bool WriteFacesType, bool isReverse, double scaleStart, double scaleEnd)
        {
            return null;
        }

        public static Solid CreateSegmentsExtrudeSolid
        (Vector3d[] basePoints, Vector3d Localform, Curves3dBase SparinePointsBaseForm, int devisionCount, FaceType Normalization, bool isClose, bool WriteFacesType, bool isReverse, double scaleStart, double scaleEnd)
        {
            return null;
        }



        static SolidFace[] CreateStripFaces(Vector3d[] Steg1, Vector3d[] Steg2, bool isClose = false)
        {
            return null;
        }

        public static Solid CreateSegmentsExtrudeSolid(Vector3d[][] Sparines, FaceType Normalization, bool WriteFacesType, bool isClose, bool isReverse, bool CreateShematix = true)
        {
            return null;
        }

        /// <summary>
        /// Create Extrude Solid
        /// </summary>
        /// <returns></returns>
        public static Solid CreateExtrudeSolidEndPlanes(Vector3d[] BasePoints, Vector3d[][] CutedPoints, Vector3d Value, double Depth, PlaneD? startplane, PlaneD? endplane, bool isReverse = true, bool IsMergeEdjes = false)
        {
            return null;
        }

        /// <summary>
        /// Is point inside solid
        /// </summary>
        /// <param name="point"></param>
        /// <returns></returns>
        public bool IsPointInside(Vector3d point)
        {
            return true;
        }
        public bool IsPointInside(Vector3d point, Vector3d atdir)
        {
            return true;
        }

        public override string ToString()
        {
            return null;
        }
        public class IntersectionCurveResult
        {
            public List<Edge[]> segments;
            public List<SolidFace> faces;
        }
    }
}
