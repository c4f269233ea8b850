/*
 * Cuts one element with planes set at the intersection midpoint of the main frame and that
 * element, for a cut element that is a frame. Both planes are spanned by the frame's
 * NodeEndVector: one with its axis-rotated copy, the other with CalculateCutVector. Their
 * orientation and order depend on whether the host connection's children hold ParentCut.
 * GetCutSolid turns the shape into a solid only when the cut frame is visible, and
 * GetDependedElements caches its dependency context after the first call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZENTEZO.FiniteElements;
using Drawing.Entities;
using ZENTEZO.Structures.Models;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Graphics;
using System.Xml.Serialization;
using ZENTEZO.SolidL;

namespace ZENTEZO.Structures.Connections.ConnectionCuts
{
    public class PlaneSolidCut:CutSolid
    {
        Frame MainFrame;
        IContainModel CutedElement;

        public float ofset;


        /// <summary>
        /// The constructor only stores the two elements; they are registered as connected elements
        /// later, in AddCutToConnectedElements, which skips either one when it is null.
        /// </summary>
        public PlaneSolidCut( Frame mainframe, IContainModel kesilecekeleman) : base()
        {
            MainFrame = (Frame)mainframe;
            CutedElement = (IContainModel)kesilecekeleman;
        }

        internal override void AddCutToConnectedElements()
        {
            if ((CutedElement as StructureElement) is not null)
            {
                AddConnectedElement((CutedElement as StructureElement));
            }
            if (MainFrame is not null)
            {
                AddConnectedElement((MainFrame as StructureElement));
            }
        }

        public override Solid[] GetCutSolid(ModelSolidOption option)
        {
            var pl = GetSolidCutShape();

            List<Solid> culist = new List<Solid>();
            // A cut element that is not a Frame reaches ConIfVisibleToFrame as null.
            if (ConIfVisibleToFrame(CutedElement as Frame))
            {
                var sl = pl.GetSolid(false, option);

                culist.Add(sl);
            }

            return culist.ToArray();
        }

        public override SolidCutShape GetSolidCutShape()
        {
            PlaneD pl2=default;
           

            if (CutedElement is Frame)
            {
                var fr = CutedElement as Frame;

                var v1 = fr.NodeEndVector;
                // v2 is NodeEndVector turned by 90*Pi.pi/180 about the frame's axis, so pl2 is
                // spanned by the end vector and its turned copy.
                var v2 = v1.RotateAngleAxis(90*Pi.pi/180, fr.ElementVector);
                var v3 = CalculateCutVector();

                var org = IntersectionMidPoint();

                pl2 = new PlaneD(org,v1, v2);

                if (v3 is not null)
                {
                    var pl3 = new PlaneD(org, v1, v3.Value);

                    // Both planes flip together when v2 has a negative x, to keep their first
                    // vectors on the same side.
                    if (v2.x < 0)
                    {
                        pl2.Vector1 = pl2.Vector1 * -1;
                        pl3.Vector1 = pl3.Vector1 * -1;
                    }

                    // When ParentCut is a child of the host connection, the order is (pl2, pl3).
                    // Otherwise both vectors flip again and the order swaps. For example, with
                    // v2.x < 0 and ParentCut not a child, the two flips cancel and the original
                    // vectors come back in the order (pl3, pl2).
                    if (HostConnection.Childs.Contains(ParentCut))
                    {
                        return new SolidCutShape(new SolidCutPart(pl2), new SolidCutPart(pl3));
                    }
                    else
                    {
                        pl2.Vector1 = pl2.Vector1 * -1;
                        pl3.Vector1 = pl3.Vector1 * -1;

                        return new SolidCutShape(new SolidCutPart(pl3), new SolidCutPart(pl2));
                    }
                }
            }


            // Reached when CalculateCutVector gives null, or when the cut element is not a Frame;
            // in the second case pl2 is still default.
            return new SolidCutShape(pl2);
        }

        public override ConnectionElement CreateCopy()
        {
            return  null;
        }

        internal override ConnectionElement[] GetDependedElements()
        {
            // The first call sets cbcheck and builds the SolidModelContext from TotalCutCount.
            // Later calls, or any call with cbba set, reuse cbcheckContext without rebuilding it.
            if (cbcheck || cbba)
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
            // The second entry is null when the cut element is not a StructureElement.
            return [MainFrame, CutedElement as StructureElement];
        }

        
    }
}
