/*
 * Abstract base of the one-sided brace connections. It holds the main frames the braces bear on
 * and the braces themselves. CreateConnection stores both, makes the braces the connection frames,
 * and creates the connection over the main frames followed by the braces; the single-frame
 * overload wraps its frame in an array. The FEM model pins the braces to each main frame, and
 * import passes constructor parameters through AssignConnectionCreaterParameters.
 */
using System.Linq;
using System.Numerics;
using ZENTEZO.Numerics;
using ZENTEZO.Serialization;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.Connections.ConnectionParts.BraceGussets;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.FemModels;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;
using UnitConversionLib;

namespace ZENTEZO.Structures.Connections.Brace
{
    public abstract partial class ConnectionBraceBase : Connection
    {
        #region Properties


        public Frame[] mainFrame { get; set; }
        public Frame[] SubFrame { get; set; }

        #endregion


        public ConnectionBraceBase() : base()
        {

        }

        /// <summary>
        /// Any detail may copy this one's properties.
        /// </summary>
        public override bool CanDetailPropertyCopyOther(DetailBase targetdetail)
        {
            return true;
        }
        #region Creation

        public void CreateConnection(Frame mainframe, params Frame[] subframe)
        {
            CreateConnection(new Frame[] { mainframe }, subframe);

        }

        /// <summary>
        /// Main frames come first in the frame list passed to the base, then the braces.
        /// </summary>
        public void CreateConnection(Frame[] mainframe, params Frame[] subframe)
        {
            mainFrame = mainframe;
            ConnectionFrame = SubFrame = subframe;
            base.CreateConnection(mainframe.Concat(subframe).ToArray());

        }
        #endregion


        #region Import

        public override ConnectionCreaterParameterBase[] GetConstructorparameter()
        {
            // Only the main frames are exported.
            return new ConnectionCreaterParameterBase[] { new CustomConnectorParameterBase(mainFrame) };
        }

        public override bool CreateWithConcturcutionparameters(ConnectionCreaterParameterBase[] parameters)
        {
            AssignConnectionCreaterParameters(parameters);
            return true;
        }

        #endregion

        public override string ConnectionType => "Brace-Connection-Base-p2";

        protected override FemModels.ConnectionFemModelInfo GetFemModelInfoInner()
        {
            // Braces are pinned to the members they bear on.
            var info = new FemModels.ConnectionFemModelInfo();
            // Null main or brace arrays count as empty, so an unbuilt connection gives an empty
            // model.
            foreach (var main in mainFrame ?? new Frame[0])
                info.AddFemConnectionConstarint(CreateFemModelInfo(main, true, SubFrame ?? new Frame[0]).ForceConnectInfos);
            return info;
        }
    }


}
