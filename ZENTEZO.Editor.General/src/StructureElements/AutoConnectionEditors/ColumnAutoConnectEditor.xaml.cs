/*
 * Code-behind for a WPF control that keeps a ColumnConnectionCreater and binds one child editor to
 * its SpliceConnection member.
 */
using ZENTEZO.Structures.AutoConnections;
using System.Windows.Controls;

namespace ZENTEZO.Editor.StructureElements.AutoConnectionEditors
{
    public partial class ColumnAutoConnectEditor : UserControl
    {
        ColumnConnectionCreater Creater;
        public ColumnAutoConnectEditor()
        {
            InitializeComponent();
        }
        public void SetData(ColumnConnectionCreater creater)
        {
            Creater = creater;
            // The editor receives the creater type and a member-selecting lambda, not the stored
            // creater instance.
            editor_columnsplicetype.SetData(typeof(ColumnConnectionCreater), p=>p.SpliceConnection);
        }
    }
}
