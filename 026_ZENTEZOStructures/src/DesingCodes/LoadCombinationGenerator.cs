using System.Collections.Generic;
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
            // This currently returns null for every input, and addsametype is ignored, so callers
            // must handle a null result.
            return null;
        }

        /// <summary>
        /// Düşey yüklemelere göre, yatay yükleme kombinasyonlarını oluşturmaktadır.
        /// </summary>
        /// <param name="datas"></param>
        /// <returns></returns>
        public static LoadCombination[] CreateCombination(params combodata[] datas)
        {
            // This also returns null regardless of how many datas are given, including none.
            return null;
        }

        /// <summary>
        /// These private overloads take one to six combodata arguments, which suggests at most six
        /// groups are combined. Each currently returns null and none is called from the shown code.
        /// </summary>
        private static LoadCombination[] createcombination(combodata data1)
        {
            return null;
        }

        /// <summary>
        /// This returns null and neither argument is read.
        /// </summary>
        private static LoadCombination[] createcombination(combodata data1, combodata data2)
        {
            return null;
        }

        /// <summary>
        /// This returns null for any three inputs.
        /// </summary>
        private static LoadCombination[] createcombination(combodata data1, combodata data2,combodata data3)
        {
            return null;
        }

        /// <summary>
        /// This returns null for any four inputs.
        /// </summary>
        private static LoadCombination[] createcombination(combodata data1, combodata data2, combodata data3, combodata data4)
        {
            return null;
        }

        /// <summary>
        /// This returns null for any five inputs.
        /// </summary>
        private static LoadCombination[] createcombination(combodata data1, combodata data2, combodata data3, combodata data4, combodata data5)
        {
            return null;
        }

        /// <summary>
        /// This six-argument form is the largest overload and also returns null.
        /// </summary>
        private static LoadCombination[] createcombination(combodata data1, combodata data2, combodata data3, combodata data4, combodata data5, combodata data6)
        {
            return null;
        }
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
        }

        /// <summary>
        /// Positive+negative combinasyonlarının ikiside eklensin.
        /// </summary>
        /// <param name="scale"></param>
        /// <param name="loads"></param>
        public combodata(float scale,params IEnumerable<LoadCase>[] loads)
        {

        }

        /// <summary>
        /// Elimizde hazır üretilmiş yük kombinasyonları olduğunda kullanılma amaçlı
        /// </summary>
        /// <param name="scale"></param>
        /// <param name="loads"></param>
        public combodata(float[] scale,params IEnumerable<LoadCase>[] loads)
        {

        }
    }
}
