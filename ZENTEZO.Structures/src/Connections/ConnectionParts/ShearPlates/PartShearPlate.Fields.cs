/*
 * Holds the per-instance state of a shear plate part derived from PartPlate: a Frame, a bound
 * StructureElement, top and bottom offsets with their EndPartOfsetMode values and fix flags, a
 * shape, a dock position, cut offsets and end-section info. It also declares private helpers that
 * deal in Vector3d positions and a Vector2d point transform.
 */
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Namings;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.Connections.ConnectionParts.PlatesBase.CornersChamfer;
using System.Runtime.CompilerServices;
using ZENTEZO.Structures.StructureElements;

namespace ZENTEZO.Structures.Connections.ConnectionParts.ShearPlates
{
    /// <summary>
    /// Kolon üzerindeki kesme plakası.
    /// </summary>
    public partial class PartShearPlate : PartPlate
    {
        ChamferBase c1;

        EndPartOfsetMode topofsetmode;

        EndPartOfsetMode bottomofsetmode;

        StructureElement boundobject;

        bool istopofsetfix, isbottomofsetfix, isalingframeinner;

        bool isstartnode;

        /// <summary>
        /// These offsets are internal rather than private, so other types in this assembly can read
        /// and change them directly.
        /// </summary>
        internal float btopofset;
        internal float bbottomofset;

        protected float h0;
        internal ShearPlateShape shape;
        internal float cutofset;
        public float UserCutOfset;

        Frame frame;
        public ShearPlatePosition dock;

        internal FrameEndSectionInfo EndSectionInfo;
        /// <summary>
        /// NoInlining keeps each of these private helpers as its own method, so the JIT does not
        /// fold it into its callers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Vector3d GetFirstPosition()
        {
            return default;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private Vector3d GetSecondPosition()
        {
            return default;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RecalculateGeometry()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private Vector2d[] TransformPoints(Vector3d a, Vector3d b, Vector3d c, Vector3d d, Vector2d[] e)
        {
            return null;
        }





    }
}
