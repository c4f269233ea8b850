using System.Linq;

namespace ZENTEZO.Structures.Connections.Brace
{
    public abstract partial class ConnectionBraceBase
    {
        /// <summary>
        /// Takes the main frames back from the import parameters; frames the parameters do not
        /// carry are kept.
        /// </summary>
        protected void AssignConnectionCreaterParameters(ConnectionCreaterParameterBase[] parameters)
        {
            var p = parameters?.OfType<CustomConnectorParameterBase>().FirstOrDefault();
            if (p == null)
                return;
            mainFrame = p.GetGroup(0) ?? mainFrame;
            SubFrame = p.GetGroup(1) ?? SubFrame;
        }
    }
}
