/*
 * Shared base for joints where one steel column meets two steel beams. It holds the column and
 * both beams and wires them into the connection before any part is laid. CreateConnection must run
 * before the parts exist: it stores the three members, registers them through
 * SetConnectionStructureElements, and only then calls SetParts, whose part builders read them. The
 * analysis model is built from the same three members, and a boolean chooses between the two
 * helper variants.
 */
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.FemModels;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.Connections.ConnectionCuts;
using ZENTEZO.Graphics;
using System.Windows.Media.Media3D;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;
using ZENTEZO.Structures.Connections.ConnectionParts.Gussets;
using ZENTEZO.Structures.Connections.ConnectionParts.SplicePlates;
using ZENTEZO.Structures.Connections.ConnectionParts.Stiffeners;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors.BoltProperties;

namespace ZENTEZO.Structures.Connections.DoubleBeamColumn
{
    /// <summary>
    /// çift kirişli birleşim oluşturmak için kullanılan temel sınıftır. 
    /// </summary>
    public abstract partial class ConnectionDoubleBeamColumnBase : Connection
    {
        #region  constructors

        public ConnectionDoubleBeamColumnBase() : base()
        {

        }

        #endregion

        #region override methods


       
        /// <summary>
        /// Reports the runtime type's name, so each derived joint is identified by its own class
        /// name without overriding this.
        /// </summary>
        public override string ConnectionType { get { return this.GetType().Name; } }

 
        #endregion

        #region 3dModel

        public override void CreateSampleConnection()
        {
        }


        public override ConnectionCreaterParameterBase[] GetConstructorparameter()
        {
            // Exposes a single parameter set, the connection's summary parameters.
            // CreateWithConcturcutionparameters below ignores what it receives and reports
            // success.
            return new SummaryParameters[] {
                this.Parameters.SummaryParameters
            };
        }

        /// <summary>
        /// Assigns the column and the two beams, the connection's members, then lays the parts,
        /// which read them.
        /// </summary>
        public void CreateConnection(SteelColumn column, SteelBeam beam1, SteelBeam beam2)
        {
            this.Column = column;
            this.Beam1 = beam1;
            this.Beam2 = beam2;
            SetConnectionStructureElements(column, beam1, beam2);
            SetParts();
        }

        public override bool CreateWithConcturcutionparameters(ConnectionCreaterParameterBase[] parameters)
        {
            return true;
        }


        #endregion

        #region member

        public SteelBeam Beam1 { get; set; }
        public SteelBeam Beam2 { get; set; }
        public SteelColumn Column { get; set; }


        #endregion

        #region methods
        /// <summary>
        /// The beams are held rigidly unless the family joins them by their webs alone.
        /// </summary>
        protected override ConnectionFemModelInfo GetFemModelInfoInner()
        {
            return createfemmodelankastre();
        }
        /// <summary>
        /// The two helpers differ only in the flag passed to CreateFemModelInfo: false here and
        /// true in createfemmodelmafsallı. The column always comes first, and Beam1 comes before
        /// Beam2.
        /// </summary>
        protected ConnectionFemModelInfo createfemmodelankastre()
        {
            return CreateFemModelInfo(Column, false, Beam1, Beam2);
        }
        protected ConnectionFemModelInfo createfemmodelmafsallı()
        {
            return CreateFemModelInfo(Column, true, Beam1, Beam2);
        }




        #endregion

    }
}
