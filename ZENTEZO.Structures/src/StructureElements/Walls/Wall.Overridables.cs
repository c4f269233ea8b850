/*
 * Declares the members every concrete Wall subclass must supply: a brep face, base and top curves
 * in two forms, a finite-element thickness and a load-distribution model.
 */
using ZENTEZO.Structures.CopyOperations;
using ZENTEZO.FiniteElements;
using ZENTEZO.FiniteElements.Elements;
using ZENTEZO.Graphics;
using ZENTEZO.Graphics.Curves;
using ZENTEZO.Graphics.Drawing;
using ZENTEZO.Graphics.Drawing.Entities;
using ZENTEZO.Graphics.Drawing.Entities.TextureEntities;
using ZENTEZO.Numerics;
using ZENTEZO.SolidL;
using ZENTEZO.SolidL.Curves;
using ZENTEZO.Structures.Namings;
using ZENTEZO.Structures.Properties;
using ZENTEZO.Structures.StructureElements.SurfaceElements;
using Wire = ZENTEZO.Structures.StructureElements.SurfaceElements.Wire;

namespace ZENTEZO.Structures.StructureElements.Walls
{
    // Members the subclasses of Wall override (their overrides name them), declared here.
    public abstract partial class Wall
    {
        /// <summary>
        /// Wall2PH's override returns null whatever addhole is, so callers must allow for a missing
        /// face.
        /// </summary>
        internal abstract SolidFaceBrep GetBrepface(bool addhole = true);

        /// <summary>
        /// Wall2PH's override leaves both curves null.
        /// </summary>
        internal abstract void GetCurve_eskisil(out Curve BaseCurve, out Curve topcurve, bool isgraphicpoint = true);

        protected abstract void GetCurve(out Curves3dBase BaseCurve, out Curves3dBase topcurve);

        /// <summary>
        /// Wall2PH reads 0 here.
        /// </summary>
        public abstract float FeThickness { get; }

        /// <summary>
        /// Wall2PH's override returns null.
        /// </summary>
        public abstract Structure CreateLoadDistrubutemodel();
    }
}
