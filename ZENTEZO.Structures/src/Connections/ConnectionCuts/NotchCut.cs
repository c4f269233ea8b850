using System.Linq;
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

        /// <summary>
        /// The notched member takes the notch among its cuts.
        /// </summary>
        internal override void AddCutToConnectedElements()
        {
            frame_main?.AddCut(this);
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
            AddCutToConnectedElements();
        }
        protected override void UpdateInner()
        {
        }
        /// <summary>
        /// The notch of the cutting member's section along its axes; none for other sections.
        /// </summary>
        public override SolidCutShape GetSolidCutShape()
        {
            var x = frame_cutting.DirectionX.Normalize();
            if (frame_cutting.Section is WideFlangeSection wf)
                return create_I_cut(wf, x, frame_cutting.DirectionY, frame_cutting.DirectionZ);
            if (frame_cutting.Section is ChannelSection ch)
                return create_C_cut(ch, x, frame_cutting.DirectionY, frame_cutting.DirectionZ);
            return null;
        }

        /// <summary>
        /// The notch of an I: its flanges (b wide, tf + r1 deep from their outer faces) and its web
        /// between them (axis2 across the flanges, axis3 along the depth), drawn along axis1 across
        /// the notched member (its section's width and height), centred on the joint (the point of
        /// the cutting member's axis nearest the notched member's end). KenarOfset is
        /// the flange's reach past the web face, DuseyOfset the notch's depth.
        /// </summary>
        public SolidCutShape create_I_cut(WideFlangeSection wf, Vector3d axis1, Vector3d axis2, Vector3d axis3)
        {
            kenarofset = (wf.b - wf.tw) / 2;
            duseyofset = wf.tf + wf.r1;
            double hb = wf.b / 2, hh = wf.h / 2, hw = wf.tw / 2, fi = hh - duseyofset;
            return createcut(axis1, axis2, axis3, new[] { (-hb, -hh), (hb, -hh), (hb, -fi), (hw, -fi), (hw, fi), (hb, fi), (hb, hh), (-hb, hh), (-hb, fi), (-hw, fi), (-hw, -fi), (-hb, -fi) });
        }

        /// <summary>
        /// As create_I_cut for a channel, its web on the axis2 side opposite its flanges' tips (the
        /// section centred on its bounding box).
        /// </summary>
        public SolidCutShape create_C_cut(ChannelSection ch, Vector3d axis1, Vector3d axis2, Vector3d axis3)
        {
            kenarofset = ch.b - ch.tw;
            duseyofset = ch.tf + ch.r1;
            double hb = ch.b / 2, hh = ch.h / 2, hw = -hb + ch.tw, fi = hh - duseyofset;
            return createcut(axis1, axis2, axis3, new[] { (-hb, -hh), (hb, -hh), (hb, -fi), (hw, -fi), (hw, fi), (hb, fi), (hb, hh), (-hb, hh) });
        }

        private SolidCutShape createcut(Vector3d axis1, Vector3d axis2, Vector3d axis3, (double u, double v)[] outline)
        {
            var end = frame_cutting.DistanceToAxis(frame_main.DrawStart) <= frame_cutting.DistanceToAxis(frame_main.DrawEnd) ? frame_main.DrawStart : frame_main.DrawEnd;
            var joint = frame_cutting.DrawStart + axis1 * axis1.Dot(end - frame_cutting.DrawStart);
            var bound = frame_main.Section.GetBound();
            double length = bound.Width + bound.Height;
            var start = joint - axis1 * (length / 2);
            return new SolidCutShape(outline.Select(p => start + axis2 * p.u + axis3 * p.v).ToArray(), axis1, length);
        }

        protected override bool? CalculateContitionalVisibleinner()
        {
            return base.CalculateContitionalVisibleinner();
        }

        public override SolidL.Solid[] GetCutSolid(ModelSolidOption option)
        {
            var shape = GetSolidCutShape();
            return shape == null ? new SolidL.Solid[0] : new[] { shape.GetSolid() };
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
