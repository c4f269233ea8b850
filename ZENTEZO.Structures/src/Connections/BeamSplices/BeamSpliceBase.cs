using ZENTEZO.Structures.FemModels;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;
using System.Windows.Media.Media3D;
using ZENTEZO.Structures.Connections.ConnectionParts.Gussets;
using ZENTEZO.Structures.Connections.ConnectionParts.Stiffeners;
using ZENTEZO.Structures.Connections.Connectors.Welds;
using ZENTEZO.Structures.Connections.ConnectionParts.SplicePlates;

namespace ZENTEZO.Structures.Connections.BeamSplices
{
    /// <summary>
    /// Base for joints between two frames, Beam1 and Beam2. Subclasses build their parts in
    /// SetPartsInner.
    /// </summary>
    public abstract partial class BeamSpliceBase:Connection
    {


        /// <summary>
        /// Subclasses that do not override this report this type name.
        /// </summary>
        public override string ConnectionType => "Beam Splice 1" ;
        
        
        
        public override void CreateSampleConnection()
        {
            // Sample joint: Beam2 covers the same 5000 span as Beam1 in the reverse direction,
            // with the same section and material.
            Beam1 = Factory.DefaultStructureElementLibrary.CreateFrame(spineCurve : new ZENTEZO.Geometries.Curves.Line(new System.Numerics.Vector3(0, 0, 0), new System.Numerics.Vector3(5000, 0, 0))
                                                             , spineOrigin: Geometries.LocalAxes.WCS
                                                             , section: Factory.StandardSectionLibrary.CreateIsection(250, 125, 6, 9)
                                                             , material: Factory.StandardMaterialLibrary.CreateMaterial("S275", "")
                                                             , ratotaionAngle : 0
                                                             , init:true);

            
            Beam2 = Factory.DefaultStructureElementLibrary.CreateFrame(spineCurve : new ZENTEZO.Geometries.Curves.Line(new System.Numerics.Vector3(5000, 0, 0), new System.Numerics.Vector3(0, 0, 0))
                                                             , spineOrigin: Geometries.LocalAxes.WCS
                                                             , section: Factory.StandardSectionLibrary.CreateIsection(250, 125, 6, 9)
                                                             , material: Factory.StandardMaterialLibrary.CreateMaterial("S275", "")
                                                             , ratotaionAngle : 0
                                                             , init: true);
            // The link and the views are set up before CreateConnection registers the joint.
            Beam1.LinkChildElement(Beam2);

            Beam1.CreateView();
            Beam2.CreateView();


            CreateConnection(Beam1, Beam2);
        }

       

        protected virtual void CreateSampleConnectionInner (bool egimli, SectionDesigner.GeometricSection section)
        {

             
        }
        
        public void CreateConnection(Frame beam1, Frame beam2)
        {
            // These guards keep repeated calls from registering the connection twice on either
            // beam.
            if (!beam1.ConnectionContains(this)) beam1.AddConnection(this);
            if (!beam2.ConnectionContains(this)) beam2.AddConnection(this);
            Beam1 = beam1;
            Beam2 = beam2;
            ConnectionFrame = new[] { beam1, beam2 };
            base.CreateConnection(beam1, beam2);

        }

        public override ConnectionCreaterParameterBase[] GetConstructorparameter()
        {
            // Returns null rather than an empty array, so callers must check for null.
            return null;
        }

        public override  bool CreateWithConcturcutionparameters(ConnectionCreaterParameterBase[] parameters)
        {
            // Always reports success and never reads the parameters.
            return true;
        }

        public Frame Beam2 { get; set; }
        public Frame Beam1 { get; set; }


        protected override ConnectionFemModelInfo GetFemModelInfoInner()
        {

            var model = new ConnectionFemModelInfo();

            // The single analysis node is boundary point 7 of Beam1's local box, so that box must
            // yield at least eight points.
            model.Nodes.Add(new NodeEntityInfo(Beam1.GetLocalBox().GetBundryPoints()[7]));


            return model;
        }

        public override void SetPartsInner()
        {

        }

        /// <summary>
        /// The beam's web stiffener where its haunch's sloping plate meets its flange (the
        /// gusset's far corner): across the web on both sides, between the flanges, as thick as
        /// the haunch's plate; welded to the beam.
        /// </summary>
        protected PartStiffener stiffener(Frame beam, PartGussetTriangle gusset, PartGussetTriangleBottom plate)
        {
            var stiffener = new PartStiffener(beam, gusset.Position + gusset.MainDirection * gusset.Working_Length, StiffenerDock.UpFlange) { Thickness = plate.Thickness };
            AddConnectionElementsInner(new Weld(beam, stiffener));
            return stiffener;
        }

        /// <summary>
        /// The four splice plates of Beam1's section across the joint, each 10 thick on its face:
        /// on each flange, as wide as the flange, and on each face of the web, as wide as the web
        /// between the flanges (a 250 section with 9 flanges gives 232); each as long as the
        /// section is high plus two web thicknesses (a 250 section with a 6 web gives 262). On a
        /// rebuild, the plates before (in the same order) pass the user's thickness and material.
        /// </summary>
        protected (SplicePlate top, SplicePlate bottom, SplicePlate right, SplicePlate left) SplicePlates(params SplicePlate[] before)
        {
            var length = Beam1.Section.Height + 2 * Beam1.Section.WebThickness;
            var plates = (top: new SplicePlate(length, Beam1.CrossSectionLoft.ComponentPlanes[0], Beam1.Section.FlangeWidth, 35, 35), bottom: new SplicePlate(length, Beam1.CrossSectionLoft.ComponentPlanes[1], Beam1.Section.FlangeWidth, 35, 35),
                right: new SplicePlate(length, Beam1.GetPlaneFromSide(Utility.ReferanceSide.web1_H1), Beam1.Section.Height - 2 * Beam1.Section.tfs, 35, 35), left: new SplicePlate(length, Beam1.GetPlaneFromSide(Utility.ReferanceSide.web2_H1), Beam1.Section.Height - 2 * Beam1.Section.tfs, 35, 35));
            var i = 0;
            foreach (var (plate, side) in new[] { (plates.top, Utility.ReferanceSide.H1), (plates.bottom, Utility.ReferanceSide.H2), (plates.right, Utility.ReferanceSide.web1_H1), (plates.left, Utility.ReferanceSide.web2_H1) })
            {
                plate.Thickness = 10;
                plate.SetToOtherDetail(before[i++]);
                plate.LayAcrossJoint("BS." + side, Beam1, side, plate.FacePlane);
            }
            return plates;
        }
  
    }
    
}
