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
        /// Binds the six boxes to the start and end coordinates of every truss in the array; a null
        /// argument keeps the earlier array.
        /// </summary>
        public void Setdata(Truss[] trusses)
        {
            if (trusses == null)
            {
                return;
            }
            this.trusses = trusses;
            StartX = new MultiValueProperty(nameof(Truss.X1), trusses);
            StartY = new MultiValueProperty(nameof(Truss.Y1), trusses);
            StartZ = new MultiValueProperty(nameof(Truss.Z1), trusses);
            EndX = new MultiValueProperty(nameof(Truss.X2), trusses);
            EndY = new MultiValueProperty(nameof(Truss.Y2), trusses);
            EndZ = new MultiValueProperty(nameof(Truss.Z2), trusses);
            DataContext = null;
            DataContext = this;
        }
    }
}
