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
    public class EntityGroup : BaseDrawableObject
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
        /// The group's entities; setting them replaces the array.
        /// </summary>
        public Entity[] Entities { get => ents ?? new Entity[0]; set { ents = value; } }

        /// <summary>
        /// Marks the group deleted.
        /// </summary>
        public void Delete()
        {
            isdelete = true;
        }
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
        public void Select() => SelectEntity();

        public void DeSelect() => DeSelectEntity();

        /// <summary>
        /// Drops the entities; the group draws nothing afterwards.
        /// </summary>
        public void Dispose()
        {
            ents = null;
        }

        public Entity[] GetEntities() => ents;

        public bool Selected { get => selected; set => selected = value; }

        /// <summary>
        /// Set while the user picked the group by hand.
        /// </summary>
        public bool IsManuelSelected { get; set; }

        /// <summary>
        /// The group's tag while it is selected, else null.
        /// </summary>
        public object SelectedTag => selected ? Tag : null;

        public void SelectEntity() => SelectEntity(null, null);

        /// <summary>
        /// Selects the group, remembering the colours (null for the default ones).
        /// </summary>
        public void SelectEntity(Color? color, Color? edgecolor)
        {
            selected = true;
            lastselectedcolor = color;
            lastselectedgecolor = edgecolor;
            Select(color, edgecolor, Mode.Select);
        }

        public void DeSelectEntity()
        {
            selected = false;
            UnSelect();
        }

        // The group of a structure group: its owner, placement and colours, and the groups of its
        // elements.

        /// <summary>
        /// A group drawn for owner, with its fill and edge colours.
        /// </summary>
        public EntityGroup(object owner, string name, Color color, Color edgecolor, bool visible)
        {
            OwnerGroup = owner;
            Name = name;
            Renk = color;
            RenkKenar = edgecolor;
            Visible = visible;
        }

        public object OwnerGroup { get; set; }

        // The group of one drawn object (a bar): its owner as Tag, its bound, its one entity and
        // the groups of its parts (Enitites), each drawn wired or filled.
        public EntityGroup(object owner)
        {
            Tag = owner;
        }

        public BoundingBoxD BoundingBox { get; set; }

        public Entity entity { get => ents?.FirstOrDefault(); set => ents = new[] { value }; }

        public System.Collections.Generic.List<EntityGroup> Enitites => groups;

        public bool Wired { get; set; }

        /// <summary>
        /// The placement the group is drawn with.
        /// </summary>
        public MatrixDG ObjectMatrix { get; set; }

        /// <summary>
        /// Fill and edge colours, used when Mode is RenkValue.
        /// </summary>
        public Color? Renk { get; set; }
        public Color? RenkKenar { get; set; }

        public Mode Mode { get; set; }

        private System.Collections.Generic.List<EntityGroup> groups = new System.Collections.Generic.List<EntityGroup>();

        /// <summary>
        /// Adds an entity, or the group of an element, to this group.
        /// </summary>
        public void AddEntity(BaseDrawableObject item)
        {
            if (item is Entity entity)
                AddEntity(entity);
            else if (item is EntityGroup group)
                groups.Add(group);
        }

        public void RemoveEntity(Entity entity)
        {
            if (ents != null)
                ents = ents.Where(e => e != entity).ToArray();
        }

        /// <summary>
        /// The owner's placement changed: the group is redrawn on the next pass.
        /// </summary>
        public void UpdateMatrix(object owner)
        {
            IsRequireUpdate = true;
        }

        /// <summary>
        /// The owner deletes the group: its entities and element groups are dropped.
        /// </summary>
        public void DestroyByOwner()
        {
            ents = null;
            groups.Clear();
            isdelete = true;
        }

        /// <summary>
        /// The order the group is drawn in among its owner's groups.
        /// </summary>
        public int order;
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
