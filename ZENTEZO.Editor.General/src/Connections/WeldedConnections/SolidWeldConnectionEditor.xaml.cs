/*
 * WPF user control implementing IEditorControl that loads its XAML layout and reports a fixed
 * header string.
 */
using ZENTEZO.Editor.General;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.Connections.WeldedConnections
{
    /// <summary>
    /// Interaction logic for SolidWeldConnectionEditor.xaml
    /// </summary>
    public partial class SolidWeldConnectionEditor : UserControl ,IEditorControl
    {
        public SolidWeldConnectionEditor()
        {
            InitializeComponent();
        }

        public void SetSource(params object[] objects)
        {
        }

        public string Header => "Solid Weld Connection";
    }
}
