/*
 * Line visibility classes, separate from CadEntities.LineType even though both share the name.
 */
namespace CadDrawing.HiddenLines
{
    public enum LineType { Visible, Hidden, SelfHidden };
}
