/*
 * Abstract base for load cases saved through AutoSavable. It holds the case number and the
 * ExternalCase flag, and it supplies virtual defaults that derived cases override. By default a
 * case is nameless and single-result: Name reads empty and refuses assignment, GetEnglishName
 * gives null, and GetMultiResults throws, so callers must check IsMultiResultContainer first.
 */
using System;
using ZENTEZO.FiniteElements;
using ZENTEZO.FiniteElements.Loads.LoadCombinations;
using CoreApi.AutoSaving;
using System.Runtime.CompilerServices;

namespace ZENTEZO.FiniteElements.Loads.LoadCases
{
    public abstract partial class LoadCaseBase : AutoSavable
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
public LoadCaseBase()
        {
        }

        /// <summary>
        /// Separate from the caseno property. It is marked NonSerialized, so formatters that honor
        /// that attribute leave it out.
        /// </summary>
        [NonSerialized]
        internal int _caseno;
        /// <summary>
        /// Empty hook that receives the structure; derived cases may override it to add loads
        /// generated from the model.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
protected internal virtual void CreateAutomaticLoad(FeStructure yapı)
        {
        }
        /// <summary>
        /// An unique number for each case
        /// </summary>
        public int caseno { [MethodImpl(MethodImplOptions.NoInlining)]
get; [MethodImpl(MethodImplOptions.NoInlining)]
set; }
        /// <summary>
        /// Starts true for every case; LoadCaseModal's constructor sets it to false.
        /// </summary>
        [NonSerialized]
        internal bool _externalcase = true;
        public bool ExternalCase
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
get { return _externalcase; }
            [MethodImpl(MethodImplOptions.NoInlining)]
set { _externalcase = value; }
        }

        public virtual bool Visible
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
get;
            [MethodImpl(MethodImplOptions.NoInlining)]
set;
        }

        /// <summary>
        /// Always reads true; the setter discards the value.
        /// </summary>
        public bool IsIndefinite
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
get { return true; }
            [MethodImpl(MethodImplOptions.NoInlining)]
set { }
        }

        public bool IsNonlinear
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
get { return true; }
            [MethodImpl(MethodImplOptions.NoInlining)]
set { }
        }

        public virtual string Name
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
get
            {
                return "";
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
set
            {
                // The message concatenates the getter's value, which is empty here. Cases that
                // keep a name override both accessors, as LoadCaseModal and LoadCaseBuckling do.
                throw new Exception(
                    "Bu LoadCase " + Name +
                    " in FiniteElements.Loadlar.LoadCases'de tanımlı olmadığından set_name prosedürü gerçekleştirilemez.");
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
public override string ToString()
        {
            return Name;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
public virtual string GetEnglishName()
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
public virtual bool IsMultiResultContainer()
        {
            return false;
        }

        /// <summary>
        /// The derived cases shown override this together with returning true from
        /// IsMultiResultContainer, so the throw marks a call made without that check.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
public virtual LoadCase[] GetMultiResults()
        {
            throw new Exception("Impossible");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
public virtual bool IsMultiStepAnimation()
        {
            return false;
        }
    }
}
