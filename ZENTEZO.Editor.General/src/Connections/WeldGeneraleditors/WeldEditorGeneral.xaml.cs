/*
 * WPF user control registered through EditorType for Weld that forwards the welds among its input
 * to the editor_weld element from its XAML.
 */
using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Connections.Connectors.Welds;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.Connections.WeldGeneraleditors
{
    /// <summary>
    /// Interaction logic for WeldEditorGeneral.xaml
    /// </summary>
    [EditorType(typeof(Weld))]
    public partial class WeldEditorGeneral : UserControl, IEditorControl
    {
        public WeldEditorGeneral()
        {
            InitializeComponent();
        }

        public void SetSource(params object[] objects)
        {
            // A null argument reaches SetData as null because of the null-conditional; OfType
            // drops every non-Weld item, so mixed input passes only the welds.
            editor_weld.SetData(objects?.OfType<Weld>().ToArray());
        }

        public string Header { get { return "Welds"; }  }
    }
}
