/*
 * A VerticalDiagonalSection that adds no members. Its only constructor builds from an existing
 * SectionSelector, and because constructors are not inherited, it cannot be built directly from a
 * GeometricSection.
 */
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
    public class ExtremeVerticalDiagonalSection : VerticalDiagonalSection
    {
        #region Constructors

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ExtremeVerticalDiagonalSection(SectionSelector selector) : base(selector)
        {
        }

        #endregion
    }
}
