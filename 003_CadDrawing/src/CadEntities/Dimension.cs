using System.Collections.Generic;
using Drawing;
using Drawing.Entities;
using ZENTEZO.Graphics;
using System.Windows.Input;
using System.Runtime.CompilerServices;
using Color = System.Drawing.Color;
using ZENTEZO.Graphics.Drawing.Entities;

namespace CadDrawing.CadEntities;

/// <summary>
/// Measured dimension line that can be dragged on the sheet. The drag handlers are explicit
/// interface members, so they can only be reached through an IDragableObject reference.
/// </summary>
public class Dimension : CadEntitiesBase, IDragableObject
{

    DimensionAlingType alingType;

    DimensionType dimensioningType;

    Color color;

    public float DimPointOfset;

    public float DimNormalOfset;

    float labelOfset;

    float dimensionSize;

    float textHeight;

    /// <summary>
    /// Public field, so each dimension can carry its own same-point tolerance.
    /// </summary>
    public double samepointtolerancedistance;

    /// <summary>
    /// Three overloads: a fixed alignment, a work direction constraint, or a work direction plus
    /// the direction the line is offset along.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public Dimension(Vector3d[] points, Vector3d location, float screenofset, DimensionAlingType aling)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public Dimension(Vector3d[] points, Vector3d location, float screenofset, Vector3d workdirectionconstraint)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public Dimension(Vector3d[] points, Vector3d location, float screenofset, Vector3d workdirectionconstraint, Vector3d ofsetnormaldirection)
    {
    }

    /// <summary>
    /// The result is nullable, so callers must handle the case where no offset comes back.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private float? CalculateOffset()
    {
        return null;
    }

    /// <summary>
    /// The arrays are held by reference. Setting either property stores the given array itself, and
    /// later edits to that array show through.
    /// </summary>
    public Vector3d[] DimensionPoints
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get;
        [MethodImpl(MethodImplOptions.NoInlining)]
        set;
    }
    public Vector3d[] LocationPoints
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get;
        [MethodImpl(MethodImplOptions.NoInlining)]
        set;
    }

    public DimensionAlingType AlingType
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => default;
        [MethodImpl(MethodImplOptions.NoInlining)]
        set { }
    }
    public DimensionType DimensioningType
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => default;
        [MethodImpl(MethodImplOptions.NoInlining)]
        set { }
    }

    /// <summary>
    /// Color here is System.Drawing.Color, through the file's using alias.
    /// </summary>
    public Color Color
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => default;
        [MethodImpl(MethodImplOptions.NoInlining)]
        set { }
    }

    public float LabelOfset
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => 0;
        [MethodImpl(MethodImplOptions.NoInlining)]
        set { }
    }

    public float DimensionSize
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => 0;
        [MethodImpl(MethodImplOptions.NoInlining)]
        set { }
    }

    public float TextHeight
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => 0;
        [MethodImpl(MethodImplOptions.NoInlining)]
        set { }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override CadEntitiesBound calculatebound()
    {
        return null;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void AddremovePoints(Vector3d point)
    {
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void Create()
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void GetEliminatedPoints(out Vector3d[] dimpoints, out Vector3d[] locpoints)
    {
        dimpoints = null;

        locpoints = null;
    }


    [MethodImpl(MethodImplOptions.NoInlining)]
    private void UpdatePoints()
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public DimensionLabelPositioner CalculateLabelPosition()
    {
        return null;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void CreateEntity()
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void CreateLabelEntities(List<Entity> entities, DimensionLabelPositioner positioner, Vector3d[] dimpoints, Vector3d[] locpoints)
    {
    }

    /// <summary>
    /// Internal helper that turns a start and end pair into Vector3f points, returned through out
    /// parameters.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal void ConvertPoints(Vector3d start, Vector3d end, out Vector3f startpoint, out Vector3f endpoint)
    {
        startpoint = default;

        endpoint = default;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    void IDragableObject.DraggingEnd(object sender, MouseButtonEventArgs e)
    {
        
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    void IDragableObject.EntityDragEvent(object Sender, DragEventArgs e)
    {
        
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public double calculatePriority()
    {
        return 0;
    }
}
