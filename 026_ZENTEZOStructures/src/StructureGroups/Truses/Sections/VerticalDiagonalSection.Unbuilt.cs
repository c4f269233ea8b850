using SectionDesigner;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.CopyOperations;
using ZENTEZO.Structures.FrameSections;
using ZENTEZO.Structures.Loads;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;
using System.Runtime.CompilerServices;

// Members nothing calls, written against an API no part holds: left out of the build
// (ZENTEZO.Structures.csproj); moved here unchanged from VerticalDiagonalSection.cs.
namespace ZENTEZO.Structures.StructureGroups.Truses.Sections
{
    partial class VerticalDiagonalSection
    {
        /// <summary>
        /// Tags the section with the truss context and the Diagonal section type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public VerticalDiagonalSection(GeometricSection section) : base(section, context_Type.Truss, SectionType.Diagonal)
        {
        }

    }
}
