/*
 * Base for beam-to-concrete connections whose two members, Beam and ConcreteElement, are both
 * Frames. GetConstructorparameter gives the editor its pickers. CreateWithConcturcutionparameters
 * applies the picked values, then builds the connection on Beam and adds ConcreteElement to the
 * edited objects.
 */
using ZENTEZO.Numerics;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections.SteelConcreteConnections
{

    public abstract partial class SteelBeamConcreteConenctionBase : Connection
    {
        public Frame Beam { get; set; }
        public Frame ConcreteElement { get; set; }

        /// <summary>
        /// Both members are stored before base.CreateConnection(beam) runs. ConcreteElement joins
        /// ConnectedEditObjects and gets its report paragraph only after that.
        /// </summary>
        public void CreateConnection(Frame concreteelement, Frame beam)
        {

            this.ConcreteElement = concreteelement;
            this.Beam = beam;

            base.CreateConnection(beam);
            base.ConnectedEditObjects.Add(this.ConcreteElement);
            this.ConcreteElement.AddReportParagraph("ConcreteElement");

        }

        public override string ConnectionType { get { return this.GetType().ToString(); } }

        // Create Sampel connection
        public override void CreateSampleConnection()
        {


        }



        public override ConnectionCreaterParameterBase[] GetConstructorparameter()
        {


            // Six entries: the copy and selector parameters, a part picker labelled for Beam and
            // ConcreteElement, a single-part picker that also offers anchorable parts, and two
            // pickers bound to the Beam and ConcreteElement properties.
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

            this.PreSetDefaults();
            this.SetConstructionPropeties(parameters);

            // If ConcreteElement is still null once the parameters are applied, no connection is
            // made and no defaults are set. The method returns true in either case.
            if (this.ConcreteElement != null)
            {


                this.CreateConnection(concreteelement: this.ConcreteElement, beam: this.Beam);


                this.SetDefaults();
                this.PostSetDefaults();


            }
            return true;
        }

        protected override ZENTEZO.Structures.FemModels.ConnectionFemModelInfo GetFemModelInfoInner()
        {

            return null;
        }

        protected ZENTEZO.Structures.FemModels.ConnectionFemModelInfo createfemmodelankastre()
        {
            return null;
        }

        protected ZENTEZO.Structures.FemModels.ConnectionFemModelInfo createfemmodelmafsallı()
        {
            return null;
        }



    }

}
