/*
 * Builds a joint where one frame's end is cut and welded against the web of a main frame.
 * CreateConnection, or the parameter path that takes the first frame of each slot, stores Main and
 * WeldedEndFrame and then hands both frames to the base CreateConnection. SetPartsInner attaches a
 * stiffener plate, taken from the connection's memory, to both frames and builds an end cut at the
 * start of a clone of the welded frame. CreateSampleConnection builds a demo joint from clones of
 * the current frames, and no FEM model info is returned.
 */
using ZENTEZO.Structures.CloningAndCopying;
using ZENTEZO.Structures.Connections.Connectors;
using ZENTEZO.Structures.Connections.Connectors.Welds;
using ZENTEZO.Structures.Connections.ConnectionCuts;
using ZENTEZO.Structures.FemModels;
using ZENTEZO.Structures.StructureElements.Frames;
using System;
using System.Linq;
using ZENTEZO.Structures.Connections.ConnectionParts.Stiffeners;
using ZENTEZO.Structures.Connections.PurlinConnections;

namespace ZENTEZO.Structures.Connections.GeneralConnection
{
    /// <summary>
    /// Birleşim to web of main element with weld from the sub.
    /// </summary>
    public partial class CutWeldConnection2 : Connection
    {
        //Constructor
        public CutWeldConnection2() { }

        //Properties
        public override string ConnectionType
        {
            // Type key returned for every instance, separate from the display Name set in
            // CreateConnection.
            get { return "Cut_Weld_To_Web"; }
        }

        //Methods
        public override void CreateSampleConnection()
        {
            // Get sample main
            var main = (Frame)CloningAndCopyingBase.GetClonedObject(this.Main);
            // Both ends get the same Euler angles (0, 0, π/2), so the sample main frame is rolled
            // a quarter turn along its whole length in the local basis.
            main.CoordinateSystem = SpatialBasis.local;
            main.StartEulerAngles = new Euler(0, 0, Math.PI / 2);
            main.EndEulerAngles = new Euler(0, 0, Math.PI / 2);
            // Points are brought into this connection's local basis before their Y is zeroed, so
            // the sample lies in the local XZ plane, with the end fixed at X = 500.
            main.StartPoint = main.StartPoint.To(SpatialBasis.local, this);
            main.EndPoint = main.EndPoint.To(SpatialBasis.local, this);
            main.StartPoint = new Point3d(main.StartPoint.X, 0, main.StartPoint.Z);
            main.EndPoint = new Point3d(500, 0, main.EndPoint.Z);

            // Get sample welded end
            var welded = (Frame)CloningAndCopyingBase.GetClonedObject(this.WeldedEndFrame);
            // The welded frame starts at the main frame's start X with Y = 0 and keeps its own Z,
            // so it meets the sample main frame's line in the same plane.
            welded.StartPoint = new Point3d(main.StartPoint.X, 0, welded.StartPoint.Z);           

            // Create the connection
            this.CreateConnection(main, welded);
        }
        /// <summary>
        /// Main and WeldedEndFrame are set before the base call so they are in place for anything
        /// it runs; the name is set afterward.
        /// </summary>
        public void CreateConnection(Frame main, Frame sub)
        {
            Main = main;
            WeldedEndFrame = sub;
            CreateConnection(new Frame[] { main, sub });
            Name = "Cut Weld to Web Connection";
        }
        public override ConnectionCreaterParameterBase[] GetConstructorparameter()
        {
            return new ConnectionCreaterParameterBase[]
            {
                new ConnectionCreaterParameterElement("Main","Main frame element for connection","Frame", "Frame of connection", ConnectionCreaterParameterBase.Condition.RequiredOnce)
                {
                Type = ConnectionCreaterParameterElement.ConAttachedElementType.Frame,
                },

                new ConnectionCreaterParameterElement("WeldedEndFrame","Weld end frame for connection","Frame", "Frame of connection", ConnectionCreaterParameterBase.Condition.RequiredOnce)
                {
                Type = ConnectionCreaterParameterElement.ConAttachedElementType.Frame,
                },
            };
        }
        /// <summary>
        /// Takes the first frame of each named slot and always returns true.
        /// </summary>
        public override bool CreateWithConcturcutionparameters(ConnectionCreaterParameterBase[] parameters)
        {
            var main = GetFrames("Main", parameters)[0];
            var welded = GetFrames("WeldedEndFrame", parameters)[0];
            this.CreateConnection(main, welded);

            return true;
        }
        public Frame Main { get; set; }
        public Frame WeldedEndFrame { get; set; }
        public Weld Weld { get; set; }
        public override void SetPartsInner()
        {
            // Tranformation of memory model
            createstiffener();

            // Cut at the end
            var sub_new = (Frame)WeldedEndFrame.Clone(null);
            // The cut is made at the clone's start, at the origin, with a right angle; the object
            // is built with this connection and not stored in a field.
            new CutFrameFrameEnd(this, sub_new, Point3d.O, Math.PI / 2, FrameEnds.Start);
        }
        private void createstiffener()
        {
            // The stiffener is looked up by the name of the join type, so a memory entry with that
            // name must exist and be a StiffenerPlate for the cast to hold; it is attached at the
            // main frame's end side (start: false) and at the welded frame's start.
            var stiffener = (StiffenerPlate)this.GetMemoryByName(this.Join.JoinType.ToString());
            stiffener.Attach(this.Main, index: null, start: false);
            stiffener.Attach(this.WeldedEndFrame, index: null, start: true);
        }

        /// <summary>
        /// No FEM model info is given for this joint.
        /// </summary>
        protected override ConnectionFemModelInfo GetFemModelInfoInner()
        {
            return null;
        }
    }
}
