using SectionDesigner;
using SectionDesigner.Design;
using SectionDesigner.ModelingInfo;
using ZENTEZO.Graphics;
using System;
using System.Collections.Generic;

namespace SectionDesigner.GroupSections
{
    // Members the subclasses of SteelGroupSection override (their overrides name them), declared here.
    public abstract partial class SteelGroupSection
    {
        public abstract BuildUpSectionParameter[] BuildUpSectionParameters { get; }
    }
}
