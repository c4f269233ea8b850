/*
 * Static helpers for arrow entities, taking a location, direction, sizes and colour. As written,
 * both return null for any arguments.
 */
using Drawing;
using Drawing.Entities;
using ZENTEZO.Graphics;
using ZENTEZO.Structures;
using System.Runtime.CompilerServices;
using Color = System.Drawing.Color;
using ZENTEZO.Graphics.Drawing.Entities;

namespace CadDrawing.CadEntities;

public class Entitieshelper
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static Entity[] CreateArrow(Vector3f location, Vector3f dir, float arrawlength, float arrawheigth, float arrowwidth, Color renk)
    {
        return null;

    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static Entity CreateOnlyArrow(Vector3f location, Vector3f dir, float arrawheigth, float arrowwidth, Color renk)
    {
        return null;

    }
}
