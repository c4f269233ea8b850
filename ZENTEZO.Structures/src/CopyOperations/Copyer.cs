/*
 * Copies a set of structure elements, groups, connection details, grids and stories once for each
 * transformation matrix, and gathers all the copies into one CopyResult. For each transform, a
 * CopyData is built from the same source arrays, and the steps run in a fixed order: elements,
 * then grids and stories, then groups, then details. Groups and details look up the copy of each
 * source element through its CopiedElement link, and that link is set during element copying. The
 * source/copy links stay in place until every transform is done, then clearcopyinfo resets them.
 * The constructor puts the structure into inactive create mode, and the copier turns that mode off
 * at the end only if it was the one that turned it on.
 */
using ZENTEZO.Graphics;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Exceptions;
using ZENTEZO.Structures.Grids;
using ZENTEZO.Structures.Loads;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureGroups;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using ZENTEZO.Structures.Shapes;
namespace ZENTEZO.Structures.CopyOperations
{
    public partial class Copyer
    {
        /// <summary>
        /// Totalcopy is the progress denominator: element count plus transform count, for example
        /// 50 elements and 3 transforms give 53. inactiveCreateModeSet records whether this copier
        /// switched the structure into inactive create mode, so clearcopyinfo leaves a mode set by
        /// someone else alone.
        /// </summary>
        public Copyer(Structure structure, StructureElement[] copyelements, StructureGroup[] copygroups, DetailBase[] copyconnections, Grid[] copygrids, Story[] copystories, ShapeBase[]shapes,  params MatrixDG[] trasnform)
        {
            Totalcopy = copyelements.Length + trasnform.Length;
            currentindex = 0;
            this.structure = structure;
            Elements = copyelements;
            copygroup = copygroups;
        copydetail = copyconnections;
            copygrid = copygrids;
            copystory = copystories;
            transforms = trasnform;
            if (!structure.IsInactiveCreateMod)
            {
                inactiveCreateModeSet = true;
                structure.IsInactiveCreateMod = true;
            }

            
        }
        public StructureElement[] ElmentsAll { get; set; }
        public bool EnableAutoUndoRedo { get; set; } = true;

        public CopyResult CreateCopy()
        {
            CopyResult result = new CopyResult();
            List<StructureElement> elements = new List<StructureElement>();
            List<StructureGroup> groups = new List<StructureGroup>();
            List<DetailBase> details  = new List<DetailBase>();
            var gridres = new List<Grid>();
            var storyres = new List<Story>();

            foreach (var transform in transforms)
            {

                
                // Every transform starts from the original sources, not from the previous
                // transform's copies, so three transforms give three independent copies of each
                // source.
                CopyData data = new CopyData(Elements, copygroup, copydetail, copygrid, copystory, structure) {transformation = transform};
                copyelement(data);
                // Element copying must come before groups and details, because
                // assinggroupelementcopy and the dependency checks read each source's
                // CopiedElement.
                copygridstory(data);
                copyGroups(data);
                copydetails(data);
                currentindex+=1.0f;
                result.CopyiedElements = data.copyiedelements.ToArray();
                result.CopyiedGroups = data.copyiedgroups.ToArray();
                result.CopyiedConnection = data.copyiedDetails.ToArray();
                result.CopyiedGrid = data.copyiedgrid.ToArray();
                result.CopyiedStory = data.copyiedstory.ToArray();
                // The lists collect copies from every transform. The result's arrays set inside
                // the loop are replaced by these lists after the loop.
                elements.AddRange(data.copyiedelements);
                groups.AddRange(data.copyiedgroups);
                details.AddRange(data.copyiedDetails);
                gridres.AddRange(data.copyiedgrid);
                storyres.AddRange(data.copyiedstory);
            }
           
            // This runs once, after all transforms. Inside the loop, a source's CopiedElement
            // therefore points at its copy from the latest transform.
            clearcopyinfo();



            result.CopyiedElements = elements.ToArray();
            result.CopyiedGroups = groups.ToArray();
            result.CopyiedConnection = details.ToArray();
            result.CopyiedGrid = gridres.ToArray();
            result.CopyiedStory= storyres.ToArray();

            return result;
        }

