/*
 * Builds a beam-to-column mid connection where the first parent beam ends in a rectangular end
 * plate on the column's face. SetPartsInner creates the parts in dependency order: the end-plate
 * bolts, the end plate sized from the column and beam sections, a plane cut of the beam at that
 * plate, three fillet welds of beam to plate, and then four flange stiffeners. SetDefaults later
 * resets each part and reapplies the section-derived sizes, so it relies on every property
 * SetPartsInner fills. Saving writes one flag, and reading reads back that same key.
 */
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;
using ZENTEZO.Structures.Connections.ConnectionParts.Stiffeners;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.Connections.Connectors.Welds;
using ZENTEZO.Structures.FemModels;
using ZENTEZO.Structures.Properties;
using ZENTEZO.Structures.Saving;
using ZENTEZO.Graphics.Drawing;
using OpenTK.Graphics.ES30;
using ZENTEZO.FiniteElements;
using OpenTK;
using ZENTEZO.Structures.Connections.ConnectionCuts;

namespace ZENTEZO.Structures.Connections.BeamColumnMids
{
    public class ConnectionAlın1 : ConnectionBeamToColumnMidBase
    {
        public ConnectionAlın1()
        {
        }

        public BoltFrameEndPlate BoltEndPlate { get; set; }

        public PartPlateFrameEndRectangle EndPlate { get; set; }

        public CutFrameElementPlane Cut { get; set; }


        public Weld WeldTop { get; set; }
        public Weld WeldMid { get; set; }
        public Weld WeldBottom { get; set; }

        public PartStiffener StiffnerTopleft { get; set; }
        public PartStiffener StiffnerTopRight { get; set; }
        public PartStiffener StiffnerBottomleft { get; set; }
        public PartStiffener StiffnerBottomRight { get; set; }

        public override void SetPartsInner()
        {
            // Only ParentBeams[0] is used throughout, so at least one parent beam and a
            // ParentColumn must exist before this runs.
            BoltEndPlate = new BoltFrameEndPlate { Frame = ParentBeams[0] };
            BoltEndPlate.GetNewGuid();
            BoltEndPlate.ParentConnection = this;
            // Both bolt offsets come from flange Tw: with a Tw of 10 on both column and beam, the
            // column-flange value is 5 and the beam value is 15.
            BoltEndPlate.SetColumnFlange(ParentColumn.Flange.Tw/2);
            BoltEndPlate.SetBeamMidflanc(ParentBeams[0].Flange.Tw*1.5);

            EndPlate = new PartPlateFrameEndRectangle("Alın1.EndPlate", ParentBeams[0], Utility.ReferanceSide.H2) { OnColumnFace = ParentColumn };
            EndPlate.GetNewGuid();
            EndPlate.ParentConnection = this;
            // PlateX is twice the column's OrgY plus two column flange Tw, so OrgY 100 and Tw 10
            // give 220; PlateY is three beam flange Tf, so Tf 12 gives 36.
            EndPlate.PlateX = ParentColumn.Section.OrgY *2+ ParentColumn.Flange.Tw*2;
            EndPlate.PlateY = ParentBeams[0].Flange.Tf * 3;
            // Of its defaults (ConnectionColumnToBeam1's) on the column's face, the bolts through it,
            // of those sizes.
            EndPlate.SetDefault();
            // SizeEndPlate turns PlateX and PlateY into length, overhangs and thickness; the bolts
            // are handed the plate only after that, on the next line, and the cut and welds below
            // are all built from this same plate.
            SizeEndPlate();
            BoltEndPlate.Plate1 = EndPlate;


            Cut = new CutFrameElementPlane(ParentBeams[0], EndPlate, true);
            Cut.ParentConnection = this;
            Cut.ApplyculumulativeDistanceToValue = 0;
            Cut.ParentElement = ParentBeams[0];
            Cut.Set();


            // Top and bottom welds take identical Set arguments (flange, middle gap), and all
            // three have FilletSizeFixed set with a FilletSizeValue of 1.2.
            WeldTop =  new Weld(ParentBeams[0], EndPlate);
            WeldTop.ParentConnection = this;
            WeldTop.Set(ElementPart.Flange, WeldGap.Middle);
            WeldTop.ParentPart = EndPlate;
            WeldTop.FilletSizeFixed = true;
            WeldTop.FilletSizeValue = 1.2;

            WeldMid =  new Weld(ParentBeams[0], EndPlate);
            WeldMid.ParentConnection = this;
            WeldMid.Set(ElementPart.Web,WeldGap.Middle);
            WeldMid.ParentPart = EndPlate;
            WeldMid.FilletSizeFixed = true;
            WeldMid.FilletSizeValue = 1.2;

            WeldBottom = new Weld(ParentBeams[0], EndPlate);
            WeldBottom.ParentConnection = this;
            WeldBottom.Set(ElementPart.Flange,WeldGap.Middle);
            WeldBottom.ParentPart = EndPlate;
            WeldBottom.FilletSizeFixed = true;
            WeldBottom.FilletSizeValue = 1.2;

            CreateStiffners();
            
        }

