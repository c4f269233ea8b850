/*
 * Code-behind for a WPF control that keeps a FoundationConnectionCreater and binds one child
 * editor to its FoundSymetricConnection member.
 */
using ZENTEZO.Structures.AutoConnections;
using System.Windows.Controls;

namespace ZENTEZO.Editor.StructureElements.AutoConnectionEditors
{
    public partial class FoundationAutoConnectEditor : UserControl
    {
        FoundationConnectionCreater Creater;
        public FoundationAutoConnectEditor()
        {
            InitializeComponent();
        }
        public void SetData(FoundationConnectionCreater creater)
        {
            Creater=creater;
            // Like the other editors here, the child gets the type and a lambda naming the member,
            // not the creater object.
            editor_columnfoundtype.SetData(typeof(FoundationConnectionCreater), p=>p.FoundSymetricConnection);
        }
    }
}
