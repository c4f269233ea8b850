/*
 * A shape load made of an array of points, float load values and a direction.
 */
using ZENTEZO.Graphics;

namespace ZENTEZO.FiniteElements.Loads.ShapeLoad;

public class YayılıGroupLoad : ShapeLoad
{
    public Vector3d[] Points { get; set; }
    public float[] Loads { get; set; }
    public YayılıLoadDirection Direction { get; set; }
}
