/*
 * Builds a haunched end-plate splice where two beams meet end to end. SetPartsInner first creates
 * each beam's triangular gusset and bottom plate, then lays them with SetConstraint. Only after
 * that does it size the end plates, welds and bolts from the laid gusset's height. The stiffeners
 * at the haunch ends come last. Parts numbered 1 belong to Beam1 and parts numbered 2 to Beam2.
 */
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;
using ZENTEZO.Structures.Connections.ConnectionParts.Gussets;
using ZENTEZO.Structures.Connections.ConnectionParts.SplicePlates;
using ZENTEZO.Structures.Connections.ConnectionParts.Stiffeners;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.StructureElements.Frames;
using System;
using ZENTEZO.Structures.Connections.Connectors.Welds;

namespace ZENTEZO.Structures.Connections.BeamSplices
{
    public class BeamHaunch : BeamSpliceBase
    {

        /// <summary>
        /// The sample uses two identical 5000-long I-beams. Beam1 runs from 5000 down to the origin
        /// and Beam2 runs from the origin out to 5000, so Beam1's end meets Beam2's start at the
        /// origin.
        /// </summary>
        public override void CreateSampleConnection()
        {
            Beam1 = Factory.DefaultStructureElementLibrary.CreateFrame(spineCurve : new ZENTEZO.Geometries.Curves.Line(new System.Numerics.Vector3(5000, 0, 0), new System.Numerics.Vector3(0, 0, 0))
                                                             , spineOrigin: Geometries.LocalAxes.WCS
                                                             , section: Factory.StandardSectionLibrary.CreateIsection(500, 200, 10, 15)
                                                             , material: Factory.StandardMaterialLibrary.CreateMaterial("S275", "")
                                                             , ratotaionAngle : 0
                                                             , init: true);

            
            Beam2 = Factory.DefaultStructureElementLibrary.CreateFrame(spineCurve : new ZENTEZO.Geometries.Curves.Line(new System.Numerics.Vector3(0, 0, 0), new System.Numerics.Vector3(5000, 0, 0))
                                                             , spineOrigin: Geometries.LocalAxes.WCS
                                                             , section: Factory.StandardSectionLibrary.CreateIsection(500, 200, 10, 15)
                                                             , material: Factory.StandardMaterialLibrary.CreateMaterial("S275", "")
                                                             , ratotaionAngle : 0
                                                             , init: true);
            // Beam2 is linked as a child of Beam1 before the connection is made on them.
            Beam1.LinkChildElement(Beam2);

            Beam1.CreateView();
            Beam2.CreateView();


            // The base CreateConnection adds this connection to both beams if they lack it, and
            // stores them as Beam1, Beam2 and ConnectionFrame.
            CreateConnection(Beam1, Beam2);
        }


        public PartGussetTriangle GussetTriangle1 { get; set; }
        public PartGussetTriangleBottom GussetTriangleBottomPlate1 { get; set; }
        public PartGussetTriangle GussetTriangle2 { get; set; }
        public PartGussetTriangleBottom GussetTriangleBottomPlate2 { get; set; }
        public PartPlateFrameEndRectangle EndPlate1 { get; set; }
        public PartPlateFrameEndRectangle EndPlate2 { get; set; }
        public BoltFrameEndPlate BoltTop { get; set; }
        public BoltFrameEndPlate BoltBottom { get; set; }




