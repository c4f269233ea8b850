using DevExpress.Xpf.Accordion;
using ZENTEZO.Editor.General;
using ZENTEZO.Structures.StructureElements.Foundation;
using ZENTEZO.Structures.Usermakros;
using ZENTEZO.Structures;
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
    }
    /// <summary>
    /// These have no initializer, so they stay null until a caller assigns them.
    /// </summary>
    public MultiValueProperty HeightOne { get; set; }
    public MultiValueProperty HeightTwo { get; set; }
    public MultiValueProperty HeightThree { get; set; } 
    public FoundationSingleHEditor()
    {
        InitializeComponent();
    }
}
