using ZENTEZO.Graphics;

namespace ZENTEZO.Structures.Details
{
    /// <summary>
    /// Bounding region used in finite-element detailing, created from a BoundingBoxD.
    /// </summary>
    public class DetailFeBound
    {
        public DetailFeBound(BoundingBoxD bound)
        {
        }
    }
}
