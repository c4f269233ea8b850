using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Structures.Connections.ConnectionParts;

namespace ZENTEZO.Structures.Details
{
    public partial class Detail
    {
        /// <summary>
        /// The bolt arrays added to the detail.
        /// </summary>
        public List<ArrayXY> BoltArrays { get; } = new List<ArrayXY>();

        public void AddBolts(ArrayXY array)
        {
            BoltArrays.Add(array);
        }

        /// <summary>
        /// Lays the detail's parts out again from their values.
        /// </summary>
        public void UpdatePlate()
        {
            foreach (var part in GetPropertyElements().OfType<Part>())
                part.Update();
        }
    }

    /// <summary>
    /// Bolts on a grid: a count and a spacing along X and along Y, and their diameter.
    /// </summary>
    public class ArrayXY
    {
        public int Diameter { get; set; }

        public int XCountBolt { get; set; }

        public int XDistanceBolt { get; set; }

        public int YCountBolt { get; set; }

        public int YDistanceBolt { get; set; }
    }
}
