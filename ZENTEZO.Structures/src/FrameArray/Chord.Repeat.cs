using CoreApi.AutoSaving;
using ZENTEZO.Graphics;
using ZENTEZO.Graphics.Curves;
using ZENTEZO.Structures.StructureElements.Frames;
using System.Linq;

namespace ZENTEZO.Structures.FrameArray
{
    /// <summary>
    /// X yıldız array oluşturmak için konumlar listesi
    /// </summary>
    public partial class Chord : AutoSavable, IFrameSpline
    {

        /// <summary>
        /// Accepts any number of points, including none, as a params array.
        /// </summary>
        public Chord(params Vector3d[] points)
        {
        }

        public Curve Arc { get; set; }

        public Vector3d[] Points { get; set; }

        /// <summary>
        ///İki segment noktalarının ortasından geçen kirişi oluşturacak noktaları döndürür.
        /// </summary>
        private Vector3d[] GetFramePoints()
        {
            // Null result; callers building frame points must handle null.
            return null;
        }




        /// <summary>
        /// Private; set only through SetPointFrame.
        /// </summary>
        private Frame[] PointsFrame { get; set; }

        /// <summary>
        /// meshdir is nullable, so a call may leave the mesh direction unset.
        /// </summary>
        public void SetPointFrame(Frame[] frames, Vector3d? meshdir)
        {

        }

        /// <summary>
        /// Son hesaplanan segment noktaları
        /// </summary>
        public Frame[] LastCreatedFrames { get; set; }


        /// <summary>
        /// Bu bölümde profilin degil segment noktalarının kiriş üzerinde yerinin hesaplanması yapılıyor
        /// </summary>
        public Vector3d[] GetSegmentPoints()
        {
            // Returns null, so no segment points are produced from the chord yet.
            return null;
        }

        /// <summary>
        /// Get chord length
        /// </summary>
        internal double Getlength() => 0;

        /// <summary>
        /// Creates segment points along the chord with given offsets 
        /// </summary>
        private Vector3d[] splitsegment(Vector3d first, Vector3d end, double ofsetbas, double ofsetson, int N)
        {
            // ofsetbas and ofsetson trim the start and end; N is the segment count. Returns null
            // here.
            return null;
        }


        
        /// <summary>
        /// Returns chord direction, lefttoright is direction if direction is from first point to last point
        /// </summary>
        internal Vector3d Getdir(bool lefttoright)
        {
            // Returns the default zero vector, so it cannot be normalised without a length check.
            return default(Vector3d);
        }

        /// <summary>
        /// Liste içindeki noktalardan birinin chord içindmi yoksa başka chord içindemi olduğunu belirtir
        /// </summary>
        internal Vector3d Getdir(Vector3d node)
        {
            // Zero vector result; a caller dividing by its length would divide by zero.
            return default(Vector3d);
        }

        /// <summary>
        /// Straight chord between two points; returns null here.
        /// </summary>
        public static Chord CreateDuzChord(Vector3d start, Vector3d end)
        {
            return null;
        }



        /// <summary>
        /// h is a height measured along hdir; returns null here.
        /// </summary>
        public static Chord CreateTriangleChord(Vector3d start, Vector3d end, double h, Vector3d hdir)
        {
            return null;
        }

        /// <summary>
        /// Egrisel arc on single chord
        /// </summary>
        public static Chord CreateEgriselChord(Vector3d start, Vector3d end, float h, SplitInfo info, Vector3d Up)
        {
            // h is a float while the point coordinates are Vector3d values.
            return null;
        }

        /// <summary>
        ///Yarım Egrisel 
        /// </summary>
        public static Chord CreateEgriselYarımChord(Vector3d Node1, Vector3d Node2, float h, SplitInfo info, Vector3d Up)
        {
            // Returns null, so callers must guard before using the half chord.
            return null;
        }

        /// <summary>
        /// R is the arc radius and N the point count; returns null here.
        /// </summary>
        private static Vector3d[] arc_points(Vector3d node1, Vector3d node2, Vector3d arc_center, Vector3d v1, Vector3d v2, double h, double R, int N)
        {

            return null;
        }
    }
}
