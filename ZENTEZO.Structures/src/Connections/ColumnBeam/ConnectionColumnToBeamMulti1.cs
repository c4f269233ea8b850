/*
 * Multi-beam column joint whose only part is a column web stiffener across all its beams.
 * SetDefaults adds only a connector, so the rule comes from the fallback in CreateConnection, and
 * the stiffener reads the thickness and height of that fresh rule.
 */
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;
using ZENTEZO.Structures.Connections.Connectors;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.Tools;
using System.Runtime.CompilerServices;
using ZENTEZO.Structures.Connections.ColumnBeam;

namespace ZENTEZO.Structures.Connections.ColumnBeam
{
    public partial class ConnectionColumnToBeamMulti1 : ConnectionColumnToBeamMid2
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ConnectionColumnToBeamMulti1()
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

            // The rule is read without a null check; this relies on CreateConnection setting one
            // before SetParts.
            createstiffener();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        void createstiffener()
        {
            // The whole Beam array is passed, so one call covers every connected beam.
            Stiffeners.CreateColumnStiffener(Column, Beam, ConnectionRule.ColumnWebStiffenerThickness, ConnectionRule.ColumnWebStiffenerHeight);
        }



        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void SetDefaults()
        {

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
