using ZENTEZO.Structures.Usermakros;
using ZENTEZO.Structures.StructureGroups.Truses;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.StructureElements.Trusses
{
    /// <summary>
    /// Interaction logic for TrussChordOfsetEditor.xaml
    /// </summary>
    public partial class TrussChordOfsetEditor : UserControl
    {
        public TrussChordOfsetEditor()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Each box edits one chord offset of every truss in the array.
        /// </summary>
        public void SetData(Truss[] truss)
        {
            chordofset1.DataContext = new MultiValueProperty(nameof(Truss.ChordOfset1), truss);
            chordofset2.DataContext = new MultiValueProperty(nameof(Truss.ChordOfset2), truss);
        }
    }
}
