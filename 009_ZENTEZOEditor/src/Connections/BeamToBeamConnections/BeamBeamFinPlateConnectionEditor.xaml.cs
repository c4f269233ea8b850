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

    }

    public string Header => "Beam To Beam Fin Plate";
}
