using ZENTEZO.FiniteElements.Loads;
using ZENTEZO.FiniteElements.Springs;
using System.Runtime.CompilerServices;

namespace ZENTEZO.FiniteElements
{
    public abstract partial class AssignableElement : BaseFeObject
    {

        /// <summary>
        /// params lets callers pass several loads, one array or none; with none there is nothing to
        /// remove.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RemoveLoad(params Load[] loads)
        {

        }

        private readonly System.Collections.Generic.List<Spring> springs = new System.Collections.Generic.List<Spring>();

        public virtual Spring[] Springs
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return springs.ToArray();
            }
        }

        /// <summary>
        /// Loads assigned to this object; derived objects keep only the kinds they carry.
        /// </summary>
        public virtual void AddLoad(params Load[] loads)
        {
        }

        /// <summary>
        /// Springs assigned to this object; derived objects keep only the kinds they carry.
        /// </summary>
        public virtual void AddSprings(params Spring[] springs)
        {
            this.springs.AddRange(springs);
        }

        public virtual void RemoveSprings(params Spring[] springs)
        {
            foreach (var spring in springs)
                this.springs.Remove(spring);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected AssignableElement()
        {
        }

        /// <summary>
        /// Object made for the given model object.
        /// </summary>
        protected AssignableElement(IPhysicalElement physicalelement)
        {
            PhysicalElement = physicalelement;
        }
    }
}
