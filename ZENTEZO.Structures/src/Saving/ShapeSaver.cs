using ZENTEZO.Structures.Shapes;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.GeneralShapeElements.Predefineshapes;
using ZENTEZO.Structures.StructureElements.SurfaceElements.Edges;
using System.IO;
using System.Linq;
using EdgeLine = ZENTEZO.Structures.Shapes.EdgeLine;


namespace ZENTEZO.Structures.Saving
{
    public partial class ShapeSaver
    {
        /// <summary>
        /// A null shape array still writes an empty group. The shapes are written with the edges
        /// and points they are made of, points first, then lines, arcs, splines and surfaces, so
        /// that each names the ones it holds; the edges and predefined shapes follow in their own
        /// groups.
        /// </summary>
        public static void SaveShapes(ShapeBase[] shapes, Edge[] edges, predefineshapebase[] predefineshapes, Stream stream)
        {
            var bstream = new BufferedStream(stream);
            StreamWriter sw = new StreamWriter(bstream);

            SaveGroupInfos info = null;
            if (shapes != null)
            {
                var all = shapes.Concat(shapes.OfType<SurfaceBase>().SelectMany(s => s.GetEdges())).ToList();
                all = all.Concat(all.OfType<EdgeBase>().SelectMany(e => e.GetEdgePoints() ?? new ShapePoint[0])).Where(s => s != null).Distinct().ToList();
                info = SaveGroupInfos.Chain(all.OfType<ShapePoint>().Concat<ShapeBase>(all.OfType<EdgeLine>()).Concat(all.OfType<EdgeArc3Points>()).Concat(all.OfType<EdgeSpline>())
                    .Concat(all.OfType<Surface4Edge>()).Concat(all.Where(s => !(s is ShapePoint || s is EdgeLine || s is EdgeArc3Points || s is EdgeSpline || s is Surface4Edge))), null);
            }

            sw.Write(new Group<ShapeBase>(SavingInfos.F_I_Shape_F, SavingInfos.G_I_Shape_W, info));
            Writeedges(edges, sw);
            Writepredefineshapes(predefineshapes, sw);

            sw.Close();
            bstream.Close();
        }

        /// <summary>
        /// Shapes are read from the last entry of the split data, with the edges and points they
        /// hold; the count of found groups sets the result length.
        /// </summary>
        public static ShapeBase[] ReadShapes(string[] arrayinfos)
        {
            var s = arrayinfos[arrayinfos.Length - 1].SearchGroupInfo<ShapeBase>(SavingInfos.F_I_Shape_F, null, null);
            return s.CreateObjects().Cast<ShapeBase>().ToArray();
        }

        /// <summary>
        /// Predefined shape data sits between two identical marker lines: the shapes, then the
        /// curves and plan nodes they hold, which they name.
        /// </summary>
        private static void Writepredefineshapes(predefineshapebase[] preshapes, StreamWriter sw)
        {
            sw.WriteLine(SavingInfos.F_I_predefineshape_W);
            if (preshapes != null)
                sw.WriteLine(SaveGroupInfos.GetDatas(preshapes.Concat<object>(preshapes.SelectMany(p => p.Shape.Curves)).Concat(preshapes.SelectMany(p => p.Shape2d.NodeShapes))));
            sw.WriteLine(SavingInfos.F_I_predefineshape_W);
        }

        private static predefineshapebase[] Readpredefineshapes(string[] arrayinfos)
        {
            return arrayinfos[arrayinfos.Length - 1].SearchGroupInfo<object>(SavingInfos.F_I_predefineshape_W, null, null).CreateObjects().OfType<predefineshapebase>().ToArray();
        }


        /// <summary>
        /// Edge data sits between two identical marker lines.
        /// </summary>
        private static void Writeedges(Edge[] edges, StreamWriter sw)

        {
            sw.WriteLine(SavingInfos.F_I_edge_W);
            if (edges != null)
                sw.WriteLine(SaveGroupInfos.GetDatas(edges));
            sw.WriteLine(SavingInfos.F_I_edge_W);
        }


        private static Edge[] Readedges(string[] arrayinfos)
        {
            return arrayinfos[arrayinfos.Length - 1].SearchGroupInfo<Edge>(SavingInfos.F_I_edge_W, null, null).CreateObjects().Cast<Edge>().ToArray();
        }




        private static void  WriteShapePoint(ShapePoint[] sections)
        {
        }

        private static ShapePoint[] ReadShapePoint(string[] arrayinfos)
        {
            return null;
        }


        private static void  WriteEdgeLine(EdgeLine[] sections)
        {
        }

        private static EdgeLine[] ReadEdgeLine(string[] arrayinfos)
        {
            return null;
        }


        private static void  WriteArcLine(EdgeArc3Points [] sections)
        {
        }

        private static EdgeArc3Points[] ReadArcLine(string[] arrayinfos)
        {
            return null;
        }


        private static void WriteSplineLine(EdgeSpline[] sections)
        {
        }

        private static EdgeSpline [] ReadSplineLine(string[] arrayinfos)
        {
            return null;
        }



        private static void WriteSurface4Edge(Surface4Edge[] sections)
        {
        }

        private static Surface4Edge[] ReadSurface4Edge(string[] arrayinfos)
        {
            return null;
        }

    }
}
