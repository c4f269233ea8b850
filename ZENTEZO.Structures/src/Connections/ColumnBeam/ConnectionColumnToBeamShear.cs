using ZENTEZO.Structures.Connections.ConnectionParts.ShearPlates;
using ZENTEZO.Structures.Connections.Connectors;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.Tools;
using System.Runtime.CompilerServices;
using ZENTEZO.Structures.FemModels;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.Connections.ColumnBeam;

namespace ZENTEZO.Structures.Connections.ColumnBeam
{
    /// <summary>
    /// Column-to-beam joint using a shear plate and bolts.
    /// </summary>
    public partial class ConnectionColumnToBeamShear : ConnectionColumnToBeamMid
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ConnectionColumnToBeamShear()
        {
            if (ConnectionArt == null)
            {
                ConnectionArt = new ConnectionArt();
            }
            ConnectionArt.ArtType = ConnectionCategory.ColumnBeam;
        }
      
       




       //Shear plate
        public PartShearPlate ShearPlate { get; set; } = null;
   
        //bolt
        public BoltFrameShearPlate BoltEndPlate { get; set; } = null;





        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void SetPartsInner()
        {
            // The plate of the rule's sizes on the beam's web, welded to the column, and the bolts
            // through it and the web; the beam cut the rule's inset off the column's face.
            if (ConnectionRule == null)
                SetDefaults();
            ShearPlate = new PartShearPlate(Beam, ConnectionRule.IsAtFrameStart(this, Column), default(ShearPlatePosition), Column)
            {
                B = (float)ConnectionRule.ShearPlateWidth,
                H0 = (float)ConnectionRule.ShearPlateHeight,
                Thickness = (float)ConnectionRule.ShearPlateThickness,
            };
            AddConnectionElementsInner(ShearPlate);
            Welder.Weld(ZENTEZO.Structures.Connections.Connectors.Welds.WeldType.Single, 0, 0, new Models.IContainModel[] { Column }, ShearPlate);
            BoltEndPlate = new BoltFrameShearPlate(Beam, ShearPlate);
            AddConnectionElementsInner(BoltEndPlate, ZENTEZO.Structures.Connections.ConnectionCuts.CutFrameElementPlane.AtFace(Beam, Column, ConnectionRule.ShearPlateInset));
        }

       


        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void SetDefaults()
        {

            if (Connector == null)
            {
                // Adds a connector without a bolt layout, only when none exists.
                Connector = new FrameConnector
                {
                    Connection = this,
                };
            }
           
            if (ConnectionRule == null)
            {
                // Presets apply only to a new rule: a plate 100 wide, 200 high and 15 thick, inset
                // 20, with bolt edge distance 55.
                ConnectionRule = new ConnectionRule(this);
                
                ConnectionRule.ShearPlateWidth = 100;
                ConnectionRule.ShearPlateHeight = 200;
                ConnectionRule.ShearPlateInset = 20;
                ConnectionRule.ShearPlateThickness = 15;
                ConnectionRule.BoltEdgeDistance = 55;
            }
           

        }

        /// <summary>
        /// A shear plate joins the beam to the column pinned: the link from the column's axis to
        /// the beam's end (within the column's section) frees the bending about both axes there,
        /// and a beam ending on the column's axis has its own end freed so.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override ConnectionFemModelInfo GetFemModelInfoInner()
        {
            return CreateFemModelInfo(Column, true, Beam);
        }


    }
}
