/*
 * Declares an abstract section base whose only constructor is protected and passes 0 to the
 * AnalysisSection constructor, so every derived section is built through that call.
 */
using ZENTEZO.Structures.DataBases;
using ZENTEZO.Structures.StructureGroups;
using SectionDesigner;
using System.Runtime.CompilerServices;
namespace ZENTEZO.Structures.FrameSections
{
    /// <summary>
    /// Özel SectionTypeErrorları bunun üzerinden geliştiriyoruz
    /// </summary>
    public abstract class NonShapeSection : AnalysisSection
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected NonShapeSection()
         : base(0)
        {
        }
    }
}
