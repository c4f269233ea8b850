/*
 * Edits the Section of FrameTopFramePart objects in the same way as the frame part editor:
 * matching objects are wrapped in one MultiValueProperty named after Section and handed to
 * editor_section.
 */
using System.Linq;
using ZENTEZO.Structures.Usermakros;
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
    [EditorType(typeof(FrameTopFramePart))]
    public partial class SpaceTrussTopFrameEditor : UserControl, IEditorControl
    {
        public SpaceTrussTopFrameEditor()
        {
            this.InitializeComponent();
        }

        public void SetSource(params object[] objects)
        {
            // nameof keeps the property name in step with FrameTopFramePart.Section if that
            // property is renamed.
            this.editor_section.SetData(new MultiValueProperty(nameof(FrameTopFramePart.Section), objects.OfType<FrameTopFramePart>().ToArray()));
        }

        public string Header => "قاب بالای خرپای سه بعدی";
    }
}
