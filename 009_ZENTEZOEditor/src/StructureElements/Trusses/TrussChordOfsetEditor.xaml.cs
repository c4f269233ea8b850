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
        /// Index 0 and 1 pick which chord offset each child edits. Both children receive the same
        /// truss array.
        /// </summary>
        public void SetData(Truss[] truss)
        {
            chordofset1.SetData(truss,0);
            chordofset2.SetData(truss,1);
        }
    }
}
