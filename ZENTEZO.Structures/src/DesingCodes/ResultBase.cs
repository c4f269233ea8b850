/*
 * Keeps the safety factor of a design result, calls the result adequate while that factor is at
 * most 1, and turns it into a display colour. GetColor compares the reciprocal 1/SafeFactor with a
 * given maximum and picks one of three colour bands, and BlendColor builds the final colour.
 */
using CoreApi.AutoSaving;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using System;
using System.Drawing;

namespace ZENTEZO.Structures.DesingCodes;

public abstract class ResultBase : AutoSavable
{
    private float safefactor;

    public ResultBase()
    {
    }

    public float SafeFactor
    {
        set { safefactor = value; }
        get
        {
            return safefactor;
        }
    }

    public bool IsYeterli => safefactor <= 1;

    /// <summary>
    /// With maxsafefactor 1 and SafeFactor 0.5, the reciprocal is 2, which is above 1/1.05 ≈ 0.952.
    /// Then v = (2 − 0.952)/0.05 ≈ 21, so red clamps to 1 and green to 0. A SafeFactor of 0 gives
    /// an infinite reciprocal and also ends as pure red.
    /// </summary>
    public Color GetColor(float maxsafefactor)
    {
        if ((float)(1.0 / safefactor) >= maxsafefactor / 1.05)
        {
            double v = ((double)(float)(1.0 / safefactor) - (double)maxsafefactor / 1.05) / (0.05 * (double)maxsafefactor);
            return BlendColor(v, 1.0 - v, 0.0);
        }
        if ((float)(1.0 / safefactor) >= (double)maxsafefactor * 0.95)
        {
            double v2 = ((double)(float)(1.0 / safefactor) - (double)maxsafefactor * 0.95) / (0.1 * (double)maxsafefactor);
            return BlendColor(0.0, v2, 1.0 - v2);
        }
        double v3 = (double)(float)(1.0 / safefactor) / ((double)maxsafefactor * 0.95);
        return BlendColor(0.0, v3, 1.0 - v3);
    }

    /// <summary>
    /// Each channel is clamped to 0..1 and NaN becomes 0, so Color.FromArgb always gets 0..255.
    /// </summary>
    private Color BlendColor(double red, double green, double blue)
    {
        red = double.IsNaN(red) ? 0.0 : Math.Max(0.0, Math.Min(1.0, red));
        green = double.IsNaN(green) ? 0.0 : Math.Max(0.0, Math.Min(1.0, green));
        blue = double.IsNaN(blue) ? 0.0 : Math.Max(0.0, Math.Min(1.0, blue));
        return Color.FromArgb((int)(red * 255.0), (int)(green * 255.0), (int)(blue * 255.0));
    }
}
