/*
 * Holds an axis-aligned rectangle given by its Left, Right, Bottom and Top edges plus a
 * mass-center point, and derives measures and transformed rectangles from them. Width, Height and
 * the mass-center distances read the stored edges directly. Scale changes the instance in place,
 * while both GetModifyBound overloads return a changed copy and leave the original as it was.
 */
using CoreApi.Alingment;
using CoreApi.Resourcess;
using ZENTEZO.FiniteElements;
using ZENTEZO.Graphics;
using System;
using System.Runtime.CompilerServices;

namespace SectionDesigner;
[Serializable]
public partial struct SectionBound
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public SectionBound(float left, float right, float bottom, float top, Vector2f masscenter)
    {
        Left = left;
        Right = right;
        Bottom = bottom;
        Top = top;
        MassCenter = masscenter;
    }
    /// <summary>
    /// Widens the horizontal span by 0.0001 on each side, so a point lying on an edge or very close
    /// to it still counts as inside.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool PointOnBoundX(double xlocation)
    {
        return Left - 0.0001f < xlocation && xlocation < Right + 0.0001f;
    }
    /// <summary>
    /// Applies the same 0.0001 margin test to the vertical span from Bottom to Top.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool PointOnBoundY(double ylocation)
    {
        return Bottom - 0.0001f < ylocation && ylocation < Top + 0.0001f;
    }
    /// <summary>
    /// Left and Right are multiplied by x, and Top and Bottom by y; for example, Left 1 and Right 3
    /// scaled by 2 become 2 and 6.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Scale(float x, float y)
    {
        Left *= x;
        Right *= x;
        Top *= y;
        Bottom *= y;
        MassCenter *= new Vector2f(x, y);
    }
    /// <summary>
    /// When Top lies above Bottom, the corners run clockwise from the top-left.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public Vector2d[] GetBoundPoints()
    {
        return new Vector2d[4]
        {
            new Vector2d(Left, Top),
            new Vector2d(Right, Top),
            new Vector2d(Right, Bottom),
            new Vector2d(Left, Bottom),
        };
    }

    public float Width
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => Right - Left;
    }
    public float Height
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => Top - Bottom;
    }
    public float MassCenterTopDistance
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => Top - MassCenter.Y;
    }
    public float MassCenterBottomDistance
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => MassCenter.Y - Bottom;
    }
    public float MassCenterRightDistance
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => Right - MassCenter.X;
    }
    public float MassCenterLeftDistance
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => MassCenter.X - Left;
    }

    /// <summary>
    /// Builds each new edge from the original edges, swapping them and negating some according to
    /// the dock value. The mass center is carried over unchanged in every case, and None or any
    /// unlisted value returns an exact copy.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public SectionBound GetModifyBound(FrameRotateDock position)
    {
        SectionBound toReturn = this;
        switch (position)
        {
            case FrameRotateDock.None:
                break;
            case FrameRotateDock.Rotate90:
                toReturn.Left = Bottom;
                toReturn.Right = Top;
                toReturn.Bottom = Left;
                toReturn.Top = Right;
                break;
            case FrameRotateDock.Rotate180:
                // Each edge becomes the negated opposite edge, so Left -1 and Right 3 become Left
                // -3 and Right 1, keeping Left below Right.
                toReturn.Left = Right * -1;
                toReturn.Right = Left * -1;
                toReturn.Bottom = Top * -1;
                toReturn.Top = Bottom * -1;
                break;
            case FrameRotateDock.Rotate90M:
                toReturn.Left = Top * -1;
                toReturn.Right = Bottom * -1;
                toReturn.Bottom = Right * -1;
                toReturn.Top = Left * -1;
                break;
            case FrameRotateDock.MirrorX:
                toReturn.Left = Left * -1;
                toReturn.Right = Right * -1;
                break;
            case FrameRotateDock.Rotate90MMirrorX:
                toReturn.Left = Bottom;
                toReturn.Right = Top;
                toReturn.Bottom = Left;
                toReturn.Top = Right;
                break;
            case FrameRotateDock.MirrorY:
                toReturn.Top = Top * -1;
                toReturn.Bottom = Bottom * -1;
                break;
            case FrameRotateDock.Rotate90MMirrorY:
                toReturn.Left = Bottom * -1;
                toReturn.Right = Top * -1;
                toReturn.Bottom = Left * -1;
                toReturn.Top = Right * -1;
                break;
            default:
                break;
        }
        return toReturn;
    }
    /// <summary>
    /// The angle is in radians, and the enclosing box is centered on the mass center rather than on
    /// the rectangle's middle.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public SectionBound GetModifyBound(double angle)
    {
        SectionBound toReturn = this;

        double xdiv2 = Width / 2;
        double ydiv2 = Height / 2;
        double cosa = Math.Cos(angle);
        double sina = Math.Sin(angle);

        // These are the half-extents of the rotated box. For width 4, height 2 and angle π/2, ex
        // is 1 and ey is 2, which gives a box 2 wide and 4 tall.
        double ex = Math.Abs(xdiv2 * cosa) + Math.Abs(ydiv2 * sina);
        double ey = Math.Abs(xdiv2 * sina) + Math.Abs(ydiv2 * cosa);

        toReturn.Left = (float)(MassCenter.X - ex);
        toReturn.Right = (float)(MassCenter.X + ex);
        toReturn.Top = (float)(MassCenter.Y + ey);
        toReturn.Bottom = (float)(MassCenter.Y - ey);

        return toReturn;
    }

    /// <summary>
    /// For width 3 and height 4, the result is 5.1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public float GetMaxBoundDim()
    {
        return (float)Math.Sqrt(Width * Width + Height * Height) + 0.1f;
    }
    /// <summary>
    /// For width 2 and height 5, the result is 2.001.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public float GetMinBoundDim()
    {
        return Math.Min(Width, Height) + 0.001f;
    }
}
