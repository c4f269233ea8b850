using ZENTEZO.Structures.StructureElements.Sheetings;
namespace ZENTEZO.Structures.Tools.CopyOperations
{
    using ZENTEZO.Structures.Connections;
    using ZENTEZO.Structures.StructureElements;
    using ZENTEZO.Structures.Tools.CopyOperations;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;

    /// <summary>
    /// Represents a tool for intelligently copying structural connections based on similar analyses.
    /// </summary>
    public partial class ConnectionIntelligentCopy
    {
        /// <summary>
        /// Counts genoms compared across every call on this instance and is never reset. Below 5 it
        /// selects sequential calculation, above 50000 or 100000 it cuts off genom creation.
        /// </summary>
        private int iterationcount;
        private static object lockobject = new object();

        /// <summary>
        /// Constructor
        /// </summary>
        public ConnectionIntelligentCopy(DetailBase[] details)
        {
            // The array is kept by reference, so later changes to it by the caller are seen by
            // finddetailsame.
            this.Details = details; 
        }  

        /// <summary>
        /// Source connectionları geçici olarak Yapı nesnesine eklendi
        /// Return işlemi sonunda source connections silinmiştir
        /// </summary>
        public DetailBase[] Details { get; set; }

        /// <summary>
        /// Precomputes all possible connections in the provided structure asynchronously.
        /// </summary>
        /// <param name="yapı">The structure for which connections need to be computed.</param>
        /// <returns>An array of the calculated details.</returns>
        public async Task<DetailBase[]> CalculateAsync(Structure yapı)
        {
            // Runs the same work as Calculate on a thread-pool thread. Details and iterationcount
            // are shared with any other call running on this instance at the same time.
            return await Task.Run(() => { 
                var s1 = this.Calculate(yapı);
                return s1;
            }); 
        }
        /// <summary>
        /// Precomputes all possible connections in the provided structure.
        /// </summary>
        /// <param name="yapı">The structure for which connections need to be computed.</param>
        /// <returns>An array of the calculated details.</returns>
        public DetailBase[] Calculate(Structure yapı)
        {
            #region Note 
            //1. Yapı üzerinde mevcut detaileri kullanır genelde maindetails
            //2. En kapsamlı grup en uygun olandır
            //3. Eğer az sayıda detaya sahip bir grup daha fazla detay içeren bir grubu kapsıyorsa az sayıda olan ana gruba geçirilir.
            //4. İlk elemanı geçirilen detaylar asıl detay olarak kabul edilir
            //5, Çözer
            //Note: Detailstructure bir detayın sadece yapıdaki elemanlarını ve duvarlarını belirtir,isattachlar ise bay adçıkartılmamış gerçek değerlerini içerir bu 
            //değeler bay addan gelebilir
            #endregion
            return this.Calculateinner(yapı,  yapı.Details);
        }
        /// <summary>
        /// Every connection marked ismain gets the matching base details appended to its
        /// containconnections. Then all detail types, not only connections, are passed on for
        /// calculation.
        /// </summary>
        private DetailBase[] Calculateinner(Structure yapı, DetailBase[] testconnection)
        {
            // Cast assumes that every detail with DetailType.Connection really is a
            // ConnectionElement, or it throws InvalidCastException.
            var details = testconnection.Where(t => t.DetailType == DetailType.Connection).Cast<Connection>().ToArray();
            var maindetails = details.Where(t => t.ismain == true).ToArray();
            var computeelements = testconnection.ToArray();

            var s1 = System.DateTime.Now;
            foreach (var item in maindetails)
            {
                // Each main detail is matched against this.Details, not against the other details
                // of the structure.
                var equals = finddetailsame(item);
                if (equals.Length > 0)
                {
                    // Matches whose genom the detail already holds from an earlier smart copy are
                    // not appended again.
                    item.containconnections.AddRange(equals.Where(t => !item.containconnections.Any(c => c.connectiontype == t.connectiontype)).ToArray());
                }
            } 
            var s11 = System.DateTime.Now;
            Console.Write("Find Similar Connection Time" + (s11 - s1).TotalSeconds + "\n");
            var started = System.DateTime.Now;
            // The parallel path is used only once at least 5 genoms have been compared by earlier
            // matching on this instance.
            DetailBase[] calculatedConnetions = this.iterationcount < 5 ? CalculateResults(computeelements) : ParallelCalculateResults(computeelements);
            var finished = System.DateTime.Now;
            Console.Write("Calculation Time" + (finished - started).TotalSeconds + "\n");  return calculatedConnetions;
        }

