using System;
using System.Linq;
using ZENTEZO.Structures;
using DevExpress.Xpf.Accordion;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Connections.BeamBeam;
using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Connections.BeamSplices;
using ZENTEZO.Structures.Connections.ColumnBeam;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;


namespace ZENTEZO.Editor.Connections.BeamToBeamConnections;

/// <summary>
/// Interaction logic for BeamBeamFinPlateConnectionEditor.xaml
/// </summary>
[EditorType(new Type[] { typeof(BeamBeamFinPlate), typeof(ConnectionColumnToBeamShear), typeof(BeamBeamDoubleFinMoment) })]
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
        // shear plates, which hold the same plate and web bolts without an end plate, and the
        // two-sided fin plate moment joints (a fin plate and its bolts on each secondary beam);
        // the explorer lists exactly these.
        connecions = ZENTEZOUtil.GetAllObjects(objects, typeof(BeamBeamFinPlate)).Cast<BeamBeamFinPlate>().ToArray();
        var columnshears = objects.OfType<ConnectionColumnToBeamShear>().ToArray();
        var doubles = objects.OfType<BeamBeamDoubleFinMoment>().ToArray();
        ZENTEZOUtil.AddContentToExplorer(ref ac, "Connections", out item, connecions.Concat<object>(columnshears).Concat(doubles).ToArray());
        if (connecions.Length + columnshears.Length + doubles.Length == 0) return;

        checkbox_alınlevha.Visibility = connecions.Length > 0 ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
        if (connecions.Length > 0)
            checkbox_alınlevha.SetBinding(System.Windows.Controls.CheckBox.IsCheckedProperty, this.GetPropertyValue<BeamBeamFinPlate, bool>(connecions, c => c.IsEnableEndPlate).ToBinding());
        var bolts = connecions.Select(c => c.BoltWeb).Concat(columnshears.Select(c => c.BoltEndPlate)).Concat(doubles.SelectMany(c => c.Bolts.OfType<BoltFrameShearPlate>())).ToArray();
        finplateeditor.SetData(connecions.Select(c => c.ShearPlate).Concat(columnshears.Select(c => c.ShearPlate)).Concat(doubles.SelectMany(c => new[] { c.ShearPlate1, c.ShearPlate2 })).ToArray());
        bolt_property_editor.SetData(bolts, objects);
        boltedit.SetData(bolts);

    }

    public string Header => "Beam To Beam Fin Plate";
}