        /// <summary>
        /// Resets the copy links on source elements and groups, and on details together with their
        /// nested sub-elements. It then leaves inactive create mode only when this copier had
        /// turned it on.
        /// </summary>
        private void clearcopyinfo()
        {
            foreach (var item in Elements)
            {
                item.ClearCopyInfo();
            }

            foreach (var item in copygroup)
            {
                item.ClearCopyInfo();
            }

            foreach (var item in this.copydetail)
            {
                clearcopyinfocon(item);
            }
            if (structure.IsInactiveCreateMod&&inactiveCreateModeSet)
            {
                structure.IsInactiveCreateMod = false;
            }

            
        }

        /// <summary>
        /// The recursion goes as deep as the nesting of ConnectionSubElements.
        /// </summary>
        private void clearcopyinfocon(DetailBase detail)
        {
            detail.ClearCopyInfo();
            foreach (var item in detail.ConnectionSubElements)
            {
                clearcopyinfocon(item);
            }
        }
        private float Totalcopy;
        private float currentindex;
        private bool inactiveCreateModeSet;
        
        /// <summary>
        /// Returns progress as a whole percentage and can first advance the step count. For
        /// example, currentindex 26 and Totalcopy 53 give (int)49.05 = 49. A Totalcopy of 0 returns
        /// 0 instead of dividing.
        /// </summary>
        private int GetProgressRatio(bool IncreaseStep)
        {
            if (IncreaseStep) currentindex += 1.0f;
            if (Totalcopy > 0)
                return (int)(currentindex / Totalcopy * 100);
            return 0;
        }

        #region Copy Elements

        /// <summary>
        /// Puts the structure into parallel create mode, and copyGroups turns it off later. Each
        /// copy gets its own copies of the source's loads, plus a two-way link:
        /// source.CopiedElement points to the copy and copy.BaseElement points to the source.
        /// </summary>
        private void copyelement(CopyData data)
        {


            data.structure.IsParalelCreateMode = true;

            ParallelLoopResult loopres = new ParallelLoopResult();
            // Above 200 sources the copies are made in parallel. The shared list is locked because
            // List<T> is not thread-safe, and the order of copies in it then depends on thread
            // timing.
            if (data.copyelements.Length > 200)
            {
                loopres = Parallel.ForEach(data.copyelements, item =>
                {

                    var copyiedelement = item.NewDublicate(data.transformation);
                    // Each of the source member's loads is copied onto the copy, which edits its own.
                    foreach (var load in item.AppliedLoads)
                    {
                        copyiedelement.AddLoad(load.CreateCopy(1));
                    }
                    lock (data.copyiedelements)
                    {
                        data.copyiedelements.Add(copyiedelement);
                    }

                    item.CopiedElement = copyiedelement;
                    copyiedelement.BaseElement = item;



                });
            }
            else
            {
                foreach (var item in data.copyelements)
                {

                    var copyiedelement = item.NewDublicate(data.transformation);
                    foreach (var load in item.AppliedLoads)
                    {
                        copyiedelement.AddLoad(load.CreateCopy(1));
                    }
                    data.copyiedelements.Add(copyiedelement);

                    item.CopiedElement = copyiedelement;
                    copyiedelement.BaseElement = item;


                }
            }
        }
        #endregion

        #region Copy Grid


        /// <summary>
        /// Grids and stories are duplicated in sequence under the transform, and no source/copy
        /// link is recorded for them.
        /// </summary>
        private void copygridstory(CopyData data)
        {
            foreach (var item in data.copygrid)
            {

                    data.copyiedgrid.Add( item.NewDublicate(data.transformation));
            }
            foreach (var item in data.copystory)
            {

                data.copyiedstory.Add(item.NewDublicate(data.transformation));
            }
        }

