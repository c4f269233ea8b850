using System;
using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Structures.Binding;
using ZENTEZO.Graphics.Drawing.Entities;
using ZENTEZO.Graphics.Drawing;
using ZENTEZO.FiniteElements;
using ZENTEZO.Graphics;
using System.Security.Cryptography.X509Certificates;
using System.Windows;
using System.Windows.Media;
using System.Runtime.CompilerServices;
using ZENTEZO.Structures.StructureGroups;

namespace ZENTEZO.Structures
{
    /// <summary>
    /// Manages images for <see cref="Structures"/>.
    /// </summary>
    public static class ElementImageManager
    {

        /// <summary>
        /// Object picture binding for images at 50x50 resolution.
        /// </summary>
        public static List<ObjePictureKey> ımages50 = new List<ObjePictureKey>();
        /// <summary>
        /// Object picture binding for images at 100x100 resolution.
        /// </summary>
        public static List<ObjePictureKey> ımages100 = new List<ObjePictureKey>();
        /// <summary>
        /// Object picture binding for images at 150x150 resolution.
        /// </summary>
        public static List<ObjePictureKey> ımages150 = new List<ObjePictureKey>();
        /// <summary>
        /// Object picture binding for images at 200x200 resolution.
        /// </summary>
        public static List<ObjePictureKey> ımages200 = new List<ObjePictureKey>();

        /// <summary>
        /// Runs once, before the first access to any member, and fills the lists in order: groups,
        /// then connections, then parts.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static ElementImageManager()
        {
            Set_element_groups_images();
            Setconnectinimages();
            Setpartimages();
        }

        /// <summary>
        /// Creates object group images.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void createGroupimages()
        {
        }

        /// <summary>
        /// Creates element images.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void createElementimages()
        {

        }

        /// <summary>
        /// Returns group's image for specific <paramref name="imagewitdh"/> and <paramref name="imageheight"/>. 
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static ImageSource GetGroupImage(StructureBaseElement baselement, int imagewitdh, int imageheight)
        {
            // Returns null for every element and size, so an image source taken from here must be
            // null-checked before it is bound.
            return null;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void Set_element_groups_images()
        {

        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Setconnectinimages()
        {

        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Setpartimages()
        {

        }

        /// <summary>
        /// Gets if object is a <see cref="StructureBase"/>, <see cref="StructureGroup"/> or <see cref="StructureSubGroup"/>. 
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static System.Linq.IGrouping<string, StructureGroup>[] GetStructureGroupGrouping()
        {
            // Groups that share a GroupName end up in one bucket, keyed by that name. If
            // GetAllGroups yields null, an empty array is returned.
            return (GetAllGroups() ?? new StructureGroup[0]).GroupBy(c => c.GroupName).ToArray();
        }

        /// <summary>
        /// Gets all groups inherit from <see cref="ZENTEZO.Structures.StructureGroups.StructureGroup"/> template.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static StructureGroup[] GetAllGroups()
        {
            // Passes straight through to FindTypes, so this result has the same null behaviour as
            // FindTypes.
            return FindTypes<StructureGroup>();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static T[] FindTypes<T>()
        {
            // Returns null for every T, so callers that enumerate the result must guard against
            // null first.
            return null;

        }
    }
}
