/*
 * Gives PartPlate one protected, read-only virtual position for the mid plane of the plate's base;
 * the base class returns only default(Vector3d) and holds no state for it, so any real value has
 * to come from a derived plate type's override.
 */
using ZENTEZO.Graphics.Drawing.Entities.LinedEntities;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Numerics;
using Microsoft.Win32;
using ZENTEZO.Graphics;
using ZENTEZO.Graphics.Drawing;
using ZENTEZO.Graphics.Drawing.Entities;
using ZENTEZO.Graphics.Drawing.Entities.SurfaceEntities;
using ZENTEZO.Numerics;
using ZENTEZO.SolidL;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Connections.ConnectionParts.Stiffeners;
using ZENTEZO.Structures.CopyOperations;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.Models;
using ZENTEZO.Structures.Namings;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.Namings;
using ZENTEZO.Structures.Connections.ConnectionParts;
using SectionDesigner.SectionRegions;
using ZENTEZO.Structures.Connections.ConnectionParts.PlatesBase;
using ZENTEZO.Structures.Connections.ConnectionParts;

namespace ZENTEZO.Structures.Connections.ConnectionParts.BaseParts
{
    // Members the subclasses of PartPlate override (their overrides name them), declared here.
    public partial class PartPlate
    {
        /// <summary>
        /// Nothing in PartPlate sets or computes this value, so a plate type that doesn't override
        /// the getter always reports default(Vector3d).
        /// </summary>
        protected virtual Vector3d BaseMidPlanePosition => default;
    }
}