        #endregion


        #region CopyGroups

        /// <summary>
        /// Under a non-uniform affine transform, parametrized source groups are converted to
        /// generic groups before duplication, and that change stays on the source. Each copy is
        /// Reset and then gets the source's load objects through SetLoad. It is then filled with
        /// the copies of the source's members, which relies on copyelement having run for them.
        /// </summary>
        private void copyGroups(CopyData data)
        {
            data.structure.IsParalelCreateMode = true;
            ParallelLoopResult loopres = new ParallelLoopResult();
            if (data.copygroup.Length > 200)
            {
                loopres = Parallel.ForEach(data.copygroup, item =>
                {




                    if (data.transformation.GetAffinityType() == TransformationAffinityType.AfineNonUniform)
                    {
                        if (item is IParametreizedGroup group)
                        {
                            group.ToGenericGroup();
                        }
                    }
                    var copyiedelement = item.Dublicate(data.transformation);
                    copyiedelement.Reset();
                    foreach (var loads in item.AppliedLoads)
                    {
                        copyiedelement.SetLoad(loads);
                    }
                    lock (data.copyiedgroups)
                    {
                        data.copyiedgroups.Add(copyiedelement);
                    }

                    item.CopiedElement = copyiedelement;
                    copyiedelement.BaseElement = item;
                    assinggroupelementcopy(item, copyiedelement);



                });
            }
            else
            {
                foreach (var item in data.copygroup)
                {




                    if (data.transformation.GetAffinityType() == TransformationAffinityType.AfineNonUniform)
                    {
                        if (item is IParametreizedGroup group)
                        {
                            group.ToGenericGroup();
                        }
                    }
                    var copyiedelement = item.Dublicate(data.transformation);
                    copyiedelement.Reset();
                    foreach (var loads in item.AppliedLoads)
                    {
                        copyiedelement.SetLoad(loads);
                    }
                    data.copyiedgroups.Add(copyiedelement);


                    item.CopiedElement = copyiedelement;
                    copyiedelement.BaseElement = item;

                    assinggroupelementcopy(item, copyiedelement);


                }
            }


            data.structure.IsParalelCreateMode = false;
            

        }

        /// <summary>
        /// Each member's copy goes into the list with the same key as the list that holds the
        /// member in the source group. First throws InvalidOperationException if no list contains
        /// the member.
        /// </summary>
        private void assinggroupelementcopy(StructureGroup source,StructureGroup copy)
        {
            foreach (var item in source.Elements)
            {
                copy.ElementList.AddElements(item.CopiedElement, source.ElementList.AllLists.First(part => part.Elements.Contains(item)).Key);
            }
        }


        #endregion

        #region Copy Connectionss

