using ZENTEZO.Graphics;

namespace ZENTEZO.SolidL
{
    public class SolidBoolenear
    {
        private bool useCube, checkBoundingBoxes;
        private Solid firstSolid, secondSolid;
        private Solid firstWorkSolid, secondWorkSolid;

        /// <summary>
        /// Both flags default to true. Solid.IsIntersect defaults useCube to false, so the same
        /// pair of solids may be checked with different settings in the two places.
        /// </summary>
        public SolidBoolenear(Solid solid_a, Solid solid_b, bool use_cube = true, bool check_bboxes = true)
        {
           
        }

        public static Solid Intersect(Solid a, Solid b)
        {
            return null;
        }

        private void ClassifyFaces()
        {
           
        }
        public Solid getUnion()
        {
            return null;
        }

        public Solid getIntersection()
        {
            return null;
        }

        public Solid getDifferenceonlymain()
        {
            return null;
        }

        public Solid getDifference()
        {
            return null;
        }

        /// <summary>
        /// The three statuses pick which faces of each work solid are kept and which are inverted.
        /// Union, intersection and difference differ only in these arguments.
        /// </summary>
        private Solid ComposeSolid(FaceStatus firstStatus, FaceStatus secondStatus, FaceStatus invertStatus)
        {
            return null;
        }

        private SolidFace[] CollectFaces(Solid secondsolid, FaceStatus keepStatus, FaceStatus invertStatus)
        {
            return null;
        }
    }
}
