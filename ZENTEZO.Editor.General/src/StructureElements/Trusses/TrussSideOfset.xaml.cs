using ZENTEZO.Structures.Usermakros;
using ZENTEZO.Editor.StructureElements.Trusses.GeneralTrussEditors;
using ZENTEZO.Structures.StructureGroups.Truses;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.StructureElements.Trusses
{
    /// <summary>
    /// Interaction logic for TrussSideOfset.xaml
    /// </summary>
    public partial class TrussSideOfset : UserControl
    {
        public TrussSideOfset()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Each box edits one side offset of every truss in the array.
        /// </summary>
        public void SetData(Truss[] truss)
        {
            sideofset1.DataContext = new MultiValueProperty(nameof(Truss.SideOfset1), truss);
            sideofset2.DataContext = new MultiValueProperty(nameof(Truss.SideOfset2), truss);
        }
    }
}
