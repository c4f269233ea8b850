using CoreApi.Design.SectionClass;
using SectionDesigner;
using ZENTEZO.FiniteElements;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.FrameSections.SingleSections;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.StructureElements.Frames;
using System;
using System.Linq;

namespace ZENTEZO.Structures.FrameSections.GroupSections
{
    // Members the subclasses of SteelGroupSection override (their overrides name them), declared here.
    public abstract partial class SteelGroupSection
    {
        public virtual DetailBase[] CreateDetails(Frame[] frames) { return default; }
    }
}
