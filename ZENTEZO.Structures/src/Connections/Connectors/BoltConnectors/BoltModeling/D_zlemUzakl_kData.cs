/*
 * Pairs a GenericBoltSurface with a distance value; both public fields are set by the constructor
 * and stay writable afterwards, so any holder of the instance can change them.
 */
using System.Runtime.CompilerServices;

namespace ZENTEZO.Structures.Connections.Connectors.BoltConnectors.BoltModeling
{
    internal class DüzlemUzaklıkData
    {
        public GenericBoltSurface surface;
        public double Distance;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DüzlemUzaklıkData(GenericBoltSurface surface, double distance)
        {
            this.surface = surface;
            Distance = distance;
        }
    }
}
