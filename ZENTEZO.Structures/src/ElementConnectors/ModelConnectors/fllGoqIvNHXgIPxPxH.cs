/*
 * Declares two types for foundation cuts. FoundationCutInfo keeps, for one foundation, a
 * connectivity record, a list of further FoundationCutInfo objects and an array of solids.
 * FoundationModeler keeps an array of foundations for a structure.
 */
using System.Collections.Generic;
using System.Windows.Media.Media3D;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureElements.SurfaceElements;
using ZENTEZO.Graphics;
using ZENTEZO.SolidL.Curves;
using ZENTEZO.SolidL;
using ZENTEZO.Structures.StructureElements.Foundation;

namespace ZENTEZO.Structures.ElementConnectors.ModelConnectors
{
    /// <summary>
    /// Cut data for one foundation, including the cuts taken from the foundations it meets.
    /// </summary>
    public class FoundationCutInfo
    {
        public ElementConnectivityInfoNew ConnectivityInfo;
        /// <summary>
        /// The elements are of the same type as this class, so one cut record can refer to the
        /// records of other foundations.
        /// </summary>
        public List<FoundationCutInfo> addcutinfos;
        public IFoundation Foundation;
        SolidBrep[] Curtsolid;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public FoundationCutInfo(IFoundation foundation)
        {

        }

        /// <summary>
        /// Finds where this foundation meets another one.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void CalculateIntersect(FoundationCutInfo other)
        {

        }

        /// <summary>
        /// Takes both continuous foundations and both cut records, so one call covers a whole pair.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void calculatecontinuousfoundation(FoundationContinuous f1, FoundationContinuous f2, FoundationCutInfo cut1, FoundationCutInfo cut2)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void AssingResult()
        {

        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Createdata()
        {
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void createcutmodel()
        {
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void updatecutsolids()
        {
        }
    }

    /// <summary>
    /// Holds every foundation of a structure and computes their cuts.
    /// </summary>
    public class FoundationModeler
    {
        /// <summary>
        /// Typed as IFoundation, so continuous foundations and other kinds can be held in this one
        /// array.
        /// </summary>
        IFoundation[] FoundationAll;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public FoundationModeler(Structure yapı)
        {

        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void calculate()
        {

        }
    }
}
