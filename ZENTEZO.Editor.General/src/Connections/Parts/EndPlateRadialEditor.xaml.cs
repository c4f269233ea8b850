/*
 * Code-behind for a user control over radial frame end plates. The constructor builds it from its
 * XAML, and it holds a field for the plate array.
 */
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;
using ZENTEZO.Structures.Usermakros;

namespace ZENTEZO.Editor.Connections.Parts;
/// <summary>
/// Interaction logic for EndPlateRadialEditor.xaml
/// </summary>
public partial class EndPlateRadialEditor : UserControl
{
    PartPlateFrameEndRadial[] plate;
    public EndPlateRadialEditor()
    {
        InitializeComponent();

    }
    private void OnPropertyChanged(PropertyCahngedInfo o)
    {

    }
    
    private void UserControl_Loaded(object sender, RoutedEventArgs e)
    {
    }
    /// <summary>
    /// parentobjects is optional and defaults to null, so callers may pass only the plates.
    /// </summary>
    public void SetData(PartPlateFrameEndRadial[] plate, object[] parentobjects = null)
    {


    }
}
