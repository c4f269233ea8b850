using System.Windows;
using System.Windows.Controls;
using DLG = ZENTEZO.Structures.Usermakros;
using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Connections.ConnectionParts.BraceGussets;
using ZENTEZO.Structures.Connections.ConnectionParts;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Connections.ConnectionParts.Gussets;
using SectionDesigner;

namespace ZENTEZO.Editor.Connections.Parts.Gussets
{
    /// <summary>
    /// Interaction logic for BraceGussetAlingEditor.xaml
    /// </summary>
    public partial class BraceGussetAlingEditor : UserControl
    {
        public BraceGussetAlingEditor()
        {
            // InitializeComponent must run first because combo_selector exists only after the XAML
            // loads.
            InitializeComponent();

          
        }
        /// <summary>
        /// Takes the same BraceGusset array that GussetPlateEditorTwoSide.SetData passes, before
        /// that editor stores its own reference.
        /// </summary>
        public void SetData(ZENTEZO.Structures.Connections.ConnectionParts.BraceGussets.BraceGusset[] bracegussetplates)
        {
           
        }
    }
}
