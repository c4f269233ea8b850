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
        /// Null keeps the earlier array. Otherwise the array is stored and handed unchanged to
        /// editbeam.
        /// </summary>
        public void SetSource(Truss[] Truss)
        {
            if (Truss == null) return;
            makaslar = Truss;
            editbeam.SetSource(Truss);
        }
    }
}
