using System.Linq;

namespace ZENTEZO.Structures.Namings
{
    public partial class DrawingAssembly
    {
        /// <summary>
        /// How many assemblies are the same as this one.
        /// </summary>
        public int Count { get; set; }

        /// <summary>
        /// Sum of the volumes of the assembly's parts.
        /// </summary>
        public double GetVolumeAssembly()
        {
            return (Parts ?? new IDrawingPart[0]).Sum(d => d.GetVolume());
        }
    }
}
