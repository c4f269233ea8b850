using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using ZENTEZO.FiniteElements;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Loads.LoadCombinations;

namespace ZENTEZO.Structures.DesingCodes
{
    /// <summary>
    /// Binanın yapı tipine göre yüklemeleri oluşturur.
    /// </summary>
    public static class LoadCombinationGenerator
    {
        /// <summary>
        /// Düşey yüklemelere göre, yatay yükleme kombinasyonlarını oluşturmaktadır.
        /// </summary>
        /// <param name="addsametype">Aynı tipte ikide fazla yük varsa, kac aynı tipin toplanarak eklenmesini sağlar. 
        /// Örneğin 5 adet ölü yük kullanıcı tarafından tanımlanmışsa bir tanesi dışında diğerleri bir combination 
        /// içine eklenmez, bu propery true olursa ve aynı tiplerden sızdan fazla varsa, hepsi birleştirilerek 
        /// combination içine eklenir, default false</param>
        /// <param name="datas"></param>
        /// <returns></returns>
        public static LoadCombination[] CreateCombination(bool addsametype,params combodata[] datas) 
        {
            // Every combination takes one alternative of each data (a load group with one sign
            // and one scale); a data with no loads adds nothing.
            var combinations = new List<List<KeyValuePair<LoadCase, float>>> { new List<KeyValuePair<LoadCase, float>>() };
            foreach (var data in datas)
            {
                var options = data.GetOptions(addsametype).ToArray();
                if (options.Length == 0) continue;
                combinations = combinations.SelectMany(c => options.Select(o => c.Concat(o).ToList())).ToList();
            }
            return combinations.Where(c => c.Count > 0).Select(c =>
            {
                var combination = new LoadCombination(string.Join("+", c.Select(f => f.Value.ToString("0.###", CultureInfo.InvariantCulture) + f.Key.Name)).Replace("+-", "-"));
                foreach (var f in c)
                    combination.AddLoadCases(f.Key, f.Value);
                return combination;
            }).ToArray();
        }

        /// <summary>
        /// Düşey yüklemelere göre, yatay yükleme kombinasyonlarını oluşturmaktadır.
        /// </summary>
        /// <param name="datas"></param>
        /// <returns></returns>
        public static LoadCombination[] CreateCombination(params combodata[] datas)
        {
            switch (datas.Length)
            {
                case 1: return createcombination(datas[0]);
                case 2: return createcombination(datas[0], datas[1]);
                case 3: return createcombination(datas[0], datas[1], datas[2]);
                case 4: return createcombination(datas[0], datas[1], datas[2], datas[3]);
                case 5: return createcombination(datas[0], datas[1], datas[2], datas[3], datas[4]);
                case 6: return createcombination(datas[0], datas[1], datas[2], datas[3], datas[4], datas[5]);
                default: return CreateCombination(false, datas);
            }
        }

        /// <summary>
        /// The load cases of the structure of the given type (combinations left out), each in a
        /// group of its own (alternatives) or all in one group (same type, added together).
        /// </summary>
        public static IEnumerable<LoadCase>[] GetCases(Structure yapı, LoadCaseType type, bool eachalone)
        {
            var cases = yapı.LoadManager.LoadCases.OfType<LoadCase>().Where(c => !(c is LoadCombination) && c.CaseType == type).ToArray();
            // The crane is an imposed action: each place of the crane (an alternative) joins the live cases.
            var cranes = type == LoadCaseType.Live ? GetCases(yapı, LoadCaseType.Crane, true) : new IEnumerable<LoadCase>[0];
            if (cranes.Length > 0) return cranes.Select(g => g.Concat(cases)).ToArray();
            return eachalone ? cases.Select(c => (IEnumerable<LoadCase>)new[] { c }).ToArray() : new IEnumerable<LoadCase>[] { cases };
        }

