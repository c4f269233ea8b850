/*
 * Writes and reads the naming and assembly data of drawing parts. Each writer chains the saved
 * data of its chosen objects, each object's GetSwapDatas taking the chain built so far. It then
 * wraps the chain in a group under its own marker and writes the group to the stream. The readers
 * take fixed entries counted from the end of the split data: one, six and seven from the end for
 * namings, and six, seven and eight for assemblies. The order in which the sections are written
 * and split therefore decides what each reader finds.
 */
using ZENTEZO.Structures.Namings;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace ZENTEZO.Structures.Saving
{
    public partial class NamingSaver
    {      
        public static void WriteNamings(Structure yapı, IDrawingPart[] elements, Stream stream)
        {
         
            // Parts whose naming reports itself excluded are dropped before chaining, so they get
            // no record to read back.
            elements = elements.Where(x => !x.Naming.IsExcluded()).ToArray();

            SaveGroupInfos group = null;

            for (int i = 0; i < elements.Length; i++)
            {
                var item = elements[i];
                group =   item.GetSwapDatas(group) as SaveGroupInfos ;
            }

            var groups = new Group<IAssemblyPart>(SavingInfos.F_I_Elements_F , SavingInfos.G_I_Disc, group);
            

            // sw.Close flushes the text and closes bstream and the passed stream; the
            // bstream.Close after it repeats a close that has already happened.
            var bstream = new BufferedStream(stream);
            StreamWriter sw = new StreamWriter(bstream);
            sw.Write(groups.ToString());
            sw.Close();
            bstream.Close();
        }

        public static void ReadNamings(string[] arrayinfos, Structure yapı)
        {

            var temp = arrayinfos[arrayinfos.Length - 6];



            // Objects are created from three entries and kept only where they are IAssemblyPart.
            // The list holds the assemblies first, then the parts, then the last entry's group,
            // and the loop below visits them in that order.
            var assemb = arrayinfos[arrayinfos.Length - 7].SearchGroupInfo<DrawingAssembly>(SavingInfos.F_I_Element_F1, null, null).CreateObjects().OfType<IAssemblyPart>();
            var elements = temp.SearchGroupInfo<IAssemblyPart>(SavingInfos.F_I_Element_F1, null, null).CreateObjects().OfType<IAssemblyPart>();
            var agroup = arrayinfos[arrayinfos.Length - 1].SearchGroupInfo<IAssemblyPart>(SavingInfos.F_I_Element_F1, null, null).CreateObjects().OfType<IAssemblyPart>();

            var els = new List<IAssemblyPart>();
            els.AddRange(assemb);
            els.AddRange(elements);
            els.AddRange(agroup);


            // Only IGenerable objects go on to have their namings updated.
            var oioi = els.OfType<IGenerable>().ToArray();


            for (int i = 0; i < oioi.Length; i++)
            {
                if (!saveable(oioi[i]))
                    continue;
                var item = oioi[i] as IGenerable;
               
                    items.UpdateNamings(item);
            }
          
        }


        public static void WriteDetailNamings(Structure yapı, Stream stream)
        {
            SaveGroupInfos group = null;
            // Only valuable parts that are IModifiable are chained.
            var potins = yapı.ValuableParts.Where(x => x is IModifiable).ToArray();
            for (int i = 0; i < potins.Length; i++)
            {
                var item = potins[i];
                group = item.GetSwapDatas(group) as SaveGroupInfos;
            }


            var bstream = new BufferedStream(stream);
            StreamWriter sw = new StreamWriter(bstream);
            // The group is passed to Write as an object, so the writer writes its text form.
            sw.Write(new Group<IModifiable>(SavingInfos.F_I_DetailNaming_W, SavingInfos.G_I_Disc, group));
            sw.Close();
            bstream.Close();
        }

        public static void ReadDetailNamings(string[] arrayinfos)
        {
        }


        public static void WriteAssemblies(Structure yapı, IDrawingPart[] elements, Stream stream)
        {
            // Parts without an assembly are skipped; each remaining part chains the data of its
            // own Assembly.
            elements = elements.Where(x => x.Assembly != null).ToArray();
            SaveGroupInfos group = null;
            foreach (IDrawingPart item in elements)
            {
                group = item.Assembly.GetSwapDatas(group)as SaveGroupInfos;
            }



            var groups = new Group<IAssemblyPart>(SavingInfos.F_I_Assemblies_F, SavingInfos.G_I_Disc, group);


            var bstream = new BufferedStream(stream);
            StreamWriter sw = new StreamWriter(bstream);
            sw.Write(groups.ToString());
            sw.Close();
            bstream.Close();
        }

        public static void ReadAssemblies(string[] arrayinfos, Structure yapı)
        {
            // assemb holds saved assembly records, not objects; each record is used below to build
            // a new DrawingAssembly.
            var assemb = arrayinfos[arrayinfos.Length - 8].SearchGroupInfo<DrawingAssembly>(SavingInfos.F_I_Assemblies_F, null, null);
            var elementsonsite = arrayinfos[arrayinfos.Length - 7].SearchGroupInfo<IAssemblyPart>(SavingInfos.F_I_Assemblies_F, null, null).CreateObjects();
            var elements = arrayinfos[arrayinfos.Length - 6].SearchGroupInfo<IAssemblyPart>(SavingInfos.F_I_Assemblies_F, null, null).CreateObjects();

            var assembs = new List<DrawingAssembly>();
            assembs.AddRange(assemb.OfType<DrawingAssembly>());
            {
                foreach (var asemb in assemb)
                {
                    var assembly = new DrawingAssembly(asemb as SaveGroupInfos);
                    // The pass with j = 0 scans the parts from the entry seven from the end, and j
                    // = 1 those from six from the end. A part joins the assembly whose UniqueName
                    // equals that of its own Assembly.
                    for (int j = 0; j < 2; j++)
                    {
                        var parts = (j == 0) ? elementsonsite : elements;

                        foreach (IAssemblyPart item in parts)
                        {
                            // Any exception from a part, such as one with no Assembly, is written
                            // to the console, and the scan goes on with the next part.
                            try
                            {
                                if (item.Assembly.UniqueName == assembly.UniqueName)
                                {
                                    assembly.AddPart(item);
                                }
                            }
                            catch (Exception ex)
                            {
                                Console.WriteLine(ex.ToString());
                            }


                        }
                    }
                    assembs.Add(assembly);
                }
            }


            assembs.AddRange(assemb.OfType<DrawingAssembly>());
            // The assemblies are added to the structure before their namings are updated from the
            // same array.
            yapı.Assemblies .AddRange(assembs.ToArray());



            yapı.Assemblies.UpdateNamings(assembs.ToArray());

        }




    }
}
