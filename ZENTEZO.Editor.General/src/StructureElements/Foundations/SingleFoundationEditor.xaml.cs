/*
 * Edits one or more single footings by splitting the work among child editors: the height, size
 * and offset editors each get the same filtered FoundationSingle array, and the material editor
 * gets a MultiValueProperty over their Material.
 */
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
[EditorType(typeof(FoundationSingle))]
public partial class SingleFoundationEditor : UserControl, IEditorControl
{
    public MultiValueProperty Material { get; set; }
    public SingleFoundationEditor()
    {
        InitializeComponent();
    }
    public void SetSource(params object[] objects)
    {
        var foundations = objects.OfType<FoundationSingle>().ToArray();
        // An empty selection returns before any child editor or Material is touched.
        if (foundations.Length == 0) return;
        this.editor_h.SetSource(foundations);
        this.editor_b.SetSource(foundations);
        this.editor_ofset.SetSource(foundations);
        // The material editor edits the footings' material.
        this.Material = new MultiValueProperty(nameof(FoundationSingle.Material), foundations);
        this.steelMaterialEditor1.setdata(this.Material);
    }

}
public partial class SingleFoundationEditor : UserControl, IEditorControl
{
    /// <summary>
    /// The header is declared in a second partial declaration of the same class.
    /// </summary>
    public string Header => "Single Foundation Editor";
}
