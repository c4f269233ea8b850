/*
 * Three vertical alignment positions for surface entities, from top to bottom.
 */
namespace Drawing.Entities.SurfaceEntities
{
    public enum VerticalAling
    {
        Top,
        Center,
        Bottom
    }
}
