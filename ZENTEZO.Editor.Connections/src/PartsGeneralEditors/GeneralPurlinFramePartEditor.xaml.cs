/*
 * Edits girt frame parts: SetSource forwards each GirtFramePart it receives to editor_part, and
 * Header gives the fixed caption shown for this control.
 */
using System.Linq;
using ZENTEZO.Editor.Connections.Parts;
using ZENTEZO.Editor.General;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Connections.ConnectionParts;
using ZENTEZO.Structures.Connections.ConnectionParts.Others;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.Connections.PartsGeneralEditors
{
    [EditorType(typeof(GirtFramePart))]
    public partial class GeneralPurlinFramePartEditor : UserControl, IEditorControl
    {
        public GeneralPurlinFramePartEditor()
        {
            this.InitializeComponent();
        }

        public void SetSource(params object[] objects)
        {
            // Only GirtFramePart instances pass OfType, so other selected objects never reach
            // editor_part.
            editor_part.SetData(objects.OfType<GirtFramePart>().ToArray());
        }

        public string Header => "قطعه قاب";
    }
}
