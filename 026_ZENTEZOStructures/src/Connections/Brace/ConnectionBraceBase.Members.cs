using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Structures.Connections.ConnectionParts;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.StructureElements.Frames;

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
    
        /// <summary>
        /// The gussets the first brace of a group may take.
        /// </summary>
        public List<Part> PossibleGussetsOfInitBrace { get; } = new List<Part>();

        /// <summary>
        /// The plates of the connections the brace shares with the main frames.
        /// </summary>
        protected PartPlate[] Findplates(Frame brace, Frame[] mainframes)
        {
            if (brace == null || mainframes == null)
                return new PartPlate[0];
            return brace.StructureElementDetails
                .Where(d => mainframes.Any(m => m != null && m.StructureElementDetails.Contains(d)))
                .SelectMany(d => d.JointParts).OfType<PartPlate>().ToArray();
        }

        /// <summary>
        /// The defaults every connection has (the base's own defaults).
        /// </summary>
        protected void SetDefaultsBase()
        {
            base.SetDefaults();
        }
    }
}
