using System.Collections.Generic;
using System.Windows;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.Models;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.DesingCodes.ResultBases;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Graphics;
using ZENTEZO.Numerics;
using ZENTEZO.Structures;


using ZENTEZO.Structures.Grids;
using ZENTEZO.FiniteElements.Loads.LoadCombinations;

namespace Designer.EarthQuake.Braces
{
    /// <summary>
    /// Common base for brace groups. It supplies the safety factor and the per-frame load
    /// combinations used by the derived groups, and carries error information through
    /// ErrorInfoContainer.
    /// </summary>
    public abstract class BraceGroupBase : ErrorInfoContainer
    {
        public void CalculateGrid(GridSystem gridsystem)
        {
        }

        public float SafeFactor
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// Derived groups override this. The base result is null, not an empty array, so callers
        /// must check for null before iterating.
        /// </summary>
        public virtual LoadCombination[] CreateLoadCombinations(Frame frame)
        {
            return null;
        }

        /// <summary>
        /// The two columns the group's braces frame into.
        /// </summary>
        protected internal abstract void GetTwoColumn(out Column kol1, out Column kol2);

        public abstract bool IsBraceSafe { get; }

        protected BraceGroupBase()
        {
        }

        /// <summary>
        /// The braces of the group.
        /// </summary>
        public List<SteelBeam> braces { get; } = new List<SteelBeam>();

        /// <summary>
        /// The structure the group belongs to.
        /// </summary>
        public Structure StructureSystem { get; set; }

        /// <summary>
        /// The parts of the group's bay, by their place.
        /// </summary>
        public Dictionary<Tags.Tags, object> BraceObjects { get; } = new Dictionary<Tags.Tags, object>();

        public object GetBraceObject(Tags.Tags tag) => BraceObjects.TryGetValue(tag, out var value) ? value : null;

        /// <summary>
        /// Whether a rise stands at the place.
        /// </summary>
        public bool TryGetRiseBrace(Tags.Tags tag, out Rise rise)
        {
            rise = GetBraceObject(tag) as Rise;
            return rise != null;
        }


    }

    /// <summary>
    /// Holds what a design group finds wrong while it is designed.
    /// </summary>
    public abstract class ErrorInfoContainer
    {
    }

    /// <summary>
    /// Which braces a seismic brace classification takes: all, only those with no eccentricity,
    /// or only the eccentric (distanced) ones.
    /// </summary>
    public enum BraceSesimicType
    {
        All,
        NohabitOnly,
        DistancedOnly,
    }
}
