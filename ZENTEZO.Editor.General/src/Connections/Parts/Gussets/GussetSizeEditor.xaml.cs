/*
 * A user control for gusset sizes whose code-behind only loads its XAML. SetData accepts gussets
 * but leaves the control unchanged.
 */
using ZENTEZO.Structures.Connections.ConnectionParts.BraceGussets;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.Connections.Parts.Gussets
{
    /// <summary>
    /// Interaction logic for GussetSizeEditor.xaml
    /// </summary>
    public partial class GussetSizeEditor : UserControl
    {
        public GussetSizeEditor()
        {
            this.InitializeComponent();
        }

        public void SetData(params BraceGusset[] gussets)
        {

        }
    }
}
