/*
 * Editor for a single CutFrameElementPlane. It binds the plane cut's own offset, the bound offset
 * shared by its main elements and the end-cut alignment shared by its cut frames. The last two go
 * through multi-object MultiValueProperty wrappers. Null collections and null entries are filtered
 * out first, and each wrapper is built only when at least one element remains.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Linq;
using ZENTEZO.Structures.Usermakros;
using ZENTEZO.Structures.Connections.ConnectionCuts.CutElements;
using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Connections.ConnectionCuts;

namespace ZENTEZO.Editor.Connections.Cuts
{
    /// <summary>
    /// FrameEndPlaneCutEditor.xaml etkileşim mantığı
    /// </summary>
    [EditorType(typeof(CutFrameElementPlane))]
    public partial class FrameEndPlaneCutEditor : UserControl, IEditorControl
    {
        public FrameEndPlaneCutEditor()
        {
            InitializeComponent();
        }

        public void SetSource(params object[] objects)
        {
            if (objects.Length == 1)
            {
                CutFrameElementPlane geometry = objects[0] as CutFrameElementPlane;
                DataContext = geometry;
                if (geometry == null)
                    return;
                // The offset from the bound elements, the cut's offset and how the cut frames'
                // ends are cut.
                var mains = (geometry.Main ?? new CutMain[0]).Where(m => m != null).ToArray();
                var frames = (geometry.CutFrame ?? new CutFrame[0]).Where(f => f != null).ToArray();
                // When there are no mains, the bound-offset box keeps whatever binding it had
                // before. The same holds for the combo when there are no frames.
                if (mains.Length > 0)
                    textbox_boundofset.SetBinding(TextBox.TextProperty, new Binding(nameof(MultiValueProperty.Value)) { Source = new MultiValueProperty(nameof(CutMain.BoundOfset), mains) });
                textbox_cutofset.SetBinding(TextBox.TextProperty, new Binding(nameof(MultiValueProperty.Value)) { Source = new MultiValueProperty(nameof(CutFrameElementPlane.CutOfset), geometry) });
                if (frames.Length > 0)
                    combo_endcutaling.BindEnum(new MultiValueProperty(nameof(CutFrame.EndCutAling), frames));

            }
        }

        public string Header => "Frame Cut Editor";

    }


    public class EndCutAlingDataTemplateSelector : DataTemplateSelector
    {
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            var presenter = container as FrameworkElement;

            return presenter.TryFindResource("" ?? "" ) as DataTemplate;
        }
    }

    public class CutOptionTemplateSelector : DataTemplateSelector
    {
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            return null;
        }
    }
}
