using ZENTEZO.Structures.Shapes;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.GeneralShapeElements.Predefineshapes;
using ZENTEZO.Structures.StructureElements.SurfaceElements.Edges;
using System.IO;
using EdgeLine = ZENTEZO.Structures.Shapes.EdgeLine;


namespace ZENTEZO.Structures.Saving
{
    public partial class ShapeSaver
    {
        /// <summary>
        /// A null shape array still writes an empty group. The edge and predefined-shape arguments
        /// are not written here.
        /// </summary>
        public static void SaveShapes(ShapeBase[] shapes, Edge[] edges, predefineshapebase[] predefineshapes, Stream stream)
        {
            var bstream = new BufferedStream(stream);
            StreamWriter sw = new StreamWriter(bstream);

            SaveGroupInfos info = null;
            if (shapes != null)
            { 
                foreach (ShapeBase item in shapes)
                {
                    info = item.GetSwapDatas(info) as SaveGroupInfos;
                }
                
            }

            sw.Write(new Group<ShapeBase>(SavingInfos.F_I_Shape_F, SavingInfos.G_I_Shape_W, info));

            sw.Close();
            bstream.Close();
        }

        /// <summary>
        /// Shapes are read from the last entry of the split data; the count of found groups sets
        /// the result length.
        /// </summary>
        public static ShapeBase[] ReadShapes(string[] arrayinfos)
        {
            var s = arrayinfos[arrayinfos.Length - 1].SearchGroupInfo<ShapeBase>(SavingInfos.F_I_Shape_F, null, null);
            var preshapes = new ShapeBase[s.Length];
            for (int i = 0; i < s.Length; i++)
            {
                preshapes[i] = (ShapeBase)s[i].CreateObject();
            }


            return preshapes;
        }

        /// <summary>
        /// Predefined shape data sits between two identical marker lines.
        /// </summary>
        private static void Writepredefineshapes(predefineshapebase[] preshapes, Stream stream)
        {
            var bstream = new BufferedStream(stream);
            StreamWriter sw = new StreamWriter(bstream);
            sw.WriteLine(SavingInfos.F_I_predefineshape_W);
            if (preshapes != null)
                sw.WriteLine(SaveGroupInfos.GetDatas(preshapes));
            sw.WriteLine(SavingInfos.F_I_predefineshape_W);
            sw.Close();

        }

        private static void Readpredefineshapes(string[] arrayinfos)
        {
        }


        /// <summary>
        /// Edge data sits between two identical marker lines.
        /// </summary>
        private static void Writeedges(Edge[] edges, Stream stream)

        {
            var bstream = new BufferedStream(stream);
            StreamWriter sw = new StreamWriter(bstream);
            sw.WriteLine(SavingInfos.F_I_edge_W);
            if (edges != null)
                sw.WriteLine(SaveGroupInfos.GetDatas(edges));
            sw.WriteLine(SavingInfos.F_I_edge_W);
            sw.Close();
        }


        private static void Readedges(string[] arrayinfos)
        {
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
