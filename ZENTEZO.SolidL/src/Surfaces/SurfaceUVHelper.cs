/*
 * Snaps UV values near the boundary, working in place on the array. A V within 1E-12 of 0 becomes
 * exactly 0, and so does one within 1E-12 of vmax when V is not closed. Points before the last
 * snapped one that have U near 0 get U = umax.
 */
using System;
using ZENTEZO.Graphics;

namespace ZENTEZO.SolidL.Surfaces;

public static class SurfaceUVHelper
{
    public static void FixPoints(Vector2d[] data, double umax, double vmax, bool isvclose)
    {
        int zeroidx = 0;
        for (int i = 0; i < data.Length; i++)
        {
            var item = data[i];
            if (Math.Abs(item.Yvalue - 0.0f)<1E-12)
            {
                zeroidx = i;
                data[i] = new Vector2d(item.Xvalue, 0.0f);
            }

            if (isvclose == false)
            {
                if (Math.Abs(item.Yvalue - vmax)<1E-12)
                {
                    zeroidx = i;
                    data[i] = new Vector2d(item.Xvalue, vmax);
                }
            }
            
            
        }

        // Example: [(0,0.3),(0.5,0),(0,1E-13)] gives zeroidx 2, so only (0,0.3) becomes
        // (umax,0.3); the snapped point itself is not checked. If nothing snaps, zeroidx stays 0
        // and this loop does nothing.
        for (int i = 0; i < zeroidx; i++)
        {
            var item = data[i];

            if (Math.Abs(item.Xvalue - 0.0f)<1E-12)
            {
                data[i] = new Vector2d(umax, item.Yvalue);
            }
        }
    }
}
