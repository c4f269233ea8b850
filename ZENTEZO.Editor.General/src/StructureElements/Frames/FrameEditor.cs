using ZENTEZO.Editor.General;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.Usermakros;
using System.Linq;
using System.Windows.Controls;
using ZENTEZO.Structures.Details;
using Frame = ZENTEZO.Structures.StructureElements.Frames.Frame;

namespace ZENTEZO.Editor.StructureElements.Frames {
    [EditorType(typeof(SteelBeam), typeof(SteelColumn),typeof(ConcreteColumn),typeof(ConcreteBeam),typeof(WoodBeam),typeof(WoodColumn))]
    public partial class FrameEditor : UserControl, IEditorControl {
        public FrameEditor() {
            InitializeComponent();
        }
        /// <summary>
        /// Every page edits all the selected frames: section, placement and offsets, releases and
        /// supports, design options, material and deformed shape. The batten page is shown only
        /// when every frame's section carries batten settings.
        /// </summary>
        public void SetSource(params object[] objects) {
            var frames = objects.OfType<Frame>().ToArray();
            if (frames.Length == 0) return;
            Section = new MultiValueProperty(nameof(Frame.Section), frames);
            frameofseteditor.setdata(frames, Section);
            var battens = frames.Select(f => f.Section?.GetType().GetProperty("DetailSetting")?.GetValue(f.Section) as GroupBattenSetting).ToArray();
            gurup_gurupkesitdetay.Visibility = battens.All(b => b != null) ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
            if (battens.All(b => b != null))
                detail_batten.SetData(battens, objects);
            frameEndReleaseEditor1.setdata(frames);
            frameAnalysisPropertyEditor1.setdata(frames);
            editor_desing.SetData(frames);
            editor_buckling.setdata(frames);
            editor_desingec3.setdata(frames);
            editor_desing_aisc.setdata(frames);
            editor_material.setdata(frames);
            editor_curve.SetData(frames);
        }

        /// <summary>
        /// Header is always null; this editor gives no caption text of its own.
        /// </summary>
        public string  Header => null;

        /// <summary>
        /// Reads and writes go straight through the section editor's SectionProperty. No copy is
        /// kept in this class.
        /// </summary>
        public MultiValueProperty Section {
            get => editor_section.SectionProperty;
            set => editor_section.SectionProperty = value;
        }
    }
}
