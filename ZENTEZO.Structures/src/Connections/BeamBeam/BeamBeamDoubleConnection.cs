using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.FemModels;
using ZENTEZO.Structures.StructureElements.Frames;
using System;

namespace ZENTEZO.Structures.Connections.BeamBeam
{
    /// <summary>
    /// Base for types where one main beam takes two secondary beams. The main beam may be any
    /// Frame, but both secondary beams must be SteelBeam.
    /// </summary>
    public abstract partial class BeamBeamDoubleConnection : Connection
    {
        public BeamBeamDoubleConnection():base()
        {


        }
       

        public override ConnectionCreaterParameterBase[] GetConstructorparameter()
        {
            return null;
        }
        public override bool CreateWithConcturcutionparameters(ConnectionCreaterParameterBase[] parameters)
        {
            return true;
        }



        /// <summary>
        /// All three beams are stored before the joint check, so they remain set even when
        /// SubBeam1 does not stand on the main beam.
        /// </summary>
        public void CreateConnection(Frame anabeam,
            SteelBeam beam1, SteelBeam beam2)
        {
            this.MainBeam = anabeam;
            this.SubBeam1 = beam1;
            this.SubBeam2 = beam2;
            // When no end of SubBeam1 stands on the main beam's axis (at its end or mid-span),
            // base.CreateConnection is skipped.
            if (MainBeam.DistanceToAxis(SubBeam1.I.Point) > 10 && MainBeam.DistanceToAxis(SubBeam1.J.Point) > 10)
            {
                return;
            }
            Base = MainBeam;
            base.CreateConnection(MainBeam, SubBeam1, SubBeam2);
        }

        /// <summary>
        /// The main beam (Frame1) and the first secondary beam (Frame2), and their sections'
        /// sizes.
        /// </summary>
        public Frame Frame1 => MainBeam;

        public Frame Frame2 => SubBeam1;

        public FrameProfileDetails Profile1 => new FrameProfileDetails(MainBeam?.Section);

        public FrameProfileDetails Profile2 => new FrameProfileDetails(SubBeam1?.Section);

        public SteelBeam SubBeam1
        {
            get; set;
        }
        public SteelBeam SubBeam2
        {
            get; set;
        }

        public Frame MainBeam
        {
            get; set;
        }

       

        /// <summary>
        /// This differs from "Beam-Beam" in BeamBeamConnection, so double and single types report
        /// distinct type strings.
        /// </summary>
        public override string ConnectionType
        {
            get { return "Beam-Beam-Double"; }
        }

        /// <summary>
        /// Unlike BeamBeamConnection, this does not call base.CreateSampleConnection. MainBeam and
        /// SubBeam1 must be set, or the end access throws.
        /// </summary>
        public override void CreateSampleConnection()
        {
            FrameEnd e1 = null, e2 = null;
            if (MainBeam.I.Equals(SubBeam1.I, 10) || MainBeam.I.Equals(SubBeam1.J, 10))
            {
                e1 = MainBeam.J;
                e2 = MainBeam.I;
            }
            else if (MainBeam.J.Equals(SubBeam1.I, 10) || MainBeam.J.Equals(SubBeam1.J, 10))
            {
                e1 = MainBeam.I;
                e2 = MainBeam.J;
            }
            if (e1 == null || e2 == null)
            {
                return;
            }
          
        }

        #region femModel
        /// <summary>
        /// The secondary beams are held rigidly unless the family joins them by their webs alone.
        /// </summary>
        protected override ConnectionFemModelInfo GetFemModelInfoInner()
        {
            return createfemmodelankastre();
        }

        protected ConnectionFemModelInfo createfemmodelankastre()
        {
            return CreateFemModelInfo(MainBeam, false, SubBeam1, SubBeam2);
        }

        protected ConnectionFemModelInfo createfemmodelmafsallı()
        {
            return CreateFemModelInfo(MainBeam, true, SubBeam1, SubBeam2);
        }
        #endregion


    }
}
