using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.Models;

namespace ZENTEZO.Structures.Connections.Connectors.Welds
{
    // The weld's pieces (WeldParts) found from the two parts it joins.
    public partial class Weld
    {
        /// <summary>
        /// Sets the weld up from its parts: its pieces are the edges of the welded plate that lie
        /// on a face of the main plate, each a fillet of the weld's throat on both sides of the
        /// welded plate (one side when the weld is a butt weld). Parts that are not plates give
        /// no pieces.
        /// </summary>
        public new void Set()
        {
            var parts = new List<WeldPart>();
            if (WeldedPart is PartPlate welded && MainPart is PartPlate main && welded.PlatePoints is Vector2d[] outline && outline.Length > 1)
            {
                float a = (float)(FilletSizeValue > 0 ? FilletSizeValue : a1main);
                var normal = main.Normal.Normalized;
                var faces = new[] { main.Position + normal * (main.Thickness / 2.0), main.Position - normal * (main.Thickness / 2.0) };
                var points = outline.Select(p => welded.Position + welded.ConvertPoint_2d_to_3d(p)).ToArray();
                for (int i = 0; i < points.Length; i++)
                {
                    var p1 = points[i];
                    var p2 = points[(i + 1) % points.Length];
                    if (!faces.Any(f => System.Math.Abs((p1 - f).Dot(normal)) < pointonplanedgittolerance * 1000 && System.Math.Abs((p2 - f).Dot(normal)) < pointonplanedgittolerance * 1000))
                        continue;
                    var surface = new WeldConnectionSurface(new[] { p1, p2 }, normal, welded.Thickness, false, i);
                    parts.Add(new WeldPart(this, surface, null) { a1 = a, a2 = WeldType1 == WeldType.Butt ? 0 : a });
                }
            }
            defaultweldsedgepart = parts.ToArray();
        }
    }
}
