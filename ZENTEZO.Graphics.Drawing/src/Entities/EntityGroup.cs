/*
 * Wraps an Entity array together with a name, a selected flag, an update-required flag and
 * nullable fill and edge colour fields that match the parameters of Select. Static helpers filter
 * entities by EntityType and state, and build an array of groups from an entity array. Private
 * steps create a buffer through WPFDraw, store a VertexFloatBuffer and attach EntityContainer
 * arrays.
 */
using OpenTK.Graphics.OpenGL;
using System;
using System.Runtime.CompilerServices;
using Color = System.Drawing.Color;
using ZENTEZO.Graphics.Drawing.Gl4;

namespace ZENTEZO.Graphics.Drawing.Entities
{
    public class EntityGroup
    {

        [MethodImpl(MethodImplOptions.NoInlining)]
        public EntityGroup(Entity[] entities)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public EntityGroup()
        {
        }
        public string Name;
        bool selected = false;
        /// <summary>
        /// Nullable like the colour parameters of Select, so either field can hold null.
        /// </summary>
        public Nullable<Color> lastselectedcolor = null;
        public Nullable<Color> lastselectedgecolor = null;

        internal bool isdelete = false;
        public bool IsRequireUpdate = false;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Select(Nullable<Color> color, Nullable<Color> edgecolor)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UnSelect()
        {
        }
        Entity[] ents;
        public Entity[] Entities
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => null;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdateEntitySelections()
        {
        }
        /// <summary>
        /// state is a bool?, so callers can pass null as a third choice besides true and false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static Entity[] FilterEntities(Entity[] entities,EntityType type,bool? state,bool exact)
        {
            return null;
        }

        /// <summary>
        /// Static, so it builds groups from an array without needing an existing EntityGroup.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static EntityGroup[] CreateGroupsFromEntites(Entity[] ents)
        {
            return null;
        }
        /// <summary>
        /// Public method that takes a WPFDraw. The private CreateBuffer below also takes an
        /// explicit entity array.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void creategroupbufer(WPFDraw drawer)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void CreateBuffer(WPFDraw drawer, Entity[] entities)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void SetBuffer(VertexFloatBuffer buffer)
        {
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        void AttachContainers(EntityContainer[] containers)
        {
        }
    }
}
