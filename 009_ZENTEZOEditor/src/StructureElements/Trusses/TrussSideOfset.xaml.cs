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
        /// Index 0 and 1 pick which side offset each child edits. The array is passed on without a
        /// null check.
        /// </summary>
        public void SetData(Truss[] truss)
        {
            sideofset1.SetData(truss, 0);
            sideofset2.SetData(truss, 1);
        }
    }
}
