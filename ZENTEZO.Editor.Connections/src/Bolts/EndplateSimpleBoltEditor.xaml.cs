/*
 * Editor for the linear bolts of a simple endplate: SetData stores the bolts, may lock the
 * vertical pattern sub-editor, initialises the horizontal and vertical pattern editors and
 * subscribes to the vertical one. A Distances1 or Distances2 change reported there, with an old
 * value, requests a redraw of the first bolt's connected parts; SetSource only forwards to
 * SetData.
 */
using System.Collections.Generic;
using System.Windows.Controls;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors.BoltProperties;
using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Usermakros;

namespace ZENTEZO.Editor.Connections.Bolts
{
    public partial class EndplateSimpleBoltEditor : UserControl
    {
        private BoltLinear[] bolt;

        public EndplateSimpleBoltEditor()
        {
            InitializeComponent();
        }

        public BoltLinear[] Bolt
        {
            get { return bolt; }
            set { bolt = value; }
        }
        public void SetData(BoltLinear[] bolt)
        {
            Bolt = bolt;

            // The first bolt with a nonzero Type and a StaggeredType other than Pattern sets
            // CanNotSetting on the vertical editor and ends the loop; a flag set earlier is never
            // cleared here.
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
            if (info.PropertyName == "Distances1" || info.PropertyName == "Distances2")
            {
                // The parts the bolts pass through get their holes again.
                if (info.OldValue != null)
                    EditorServises.RequestRedraw(this, Bolt[0].ConnectedPart);
            }
        }


        public void SetSource(params BoltLinear[] bolt)
        {
            SetData(bolt);
        }
    }
}
