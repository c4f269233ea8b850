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
            editbeam.SetSource(Truss);
            // Tab 1 is shown when the first truss's Sizer is TrapezCurvedBottomSlopeSizer, tab 0
            // otherwise. An empty array throws from First().
            sizerTabControl.SelectedIndex = Truss.First().Sizer is TrapezCurvedBottomSlopeSizer ? 1 : 0;

        }
    }
}
