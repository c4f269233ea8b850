using CadDrawing.CadEntities.Markers;
using CadDrawing.DrawingParts;
using CadDrawing.Settings;
using ZENTEZO.Editor.General;
using System.Linq;
using ZENTEZO.Structures.Usermakros;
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
        /// The selected drawings' settings reach the settings panel; objects of any other type
        /// are ignored.
        /// </summary>
        public void SetSource(params object[] objects)
        {
            var drawings = objects.OfType<CadDrawing.DrawingBase>().ToArray();
            editor_drawsetting.SetData(drawings.Select(d => d.Setting).ToArray(), drawings.Select(d => d.PartViewSetting).ToArray());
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
            // The hidden line and centre line boxes edit the drawings' part view settings, the
            // weld and mark boxes their drawing settings; each box shows and writes its property
            // on every selected drawing.
            if (drawingsetting.Length == 0 || Setting.Length == 0)
                return;
            this.checkbox_showhiddenline.DataContext = new MultiValueProperty(nameof(PartViewSetting.IsShowHiddenLine), Setting);
            this.checkbox_shofselfhiddenline.DataContext = new MultiValueProperty(nameof(PartViewSetting.IsShowSelfHiddenLine), Setting);
            this.check_showcenterline.DataContext = new MultiValueProperty(nameof(PartViewSetting.IsShowCenterLine), Setting);
            this.check_showweld.DataContext = new MultiValueProperty(nameof(DrawingSetting.IsShowWeld), drawingsetting);
            this.check_mark_frame.DataContext = new MultiValueProperty(nameof(DrawingSetting.IsShowFrameMark), drawingsetting);
            this.check_mark_bolt.DataContext = new MultiValueProperty(nameof(DrawingSetting.IsShowBoltmark), drawingsetting);
            this.check_mark_part.DataContext = new MultiValueProperty(nameof(DrawingSetting.IsShowPartMark), drawingsetting);
            this.check_mark_weld.DataContext = new MultiValueProperty(nameof(DrawingSetting.IsShowWeldMark), drawingsetting);
        }
    }
}
