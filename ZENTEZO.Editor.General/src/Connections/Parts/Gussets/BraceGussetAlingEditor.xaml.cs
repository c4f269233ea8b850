/*
 * A user control for brace gusset plates whose code-behind only loads its XAML. SetData accepts an
 * array of gussets but its body does nothing with them, so calling it leaves the control
 * unchanged.
 */
using System.Windows;
using System.Windows.Controls;
using DevExpress.Utils;
using DevExpress.Xpf.DemoBase.Resources;
using DevExpress.Xpf.Grid;
using ZENTEZO.Editor.General.Templates;
using ZENTEZO.Editor.Structure;
using ZENTEZO.Editor.Usermakros.Dialogs;
using ZENTEZO.Structures.Connections.ConnectionParts.BraceGussets;
using ZENTEZO.Structures.Usermakros;

namespace ZENTEZO.Editor.Connections.Parts.Gussets
{
    /// <summary>
    /// Interaction logic for BraceGussetAlingEditor.xaml
    /// </summary>
    public partial class BraceGussetAlingEditor : UserControl
    {
        public BraceGussetAlingEditor()
        {
            this.InitializeComponent();
        }
        public void SetData(BraceGusset[] bracegussetplates)
        {

        }

    }
}
