/*
 * Editor for frame plate bolts: SetData may lock the vertical pattern sub-editor, then initialises
 * the horizontal and vertical pattern editors with the same bolts; SetSource forwards to SetData.
 */
using System.Windows.Controls;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors.BoltProperties;
using ZENTEZO.Editor.General;

namespace ZENTEZO.Editor.Connections.Bolts
{
    public partial class FramePlateBoltEditor : UserControl
    {
        public FramePlateBoltEditor()
        {
            InitializeComponent();
        }

        public void SetData(BoltFramePlate[] bolt)
        {
            // A single bolt with a nonzero Type and a StaggeredType other than Pattern is enough
            // to set CanNotSetting, and the loop ends there.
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
        }

        public void SetSource(params BoltFramePlate[] bolt)
        {
            SetData(bolt);
        }
    }
}
