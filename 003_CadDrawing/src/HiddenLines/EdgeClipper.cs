using ZENTEZO.Graphics;
using ZENTEZO.SolidL;
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using CadDrawing.EdgeResults;
using CadDrawing.Regions;
using System.Runtime.CompilerServices;

namespace CadDrawing.HiddenLines
{
    /// <summary>
    /// Model edge under hidden-line test. It implements IRegionbject explicitly, so the region tree
    /// sees its bounds only through the interface members.
    /// </summary>
    public class EdgeH : IRegionbject
    {
        public Type[] HiddenLineExceptType = null;
        public Type[] HiddenLineTestType = null;

        /// <summary>
        /// These public fields are separate from the explicit IRegionbject bounds. Writing them
        /// does not change what the interface getters return unless those getters read them.
        /// </summary>
        public double maxx, minx, maxy, miny,maxz,minz;
        public FaceInfo Face1, Face2;
        public object edgeparentmanuel = null;
        public object EdgeParent
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return null; }
        }
        public HiddenSolid ParentHiddenSolid = null;

        /// <summary>
        /// Nullable, so an edge may have no plane here; check HasValue before use.
        /// </summary>
        public PlaneD? Plane1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return null; }
        }
        public PlaneD? Plane2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return null; }
        }
        public double LengthProjected;
        public EdgeResultsGroup Result;
        /// <summary>
        /// One lock per edge, so locking serialises work on this edge only, not across edges.
        /// </summary>
        object lockobject = new object();
        public bool ispertenculartoscreen = false;

        internal LineType[] segmentvisible;
        List<Edge> lines = null;


        double IRegionbject.minx
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {

                return 0;
            }
        }
        double IRegionbject.miny
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {

                return 0;
            }
        }
        double IRegionbject.maxx
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {

                return 0;
            }
        }
        double IRegionbject.maxy
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {

                return 0;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
         public EdgeH()
        {
          
        }

        
        
        
        
        /// <summary>
        /// Projected points (p1, p2) come with their real counterparts (p1real, p2real).
        /// AddSplitPoints takes the same pairing, and the two must stay in step.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
         public EdgeH(Vector3d p1, Vector3d p2,Vector3d p1real, Vector3d p2real, EdgeResultsGroup result)
        {
         
        }
        
        
        
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsSurfeceInnerEdge()
        {
           
            return true;
        }
        
        
        
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void setuppoint()
        {
          
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddSplitPoints(Vector3d splitpoints, Vector3d realsplitpoints)
        {
         
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CreateSplitLines()
        {
           
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SplitEdge(EdgeH[] infos)
        {
          
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
       internal static bool TriangleIntersectTest(ref Vector3d p1, ref Vector3d p2, ref Vector3d p3, ref Vector3d p0, double px, double py,out Vector3d sp, out double e, out double df, out double fg)
        {

            sp = Vector3d.Zero;
            e = double.MaxValue;
            df = double.MaxValue;
            fg = double.MaxValue;


            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void savelineresult()
        {
          
        }
        
        
        
        /// <summary>
        /// Takes the face region manager, so faces are looked up by region rather than each face
        /// being tested against the edge.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AssingVisibleHidden(ControlRegionManager<FaceInfo> manager)
        {
          
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        bool PartSelfFaceTest(FaceInfo e)
        {
          

            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CreateLines()
        {
         
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        int GetIndexofLine(LineType[] lines, int index, LineType line)
        {

            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.AggressiveInlining)]
        public static bool isfacetoptest(FaceInfo faceinfo, Vector3d linemidpoint)
        {
         

            return false;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        bool PointisInFace(Vector3d e, FaceInfo g)
        {
         

            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        bool IRegionbject.IsInside(ControlRegionBase region)
        {

            return true;
        }
    }
    /// <summary>
    /// Face of a HiddenSolid with its triangle indices and bounds. It implements IRegionbject so it
    /// can be held in a ControlRegionManager&lt;FaceInfo&gt;.
    /// </summary>
    public class FaceInfo : IRegionbject
    {
        public bool IsNotUseOther = false;
        public int[] TriangleIndex;
        public object ParentObject = null;
        public FaceGroup FaceGroup;
        /// <summary>
        /// Starts as NotUsed until set otherwise.
        /// </summary>
        public FaceCutType FaceCutType=FaceCutType.NotUsed;
        public bool IsScreenNormalFace;
      
        HiddenSolid SolidParent;
        /// <summary>
        /// These public bounds are separate from the explicit IRegionbject getters below.
        /// </summary>
        public double minx, maxx, miny, maxy, minz, maxz;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FaceInfo(Vector3d[] bufer, SolidFace face, HiddenSolid parent)
        {
           
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ShellCutSolid()
        {
          
        }
        public HiddenSolid ParentHiddenSolid
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return null; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdatePlaneInfo(ViewInfo info)
        {
           
        }


        /// <summary>
        /// The ray is passed by ref and culling is off unless requested. When the result is false,
        /// t is double.MaxValue, so it never wins a nearest-hit comparison.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.AggressiveInlining)]
        public bool IntersectTriangleRay(ref RayD ray, out double t, bool istestcull=false)
        {

            t = double.MaxValue;
            return false;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void CalculateInfoSurface()
        {
           
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        void ExtendBounds(Vector3d e)
        {
           
        }

        [MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.AggressiveInlining)]
        public bool PointIsin(double x, double y)
        {
         

            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.AggressiveInlining)]
        public bool EdgeIsIn(EdgeH edge)
        {
            

            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.AggressiveInlining)]
        public bool IntersectFace(FaceInfo edge)
        {
          

            return true;
        }
        double IRegionbject.minx
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {

                return 0;
            }
        }
        double IRegionbject.miny
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {

                return 0;
            }
        }
        double IRegionbject.maxx
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {

                return 0;
            }
        }
        double IRegionbject.maxy
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {

                return 0;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        bool IRegionbject.IsInside(ControlRegionBase region)
        {
          

            return true;
        }
    }
}
