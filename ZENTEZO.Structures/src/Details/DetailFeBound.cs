/*
 * Part of a partial class, adding a constructor that takes a bounding box.
 */
using ZENTEZO.Graphics;

namespace ZENTEZO.Structures.Details
{
    public partial class DetailFeBound
    {
        public DetailFeBound(BoundingBoxD bound)
        {
        }
    }
}
