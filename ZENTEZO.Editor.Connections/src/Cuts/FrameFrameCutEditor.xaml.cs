/*
 * Editor for a single CutFrameFrameEnd. With exactly one selected object, it sets the DataContext,
 * binds the cut type to a combo through BindEnum and binds the offset to a text box through a
 * MultiValueProperty wrapper.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using ZENTEZO.Structures.Usermakros;
using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Connections.ConnectionCuts;

namespace ZENTEZO.Editor.Connections.Cuts
{
    /// <summary>
    /// FrameFrameCutEditor.xaml etkileşim mantığı
    /// </summary>
    [EditorType(typeof(CutFrameFrameEnd))]
    public partial class FrameFrameCutEditor : UserControl, IEditorControl
    {
        public FrameFrameCutEditor()
        {
            InitializeComponent();
        }

        public void SetSource(params object[] objects)
        {
            if (objects.Length == 1)
            {
                CutFrameFrameEnd geometry = objects[0] as CutFrameFrameEnd;
                DataContext = geometry;
                // A single object of another type leaves DataContext null and binds nothing. Other
                // selection sizes change nothing at all.
                if (geometry == null)
                    return;
                // The cut's type and its offset from the other frame.
                endcuttype.BindEnum(new MultiValueProperty(nameof(CutFrameFrameEnd.CutType), geometry));
                // The wrapper gets the property by its name through nameof, so a rename of Ofset
                // carries over to the binding at compile time.
                textbox_ofset.SetBinding(TextBox.TextProperty, new Binding(nameof(MultiValueProperty.Value)) { Source = new MultiValueProperty(nameof(CutFrameFrameEnd.Ofset), geometry) });

            }
        }

        public string Header => "Frame Cut Editor";

        private void RadioButton_Checked(object sender, RoutedEventArgs e)
        {
        }

        private void RadioButton_Checked_1(object sender, RoutedEventArgs e)
        {
        }

        private void RadioButton_Checked_2(object sender, RoutedEventArgs e)
        {
        }
    }
}
