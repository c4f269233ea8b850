/*
 * Models a column that derives from Column and can be anchored through IAncharableObject. It tells
 * callers that it can join a steel assembly and that bolt anchor holes may be cut into it. The
 * anchoring members (material, height and linked element) are implemented explicitly for the
 * interface.
 */
using ZENTEZO.Graphics;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.StructureElements.Foundation;
using SectionDesigner;
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;
using System.Windows.Controls;

namespace ZENTEZO.Structures.StructureElements.Frames;

public class ConcreteColumnBase : Column, IAncharableObject
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public ConcreteColumnBase(Vector3d p1, Vector3d p2, SectionDesigner.GeometricSection section, FrameConcreteMaterial FrameMaterial)
    {
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public override bool IsAvaibleForSteelAssembly()
    {
        // The result is unconditional, so every instance reports that it can join a steel
        // assembly, whatever its geometry or material.
        return true;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public ConcreteColumnBase()
    {
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal override bool IsBoltAnchorHoleCutable()
    {
        // The result is also unconditional, so code in this assembly that checks it treats any
        // such column as a target for anchor-hole cuts.
        return true;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void CreateFrame(Vector3d firspoint, Vector3d secontpoint)
    {
    }

    /// <summary>
    /// This is an explicit interface implementation, so Material can only be reached through an
    /// IAncharableObject reference.
    /// </summary>
    FrameConcreteMaterial IAncharableObject.Material
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    float IAncharableObject.GetH()
    {
        return 0f;
    }

    /// <summary>
    /// Through the interface, this property is get-only.
    /// </summary>
    StructureElement IAncharableObject.StructureElement
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return null;
        }
    }
}
