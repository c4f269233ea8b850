/*
 * Edits one or more tie beams: SetSource casts every given object to TieBeam, passes the array to
 * the size editor and wraps the beams' Material in one MultiValueProperty for the material editor.
 */
using DevExpress.Xpf.Accordion;
using ZENTEZO.Editor.General;
using ZENTEZO.Structures.StructureElements.Foundation;
using ZENTEZO.Structures;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.StructureElements.Foundations;

/// <summary>
/// Interaction logic for TieBeamEditor.xaml
/// </summary>
[EditorType(typeof(TieBeam))]
public partial class TieBeamEditor : UserControl,IEditorControl
{
    TieBeam[] tiebeams;
    public TieBeamEditor()
    {
        InitializeComponent();
    }

    public void SetSource(params object[] objects)
    {
        // There is no empty check here, so an empty selection still reaches both child editors.
        this.tiebeams = objects.Cast<TieBeam>().ToArray();
        this.editor_size.SetData(this.tiebeams);
        // The material editor edits the tie beams' material.
        this.material_editor.setdata(new ZENTEZO.Structures.Usermakros.MultiValueProperty(nameof(TieBeam.Material), this.tiebeams));
    }
    public string Header => "Tie Beam Editor";
}
