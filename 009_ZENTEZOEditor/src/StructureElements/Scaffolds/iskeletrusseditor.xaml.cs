using System.ComponentModel.Design;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using ZENTEZO.Structures.StructureGroups.Scaffolds;
using ZENTEZO.Editor.General;
using ZENTEZO.Editor.General.Sections;
using ZENTEZO.Editor.StructureElements.Trusses;
using ZENTEZO.Structures;

namespace ZENTEZO.Editor.StructureElements.Scaffolds
{
    public partial class iskeletrusseditor : UserControl
    {
        public iskeletrusseditor()
        {
            InitializeComponent();
        }

        public void SetData(params ScaffoldBase[] objects)
        {
            // OfType drops null truss_upper values and any truss that is not a GeneralTruss, so
            // those scaffolds are left out of the truss editor.
            editor_truss.SetData(objects.Select(d => d.truss_upper).OfType<GeneralTruss>().ToArray());

            // Only an explicit true shows the editor; unchecked and the indeterminate null state
            // both hide it. Hidden keeps the layout space, unlike Collapsed.
            if (this.checkbox_createtruss.IsChecked == true)
            {
                editor_truss.Visibility = Visibility.Visible;
            }
            else
            {
                editor_truss.Visibility = Visibility.Hidden;
            }
        }

        public void SetData(params ScaffoldsH_Eski[] objects)
        {
            editor_truss.SetData(objects.Select(d => d.gerber).OfType<GeneralTruss>().ToArray());
            // Count and distance are bound to gerber_count and gebre_distance on every selected
            // object.
            EditorService.SetPropertyValue(editor_truss.editor_count, objects, editor_truss.editor_count.math1, nameof(ScaffoldsH_Eski.gerber_count));
            EditorService.SetPropertyValue(editor_truss.editor_distance, objects, editor_truss.editor_distance.math1, nameof(ScaffoldsH_Eski.gebre_distance));
        }
    }
}
