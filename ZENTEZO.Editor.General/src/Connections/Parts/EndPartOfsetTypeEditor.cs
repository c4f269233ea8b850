/*
 * User control for an end offset mode shared by several parts. SetData makes a
 * PartPropertyEditorDatabind over the given objects and property name its DataContext. Each call
 * replaces the previous one.
 */
using ZENTEZO.Structures.Usermakros;

namespace ZENTEZO.Editor.Connections.Parts;

using ZENTEZO.Structures.Connections.ConnectionParts.Angles;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;


public partial class EndPartOfsetTypeEditor : UserControl
{
    public EndPartOfsetTypeEditor()
    {
        InitializeComponent();
    }
    public void SetData(object[] paretobjects, string partofsetproperty)
    {
        this.DataContext = new PartPropertyEditorDatabind(paretobjects, partofsetproperty, this);
    }
}
