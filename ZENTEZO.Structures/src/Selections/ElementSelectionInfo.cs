/*
 * Extends SelectionInfoBase with a parent-group object, a select mode and a flag for picking a
 * single element inside a group, all passed as constructor arguments with the selected object.
 */
using ZENTEZO.Graphics.Drawing.Entities;
namespace ZENTEZO.Structures.Selections
{
  public class ElementSelectionInfo : SelectionInfoBase
  {
    object structureElementParentGroup;
    ElementSelectionInfoSelectMode selectMode;
    bool isSingleSelectableIfInGroup;

    public ElementSelectionInfo(object selectedobject, object parentgroup, ElementSelectionInfoSelectMode selmode, bool IsSingleSelectableIfInGroup)
    {
    }
    public object StructureElementParentGroup { get { return null; } set { } }
    public ElementSelectionInfoSelectMode SelectMode { get { return default(ElementSelectionInfoSelectMode); } set { } }
    public bool IsSingleSelectableIfInGroup { get { return true; } set { } }
  }
}
