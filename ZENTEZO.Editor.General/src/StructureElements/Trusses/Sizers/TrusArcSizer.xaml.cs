using ZENTEZO.Structures.Usermakros;
using ZENTEZO.Structures.StructureGroups.Truses;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.StructureElements.Trusses.Sizers
{
    /// <summary>
    /// Interaction logic for TrusArcSizer.xaml
    /// </summary>
    public partial class TrusArcSizer : UserControl
    {
        Truss[] makaslar;
        public TrusArcSizer()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Null keeps the earlier array. Otherwise the array is stored and the boxes edit the top and
        /// bottom chord radii of every truss.
        /// </summary>
        public void SetSource(Truss[] Truss)
        {
            if (Truss == null) return;
            makaslar = Truss;
            box_topradius.DataContext = new MultiValueProperty(nameof(Structures.StructureGroups.Truses.Truss.TopRadius), Truss);
            box_bottomradius.DataContext = new MultiValueProperty(nameof(Structures.StructureGroups.Truses.Truss.BottomRadius), Truss);
        }
    }
}
