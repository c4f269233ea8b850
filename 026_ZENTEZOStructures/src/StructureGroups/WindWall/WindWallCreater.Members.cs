using System.Runtime.CompilerServices;
using ZENTEZO.Graphics;

namespace ZENTEZO.Structures.StructureGroups.WindWall
{
    public partial class WindWallCreater
    {
        /// <summary>
        /// The key of the wall's columns (set by the static constructor).
        /// </summary>
        public static string ColumnKey;

        /// <summary>
        /// The value kept under the property's name (null until set).
        /// </summary>
        object Get([CallerMemberName] string name = null) => Attributes.GetValue(name, null);

        void Set(object value, [CallerMemberName] string name = null) => Attributes.SetValue(name, value);
    }

    public static class WindWallPointExtensions
    {
        extension(ref Vector3d point)
        {
            /// <summary>
            /// Whether the point stands for another element's point. A Vector3d is a plain value
            /// that refers to no element, so it is never referenced; setting it false keeps that.
            /// </summary>
            public bool IsReferenced
            {
                get => false;
                set { }
            }
        }
    }
}
