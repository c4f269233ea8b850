using System;
using System.Linq;
using CoreApi.BinarySaving;
using ZENTEZO.FiniteElements.Loads.LoadCombinations;
using ZENTEZO.Structures.DesingCodes.AiscBases;
using ZENTEZO.Structures.DesingCodes.FrameDesignInfos;
using ZENTEZO.Structures.FeStructures.BuildingBlocks;
using ZENTEZO.Structures.Grids;
using ZENTEZO.Structures.StructureElements.Frames;
using static CoreApi.BinarySaving.BinaryObjectWriter;
using static CoreApi.BinarySaving.BinaryObjectReader;

namespace ZENTEZO.Structures.DesingCodes.Saving
{
    public class DesignSaver
    {

        BinaryObjectWriter writer;
        BinaryObjectReader reader;


        public void Save(Structure yapı, string path, string filename)
        {
            // Extractdata rebuilds AspectDataContainers from Steelcontainers in the same order, and
            // the ids are assigned after it, because each container's aspectid is the index in that
            // list that readstructureresult uses to look up its aspect data again.
            Extractdata();
            AssingDesignId(yapı);
            writer = new BinaryObjectWriter(path, filename); // main target file

            writestructureresult();
            writeAiscFrameResult();



            // The file is closed before the binary objects are embedded.
            writer.CloseFile();
            writer.EmbedBinaryObjectsToAssembly();
        }



        private void AssingDesignId(Structure structure)
        {
            // structure için yapılan tüm tasarımların ıd numarasını veriyor;
            // bu numara konteynerlerin listelendiği indexi belirliyor
            foreach (var block in structure.YapıBlocks)
            {
                foreach (var container in block.Designdata.Steelcontainers)
                {
                    var aspectlist = block.Designdata.AspectDataContainers;
                    // IndexOf returns -1 when AspectData is not in the list; that id is written as
                    // is.
                    container.aspectid = aspectlist.IndexOf(container.AspectData);
                }

            }



        }

        /// <summary>
        /// Reading must follow the write order: per-block structure results first, then steel frame
        /// results. The block order of YapıBlocks must also match the saved order.
        /// </summary>
        public void Open(Structure yapı, string path, string filename)
        {
            reader = new BinaryObjectReader(path, filename);
            // A model built in the program gets its blocks, which the results open into.
            Workspace.Structure.CalculateBlocks();



            readstructureresult();
            readAiscLrdfFrameResult();



        }






        #region EXTRACTDATA


        void Extractdata()
        {
            foreach (var block in Workspace.Structure.YapıBlocks)
            {
                // Builds one entry per steel container, so duplicates of the same AspectData stay
                // as separate entries.
                block.Designdata.AspectDataContainers = block.Designdata.Steelcontainers.Select(t => t.AspectData).ToList();
            }
        }


        #endregion










        #region ASSINGDESIGDATA   //  SOLID



        void writestructureresult()
        {
            #region idindex bu yöntemle sorun yaşama ihtimalin en az

            // The blocks are written with their ids, so a file opens into the blocks of that id.
            writer.Write(Workspace.Structure.YapıBlocks.Count);
            foreach (var blok in Workspace.Structure.YapıBlocks)
            {
                writer.Write(blok.Id);
                // The count is written first so the reader knows how many id/value pairs follow
                // for this block.
                writer.Write(blok.Designdata.Steelcontainers.Count());
                foreach (var res in blok.Designdata.Steelcontainers)
                {
                    writer.Write(res.aspectid);
                    // The self-assignment only passes the same value through; what is stored is
                    // the current Present value.
                    writer.Write(res.Present.Value = res.Present.Value); // supply imposed  max combine loads
                }
            }

            #endregion
        }






        void readstructureresult()
        {

            #region idindex

            for (int b = reader.ReadInt32(); b > 0; b--)
            {
                // A block the model does not hold, or a checked part its block does not hold (a
                // file opened into another model), is read past.
                var blok = findblock(reader.ReadInt32());
                var containers = blok?.Designdata.AspectDataContainers;
                var count = reader.ReadInt32();
                for (int i = 0; i < count; i++)
                {
                    var aspectid = reader.ReadInt32();
                    var present = reader.ReadFloat();
                    if (containers == null || aspectid < 0 || aspectid >= containers.Count)
                        continue;

                    // The opened check takes the place of the block's check of the same part.
                    var container = new AllDesignInfoContainer(containers[aspectid]);
                    blok.Designdata.Steelcontainers.RemoveAll(c => c.AspectData == container.AspectData);
                    blok.Designdata.Steelcontainers.Add(container);
                    container.Present.Value = present;

                }
            }
            #endregion
        }



        private BuildingBlock findblock(int id)
        {
            foreach (var block in Workspace.Structure.YapıBlocks)
            {
                if (block.Id == id)
                {
                    return block;
                }
            }
            return null;
        }
        private Story findstory(int id)
        {
            foreach (var block in Workspace.Structure.YapıBlocks)
            {
                if (block.BaseStory.Id == id)
                {
                    return block.BaseStory;
                }
            }
            return null;
        }
        #endregion

















