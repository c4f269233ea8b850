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
        public abstract double GetUnitAreaWeight(LoadInfos loadinfo, FrameConcreteMaterial malzeme);

        public abstract float GetFullFloorHeight();
    }
}