        /// <summary>
        /// Runs in two phases: first the groups in copyGuruopList, then the details in
        /// copyDetailList. In each phase, an item whose dependent element copies cannot be found is
        /// set aside as passive. When every item passes, only the non-parallel routine runs.
        /// Otherwise the items that passed are initialised in parallel, and the non-parallel
        /// routine runs afterwards. The passive lists are emptied between phases so the next
        /// transform starts clean.
        /// </summary>
        private void copydetails(CopyData data)
        {
            data.structure.IsParalelCreateMode = true;




            int copycount = 0;

            foreach (var item in data.copyGuruopList)
            {




                // The same non-uniform affine rule as in copyGroups applies here, again changing
                // the source group.
                if (data.transformation.GetAffinityType() == TransformationAffinityType.AfineNonUniform)
                {
                    if (item is IParametreizedGroup group)
                    {
                        group.ToGenericGroup();
                    }
                }


                // Besides checking, this call can add copied frames into the group's element
                // lists.
                if (!GroupDependedElementCopyExist(item, data))
                {

                    passiveGroups.Add(item);
                    continue;
                }

                copycount += 1;
            }
            // True only when every group in the list passed the dependency check.
            bool allgroupoked = copycount == data.copyGuruopList.Count;



            if (allgroupoked)
            {
                NonParalelGroupcopy(data);
            }
            else
            {
                var loopgroup = Parallel.ForEach(data.copyGuruopList.Except(passiveGroups), item =>
                {
                    if (!GroupDependedElementCopyExist(item, data))
                    {
                        return;
                    }

                    initilizecopyiedgroupelements(item, data);
                });


                while (!loopgroup.IsCompleted)
                {

                }


                if (passiveGroups.Count > 0)
                {
                    NonParalelGroupcopy(data);
                }
            }
            passiveGroups = new List<StructureGroup>();
            passivecondetail = new List<DetailBase>();





            copycount = 0;






            foreach (var item in data.copyDetailList)
            {







                // Details that also implement IParametreizedGroup are converted to generic form
                // under a non-uniform affine transform.
                if (data.transformation.GetAffinityType() == TransformationAffinityType.AfineNonUniform)
                {
                    if (item is IParametreizedGroup group)
                    {
                        group.ToGenericGroup();
                    }
                }



                // This check can add copied frames to the detail's connected items.
                if (!ConnectionElementCopyExist(item, data))
                {

                    passivecondetail.Add(item);
                    continue;
                }

                copycount += 1;
            }


            allgroupoked = copycount == data.copyDetailList.Count;

            if (allgroupoked)
            {
                NonParalelCopyDetail(data);
            }
            else
            {



                var looptest = Parallel.ForEach(data.copyDetailList.Except(passivecondetail), item =>
                {
                    if (!ConnectionElementCopyExist(item, data))
                    {
                        return;
                    }

                    initilizecopyiedconnectionelements(item, data);
                });

                while (!looptest.IsCompleted)
                {

                }
                NonParalelCopyDetail(data);


            }



            // Parallel create mode ends here.
            data.structure.IsParalelCreateMode = false;
          

        }

        /// <summary>
        /// If the group does not report its element copies yet, walks the frames whose BaseElement
        /// is one of the old elements. A frame whose own BaseElement belongs to the group is added
        /// to the group under that member's key. The check is then repeated, and the method returns
        /// true at the first success and false after trying all. The Frame cast throws
        /// InvalidCastException if a BaseElement is not a Frame.
        /// </summary>
        private bool GroupDependedElementCopyExist(StructureGroup group, CopyData data)
        {
            bool mask = group.ElementCopyExist();
            if (!mask)
            {
                foreach (var ig in data.GetoOldElements().ToList().ConvertAll(item => ((Frame)item.BaseElement)))
                {
                    if (ig.BaseElement == null)
                    {
                        continue;
                    }
                    if (group.Elements.Contains(ig.BaseElement))
                    {

                        group.ElementList.AddElements(ig, group.ElementList.AllLists.First(part => part.Elements.Contains(ig.BaseElement)).Key);
                        mask = group.ElementCopyExist();
                    }
                    if (mask)
                    {
                        return mask;
                    }
                }

                return false;

            }

            return mask;
        }


        /// <summary>
        /// Works the same way as GroupDependedElementCopyExist, but adds the matching frame to the
        /// collection returned by GetConnectedItems instead of to a group list.
        /// </summary>
        private bool ConnectionElementCopyExist(DetailBase detail, CopyData data)
        {
            bool mask = detail.ElementCopyExist();
            if (!mask)
            {
                foreach (var ig in data.GetoOldElements().ToList().ConvertAll(item => ((Frame)item.BaseElement)))
                {
                    if (ig.BaseElement == null)
                    {
                        continue;
                    }
                    


                     if (detail.GetConnectedItems().Contains(ig.BaseElement))
                    {
                        detail.GetConnectedItems().Add(ig);
                        mask = detail.ElementCopyExist();
                    }
                    if (mask)
                    {
                        return mask;
                    }
                }

                return false;

            }

            return mask;
        }

