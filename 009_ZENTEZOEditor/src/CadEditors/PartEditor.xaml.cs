using CadDrawing.CadEntities.Markers;
using CadDrawing.DrawingParts;
using ZENTEZO.Editor.General;
using System.Linq;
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

        /// <summary>
        /// Only Part objects in the selection reach the settings panel. With none, the array is
        /// empty.
        /// </summary>
        public void SetSource(params object[] objects)
        {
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

            // All() is true for an empty array, so an empty selection starts fully checked. A box
            // is checked only when every part has the flag set.
            this.checkbox_showhiddenline.IsChecked = parts.All(e => e.ShowHiddenLines);
            this.checkbox_shofselfhiddenline.IsChecked = parts.All(e => e.ShowSelfHiddenLines);
            this.check_showcenterline.IsChecked = parts.All(e => e.ShowCenterLines);
            // Each handler writes to every part in the array captured at this call.
            // GetValueOrDefault maps a null IsChecked to false.
            this.checkbox_showhiddenline.Checked += (o, s) =>
            {
                foreach (var item in parts)
                {
                    item.ShowHiddenLines = this.checkbox_showhiddenline.IsChecked.GetValueOrDefault();
                }
            };
            this.checkbox_shofselfhiddenline.Checked += (o, s) =>
            {
                foreach (var item in parts)
                {
                    item.ShowSelfHiddenLines = this.checkbox_shofselfhiddenline.IsChecked.GetValueOrDefault();
                }
            };
            this.check_showcenterline.Checked += (o, s) =>
            {
                foreach (var item in parts)
                {
                    item.ShowCenterLines = this.check_showcenterline.IsChecked.GetValueOrDefault();
                }
            };
        }
    }
}
