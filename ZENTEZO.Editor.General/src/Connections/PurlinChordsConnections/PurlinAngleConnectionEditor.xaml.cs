/*
 * Fills the angle, two-side checkbox and bolt sub-editors from the angle purlin connections found
 * in a selection. OfType picks matching items out of any array, whatever its element type. A
 * selection that holds none of them returns without touching the sub-editors.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using ZENTEZO.Editor.Connections.Bolts;
using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Connections.PurlinConnections;
using ZENTEZO.Structures.Sections;

namespace ZENTEZO.Editor.Connections.PurlinChordsConnections
{
    [EditorType(typeof(PurlinConnectionAngle))]
    public partial class PurlinAngleConnectionEditor : UserControl, IEditorControl
    {
        private PurlinConnectionAngle[] connecions;

        public PurlinAngleConnectionEditor()
        {
            InitializeComponent();
        }
        public void SetSource(params object[] objects)
        {

            if (objects.Length == 0)
                throw new Exception("object is null");
            connecions = objects.OfType<PurlinConnectionAngle>().ToArray();
            if (connecions.Length == 0)
                return;
            // The angles and bolts of every selected connection, in selection order.
            angel_editor.SetData(connecions.SelectMany(x => new[] { x.angel, x.angel2 }).ToArray());
            // The checkbox binds to IsTwoSideAngle taken over all selected connections through
            // GetPropertyValue, not to a single connection.
            chechkbox_cretedouble.SetBinding(CheckBox.IsCheckedProperty, this.GetPropertyValue<PurlinConnectionAngle, bool>(connecions, x => x.IsTwoSideAngle).ToBinding());
            // One bolt array, with one bolt per connection, feeds both the bolt property editor
            // and the bolt pattern editor.
            var bolts = connecions.Select(x => x.Bolt).ToArray();
            subframe1_bolt_property_editor.SetSource(bolts);
            editor_boltpattern.SetData(bolts);
        }

        public string Header
        {
            get { return "connextions section"; }
        }



    }
}
