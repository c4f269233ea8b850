/*
 * Code-behind for a WPF user control with no members of its own; its constructor only loads the
 * XAML layout.
 */
using System.Windows.Controls;
using ZENTEZO.Structures.StructureGroups.BraceGroups;
using System.Windows;
using ZENTEZO.Structures;
using DevExpress.Xpf.Grid;
using DevExpress.Xpf.Editors;

namespace ZENTEZO.Editor.StructureElements.BeamGroups.BraceEditors
{
    /// <summary>
    /// Interaction logic for BraceVofseteditor.xaml
    /// </summary>
    public partial  class BraceVofseteditor : UserControl
    {
        public BraceVofseteditor()
        {
            InitializeComponent();
           

        }
       

    }
}
