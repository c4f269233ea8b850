/*
 * Writes frame materials as text and reads them back onto a structure. SaveMaterials writes a
 * marker line and then three groups in a fixed order: wood, steel, concrete. Each group is built
 * by chaining every material's saved data onto the chain so far. ReadMaterials relies on that
 * order and takes the last three entries of the split data as wood, steel and concrete records.
 * ReadStructureMaterils then maps the loaded materials onto the structure's existing slots by type
 * and name, so the write order and the read offsets must change together.
 */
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
        /// Materials are sorted by runtime type with OfType, so a material of any other kind is not
        /// written at all. Closing the writer at the end also closes the buffered stream and the
        /// passed stream.
        /// </summary>
        public static void SaveMaterials(FrameMaterial[] materials, Stream stream)
        {
            var stringbuilder = new StringBuilder();

            stringbuilder.AppendLine(SavingInfos.F_I_Materials_W);

            var wood = materials.OfType<FrameWoodMaterial>().ToArray();
            var steel = materials.OfType<FrameSteelMaterial>().ToArray();
            var concrete = materials.OfType<FrameConcreteMaterial>().ToArray();




            var bstream = new BufferedStream(stream);
            StreamWriter sw = new StreamWriter(bstream);

            // The order wood, steel, concrete must match the offsets x, x + 1 and x + 2 in
            // ReadMaterials.
            stringbuilder.Append(WriteWoodMaterial(wood));

            stringbuilder.Append(WriteSteelMaterial(steel));

            stringbuilder.Append(WriteConcreteMaterial(concrete));

            sw.Write(stringbuilder);

            sw.Close();

        }

        public static void WriteStructureMaterils(Structure yapı, System.IO.Stream stream)
        {

            // Only entries of the structure's material list that are FrameMaterial are passed on;
            // OfType skips the rest.
            SaveMaterials(yapı.materials.OfType<FrameMaterial>().ToArray(), stream);

        }

        /// <summary>
        /// The last three entries are read as wood, steel, concrete.
        /// </summary>
        public static FrameMaterial[] ReadMaterials(string[] arrayinfos)
        {
            // x is the index of the third entry from the end. For example, with 5 entries x = 2,
            // so wood is read from entry 2, steel from 3 and concrete from 4. With fewer than
            // three entries x is negative and the array access throws.
            var x = arrayinfos.Length - 3;


            // ToList<FrameMaterial> widens the wood array to a base-typed list, so the steel and
            // concrete materials can be added to it.
            var materials = ReadWoodMaterial(new[] { arrayinfos[x] }).ToList<FrameMaterial>();
            materials.AddRange(ReadSteelMaterial(new[] { arrayinfos[x + 1] }).ToList());
            materials.AddRange(ReadConcreteMaterial(new[] { arrayinfos[x + 2] }).ToList());


            return materials.ToArray();
        }

        /// <summary>
        /// Each existing slot of the structure's materials is replaced by the loaded material of the
        /// same type and name; a slot with no match becomes null. Materials that match no slot are
        /// not added.
        /// </summary>
        public static void ReadStructureMaterils(Structure yapı, string[] arrayinfos)
        {
            List<FrameMaterial> materials = ReadMaterials(arrayinfos).ToList();


            // The old list is copied first, so each slot's original type and name are still known
            // while yapı.materials is overwritten in place.
            var oldioff = new List<MaterialBase>(yapı.materials);

            for (int i = 0; i < oldioff.Count; i++)
            {
                // A loaded material matches only when its runtime type and name equal those of the
                // old slot. A slot that isn't a FrameMaterial can never match and becomes null.
                // When names repeat, FirstOrDefault keeps the first one read, in wood, steel,
                // concrete order.
                yapı.materials[i] = materials.FirstOrDefault(find => find.GetType() == oldioff[i].GetType() && find.Name == (oldioff[i] as FrameMaterial)?.Name);
            }


       

        }




        /// <summary>
        /// Each GetSwapDatas call receives the chain built so far and returns the longer one, so
        /// after the loop info holds every wood material. With an empty array, info stays null when
        /// it is handed to the group.
        /// </summary>
        private static  string WriteWoodMaterial(FrameWoodMaterial[] materials)
        {

            SaveGroupInfos info = null;
            for (int i = 0; i < materials.Length; i++)
            {
                info = materials[i].GetSwapDatas(info) as SaveGroupInfos;
            }



            var group = new Group<FrameWoodMaterial>(SavingInfos.F_I_WoodMaterial_F, SavingInfos.G_I_Disc, info);
            return group.ToString();
            
        }

        /// <summary>
        /// One material is built per record found in the input strings; an empty array yields an
        /// empty result.
        /// </summary>
        private static  FrameWoodMaterial[] ReadWoodMaterial(string[] arrayinfos)
        {
            // SelectMany gathers the records from every input string, so the number of records
            // found sets the array length, not the number of strings.
            var infos = arrayinfos.SelectMany(a => a.SearchGroupInfo<FrameWoodMaterial>(null, null, null)).ToArray();
            var materials = new FrameWoodMaterial[infos.Length];

            for (int i = 0; i < infos.Length; i++)
            {
                materials[i] = new FrameWoodMaterial(infos[i]);
            }

            return materials;
        }

        /// <summary>
        /// Uses the same chaining as WriteWoodMaterial, under the steel group marker.
        /// </summary>
        private static  string WriteSteelMaterial(FrameSteelMaterial[] materials)
        {
            SaveGroupInfos info = null;
            for (int i = 0; i < materials.Length; i++)
            {
                info = materials[i].GetSwapDatas(info) as SaveGroupInfos;
            }



            var group = new Group<FrameSteelMaterial>(SavingInfos.F_I_SteelMaterial_F, SavingInfos.G_I_Disc, info);
            return group.ToString();
        }

        private static FrameSteelMaterial[] ReadSteelMaterial(string[] arrayinfos)
        {
            var infos = arrayinfos.SelectMany(a => a.SearchGroupInfo<FrameSteelMaterial>(null, null, null)).ToArray();
            var materials = new FrameSteelMaterial[infos.Length];

            for (int i = 0; i < infos.Length; i++)
            {
                materials[i] = new FrameSteelMaterial(infos[i]);
            }

            return materials;
        }


        private static string WriteConcreteMaterial(FrameConcreteMaterial[] materials)
        {

            SaveGroupInfos info = null;
            for (int i = 0; i < materials.Length; i++)
            {
                info = materials[i].GetSwapDatas(info) as SaveGroupInfos;
            }



            var group = new Group<FrameConcreteMaterial>(SavingInfos.F_I_ConcreteMaterial_F, SavingInfos.G_I_Disc, info);
            return group.ToString();
        }

        private static FrameConcreteMaterial[] ReadConcreteMaterial(string[] arrayinfos)
        {
            var infos = arrayinfos.SelectMany(a => a.SearchGroupInfo<FrameConcreteMaterial>(null, null, null)).ToArray();
            var materials = new FrameConcreteMaterial[infos.Length];

            for (int i = 0; i < infos.Length; i++)
            {
                materials[i] = new FrameConcreteMaterial(infos[i]);
            }

            return materials;
        }

    }
}
