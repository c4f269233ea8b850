using ZENTEZO.Structures.StructureElements.Foundation;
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
    /// Gets the parent's array itself, not a copy.
    /// </summary>
    public void SetData(TieBeam[] tiebeams)
    {
    }
}
