/*
 * Code-behind for a user control over concrete plates. SetData keeps the given PartPlate array in
 * a field.
 */
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using System.Windows.Controls;
using ZENTEZO.Structures.Usermakros;

namespace ZENTEZO.Editor.Connections.Parts;
/// <summary>
/// Interaction logic for FrameConnectionConcreteParts.xaml
/// </summary>
public partial class ConcretePlateEditor : UserControl
{

    /// <summary>
    /// Holds the array reference passed to SetData, not a copy, so later changes to the caller's
    /// array show here.
    /// </summary>
    PartPlate[] plate;
    public ConcretePlateEditor()
    {
        InitializeComponent();

    }

    public void SetData(PartPlate[] plate)
    {

        this.plate = plate;

















    }

    public MultiValueProperty Material { set { } get { return null; } }
    public MultiValueProperty Thickness {set { }get { return null; } }

}
