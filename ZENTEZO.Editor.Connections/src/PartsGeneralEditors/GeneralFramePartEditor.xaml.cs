/*
 * Edits the Section of the selected frame parts by wrapping every FramePartBase passed to
 * SetSource in a single MultiValueProperty that editor_section displays as one shared value.
 */
using System.Linq;
using ZENTEZO.Structures.Usermakros;
using ZENTEZO.Editor.Connections.Parts;
using ZENTEZO.Editor.General;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Connections.ConnectionParts;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.Connections.PartsGeneralEditors
{
    [EditorType(typeof(FramePartBase))]
    public partial class GeneralFramePartEditor : UserControl, IEditorControl
    {
        public GeneralFramePartEditor()
        {
            this.InitializeComponent();
        }

        public void SetSource(params object[] objects)
        {
            // OfType drops nulls and objects of other types, so an empty or unrelated selection
            // still yields a MultiValueProperty over an empty array.
            editor_section.SetData(new MultiValueProperty(nameof(FramePartBase.Section), objects.OfType<FramePartBase>().ToArray()));
        }

        public string Header => "قاب";
    }
}
