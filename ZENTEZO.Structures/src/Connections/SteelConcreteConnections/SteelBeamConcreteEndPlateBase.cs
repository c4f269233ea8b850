/*
 * Base for beam-to-concrete end plate joints, where the concrete member is an IAncharableObject
 * rather than a Frame. CreateWithConcturcutionparameters applies the picked parameters, builds the
 * connection from Beam and ConcreteElement and then sets the defaults. The derived joints in this
 * folder lay their plates, anchors and cuts in SetPartsInner.
 */
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureElements.Foundation;
using ZENTEZO.Structures.Connections.Connectors;

using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;
using ZENTEZO.Structures.Connections.ConnectionCuts;
using ZENTEZO.Structures.Connections.ConnectionParts.Gussets;
using ZENTEZO.Structures.FemModels;
using System.Runtime.CompilerServices;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Numerics;
using ZENTEZO.Structures.StructureElements;

namespace ZENTEZO.Structures.Connections.SteelConcreteConnections
{
    public abstract partial class SteelBeamConcreteEndPlateBase : Connection
    {
        public Frame Beam { get; set; }
        public IAncharableObject ConcreteElement { get; set; }

        /// <summary>
        /// Both properties are set before the parts are made, the beam and the concrete element
        /// the connection's members (the beam's end in it is the one at the concrete). The
        /// concrete element joins the edit objects only after the beam connection exists.
        /// </summary>
        public void CreateConnection(IAncharableObject concreteelement, Frame beam)
        {

            this.ConcreteElement = concreteelement;
            this.Beam = beam;

            // The beam and the concrete element's StructureElement are registered as the
            // connection's elements before the parameterless base.CreateConnection runs. The
            // concrete element itself, not its StructureElement, is what goes into
            // ConnectedEditObjects.
            SetConnectionStructureElements(beam, concreteelement.StructureElement);
            base.CreateConnection();
            base.ConnectedEditObjects.Add(this.ConcreteElement);


        }

        public override string ConnectionType { get { return this.GetType().ToString(); } }

        // Create Sampel connection
        public override void CreateSampleConnection()
        {

        }

        public override ConnectionCreaterParameterBase[] GetConstructorparameter()
        {


            // The same six entries as in SteelBeamConcreteConenctionBase: copy and selector
            // parameters, a part picker labelled for Beam and ConcreteElement, a single-part
            // picker that includes anchorable parts, and pickers bound to the Beam and
            // ConcreteElement properties.
            ConnectionCreaterParameterBase[] parameters = new ConnectionCreaterParameterBase[6] {


new CopyClassesParameter(),
new CurrentSelector(),

new SelectPartOnObject()
{
Labels=new object[3] { "", "Beam" , "ConcreteElement"},
DefaultValue="Selecte Parts."
},


new SelectSinglePartParameter()
{
Label="SelectGetPart",
DefaultValue="Select Column Element",
IncludeAnchorable=true,

},

ConnectionCreaterParameterBase.ToSelectSinglePartParameter(() => this.Beam),
ConnectionCreaterParameterBase.ToSelectSinglePartParameter(() => this.ConcreteElement )
};


            return parameters;
        }

        public override bool CreateWithConcturcutionparameters(ConnectionCreaterParameterBase[] parameters)
        {

            // The order is PreSetDefaults, then the parameters, then CreateConnection with the
            // Beam and ConcreteElement values they leave, then SetDefaults and PostSetDefaults.
            // Unlike the Frame-based base, CreateConnection is called without a check on
            // ConcreteElement, and the result is always true.
            this.PreSetDefaults();

            this.SetConstructionPropeties(parameters);


            this.CreateConnection(concreteelement: this.ConcreteElement, beam: this.Beam);


            this.SetDefaults();
            this.PostSetDefaults();




            return true;
        }

        protected override ZENTEZO.Structures.FemModels.ConnectionFemModelInfo GetFemModelInfoInner()
        {
            return null;
        }

    }

}