        /// <summary>
        /// The combinations of several rows, each row a set of datas, without repeating a name.
        /// </summary>
        public static LoadCombination[] CreateCombinations(params combodata[][] rows)
        {
            return rows.Where(r => r != null).SelectMany(r => CreateCombination(true, r)).GroupBy(c => c.Name).Select(g => g.First()).ToArray();
        }

        /// <summary>
        /// A row led by the given action: none (null) when the structure has no case of it.
        /// </summary>
        public static combodata[] Lead(IEnumerable<LoadCase>[] leading, params combodata[] datas)
        {
            return leading.Any(g => g.Any()) ? datas : null;
        }

        private static LoadCombination[] createcombination(combodata data1) => CreateCombination(false, new[] { data1 });

        private static LoadCombination[] createcombination(combodata data1, combodata data2) => CreateCombination(false, new[] { data1, data2 });

        private static LoadCombination[] createcombination(combodata data1, combodata data2,combodata data3) => CreateCombination(false, new[] { data1, data2, data3 });

        private static LoadCombination[] createcombination(combodata data1, combodata data2, combodata data3, combodata data4) => CreateCombination(false, new[] { data1, data2, data3, data4 });

        private static LoadCombination[] createcombination(combodata data1, combodata data2, combodata data3, combodata data4, combodata data5) => CreateCombination(false, new[] { data1, data2, data3, data4, data5 });

        private static LoadCombination[] createcombination(combodata data1, combodata data2, combodata data3, combodata data4, combodata data5, combodata data6) => CreateCombination(false, new[] { data1, data2, data3, data4, data5, data6 });
    }

    /// <summary>
    /// binanın yapı tipi, Deprem(yatay) ya da Rüzgar yüklerinin yönlerine göre hesaplanması için kullanılacak sınıf.
    /// Örneğin 1.4D+0.7WE denklemi için 
    /// </summary>
    public class combodata 
    {
        /// <summary>
        /// Düşey yüklere çarpım olarak uygalanacak katsayılar.
        /// </summary>
        public float[] Scale;

        /// <summary>
        /// Positive combinasyonları mı eklensin negative olanlar mı.
        /// </summary>
        /// <param name="scale"></param>
        /// <param name="isposneg"></param>
        /// <param name="loads"></param>
        public combodata(float scale,bool isposneg,params IEnumerable<LoadCase>[] loads) 
        {
            Scale = new[] { scale };
            Signs = new float[] { isposneg ? 1 : -1 };
            Loads = loads;
        }

        /// <summary>
        /// Positive+negative combinasyonlarının ikiside eklensin.
        /// </summary>
        /// <param name="scale"></param>
        /// <param name="loads"></param>
        public combodata(float scale,params IEnumerable<LoadCase>[] loads)
        {
            Scale = new[] { scale };
            Signs = new float[] { 1, -1 };
            Loads = loads;
        }

        /// <summary>
        /// Elimizde hazır üretilmiş yük kombinasyonları olduğunda kullanılma amaçlı
        /// </summary>
        /// <param name="scale"></param>
        /// <param name="loads"></param>
        public combodata(float[] scale,params IEnumerable<LoadCase>[] loads)
        {
            Scale = scale;
            Signs = new float[] { 1 };
            Loads = loads;
        }

        /// <summary>
        /// Yük grupları: her grup bir alternatif, grubun içindekiler aynı tipteki yükler.
        /// </summary>
        public IEnumerable<LoadCase>[] Loads;

        /// <summary>
        /// Eklenecek işaretler (+1, -1).
        /// </summary>
        public float[] Signs;

        /// <summary>
        /// The alternatives of the data: each load group with each sign and scale; a group adds
        /// its first case, or all its cases when addsametype.
        /// </summary>
        internal IEnumerable<KeyValuePair<LoadCase, float>[]> GetOptions(bool addsametype)
        {
            foreach (var group in Loads.Where(g => g != null && g.Any()))
                foreach (var sign in Signs)
                    foreach (var scale in Scale)
                        yield return (addsametype ? group : group.Take(1)).Select(c => new KeyValuePair<LoadCase, float>(c, sign * scale)).ToArray();
        }
    }
}
