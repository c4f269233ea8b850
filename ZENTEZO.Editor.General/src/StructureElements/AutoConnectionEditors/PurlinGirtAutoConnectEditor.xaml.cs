/*
 * Code-behind for a WPF control that keeps a PurlinGirtConnectionCreater and binds four child
 * editors to it. Two of them handle the single and double symmetric connections, and the other two
 * handle the matching distance members.
 */
using ZENTEZO.Structures.AutoConnections;
using System.Windows.Controls;

namespace ZENTEZO.Editor.StructureElements.AutoConnectionEditors
{
    public partial class PurlinGirtAutoConnectEditor : UserControl
    {
        PurlinGirtConnectionCreater Creater;
        public PurlinGirtAutoConnectEditor()
        {
            InitializeComponent();
        }
        public void SetData(PurlinGirtConnectionCreater creater)
        {
            Creater=creater;
            this.editor_connection.SetData(typeof(PurlinGirtConnectionCreater), p=>p.SingleSymetric);
            this.editor_doubleconnection.SetData(typeof(PurlinGirtConnectionCreater), p=>p.DoubleSymetric);
            // The distance editors pair with the connection editors above: SingleSymetricDist goes
            // with SingleSymetric, and DoubleSymetricDist goes with DoubleSymetric.
            this.editor_connection_distance.SetData(typeof(PurlinGirtConnectionCreater), p=>p.SingleSymetricDist);
            this.editor_doubleconnection_distance.SetData(typeof(PurlinGirtConnectionCreater), p=>p.DoubleSymetricDist);
        }
    }
}
