/*
 * Defines a grid story line entity on top of GridStoryEntiy. It carries label text, two label
 * vectors, the points Baş and Son, a normal and an offset for each label end. As written, each
 * getter returns null, the default vector or zero, and each setter keeps nothing, so a value that
 * is assigned is not read back. IsSameLine answers true for any argument, and the entity build
 * override does no work.
 */
#define SURFACE
#define Dikme
#define nasca
#define stressdele

using Drawing;
using ZENTEZO;
using ZENTEZO.Graphics;
using System.Windows.Media.Media3D;
using ZENTEZO.Structures;
using ZENTEZO.Structures.DataBases;
using ZENTEZO.Structures.Loads;
using Drawing.Entities;
using System.Runtime.CompilerServices;
namespace ZENTEZO.Structures.Grids.GridSystems
{
    public class GridStoryLineEntitiy:GridStoryEntiy
    {
        /// <summary>
        /// The getter yields null whatever was assigned, so callers must expect a null label.
        /// </summary>
        public string Label
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return null; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        public Vector3d LabelV1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return default; }
        }

        public Vector3d LabelV2 { [MethodImpl(MethodImplOptions.NoInlining)]
            get { return default; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { } }

        public Vector3d Baş
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return default; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        public Vector3d Son
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return default; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        public Vector3d Normal
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return default; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        /// <summary>
        /// The other line is never read, so the result is true even for null or a line with
        /// different points.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool IsSameLine(GridStoryLineEntitiy other) => true;

        /// <summary>
        /// The override's body is empty, so calling it adds no geometry to the entity.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void CreateEntityInner()
        {


        }

        /// <summary>
        /// The start and end offsets both read back as 0, whatever value is set.
        /// </summary>
        public float LabelOfsetStart
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return 0;  }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        public float LabelOfsetEnd
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return 0;  }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }
          
    }
}
