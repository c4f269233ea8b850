/*
 * Carries the outcome of a bolt surface search: two planes and a set of surfaces in sorted order.
 * SortedSurfaces reads as null and ignores any value assigned to it, and FindgenericSurface
 * returns null for any parent.
 */
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors.BoltModeling;

namespace ZENTEZO.Structures.Connections.Connectors.BoltConnectors
{
    public class Result
    {
        GenericBoltSurface[] sur;

        public GenericBoltSurface[] SortedSurfaces
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        public PlaneD Plane1 { get; set; }
        public PlaneD Plane2 { get; set; }

        public GenericBoltSurface FindgenericSurface(object parent)
        {
            return null;
        }
    }
}
