/*
 * Editor for the flange bolts of a shear plate frame connection: SetData stores the bolts, may
 * lock the horizontal pattern sub-editor, initialises both pattern editors and subscribes to the
 * vertical one. Only a Distances2 change reported by that editor, with an old value, leads to a
 * redraw request for the first bolt's connected parts.
 */
using System.Collections.Generic;
using System.Windows.Controls;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors.BoltProperties;
using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Usermakros;

namespace ZENTEZO.Editor.Connections.Bolts
{
    public partial class ShearplateFlangeBoltEditor : UserControl
    {
        private BoltFrameShearPlate[] bolt;

        public ShearplateFlangeBoltEditor()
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
            this.Bolt = bolt;

            // Bolts with Type 0 never lock the editor; the first nonzero-Type bolt that is not
            // Pattern-staggered does, and the loop stops there.
            for (int i = 0; i < bolt.Length; i++)
            {
                if (bolt[i].Type != 0)
                {

                    if (bolt[i].StaggeredType != StaggeredType.Pattern)
                    {
                        editor_patterH.CanNotSetting = true;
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
            // Distances1 changes are ignored here; Bolt is the array stored by SetData, so Bolt[0]
            // needs at least one bolt, and a change without OldValue requests nothing.
            if (info.PropertyName == "Distances2")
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
