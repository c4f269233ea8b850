/*
 * Code-behind for a user control that edits beam base plates. Its one working behavior is the
 * IsShowhideoption flag, which shows or collapses the stack_hide panel whenever it is set.
 */
namespace ZENTEZO.Editor.Connections.Parts;
using ZENTEZO.Structures.Connections.ConnectionParts.BasePlates;
/// <summary>
/// Interaction logic for BeamBasePlateEditor.xaml
/// </summary>
public partial class BeamBasePlateEditor : UserControl
{
    public BeamBasePlateEditor()
    {
        InitializeComponent();
    }


    bool isshowhideoption;

    public bool IsShowhideoption
    {
        get { return isshowhideoption; }
        set 
        { 
            isshowhideoption = value;
            // Collapsed frees the panel's layout space, unlike Hidden, so the control shrinks
            // while the option is off.
            if(isshowhideoption)
            {
                stack_hide.Visibility = Visibility.Visible;
            }
            else
            {
                stack_hide.Visibility = Visibility.Collapsed;

            }
        }
    }
    public void SetData(BeamBasePlate[] foundshearframes)
    {

    }
}
