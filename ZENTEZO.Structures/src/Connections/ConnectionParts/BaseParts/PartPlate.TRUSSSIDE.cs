using ZENTEZO.Structures.Details;

namespace ZENTEZO.Structures.Connections.ConnectionParts
{
    /// <summary>
    /// A part a connection's finite-element model rests on through springs.
    /// </summary>
    public interface ISpringSolutionSupport
    {
        DetailFeBound[] GetFeBounds();
    }
}

namespace ZENTEZO.Structures.Connections.ConnectionParts.BaseParts
{
    // The plates of the truss top joints support their FE model through springs.
    public partial class PartPlate : ISpringSolutionSupport
    {
        /// <summary>
        /// The plate's spring link: one bound of the plate.
        /// </summary>
        public DetailFeBound[] GetFeBounds()
        {
            return new[] { new DetailFeBound("Spring", this) };
        }
    }
}