        /// <summary>
        /// Brings every detail up to date (its parts made again from its elements), one after
        /// the other or in parallel.
        /// </summary>
        private static DetailBase[] CalculateResults(DetailBase[] details)
        {
            foreach (var item in details)
                item.UpdateConnection();
            return details;
        }

        private static DetailBase[] ParallelCalculateResults(DetailBase[] details)
        {
            Parallel.ForEach(details, item => item.UpdateConnection());
            return details;
        }

        /// <summary>
        /// Diğer analzlerden bu analizle aynı olanları çıkartır
        /// </summary>
        private ConnectionIntelligentResult[] finddetailsame(DetailBase det)
        {
            // Only connection-type base details take part; any other detail type in Details is
            // skipped.
            var basedetails = this.Details.Where(t => t.DetailType == DetailType.Connection).Cast<Connection>().ToArray();
            // Each base connection's structures list is expanded into type genoms and compared
            // exactly with det. Every genom equal to det becomes one result with match and
            // matchbool set to 1.
            ConnectionIntelligentResult[] result = basedetails.Select(t => this.CreateGenomsinner(new List<StructureElement[]>() { t.structures, t.slaves }, new detailgenom() { structures = det.structures, slaves = det.slaves }, 0, true)).Where(t => t.Length > 0).SelectMany(t => t).Select(t => new ConnectionIntelligentResult() { connectiontype = t, match = 1, matchbool = 1 }).ToArray();
            if (result.Length > 0)
            {
                return result;
            }
            return result;
        }

        /// <summary>
        /// Verilen listelerin tüm olası permütasyonlarını oluşturan IEnumerable döndürür.
        /// </summary>
        /// <typeparam name="T">Listelerin elemanlarının tipi.</typeparam>
        /// <param name="listOfLists">Permütasyonları oluşturulacak listelerin listesi.</param>
        /// <returns>Verilen listelerin tüm olası permütasyonlarını içeren bir IEnumerable.</returns>
        public static IEnumerable<IEnumerable<T>> GetPermutations<T>(IEnumerable<IEnumerable<T>> listOfLists)
        {
            // İlk listenin her elemanı ile başlat.
            // Kalan her listeyi birleştirip permütasyon oluşturur.
            return listOfLists.Skip(1).Aggregate(
                listOfLists.First().Select(c => new List<T>() { c }), // Başlangıç değeri: ilk listenin elemanları
                (previous, next) => previous.SelectMany(
                    p => next.Select(d => p.Concat(new[] { d }).ToList())));
        }

