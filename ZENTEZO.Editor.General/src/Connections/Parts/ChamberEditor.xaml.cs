/*
 * User control for the chamfer of one or more parent objects. SetData stores the objects and a
 * property name, then resets the chamfer type combo to its first entry. The ParentObjects and
 * PropertyName properties read and replace the same fields without resetting the combo.
 */
using ZENTEZO.Structures.Usermakros;
using System.Windows;
using System.Windows.Controls;
namespace ZENTEZO.Editor.Connections.Parts;



public partial class ChamberEditor : UserControl
{
    object[] parentobjects;
    string propertyname;
    /// <summary>
    /// True only while SetChamberEditorData moves the combo's selection, so that change can be told
    /// apart from one made by the user.
    /// </summary>
    bool issetchamferforslecteditemchamged;
    public ChamberEditor()
    {
        InitializeComponent();

    }
    void SetChamberEditorData()
    {
        // With null or empty parent objects the combo keeps its current selection.
        if (parentobjects != null && parentobjects.Length > 0)
        {
            issetchamferforslecteditemchamged = true;
            combo_chamfertype.SelectedIndex = 0;
            issetchamferforslecteditemchamged = false;

        }

    }

    public object[] ParentObjects
    {
        get { return parentobjects; }
        set
        {
            parentobjects = value;
        }
    }
    public string PropertyName
    {
        get { return propertyname; }
        set
        {
            propertyname = value;

        }
    }
    public void SetData(object[] parentobjects, string propertyname)
    {

        this.parentobjects = parentobjects;
        this.propertyname = propertyname;
        SetChamberEditorData();

    }

}
