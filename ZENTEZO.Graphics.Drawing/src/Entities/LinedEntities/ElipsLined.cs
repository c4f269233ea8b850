/*
 * A lined entity that hands the base empty vertex and index arrays. Neither its constructor body
 * nor Update changes them, so it holds no segments and GetVertexBufer yields an empty array.
 */
using ZENTEZO.Graphics;
using System.Drawing;
using ZENTEZO.Graphics.Drawing.Entities;
using ZENTEZO.Graphics.Drawing.Utility;

namespace ZENTEZO.Graphics.Drawing.Entities.LinedEntities;

public class ElipsLined : LinedEntity
{

    public ElipsLined(Vector3f origin, DrawingPlane drawingplane, float V1_direction_length, float V2_direction_Length, int step,
        float açı1, float açı2, Color color, bool isclose) : base(new Vector3f[0], new int[0])
    {
    }

    public void Update(Vector3f origin, DrawingPlane drawingplane, float witdh, float height, int stepi, float açı1,
        float açı2, bool isclose)
    {
    }
}
