/*
 * Cuts one element with the solid of another element, optionally offset by SolidOfset. When
 * UseFrameHoles is set, creation and update also cut frame holes through CutFrame. GetCutSolid and
 * GetCutBrepSolid choose the cut element's bounding shape in the same three ways: the plain bound
 * model, a model extended at its start and end, or the bare shape. CreateSampleConnection builds a
 * BGCutCover sample from the host connection's type, and CreateCopy copies the public settings
 * onto a new instance.
 */
using Drawing.Entities;
using ZENTEZO.Graphics;
using ZENTEZO.SolidL;
using ZENTEZO.Structures.FrameSections;
using ZENTEZO.Structures.Models;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace ZENTEZO.Structures.Connections.ConnectionCuts
{
    public class SolidCutModel : CutSolid
    {
        private IContainModel solidmodel;
        private IContainModel cutedelement;

        /// <summary>
        /// The public fields are written by an XmlSerializer; the two model references are not,
        /// because their properties carry XmlIgnore and their fields are private.
        /// </summary>
        public bool UseFrameBoundModel;
        public bool UseFrameHoles;
        
        public double FrameModelStartExtend;
        public double FrameModelEndExtend;
        public double SolidOfset;
        /// <summary>
        /// The attribute applies to the SolidModel property below, across the blank line.
        /// </summary>
        [XmlIgnore]

        public IContainModel SolidModel { get => solidmodel; set => solidmodel = value; }
        [XmlIgnore]

        public IContainModel CutedElement { get => cutedelement; set => cutedelement = value; }
       
        /// <summary>
        /// Both fields are still unset here, so both calls receive null; AddCutToConnectedElements
        /// registers the elements later with null checks.
        /// </summary>
        public SolidCutModel():base()
        {
            AddConnectedElement(solidmodel as StructureElement);
            AddConnectedElement(cutedelement as StructureElement);

        }


        public SolidCutModel(IContainModel solidmodel, IContainModel kesilecekeleman) : base()
        {

            this.solidmodel = (IContainModel)solidmodel;
            cutedelement = (IContainModel)kesilecekeleman;

            AddConnectedElement(this.solidmodel as StructureElement);
            AddConnectedElement(cutedelement as StructureElement);
        }

        public override bool IsEnableForFrameGraphicPoints(Frame frame)
        {
            return true;
        }


        public override bool AvaibleForUserConnection()
        {
            return true;
        }

        public override string MenuGroupString()
        {
            return "Cut Element";
        }

        /// <summary>
        /// Both out flags are false on every path that returns. A Fastener host throws, Weld and
        /// BGCutAdvanced hosts each get a BGCutCover, and any other host gets null.
        /// </summary>
        public override DetailBase CreateSampleConnection(out bool showelement,out bool showpart)
        {
           
            
              showelement = false;
            showpart = false;

            CoordinateSystem cs;

            if (HostConnection is Fastener)
            {
                throw new InvalidOperationException("Non Support cut to fastener hole.");
            }
            else if (HostConnection is Weld)
            {
                var wl=(Weld)HostConnection;
                // The sample takes LinkedPart1's profile but the coordinate system of the weld's
                // parent; a parent that is not a Frame makes fmain null.
                var profile1 = wl.LinkedPart1.ElementProfile;

                var fmain = wl.Parent as Frame;
               

                cs = fmain.ElementCoordinateSystem;

                var pr1 = profile1;

                return new BGCutCover(pr1, 20, (fmain,cs.OrigonalL));

            }
            else if (HostConnection is BGCutAdvanced)
            {
                // The main frame comes from the advanced cut's own parent cut, by way of the cut
                // frame's element taken as a Subset.
                var fc = (((BGCutAdvanced)HostConnection).ParentCut.CutFrame.CutedElement as Subset).MainFrame;
                cs = fc.ElementCoordinateSystem;

                var pr1 = fc.ElementProfile;

                return new BGCutCover(pr1, 100, (fc, cs.OrigonalL));
            }

            return null;
        }


        internal override void AddCutToConnectedElements()
        {
            if ((solidmodel as StructureElement) is not null)
            {
                AddConnectedElement((solidmodel as StructureElement));
            }
            if ((cutedelement as StructureElement) is not null)
            {
                AddConnectedElement((cutedelement as StructureElement));
            }
        }

        protected override void CreateInner()
        {
            // Set before the base creation runs.
            NotLoadAndUpdate = true;

            base.CreateInner();

            // UpdateInner repeats this hole cut without calling the base, so both paths re-cut
            // holes whenever UseFrameHoles is set.
            if (UseFrameHoles)
            {
                CutFrame(cutedelement as Frame, solidmodel as Frame, true);
            }

        }
        protected override void UpdateInner()
        {
            if (UseFrameHoles)
            {
                CutFrame(cutedelement as Frame, solidmodel as Frame, true);
            }
        }

        public override SolidCutShape GetSolidCutShape()
        {
            if (solidmodel is not null)
            {
                // SolidOfset is passed along with the model; with no solid model the shape is
                // empty.
                return new SolidCutShape(new SolidCutPart(solidmodel,SolidOfset));

            }
            else
            {
                return new SolidCutShape();
            }
        }

        public override Solid[] GetCutSolid(ModelSolidOption option)
        {
            List<Solid> culist = new List<Solid>();
            var pl = GetSolidCutShape();

            // UseFrameBoundModel wins over the extends. The extends are used only when at least
            // one is nonzero: for example, start 0 and end 50 take the second branch with
            // GetBoundingShape(0, 50). Keep GetCutBrepSolid in step with this choice.
            if (UseFrameBoundModel)
            {
                if (ConIfVisibleToFrame(cutedelement as Frame))
                {
                    Solid sl = pl.GetSolid(cutedelement.GetBoundingShape(),option);

                    culist.Add(sl);
                }
            }
            else if (FrameModelStartExtend!=0||FrameModelEndExtend!=0)
            {
                // This branch checks visibility with the element as a Line, where the other two
                // use it as a Frame.
                if (ConIfVisibleToFrame(cutedelement as Line))
                {
                    Solid sl = pl.GetSolid(cutedelement.GetBoundingShape(FrameModelStartExtend,FrameModelEndExtend),option);

                    culist.Add(sl);
                }
            }
            else
            {

                if (ConIfVisibleToFrame(cutedelement as Frame))
                {
                    var sl = pl.GetSolid(false, option);
                    culist.Add(sl);
                }
            }

            return culist.ToArray();


        }
        /// <summary>
        /// Mirrors GetCutSolid branch for branch but returns B-rep solids through GetBrep.
        /// </summary>
        public override SolidBrep[] GetCutBrepSolid(ModelSolidOption option)
        {
            List<SolidBrep> culist = new List<SolidBrep>();
            var pl = GetSolidCutShape();

            if (UseFrameBoundModel)
            {
                if (ConIfVisibleToFrame(cutedelement as Frame))
                {
                    var sl = pl.GetBrep(cutedelement.GetBoundingShape(), option);
                    culist.Add(sl);
                }
            }
            else if (FrameModelStartExtend != 0 || FrameModelEndExtend != 0)
            {
                if (ConIfVisibleToFrame(cutedelement as Line))
                {
                    var sl = pl.GetBrep(cutedelement.GetBoundingShape(FrameModelStartExtend, FrameModelEndExtend), option);
                    culist.Add(sl);
                }
            }
            else
            {

                if (ConIfVisibleToFrame(cutedelement as Frame))
                {
                    var sl = pl.GetBrep(false, option);
                    culist.Add(sl);
                }
            }

            return culist.ToArray();


        }

        public override ConnectionElement CreateCopy()
        {


            // The copy takes its cut element from ParentCut's cut frame rather than from this
            // instance's own field, so ParentCut must be set before copying.
            SolidCutModel oz = new SolidCutModel(solidmodel, ParentCut.CutFrame.CutedElement);

            oz.UseFrameBoundModel = UseFrameBoundModel;
            oz.UseFrameHoles = UseFrameHoles;
            oz.FrameModelEndExtend = FrameModelEndExtend;
            oz.FrameModelStartExtend = FrameModelStartExtend;
            oz.SolidOfset = SolidOfset;

            return oz;

        }

        internal override ConnectionElement[] GetDependedElements()
        {
            // Unlike PlaneSolidCut, only cbcheck is tested; the context is built once from
            // TotalCutCount and reused afterwards.
            if (cbcheck)
            {
                return cbcheckContext.CoreGetDependedElements();
            }
            else
            {
                cbcheck = true;

                cbcheckContext = new SolidModelContext(TotalCutCount);

                return cbcheckContext.CoreGetDependedElements();

            }
        }

        internal override StructureElement[] GetUsedStructureElements()
        {
            return [ solidmodel as StructureElement, cutedelement as StructureElement ];
        }
    }
}
