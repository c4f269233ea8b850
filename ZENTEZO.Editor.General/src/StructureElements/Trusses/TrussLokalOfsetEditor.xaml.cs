using ZENTEZO.Structures.StructureGroups.Truses;
using ZENTEZO.Structures.Usermakros;
using System.Windows.Controls;

namespace ZENTEZO.Editor.StructureElements.Trusses
{
    /// <summary>
    /// Interaction logic for TrussLokalOfsetEditor.xaml
    /// </summary>
    public partial class TrussLokalOfsetEditor : UserControl
    {
        public MultiValueProperty Ofset2 { get; set; }

        public MultiValueProperty Ofset3 { get; set; }

        public MultiValueProperty Rotate { get; set; }

        Truss[] trusses;
        public TrussLokalOfsetEditor()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Binds the boxes to the local offsets and the rotation of every truss in the array; null
        /// keeps the previously stored trusses.
        /// </summary>
        public void Setdata(Truss[] trusses)
        {
            if (trusses == null)
            {
                return;
            }
            this.trusses = trusses;
            Ofset2 = new MultiValueProperty(nameof(Truss.Ofset2), trusses);
            Ofset3 = new MultiValueProperty(nameof(Truss.Ofset3), trusses);
            Rotate = new MultiValueProperty(nameof(Truss.RotationAngle), trusses);
            DataContext = null;
            DataContext = this;
        }
    }
}