        /// <summary>
        /// The end plate of its own sizes: PlateX long along the column, reaching as far over the
        /// beam as under it, and PlateY thick.
        /// </summary>
        void SizeEndPlate()
        {
            EndPlate.Lenght = (float)EndPlate.PlateX;
            // The overhang is split evenly: a PlateX of 220 on a beam 180 high gives 20 above and
            // 20 below, and a PlateX smaller than the beam height makes both values negative.
            EndPlate.TopDifference = EndPlate.BottomDifference = (float)(EndPlate.PlateX - ParentBeams[0].Height) / 2;
            EndPlate.Thickness = (float)EndPlate.PlateY;
        }

        public WebPlate WebPlateLeft { get; set; }
        public WebPlate WebPlateRight { get; set; }

        /// <summary>
        /// Makes a mirrored pair of web plates, with AngelHolerInColumn 1 on the left and -1 on the
        /// right, each square with a side of OrgX minus two column flange Tw (200 - 20 = 180). It
        /// also reassigns WeldTop, WeldMid and WeldBottom with parameterless welds and HalfArc
        /// flange gaps, replacing those made in SetPartsInner.
        /// </summary>
        void createwebplate()
        {
            WebPlateLeft = new WebPlate();
            WebPlateLeft.GetNewGuid();
            WebPlateLeft.ParentConnection = this;
            WebPlateLeft.AngelHolerInColumn = 1;
            WebPlateLeft.PlateX = ParentColumn.Section.OrgX - ParentColumn.Flange.Tw * 2;
            WebPlateLeft.PlateY = ParentColumn.Section.OrgX - ParentColumn.Flange.Tw * 2;

            WebPlateRight = new WebPlate();
            WebPlateRight.GetNewGuid();
            WebPlateRight.ParentConnection = this;
            WebPlateRight.AngelHolerInColumn = -1;
            WebPlateRight.PlateX = ParentColumn.Section.OrgX - ParentColumn.Flange.Tw * 2;
            WebPlateRight.PlateY = ParentColumn.Section.OrgX - ParentColumn.Flange.Tw * 2;


            WeldTop =  new Weld();
            WeldTop.ParentConnection = this;
            WeldTop.Set(ElementPart.Flange, WeldGap.HalfArc);
            WeldTop.ParentPart = EndPlate;
            WeldTop.FilletSizeFixed = true;
            WeldTop.FilletSizeValue = 1.2;

            WeldMid =  new Weld();
            WeldMid.ParentConnection = this;
            WeldMid.Set(ElementPart.Web,WeldGap.Middle);
            WeldMid.ParentPart = EndPlate;
            WeldMid.FilletSizeFixed = true;
            WeldMid.FilletSizeValue = 1.2;

            WeldBottom = new Weld();
            WeldBottom.ParentConnection = this;
            WeldBottom.Set(ElementPart.Flange,WeldGap.HalfArc);
            WeldBottom.ParentPart = EndPlate;
            WeldBottom.FilletSizeFixed = true;
            WeldBottom.FilletSizeValue = 1.2;

           
        }

