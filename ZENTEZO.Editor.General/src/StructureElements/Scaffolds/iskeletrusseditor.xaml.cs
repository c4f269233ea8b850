/*
 * Fills the scaffolds' truss panel. It binds the checkbox for whether that truss is made and, for
 * ScaffoldBase scaffolds, also sets the truss editor itself.
 */
using ZENTEZO.Structures.Usermakros;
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
            // The scaffolds' back guard truss, made when checkbox_createtruss is on.
            checkbox_createtruss.DataContext = new MultiValueProperty(nameof(ScaffoldBase.IsCreateArkaKorkulukTruss), objects);
            var trusses = objects.Select(d => d.propertytruss).ToArray();
            // The truss editor is set only when every scaffold holds a truss object.
            if (trusses.All(t => t != null))
                editor_truss.setdata(trusses, objects);

            // Visibility is read from the checkbox once, as it stands at this point. A null
            // IsChecked hides the editor, and Hidden keeps its layout space.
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
            // The older scaffolds hold no truss object, only whether it is made.
            checkbox_createtruss.DataContext = new MultiValueProperty(nameof(ScaffoldsH_Eski.IsCreateTruss), objects);
            // For these scaffolds the truss editor is always hidden.
            editor_truss.Visibility = Visibility.Hidden;
        }
    }
}
