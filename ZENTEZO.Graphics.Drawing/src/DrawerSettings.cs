/*
 * Holds three switches for lighting, reflections and shadows.
 */
namespace ZENTEZO.Graphics.Drawing;

public class DrawerSettings
{
    public bool isenablelight;
    public bool isdrawreflection;
    public bool isdrawshadow;
}