        /// <summary>
        /// Verilen yapı elemanları, ana detay genomu ve diğer bilgilerle yeni detay genomları oluşturur.
        /// </summary>
        /// <param name="elements">Yapı elemanı dizisi.</param>
        /// <param name="maingenom">Ana detay genomu.</param>
        /// <param name="mainindex">Ana detay genom indeksi.</param>
        /// <param name="exactequality">Tam eşitlik koşulu (true ise detayların birbirine tam eşit olup olmadığı kontrol edilir).</param>
        /// <returns>Yeni detay genomu dizisi, eğer geçerli değilse boş dizi döner.</returns>
        private detailgenom[] CreateGenomsinner(List<StructureElement[]> elements, detailgenom maingenom, int mainindex, bool exactequality)
        {
            #region Variables
            var eles = elements[mainindex];
            List<System.Type> types = new List<System.Type>();
            // index is never written, so it stays all zero.
            int[] index = new int[eles.Length];
            int[] maxindex = new int[eles.Length];
            List<System.Type>[] same = new List<System.Type>[eles.Length];
            List<detailgenom> list = new List<detailgenom>();
            List<int>[] matrixindecies = new List<int>[eles.Length];

            #endregion

            #region Step 0: First Fill Types
            int he = 0;
            foreach (var item in eles)
            {
                types.Add(detailgenom.GetGenomType(item));
                // Members are matched by the kind of their section, other elements by their own
                // type.
                same[he] = new List<Type>() { detailgenom.GetGenomType(item) };

                he++;
            }
            #endregion

            #region Step 1 : Create All Possible Types Matrix

            //Index
            int count = 0;
            foreach (var item in same)
            {
                maxindex[count] = item.Count - 1;
                count++;
            }
            List<int> indecies = new List<int>(); int he2 = 0;
            foreach (var item in maxindex)
            {
                // maxindex is -1 only for an empty candidate list. Every branch above adds at
                // least one type, so this exit is not reached for a non-empty element set.
                if (item == -1)
                {
                    return new detailgenom[0];
                }
                indecies.Add(he2);
                he2++;
            }
            he2 = 0;

            foreach (var item in same)
            {
                matrixindecies[he2] = indecies;
                he2++;
            }
            // GetPermutations is lazy, so the combinations are built only while the loop below
            // enumerates them.
            IEnumerable<IEnumerable<Type>> types2 = GetPermutations<Type>(same);
            #endregion

            #region Step 2 : Find all Types Genoms
            int he3 = 0;
            foreach (var item in types2)
            {
                he3++;
                if (he3 % 1000000 == 0)
                {
                    Console.Write(" He " + he3 + "\n");
                }
                var detailgenom = new detailgenom();
                detailgenom.structures = item.ToArray();
                detailgenom.slaves = new StructureElement[0];
                // IndexOf finds the first element with the same exact type as the genom's first
                // type. When that is not the last element, slaves becomes an all-null array the
                // size of eles.
                var index2 = types.IndexOf(item.First());
                int lastindex = types.Count - 1;
                if (index2 != lastindex)
                {
                    StructureElement[] another = new StructureElement[lastindex + 1];
                    // index always has eles.Length entries. The loop body therefore runs once when
                    // eles is not empty and never when it is.
                    foreach (var item2 in index)
                    {
                        detailgenom.slaves = another;
                        break;
                    }

                }

                list.Add(detailgenom);
            }
            // The limits are checked only after the whole list is built, so one large call can
            // still use a lot of memory before giving up.
            if (list.Count > 10000 && this.iterationcount > 50000)
            {
                return new detailgenom[0];
            }
            if (this.iterationcount > 100000)
            {
                return new detailgenom[0];
            }
            #endregion

            #region Step 3: Compare with main genom and Create New Analysis Result
            List<ConnectionIntelligentResult> list2 = new List<ConnectionIntelligentResult>();
            foreach (var item in list)
            {
                this.iterationcount++;
                if (exactequality)
                {
                    // Uses ==, which is reference equality unless detailgenom overloads the
                    // operator.
                    if (item == maingenom)
                    {
                        list2.Add(new ConnectionIntelligentResult() { connectiontype = item, match = 1, matchbool = 1 });
                    }
                    else
                    {
                        list2.Add(new ConnectionIntelligentResult() { connectiontype = item, match = 0, matchbool = 0 });
                    }
                }
                else
                {
                    var result = detailgenom.Compare(item, maingenom);
                    // Non-exact mode accepts scores above 0.8 only. Scores between 0.5 and 0.8 are
                    // recorded with matchbool 0 and then dropped by the filter below.
                    if (result > 0.5)
                    {
                        list2.Add(new ConnectionIntelligentResult() { connectiontype = item, match = result, matchbool = result > 0.8 ? 1 : 0 });
                    }
                    else
                    {
                        list2.Add(new ConnectionIntelligentResult() { connectiontype = item, match = 0, matchbool = 0 });
                    }
                }
            }
            return list2.Where(t => t.matchbool == 1).Select(t => t.connectiontype).ToArray();
            #endregion
        }

        /// <summary>
        /// Matrisin statik indecini bir sonraki değere taşır örneğin 0,0,0 just 5 ler
        /// </summary>
        /// <param name="index">Taşınacak indeks</param>
        /// <param name="maxindex">En büyük indeksler</param>
        private void setindex(int[] index, int[] maxindex)
        {
            // An all-zero index is left unchanged.
            bool over = index.All(t => t == 0);
            if (over) { return; }
            // Each position gets the next value from 0 up to maxindex.Max() minus 1. With maxindex
            // {2,3} and index {1,0}, index becomes {0,1}. If index has more entries than that
            // range, donenler[0] throws.
            var donenler = Enumerable.Range(0, maxindex.Max()).ToArray();
            for (int i = 0; i < index.Length; i++)
            {
                index[i] = donenler[0];
                donenler = donenler.Skip(1).ToArray();
            }
        }
    }
}
