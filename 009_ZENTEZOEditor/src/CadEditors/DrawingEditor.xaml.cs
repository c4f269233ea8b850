using CadDrawing.CadEntities.Markers;
using CadDrawing.DrawingParts;
using CadDrawing.Settings;
using ZENTEZO.Editor.General;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.CadEditors
{
    [EditorType(typeof(CadDrawing.DrawingBase))]
    /// <summary>
    /// Interaction logic for DrawingEditor.xaml
    /// </summary>
    public partial class DrawingEditor : UserControl, IEditorControl
    {
        public DrawingEditor()
        {
            InitializeComponent();
        }
        public string Header => "Çizim";

        /// <summary>
        /// OfType filters the mixed selection, so objects of any other type are ignored. Either
        /// array may be empty.
        /// </summary>
        public void SetSource(params object[] objects)
        {
            editor_drawsetting.SetData(objects.OfType<DrawingSetting>().ToArray(), objects.OfType<PartViewSetting>().ToArray());
        }
    }
    public partial class DrawingSettingEditor : UserControl
    {
        public DrawingSettingEditor()
        {
            this.InitializeComponent();
        }

        public void SetData(DrawingSetting[] drawingsetting, PartViewSetting[] Setting)
        {
            // All() returns true on an empty array, so with no DrawingSetting selected every box
            // starts checked. Otherwise a box is checked only when every selected setting has the
            // flag. A mixed selection shows plain unchecked, not the indeterminate state.
            this.checkbox_showhiddenline.IsChecked = drawingsetting.All(e => e.ShowHiddenLines);
            this.checkbox_shofselfhiddenline.IsChecked = drawingsetting.All(e => e.ShowSelfHiddenLines);
            this.check_showcenterline.IsChecked = drawingsetting.All(e => e.ShowCenterLines);
            this.check_showweld.IsChecked = drawingsetting.All(e => e.ShowWelds);
            this.check_mark_frame.IsChecked = drawingsetting.All(e => e.ShowFrameMarks);
            this.check_mark_bolt.IsChecked = drawingsetting.All(e => e.ShowBoltMarks);
            this.check_mark_part.IsChecked = drawingsetting.All(e => e.ShowPartMarks);
            this.check_mark_weld.IsChecked = drawingsetting.All(e => e.ShowWeldMarks);
            // The first four boxes read their state from the DrawingSetting objects but write to
            // the PartViewSetting objects captured here. GetValueOrDefault turns a null IsChecked
            // into false.
            this.checkbox_showhiddenline.Checked += (o, s) =>
            {
                foreach (var item in Setting)
                {
                    item.ShowHiddenLines = this.checkbox_showhiddenline.IsChecked.GetValueOrDefault();
                }
            };
            this.checkbox_shofselfhiddenline.Checked += (o, s) =>
            {
                foreach (var item in Setting)
                {
                    item.ShowSelfHiddenLines = this.checkbox_shofselfhiddenline.IsChecked.GetValueOrDefault();
                }
            };
            this.check_showcenterline.Checked += (o, s) =>
            {
                foreach (var item in Setting)
                {
                    item.ShowCenterLines = this.check_showcenterline.IsChecked.GetValueOrDefault();
                }
            };
            this.check_showweld.Checked += (o, s) =>
            {
                foreach (var item in Setting)
                {
                    item.ShowWelds = this.check_showweld.IsChecked.GetValueOrDefault();
                }
            };
            // The mark boxes write back to the same DrawingSetting objects they were read from. A
            // null IsChecked counts as false.
            this.check_mark_frame.Checked += (o, s) =>
            {
                foreach (var marker in drawingsetting)
                    marker.ShowFrameMarks = this.check_mark_frame.IsChecked == true;
            };
            this.check_mark_bolt.Checked += (o, s) =>
            {
                foreach (var marker in drawingsetting)
                    marker.ShowBoltMarks = this.check_mark_bolt.IsChecked == true;
            };
            this.check_mark_part.Checked += (o, s) =>
            {
                foreach (var marker in drawingsetting)
                    marker.ShowPartMarks = this.check_mark_part.IsChecked == true;
            };
            this.check_mark_weld.Checked += (o, s) =>
            {
                foreach (var marker in drawingsetting)
                    marker.ShowWeldMarks = this.check_mark_weld.IsChecked == true;
            };
        }
    }
}
