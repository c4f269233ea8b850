using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;
using ZENTEZO.Structures.Connections.ConnectionParts.Gussets;
using ZENTEZO.Structures.Connections.ConnectionParts.SplicePlates;
using ZENTEZO.Structures.Connections.ConnectionParts.Stiffeners;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.StructureElements.Frames;
using System;
using System.Numerics;

namespace ZENTEZO.Structures.Connections.BeamSplices
{
    /// <summary>
    /// Haunched joint. Each beam gets a triangular gusset, a bottom haunch plate and a rectangular
    /// end plate.
    /// </summary>
    public class BeamHaunch : BeamSpliceBase
    {

        public override void CreateSampleConnection()
        {
            // Beam1 runs toward the origin and Beam2 away from it, so both spines meet at the
            // origin.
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
            Beam1.LinkChildElement(Beam2);

            Beam1.CreateView();
            Beam2.CreateView();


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




        public override void SetPartsInner()
        {

            // The gusset parts are created here and nowhere else. SetConstraint sets their
            // Location without creating them, so it only works after this method has run.
            CreateStiffners();
            CreateHaunchs();
            // The end plate is 40 larger than the section in both directions and 10 thick: a 500
            // by 200 section gives 540 by 240.
            EndPlate1 = new PartPlateFrameEndRectangle(Beam1.Section.Height + 40, Beam1.Section.FlangeWidth + 40, 10, Beam1.Geometry, _Frame: Beam1, _Parammeter: 22);
            EndPlate2 = new PartPlateFrameEndRectangle(Beam2.Section.Height + 40, Beam2.Section.FlangeWidth + 40, 10, Beam2.Geometry, _Frame: Beam2, _Parammeter: 22);

        }


        #region Custom Code

        private void CreateStiffners()
        {
            // The gusset sits 300 along the beam's spine and is turned a quarter turn about global
            // Z.
            GussetTriangle1 = new PartGussetTriangle(80, 350, 10, Beam1.Geometry.GetCoordinateSystemAt(300).GetRotatedAxes(new Vector3(0, 0, 1), Math.PI / 2), _Frame: Beam1, _Parammeter: 15);
            GussetTriangle2 = new PartGussetTriangle(80, 350, 10, Beam2.Geometry.GetCoordinateSystemAt(300).GetRotatedAxes(new Vector3(0, 0, 1), Math.PI / 2), _Frame: Beam2, _Parammeter: 15);
        }

        private void CreateHaunchs()
        {
            // The haunch plate sits 400 along the spine. The added half turn about the beam's Y
            // axis reverses its orientation relative to the gusset frame.
            GussetTriangleBottomPlate1 = new PartGussetTriangleBottom(60, 300, 10, Beam1.Geometry.GetCoordinateSystemAt(400).GetRotatedAxes(new Vector3(0, 0, 1), Math.PI / 2).GetRotatedAxes(Beam1.Geometry.YAxis, Math.PI), _Frame: Beam1, _Parammeter: 17);
            GussetTriangleBottomPlate2 = new PartGussetTriangleBottom(60, 300, 10, Beam2.Geometry.GetCoordinateSystemAt(400).GetRotatedAxes(new Vector3(0, 0, 1), Math.PI / 2).GetRotatedAxes(Beam2.Geometry.YAxis, Math.PI), _Frame: Beam2, _Parammeter: 17);
        }

        protected override void SetConstraint(ConctraintFeedBack feedback)
        {
            // These frames repeat the expressions used at creation. Change both places together or
            // parts will jump when constraints are applied.
            GussetTriangle1.Location = Beam1.Geometry.GetCoordinateSystemAt(300).GetRotatedAxes(new Vector3(0, 0, 1), Math.PI / 2);
            GussetTriangle2.Location = Beam2.Geometry.GetCoordinateSystemAt(300).GetRotatedAxes(new Vector3(0, 0, 1), Math.PI / 2);


            GussetTriangleBottomPlate1.Location = Beam1.Geometry.GetCoordinateSystemAt(400).GetRotatedAxes(new Vector3(0, 0, 1), Math.PI / 2).GetRotatedAxes(Beam1.Geometry.YAxis, Math.PI);
            GussetTriangleBottomPlate2.Location = Beam2.Geometry.GetCoordinateSystemAt(400).GetRotatedAxes(new Vector3(0, 0, 1), Math.PI / 2).GetRotatedAxes(Beam2.Geometry.YAxis, Math.PI);

            // Pulls the last node back along X by the haunch plate height and down by the other
            // beam's depth, corrected by profile and section offsets. With both offsets at zero, a
            // 500 section gives -500 in Z.
            Beam1.SetLastNodeConnectionOffset(new Vector3(-GussetTriangleBottomPlate2.Height, 0, -(Beam2.Section.Height + Beam2.Section.Profile.Curve.Offset.Y - Beam2.Section.Offset.Y)));
            Beam2.SetLastNodeConnectionOffset(new Vector3(-GussetTriangleBottomPlate2.Height, 0, -(Beam1.Section.Height + Beam1.Section.Profile.Curve.Offset.Y - Beam1.Section.Offset.Y)));

            // Raised only after all locations and node offsets are updated.
            ConnectionGeometryChanged();

        }

        public override void SetDefaults()
        {
           
        }
        #endregion

        public override string ConnectionType => "Haunch";
    }
}
