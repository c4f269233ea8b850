/*
 * Requires every concrete subclass of PartColumn to supply two things: the steel columns the part
 * holds and a way to build them.
 */
using CoreApi.Alingment;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.CopyOperations;
using SectionDesigner;
using SectionDesigner.GroupSections;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.Loads;
using ZENTEZO.Structures.Materials;
using System.Windows.Media.Media3D;
using System.Linq;
using ZENTEZO.Numerics;
using ZENTEZO.Structures.StructureElements;
using System;
using ZENTEZO.Structures.Models;
using ZENTEZO.Structures.Alings;
using ZENTEZO.Structures.Alings.PositionConstarints;
using ZENTEZO.Structures.StructureGroups;
using ZENTEZO.Structures.FrameArray;

namespace ZENTEZO.Structures.StructureGroups.ColumnGroup.ColumnGroupPart
{
    // Members the subclasses of PartColumn override (their overrides name them), declared here.
    public abstract partial class PartColumn
    {
        /// <summary>
        /// Read-only here, so each subclass decides where the array comes from and whether it is
        /// kept.
        /// </summary>
        public abstract SteelColumn[] Columns { get; }

        /// <summary>
        /// Returns a freshly built array of steel columns; the shown code does not tie its result
        /// to Columns.
        /// </summary>
        public abstract SteelColumn[] CreateColumns();
    }
}
