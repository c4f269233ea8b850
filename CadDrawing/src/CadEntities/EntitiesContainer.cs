/*
 * Gives an arrangeable element two owned lists, one of CAD entities and one of tables. Adding
 * skips nulls and items already present, and adding or removing an entity sets or clears its
 * ParentContainer. The lists are exposed only as array copies. ParentDrawing is this same object
 * when it is a DrawingBase, and null otherwise.
 */
using System.Collections.Generic;
using CadDrawing.DrawingPacking;
using CadDrawing.Tables;
using ZENTEZO.Structures;
using System.Runtime.CompilerServices;

namespace CadDrawing.CadEntities;

public abstract class EntitiesContainer : ArrangableElement
{
    List<CadEntitiesBase> cadentitieslist;

    public CadEntitiesBase[] CadEntities
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => cadentitieslist.ToArray();
    }

    List<Table> tableslist;

    public Table[] Tables
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => tableslist.ToArray();
    }

    /// <summary>
    /// The drawing the entities of this container are drawn in; null for a page.
    /// </summary>
    public object ParentDrawing => this as DrawingBase;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Addtables(params Table[] ents)
    {
        // Tables get no parent link; only nulls and duplicates are filtered out.
        foreach (var item in ents)
            if (item != null && !tableslist.Contains(item))
                tableslist.Add(item);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void RemoveTables(params Table[] ents)
    {
        foreach (var item in ents)
            tableslist.Remove(item);
    }

    public void AddCadEntities(params CadEntitiesBase[] ents)
    {
        foreach (var item in ents)
        {
            if (item == null || cadentitieslist.Contains(item))
                continue;
            // The parent is set before adding, so the entity finds its drawing through this
            // container.
            item.ParentContainer = this;
            cadentitieslist.Add(item);
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void RemoveCadEntities(params CadEntitiesBase[] ents)
    {
        foreach (var item in ents)
            if (cadentitieslist.Remove(item))
                item.ParentContainer = null;
    }

    /// <summary>
    /// Takes the entity out of this container.
    /// </summary>
    public void Delete(CadEntitiesBase entity)
    {
        RemoveCadEntities(entity);
    }



    [MethodImpl(MethodImplOptions.NoInlining)]
    protected EntitiesContainer()
        : base()
    {
        cadentitieslist = new List<CadEntitiesBase>();
        tableslist = new List<Table>();
    }
}
