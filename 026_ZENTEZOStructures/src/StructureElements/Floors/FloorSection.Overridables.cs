using CoreApi.AutoSaving;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Loads;
using ZENTEZO.Structures.StructureElements.Frames;
using System.Diagnostics.CodeAnalysis;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Graphics.Drawing.Entities;

namespace ZENTEZO.Structures.StructureElements.Floors
{
    // Members the subclasses of FloorSection override (their overrides name them), declared here.
    public abstract partial class FloorSection
    {
        /// <summary>
        /// Weight per unit area of the plain slab: concrete thickness times the material's unit weight.
        /// </summary>
        public virtual double GetUnitAreaWeight(LoadInfos loadinfo, FrameConcreteMaterial malzeme)
        {
            return TConcrete * malzeme.BirimHacimAgırlık;
        }

        /// <summary>
        /// Height of the plain slab: its concrete thickness.
        /// </summary>
        public virtual float GetFullFloorHeight()
        {
            return TConcrete;
        }
    }
}
