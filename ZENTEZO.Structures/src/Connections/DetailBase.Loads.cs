using System.Collections.Generic;
using ZENTEZO.FiniteElements.Loads.LoadCombinations;
using ZENTEZO.Graphics;

namespace ZENTEZO.Structures.Connections
{
    // The loads of a detail and where it stands, as the earthquake codes read them
    // (EartQuakeCodeBase.CreateElementWiseLoads).
    public partial class DetailBase
    {
        /// <summary>
        /// The point the detail stands at (its view reference point).
        /// </summary>
        public Vector3d Position
        {
            get
            {
                CalculateViewDirections(out var point, out _, out _, out _);
                return point;
            }
        }

        public DetailLoads Loads { get; } = new DetailLoads();
    }

    /// <summary>
    /// The loads a detail carries: the combinations it is designed for, and each load with the
    /// element it comes from.
    /// </summary>
    public class DetailLoads
    {
        public List<LoadCombination> Combinations { get; } = new List<LoadCombination>();

        public List<DetailLoadEntry> Entries { get; } = new List<DetailLoadEntry>();

        public IEnumerable<DetailLoadEntry> GetAllLoads() => Entries;
    }

    public class DetailLoadEntry
    {
        public DetailLoad Load { get; set; }
    }

    /// <summary>
    /// A force on a detail: its components, the element it comes from, the relative locations on
    /// that element, and its offset from the detail's point.
    /// </summary>
    public class DetailLoad
    {
        public Vector3d PositionOffset;
        public ForceValues Values = new ForceValues();
        public StructureElements.StructureElement Element;
        public List<double> ElementLocation = new List<double>();
    }

    public class ForceValues
    {
        public double FX, FY, FZ;
    }
}
