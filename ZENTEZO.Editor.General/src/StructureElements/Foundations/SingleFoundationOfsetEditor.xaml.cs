using ZENTEZO.Structures.StructureElements.Foundation;
using ZENTEZO.Structures.Usermakros;
using ZENTEZO.Structures;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace ZENTEZO.Editor.StructureElements.Foundations;
/// <summary>
/// Interaction logic for SingleFoundationOfsetEditor.xaml
/// </summary>
public partial class SingleFoundationOfsetEditor : UserControl
{
    public SingleFoundationOfsetEditor()
    {
        InitializeComponent();
    }
    public void SetSource(params object[] objects)
    {
        var foundations = objects.OfType<FoundationSingle>().ToArray();
        if (foundations.Length == 0) return;
        // The footings' turn about their columns (degrees, as RotateAngle holds it) and their
        // shapes along X and Y; the first box is typed into for the turn.
        angle = new MultiValueProperty(nameof(FoundationSingle.Rotation), foundations);
        shapex = new MultiValueProperty(nameof(FoundationSingle.ShapeX), foundations);
        shapey = new MultiValueProperty(nameof(FoundationSingle.ShapeY), foundations);
        comboBox1.IsEditable = true;
        comboBox1.SetBinding(ComboBox.TextProperty, new Binding(nameof(MultiValueProperty.Value)) { Source = angle });
    }
    /// <summary>
    /// Null until SetSource runs.
    /// </summary>
    public MultiValueProperty angle { get; set; }
    public MultiValueProperty shapex { get; set; }
    public MultiValueProperty shapey { get; set; }
}
