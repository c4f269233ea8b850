using System;
using System.Collections.Generic;
using System.Linq;
using ZENTEZO.FiniteElements.Groups;
using ZENTEZO.FiniteElements.Loads;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Alings;
using ZENTEZO.Structures.CopyOperations;
using ZENTEZO.Structures.FrameSections;
using ZENTEZO.Structures.FrameArray;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;
using Group = ZENTEZO.Structures.StructureGroups.BeamGroup.FrameGroupBase;
using ZENTEZO.Structures.Materials;

namespace ZENTEZO.Structures.StructureGroups.BeamGroup
{
    // Members the subclasses of FrameGroupBase override (their overrides name them), declared here.
    public abstract partial class FrameGroupBase
    {
        protected virtual void CreateFrameGroupBase(Vector3d p1, Vector3d p2, Vector3d p3, Vector3d p4) { }
    }
}
