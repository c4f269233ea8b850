/*
 * Registers a constraint on each element it names, with undo/redo recording switched off while the
 * elements take it and switched back on afterwards. The AddSame overloads and
 * AddSameWithExculusion each build a ConstraintProperty from a list of property names and the
 * elements, then pass it to AddConstaint. The exclusion variant gets its names by reflection on
 * the first element's type.
 */
using System.Windows;
using System.Linq;
using System.Reflection;

namespace ZENTEZO.Structures.Constarints
{
    public class ConstarintManager
    {



        /// <summary>
        /// A constraint whose Elements is null is accepted and changes nothing.
        /// </summary>
        public static void AddConstaint(ConstraintBase constraint)
        {
            UndoRedo.UndoRedoManager.CurrentManager.EnableUndoRedo = false;
            if (constraint.Elements != null)
            {
                foreach (var element in constraint.Elements)
                {
                    element.AddConstarints(constraint);
                }
            }

            UndoRedo.UndoRedoManager.CurrentManager.EnableUndoRedo = true;

        }

        public static void AddSame(ConstraintPair cons)
        {

            UndoRedo.UndoRedoManager.CurrentManager.EnableUndoRedo = false;
            // The two property names go through Distinct, so a pair that names one property twice,
            // such as "Length" and "Length", gives a one-name array.
            var x = new ConstraintProperty(new[] { cons.ProName1, cons.ProName2 }.Distinct().ToArray(), cons.Elements.ToArray());
            AddConstaint(x);

            UndoRedo.UndoRedoManager.CurrentManager.EnableUndoRedo = true;
        }



        public static void AddSame(string[] propertyNames,params ConstarintsElementBase[]elements)
        {

            UndoRedo.UndoRedoManager.CurrentManager.EnableUndoRedo = false;
            AddConstaint(new ConstraintProperty(propertyNames, elements));

            UndoRedo.UndoRedoManager.CurrentManager.EnableUndoRedo = true;
        }




        public static void AddSameWithExculusion(string[] ExculusionList, params ConstarintsElementBase[] elements)
        {

            UndoRedo.UndoRedoManager.CurrentManager.EnableUndoRedo = false;
            // Takes every public property name of elements[0]'s runtime type, then removes the
            // excluded names and "IDCounter". An empty elements array throws
            // IndexOutOfRangeException here.
            var x = new ConstraintProperty(elements[0].GetType().GetProperties().Select(item => item.Name).ToArray().Except(ExculusionList).Except(new string[] { "IDCounter" }).ToArray(), elements);
            AddConstaint(x);

            UndoRedo.UndoRedoManager.CurrentManager.EnableUndoRedo = true;
        }
    }

}
