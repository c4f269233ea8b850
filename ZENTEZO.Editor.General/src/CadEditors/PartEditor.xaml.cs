/*
 * Edits the hidden line and centre line display of selected parts. The part editor keeps only the
 * Part objects it is given and passes them to the settings panel, which binds each check box to
 * one property across all of them.
 */
using CadDrawing.CadEntities.Markers;
using CadDrawing.DrawingParts;
using ZENTEZO.Editor.General;
using System.Linq;
using ZENTEZO.Structures.Usermakros;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.CadEditors
{
    [EditorType(typeof(Part))]
    /// <summary>
    /// Interaction logic for PartEditor.xaml
    /// </summary>
    public partial class PartEditör : UserControl, IEditorControl
    {
        public PartEditör()
        {
            InitializeComponent();
        }
        public string Header => "Parça";

        public void SetSource(params object[] objects)
        {
            // Objects of other types are dropped; if none are parts, SetData returns at once and
            // the boxes keep their earlier bindings.
            editor_drawsetting.SetData(objects.OfType<Part>().ToArray());
        }
    }
    public partial class PartsettingEditör : UserControl
    {
        public PartsettingEditör()
        {
            this.InitializeComponent();
        }

        public void SetData(Part[] parts)
        {
            // Each box shows and writes its property on every selected part; the centre line
            // belongs to the frame parts only.
            if (parts.Length == 0)
                return;
            this.checkbox_showhiddenline.DataContext = new MultiValueProperty(nameof(Part.IsShowHiddenLine), parts);
            this.checkbox_shofselfhiddenline.DataContext = new MultiValueProperty(nameof(Part.IsShowSelfHiddenLine), parts);
            var frames = parts.OfType<PartFrameBase>().ToArray();
            // With no frame part selected, the centre line box gets a null data context, so it
            // shows no value left over from an earlier selection.
            this.check_showcenterline.DataContext = frames.Length == 0 ? null : new MultiValueProperty(nameof(PartFrameBase.IsShowCenterLine), frames);
        }
    }
}
