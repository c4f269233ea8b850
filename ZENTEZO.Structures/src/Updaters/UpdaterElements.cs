/*
 * Runs an update pass over a set of structure objects held in a hash set. Update first copies them
 * and checks the structure found from them. It then resets the automatic end cuts of concrete
 * frames and runs master's collided-series step before and after the item loop. When a connection
 * with details is present, it first clears detail state on master's sorted elements. UpdateItem
 * records every object it touches in a shared list, so an object reached as the second element of
 * another's detail is not updated again in the same pass. The copy that was worked on is returned.
 */
using ZENTEZO.Structures;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureGroups;
using ZENTEZO.Structures.StructureElements.Frames;
using System.Collections.Generic;
using System.Linq;

namespace ZENTEZO.Structures.Updaters
{
    internal partial class UpdaterElements
    {
        public UpdaterElements(StructureBaseElement[] updateobjects)
        {
            // The hash set drops duplicate objects from the given array.
            this.UpdateObjects = new System.Collections.Generic.HashSet<StructureBaseElement>(updateobjects);
        }
        public System.Collections.Generic.HashSet<StructureBaseElement> UpdateObjects { get; set; }
        public StructureBaseElement[] Update()
        {
            var tamtpmlr = this.UpdateObjects.ToStokedArray();
            StructureBaseElement[] tmp = new StructureBaseElement[tamtpmlr.Length];
            // tmp is a shallow copy. The objects are shared and only the array is new.
            System.Array.Copy(tamtpmlr, tmp, tamtpmlr.Length);

            //Strece şekliyle ilgili grupları bulup değiştirmek
            //eğer 1-5 gibiyse değiştirilen objenin requeired state lerini da değiştirmek            
            var structure =findstructure(tmp);
            if (structure != null)
            {
                var structurealtkumeleri = structure.GetAltKumeleri();
                var assemelemnts = structurealtkumeleri.SelectMany(x => x.ToArray()).ToArray();
                assemelemnts = assemelemnts.Except(tmp).ToArray();
                // If the structure's sub-sets hold objects outside this update and
                // IsRequireCalculate is 1, it drops to 0. The collection returned is cleared in
                // either case.
                if (assemelemnts.Length > 0 && structure.IsRequireCalculate == 1)
                {
                    structure.IsRequireCalculate = 0;
                }
                structurealtkumeleri.Clear();
            }

            //concrete karakternathanging-outsizede karakterin değişebilmesi için necessary
            //bu kadellerindeki elemanları reset yapıyor
            //geriye elemanlar 4 ise bu elemanlar update olduğunda ve required 
            //firstly set oldukları için betonarmeler fully oluşmuyordu.Bu durduruldu
            this.clearconcreteautomaticcuts(tmp);

            //equal compound groups
            int num = 1;

            // The second call, after the loop, passes 40 and 50.
            master.CollidedElemFinder_DefineAllCollidedSerie(tmp);

            if (tmp.Length > 0)
            {
                // One ConnectionElement with a non-empty DetailArr is enough to clear the detail
                // state of every element in master.PriSortedElementsGlobal.
                var detailming = tmp.OfType<ConnectionElement>().Where(x => x.DetailArr.Length > 0).ToArray();
                if (detailming.Length > 0)
                {
                    //kalın malzemede öncelikli malzemelere kolon ve veya kirişlerin malzemde şeritleri taşımasının önüne geçmek içindir
                    //plaketlerden dolayı kolon-kirişde bazı sorunlar oluyordu.
                    master.PriSortedElementsGlobal.ForEach(x => x.ClearDetailDetermine());//burda geçici ServiceıD sı oluşuyordu
                }
            }

            //aynı tekrar oluşan gruplar daha az yapmak için yapıldı
            var updatedelements = new List<StructureBaseElement>();
            // updatedelements grows while the loop runs, so an object that an earlier UpdateItem
            // already reached is skipped when its turn comes.
            tmp.ToList().ForEach(item =>
            {
                if (updatedelements.Contains(item)) return;
                // An object whose GroupID is 1 is left out of this pass.
                if (item.GroupID == num) return;
                this.UpdateItem(item, updatedelements);
            });

            //yüzde
            master.CollidedElemFinder_DefineAllCollidedSerie(tmp, 40, 50);
            return tmp;
        }

