using System.Linq;

namespace ZENTEZO.Structures.Connections.SteelConcreteConnections
{
    public abstract partial class SteelBeamConcreteConenctionBase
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
    }
}
