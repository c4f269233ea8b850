using System;
using System.Linq;
using ZENTEZO.Structures;
using DevExpress.Xpf.Accordion;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Connections.BeamBeam;
using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Connections.BeamSplices;
using ZENTEZO.Structures.Connections.ColumnBeam;


namespace ZENTEZO.Editor.Connections.BeamToBeamConnections;

/// <summary>
/// Interaction logic for BeamBeamFinPlateConnectionEditor.xaml
/// </summary>
[EditorType(new Type[] { typeof(BeamBeamFinPlate), typeof(ConnectionColumnToBeamShear) })]
public partial class BeamBeamFinPlateConnectionEditor : System.Windows.Controls.UserControl, IEditorControl
{
    BeamBeamFinPlate[] connecions;
    public BeamBeamFinPlateConnectionEditor()
    {
        InitializeComponent();
    }

    // Rebuilds the explorer on every call, so entries from a previous selection never remain
    // beside the new one.
    public void SetSource(params object[] objects)
    {

        AccordionControl ac = explorer;
        ZENTEZOUtil.ClearContent(ref ac);
        AccordionItem item;

        // Keeps only the fin plate connections out of the mixed selection, with the column-to-beam
        // shear plates, which hold the same plate and web bolts without an end plate; the
        // explorer lists exactly these.
        connecions = ZENTEZOUtil.GetAllObjects(objects, typeof(BeamBeamFinPlate)).Cast<BeamBeamFinPlate>().ToArray();
        var columnshears = objects.OfType<ConnectionColumnToBeamShear>().ToArray();
        ZENTEZOUtil.AddContentToExplorer(ref ac, "Connections", out item, connecions.Concat<object>(columnshears).ToArray());
        if (connecions.Length + columnshears.Length == 0) return;

        checkbox_alınlevha.Visibility = connecions.Length > 0 ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
        if (connecions.Length > 0)
            checkbox_alınlevha.SetBinding(System.Windows.Controls.CheckBox.IsCheckedProperty, this.GetPropertyValue<BeamBeamFinPlate, bool>(connecions, c => c.IsEnableEndPlate).ToBinding());
        var bolts = connecions.Select(c => c.BoltWeb).Concat(columnshears.Select(c => c.BoltEndPlate)).ToArray();
        finplateeditor.SetData(connecions.Select(c => c.ShearPlate).Concat(columnshears.Select(c => c.ShearPlate)).ToArray());
        bolt_property_editor.SetData(bolts, objects);
        boltedit.SetData(bolts);

    }

    public string Header => "Beam To Beam Fin Plate";
}
