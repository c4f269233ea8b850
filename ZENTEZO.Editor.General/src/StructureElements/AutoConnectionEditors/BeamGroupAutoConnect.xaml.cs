/*
 * Code-behind for a WPF control that keeps a BeamGrupConnectionCreater and points two child
 * editors at its SingleSymmetric and DoubleSymmetric members.
 */
using ZENTEZO.Structures.AutoConnections;
using System.Windows.Controls;

namespace ZENTEZO.Editor.StructureElements.AutoConnectionEditors
{
    public partial class BeamGroupAutoConnect : UserControl
    {
        BeamGrupConnectionCreater Creater;
        public BeamGroupAutoConnect()
        {
            InitializeComponent();
        }
        public void SetData(BeamGrupConnectionCreater creater)
        {
            Creater=creater;
            // Each child editor receives only the creater type and a lambda picking one member;
            // the stored instance is not passed in these calls.
            this.editor_single.SetData(typeof(BeamGrupConnectionCreater), p=>p.SingleSymmetric);
            this.editor_double.SetData(typeof(BeamGrupConnectionCreater), p => p.DoubleSymmetric);
        }

    }
}
