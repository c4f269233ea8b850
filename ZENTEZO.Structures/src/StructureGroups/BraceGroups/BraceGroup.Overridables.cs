/*
 * Declares the abstract step each concrete brace kind must implement, which builds the brace's
 * members for the shared rebuild in BraceGroup.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.CopyOperations;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureGroups;
using ZENTEZO.Structures.FrameArray;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.FrameSections;
using ZENTEZO;
using ZENTEZO.SolidL;
using ZENTEZO.Structures.Alings.PositionConstarints;
using ZENTEZO.Structures.Alings;
using ZENTEZO.Numerics;

namespace ZENTEZO.Structures.StructureGroups.BraceGroups
{
    // Members the subclasses of BraceGroup override (their overrides name them), declared here.
    public abstract partial class BraceGroup
    {
        /// <summary>
        /// Returned members that are not among the out diagonals are filed under DikmeKey, and the
        /// diagonals go under BraceFramesKey.
        /// </summary>
        internal abstract SteelBeam[] CreateBraceFrames(out SteelBeam[] diagonalbeams);
    }
}
