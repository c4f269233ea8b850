/*
 * Editor for the web bolts of a shear plate frame connection: SetData stores the bolts, may lock
 * the vertical pattern sub-editor, initialises both pattern editors and subscribes to the vertical
 * one. A Distances1 change reported there, with an old value, requests a redraw of the first
 * bolt's connected parts.
 */
using System.Collections.Generic;
using System.Windows.Controls;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors.BoltProperties;
using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Usermakros;

namespace ZENTEZO.Editor.Connections.Bolts
{
    public partial class ShearplateWebBoltEditor : UserControl
    {
        private BoltFrameShearPlate[] bolt;

        public ShearplateWebBoltEditor()
        {
            InitializeComponent();
        }

        public BoltFrameShearPlate[] Bolt
        {
            get { return bolt; }
            set { bolt = value; }
        }
        public void SetData(BoltFrameShearPlate[] bolt)
        {
            Bolt = bolt;

            // Bolts with Type 0 never lock the editor; the first nonzero-Type bolt that is not
            // Pattern-staggered sets CanNotSetting and ends the loop.
            for (int i = 0; i < bolt.Length; i++)
            {
                if (bolt[i].Type != 0)
                {

                    if (bolt[i].StaggeredType != StaggeredType.Pattern)
                    {
                        editor_patterV.CanNotSetting = true;
                        break;
                    }
                }
            }

            editor_patterH.Init(bolt);
            editor_patterV.Init(bolt);
            editor_patterV.PropertyChangedEvent += MultiValueProperty_PropertyChangedEvent;
        }

        private void MultiValueProperty_PropertyChangedEvent(PropertyCahngedInfo info)
        {
            // Distances2 changes are ignored; Bolt is the array stored by SetData, so Bolt[0]
            // needs at least one bolt.
            if (info.PropertyName == "Distances1")
            {
                // The parts the bolts pass through get their holes again.
                if (info.OldValue != null)
                    EditorServises.RequestRedraw(this, Bolt[0].ConnectedPart);
            }

        }

        public void SetSource(params BoltFrameShearPlate[] bolt)
        {
            SetData(bolt);
        }
    }
}
