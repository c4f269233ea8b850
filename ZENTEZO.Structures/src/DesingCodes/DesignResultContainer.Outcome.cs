using CoreApi.AutoSaving;
using System.Collections.Generic;

namespace ZENTEZO.Structures.DesingCodes;

/// <summary>
/// Holds the design outcome of one element, together with any error messages collected while
/// designing it.
/// </summary>
public abstract partial class DesignResultContainer : AutoSavable
{
    public int ElementDesignNo;

    protected DesignResultContainer()
    {
    }

    /// <summary>
    /// A container of the results of the given designed object (a frame, a wall, or the rebar
    /// group of one).
    /// </summary>
    protected DesignResultContainer(object designedobject)
    {
        DesignedObject = designedobject;
    }

    /// <summary>
    /// The object whose design results this container holds.
    /// </summary>
    public object DesignedObject { get; }

    public List<string> Errors = new List<string>();

    public float SafeFactor;

    public bool IsTasarlanmadı;

    /// <summary>
    /// True as soon as one error has been added; errors are only ever added here, never removed.
    /// </summary>
    public bool IsContainError => Errors.Count > 0;

    public void AddError(string error)
    {
        Errors.Add(error);
    }

    public abstract bool IsYeterli { get; }
}
