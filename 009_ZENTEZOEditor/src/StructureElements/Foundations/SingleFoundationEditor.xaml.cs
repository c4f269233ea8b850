using DevExpress.Xpf.Accordion;
using ZENTEZO.Editor.General;
using ZENTEZO.Structures.StructureElements.Foundation;
using ZENTEZO.Structures.Usermakros;
using ZENTEZO.Structures;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.StructureElements.Foundations;
/// <summary>
/// Interaction logic for SingleFoundationEditor.xaml
/// </summary>
public partial class SingleFoundationEditor : UserControl, IEditorControl
{
    public MultiValueProperty Material { get; set; }
    public SingleFoundationEditor()
    {
        // Must run before the next line because steelMaterialEditor1 exists only after
        // InitializeComponent.
        InitializeComponent();
        this.Material = this.steelMaterialEditor1.SelectedItem;
    }
    public void SetSource(params object[] objects)
    {
        // Cast throws InvalidCastException if any object is not a FoundationReinforced.
        var foundations = objects.Cast<FoundationReinforced>().ToArray();
        this.editor_h.SetSource(foundations);
        this.editor_b.SetSource(foundations);
        this.editor_ofset.SetSource(foundations);
        // The material editor gets the uncast objects, unlike the three editors above.
        this.steelMaterialEditor1.SetSource(objects);
    }

}
public partial class SingleFoundationEditor : UserControl, IEditorControl
{
    public string Header => "Single Foundation Editor";
}
