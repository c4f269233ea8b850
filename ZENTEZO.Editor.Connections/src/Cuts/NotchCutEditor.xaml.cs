/*
 * Read-only display for a single NotchCut. The selected object becomes the DataContext, and its
 * two offsets are shown in text boxes through one-way bindings.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Connections.ConnectionCuts;

namespace ZENTEZO.Editor.Connections.Cuts
{
    /// <summary>
    /// NotchCutEditor.xaml etkileşim mantığı
    /// </summary>
    [EditorType(typeof(NotchCut))]
    public partial class NotchCutEditor : UserControl, IEditorControl
    {
        public NotchCutEditor()
        {
            InitializeComponent();
        }

        public void SetSource(params object[] objects)
        {
            if (objects.Length == 1)
            {
                NotchCut geometry = objects[0] as NotchCut;
                // The bindings below have no Source, so they resolve against this DataContext.
                // Nothing in this method dereferences geometry, so no null check comes before
                // them.
                DataContext = geometry;
                // The notch's offsets along the edge and down; the cut's frames set them (they
                // are read-only).
                textbox_horizontal.IsReadOnly = textbox_vertical.IsReadOnly = true;
                // OneWay keeps text typed into the box from being written back to the notch.
                textbox_horizontal.SetBinding(TextBox.TextProperty, new Binding(nameof(NotchCut.KenarOfset)) { Mode = BindingMode.OneWay });
                textbox_vertical.SetBinding(TextBox.TextProperty, new Binding(nameof(NotchCut.DuseyOfset)) { Mode = BindingMode.OneWay });

            }
        }

        public string Header => "Notch Editor";


    }
}
