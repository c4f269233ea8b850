/*
 * Code-behind for a WPF control that keeps a TrussConnectionCreater and binds five
 * connection-selection editors to it. Four of them cover the bottom-left, bottom-right, top-left
 * and top-right members, and the fifth covers Inner.
 */
using ZENTEZO.Structures.AutoConnections;
using System.Windows.Controls;
using ZENTEZO.Structures.AutoConnections.Truses;

namespace ZENTEZO.Editor.StructureElements.AutoConnectionEditors
{
    public partial class TrussAutoConnectEditor : UserControl
    {
        TrussConnectionCreater Creater;
        public TrussAutoConnectEditor()
        {
            InitializeComponent();
        }
        public void SetData(TrussConnectionCreater creater)
        {
            Creater = creater;
            // Each editor is tied to one TrussConnectionCreater member through its lambda, so
            // renaming a member means updating the matching lambda.
            this.editor_connectionselection_bottomleft.SetData(typeof(TrussConnectionCreater), p => p.BottomLeft);
            this.editor_connectionselection_bottomright.SetData(typeof(TrussConnectionCreater), p => p.BottomRight);
            this.editor_connectionselection_topleft.SetData(typeof(TrussConnectionCreater), p => p.TopLeft);
            this.editor_connectionselection_topright.SetData(typeof(TrussConnectionCreater), p => p.TopRight);
            this.editor_connectionselection_inner.SetData(typeof(TrussConnectionCreater), p => p.Inner);
        }
    }
}
