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
        /// Null returns without touching editbeam or the stored array. Otherwise editbeam gets the
        /// same array.
        /// </summary>
        public void SetSource(Structures.StructureGroups.Truses.Truss[] Truss)
        {
            if (Truss == null) return;
            makaslar = Truss;
            editbeam.SetSource(Truss);

        }
    }
}
