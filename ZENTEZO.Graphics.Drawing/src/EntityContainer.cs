/*
 * Wraps one entity with its drawer and its vertex, triangle and edge buffer references. It tracks
 * cached visibility, a pending-update flag, and a deletion flag that the container manager sets
 * and reads.
 */
using ZENTEZO.Graphics.Drawing.Entities;
using ZENTEZO.Graphics.Drawing.Gl4;
using Drawing;

namespace ZENTEZO.Graphics.Drawing;



public class EntityContainer
{
    public ZENTEZO.Graphics.Drawing.Entities.EntityDisplayList DisplayList;

    public int BuferGroupIndex;

    /// <summary>
    /// Set by ContainerManager on delete or clear-all, cleared on add, and read when sub-lists are
    /// purged.
    /// </summary>
    internal bool isdelete = false;

    public bool IsRequireUpdate;

    public WPFDraw drawer;

    public Entity Ent;
    bool isvisible = true;

    public bool IsVisible { get => isvisible; set => isvisible = value; }
    public VertexFloatBuffer bufer;

    /// <summary>
    /// The container's slot in its VertexFloatBuffer.
    /// </summary>
    public int baseindex;
    public TriangleBuffer trianglebuffer;
    public TriangleBuffer[] trianglebuffers;
    public EdgeBuffer edgebuffer;

    public Entity InsideEntity { get => Ent; set => Ent = value; }

    public bool Visible => IsVisible;

    /// <summary>
    /// Reads through Ent, so this property, UpdateVisiblty and grouping by type all need a non-null
    /// entity.
    /// </summary>
    public EntityType EntitType => Ent.EntitType;

    public EntityContainer(Entity entity, WPFDraw drawer)
    {
        this.Ent = entity;
        this.drawer = drawer;
        // A new container starts out marked as needing an update.
        IsRequireUpdate = true;
    }

    public void UpdateVisiblty()
    {
        // Copies the entity's visibility into the cached flag; IsVisible does not follow the
        // entity until this is called.
        IsVisible = Ent.Visible;
    }

    public void DeleteBufer()
    {
        if (bufer != null)
        {
            bufer = null;
        }
    }

    public void BindAndDrawTriangles(Program shader, bool drawedge, bool isdrawface)
    {
        return;
    }

    public void BindAndDrawLines(Program shader)
    {
        return;
    }
}
