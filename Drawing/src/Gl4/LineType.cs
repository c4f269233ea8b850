/*
 * Three line categories, matching texture, surface and plain line entities.
 */
namespace Drawing.Gl4;

public enum LineType
{
    TextureEnt,
    SurfaceEnt,
    LineEnt
}
