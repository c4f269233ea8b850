/*
 * Represents axes at one end of a frame as an auto-savable object. The shared Start and End
 * instances stand for a frame's two ends. The internal constructor builds those instances, while
 * the public one takes a frame, a flag for which end and an optional normal force vector.
 */
using ZENTEZO.Graphics;
using CoreApi.AutoSaving;
using System.Runtime.CompilerServices;

namespace ZENTEZO.Structures.StructureElements.Frames
{
    public class FrameEndAxis : AutoSavable
    {
        /// <summary>
        /// The axes of a frame's start and of its end, as the end section info names its end.
        /// </summary>
        public static FrameEndAxis Start { get; } = new FrameEndAxis();
        /// <summary>
        /// A second shared instance, separate from Start, so the two ends can be told apart by
        /// reference.
        /// </summary>
        public static FrameEndAxis End { get; } = new FrameEndAxis();


        [MethodImpl(MethodImplOptions.NoInlining)]
        internal FrameEndAxis() { }//for automations

        /// <summary>
        /// The normal force is nullable, so callers may pass null when they have no force vector.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FrameEndAxis(Frame frame,bool start, Vector3d? normalforce)
        {
        }

        /// <summary>
        /// Computed on each read rather than stored, and returns default(Vector3d).
        /// </summary>
        public Vector3d V3Scaled { [MethodImpl(MethodImplOptions.NoInlining)] get { return default(Vector3d); } }
        public Vector3d V2Scaled { [MethodImpl(MethodImplOptions.NoInlining)] get { return default(Vector3d); } }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void calculatelocalaxis(out Vector3d v2,
            out Vector3d v3,bool isstart)
        {
            // Both out parameters must be assigned before the method returns, so each is set to
            // default(Vector3d).
            v2 = default(Vector3d);
            v3 = default(Vector3d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RotateAboutV1(double angle)
        {
            
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void findendaxis()
        {
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        private void findendaxis_test()
        {
           
        }





    }
}
