using ZENTEZO.Structures.StructureElements.Foundation;
using ZENTEZO.Structures.Usermakros;
using ZENTEZO.Structures;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.StructureElements.Foundations;
/// <summary>
/// Interaction logic for TieBeamSizeEditor.xaml
/// </summary>
public partial class TieBeamSizeEditor : UserControl
{
    public TieBeamSizeEditor()
    {
        InitializeComponent();
    }

    /// <summary>
    /// The boxes edit the tie beams' width and height.
    /// </summary>
    public void SetData(TieBeam[] tiebeams)
    {
        box_b.DataContext = new MultiValueProperty(nameof(TieBeam.B), tiebeams);
        box_h.DataContext = new MultiValueProperty(nameof(TieBeam.H), tiebeams);
    }
}
