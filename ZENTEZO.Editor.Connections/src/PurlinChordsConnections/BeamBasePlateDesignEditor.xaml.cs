/*
 * Three editor controls for purlin connections that implement IEditorControl. In two of them,
 * SetSource casts each selected object to the connection type the control edits, then passes the
 * connections' plate or angle parts to a child editor, with the original objects as parents, and
 * their From bolts to the bolt editor. Header supplies the caption. The cleat editor has no
 * EditorType attribute, and its SetSource only sets the DataContext.
 */
using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Connections.PurlinConnections;
using ZENTEZO.Structures.Materials;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using ZENTEZO.Editor.Connections.Bolts;


namespace ZENTEZO.Editor.Connections.PurlinChordsConnections
{
    [EditorType(typeof(PurlinConnectionPlate))]
    public partial class PurlinShearPlateConnectionEditor : UserControl, IEditorControl
    {

        PurlinConnectionPlate[] connecions;
        public PurlinShearPlateConnectionEditor()
        {
            InitializeComponent();
            // Both options are set on the child editor right after InitializeComponent, so they
            // are in place before any SetSource call.
            this.angel_editor.IsShowhideoption = false;
            this.angel_editor.IsShow = false;

            
        }

        public void SetSource(params Object[] objects)
        {
            // The control is its own DataContext, so bindings inside it resolve against the
            // editor, not against the connections.
            this.DataContext = this;

            // Every object must be a PurlinConnectionPlate, or the cast throws
            // InvalidCastException; a null entry fails at x.PurlinPlate; an empty array passes
            // empty arrays on to both child editors.
            connecions = objects.Select(x => (PurlinConnectionPlate)x).ToArray();
            angel_editor.SetData(connecions.Select(x => x.PurlinPlate).ToArray(), objects);
            // Each connection's From.Bolt is cast to PurlinBolt, so a bolt of any other type
            // throws.
            subframe1_bolt_property_editor.SetData(connecions.Select(x => (PurlinBolt)x.From.Bolt).ToArray());
        }

        public string Header
        {
            get { return "Purlin-Cross Brace Angle Editor"; }
        }

    }
}
namespace ZENTEZO.Editor.Connections.PurlinChordsConnections
{
    public partial class PurlinCleatConnectionEditor : UserControl, IEditorControl
    {

        public PurlinCleatConnectionEditor()
        {
            InitializeComponent();

        }

        public void SetSource(params Object[] objects)
        {
            this.DataContext = this;
        }

        public string Header
        {
            get { return "Purlin-Cleat Editor"; }
        }

    }
}
namespace ZENTEZO.Editor.Connections.PurlinChordsConnections
{
    [EditorType(typeof(PurlinConnectionAngle))]
    public partial class PurlinAngleConnectionEditor : UserControl, IEditorControl
    {

        PurlinConnectionAngle[] connecions;
        public PurlinAngleConnectionEditor()
        {
            InitializeComponent();

        }

        public void SetSource(params Object[] objects)
        {
            this.DataContext = this;

            // Same path as the shear plate editor: every object must be a PurlinConnectionAngle,
            // and its PurlinAngle and From bolt go to the two child editors.
            connecions = objects.Select(x => (PurlinConnectionAngle)x).ToArray();
            angel_editor.SetData(connecions.Select(x => x.PurlinAngle).ToArray(), objects);
            subframe1_bolt_property_editor.SetData(connecions.Select(x => (PurlinBolt)x.From.Bolt).ToArray() );
        }

        public string Header
        {
            get { return "Purlin-Angle Connection Editor"; }
        }

    }
}
