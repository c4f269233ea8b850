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
        /// This stores the array only. Ofset2, Ofset3 and Rotate are left untouched, and null keeps
        /// the previously stored trusses.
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
