using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.Tools;
using System.Runtime.CompilerServices;
using ZENTEZO.Structures.Connections.ColumnBeam;

namespace ZENTEZO.Structures.Connections.ColumnBeam
{
    /// <summary>
    /// Column-to-beam end plate joint, the plate welded to the beam and to the column.
    /// </summary>
    public partial class ConnectionColumnToBeam3 : ConnectionColumnToBeamMid
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ConnectionColumnToBeam3()
        {
            if (ConnectionArt == null)
            {
                ConnectionArt = new ConnectionArt();
            }
            ConnectionArt.ArtType = ConnectionCategory.ColumnBeam;
        }



      
      

        //End Plate
        public PartPlateFrameEndRectangle EndPlate { get; set; } = null;
  

       
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void SetPartsInner()
        {
            // The end plate of its defaults on the beam's end (the one laid there before, with the
            // size typed in its panel), welded to the beam and, having no bolts, to the column.
            EndPlate = EndPlate?.ReferenceFrame == Beam ? EndPlate : new PartPlateFrameEndRectangle("CB3.EndPlate", Beam, Utility.ReferanceSide.H2);
            AddConnectionElementsInner(OnColumnFace(EndPlate));
            EndPlate.SetDefault(); EndPlate.Weld21.SetDefault();
            Welder.Weld(ZENTEZO.Structures.Connections.Connectors.Welds.WeldType.Single, 0, 0, new Models.IContainModel[] { Column }, EndPlate);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        void createstiffener()
        {
        }



        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void SetDefaults()
        {

            // Adds a connector without a bolt layout, only when none exists.
            if (Connector == null)
            {
                Connector = new FrameConnector
                {
                    Connection = this,
                };
            }
         
        }
      
    }
}
