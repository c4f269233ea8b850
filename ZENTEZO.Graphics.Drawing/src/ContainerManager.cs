/*
 * Routes entity containers into six fixed groupings by entity type and keeps them in step under
 * one lock on the grouping array. Adds and deletes are offered to every grouping, and each
 * grouping keeps only containers whose entity type matches its own. An isdelete flag on each
 * container records removal: it is cleared on add and set on delete or clear-all. Only groupings
 * that expose sub-lists through GetContainers, such as the alpha grouping's depth buckets, are
 * reached by the clear-all marking and the flag-based purge.
 */
using ZENTEZO.Graphics.Drawing.Entities;
using System.Collections.Generic;

namespace ZENTEZO.Graphics.Drawing;


public class ContainerManager
{
    public List<EntityContainer> linedents;

    public List<EntityContainer> richlined;

    public List<EntityContainer> linedentstopmost;

    public List<EntityContainer> richlinedtopmost;

    public List< EntityContainer> text3dcontainers;

    /// <summary>
    /// Filled as indexes 0 to 5 in the constructor; the array object is also the lock taken by
    /// every mutating method here.
    /// </summary>
    public EntityContainerGrouping[] containergroups;

    public ContainerManager()
    {
        linedents = new List<EntityContainer>();
        richlined = new List<EntityContainer>();          
        linedentstopmost = new List<EntityContainer>();
        richlinedtopmost = new List<EntityContainer>();
        text3dcontainers = new List<EntityContainer>();


        // The flags after the type are two-sided shading, topmost, alpha and clipping; the topmost
        // and 3D text groups use 2D screen coordinates, and only index 5 is the depth-sorting
        // alpha grouping.
        containergroups = new EntityContainerGrouping[6];
        containergroups[0] = new EntityContainerGroupingNormal(EntityType.LINEDENT, false, false, false, false, Entities.EntityProjectionMode.Normal);
        containergroups[1] = new EntityContainerGroupingNormal(EntityType.RICHLINED, true, false, true, false, Entities.EntityProjectionMode.Normal);
        containergroups[2] = new EntityContainerGroupingNormal(EntityType.LINEDENTTOPMOST, false, true, false, true, Entities.EntityProjectionMode.ScreenCoord2d);
        containergroups[3] = new EntityContainerGroupingNormal(EntityType.RICHTOPMOST, true, true, false, true, Entities.EntityProjectionMode.ScreenCoord2d);
        containergroups[4] = new EntityContainerGroupingNormal(EntityType.TEXT3D, false, true, true, true, Entities.EntityProjectionMode.ScreenCoord2d);
        containergroups[5] = new EntityContainerGroupingAlpha(EntityType.TRANSPARENT, false, false, true, false, Entities.EntityProjectionMode.Normal);
    }

    /// <summary>
    /// Skips a null array and null entries, then passes each remaining container on one at a time.
    /// </summary>
    public void Add(EntityContainer[] containers)
    {
        if (containers != null)
        {
            for (int i = 0; i < containers.Length; i++)
            {
                if (containers[i] != null)
                    AddContainers(containers[i]);
            }
        }
    }

    public void Add(EntityContainer containers)
    {
        if (containers != null)
            AddContainers(containers);
    }

    private void AddContainers(params EntityContainer[] containers)
    {
        if (containers == null)
            return;

        // Locks the groups, so adding is serialized against other adds, refreshes, deletes and clears.
        lock (containergroups)
        {         
            for (int i = 0; i < containers.Length; i++)
            {
                // Clearing the flag lets a container that was deleted earlier be added again
                // without RemoveDeletedContainers purging it.
                containers[i].isdelete = false;
                   
                    // Every grouping is offered the container; each one ignores containers of
                    // another entity type.
                    for (int j = 0; j < containergroups.Length; j++)
                    {
                        containergroups[j].TestAndAddEntities(containers[i]);
                    }                              
            }
        }
    }

    /// <summary>
    /// Lets each grouping rebuild its derived data; for the alpha grouping this re-sorts by depth
    /// and rebuilds its buckets.
    /// </summary>
    internal void RefreshGroups()
    {
        lock (containergroups)
        {
            for (int j = 0; j < containergroups.Length; j++)
            {
                containergroups[j].Refresh();
            }
        }
    }

    public void Delete(EntityContainer containers)
    {
        if (containers == null) return;
        lock (containergroups)
        {
            // Set before removal so that any sub-list still holding the container, such as an
            // alpha bucket kept until the next refresh, sees it as deleted.
            containers.isdelete = true;
                 

            for (int j = 0; j < containergroups.Length; j++)
            {
                containergroups[j].TestAndRemoveEntities(containers);
            }            
        }
    }

    public void ClearAll()
    {
        lock (containergroups)
        {

            for (int h = 0; h < containergroups.Length; h++)
            {

                // Normal groupings return null here, so only groupings with sub-lists get their
                // members flagged before the grouping's own ClearAll.
                List<EntityContainer>[] newlistcont = containergroups[h].GetContainers();
                if (newlistcont != null)
                    for (int j = 0; j < newlistcont.Length; j++)
                    {
                        newlistcont[j].ForEach(ee => ee.isdelete = true);
                    }
                containergroups[h].ClearAll();
            }
        }
    }

    private void RemoveDeletedContainers()
    {
        lock (containergroups)
        {
            for (int h = 0; h < containergroups.Length; h++)
            {
                List<EntityContainer>[] newlistcont = containergroups[h].GetContainers();
                if (newlistcont != null)
                    for (int j = 0; j < newlistcont.Length; j++)
                    {
                        // Walks backwards so that RemoveAt does not shift the indexes still to be
                        // visited.
                        for (int i = newlistcont[j].Count - 1; i >= 0; i--)
                        {
                            if (newlistcont[j][i].isdelete)
                                newlistcont[j].RemoveAt(i);
                        }
                    }
            }
        }
    }

   
}
