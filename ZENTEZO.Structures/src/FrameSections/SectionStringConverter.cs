using System.Linq;
using SectionDesigner;




namespace ZENTEZO.Structures.FrameSections
{
    public class SectionStringConverter
    {
        // değer içeren string gelir
        // doğru sectionu çıkartur

        public static string[] splitstrings = new string[2] { "\\n", "\\P" };
       
        public  static GeometricSection ConvertToSection(string str, bool issteel)
        {

          return null;
            
        }

        static GeometricSection ConvertToSection_inner(string str, bool issteel)
        {
            return null;
        }


        public static string ConvertToString(GeometricSection sec)
        {

            return null;
        }


        /// <summary>method for convert string to float</summary>
        /// <param name="array">The strings to read from.</param>
        /// <param name="index">The index of the string to convert.</param>
        /// <returns>The converted value.</returns>
        static float ConvertFloat(string[] array, int index)
        {            
            return 0;
        }
    }
}
