/*
 * Writes surfaces as one chained group after a marker line. Reads them back from the entry three
 * from the end of the split data, creating one surface for each saved record.
 */
using ZENTEZO.Structures;
using System.IO;
using ZENTEZO.SolidL;
using ZENTEZO.SolidL.Surfaces;

namespace ZENTEZO.Structures.Saving
{
    public class surfacesaver
    {
        public static void WriteSurfaces(SurfaceBase[] surfaces, Stream stream)
        {

            var bstream = new BufferedStream(stream);
            StreamWriter sw = new StreamWriter(bstream);
            sw.WriteLine(SavingInfos.F_I_surface_F);


            SaveGroupInfos info = null;
            // Each surface's GetSwapDatas takes the chain built so far and returns the longer one;
            // a null surfaces array makes the foreach throw.
            foreach (SurfaceBase item in surfaces)
            {
                info = item.GetSwapDatas(info) as SaveGroupInfos;
            }

            sw.WriteLine(new Group<SurfaceBase>(SavingInfos.F_I_surface_F, SavingInfos.G_I_surface_W, info).ToString());


            sw.Close();
        }

        /// <summary>
        /// Surfaces are read from the third entry from the end, one a saved record.
        /// </summary>
        public static SurfaceBase[] ReadSurfaces(string[] datas)
        {
            var sssss = datas[datas.Length - 3].SearchGroupInfo<SurfaceBase>(SavingInfos.F_I_surface_F, null, null);

            // The array length follows the number of records found; each record creates its own
            // object, which is cast to SurfaceBase.
            var surfaces = new SurfaceBase[sssss.Length  ];
            for (int i = 0; i < sssss.Length; i++)
                surfaces[i] = (SurfaceBase)sssss[i].CreateObject();

            return surfaces;
        }
    }
}
