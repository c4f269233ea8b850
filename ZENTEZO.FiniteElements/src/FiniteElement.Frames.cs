namespace ZENTEZO.FiniteElements
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using ZENTEZO.FiniteElements.Loads;
    using ZENTEZO.FiniteElements.Loads.LoadCases;

    public abstract partial class FiniteElement
    {
        /// <summary>
        /// Results other objects worked out for this element, each with its load case.
        /// </summary>
        [NonSerialized]
        private List<Tuple<LoadCase, object>> outerResults;

        public List<Tuple<LoadCase, object>> OuterResults
        {
            get { return outerResults ?? (outerResults = new List<Tuple<LoadCase, object>>()); }
        }

        /// <summary>
        /// First result of type T kept in <see cref="OuterResults"/> for the case; null when none.
        /// </summary>
        public T GetOuterResult<T>(LoadCase loadcase) where T : class
        {
            return OuterResults.Where(x => x.Item1 == loadcase).Select(x => x.Item2).OfType<T>().FirstOrDefault();
        }

        /// <summary>
        /// Loads of the case assigned to this element; elements that keep no loads have none.
        /// </summary>
        public virtual Load[] GetLoads(LoadCase loadcase)
        {
            return new Load[0];
        }

        /// <summary>
        /// Assigns a load of the case to this element unless it already holds it.
        /// </summary>
        public void AddLoads(FrameAxis axis, LoadCase loadcase, Load load)
        {
            if (!GetLoads(loadcase).Contains(load))
                AddLoad(load);
        }

        /// <summary>
        /// Works out the element forces of the case; temperature gets the temperature changes of
        /// the case on this element (none for elements without temperature loads).
        /// </summary>
        public virtual void CalculateForces(LoadCase loadcase, out double[] temperature, int node1id, int node2id)
        {
            temperature = new double[0];
        }

        /// <summary>
        /// Releases the element when its group drops its mesh: it leaves its group and forgets the
        /// results kept for it.
        /// </summary>
        public void Dispose()
        {
            ParentGroup = null;
            outerResults = null;
        }
    }
}
