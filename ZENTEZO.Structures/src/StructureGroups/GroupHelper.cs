using ZENTEZO.Graphics;
using ZENTEZO.Structures.FrameArray;
using ZENTEZO.Structures.FrameSections;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;
using SharpGLTF.Schema2;

namespace ZENTEZO.Structures.StructureGroups
{
    /// <summary>
    /// Static helpers that build and arrange frames, shape elements and offset points for structure
    /// groups.
    /// </summary>
    public static class GroupHelper
    {
        /// <summary>
        /// Create ve Update Frame Spline 
        /// </summary>
        public static Frame[] CreateUpdateISpline(IFrameSpline framespline, Frame[] oldbeams, SectionSelector section, FrameMaterial material, StructureGroup parentgrurup)
        {
           
            // Callers get a null array rather than an empty one, so they must check for null
            // before iterating.
            return null;
        }

        public static Frame[] CreateUpdateFrames( Frame[] oldframes, Frame[] newframes, StructureGroup parentgrurup)
        {
            // This gives null whatever the old and new arrays hold, including when both are empty
            // or equal.
            return null;
        }

        /// <summary>
        /// Verilen iki framein materyal,seciton ve typ bilgilerini kaynagindan alarak hedefe kopyalar
        /// </summary>
        public static void CopyUpdateFrameproperty(Frame sourceframe, Frame targetframe, bool iscopyreferencepoint)
        {

           
        }

        /// <summary>
        /// The constraint limits T to ShapeElementBase types, and the result is null for every
        /// input.
        /// </summary>
        public static T[] CreateUpdateShapeElement<T>(T[] oldframes, T[] newframes, StructureGroup parentgrurup) where T: ShapeElementBase
        {
            return null;
        }

        /// <summary>
        /// Donen basdaki framelerii kaldirilan hakediş için sıralamayi yapiyor
        /// </summary>
        public static void SortMainFrames(Frame[] frames, SortOption option = SortOption.DownToUp)
        {
           
        }

        /// <summary>
        /// Sıfır panel için sınır çizgisi bulmak
        /// </summary>
        private static void BoundLine(Vector3d p1, Vector3d p2, Vector3d boundp1, Vector3d boundp2, out Vector3d result1, out Vector3d result2)
        {
            // Both outputs come back as the default vector, so a caller cannot tell a found bound
            // from no bound.
            result1 = default(Vector3d);
            result2 = default(Vector3d);
        }

        /// <summary>
        /// Burda hangisinin s0 hangisin s1 olduğunu ayırt ediyor
        /// Bunun için önce iki framin dik olduğunu kabul edip yanlızca frameleri sıralıyoruz.
        /// Daha sonra önce frame l == l e göre sıralıyoruz. Eğer eşit ise. En kısa olanı 1 olarak alıyoruz.
        /// </summary>
        private static void SortFrameForLength(Frame[] frames)
        {
           
        }
     
        /// <summary>
        /// Basit modda biri iç digeri dış ofsetli çift çizgi
        /// </summary>
        public static void CreatePointsFromFrames(Frame frame1, Frame frame2, out Vector3d p1start, out Vector3d p1end, out Vector3d p2start, out Vector3d p2end, bool ismakebottompointsstart)
        {
            // All four points are default vectors, so a line built from them has zero length.
            p1start = default(Vector3d);
            p1end = default(Vector3d);
            p2start = default(Vector3d);
            p2end = default(Vector3d);
        }

        /// <summary>
        /// This variant adds a mid point per line, for curved frames, beside the plain two-point
        /// overload.
        /// </summary>
        public static void CreatePointsFromFramesAccountCurve(Frame frame1, Frame frame2, out Vector3d p1start, out Vector3d p1mid, out Vector3d p1end, out Vector3d p2start, out Vector3d p2mid, out Vector3d p2end, bool ismakebottompointsstart)
        {
            // Every start, mid and end point is the default vector, whatever frames or flag are
            // passed.
            p1start = default(Vector3d);
            p1mid = default(Vector3d);
            p1end = default(Vector3d);
            p2start = default(Vector3d);
            p2mid = default(Vector3d);
            p2end = default(Vector3d);
        }

        private static bool ControlSameDirection(Vector3d p1start, Vector3d p1end, Vector3d p2start, Vector3d p2end)
        {
            // Every pair of lines counts as same-direction here, so callers never take a reversing
            // branch based on it.
            return true;

        }
        /// <summary>
        /// Find insid and out line 
        /// Daha karışık biri yeni normalde bu hemen frame geometrisinin üstünde olmalı.
        /// verilen eksen üzerindeki vektörleri projecte edip.
        /// </summary>
        public static void FindOfset(Vector3d p1start, Vector3d p1end, Vector3d p2start, Vector3d p2end, Vector3d raystart, Vector3d rayend, out float ofset1, out float ofset2, bool istop)
        {
            // Both offsets are zero, which leaves the points unshifted when callers apply them.
            ofset1 = 0;
            ofset2 = 0;
        }

        private static float findofset(Vector3d bottom, Vector3d top, Vector3d kesimnoktası, bool istop)
        {
            // A zero offset is returned whether istop is true or false.
            return 0;
        }

        /// <summary>
        /// basamakları birşekilde bitişik üçgen haline dönüştürüyor.
        /// </summary>
        public static FramePointResult CreatePointsFromFrames(Frame frame1, Frame frame2, double verticalofset1, double verticalofset2, double verticalofset3, double verticalofset4, double horizontalofset1, double horizontalofset2, double horizontalofset3, double horizontalofset4, Vector3d p1start, Vector3d p1end, Vector3d p2start, Vector3d p2end, bool ismakebottompointsstart)
        {
            // Callers must handle a null result, since the method returns no FramePointResult for
            // any offsets.
            return null;
        
        }

        private static FramePointResult NoktalarıHizala(Vector3d p1start, Vector3d p1end, Vector3d p2start, Vector3d p2end)
        {
            return null;
        }

        /// <summary>
        /// Verilen grubu explore ediyor parçaya ayırıyor
        /// </summary>
        public static void ExplodeGroup(StructureGroup groups)
        {
           
        }

        /// <summary>
        /// The numeric values are explicit, so stored or serialized options keep their meaning if
        /// members are reordered.
        /// </summary>
        public enum SortOption
        {
            DownToUp = 0,
            UpToDown = 1,
        }
      
    }
    /// <summary>
    /// FramePointResult has no members yet, so callers can only test it against null.
    /// </summary>
    public class FramePointResult
    {
    }
}
