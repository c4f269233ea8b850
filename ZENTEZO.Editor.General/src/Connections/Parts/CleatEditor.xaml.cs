/*
 * Code-behind for a user control that edits cleats. The constructor builds its XAML-defined
 * content.
 */
namespace ZENTEZO.Editor.Connections.Parts;
/// <summary>
/// Interaction logic for CleatEditor.xaml
/// </summary>
public partial class CleatEditor : UserControl
{
    public CleatEditor()
    {
        InitializeComponent();
    }
    public void SetData(ZENTEZO.Structures.Connections.ConnectionParts.Others.Cleat[] cleats)
    {
    }
}
