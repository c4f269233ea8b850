using System.Windows;
using System.Linq;
using System.Reflection;

namespace ZENTEZO.Structures.Constarints
{
    public class ConstarintManager
    {



        /// <summary>
        /// Undo recording is turned off while the owner is set on each base object. It is turned
        /// back on afterwards. An exception thrown inside leaves it off.
        /// </summary>
        public static void AddConstaint(ConstraintBase constraint)
        {
            ApplicationServices.Settings.recordundo = false;
            if (constraint is ConstarintsElementBase)
            {
                foreach (var element in (constraint as ConstarintsElementBase).baseobjects)
                {
                    element.ConstraintOwner = constraint;
                }
            }

            ApplicationServices.Settings.recordundo = true;

        }

        public static void AddSame(ConstraintPair cons)
        {

            ApplicationServices.Settings.recordundo = false;
            var x = new Constarint1PSameMaterial(cons.Properties.Select(item => item.Name).ToArray(), cons.BaseElements.ToArray());

            ApplicationServices.Settings.recordundo = true;
        }



        public static void AddSame(string[] propertyNames,params ConstarintsElementBase[]elements)
        {

            ApplicationServices.Settings.recordundo = false;
            var x = new Constarint1PSameMaterial(propertyNames, elements);

            ApplicationServices.Settings.recordundo = true;
        }




        /// <summary>
        /// Every property of the first element is linked, except the exclusion list and IDCounter.
        /// elements must not be empty.
        /// </summary>
        public static void AddSameWithExculusion(string[] ExculusionList, params ConstarintsElementBase[] elements)
        {

            ApplicationServices.Settings.recordundo = false;
            var x = new Constarint1PSameMaterial(elements[0].BaseObject.GetProperties().Select(item => item.Name).ToArray().Except(ExculusionList).Except(new string[] { "IDCounter" }).ToArray(), elements);

            ApplicationServices.Settings.recordundo = true;
        }
    }

}
