/*
 * Edits gusset sizing options. SetData replaces the DataContext with an anonymous object whose
 * OperationMode and Round bindings are read across all given gussets. The XAML binds to those two
 * member names.
 */
using ZENTEZO.Structures.Connections.ConnectionParts.BraceGussets;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.Connections.Parts.Gussets
{
    /// <summary>
    /// Interaction logic for GussetCornerPlateSizeEditor.xaml
    /// </summary>
    public partial class GussetCornerSizeEditor : UserControl
    {
        public GussetCornerSizeEditor()
        {
            InitializeComponent();
        }

        public void SetData(params BraceGusset[] gussets)
        {
            this.DataContext = new
            {
                OperationMode = this.GetPropertyValue<BraceGusset, double>(gussets, a => a.OperationMode).ToBinding(), Round = this.GetPropertyValue<BraceGusset, bool>(gussets, a => a.Round).ToBinding()
            };
        }
    }
}
