using ZENTEZO.Graphics.Drawing.Entities;
using Drawing.Entities;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.FrameSections.SingleSections;
using ZENTEZO.Structures.Models;
using ZENTEZO.Structures.StructureElements.Frames;
using System;
using System.Xml.Serialization;

namespace ZENTEZO.Structures.Connections.ConnectionCuts
{
    /// <summary>
    /// Notch between a main frame and a cutting frame, placed by a CutBeambeamDock.
    /// </summary>
    public class NotchCut:CutSolid
    {
        private float kenarofset;
        private float duseyofset;
        private Frame framemain;
        private Frame framecutting;
        private CutBeambeamDock cutdock;
        /// <summary>
        /// Read-only to callers because assigning this property always throws.
        /// </summary>
        public float KenarOfset { get {
    return kenarofset;
} 
            set
            {
                throw new Exception("Read Only");
            }
        
        }
        /// <summary>
        /// Read-only to callers because assigning this property always throws.
        /// </summary>
        public float DuseyOfset {
    get {
    return duseyofset;
} 
            set
            {
                throw new Exception("Read Only");
            }
        
        }
        /// <summary>
        /// This constructor leaves both frames and the dock null. They must be set through the
        /// properties before CreateInner runs.
        /// </summary>
        internal NotchCut() { }
        public NotchCut( Frame frame_main, Frame frame_cutting, CutBeambeamDock dock) : base()
        {
            this.frame_main = frame_main;
            this.frame_cutting = frame_cutting;
            this.dock = dock;
        }

        public Frame frame_main { get => framemain; set => framemain = value; }
        public Frame frame_cutting { get => framecutting; set => framecutting = value; }
        public CutBeambeamDock dock { get => cutdock; set => cutdock = value; }

        internal override void AddCutToConnectedElements()
        {

        }

        public override bool IsEnableForFrameGraphicPoints(Frame frame)
        {
            return true;
        }

        public override Entity[] CreateCutEntities()
        {
            return null;
        }


        protected override void CreateInner()
        {


            // Argument order matters: frame_cutting goes first and frame_main second.
            // SolidCutMultiFrames passes each of its other frames and the main frame in the same
            // order.
            CutFrame(frame_cutting, frame_main);

            AddConnectedElement(frame_cutting);
            AddConnectedElement(frame_main);
        }
        protected override void UpdateInner()
        {
        }
        public override SolidCutShape GetSolidCutShape()
        {
            return null;

        }

        public SolidCutShape create_I_cut(WideFlangeSection wf, Vector3d axis1, Vector3d axis2, Vector3d axis3)
        {
           
            return null;
        }

        public SolidCutShape create_C_cut(ChannelSection ch, Vector3d axis1, Vector3d axis2, Vector3d axis3)
        {
           
            return null;
        }

        protected override bool? CalculateContitionalVisibleinner()
        {
            return base.CalculateContitionalVisibleinner();
        }

        public override SolidL.Solid[] GetCutSolid(ModelSolidOption option)
        {
            return new SolidL.Solid[0];
        }
        public override SolidL.SolidBrep[] GetCutBrepSolid(ModelSolidOption option)
        {
            return null;
        }

        public override ConnectionElement CreateCopy()
        {
            return null;
        }
    }
}
