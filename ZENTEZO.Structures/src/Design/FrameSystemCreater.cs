/*
 * Builds arrays of FrameSystem from a structure's elements. The constructor takes the Structure,
 * and the calculate methods each hand back a FrameSystem array. Private helpers pick frames and
 * test connection along a direction vector. Each array-returning method here returns default,
 * which for an array is null, so callers must handle a null result before iterating.
 */
using System.Windows.Media.Media3D;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureElements.SurfaceElements;
using ZENTEZO.Graphics;
using ZENTEZO.SolidL.Curves;
using ZENTEZO.SolidL;
using ZENTEZO.Structures.Design;
using ZENTEZO.Structures.Updaters;

namespace ZENTEZO.Structures.Design
{
    public class FrameSystemCreater
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public FrameSystemCreater(Structure yapı)
        {
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public FrameSystem[] CalculateSteelDesign()
        {
            return default;

        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public FrameSystem[] Calculate(StructureElement[] testelements, bool calculateresult = true)
        {
            return default;


        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        FrameSystem[] Calculateinner(Frame[] frames)
        {
            return default;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        Frame[] nextconnected(Frame[] frames, Vector3d dir)
        {
            return default;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        bool IsConnected(Frame mainelement, Vector3d dir, Frame other)
        {
            // Answers true for any frame pair and any direction.
            return true;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        Frame GetFrame(Frame[] steelframes)
        {
            return default;
        }


    }

}
