/*
 * Declares the common base for structure elements: a user-macro container that also takes part in
 * shape-congruence checks and string-info reporting. It exposes overridable hooks for surface
 * meshing, load creation and assignment, finite-element and isolated-foundation model creation,
 * change tracking, copying and congruence search. It also offers display members: element images
 * at three sizes, a name string and an optional colour. The only state it keeps is the boxed
 * colour field and the Structure reference.
 */
using ZENTEZO.Structures.CopyOperations;
using CoreApi;

using ZENTEZO.Structures.Changes;
using ZENTEZO.Structures.Usermakros;

using System;
using System.Runtime.CompilerServices;
using System.Windows.Media;

namespace ZENTEZO.Structures
{
    public abstract partial class StructureBaseElement : UserMacroContainer, IShapeCongruent, IStringInfoObject
    {

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual string GetObjectStringInfo(bool issimple)
        {

            return null;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        internal virtual void previewpropertycopy()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal virtual void CreateSampleElement()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ImageSource GetElementImage(Type elementtype)
        {

            return null;
        }

        /// <summary>
        /// Browsable(false) hides this property and ElementImage150 from property-grid listings.
        /// ElementImage200 has no such attribute and stays visible.
        /// </summary>
        [System.ComponentModel.Browsable(false)]

        public ImageSource ElementImage100
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {




                return null;
            }
        }


        [System.ComponentModel.Browsable(false)]
        public ImageSource ElementImage150
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {




                return null;
            }
        }



        public ImageSource ElementImage200
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {




                return null;
            }
        }

        public string Ad
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {

                return null;
            }


        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public StructureBaseElement()
        {

        }

        /// <summary>
        /// The getter unboxes the stored object straight into Color?. A stored null reads back as
        /// null, and a stored Color reads back as that Color. Assigning null clears the value, and
        /// assigning a Color stores it boxed, so any non-null content is always a Color.
        /// </summary>
        public Color? ObjectColor { [MethodImpl(MethodImplOptions.NoInlining)] get => (Color?)objectcolor; [MethodImpl(MethodImplOptions.NoInlining)] set => objectcolor = value; }

        /// <summary>
        /// ObjectColor's value, held as object so the class also loads where WPF is absent.
        /// </summary>
        object objectcolor;



        /// <summary>
        /// The property is virtual, so a subclass can override how the Structure reference is read
        /// or written.
        /// </summary>
        public virtual Structure Structure { get; [MethodImpl(MethodImplOptions.NoInlining)] set; }



        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void PreSurfaceMesh()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void AssingLoadsToOther()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void CreateLoads()
        {
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void CreateFiniteElement()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void CreateIsolatedFoundationFeModel()
        {
        }

        /// <summary>
        /// Id is read-only and passes IdNum through unchanged. No setter is declared here.
        /// </summary>
        public int Id { [MethodImpl(MethodImplOptions.NoInlining)] get => IdNum; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ResetId()
        { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal virtual void UpdateAfterUpdate()
        {

        }


        /// <summary>
        /// A subclass that does not override this reports true on every call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal virtual bool RequireUpdate()
        {

            return true;
        }







        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void UpdateChanges()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void CreateChanges()
        {


        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IMoveObject[] GetModifyObjects()
        {

            return null;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddChanges(Changes.Changes change)
        {

        }




        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual StructureBaseElement CreateStructureBaseElementCopy()
        {

            return null;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool IsShapeCongruent(StructureBaseElement other, ShapeCongruentOption mode)
        {

            return true;
        }



        [MethodImpl(MethodImplOptions.NoInlining)]
        public object[] FindShapeCongruent(ShapeCongruentOption mode)
        {

            return null;
        }
    }
}
