/*
 * Editor for linear purlin angle bolts: SetData may lock the horizontal pattern sub-editor, then
 * initialises the horizontal and vertical pattern editors; SetSource forwards to SetData.
 */
using System.Windows.Controls;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors.BoltProperties;
using ZENTEZO.Editor.General;

namespace ZENTEZO.Editor.Connections.Bolts
{
    public partial class PurlinAngleBoltEditor : UserControl
    {
        public PurlinAngleBoltEditor()
        {
            InitializeComponent();
        }

        public void SetData(BoltLinear[] bolt)
        {
            // The first bolt with a nonzero Type and a StaggeredType other than Pattern sets
            // CanNotSetting on the horizontal editor and ends the loop.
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
        }

        public void SetSource(params BoltLinear[] bolt)
        {
            SetData(bolt);
        }
    }
}
