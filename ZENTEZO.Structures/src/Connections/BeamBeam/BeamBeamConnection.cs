using ZENTEZO.Structures.Connections.ConnectionCuts;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.FemModels;
using ZENTEZO.Structures.StructureElements.Frames;
using System;

namespace ZENTEZO.Structures.Connections.BeamBeam
{
    /// <summary>
    /// Base for types that join one main beam to one secondary beam. The joint is the end of
    /// SubBeam that stands on the main beam's axis (at its end or mid-span), within 10.
    /// </summary>
    public abstract partial class BeamBeamConnection: Connection
    {
        public BeamBeamConnection()
        {
            
        }
    

        public override string ConnectionType
        {
            // This differs from "Beam-Beam-Double" in BeamBeamDoubleConnection, so single and
            // double types report distinct type strings.
            get { return "Beam-Beam"; }
        }



        /// <summary>
        /// Both beams are assigned before the joint check, so they stay set even when no end of
        /// SubBeam stands on the main beam and nothing is built. A null beam throws at the first
        /// end access.
        /// </summary>
        public void CreateConnection(Frame anabeam,
            Frame beam)
        {
            this.MainBeam = anabeam;
            this.SubBeam = beam;
            if (MainBeam.DistanceToAxis(SubBeam.I.Point) > 10 && MainBeam.DistanceToAxis(SubBeam.J.Point) > 10)
            {
                return;
            }
            Base = SubBeam; // the supported beam, as the column-beam joints' beam (ConnectionColumnToBeamMid)
            base.CreateConnection(MainBeam, SubBeam);
        }

        public Frame  SubBeam
        {
            get; set;
        }


        public Frame MainBeam
        {
            get; set;
        }

        /// <summary>
        /// MainBeam and SubBeam must be set first; if either is null, the end access throws.
        /// </summary>
        public override ConnectionCreaterParameterBase[] GetConstructorparameter()
        {
            FrameEnd e1 = null, e2 = null;
            if (MainBeam.I.Equals(SubBeam.I,10 )|| MainBeam.I.Equals(SubBeam.J,10))
            {
                e1 = MainBeam.J;
                e2 = MainBeam.I;
            }
            else if (MainBeam.J.Equals(SubBeam.I, 10) || MainBeam.J.Equals(SubBeam.J, 10))
            {
                e1 = MainBeam.I;
                e2 = MainBeam.J; 
            }
            if (e1 == null || e2 == null)
            {
                return null;
            }
            return null;
        }

        public override bool CreateWithConcturcutionparameters(ConnectionCreaterParameterBase[] parameters)
        {
            return true;
        }

        public override void CreateSampleConnection()
        {
            // The Connection sample setup runs before the joint check. It therefore runs even when
            // the beams share no end.
            base.CreateSampleConnection();


            FrameEnd e1 = null, e2 = null;
            if (MainBeam.I.Equals(SubBeam.I, 10) || MainBeam.I.Equals(SubBeam.J, 10))
            {
                e1 = MainBeam.J;
                e2 = MainBeam.I;
            }
            else if (MainBeam.J.Equals(SubBeam.I, 10) || MainBeam.J.Equals(SubBeam.J, 10))
            {
                e1 = MainBeam.I;
                e2 = MainBeam.J;
            }
            if (e1 == null || e2 == null)
            {
                return;
            }
              
        }

        /// <summary>
        /// The secondary beam is held rigidly unless its family joins it by its web alone.
        /// </summary>
        protected override ConnectionFemModelInfo GetFemModelInfoInner()
        {
           return createfemmodelankastre();
        }

        protected ConnectionFemModelInfo createfemmodelankastre()
        {
            return CreateFemModelInfo(MainBeam, false, SubBeam);
        }

        protected ConnectionFemModelInfo createfemmodelmafsallı()
        {
            return CreateFemModelInfo(MainBeam, true, SubBeam);
        }
    }
}
