/*
 * Code-behind for a user control that edits brace plate stiffeners. The constructor builds its
 * XAML-defined content through InitializeComponent.
 */
namespace ZENTEZO.Editor.Connections.Parts;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;
/// <summary>
/// Interaction logic for BracePlateStiffenerEditor.xaml
/// </summary>
public partial class BracePlateStiffenerEditor : UserControl
{
    public BracePlateStiffenerEditor()
    {
        InitializeComponent();

    }

 
    public void SetData(BracePlateStiffener[] plates)
    {



    }
}
