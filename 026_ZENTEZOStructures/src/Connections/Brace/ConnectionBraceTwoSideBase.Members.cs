using System.Linq;

namespace ZENTEZO.Structures.Connections.Brace
{
    public abstract partial class ConnectionBraceTwoSideBase
    {
        /// <summary>
        /// Takes the three frame groups back from the import parameters, in the order they were
        /// written (main, side 1, side 2); groups the parameters do not carry are kept.
        /// </summary>
        protected void AssignConnectionCreaterParameters(ConnectionCreaterParameterBase[] parameters)
        {
            var p = parameters?.OfType<CustomConnectorParameterBase>().FirstOrDefault();
            if (p == null)
                return;
            mainFrame = p.GetGroup(0) ?? mainFrame;
            SubFrame1 = p.GetGroup(1) ?? SubFrame1;
            SubFrame2 = p.GetGroup(2) ?? SubFrame2;
        }
    }
}
