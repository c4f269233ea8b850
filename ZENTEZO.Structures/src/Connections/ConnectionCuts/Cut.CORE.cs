using ZENTEZO.SolidL;

namespace ZENTEZO.Structures.Connections.ConnectionCuts
{
    // Members of Cut that the model's elements use.
    public abstract partial class Cut
    {
        /// <summary>
        /// The detail that made the cut.
        /// </summary>
        public DetailBase cutedDetail;

        /// <summary>
        /// The solids the cut takes out of the element, for drawings; cuts with a solid override it.
        /// </summary>
        public virtual Solid[] ToTechSolids()
        {
            return new Solid[0];
        }
    }
}
