/*
 * Two-sided gusset size control whose code-behind only loads its XAML. SetData takes gussets and
 * does nothing with them.
 */
using ZENTEZO.Structures.Connections.ConnectionParts.BraceGussets;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.Connections.Parts.Gussets
{
    /// <summary>
    /// Interaction logic for GussetSizeEditorTwoSide.xaml
    /// </summary>
    public partial class GussetSizeEditorTwoSide : UserControl
    {
        public GussetSizeEditorTwoSide()
        {
            InitializeComponent();
        }
        public void SetData(params BraceGusset[] gussets)
        {

        }
    }
}
