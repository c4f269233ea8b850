using System;
using System.Linq;
using ZENTEZO.Structures;
using DevExpress.Xpf.Accordion;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Connections.BeamBeam;
using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Connections.BeamSplices;


namespace ZENTEZO.Editor.Connections.BeamToBeamConnections;

/// <summary>
/// Interaction logic for BeamBeamFinPlateConnectionEditor.xaml
/// </summary>
[EditorType(new Type[] { typeof(BeamBeamFinPlate) })]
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

        // Keeps only the fin plate connections out of the mixed selection, and the explorer lists
        // exactly this array.
        connecions = ZENTEZOUtil.GetAllObjects(objects, typeof(BeamBeamFinPlate)).Cast<BeamBeamFinPlate>().ToArray();
        ZENTEZOUtil.AddContentToExplorer(ref ac, "Connections", out item, connecions);
        if (connecions.Length == 0) return;

        checkbox_alınlevha.SetBinding(System.Windows.Controls.CheckBox.IsCheckedProperty, this.GetPropertyValue<BeamBeamFinPlate, bool>(connecions, c => c.IsEnableEndPlate).ToBinding());
        finplateeditor.SetData(connecions.Select(c => c.ShearPlate).ToArray());
        bolt_property_editor.SetData(connecions.Select(c => c.BoltWeb).ToArray(), connecions);
        boltedit.SetData(connecions.Select(c => c.BoltWeb).ToArray());

    }

    public string Header => "Beam To Beam Fin Plate";
}
