/*
 * Turns a plate into a closed set of surfaces for drawing. FromPlate takes the plate's outline in
 * its own plane and puts it in counter-clockwise order by the sign of its shoelace sum. It places
 * each corner half the thickness to either side of the plate along its normal, collecting the 3D
 * points through NokNo. It then adds a four-cornered side surface for each outline edge and the
 * two end faces, each tagged with the plate as Source.
 */
using System;
using Genel;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections.ConnectionParts;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using YapiCizim.Forms;

namespace YapiCizim {

    public static partial class GenelCizim {

        internal class LevhaCizimYN : GenelCizim.YuzeyliNesne
        {
            private LevhaCizimYN(PartPlate plate) : base(plate) { }

            /// <summary>
            /// Static factory: the plate's surfaces, none when it has no outline.
            /// </summary>
            internal static GenelCizim.LevhaCizimYN FromPlate(
                YapiCizim.Forms.StrctDataHolder mc, 
                ZENTEZO.Structures.Connections.ConnectionParts.BaseParts.PartPlate th, 
                bool ekm) {
                // The plate's outline on its upper and lower faces, and one surface per outline edge;
                // the outline is turned counter-clockwise about the plate normal first.
                Vector2d[] cevre = th.GetNotChamferedPoints();
                GenelCizim.LevhaCizimYN ret = new GenelCizim.LevhaCizimYN(th);
                // Fewer than three points also counts as no outline, and the plate gets an empty
                // result.
                if (cevre == null || cevre.Length < 3) return ret;
                double alan = 0;
                for (int i = 0; i < cevre.Length; i++)
                {
                    Vector2d a = cevre[i], b = cevre[(i + 1) % cevre.Length];
                    // Shoelace sum, twice the signed area: the square (0,0),(1,0),(1,1),(0,1)
                    // gives +2, counter-clockwise; the same points reversed give −2.
                    alan += a.X * b.Y - b.X * a.Y;
                }
                // The clone is reversed, not the array the plate returned.
                if (alan < 0) Array.Reverse(cevre = (Vector2d[])cevre.Clone());
                Vector3d yari = th.Normal * (th.Thickness / 2.0);
                var pts = new System.Collections.Generic.List<Vector3d>();
                int n = cevre.Length;
                int[] ust = new int[n], alt = new int[n];
                for (int i = 0; i < n; i++)
                {
                    Vector3d p = th.Position + th.ConvertPoint_2d_to_3d(cevre[i]);
                    ust[i] = NokNo(p + yari, pts);
                    alt[i] = NokNo(p - yari, pts);
                }
                for (int i = 0; i < n; i++)
                {
                    int j = (i + 1) % n;
                    ret.Yuzeyler.Add(new YuzeyTanim(new[] { alt[i], alt[j], ust[j], ust[i] }, 0) { Source = th });
                }
                // Reversed so the lower face runs opposite to the upper one.
                Array.Reverse(alt);
                ret.Yuzeyler.Add(new YuzeyTanim(alt, 0) { Source = th });
                ret.Yuzeyler.Add(new YuzeyTanim(ust, 0) { Source = th });
                ret.AllPoints3D = pts.ToArray();
                return ret;
            }
        }
 
    internal class PlateDrawData : GenelCizim.SolidDrawData
    {
        private PlateDrawData(PartPlate plate) : base(plate) { }

        internal static GenelCizim.PlateDrawData XG3Q7qdBxgW(
             YapiCizim.Forms.StrctDataHolder mc,
             bool k,
             ZENTEZO.Structures.Connections.ConnectionParts.BaseParts.PartPlate lvhf)
        {       return (GenelCizim.PlateDrawData)null;}   
    }
    }
}