        #region AISCLRFDDESIGNRESULTS



        /// <summary>
        /// Each container is written field by field under its key: its frames are written as their
        /// ids, which readAiscLrdfFrameResult looks up in the opened structure again.
        /// </summary>
        void writeAiscFrameResult()
        {
            var results = Workspace.Structure.SteelFrameDesignResults.ToArray();
            writer.Write("NoOfSteelFrameResult", results.Length, 0);
            foreach (var container in results)
            {
                writer.Write("Title", container.Title, 0);
                writer.Write("IsEarthQuake", container.IsEarthQuake, 0);
                writer.Write("IsVirtual", container.IsVirtual, 0);
                writer.Write("frameid", container.ParentFrame?.Id ?? -1, 0);
                writer.Write("NoOfMembers", container.Members.Count, 0);
                foreach (var member in container.Members)
                {
                    writer.Write("memberid", member.Frame.Id, 0);
                    writer.Write("AnalysisType", member.AnalysisType, 0);
                    // The ratio of each design part in DesignCodePartType's order, then the
                    // safety factors of the member's results.
                    writer.Write("parts", parttypes.Select(t => member.Parts[t].Ratio).ToArray(), 0);
                    writer.Write("results", member.Results.Select(r => r.SafeFactor).ToArray(), 0);
                }
                writer.Write("id_frames", container.id_frames.ToArray(), 0);
                writer.Write("blokcodecheck", container.BlokCodeCheck.Members.Select(m => m.Member.Id).ToArray(), 0);
                writer.Write("capacityaveragesofratios", container.capacityaveragesofratios, 0);
                writer.Write("capacityshareratios", container.capacityshareratios, 0);
            }
        }
        void readAiscLrdfFrameResult()
        {
            var results = new SteelFrameResultContainer[reader.ReadInto<int>("NoOfSteelFrameResult", 0)];
            for (int i = 0; i < results.Length; i++)
            {
                var container = results[i] = new SteelFrameResultContainer();
                container.Group = container;
                container.Title = reader.ReadInto<string>("Title", 0);
                container.IsEarthQuake = reader.ReadInto<bool>("IsEarthQuake", 0);
                container.IsVirtual = reader.ReadInto<bool>("IsVirtual", 0);
                container.ParentFrame = findframe(reader.ReadInto<int>("frameid", 0));
                var noofmembers = reader.ReadInto<int>("NoOfMembers", 0);
                for (int j = 0; j < noofmembers; j++)
                {
                    var frame = findframe(reader.ReadInto<int>("memberid", 0));
                    var member = new SteelDesignMember(frame);
                    member.AnalysisType = reader.ReadInto<string>("AnalysisType", 0);
                    var ratios = reader.ReadInto<float[]>("parts", 0);
                    for (int k = 0; k < ratios.Length; k++)
                        member.Parts[parttypes[k]].Ratio = ratios[k];
                    member.Results.AddRange(reader.ReadInto<float[]>("results", 0).Select(f => new SteelCombineForces { SafeFactor = f }));
                    // A frame the model does not hold (a file opened into another model) loses
                    // its results.
                    if (frame != null)
                        container.Members.Add(member);
                }
                container.id_frames.AddRange(reader.ReadInto<int[]>("id_frames", 0));
                foreach (var id in reader.ReadInto<int[]>("blokcodecheck", 0))
                {
                    if (findframe(id) is Frame frame)
                        container.BlokCodeCheck.Members.Add(new BlockCodeCheckMember { Memberid = id, Member = frame });
                }
                container.capacityaveragesofratios = reader.ReadInto<float[]>("capacityaveragesofratios", 0);
                container.capacityshareratios = reader.ReadInto<float[]>("capacityshareratios", 0);
            }
            assingaisclrdfresult(results);
        }

        static readonly DesignCodePartType[] parttypes = (DesignCodePartType[])Enum.GetValues(typeof(DesignCodePartType));

        private Frame findframe(int id)
        {
            return Workspace.Structure.Elements.OfType<Frame>().FirstOrDefault(f => f.Id == id);
        }


        /// <summary>
        /// A container is added once per matching id in id_frames, so a repeated block id adds it
        /// more than once; it takes the place of the block's container of the same title (as a run
        /// of the design does).
        /// </summary>
        void assingaisclrdfresult(SteelFrameResultContainer[] results)
        {
            foreach (var yapıblok in Workspace.Structure.YapıBlocks)
            {
                foreach (var container in results)
                {
                    foreach (var member in container.BlokCodeCheck.Members)
                    {
                        member.Memberid = member.Member.Id;
                    }

                    foreach (var id in container.id_frames)
                    {
                        if (id == yapıblok.Id)
                        {
                            yapıblok.Designdata.SteelFrameDesignResults.RemoveAll(c => !results.Contains(c) && c.Title == container.Title);
                            yapıblok.Designdata.SteelFrameDesignResults.Add(container);
                        }
                    }
                }
            }

        }
        #endregion
    }





}
