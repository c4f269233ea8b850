/*
 * Holds part of the mat slab's state (concrete info, thickness, a nullable connectivity thickness,
 * material and slab arrays) and builds its outline drawing entity. CreateDrawingEntity reads
 * CuttetSlaps and Bound. It returns an empty lined entity when any cut slab is selected or no
 * bound exists, and otherwise a lined entity over the bound's points.
 */
using System;
using System.Linq;
using System.Numerics;
using System.Windows;
using Drawing;
using Drawing.Entities;
using ZENTEZO.FiniteElements;
using ZENTEZO.FiniteElements.Shapes;
using ZENTEZO.Graphics;
using ZENTEZO.SolidL;
using ZENTEZO.Structures.Namings;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureElements.SurfaceElements;
using ZENTEZO.Structures.Models;
using ZENTEZO.Structures.ConcreteRebar;
using ZENTEZO.Structures.ConcreteRebar.ConcreteInfos;
using ZENTEZO.Structures.Materials;

namespace ZENTEZO.Structures.StructureElements.Foundation
{
    public partial class MatSlab : SurfaceElement, IFoundation, IAncharableObject, FeSurfaceElement, IRebarParent
    {


        internal MatSlapConcreteInfo concreteinfo;


        private float thickness;
        internal float? connectivitythicknes;

        private void ApplyOption(bool value)
        {

        }

        /// <summary>
        /// The slab drawn as its outline; when a slab it was cut into is selected, nothing is drawn.
        /// </summary>
        private ZENTEZO.Graphics.Drawing.Entities.Entity CreateDrawingEntity()
        {
            // CuttetSlaps is copied to a local, so the null check and the Any scan both use the
            // same array.
            MatSlab[] cuttetSlaps = CuttetSlaps;
            // A null CuttetSlaps counts as not cut.
            bool iscutted = cuttetSlaps != null && cuttetSlaps.Any(cst => cst.Selected);
            if (iscutted || Bound == null)
            {
                // An empty point array still yields an entity rather than null, so callers get a
                // drawable object with nothing in it.
                return new ZENTEZO.Graphics.Drawing.Entities.LinedEntities.LinedEntity(new Vector3f[0]);
            }
            return new ZENTEZO.Graphics.Drawing.Entities.LinedEntities.LinedEntity(Bound.GetPointsF(), true);
        }

        /// <summary>
        /// The explicit FeSurfaceElement member always reports no material.
        /// </summary>
        MaterialBase FeSurfaceElement.MaterialYapı => null;

        FrameConcreteMaterial material;

        /// <summary>
        /// Excluded from the runtime's binary serialization, so a deserialized slab has this field
        /// null.
        /// </summary>
        [NonSerialized]
        object foundabarinfo;

        MatSlab[] abr;
    }
}
