/*
 * Defines groupings that each collect entity containers of a single entity type, together with the
 * render flags for that group. The base class keeps a duplicate-free list and adds or removes a
 * container only when its entity type matches. On each such matching attempt it sets the drawer's
 * IsProjectionModeChanged flag. The normal grouping uses this behaviour unchanged. The alpha
 * grouping adds a Refresh that sorts its containers by camera depth and splits them into ten
 * buckets, which GetContainers exposes.
 */
using ZENTEZO.Graphics.Drawing.Entities;
using System.Collections.Generic;

namespace ZENTEZO.Graphics.Drawing;


public abstract class EntityContainerGrouping
{
    public EntityType EntityType;
    public bool IsShadeTwoside;
    public bool TopMostDraw;
    public bool Enablealpha;
    public EntityProjectionMode ProjectionMode;
    public bool ClipEnable;
    public List<EntityContainer> containers;

    public EntityContainerGrouping(EntityType enttype, bool twoside, bool top, bool enalpha, bool clipenable, EntityProjectionMode prmode)
    {
        EntityType = enttype;
        IsShadeTwoside = twoside;
        TopMostDraw = top;
        Enablealpha = enalpha;
        ProjectionMode = prmode;
        ClipEnable = clipenable;
        containers = new List<EntityContainer>();
    }

    /// <summary>
    /// ContainerManager calls this on every grouping, so the type check is what keeps a container
    /// out of the groups for other types.
    /// </summary>
    public void TestAndAddEntities(EntityContainer container)
    {
        if (container.Ent.EntitType == EntityType)
            AddContainer(container);
    }

    internal virtual void Refresh() { }

    public void TestAndRemoveEntities(EntityContainer container)
    {
        if (container.Ent.EntitType == EntityType)
            RemoveContainer(container);
    }

    protected virtual void AddContainer(EntityContainer container)
    {
        if (!containers.Contains(container))
        {
            containers.Add(container);
        }
        // Set even when the container was already in the list.
        container.drawer.IsProjectionModeChanged = true;
    }


    protected virtual void RemoveContainer(EntityContainer container)
    {
        container.drawer.IsProjectionModeChanged = true;
        if (containers.Contains(container))
        {
            containers.Remove(container);
        }
    }

    public virtual void ClearAll()
    {
        containers.Clear();
    }

    /// <summary>
    /// The base returns null, which ContainerManager treats as having no sub-lists to flag or
    /// purge.
    /// </summary>
    public virtual List< EntityContainer>[] GetContainers()
    { 
        return null;  
    }

}


public sealed class EntityContainerGroupingAlpha : EntityContainerGrouping
{
    int maxalphagruuping;
    /// <summary>
    /// Depth buckets built by Refresh; null after a Refresh that found no containers.
    /// </summary>
    List<EntityContainer>[] containerslist;

    public EntityContainerGroupingAlpha(EntityType enttype, bool twoside, bool top, bool enalpha, bool clipenable, EntityProjectionMode prmode)
        : base(enttype, twoside, top, enalpha, clipenable, prmode)
    {
    }

    internal override void Refresh()
    {
        if (containers.Count > 0)
        {
            // Sorts ascending by the Z coordinate of each entity's center under the camera
            // transform of that container's drawer.
            containers.Sort((x, y) => x.drawer.maindrawn.CameraWrapper.Transform.ZCoordinateOfPoint( x.Ent.Center) .CompareTo(y.drawer.maindrawn.CameraWrapper.Transform.ZCoordinateOfPoint(y.Ent.Center)));


            maxalphagruuping = 10;

            // Reallocated only when missing or of another length, so the same array is reused
            // across refreshes.
            if (containerslist == null || containerslist.Length != maxalphagruuping)
            {
                containerslist = new List< EntityContainer>[maxalphagruuping];
            }
            for (int i = 0; i < maxalphagruuping; i++)
            {
                if(containerslist[i]!=null)
                    containerslist[i].Clear();
            }
            int iter = 0;
            // Bucket size is the count divided by ten, rounded down: with 25 containers each of
            // the first nine buckets gets 2 and the last gets the remaining 7; with fewer than 10,
            // all of them go to the last bucket.
            int samealphagroup = (int)(containers.Count / (float)maxalphagruuping);
            for (int g = 0; g < maxalphagruuping-1; g++)
            {
               
                containerslist[g] = new List< EntityContainer>();
                for (int j = iter; j < iter + samealphagroup; j++)
                { 
                    containerslist[g].Add(containers[j]);
                }
                iter += samealphagroup;
            }

            // The last bucket takes whatever is left after the first nine, including the rounding
            // remainder.
            containerslist[maxalphagruuping-1] = new List<EntityContainer>();
            for (int j = iter; j < containers.Count; j++)
            {
                containerslist[maxalphagruuping-1].Add(containers[j]);
            }


           

        }
        else
        {
            // An empty grouping has no buckets, so GetContainers then returns null.
            containerslist = null;
        }
    }

    protected override void AddContainer(EntityContainer container)
    {
        if (!containers.Contains(container))
        {
            containers.Add(container);
        }
        container.drawer.IsProjectionModeChanged = true;
    }
    protected override void RemoveContainer(EntityContainer container)
    {
        container.drawer.IsProjectionModeChanged = true;
        if (containers.Contains(container))
        {
            containers.Remove(container);
        }
    }

    public override void ClearAll()
    {
        // Clears the main list; the buckets are rebuilt on the next Refresh.
        containers.Clear();
    }

    public override List<EntityContainer>[] GetContainers()
    {
        return containerslist;
    }
}


/// <summary>
/// Uses the base behaviour unchanged: Refresh does nothing and GetContainers returns null.
/// </summary>
public class EntityContainerGroupingNormal : EntityContainerGrouping
{
    public EntityContainerGroupingNormal(EntityType enttype, bool twoside, bool top, bool enalpha, bool clipenable, EntityProjectionMode prmode)
        : base(enttype, twoside, top, enalpha, clipenable, prmode)
    {
    }
}
