using DevExpress.Xpf.Accordion;
using ZENTEZO.Editor.General;
using ZENTEZO.Editor.StructureElements.Frames;
using ZENTEZO.Structures.StructureElements.Foundation;
using ZENTEZO.Structures.Usermakros;
using ZENTEZO.Structures;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.StructureElements.Foundations;

/// <summary>
/// Interaction logic for ContinuousFoundationEditor.xaml
/// </summary>

[EditorType(typeof(FoundationContinuous))]
public partial class ContinuousFoundationEditor : UserControl, IEditorControl
{
    /// <summary>
    /// Null until SetSource runs, so UpdateSelection must not run before it.
    /// </summary>
    FoundationContinuous[] foundations;
    public ContinuousFoundationEditor()
    {
        InitializeComponent();
        // Each of these only refreshes the header and offset labels. UpdateSelection reads none of
        // HorizontalDock, HorizontalOfset or FootingType.
        this.StartD1.ValueChanged += (e => { this.UpdateSelection(); });
        this.EndD1.ValueChanged += (e => { this.UpdateSelection(); });
        this.HorizontalDock.ValueChanged += (e => { this.UpdateSelection(); });

        this.HorizontalOfset.ValueChanged += (e => { this.UpdateSelection(); });
        this.FootingType.ValueChanged += (e => { this.UpdateSelection(); });

    }
    public void SetSource(params object[] objects)
    {

        // Cast throws InvalidCastException if any selected object is not a FoundationContinuous.
        // The array is built before UpdateSelection because the header reads its length.
        this.foundations = objects.Cast<FoundationContinuous>().ToArray();
        this.UpdateSelection();
        // The size editor gets this same array instance, not a copy.
        editor_size.SetSource(this.foundations);
    }
    /// <summary>
    /// Both labels show "-" when either offset is empty. Otherwise each label shows "-" only for
    /// its own multi-valued offset.
    /// </summary>
    void UpdateSelection()
    {
        groupBox3.Header = $"Selected Nodes ({this.foundations.Length})";
        {
            if (this.StartD1.IsEmpty || this.EndD1.IsEmpty)
            {
                label11.Content = "Start Ofset: -";
                label12.Content = "End Ofset: -";
            }
            else
            {
                if (this.StartD1.IsMultiValue)
                {
                    label11.Content = $"Start Ofset: -";
                }
                else
                {
                    label11.Content = $"Start Ofset: {this.StartD1.Value}";
                }

                if (this.EndD1.IsMultiValue)
                {
                    label12.Content = $"End Ofset: -";
                }
                else
                {
                    label12.Content = $"End Ofset: {this.EndD1.Value}";
                }
            }
        }
    }
    public MultiValueProperty StartD1 { get; set; } = new(0);
    public MultiValueProperty EndD1 { get; set; } = new(0);
    public MultiValueProperty FootingType { get; set; } = new(ZENTEZO.Structures.StructureElements.Foundation.FootingType.Perpendicular);
    public MultiValueProperty HorizontalDock { get; set; } = new(FrameHorizontal75.First); 
    public MultiValueProperty HorizontalOfset { get; set; } = new(0);
    public string Header => "Foundation Properties";
}
