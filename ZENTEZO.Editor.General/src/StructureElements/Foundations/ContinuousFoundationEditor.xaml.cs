/*
 * Edits one or more continuous foundations at once. SetSource keeps the FoundationContinuous items
 * from the given objects, wraps each edited property in a MultiValueProperty spanning all of them,
 * binds the two combo boxes and hands the same array to the size, position, curve, material and
 * design child editors. UpdateSelection then writes the selection count into the group header and
 * the start and end offsets into two labels, and it runs again whenever either offset changes.
 * SetSource has to create StartD1 and EndD1 before UpdateSelection reads them.
 */
using ZENTEZO.Structures.FrameSections;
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
    /// Holds the array the last SetSource built; it is an empty array when that call found no
    /// FoundationContinuous.
    /// </summary>
    FoundationContinuous[] foundations;
    public ContinuousFoundationEditor()
    {
        InitializeComponent();
    }
    public void SetSource(params object[] objects)
    {
        // The array is built before UpdateSelection because the header reads its length.
        this.foundations = objects.OfType<FoundationContinuous>().ToArray();
        // With nothing to edit, the properties and child editors keep their earlier state, which
        // is null on a first call.
        if (this.foundations.Length == 0) return;
        // The start and end offsets are the cuts at the foundation beam's ends; the dock is that
        // of its section.
        this.StartD1 = new MultiValueProperty(nameof(FoundationContinuous.StartPointCut), foundations);
        this.EndD1 = new MultiValueProperty(nameof(FoundationContinuous.EndPointCut), foundations);
        this.FootingType = new MultiValueProperty(nameof(FoundationContinuous.FootingType), foundations);
        // Foundations whose SectionProfileModel is null are dropped, so three foundations with one
        // missing section give a two-item source.
        this.HorizontalDock = new MultiValueProperty(nameof(SectionContainer.HorizontalDock), foundations.Select(f => f.SectionProfileModel).Where(c => c != null).ToArray());
        // Each of these only refreshes the header and offset labels.
        this.StartD1.ValueChanged += (e => { this.UpdateSelection(); });
        this.EndD1.ValueChanged += (e => { this.UpdateSelection(); });
        comboBox1.BindEnum(FootingType);
        if (!HorizontalDock.IsEmpty)
            comboBox_hizalama.BindEnum(HorizontalDock);
        this.UpdateSelection();
        editor_size.SetSource(this.foundations);
        editor_position.setdata(this.foundations);
        editor_curve.SetData(this.foundations);
        material_editor.setdata(new MultiValueProperty(nameof(FoundationContinuous.Material), foundations));
        editor_design.SetData(this.foundations);
    }
    void UpdateSelection()
    {
        groupBox3.Header = $"Selected Nodes ({this.foundations.Length})";
        {
            if (this.StartD1 == null || this.StartD1.IsEmpty || this.EndD1.IsEmpty)
            {
                label11.Content = "Start Ofset: -";
                label12.Content = "End Ofset: -";
            }
            else
            {
                // Values that differ across the selection show a dash: cuts of 0.2 and 0.3 give
                // "Start Ofset: -", while 0.2 and 0.2 give "Start Ofset: 0.2".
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
    public MultiValueProperty StartD1 { get; set; }
    public MultiValueProperty EndD1 { get; set; }
    public MultiValueProperty FootingType { get; set; }
    public MultiValueProperty HorizontalDock { get; set; }
    public string Header => "Foundation Properties";
}
