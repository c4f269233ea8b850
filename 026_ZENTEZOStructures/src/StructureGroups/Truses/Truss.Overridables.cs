using ZENTEZO.Structures.CopyOperations;
using ZENTEZO.Structures.FrameArray;
using ZENTEZO.Structures.StructureGroups.Truses.Sections;
using System.Collections.Generic;
using ZENTEZO.Graphics;
using ZENTEZO.FiniteElements;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.Exceptions;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.Alings;
using System.Runtime.CompilerServices;
using System.Windows.Media.Media3D;
using ZENTEZO.Structures.StructureGroups.BraceGroups;
using ZENTEZO.FiniteElements.Groups;
using ZENTEZO.Structures.Alings.PositionConstarints;
using SharpGLTF.Collections;
using ZENTEZO.Numerics;

namespace ZENTEZO.Structures.StructureGroups.Truses
{
    // Members the subclasses of Truss override (their overrides name them), declared here.
    public abstract partial class Truss
    {
        protected abstract void CreteAndUpdateChord();

        protected abstract void GetVerticalVisibltity(out bool firsttvisible, out bool lastvisible);

        protected abstract void SetSlope(double slopeangle);

        protected internal virtual void CreateTrussPartInner() { }
    }
}
