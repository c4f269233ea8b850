/*
 * Code-behind for the brace offset control; it builds its XAML content and holds no other logic.
 */
using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Usermakros;
using System.Windows.Controls;

namespace ZENTEZO.Editor.StructureElements.BeamGroups.BraceEditors
{
    public partial class BraceOfsetEditor : UserControl
    {
        public BraceOfsetEditor()
        {
            InitializeComponent();
        }
    }
}
