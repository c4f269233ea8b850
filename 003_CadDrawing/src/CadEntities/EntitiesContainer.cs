using System.Collections.Generic;
using CadDrawing.DrawingPacking;
using CadDrawing.Tables;
using ZENTEZO.Structures;
using System.Runtime.CompilerServices;

namespace CadDrawing.CadEntities;

/// <summary>
/// Abstract base for arrangeable elements that hold sheet entities and tables. The backing lists
/// are private, so changes have to go through the add and remove methods.
/// </summary>
public abstract class EntitiesContainer : ArrangableElement
{
    List<CadEntitiesBase> cadentitieslist;

    public CadEntitiesBase[] CadEntities
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => null;
    }

    List<Table> tableslist;

    public Table[] Tables
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => null;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Addtables(params Table[] ents)
    {
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void AddCadEntities(params CadEntitiesBase[] ents)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void RemoveCadEntities(params CadEntitiesBase[] ents)
    {
    }



    /// <summary>
    /// Protected, so only derived containers can be constructed.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected EntitiesContainer()
        : base()
    {
    }
}
