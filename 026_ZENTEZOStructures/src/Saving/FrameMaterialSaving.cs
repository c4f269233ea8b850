using CoreApi;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using ZENTEZO.Structures.Materials;

namespace ZENTEZO.Structures.Saving
{
    public  class FrameMaterialSaving
    {

        /// <summary>
        /// Materials are split by type and written as wood, steel, concrete; ReadMaterials expects
        /// them in that same order.
        /// </summary>
        public static void SaveMaterials(FrameMaterial[] materials, Stream stream)
        {
            var stringbuilder = new StringBuilder();

            stringbuilder.AppendLine(SavingInfos.F_I_Materials_W);

            var wood = materials.OfType<FrameWoodMaterial>().ToArray();
            var steel = materials.OfType<FrameSteelMaterial>().ToArray();
            var concrete = materials.OfType<FrameConcreteMaterial>().ToArray();




            // Closing the writer also closes the wrapped buffered stream and the caller's stream.
            var bstream = new BufferedStream(stream);
            StreamWriter sw = new StreamWriter(bstream);

            WriteWoodMaterial(wood);

            WriteSteelMaterial(steel);

            WriteConcreteMaterial(concrete);

            sw.Write(stringbuilder);

            sw.Close();

        }

        public static void WriteStructureMaterils(Structure yapı, System.IO.Stream stream)
        {

            SaveMaterials(DataBase.StuctMaterials.OfType<FrameMaterial>().ToArray(), stream);

        }

        /// <summary>
        /// Sections are located by an offset taken from the length of the material header text,
        /// then read as three consecutive entries: wood, steel, concrete.
        /// </summary>
        public static FrameMaterial[] ReadMaterials(string[] arrayinfos)
        {
            var x = SavingInfos.F_I_Materials_W.Length - 2;


            var materials = ReadWoodMaterial(new[] { arrayinfos[x] }).ToList<FrameMaterial>();
            materials.AddRange(ReadSteelMaterial(new[] { arrayinfos[x + 1] }).ToList());
            materials.AddRange(ReadConcreteMaterial(new[] { arrayinfos[x + 2] }).ToList());


            return materials.ToArray();
        }

        /// <summary>
        /// Each existing slot is replaced by the loaded material with the same UniqueIndex, falling
        /// back to UniqueName; a slot with no match becomes null. Materials that match no slot are
        /// not added.
        /// </summary>
        public static void ReadStructureMaterils(Structure yapı, string[] arrayinfos)
        {
            List<FrameMaterial> materials = ReadMaterials(arrayinfos).ToList();


            var oldioff = new List<Material>(DataBase.StuctMaterials);

            for (int i = 0; i < oldioff.Count; i++)
            {
                DataBase.StuctMaterials[i] = materials.FirstOrDefault(find => find.UniqueIndex == oldioff[i].UniqueIndex) ?? materials.FirstOrDefault(find => find.UniqueName == oldioff[i].UniqueName);
            }


       

        }




        /// <summary>
        /// GetSwapDatas is chained: each call receives the previous result, and the last result
        /// carries every material.
        /// </summary>
        private static  void WriteWoodMaterial(FrameWoodMaterial[] materials)
        {

            SaveGroupInfos info = null;
            for (int i = 0; i < materials.Length; i++)
            {
                info = materials[i].GetSwapDatas(info) as SaveGroupInfos;
            }



            var group = new Group<FrameWoodMaterial>(SavingInfos.F_I_WoodMaterial_F, SavingInfos.G_I_Disc, info);
            group.ToString();
            
        }

        /// <summary>
        /// One material is built per input string; an empty array yields an empty result.
        /// </summary>
        private static  FrameWoodMaterial[] ReadWoodMaterial(string[] arrayinfos)
        {
            var x = arrayinfos.Length;
            var materials = new FrameWoodMaterial[x];

            for (int i = 0; i < x; i++)
            {
                materials[i] = new FrameWoodMaterial(arrayinfos[i].SearchGroupInfo<FrameWoodMaterial>(null, null, null) as SaveGroupInfos);
            }

            return materials;
        }

        private static  void WriteSteelMaterial(FrameSteelMaterial[] materials)
        {
            SaveGroupInfos info = null;
            for (int i = 0; i < materials.Length; i++)
            {
                info = materials[i].GetSwapDatas(info) as SaveGroupInfos;
            }



            var group = new Group<FrameSteelMaterial>(SavingInfos.F_I_SteelMaterial_F, SavingInfos.G_I_Disc, info);
            group.ToString();
        }

        private static FrameSteelMaterial[] ReadSteelMaterial(string[] arrayinfos)
        {
            var x = arrayinfos.Length;
            var materials = new FrameSteelMaterial[x];

            for (int i = 0; i < x; i++)
            {
                materials[i] = new FrameSteelMaterial(arrayinfos[i].SearchGroupInfo<FrameSteelMaterial>(null, null, null) as SaveGroupInfos);
            }

            return materials;
        }


        private static void WriteConcreteMaterial(FrameConcreteMaterial[] materials)
        {

            SaveGroupInfos info = null;
            for (int i = 0; i < materials.Length; i++)
            {
                info = materials[i].GetSwapDatas(info) as SaveGroupInfos;
            }



            var group = new Group<FrameConcreteMaterial>(SavingInfos.F_I_ConcreteMaterial_F, SavingInfos.G_I_Disc, info);
            group.ToString();
        }

        private static FrameConcreteMaterial[] ReadConcreteMaterial(string[] arrayinfos)
        {
            var x = arrayinfos.Length;
            var materials = new FrameConcreteMaterial[x];

            for (int i = 0; i < x; i++)
            {
                materials[i] = new FrameConcreteMaterial(arrayinfos[i].SearchGroupInfo<FrameConcreteMaterial>(null, null, null) as SaveGroupInfos);
            }

            return materials;
        }

    }
}
