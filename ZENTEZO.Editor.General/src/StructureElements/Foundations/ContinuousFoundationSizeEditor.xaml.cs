/*
 * Holds five MultiValueProperty slots for the breadth, breadth offset and three depths of
 * continuous foundations, and keeps the foundations given to SetSource.
 */
using DevExpress.Xpf.Accordion;
using ZENTEZO.Editor.General;
using ZENTEZO.Editor.StructureElements.Frames;
using ZENTEZO.Structures.StructureElements.Foundation;
using ZENTEZO.Structures.Usermakros;
using ZENTEZO.Structures;
using System.Linq;
using System.Windows.Controls;

namespace ZENTEZO.Editor.StructureElements.Foundations;

/// <summary>
/// Interaction logic for ContinuousFoundationSizeEditor.xaml
/// </summary>
public partial class ContinuousFoundationSizeEditor : UserControl
{
    public void SetSource(params object[] objects)
    {
        // Cast, unlike OfType, throws InvalidCastException for any object that is not a
        // FoundationContinuous, so the array holds every passed object.
        this.foundations = objects.Cast<FoundationContinuous>().ToArray();
    }

    FoundationContinuous[] foundations;
    public ContinuousFoundationSizeEditor()
    {
        InitializeComponent();
    }
    public MultiValueProperty Breadth { get; set; }
    public MultiValueProperty BreadthOffset { get; set; }
    public MultiValueProperty DepthOne { get; set; }
    public MultiValueProperty DepthTwo { get; set; }
    public MultiValueProperty DepthThree { get; set; } 
 
}
