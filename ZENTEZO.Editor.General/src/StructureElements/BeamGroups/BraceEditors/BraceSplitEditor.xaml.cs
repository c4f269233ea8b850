/*
 * Code-behind for a WPF control that either hides itself or passes a set of brace groups to its
 * split editor. The decision depends on whether any DiagonalGroup is present.
 */
using ZENTEZO.Structures.StructureGroups.BraceGroups;
using System.Windows.Controls;
using ZENTEZO.Editor.General;
using System.Linq;

namespace ZENTEZO.Editor.StructureElements.BeamGroups.BraceEditors
{
    /// <summary>
    /// Interaction logic for BraceSplitEditor.xaml
    /// </summary>
    public partial class BraceSplitEditor : UserControl
    {

        public BraceSplitEditor()
        {
            InitializeComponent();
        }

        public void SetData(BraceGroup[] braces)
        {

            // Example: three braces with one DiagonalGroup collapse the control and editor_split
            // gets no source. An empty array shows the control and passes the empty array on. A
            // null array throws from OfType.
            if (braces.OfType<DiagonalGroup>().Any())
            {
                this.Visibility = System.Windows.Visibility.Collapsed;
                return;
            }
            else
            {
                this.Visibility = System.Windows.Visibility.Visible;
                this.editor_split.SetSource(braces);
            }
        }

    }
}
