/*
 * Fills the panel for purlin connections with a shear plate on each side. SetSource stores the
 * matching connections in a field and gives their non-null shear plates to the plate editor. It
 * builds one non-null bolt array for both the bolt property and pattern editors, passing the
 * connections along to the property editor, and then expands the explorer.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Accordion;

using ZENTEZO.Structures.Connections.PurlinConnections;

using ZENTEZO.Editor.Connections.Bolts;
using ZENTEZO.Editor.Connections.Parts;
using ZENTEZO.Editor.General;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Usermakros;

namespace ZENTEZO.Editor.Connections.PurlinChordsConnections
{
    /// <summary>
    /// Interaction logic for PurlinShearPlateDoubleConnectionEditor.xaml
    /// </summary>
    [EditorType(typeof(PurlinConnectionDoublePlate))]
    public partial class PurlinShearPlateDoubleConnectionEditor : UserControl, IEditorControl
    {
        PurlinConnectionDoublePlate[] connecions;

        public PurlinShearPlateDoubleConnectionEditor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The shear plates of every selected double purlin connection, and the bolts of both its
        /// purlins through them.
        /// </summary>
        public void SetSource(params object[] objects)
        {
            // The field is assigned before the empty check. A selection without matching
            // connections leaves it as an empty array while the sub-editors keep their earlier
            // data.
            connecions = objects.OfType<PurlinConnectionDoublePlate>().ToArray();
            if (connecions.Length == 0)
                return;
            // Up to two plates per connection, ShearPlate then ShearPlate2, with null plates
            // skipped.
            angel_editor.SetData(connecions.SelectMany(c => new[] { c.ShearPlate, c.ShearPlate2 }).Where(p => p != null).ToArray());
            var bolts = connecions.SelectMany(c => new[] { c.BoltSub1, c.BoltSub2 }).Where(b => b != null).ToArray();
            // BoltSub1 and BoltSub2 of each connection, without nulls, shared by both bolt
            // editors.
            subframe1_bolt_property_editor.SetData(bolts, connecions);
            editor_boltpattern.SetData(bolts);
            explorer.ExpandAllItems();
        }

        public string Header => "Purlin Double Shear Connection";
    }
}
