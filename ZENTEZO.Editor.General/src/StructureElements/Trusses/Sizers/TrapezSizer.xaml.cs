using ZENTEZO.Structures.Usermakros;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.StructureElements.Trusses.Sizers
{
    /// <summary>
    /// Interaction logic for TrapezSizer.xaml
    /// </summary>
    public partial class TrapezSizer : UserControl
    {
        Structures.StructureGroups.Truses.Truss[] makaslar;
        public TrapezSizer()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Null returns without touching the boxes or the stored array. Otherwise the boxes edit the
        /// side and middle heights of every truss.
        /// </summary>
        public void SetSource(Structures.StructureGroups.Truses.Truss[] Truss)
        {
            if (Truss == null) return;
            makaslar = Truss;
            box_hside.DataContext = new MultiValueProperty("Hside", Truss);
            box_hmid.DataContext = new MultiValueProperty("Hmid", Truss);

        }
    }
}
