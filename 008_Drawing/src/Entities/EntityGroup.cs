using System.Collections.Concurrent;
using System.Linq;
using System.Drawing;
using ZENTEZO.Graphics.Drawing.Gl4;
using OpenTK.Graphics.OpenGL;
using ZENTEZO.Graphics;
using ZENTEZO.Graphics.Drawing;
using ZENTEZO.Graphics.Drawing.Entities;

namespace Drawing.Entities
{
    /// <summary>
    /// Named set of entities that is selected and coloured as one unit.
    /// </summary>
    public class EntityGroup
    {
        public string Name;
        private bool selected;
        /// <summary>
        /// Nullable so that "no colour remembered" stays distinct from any real colour.
        /// </summary>
        public Color? lastselectedcolor;
        public Color? lastselectedgecolor;
        /// <summary>
        /// Internal flag; callers outside this assembly cannot mark a group deleted.
        /// </summary>
        internal bool isdelete = false;
        public EntityGroup(Entity[] entities)
        {
            // Keeps the caller's array itself, so later changes to that array show through the
            // group.
            ents = entities;          
        }
        public EntityGroup()
        {
        }
        private Entity[] ents;

        /// <summary>
        /// Appends the entity to the group's entities.
        /// </summary>
        public void AddEntity(Entity entity)
        {
            ents = ents == null ? new[] { entity } : ents.Concat(new[] { entity }).ToArray();
        }

        public void Select(Color? color, Color? edgecolor, Mode mode)
        {
        }

        public void UnSelect()
        {
        }

        /// <summary>
        /// The getter always returns null and the setter discards its value, whatever the
        /// constructor stored.
        /// </summary>
        public Entity[] Entities { get => null; set { } }
        /// <summary>
        /// Starts true, so a new group counts as needing an update until something clears it.
        /// </summary>
        public bool IsRequireUpdate = true;
        public void UpdateEntitySelections()
        {
        }

        /// <summary>
        /// Always returns null as written, whatever filter is passed.
        /// </summary>
        private static Entity[] getentities(Entity[] entities, EntityType type, bool? condition, bool include)
        {
            return null;
        }

        /// <summary>
        /// Always returns null as written, so callers must handle a null result.
        /// </summary>
        public static EntityGroup[] CreateGroupsFromEntites(Entity[] ents)
        {
            return null;
        }

        /// <summary>
        /// Public entry point; the private overload with the same name takes an explicit entity
        /// array.
        /// </summary>
        public void creategroupbufer(WPFDraw drawer)
        {
        }

        private void creategroupbufer(WPFDraw drawer, Entity[] entities)
        {
        }

        private void AddBuffer(VertexFloatBuffer buffer)
        {

        }

        private void UpdateContainers(EntityContainer[] containers)
        {

        }

        // Members the structure elements use on the group that draws them.

        /// <summary>
        /// The object the group draws, picking leads back to it.
        /// </summary>
        public object Tag { get; set; }

        private bool visible = true;

        /// <summary>
        /// Shows or hides every entity of the group.
        /// </summary>
        public bool Visible
        {
            get => visible;
            set
            {
                visible = value;
                if (ents != null)
                    foreach (var e in ents) e.Visible = value;
            }
        }

        /// <summary>
        /// Drops all the entities of the group.
        /// </summary>
        public void Clear()
        {
            ents = null;
        }

        public void Add(Entity e) => AddEntity(e);

        public void AddRange(System.Collections.Generic.IEnumerable<Entity> entities)
        {
            foreach (var e in entities) AddEntity(e);
        }

        /// <summary>
        /// Selects the group with the default colours.
        /// </summary>
        public void Select() => Select(null, null, Mode.Select);

        public void DeSelect() => UnSelect();

        /// <summary>
        /// Drops the entities; the group draws nothing afterwards.
        /// </summary>
        public void Dispose()
        {
            ents = null;
        }
    }

    /// <summary>
    /// Extension methods on IDrawableObject; the setters here have empty bodies and change nothing.
    /// </summary>
    public static class FunctionExtension
    {
        public static void SetDrawingTag(this IDrawableObject draw,object Tag)
        {

        }
        public static void SetEnableAlpha(this IDrawableObject draw,bool IsEnableAlpha)
        {

        }
        public static void SetDrawingColor(this IDrawableObject draw, Color Color)
        {

        }
        public static void SetDrawingEdgeColor(this IDrawableObject draw, Color Color)
        {

        }
        public static void SetDrawingMode(this IDrawableObject draw, EntityDrawingMode Mode)
        {

        }
        /// <summary>
        /// Returns the default BoundingSphere, never a computed bound.
        /// </summary>
        public static BoundingSphere GetDrawingBound(this IDrawableObject draw)
        {
            return default;
        }
        /// <summary>
        /// Always returns null; prefer this over GetDrawingBound where "no bound" must be detected.
        /// </summary>
        public static BoundingSphere? GetDrawingBoundNullAble(this IDrawableObject draw)
        {
            return null;
        }

        public static void SetDrawingVisible(this IDrawableObject draw, bool IsVisible)
        {

        }
    }
}
