using System;
using System.Collections.Generic;
using ZENTEZO.Structures.Errors.ErrorFinder;
using ZENTEZO.Structures.Errors.Solveaction;
using System.Reflection;
using ZENTEZO.Structures;

namespace ZENTEZO.Structures.Errors
{
    /// <summary>
    /// Holds one instance of every concrete ErrorFinderBase type found in this assembly, shared by
    /// all managers.
    /// </summary>
    public class ErrorManager
    {
        #region Singleton

        static List<ErrorFinderBase> finders;



        #endregion Singleton
        /// <summary>
        /// Runs once, before first use of the class, so the finder list is built a single time per
        /// process.
        /// </summary>
        static ErrorManager()
        {
            finders = new List<ErrorFinderBase>();
           

            // Only this assembly is scanned; a finder defined in another assembly is never picked
            // up.
            var items = typeof(ErrorManager).Assembly.GetTypes();

            var type = typeof(ErrorFinderBase);
            //Gruplandırma iteminin bağlı olduğu tüm finder typelerı listeliyor

            foreach (var item in items)
            {
                // IsAssignableFrom also matches ErrorFinderBase itself, so the abstract check
                // below is what keeps the base type out.
                if (type.IsAssignableFrom(item))
                {
                    if (!item.IsAbstract)
                    {
                        // Each finder needs a public parameterless constructor, or CreateInstance
                        // throws and the type initializer fails.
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
                return null;
            }
        }


        public Warning[] Warnings
        {
            get
            {
                return null;
            }
        }

        public static ErrorManager Currentmanager;
        public bool issuceedfemodel;

        public Structure Yapı { get { return null; } set { } }

        public void Calculate(Structure yapı)
        {
        }

        public void SolveAll()
        {
        }
    }
}
