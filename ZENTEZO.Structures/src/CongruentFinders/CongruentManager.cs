/*
 * Finds groups of congruent parts and assemblies in a structure and picks each group's main part.
 * CalculateAll does nothing when the congruence setting is off. Otherwise it sorts the project
 * parts into naming order, builds a CongruentInfoPart for each in parallel, points each info at
 * its group's main part, refreshes the stored data, and lastly clears every tagged part's IsAssing
 * flag. The FindCongruentelements overloads answer queries for one part, assembly or detail: they
 * keep only candidates of exactly equal volume, then test IsEqual in parallel. selectmainpart and
 * the detail query read partsall and solidspart, which CalculateAll fills.
 */
using ZENTEZO.Graphics;
using ZENTEZO.Graphics.Drawing;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Namings;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace ZENTEZO.Structures.CongruentFinders
{
    public partial class CongruentManager
    {
        public Structure Yapı { get; set; }
        /// <summary>
        /// selectmainpart ranks parts by their index here, so a part missing from this array gets
        /// index -1 and sorts first.
        /// </summary>
        private ZENTEZO.Structures.Namings.IDrawingPart[] partsall;

        /// <summary>
        /// Holds one info per project part, built by createinfos. Because the infos come from a
        /// ConcurrentBag, this array is not in naming order.
        /// </summary>
        private CongruentInfoPart[] solidspart;
        /// <summary>
        /// While this is empty, FindCongruentAssemblyinner has no candidates and returns only the
        /// tested assembly.
        /// </summary>
        private CongruentInfoAssembly[] solidsassemblies = new CongruentInfoAssembly[0];

        public CongruentManager(Structure yapı)
        {
            this.Yapı = yapı;
        }
        private void ClearAll()
        {
        }
        /// <summary>
        /// startyüzde and endyüzde are passed to process for each info created. Main parts are
        /// chosen only after every info exists, and tags are cleared last.
        /// </summary>
        public void CalculateAll(int startyüzde,int endyüzde)
        {
            if (!ZENTEZO.Settings.ProgramSetting.CalculateCongurent) return;
            ClearAll();
            // The parts in the structure's naming order: a group's main part is its first in that
            // order, and new marks are numbered along it.
            partsall = Yapı.GetProjectParts().OrderBy(p => p, new NaminSorter(Yapı.NamingOption ?? new NamingSortOption())).ToArray();


            solidspart = createinfos(partsall, startyüzde, endyüzde);
            foreach (CongruentInfoPart info in solidspart)
            {
                // Infos without a Parent are left alone. For the rest, Parent becomes the earliest
                // part in naming order among itself and its similar parts.
                if (info.Parent != null)
                {
                    bool test = true;
                    // The body runs exactly once, because test is cleared on the first pass.
                    while (test)
                    {
                        info.Parent = selectmainpart(info.Parent, info.getsimilarparts());
                        test = false;
                    }

                }
            }

            UpdateLastdata_and_setchangedelements();

            Profil_Degisenler();

            Cleartags();
        }

        /// <summary>
        /// Narrows the candidates to those with testassembly's Name and returns the one with the
        /// largest assembly volume, or testassembly when none remain. OrderByDescending is stable,
        /// so on a tie the first in sameassemblies wins.
        /// </summary>
        private DrawingAssembly selectmainassembly(DrawingAssembly testassembly, DrawingAssembly[] sameassemblies)
        {
            if (sameassemblies.Count() == 0)
            {
                return testassembly;
            }

            sameassemblies = sameassemblies.Where(yy => yy.Name == testassembly.Name).ToArray();
            if (sameassemblies.Length == 0) return testassembly;

            double testVolume = testassembly.GetVolumeAssembly();
            DrawingAssembly maxassembly = sameassemblies.OrderByDescending(qq => qq.GetVolumeAssembly()).First();
            if (testVolume != maxassembly.GetVolumeAssembly())
            {
                selectmainassembly(maxassembly, sameassemblies.Where(qq => qq != maxassembly).ToArray());
            }


            return maxassembly;
        }

        /// <summary>
        /// The main part of a congruent group is the one that comes first in the naming order.
        /// </summary>
        private IDrawingPart selectmainpart(IDrawingPart testpart, IDrawingPart[] sameparts)
        {
            // Example: if partsall is [A, B, C] and testpart is C with similar parts [B], the
            // result is B.
            return sameparts.Append(testpart).OrderBy(yy => Array.IndexOf(partsall, yy)).First();
        }
        /// <summary>
        /// Resets the flag on every project part that has a tag, so the next naming pass starts
        /// with no part marked as being assigned.
        /// </summary>
        private void Cleartags()
        {
            foreach (IDrawingPart prt in Yapı.GetProjectParts())
            {
                if (prt.CongruentInfoTag != null)
                    prt.CongruentInfoTag.IsAssing = false;
            }
        }

        /// <summary>
        /// The part must carry a CongruentInfoPart tag, since it is cast directly. With no similar
        /// parts, the result is just the part. Otherwise the result is the Parent of each congruent
        /// info, the tested one's included.
        /// </summary>
        public IDrawingPart[] FindCongruentelements(IDrawingPart testelement)
        {
            var pinfo = (CongruentInfoPart)testelement.CongruentInfoTag;
            IDrawingPart[] otherParts = pinfo.getsimilarparts();
            if (otherParts.Length == 0) return new IDrawingPart[] { testelement };


            CongruentInfoPart[] congrumetobjects = FindCongruentelementsinner(pinfo, otherParts.Select(yy => (CongruentInfoPart)yy.CongruentInfoTag).ToArray());


            return congrumetobjects.Select(yy => yy.Parent).ToArray();
        }
        /// <summary>
        /// Only candidates whose parent volume exactly equals the tested parent's reach IsEqual.
        /// The tested info is added after the parallel loop, so it is always in the result.
        /// </summary>
        private CongruentInfoPart[] FindCongruentelementsinner(CongruentInfoPart testelement, CongruentInfoPart[] others)
        {
            ConcurrentBag<CongruentInfoPart> results = new ConcurrentBag<CongruentInfoPart>();

            Parallel.ForEach(others
                .Where(yy =>
                yy.Parent.GetVolume() == testelement.Parent.GetVolume()
                &&
                yy != testelement),
                item =>
                {

                    if (item.IsEqual(testelement) && item != testelement)
                    {
                        results.Add(item);
                    }

                });


            results.Add(testelement);
            return results.ToArray();
        }

        /// <summary>
        /// Follows the same pattern over solidspart, skipping infos without a Parent, and returns
        /// parts rather than infos. testelement is added after the loop.
        /// </summary>
        private IDrawingPart[] FindCongruentelementsinner(IDrawingPart testelement)
        {
            ConcurrentBag<IDrawingPart> results = new ConcurrentBag<IDrawingPart>();

            Parallel.ForEach(solidspart
                .Where(yy =>
                yy.Parent != null && yy.Parent.GetVolume() == testelement.GetVolume()
                &&
                yy.Parent != testelement), item =>
                {

                    if (item.IsEqual(testelement.CongruentInfoTag) && item.Parent != testelement)
                    {
                        results.Add(item.Parent);
                    }

                });
            results.Add(testelement);
            return results.ToArray();
        }
        /// <summary>
        /// Returns just the tested assembly when the structure has none; a null list counts as
        /// none. Otherwise the search runs over solidsassemblies, not over this list.
        /// </summary>
        public DrawingAssembly[] FindCongruentelements(DrawingAssembly testelement)
        {
            DrawingAssembly[] otherParts = Yapı.GetStructureAllAssemblies() ?? new DrawingAssembly[0];

            if (otherParts.Count() == 0) return new DrawingAssembly[] { testelement };


            DrawingAssembly[] congrumetobjects = FindCongruentAssemblyinner(testelement);


            return congrumetobjects;
        }
        /// <summary>
        /// Searches by the detail's first joint part, which must exist, and maps each match to its
        /// ParentConnection. Matches that are not a ConnectionElement give null entries.
        /// </summary>
        public DetailBase[] FindCongruentelements(DetailBase detail)
        {
            return FindCongruentelementsinner(detail.JointParts.First()).Select(yy => (yy as ConnectionElement)?.ParentConnection).ToArray();

        }
        /// <summary>
        /// Uses the same exact-volume filter and parallel IsEqual test as for parts. The tested
        /// assembly's tag is cast to CongruentInfoAssembly and added after the loop.
        /// </summary>
        private DrawingAssembly[] FindCongruentAssemblyinner(DrawingAssembly testelement)
        {
            ConcurrentBag<CongruentInfoAssembly> results = new ConcurrentBag<CongruentInfoAssembly>();

            Parallel.ForEach(solidsassemblies
                .Where(yy =>
                yy.Parent.GetVolumeAssembly() == testelement.GetVolumeAssembly()
                &&
                yy.Parent != testelement), item =>
                {

                    if (item.IsEqual(testelement.CongruentInfoTag) && item.Parent != testelement)
                    {
                        results.Add(item);
                    }

                });
            results.Add((CongruentInfoAssembly)testelement.CongruentInfoTag);
            return results.Select(yy => yy.Parent).ToArray();
        }
        private void CreateTestInfos(int startyüzde, int endyüzde)
        {

        }
        /// <summary>
        /// Calls UpdateLasts on every part info, then on every assembly info. solidspart must
        /// already be set.
        /// </summary>
        private void UpdateLastdata_and_setchangedelements()
        {
            foreach (CongruentInfoPart info in solidspart)
            {
                info.UpdateLasts();
            }
            foreach (CongruentInfoAssembly info in solidsassemblies)
            {
                info.UpdateLasts();
            }
        }

        /// <summary>
        /// Builds one info per part in parallel. Interlocked.Increment gives each call a distinct
        /// count from 1 to total, such as 1 to 500 for 500 parts, but process may receive the
        /// counts out of order. A fixed value of 20 is reported once all infos are built.
        /// </summary>
        private CongruentInfoPart[] createinfos(IDrawingPart[] parts,int startyüzde,int endyüzde)
        {
            var infos = new ConcurrentBag<CongruentInfoPart>();
            int say = 0;
            int total = parts.Count();

            Parallel.ForEach(parts, prt =>
            {
                infos.Add(new CongruentInfoPart(prt));
                int current = System.Threading.Interlocked.Increment(ref say);
                process(current, total,startyüzde,endyüzde);
            });
          Tools.ProgressReportManager.RaiseInfoProgress("CONGRUENT PARTS", 20, false);

            return infos.ToArray();
        }
        /// <summary>
        /// Works the same way for assemblies, without the final progress report.
        /// </summary>
        private CongruentInfoAssembly[] createinfos(DrawingAssembly[] parts, int startyüzde, int endyüzde)
        {
            var infos = new ConcurrentBag<CongruentInfoAssembly>();
            int say = 0;
            int total = parts.Count();

            Parallel.ForEach(parts, prt =>
            {
                infos.Add(new CongruentInfoAssembly(prt));
                int current = System.Threading.Interlocked.Increment(ref say);
                process(current, total, startyüzde, endyüzde);
            });
            return infos.ToArray();
        }
    }
}
