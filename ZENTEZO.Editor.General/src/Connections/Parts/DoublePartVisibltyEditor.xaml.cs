/*
 * Code-behind for a control that pairs two check boxes with two properties of the same parent
 * objects.
 */
using ZENTEZO.Structures.Connections.ConnectionParts.Angles;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.Usermakros;


namespace ZENTEZO.Editor.Connections.Parts;
/// <summary>
/// Interaction logic for DoublePartVisibltyEditor.xaml
/// </summary>
public partial class DoublePartVisibltyEditor : UserControl
{
    public DoublePartVisibltyEditor()
    {
        InitializeComponent();

    }

    public void setda(object[] parentobjects, string property1, string property2)
    {
        // Each box gets its own ViewerEditorDatabind as DataContext. Both cover the same objects,
        // but each names one property: property1 for checkbox1, property2 for checkbox2.
        checkbox1.DataContext = new ViewerEditorDatabind(parentobjects, new string[] { property1 }, this);
        checkbox2.DataContext = new ViewerEditorDatabind(parentobjects, new string[] { property2 }, this);
    }

    private void OnPropertyChanged(PropertyCahngedInfo o)
    {

    }
}
