/*
 * Declares the members each concrete shear wall must or may supply: its face, thickness values,
 * surface alignment and base and top curves. CreateWallEntity draws the face from GetBrepface, and
 * GetFeAlingCurve reads its curves from GetCurve.
 */
using ZENTEZO.Graphics.Curves;
using ZENTEZO.SolidL.Curves;
using CoreApi.Alingment;
using CoreApi.AutoSaving;
using ZENTEZO.FiniteElements;
using ZENTEZO.Graphics;
using ZENTEZO.Graphics.Drawing.Entities.SurfaceEntities;
using ZENTEZO.SolidL;
using ZENTEZO.Structures.CopyOperations;
using ZENTEZO.Structures.Loads;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.Namings;
using ZENTEZO.Structures.StructureElements.Foundation;
using ZENTEZO.Structures.StructureElements.SurfaceElements;
using System;
using Wire = ZENTEZO.Structures.StructureElements.SurfaceElements.Wire;

namespace ZENTEZO.Structures.StructureElements.ShearWalls
{
    // Members the subclasses of ShearWall override (their overrides name them), declared here.
    public abstract partial class ShearWall
    {
        /// <summary>
        /// CreateWallEntity calls this with no argument, so the face it draws uses addhole true.
        /// </summary>
        internal abstract SolidFaceBrep GetBrepface(bool addhole = true);

        internal virtual void GetCurve_eskisil(out Curve BaseCurve, out Curve topcurve, bool isgraphicpoint = true) { BaseCurve = default; topcurve = default; }

        public abstract bool IsEliminateRigitMesh { get; }

        public abstract double GetThickness();

        public abstract float FeThickness { get; }

        public abstract SurfaceAlignment GetSurfaceAligment();

        /// <summary>
        /// Unless overridden, both curves come back null, and so does GetFeAlingCurve's output,
        /// since it calls this with isgraphicpoint true.
        /// </summary>
        public virtual void GetCurve(out Curves3dBase BaseCurve, out Curves3dBase topcurve, bool isgraphicpoint = true) { BaseCurve = default; topcurve = default; }
    }
}