        #endregion



        #region Find Same

        /// <summary>
        /// Above 200 elements the search is parallel and may return any match. The sequential path
        /// keeps scanning after a hit, so it returns the last matching element. It returns null
        /// when nothing matches.
        /// </summary>
        private StructureElement Findsame(StructureElement element, SameMode mode)
        {
            StructureElement sameelement = null;

            if (Elements.Length > 200)
            {
                Parallel.ForEach(Elements, (item, state) =>
                {
                    if (element.IsSameElement(item, mode))
                    {
                        sameelement = item;
                        state.Break();

                    }

                });
            }
            else
            {
                foreach (var item in Elements)
                {
                    if (element.IsSameElement(item, mode))
                    {
                        sameelement = item;

                    }
                }
            }

            return sameelement;
        }

        /// <summary>
        /// The parallel path is chosen by the element count being over 200 plus isparalel, although
        /// it searches copygroup. Matching uses Equals, and the sequential path returns the last
        /// match.
        /// </summary>
        private StructureGroup Findsame(StructureGroup gurups,bool isparalel=true)
        {
            StructureGroup samegroups = null;

            if (Elements.Length > 200&& isparalel)
            {
                Parallel.ForEach(copygroup , (item, state) =>
                {

                    if (gurups.Equals(item))
                    {
                        samegroups = item;
                        state.Break();

                    }

                });
            }
            else
            {
                foreach (var item in copygroup)
                {
                    if (gurups.Equals(item))
                    {
                        samegroups = item;

                    }
                }
            }

            return samegroups;
        }

        /// <summary>
        /// The two paths test differently. The parallel path scans the source elements, needs both
        /// IsSameElement and a BaseElement match, and yields null when the hit is not a
        /// ConnectionElement. The sequential path scans only the copied ConnectionElements and
        /// matches on BaseElement alone.
        /// </summary>
        private ConnectionElement Findsame(ConnectionElement element, CopyData data)
        {
            ConnectionElement sameelement = null;

            if (Elements.Length > 200)
            {
                Parallel.ForEach(Elements, (item, state) =>
                {
                    if (element.IsSameElement(item) && element.BaseElement == item)
                    {
                        sameelement = (object)item as ConnectionElement;
                        state.Break();

                    }

                });
            }
            else
            {
                foreach (ConnectionElement item in data.copyiedelements.Cast<object>().Where(stelement => stelement is ConnectionElement))
                {
                    if (element.BaseElement == item)
                    {
                        sameelement = item;

                    }
                }
            }

            return sameelement;
        }



        /// <summary>
        /// The sequential path stops at the first grid that IsSame reports. Above 200 grids, any
        /// match may win.
        /// </summary>
        private Grid Findsame(Grid grid)
        {
            Grid copygrid = null;
            if (this.copygrid.Length > 200)
            {
                Parallel.ForEach(this.copygrid, (item, state) =>
                {



                    if (grid.IsSame(item))
                    {
                        copygrid = item;
                        state.Break();

                    }

                });
            }
            else
            {
                foreach (var item in this.copygrid)
                {
                    if (grid.IsSame(item))
                    {
                        copygrid = item;
                        break;
                    }
                }
            }

            return copygrid;
        }

        /// <summary>
        /// The same search as the Grid overload, run over the source stories.
        /// </summary>
        private Story Findsame(Story grid)
        {
            Story copygrid = null;
            if (this.copystory.Length > 200)
            {
                Parallel.ForEach(this.copystory, (item, state) =>
                {



                    if (grid.IsSame(item))
                    {
                        copygrid = item;
                        state.Break();

                    }

                });
            }
            else
            {
                foreach (var item in this.copystory)
                {
                    if (grid.IsSame(item))
                    {
                        copygrid = item;
                        break;
                    }
                }
            }

            return copygrid;
        }
        #endregion
    }

   
    }
