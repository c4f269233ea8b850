/*
 * Builds the panel for double-angle bolted purlin connections from the selected ones. SetSource
 * keeps that type only, gives the angle editor angel2 of each connection, and binds the double
 * checkbox to IsTwoSideAngle across the selection. Both bolts of every connection go, as one
 * array, to the bolt property and bolt pattern editors before the explorer is expanded.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Accordion;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Editor.Connections.Bolts;
using ZENTEZO.Editor.Connections.Parts;
using ZENTEZO.Editor.General;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Connections.PurlinConnections;
using ZENTEZO.Structures.Usermakros;

namespace ZENTEZO.Editor.Connections.PurlinChordsConnections
{
    /// <summary>
    /// Interaction logic for PurlinAngleDoubleConnectionBoltedEditor.xaml
    /// </summary>
    [EditorType(typeof(PurlinConnectionDoubleAngleBolt))]
    public partial class PurlinDoubleAngleConnectionBoltEditor : UserControl, IEditorControl
    {
        public PurlinDoubleAngleConnectionBoltEditor()
        {
            InitializeComponent();
        }

        // EditorControl
        public void SetSource(params object[] objects)
        {
            explorer.SelectedItem = null;
            var connections = objects.OfType<PurlinConnectionDoubleAngleBolt>().ToArray();
            if (connections.Length == 0)
                return;
            // Only angel2 is passed, one entry per connection.
            angel_editor.SetData(connections.SelectMany(o => new[] { o.angel2 }).ToArray());
            chechkbox_cretedouble.SetBinding(CheckBox.IsCheckedProperty, this.GetPropertyValue<PurlinConnectionDoubleAngleBolt, bool>(connections, o => o.IsTwoSideAngle).ToBinding());
            // Two bolts per connection, BoltSub1 then BoltSub2, so two connections give four
            // entries in that order. Entries are kept exactly as read.
            var bolts = connections.SelectMany(o => new[] { o.BoltSub1, o.BoltSub2 }).ToArray();
            subframe1_bolt_property_editor.SetSource(bolts);
            editor_boltpattern.SetData(bolts);
            explorer.ExpandAllItems();
        }
        public string Header
        {
            get
            {

                return "Element property";
            }

        }
    }
}