        /// <summary>
        /// Top-left comes from AtBeamFlange with both flags true; the other three are
        /// StiffenerAlin1, whose IsbeamTop and IsLeft flags pick their corner. Each calls Set()
        /// before its parent connection and flanges are assigned, and all four get
        /// RotationApplyValue 90.
        /// </summary>
        void CreateStiffners()
        {
            StiffnerTopleft = new PartStiffener().AtBeamFlange(ParentColumn, ParentBeams[0], true, true);
            StiffnerTopleft.Set();
            StiffnerTopleft.ParentConnection = this;
            StiffnerTopleft.ParentColumnFlange = ParentColumn.Flange;
            StiffnerTopleft.ParentBeamFlange = ParentBeams[0].Flange;
            StiffnerTopleft.RotationApplyValue = 90;

            StiffnerTopRight = new StiffenerAlin1()
            {
                IsbeamTop = true,
                IsLeft = false
            };
            StiffnerTopRight.Set();

            StiffnerTopRight.ParentConnection = this;
            StiffnerTopRight.ParentColumnFlange = ParentColumn.Flange;
            StiffnerTopRight.ParentBeamFlange = ParentBeams[0].Flange;
            StiffnerTopRight.RotationApplyValue = 90;

            StiffnerBottomleft = new StiffenerAlin1()
            {
                IsbeamTop = false,
                IsLeft = true
            };
            StiffnerBottomleft.Set();
            StiffnerBottomleft.ParentConnection = this;
            StiffnerBottomleft.ParentColumnFlange = ParentColumn.Flange;
            StiffnerBottomleft.ParentBeamFlange = ParentBeams[0].Flange;
            StiffnerBottomleft.RotationApplyValue = 90;

            StiffnerBottomRight =  new StiffenerAlin1()
            {
                IsbeamTop = false,
                IsLeft = false
            };
  
            StiffnerBottomRight.Set();
            StiffnerBottomRight.ParentConnection = this;
            StiffnerBottomRight.ParentColumnFlange = ParentColumn.Flange;
            StiffnerBottomRight.ParentBeamFlange = ParentBeams[0].Flange;
            StiffnerBottomRight.RotationApplyValue = 90;



        }
        /// <summary>
        /// Must follow SetPartsInner, since every part touched here is created there. SizeEndPlate
        /// runs after the plate's own defaults, so the length, overhangs and thickness follow
        /// whatever PlateX and PlateY those defaults leave.
        /// </summary>
        public override void SetDefaults()
        {
            BoltEndPlate.SetDefaults();
            EndPlate.SetDefaults();
            SizeEndPlate();
            
            WeldTop.SetDefaults();
            WeldMid.SetDefaults();
            WeldBottom.SetDefaults();



            // Stiffener sizes are set after each SetDefaults call. By operator precedence PlateX =
            // Tw + (T*G)/2, so Tw 10, T 2 and G 20 give 30. PlateY is half of beam flange B less
            // column Tw: B 200 and Tw 10 give 95 on the left stiffeners, and the right ones take
            // 1.5 times that, 142.5.
            StiffnerTopleft.SetDefaults();
            StiffnerTopleft.Plate.PlateX = ParentColumn.Flange.Tw + ParentColumn.Flange.T * ParentColumn.G / 2;
            StiffnerTopleft.Plate.PlateY = (ParentBeams[0].Flange.B - ParentColumn.Flange.Tw) / 2;

            StiffnerTopRight.SetDefaults();
            StiffnerTopRight.Plate.PlateX = ParentColumn.Flange.Tw + ParentColumn.Flange.T * ParentColumn.G / 2;
            StiffnerTopRight.Plate.PlateY = 1.5* (ParentBeams[0].Flange.B - ParentColumn.Flange.Tw) / 2;

            StiffnerBottomleft.SetDefaults();
            StiffnerBottomleft.Plate.PlateX = ParentColumn.Flange.Tw + ParentColumn.Flange.T * ParentColumn.G / 2;
            StiffnerBottomleft.Plate.PlateY = (ParentBeams[0].Flange.B - ParentColumn.Flange.Tw) / 2;

            StiffnerBottomRight.SetDefaults();
            StiffnerBottomRight.Plate.PlateX = ParentColumn.Flange.Tw + ParentColumn.Flange.T * ParentColumn.G / 2;
            StiffnerBottomRight.Plate.PlateY = 1.5* (ParentBeams[0].Flange.B - ParentColumn.Flange.Tw) / 2;

            
            Cut.SetDefaults();



            
        }

        protected override ConnectionFemModelInfo GetFemModelInfoInner()
        {
            return base.GetFemModelInfoInner();
        }

        /// <summary>
        /// Persists only one boolean under "Thisistrue"; ReadConnectionConnection reads the same
        /// key, so the two must change together.
        /// </summary>
        public override void WriteConnection(StringDataWriter writer)
        {
            writer.WriteBool("Thisistrue",true);

        }

        public override void ReadConnectionConnection(StringDataReader reader, string[] data, int startindex)
        {
            var istrue = reader.ReadBool("Thisistrue");

        }

        public override bool IsNewSaveConnection()
        {
            return true;
        }
    }
}
