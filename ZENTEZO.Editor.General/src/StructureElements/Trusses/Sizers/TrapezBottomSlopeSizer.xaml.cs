using ZENTEZO.Structures.Usermakros;
using ZENTEZO.Structures.StructureGroups.Truses;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.StructureElements.Trusses.Sizers
{
    /// <summary>
    /// Interaction logic for TrapezBottomSlopeSizer.xaml
    /// </summary>
    public partial class TrapezBottomSlopeSizer : UserControl
    {
        Truss[] makaslar;
        public TrapezBottomSlopeSizer()
        {
            InitializeComponent();
        }
        public void SetSource(Truss[] Truss)
        {
            if (Truss == null) return;
            makaslar = Truss;
            // The boxes edit the side, middle and bottom heights of every truss.
            box_hside.DataContext = new MultiValueProperty("Hside", Truss);
            box_hmid.DataContext = new MultiValueProperty("Hmid", Truss);
            box_hbottom.DataContext = new MultiValueProperty("H_Bottom", Truss);

        }
    }
}
