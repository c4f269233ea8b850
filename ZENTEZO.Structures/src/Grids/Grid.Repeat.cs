/*
 * Declares an abstract grid that holds a grid system, a label, an automatic-naming flag and an id,
 * and takes part in move and copy operations through IMoveObject. In this declaration every member
 * body is fixed. Getters return constants (true, null, int.MaxValue or the type's default), and
 * setters, the constructors and Move discard their input. The copy, intersection and comparison
 * methods return null, default or true whatever they are passed. Each member is marked NoInlining,
 * so the JIT keeps every call separate.
 */
using CoreApi.AutoSaving;
using ZENTEZO.Structures.Conditions;
using ZENTEZO.Structures.CopyOperations;
using ZENTEZO.Structures.CopyOperations.Deligates;
using ZENTEZO.Structures.Exceptions.ExceptionCustomObjects;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Usermakros;
using ZENTEZO.Settings;
using ZENTEZO.Structures.Enums;
using System.Runtime.CompilerServices;

namespace ZENTEZO.Structures.Grids
{
    /// <summary>
    /// the base class of all types of grids 
    /// </summary>
    public abstract class Grid : UserMacroContainer, IMoveObject
    {
        #region Properties

        /// <summary>
        /// An auto-property, so this is the one member here that stores a value: the getter returns
        /// whatever was last assigned.
        /// </summary>
        public GridSystem GridSytem { [MethodImpl(MethodImplOptions.NoInlining)]get; [MethodImpl(MethodImplOptions.NoInlining)]set; }
        #endregion

        #region Methodes

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Grid()
        {

        }

        /// <summary>
        /// The Label argument is not stored, so Label still reads null after this constructor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Grid(string  Label)
        {
        }
        /// <summary>
        /// Reads true whatever was assigned, because the setter ignores its value.
        /// </summary>
        public bool IsAutoname { [MethodImpl(MethodImplOptions.NoInlining)]get { return true; } [MethodImpl(MethodImplOptions.NoInlining)]set { } }
        /// <summary>
        /// Reads null even after assignment, and ToString returns null as well.
        /// </summary>
        public  string Label { [MethodImpl(MethodImplOptions.NoInlining)]get { return null; } [MethodImpl(MethodImplOptions.NoInlining)]set { } }
        /// <summary>
        /// Main gridid
        /// </summary>
        public int Id { [MethodImpl(MethodImplOptions.NoInlining)]get { return int.MaxValue; } }

        #endregion



        /// <summary>
        /// Returns default(Vector2d) for any argument, including null, without looking at the
        /// grid's type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Vector2d IntersectInfiniteZentezo4(Grid grid)
        {
            return default;
        }

        #region interface implementation
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString()
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void Move(CopyData data)
        {
        }

        /// <summary>
        /// An explicit interface member, so Mode is reachable only through an IMoveObject
        /// reference; it yields default(MoveMode).
        /// </summary>
        MoveMode IMoveObject.Mode { [MethodImpl(MethodImplOptions.NoInlining)]get { return default; } }



        /// <summary>
        /// Ignores the offset and the undo flag and returns null, so callers that index the result
        /// need a null check.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual object[] MoveWithElements(CopyData data, double gridofset, bool isaddundoredo)
        {
            return null;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual object GetParentUpdateObject()
        {
            return null;
        }
        /// <summary>
        /// Virtual, so derived grids can supply their own move info; this one returns null.
        /// </summary>
        public virtual MoveInfo MoveInfo { [MethodImpl(MethodImplOptions.NoInlining)]get { return null; } }


        [MethodImpl(MethodImplOptions.NoInlining)]
        internal virtual Grid CreateCopy(CopyData data)
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual Grid CreateCopyProperties()
        {
            return null;
        }
        /// <summary>
        /// Returns true for any argument, so any two grids compare as the same here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool IsSame(Grid grid)
        {
            return true;
        }
        /// <summary>
        /// Virtual, so each grid type can report whether it has limits; IntersectInfiniteZentezo4
        /// ignores those limits.
        /// </summary>
        public virtual bool Bounded { [MethodImpl(MethodImplOptions.NoInlining)]get { return true; } }
        #endregion



    }


}
