
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using static OpenTK.Graphics.OpenGL.GL;
using ZENTEZO.Structures.Connections.ConnectionParts.ShearPlates;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;
using ZENTEZO.Structures.Connections.ConnectionCuts;
using ZENTEZO.Structures.StructureElements.Frames;


namespace ZENTEZO.Structures.Connections.BeamBeam
{
    /// <summary>
    /// Fin-plate type with a full-depth shear plate. It pairs with the BoltFrameShearPlateFull bolt
    /// kind rather than BoltFrameShearPlate, and adds one plane cut and the Ofset value.
    /// </summary>
    public class BeamBeamFinPlateFull: BeamBeamConnection
    {
        public BeamBeamFinPlateFull():base()
        {
            
        }

        public float Ofset
        {
            get; set;
        }

        public CutFrameElementPlane Cut
        {
            get; set;
        }


        public BoltFrameShearPlateFull BoltWeb
        {
            get; set;
        }
        public PartShearPlateFullDepth ShearPlate
        {
            get; set;
        }
        
        



        /// <summary>
        /// The full-depth plate of the welded sister's sizes (10 thick, the main beam's web clear
        /// of its flanges less 10 high) on the secondary beam's web, welded to the main beam; its
        /// bolts through the plate and the web, laid as the fin plate's.
        /// </summary>
        public override void SetPartsInner()
        {
            ShearPlate = new PartShearPlateFullDepth("BB-ShearPlate", Base, Utility.ReferanceSide.web1_H1, false, 10, Profile2.Height - 2 * Profile2.Tickness - 10, Profile2.Height - Profile1.Tickness - 30, (float)Profile1.Depth + 15, Ofset); parts.Add(ShearPlate);
            new ColumnBeam.ConnectionWelder(this).Weld(ZENTEZO.Structures.Connections.Connectors.Welds.WeldType.Single, 0, 0, new Models.IContainModel[] { MainBeam }, ShearPlate);
            BoltWeb = new BoltFrameShearPlateFull(Base, ShearPlate); Parts.Add(BoltWeb);
        }

        public override void SetDefaults()
        {

        }


    }
}
