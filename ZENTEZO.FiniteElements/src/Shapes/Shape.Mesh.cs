using System;
using System.Collections.Generic;
using ZENTEZO.FiniteElements.Loads;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Springs;

namespace ZENTEZO.FiniteElements.Shapes;

/// <summary>
/// Base for every surface or solid shape in the model; each shape builds its own mesh and its own
/// self-weight load.
/// </summary>
public abstract partial class Shape : AssignableElement
{
    [NonSerialized] private IPhysicalElement physicalElement;
    /// <summary>
    /// Springs of the shape by kind: surface (shell) springs, line (frame) springs, node springs.
    /// </summary>
    private List<Spring> backinglayer = new List<Spring>(), linearlayer = new List<Spring>(), nodelayer = new List<Spring>();
    internal abstract void CreateMesh();
    internal abstract void ClearMesh();

    /// <summary>
    /// Each concrete shape decides how its self weight becomes a load in the given static pattern,
    /// scaled by scale.
    /// </summary>
    public abstract Load CreateSelfWeightLoad(LoadCaseStatic pattern, float scale);
}
