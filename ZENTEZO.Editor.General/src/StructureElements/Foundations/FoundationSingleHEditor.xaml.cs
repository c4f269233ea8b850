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
/// Interaction logic for FoundationSingleHEditor.xaml
/// </summary>
public partial class FoundationSingleHEditor : UserControl
{

    public void SetSource(params object[] objects)
    {
        var foundations = objects.OfType<FoundationSingle>().ToArray();
        if (foundations.Length == 0) return;
        // The heights of the bottom step, the slope and the top step.
        HeightOne = new MultiValueProperty(nameof(FoundationSingle.h1), foundations);
        HeightTwo = new MultiValueProperty(nameof(FoundationSingle.h2), foundations);
        HeightThree = new MultiValueProperty(nameof(FoundationSingle.h3), foundations);
    }
    /// <summary>
    /// Null until SetSource runs.
    /// </summary>
    public MultiValueProperty HeightOne { get; set; }
    public MultiValueProperty HeightTwo { get; set; }
    public MultiValueProperty HeightThree { get; set; } 
    public FoundationSingleHEditor()
    {
        InitializeComponent();
    }
}
