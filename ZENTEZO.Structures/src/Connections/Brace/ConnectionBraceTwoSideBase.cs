/*
 * Abstract base of brace connections with braces on two sides of the main frames. CreateConnection
 * stores the main frames and both brace groups and then calls SetParts directly; the single-frame
 * overload wraps its frame in an array. Import exports and reads all three arrays, and the FEM
 * model pins both sides' braces to each main frame.
 */
using System.Numerics;
using CoreApi;
using ZENTEZO.Serialization;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.Connections.ConnectionParts.BraceGussets;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.FemModels;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;
using System.Linq;
using UnitConversionLib;

namespace ZENTEZO.Structures.Connections.Brace
{
    public abstract partial class ConnectionBraceTwoSideBase : Connection
    {
        #region Properties


        public Frame[] mainFrame { get; set; }
        public Frame[] SubFrame1 { get; set; }
        public Frame[] SubFrame2 { get; set; }

       #endregion


        public ConnectionBraceTwoSideBase() : base()
        {

        }

        #region Creation

        public void CreateConnection(Frame mainframe, Frame[] subframe1, Frame[] subframe2)
        {
            CreateConnection(new Frame[] { mainframe }, subframe1, subframe2);

       

           

        }

        public void CreateConnection(Frame[] mainframe, Frame[] subframe1, Frame[] subframe2)
        {

            mainFrame = mainframe;
            // ConnectionFrame is assigned twice and ends up as the second side's braces.
            ConnectionFrame = SubFrame1 = subframe1;
            ConnectionFrame = SubFrame2 = subframe2;

            // Unlike the one-sided base, nothing goes through the base's CreateConnection;
            // SetParts runs directly.
            SetParts();

        }


        #endregion


        #region Import

        public override ConnectionCreaterParameterBase[] GetConstructorparameter()
        {
            // All three arrays are exported, in the order main, side one, side two.
            return new ConnectionCreaterParameterBase[] { new CustomConnectorParameterBase(mainFrame, SubFrame1, SubFrame2) };
        }

        public override bool CreateWithConcturcutionparameters(ConnectionCreaterParameterBase[] parameters)
        {
            AssignConnectionCreaterParameters(parameters);
            return true;
        }

        #endregion

        public override string ConnectionType => "Brace-Connection-TwoSideBase-p2";
        protected override FemModels.ConnectionFemModelInfo GetFemModelInfoInner()
        {
            // Braces are pinned to the members they bear on.
            var info = new FemModels.ConnectionFemModelInfo();
            // Both sides' braces are pinned to each main frame, and null arrays count as empty.
            foreach (var main in mainFrame ?? new Frame[0])
                info.AddFemConnectionConstarint(CreateFemModelInfo(main, true, (SubFrame1 ?? new Frame[0]).Concat(SubFrame2 ?? new Frame[0]).ToArray()).ForceConnectInfos);
            return info;
        }
    }
}