        /// <summary>
        /// Each beam's haunch under its end at the apex, its end plate over its end and the haunch
        /// (the section 20 over it and 20 under the haunch, 40 wider than the flange, 10 thick),
        /// the plates bolted together; the plates and the haunches welded to their beams, the
        /// haunches to their plates; each beam stiffened where its haunch ends. BoltTop bolts the
        /// plates at the beam's flanges, BoltBottom at the haunch's flange.
        /// </summary>
        public override void SetPartsInner()
        {
            // The gussets and plates must exist before SetConstraint lays them, or it would
            // dereference nulls.
            CreateStiffners();
            CreateHaunchs();
            // This must run before the end plates and BoltBottom are made, because both read
            // GussetTriangle1's or the passed gusset's Height. The feedback object is unused by
            // this override.
            SetConstraint(new ConctraintFeedBack());
            EndPlate1 = endplate("Haunch.EndPlate1", Beam1, GussetTriangle1, GussetTriangleBottomPlate1);
            EndPlate2 = endplate("Haunch.EndPlate2", Beam2, GussetTriangle2, GussetTriangleBottomPlate2);
            BoltTop = new BoltFrameEndPlate(Beam1, EndPlate1, EndPlate2) { Name = "Haunch.BoltTop" };
            // BoltBottom differs from BoltTop only by its HaunchDepth, which is Beam1's gusset
            // height. It is taken from Beam1 alone, though the haunches are built alike.
            BoltBottom = new BoltFrameEndPlate(Beam1, EndPlate1, EndPlate2) { Name = "Haunch.BoltBottom", HaunchDepth = GussetTriangle1.Height };
            AddConnectionElementsInner(BoltTop, BoltBottom, stiffener(Beam1, GussetTriangle1, GussetTriangleBottomPlate1), stiffener(Beam2, GussetTriangle2, GussetTriangleBottomPlate2));
        }

        /// <summary>
        /// Makes the end plate, cuts the beam at it, and welds the plate, gusset and bottom plate
        /// in place.
        /// </summary>
        private PartPlateFrameEndRectangle endplate(string name, Frame beam, PartGussetTriangle gusset, PartGussetTriangleBottom plate)
        {
            // The plate sits on the beam's H2 side and faces the other beam, whichever of the two
            // this one is.
            var endplate = new PartPlateFrameEndRectangle(name, beam, Utility.ReferanceSide.H2) { OnBeamEnd = beam == Beam1 ? Beam2 : Beam1 };
            AddConnectionElementsInner(endplate, new ConnectionCuts.CutFrameElementPlane(beam, endplate, true));
            // The size is set after SetDefault, so these values replace whatever it set.
            endplate.SetDefault();
            endplate.Thickness = 10;
            // For example, a beam 200 wide gives a plate 240 wide.
            endplate.Width = (float)beam.Width + 40;
            // Growing both the bottom difference and the length by the haunch height extends the
            // plate down over the haunch. A 300-high gusset lengthens the plate by 300 on that
            // side only.
            endplate.BottomDifference += (float)gusset.Height;
            endplate.Lenght += (float)gusset.Height;
            // There are five welds: plate to beam, gusset to beam and to plate, and bottom plate
            // to beam and to plate.
            AddConnectionElementsInner(new Weld(beam, endplate), new Weld(beam, gusset), new Weld(endplate, gusset), new Weld(beam, plate), new Weld(endplate, plate));
            return endplate;
        }


        #region Custom Code

        private void CreateStiffners()
        {
            // These calls create the triangular gussets, each with the next part number.
            GussetTriangle1 = new PartGussetTriangle(GetNextPartNumber(), this);
            GussetTriangle2 = new PartGussetTriangle(GetNextPartNumber(), this);
        }

        private void CreateHaunchs()
        {
            GussetTriangleBottomPlate1 = new PartGussetTriangleBottom(GetNextPartNumber(), this);
            GussetTriangleBottomPlate2 = new PartGussetTriangleBottom(GetNextPartNumber(), this);
        }

        /// <summary>
        /// Lays each haunch under its beam's end at the apex, the other beam standing where a
        /// column would.
        /// </summary>
        protected override void SetConstraint(ConctraintFeedBack feedback)
        {
            // Each beam's haunch is laid against the other beam, so the beam arguments swap
            // between the two lines.
            GussetTriangle1.LayHaunch(GussetTriangleBottomPlate1, Beam1, Beam2, false, false);
            GussetTriangle2.LayHaunch(GussetTriangleBottomPlate2, Beam2, Beam1, false, false);
        }

        public override void SetDefaults()
        {
           
        }
        #endregion

        public override string ConnectionType => "Haunch";
    }
}
