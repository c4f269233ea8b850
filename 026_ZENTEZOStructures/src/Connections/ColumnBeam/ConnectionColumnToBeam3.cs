using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.Tools;
using System.Runtime.CompilerServices;
using ZENTEZO.Structures.Connections.ColumnBeam;

namespace ZENTEZO.Structures.Connections.ColumnBeam
{
    /// <summary>
    /// Column-to-beam end plate joint; its parts step adds no parts.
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
