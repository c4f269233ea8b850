/*
 * Finds every concrete ErrorFinderBase subclass in its own assembly once, in the static
 * constructor, and keeps one instance of each. Calculate gives the structure to each finder in
 * turn, gathers their errors and warnings into one list, and fills in any solve action that lacks
 * a structure. Errors and Warnings filter that list by type. SolveAll applies every offered
 * solution and then recalculates.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Structures.Errors.ErrorFinder;
using ZENTEZO.Structures.Errors.Solveaction;
using System.Reflection;
using ZENTEZO.Structures;

namespace ZENTEZO.Structures.Errors
{
    public class ErrorManager
    {
        #region Singleton

        /// <summary>
        /// Shared by every ErrorManager. Calculate sets each finder's Yapı before asking it to
        /// analyse.
        /// </summary>
        static List<ErrorFinderBase> finders;



        #endregion Singleton
        static ErrorManager()
        {
            finders = new List<ErrorFinderBase>();
           

            Type[] items;
            try
            {
                items = typeof(ErrorManager).Assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException e)
            {
                // Types whose base classes cannot be loaded here (the WPF ones) are skipped.
                items = e.Types.Where(t => t != null).ToArray();
            }

            var type = typeof(ErrorFinderBase);
            //Gruplandırma iteminin bağlı olduğu tüm finder typelerı listeliyor

            foreach (var item in items)
            {
                if (type.IsAssignableFrom(item))
                {
                    // Abstract types, including ErrorFinderBase itself, are skipped. Each concrete
                    // finder needs a parameterless constructor for Activator.CreateInstance.
                    if (!item.IsAbstract)
                    {
                        finders.Add((ErrorFinderBase)Activator.CreateInstance(item));
                    }
                }
            }

        }
        private List<ErrorWarnigBase> errorwarnings;

        public Error[] Errors
        {
            get
            {
                // Returns an empty array rather than null before the first Calculate.
                return errorwarnings?.OfType<Error>().ToArray() ?? new Error[0];
            }
        }


        public Warning[] Warnings
        {
            get
            {
                return errorwarnings?.OfType<Warning>().ToArray() ?? new Warning[0];
            }
        }

        public static ErrorManager Currentmanager;
        public bool issuceedfemodel;

        public Structure Yapı { get; set; }

        /// <summary>
        /// Runs every finder on the structure and keeps what they report.
        /// </summary>
        public void Calculate(Structure yapı)
        {
            Yapı = yapı;
            // Set before the finders run, so a finder can reach this manager through
            // Currentmanager, as FeError does to record issuceedfemodel.
            Currentmanager = this;
            errorwarnings = new List<ErrorWarnigBase>();
            foreach (var finder in finders)
            {
                finder.Yapı = yapı;
                // A finder returning null adds nothing.
                errorwarnings.AddRange(finder.Analysis() ?? new ErrorWarnigBase[0]);
            }
            foreach (var item in errorwarnings.Where(e => e.SolveAction != null && e.SolveAction.Yapı == null))
                item.SolveAction.Yapı = yapı;
        }

        /// <summary>
        /// Mends every error and warning that offers a solution, then checks the structure again.
        /// </summary>
        public void SolveAll()
        {
            if (errorwarnings == null) return;
            // Copied with ToArray so solving does not disturb the list being walked. Calculate
            // then replaces the list.
            foreach (var item in errorwarnings.Where(e => e.SolveAction != null).ToArray())
                item.Solve();
            Calculate(Yapı);
        }
    }
}
