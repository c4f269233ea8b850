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
        /// Each array editor gets the trusses plus three Truss property names: the enable flag, the
        /// offset and the side flag of one of the two split-point offsets.
        /// </summary>
        public void setdata(Truss[] makaslar)
        {
            if(makaslar!=null)
            {
                editorarray1.setdata(makaslar, nameof(Truss.IsSplitOfsetDiagonal), nameof(Truss.SplitPointOfsetDiagonal), nameof(Truss.IsSplitOfsetSide));
                editorarray2.setdata(makaslar, nameof(Truss.IsSplitOfsetDiagonal2), nameof(Truss.SplitPointOfsetDiagonal2), nameof(Truss.IsSplitOfsetSide2));
            }
        }
      
    }
}
