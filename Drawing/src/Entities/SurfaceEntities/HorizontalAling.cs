/*
 * Three horizontal alignment positions for surface entities, from left to right.
 */
namespace Drawing.Entities.SurfaceEntities
{
    public enum HorizontalAling
    {
        Left,
        Center,
        Right
    }
}
