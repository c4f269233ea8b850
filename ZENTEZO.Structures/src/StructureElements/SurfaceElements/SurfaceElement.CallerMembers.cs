using CoreApi.AutoSaving;
using System.Collections.Generic;

namespace ZENTEZO.Structures.StructureElements.SurfaceElements
{
    // Values the callers of SurfaceElement set and read under these names.
    public partial class SurfaceElement : ConcreteRebar.ConcreteInfos.ICoverElement
    {
        public bool IsAutoAncharableChanged { get; set; }

        public List<AutoSavable> autosaves { get; set; }

        /// <summary>
        /// Surface elements are drawn with textures (set once for a whole element family).
        /// </summary>
        public static bool usetexture { get; set; }

        /// <summary>
        /// Distances from the surface's top and bottom faces to its bars; null until its rebar info sets one.
        /// </summary>
        public ConcreteRebar.ConcreteInfos.Cover Cover { get; set; }

        /// <summary>
        /// The plane of the surface: its origin the bound's first point, its X along the bound's
        /// first side, its Y square to it in the plane and its Z the plane's normal.
        /// </summary>
        public RetainWalls.LocateSystem CrossSection
        {
            get
            {
                ModelCore.CalculateEdges2d(Bound, out var origin, out var v1, out var v2);
                return RetainWalls.LocateSystem.FromAxes(origin, v1, v2, v1.Cross(v2));
            }
        }

    }
}
