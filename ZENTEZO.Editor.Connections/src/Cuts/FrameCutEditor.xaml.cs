/*
 * Editor for a single CutFrame. When exactly one object is selected, it becomes the DataContext,
 * and the end-cut offset and end-cut alignment are bound through MultiValueProperty wrappers. Any
 * other selection size leaves the panel as it was.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using ZENTEZO.Structures.Usermakros;
using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Connections.ConnectionCuts.CutElements;

namespace ZENTEZO.Editor.Connections.Cuts
{
    /// <summary>
    /// FrameCutEditor.xaml etkileşim mantığı
    /// </summary>
    [EditorType(typeof(CutFrame))]
    public partial class FrameCutEditor : UserControl, IEditorControl
    {
        public FrameCutEditor()
        {
            InitializeComponent();
        }

        public void SetSource(params object[] objects)
        {
            // With zero objects or with several, nothing is bound and the previous DataContext
            // stays.
            if (objects.Length == 1)
            {
                CutFrame geometry = objects[0] as CutFrame;
                DataContext = geometry;
                // DataContext is assigned before this check, so an object of another type clears
                // it to null and then returns.
                if (geometry == null)
                    return;
                // The offset of the cut at the frame's end and how the end is cut.
                textbox_cutofset.SetBinding(TextBox.TextProperty, new Binding(nameof(MultiValueProperty.Value)) { Source = new MultiValueProperty(nameof(CutFrame.EndCutOfset), geometry) });
                combo_endcutaling.BindEnum(new MultiValueProperty(nameof(CutFrame.EndCutAling), geometry));

            }
        }

        public string Header => "Frame Editor";


    }
}
