/*
 * Code-behind for a WPF control that keeps a BraceConnectionCreater and binds three child editors
 * to its single symmetric, double symmetric and purlin-girt single symmetric members.
 */
using ZENTEZO.Structures.AutoConnections;
using System.Windows.Controls;

namespace ZENTEZO.Editor.StructureElements.AutoConnectionEditors
{
    public partial class BraceAutoConnect : UserControl
    {
        BraceConnectionCreater Creater;
        public BraceAutoConnect()
        {
            InitializeComponent();
        }
        public void SetData(BraceConnectionCreater creater)
        {
            Creater=creater;
            // Every editor gets the same creater type plus a lambda choosing which member it
            // edits; the lambda, not the editor name, decides the member.
            this.editor_connection.SetData(typeof(BraceConnectionCreater), p=>p.SingleSymmetric);
            this.editor_doubleconnection.SetData(typeof(BraceConnectionCreater), p => p.DoubleSymmetric);
            this.editor_purlingirt.SetData(typeof(BraceConnectionCreater), p=>p.PurlinGirtSingleSymmetric);
        }
    }
}
