using ZENTEZO.Structures.StructureGroups.Truses;
using ZENTEZO.Structures.Usermakros;
using System.Windows.Controls;

namespace ZENTEZO.Editor.StructureElements.Trusses
{
    /// <summary>
    /// Interaction logic for TrussGlobalOfsetEditor.xaml
    /// </summary>
    public partial class TrussGlobalOfsetEditor : UserControl
    {
        public MultiValueProperty StartX { get; set; }

        public MultiValueProperty StartY { get; set; }

        public MultiValueProperty StartZ { get; set; }

        public MultiValueProperty EndX { get; set; }

        public MultiValueProperty EndY { get; set; }

        public MultiValueProperty EndZ { get; set; }

        Truss[] trusses;
        public TrussGlobalOfsetEditor()
        {
            InitializeComponent();
        }
        /// <summary>
        /// This only stores the array. The six MultiValueProperty members are not filled here, and
        /// a null argument keeps the earlier array.
        /// </summary>
        public void Setdata(Truss[] trusses)
        {
            if (trusses == null)
            {
                return;
            }
            this.trusses = trusses;
        }
    }
}
