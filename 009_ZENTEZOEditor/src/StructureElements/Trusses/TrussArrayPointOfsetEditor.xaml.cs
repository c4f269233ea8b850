using ZENTEZO.Structures.StructureGroups.Truses;
using ZENTEZO.Structures.Usermakros;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.StructureElements.Trusses
{
    /// <summary>
    /// Interaction logic for TrussArrayPointOfsetEditor.xaml
    /// </summary>
    public partial class TrussArrayPointOfsetEditor : UserControl
    {
        public TrussArrayPointOfsetEditor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each array editor gets the trusses plus three Truss property names as plain strings: the
        /// enable flag, the offset and the first-offset enable flag. The compiler does not check
        /// these names, so renaming those properties needs matching edits here.
        /// </summary>
        public void setdata(Truss[] makaslar)
        {
            if(makaslar!=null)
            {
                editorarray1.setdata(makaslar, "Upper_Area_Ofset_Enabled", "Upper_Area_Ofset", "First_Upper_Area_Ofset_Enable");
                editorarray2.setdata(makaslar, "Bottom_Area_Ofset_Enabled", "Bottom_Area_Ofset", "First_Bottom_Area_Ofset_Enable");
                editorarrayx.setdata(makaslar, "Lateral_Element_Ofset_Enabled", "Lateral_Element_Ofset", "First_Lateral_Element_Ofset_Enable");
            }
        }
      
    }
}
