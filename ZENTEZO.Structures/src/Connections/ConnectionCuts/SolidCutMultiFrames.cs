/*
 * Cuts one main frame by the planes of a set of other frames, and registers itself with the parent
 * detail when constructed. Creating or updating runs CutFrame for each other frame against the
 * main frame. The cut shape collects one part per other frame from its plane data. The solid or
 * B-rep tool is built from that shape, bounded by the main frame's shape when UseFrameBoundModel
 * is set. Both property setters raise a change only when the value really changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Graphics;
using Drawing.Entities;
using ZENTEZO.Structures.Models;
using ZENTEZO.SolidL;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections.ConnectionCuts
{


    public class SolidCutMultiFrames:CutSolid
    {
        private Frame mainframe;
        private Frame[] otherframes;

        /// <summary>
        /// Chooses whether the tool is clipped to frame_main's bounding shape or built without it.
        /// </summary>
        public bool UseFrameBoundModel;

        public SolidCutMultiFrames( Frame frame_main, Frame[] otherframes,DetailBase parentdetail) : base()
        {
            mainframe = (Frame)frame_main;
            this.otherframes = otherframes;
            // A null detail skips the registration.
            parentdetail?.AddBuildInChild(this);
        }

        internal override void AddCutToConnectedElements()
        {
            // The main frame gets the cut added to its own cuts, while the other frames are only
            // connected.
            AddConnectedElement(frame_main);
            frame_main.AddCut(this);

            foreach (var item in OtherFrames)
            {
                AddConnectedElement(item);
            }
        }

        protected override void CreateInner()
        {
            foreach (var item in OtherFrames)
            {
                CutFrame(item, frame_main);
            }
        }
        protected override void UpdateInner()
        {
            foreach (var item in OtherFrames)
            {
                CutFrame(item, frame_main);
            }
        }
        /// <summary>
        /// Assigning the same frame reference is ignored, so no change notice is raised.
        /// </summary>
        public Frame frame_main { get => mainframe; set 
            
            {
                if (mainframe==value)
                {
                    return;
                }
                mainframe = value;

                OnProperyChanged();
            }
            
            }
        public Frame[] OtherFrames { get => otherframes; set
            {

                // The same array, or two arrays with equal elements in the same order, count as no
                // change. Setting null, or replacing a null array, raises a change.
                if (otherframes == value || (otherframes != null && value != null && value.SequenceEqual(otherframes)))
                {
                    return;
                }
                otherframes = value; OnProperyChanged();
            }
        }

        public override SolidCutShape GetSolidCutShape()
        {
            List<SolidCutItem> sl = new List<SolidCutItem>();

            foreach (var item in OtherFrames)
            {
                var e = item.ElementPlaneData;
                var g1 = e.Item1;
                var g2 = e.Item3;
                sl.Add(new SolidCutPart(g1,g2));

            }


            return new SolidCutShape(sl);
        }

        public override Solid[] GetCutSolid(ModelSolidOption option)
        {
            var pl = GetSolidCutShape();

            List<Solid> culist = new List<Solid>();
            // In both branches the visibility check on frame_main decides, and a hidden main frame
            // gives an empty array.
            if (UseFrameBoundModel)
            {
                if (ConIfVisibleToFrame(frame_main))
                {
                    Solid sl = pl.GetSolid(frame_main.GetBoundingShape(), option);

                    culist.Add(sl);
                }
            }
            else
            {

                if (ConIfVisibleToFrame(frame_main))
                {
                    var sl = pl.GetSolid(false, option);

                    culist.Add(sl);
                }
            }

            return culist.ToArray();
        }
        /// <summary>
        /// Uses the same branching as GetCutSolid but produces B-rep bodies.
        /// </summary>
        public override SolidL.SolidBrep[] GetCutBrepSolid(ModelSolidOption option)
        {
            var pl = GetSolidCutShape();

            List<SolidL.SolidBrep> culist = new List<SolidL.SolidBrep>();
            if (UseFrameBoundModel)
            {
                if (ConIfVisibleToFrame(frame_main))
                {
                    SolidL.SolidBrep sl = pl.GetBrep(frame_main.GetBoundingShape(), option);

                    culist.Add(sl);
                }
            }
            else
            {

                if (ConIfVisibleToFrame(frame_main))
                {
                    var sl = pl.GetBrep(false, option);

                    culist.Add(sl);
                }
            }

            return culist.ToArray();
        }

        /// <summary>
        /// The copy shares the frame references and registers itself with the same parent detail.
        /// Only UseFrameBoundModel is carried over besides them.
        /// </summary>
        public override ConnectionElement CreateCopy()
        {
            SolidCutMultiFrames fds = new SolidCutMultiFrames(frame_main, OtherFrames, ParentDetail);
            fds.UseFrameBoundModel = UseFrameBoundModel;
            return fds;
        }


        
    }
}
