/*
 * A section selector tagged with the diagonal section type, built either from an existing
 * SectionSelector or from a GeometricSection in the truss context.
 */
using CoreApi.Design.SectionClass;
using SectionDesigner;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.CopyOperations;
using ZENTEZO.Structures.FrameSections;
using ZENTEZO.Structures.Loads;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;
using System.Runtime.CompilerServices;

namespace ZENTEZO.Structures.StructureGroups.Truses.Sections
{
    public partial class VerticalDiagonalSection : SectionSelector
    {
        #region Constructo


        [MethodImpl(MethodImplOptions.NoInlining)]
        public VerticalDiagonalSection(SectionSelector selector) : base(selector)
        {
        }

        #endregion

        /// <summary>
        /// Follows the same pattern as ChordSection but passes SectionSelectorSectionType.Diagonal;
        /// ExtremeVerticalDiagonalSection derives from this class.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public VerticalDiagonalSection(GeometricSection section) : base(section, context_Type.Truss, SectionSelectorSectionType.Diagonal)
        {
        }

    
    }
}
