using System;
using System.Collections.Generic;
using System.Windows.Media.Effects;
using SectionDesigner;
using ZENTEZO.Graphics;
using ZENTEZO.Numerics;
using ZENTEZO.Structures.CopyOperations;
using ZENTEZO.Structures.Errors;
using ZENTEZO.Structures.FrameSections;
using ZENTEZO.Structures.FrameSections.SingleSections;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.StructureGroups.Rods
{
    // Members the subclasses of RodBase override (their overrides name them), declared here.
    public abstract partial class RodBase
    {
        protected abstract void create_gergiler();
    }
}
