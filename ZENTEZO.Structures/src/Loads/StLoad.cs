/*
 * Abstract base for a load tied to one static load case and one add type. A subclass overrides the
 * before-mesh or the after-mesh hook. The base hooks do nothing, so only an override adds loads.
 */
using ZENTEZO.FiniteElements.Loads;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.FiniteElements.Groups;
using System.Runtime.CompilerServices;

namespace ZENTEZO.Structures.Loads
{
    public abstract class StLoad
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public StLoad(LoadCaseStatic loadcase, LoadAddType loadtype)
        {
            StaticCase = loadcase;
            LoadType = loadtype;
        }

        /// <summary>
        /// Leaves StaticCase null and LoadType at its default value, so a subclass built this way
        /// must set both before its hooks create loads from them.
        /// </summary>
        protected StLoad()
        {
        }
        public LoadAddType LoadType;

        public LoadCaseStatic StaticCase;

        /// <summary>
        /// The load case of the load (its static case).
        /// </summary>
        public LoadCaseStatic LoadCase => StaticCase;

      
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void AssingLoadBeforeMesh(StructureElement element)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void AssingLoadAfterMesh(StructureElement element, ShellUserGroup shellgroup)
        {
        }

    }
}