        /// <summary>
        /// Returns the first structure found, that of an input element or of an element or second
        /// element of one of an input's details; null when there is none.
        /// </summary>
        private Structure findstructure(StructureBaseElement[] elements)
        {
            Structure result = null;
            for (int i = 0; i < elements.Length; i++)
            {
                var eleman = elements[i];
                // A null structure fails the is test, so the search moves on to this object's
                // details.
                if (eleman.Structure is Structure) return eleman.Structure;

                var detailarr = eleman.CadDetermine.Detaylar;
                for (int k = 0; k < detailarr.Length; k++)
                {
                    var detyle = detailarr[k];
                    var alyelmn = detyle.Elements;
                    for (int j = 0; j < alyelmn.Length; j++)
                    {
                        var elmn = alyelmn[j];
                        // Both elements of an entry are read without a null check, so each entry
                        // is expected to carry both.
                        var eleman1 = elmn.Element; var eleman2 = elmn.SecondElement;
                        if (eleman1.Structure is Structure) return result = eleman1.Structure;
                        if (eleman2.Structure is Structure) return result = eleman2.Structure;
                    }
                }
            }
            // result is only assigned just before a return, so reaching this point always yields
            // null.
            return result;
        }
        /// <summary>
        /// kolon-kiriş düğüm noktalarının bütünlüğünü sağlamak amacıyla kesim sonrasında yöntemin geri çalışması sağlanıyor
        /// </summary> 
        /// <param name="elements"></param>
        private void clearconcreteautomaticcuts(StructureBaseElement[] elements)
        {
            // The first matching case wins. A framed concrete element is flagged for calculation
            // and its end cut cleared, and a concrete-framed frame gets the same on its concrete
            // model. Any other frame whose ConretteSteel is not a CompoundFramedConrete has that
            // reference set to null. Objects of other kinds are untouched.
            for (int i = 0; i < elements.Length; i++)
            {
                var item = elements[i];
                var isfremaeconc = item as FramedConcreteElement;
                if (isfremaeconc != null)
                {
                    isfremaeconc.RequireCalculate = true;
                    isfremaeconc.ClearCutend();
                    continue;
                }

                var isframe = item as Frame;
                if (isframe != null && isframe.ConcreteFramed)
                {
                    isframe.ConcreteFramed_Model.RequireCalculate = true;
                    isframe.ConcreteFramed_Model.ClearCutend();
                    continue;
                }
                else if (isframe != null && isframe.ConretteSteel is CompoundFramedConrete == false)
                {
                    isframe.ConretteSteel = null;
                    continue;
                }
            }
        }
        private void UpdateAssembly(StructureBaseElement[] updatedelements)
        {
            var selectedelements = master.CopySelectedElements;
            // The type check and the cast keep only frames, so the PlanModelAssembly reads that
            // follow see no null frame.
            var selectedasalemlar = selectedelements.Where(x=>x is Frame)
                .Select(x=>x as Frame).Where(x=> x.PlanModelAssembly != null).ToArray();
            
            var altasalemkumle = selectedasalemlar
                .Where(x => x.PlanModelAssembly.HasAltKume() == false).ToArray();
        }
        /// <summary>
        /// Only concrete-framed frames are touched. Both the start and end axis cut models get the
        /// same IsEnabled value, and the concrete model is flagged for calculation.
        /// </summary>
        private void disableenableendcut(Frame[] frames,bool value)
        {
            for (int i = 0; i < frames.Length; i++)
            {
                var frm = frames[i];
                if (frm.ConcreteFramed == false) continue;

                var cnc = frm.ConcreteFramed_Model;
                var beginmodel = cnc.CutBeamAxisStart_Model;
                beginmodel.IsEnabled = value;
                var endmodel = cnc.CutBeamAxisEnd_Model;
                endmodel.IsEnabled = value;
                cnc.RequireCalculate = true;
            }
        }
        private void resetframemodel(Frame[] frames)
        {
            // Only BEAM_COLUMN frames that are concrete-framed are considered, and their cover is
            // cleared only when CoverCount is not zero.
            var beamelemnts = frames.Where(x => x.MemberType == MemberTypes.BEAM_COLUMN).ToArray();
            if (beamelemnts.Length > 0)
            {
                for (int i = 0; i < beamelemnts.Length; i++)
                {

                    var frm = beamelemnts[i];
                    if (frm.ConcreteFramed == false) continue;

                    var cnc = frm.ConcreteFramed_Model;
                    if (cnc.CoverCount != 0)
                    {
                        cnc.Cover.Clear();
                    }
                }
            }
        }
        /// <summary>
        /// Records the item, sets its GroupID to its own ID and clears the difference state of its
        /// details. It then forces their compound type and resets their element states, passes the
        /// item's FreeSpace on, and finally recuts its concrete.
        /// </summary>
        private void UpdateItem(StructureBaseElement item, List<StructureBaseElement> updatedelements)
        {
            if (updatedelements.Contains(item)) return;
            updatedelements.Add(item);

            item.GroupID = item.ID;
            var dds = item.CadDetermine.Detaylar;
            var holls = dds.Select(x => x.HaveDifferenceAnyElement()).ToArray();
            for (int i = 0; i < holls.Length; i++) holls[i].SetDifferenceFalse();

            //geçici bir geometruik elament çıkartığı için 
            //plaket parçalarının bazı niteliklerini boyayamaytı
            //öncelik burada hala doğru verlir mi çok önemli değil
            //--------
            dds.ToList().ForEach(x => x.CompoundTypeForce());
            //--------

            dds.ToList().ForEach(x => x.ResetElementStates());

            var detailarr = item.CadDetermine.Detaylar;
            if (detailarr.Length > 0)
            {
                // Only entries whose first element is this item are followed. An entry where it is
                // the second element passes nothing on.
                var detalellri = detailarr.Select(x => x.Elements.Where(s => s.Element == item));
                var cmps = detalellri.SelectMany(x => x).Select(x => x.SecondElement).ToArray();
                var freespace = item.FreeSpace;
                for (int i = 0; i < cmps.Length; i++)
                {
                    if (cmps[i] != null)
                    {
                        // FreeSpace is copied even to a second element that was already updated,
                        // because the copy comes before the check. For entries (A, B), (A, C) and
                        // (D, A), B and C get A's FreeSpace and are recorded, while D is not
                        // touched.
                        cmps[i].FreeSpace = freespace;
                        if (updatedelements.Contains(cmps[i])) continue;
                        else updatedelements.Add(cmps[i]);
                    }
                }
            }

            var frmmemb = item as Frame;
            // A frame is cut through its concrete model, and a framed concrete element is cut
            // directly.
            if (frmmemb != null && frmmemb.ConcreteFramed) frmmemb.ConcreteFramed_Model.CutItems();
            var conframed = item as FramedConcreteElement;
            if (conframed != null)
            {
                conframed.CutItems();
            }
        }
        private static void UpdateCompoundElementAndGraphics(StructureBaseElement[] baseelements,int yüzdetstart,int yüzdeson)
        {
            // The elements handed for redraw are widened by master's additional elements for the
            // given ones.
            var elementextanded = master.GetAdditionalElementsOfTheStructure(baseelements);

            var activegroup = master.ActiveGroup;
            // Only a FreeGrupmentOrginalElements active group has its details passed on.
            if (activegroup is FreeGrupmentOrginalElements)
            {
                var arr = activegroup.ElementArr.ToArray();
                var detail = arr.OfType<DetailBase>().ToArray();
                if (detail.Length > 0) UpdateDetails(detail);
            }

            // When GetMainContext is null the whole call is skipped, so nothing is redrawn.
            BaseMainContext. GetMainContext?.GLCore.Update3DElements(elementextanded,false);
        }
        private static void UpdateDetails(DetailBase[] details)
        {
            return;
        }
        private void UpdateStructureGroups(StructureGroup[] groups)
        {
        }
    }
}
