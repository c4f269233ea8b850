/*
 * Multi-beam column joint that, like Multi1, builds only a column web stiffener across all beams.
 * Its SetDefaults, though, fills a new rule with presets, so that with no later edits the
 * stiffener reads thickness 10 and height 70.
 */
using ZENTEZO.Structures.Connections.ConnectionParts;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;
using ZENTEZO.Structures.Connections.ConnectionParts.Gussets;
using ZENTEZO.Structures.Connections.Connectors;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.Tools;
using System.Runtime.CompilerServices;
using ZENTEZO.Structures.Connections.ColumnBeam;

namespace ZENTEZO.Structures.Connections.ColumnBeam
{
    public partial class ConnectionColumnToBeamMulti3 : ConnectionColumnToBeamMid2
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ConnectionColumnToBeamMulti3()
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

            // The rule read here is the preset one when SetDefaults created it; otherwise it comes
            // from the fallback in CreateConnection.
            createstiffener();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        void createstiffener()
        {
            // With the presets, this is one call for all beams with thickness 10 and height 70.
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
          
            // The presets apply only to a new rule. Unlike the haunch joints, nothing is set from
            // the sections and IsBeamStiffenerAdded is set inside this block, so an existing rule
            // keeps all its values.
            if (ConnectionRule == null)
            {
                ConnectionRule = new ConnectionRule(this);
                // Of these presets, only the stiffener thickness and height are read by this
                // joint's SetPartsInner.
                ConnectionRule.EndPlateThickness = 10;
                ConnectionRule.BeamEndPlateThickness = 10;
                ConnectionRule.ColumnEndPlateThickness = 10;
                ConnectionRule.ColumnEndPlateExtensionRight = 10;
                ConnectionRule.ColumnWebStiffenerHeight = 70;
                ConnectionRule.ColumnWebStiffenerThickness = 10;
                ConnectionRule.IsBeamEndPlateAdded = true;
                ConnectionRule.IsColumnEndPlateAdded = true;
                ConnectionRule.BottomHaunchAngle = 45;
                ConnectionRule.BoltEdgeDistanceBeam = 55;
                ConnectionRule.BoltEdgeDistance = 55;
                ConnectionRule.IsHaunchBottomWebLine = true;
                ConnectionRule.HaunchPlateThickness = 20;
                ConnectionRule.IsBeamStiffenerAdded = true;
            }

        }
    }
}
