using ZENTEZO.Editor.General;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.Usermakros;
using System.Windows.Controls;

namespace ZENTEZO.Editor.StructureElements.Frames {
    [EditorType(typeof(SteelBeam), typeof(SteelColumn),typeof(ConcreteColumn),typeof(ConcreteBeam),typeof(WoodBeam),typeof(WoodColumn))]
    public partial class FrameEditor : UserControl, IEditorControl {
        public FrameEditor() {
            InitializeComponent();
        }
        public void SetSource(params object[] objects) {
        }

        /// <summary>
        /// Header is always null; this editor gives no caption text of its own.
        /// </summary>
        public string  Header => null;

        /// <summary>
        /// Reads and writes go straight through the section editor's SectionProperty dependency
        /// property. No copy is kept in this class.
        /// </summary>
        public MultiValueProperty Section {
            get => (MultiValueProperty)editor_section.GetValue(SingleSectionEditor.SectionProperty);
            set => editor_section.SetValue(SingleSectionEditor.SectionProperty, value);
        }
    }
}
