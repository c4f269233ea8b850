using System.Linq;

namespace ZENTEZO.Structures.Connections.SteelConcreteConnections
{
    public abstract partial class SteelBeamConcreteEndPlateBase
    {
        /// <summary>
        /// Runs before the connection takes its creation parameters.
        /// </summary>
        protected virtual void PreSetDefaults()
        {
        }

        /// <summary>
        /// Runs after the connection has set its defaults.
        /// </summary>
        protected virtual void PostSetDefaults()
        {
        }

        /// <summary>
        /// Writes the user's selections into the properties the parameters are bound to.
        /// </summary>
        protected void SetConstructionPropeties(ConnectionCreaterParameterBase[] parameters)
        {
            foreach (var p in parameters.OfType<SelectSinglePartParameter>())
                p.Assign();
        }

        /// <summary>
        /// The plate on the concrete element the anchors hold.
        /// </summary>
        public ConnectionParts.BaseParts.PartPlate PlateBase { get; set; }

        /// <summary>
        /// Sizes of the beam's section.
        /// </summary>
        public StructureElements.Frames.FrameProfileDetails BeamProfilDetaylar => new StructureElements.Frames.FrameProfileDetails(Beam?.Section);
    }
}
