/*
 * Declares the empty virtual CreateParts hook of the ColumnGroup partial class; each kind of
 * built-up column overrides it to lay its own members into the shared frames list.
 */
using CoreApi.Alingment;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.CopyOperations;
using SectionDesigner;
using SectionDesigner.GroupSections;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.Loads;
using System.Windows.Media;
using ZENTEZO.Structures.Materials;
using System.ComponentModel;
using System.Windows.Media.Media3D;
using System.Linq;
using System.Drawing;
using ZENTEZO.Numerics;
using ZENTEZO.Structures.StructureElements;
using System.Collections.Generic;
using ZENTEZO.Structures.Models;
using ZENTEZO.Structures.Alings;
using ZENTEZO.Structures.Alings.PositionConstarints;
using ZENTEZO.Structures.StructureGroups;
using ZENTEZO.Structures.StructureGroups.ColumnGroup.ColumnGroupPart;
using ZENTEZO.Structures.FrameArray;

namespace ZENTEZO.Structures.StructureGroups.ColumnGroup
{
    // Members the subclasses of ColumnGroup override (their overrides name them), declared here.
    public abstract partial class ColumnGroup
    {
        /// <summary>
        /// Does nothing here, so an override that calls base.CreateParts first adds nothing;
        /// DoubleChannelCrane does this before it clears frames and elements and adds its two
        /// columns.
        /// </summary>
        protected virtual void CreateParts()
        {
        }
    }
}
