/*
 * Door editor registered through EditorType for Door. SetSource continues only when the selection
 * contains a Wall. It shows the size editor only when all selected doors share one width, measured
 * as the length from P1 to P2.
 */
using DevExpress.Xpf.Accordion;
using ZENTEZO.Editor.General;
using ZENTEZO.Structures.StructureElements.Walls;
using ZENTEZO.Structures.Usermakros;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.StructureElements.Walls
{
    /// <summary>
    /// Interaction logic for DoorEditor.xaml
    /// </summary>
    [EditorType(typeof(Door))]
    public partial class DoorEditor : UserControl, IEditorControl
    {
        public DoorEditor()
        {
            InitializeComponent();
        }

        public void SetSource(params object[] objects)
        {
            if (!objects.OfType<Wall>().Any()) return;

            // Widths are compared exactly after Distinct; for example, doors 0.9 and 1.0 wide give
            // two entries, which hides the size editor.
            var widths = objects.OfType<Door>().Select(i => (i.P2 - i.P1).Length).Distinct().ToArray();

            if (widths.Length > 1)
                editor_size.Visibility = Visibility.Collapsed;
            else
            {
                // With no Door objects the widths array is empty, so the editor stays visible and
                // gets an empty array.
                editor_size.Visibility = Visibility.Visible;
                editor_size.SetData(objects.OfType<Door>().ToArray());
            }
        }   

        public string Header => "Kapı";
    }
}
