/*
 * Declares the frame material each concrete general shape must supply, which the core part's
 * surface-element material property returns.
 */
using ZENTEZO.Structures.Materials;
using System;
using CoreApi.Alingment;
using CoreApi.AutoSaving;
using ZENTEZO.FiniteElements;
using ZENTEZO.Graphics.Drawing.Entities.SurfaceEntities;
using ZENTEZO.Structures.CopyOperations;
using ZENTEZO.Structures.Loads;
using ZENTEZO.Structures.Namings;
using ZENTEZO.Structures.StructureElements.SurfaceElements;
using System.Collections.Generic;
using System.Linq;

namespace ZENTEZO.Structures.StructureElements.GeneralShapeElements
{
    // Members the subclasses of GeneralShapeElementBase override (their overrides name them), declared here.
    public abstract partial class GeneralShapeElementBase
    {
        /// <summary>
        /// Called on every read of that property, as its body is an expression, not a stored value.
        /// </summary>
        protected abstract FrameMaterial GetMaterial();
    }
}
