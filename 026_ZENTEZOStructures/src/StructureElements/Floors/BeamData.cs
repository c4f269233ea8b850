using System.Runtime.CompilerServices;

namespace ZENTEZO.Structures.StructureElements.Floors
{
    /// <summary>
    /// Holds the data for a single floor beam.
    /// </summary>
    public class BeamData
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void TersCevir()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BeamData()
        {
        }
    }
}
