using Drawing.Entities;
using ZENTEZO.Structures.Grids;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using CoreApi.HiddenLine;
using ZENTEZO.Graphics;
using ZENTEZO.Graphics.Drawing.Entities;
using ZENTEZO.SolidL;
using Structures.CongruentFinders;
using Structures.Connections.Connectors;
using Structures.Namings;

// Members of RebarBase that nothing calls, written against an API no part holds:
// left out of the build (ZENTEZO.Structures.csproj); moved here unchanged from RebarBase.cs.
namespace ZENTEZO.Structures.ConcreteRebar
{
    public abstract partial class RebarBase
    {
    /// <summary>
    /// Older outline builder that is kept alongside CreateSegmentPoints. It mitres inner joints by
    /// intersecting neighbouring edges in a local plane grid. The first and last segments are
    /// skipped.
    /// </summary>
    private Vector3d[][] CreateSegmentPoints_eski(Vector3d[] curvepoints)
    {

        double width = d * 1.05d;
        Vector3d[][] segments = new Vector3d[curvepoints.Length - 1][];
        for (int i = 0; i < curvepoints.Length - 1; i++)
        {
            Vector3d iPlane = curvepoints[i + 1] - curvepoints[i];
            Vector3d per = Misc.GetPerpendicular(curvepoints[i + 1], curvepoints[i], width).normalized();
            Vector3d iExt = iPlane.cross(per) * width + curvepoints[i];
            Vector3d[] points = new Vector3d[4];
            points[0] = iExt + per * width - iPlane;
            points[1] = iExt + per * width;
            points[2] = iExt - per * width;
            points[3] = iExt - per * width - iPlane;
            segments[i] = points;

        }
        Vector3d perlast = Misc.GetPerpendicular(curvepoints.Last(), curvepoints[curvepoints.Length - 2], width);
        for (int i = segments.Length - 1; i > -1; i--)
        {
            if (i == 0 || i == segments.Length - 1)
                continue;

            Vector3d[] currentsegment = segments[i];
            Vector3d[] upiplane = segments[i - 1];

            Vector3d k = new Vector3d(0, 0, 0);
            Grid grid = new Grid(curvepoints[i], currentsegment[0] - currentsegment[3], k + perlast);

            Vector2d[] points = new Vector2d[3]
            {
                        grid.To2DCoordinateSystem(upiplane[1]),
                        grid.To2DCoordinateSystem(upiplane[0]),
                        grid.To2DCoordinateSystem(currentsegment[0])
            };

            double ang = VectorHelper.AngleBetween(points[1] - points[0], points[1] - points[2]);

            // Angles are compared to 7 decimals, so a right-angle joint is left as it is and only
            // other angles are mitred.
            if (Math.Round(ang, 7) != Math.Round((Math.PI / 2), 7))
            {
                Vector2d intersect = Line.LineToLineIntersection(multiplyVector(points[1], 2), multiplyVector(points[2], 2), multiplyVector(points[0], 2), multiplyVector(points[1], 2), true, true);
                segments[i][0] = grid.To3DCoordinateSystem(intersect);
                segments[i - 1][1] = grid.To3DCoordinateSystem(intersect);
            }

            points = new Vector2d[3]
         {
                        grid.To2DCoordinateSystem(currentsegment[3]),
                        grid.To2DCoordinateSystem(currentsegment[2]),
                        grid.To2DCoordinateSystem(upiplane[3])
         };

            ang = VectorHelper.AngleBetween(points[1] - points[0], points[1] - points[2]);

            if (Math.Round(ang, 7) != Math.Round((Math.PI / 2), 7))
            {
                Vector2d intersect = Line.LineToLineIntersection(multiplyVector(points[1], 2), multiplyVector(points[2], 2), multiplyVector(points[0], 2), multiplyVector(points[1], 2), true, true);
                segments[i][3] = grid.To3DCoordinateSystem(intersect);
                segments[i - 1][2] = grid.To3DCoordinateSystem(intersect);
            }
            // perlast is carried backward, because the loop walks the segments from last to first.
            perlast = Misc.GetPerpendicular(currentsegment[1], currentsegment[2], width);

        }

        return segments;
    }

    /// <summary>
    /// Same logic as CreateEntity.
    /// </summary>
    public void CreateEntity_old()
    {
        if (DrawingEntity == null)
        {
            enn = new EntityGroup(this) { Tag = this, BoundingBox = GetBoundingBox() };

            SetHighLightedColors();

            Vector3d[][] pointsd = GetRebarPoints();

            enn.Enitites.Clear();

            for (int j = 0; j < pointsd.Length; j++)
            {
                Vector3d[] curvepoints = pointsd[j];
                Vector3d[][] array = CreateSegmentPoints(curvepoints);

                enn.Enitites.Add(new EntityGroup(this) { Tag = this, entity = new DrawableEntityRectangle(array) { LayerIndex = DrawingConstants.EntityRebarLayerOrder } });
                enn.Enitites.Add(new EntityGroup(this) { Tag = this, entity = new DrawableEntityPolyline(curvepoints) { LayerIndex = DrawingConstants.EntityCenterlineLayerOrder, linecolor = Color.Black, width = 1, lineThickness = DrawingConstants.EntityCenterlineLayerThickness } });
            }
        }
        else
        {

            Vector3d[][] pointsd = GetRebarPoints();
            DrawableEntityRectangle drawableEntityRectangle = new DrawableEntityRectangle(null);
            bool setlayerindex = false;
            enn.Enitites.Clear();
            drawableEntityRectangle.entity.Clear();
            for (int j = 0; j < pointsd.Length; j++)
            {
                Vector3d[] curvepoints = pointsd[j];
                Vector3d[][] array = CreateSegmentPoints(curvepoints);

                for (int i = 0; i < array.Length; i++)
                    drawableEntityRectangle.entity.Add(new Rect3f((Vector3f)array[i][0], (Vector3f)array[i][2]));
                if (!setlayerindex)
                {
                    setlayerindex = true;
                    drawableEntityRectangle.LayerIndex = DrawingConstants.EntityRebarLayerOrder;
                    enn.Enitites.Add(new EntityGroup(this) { Tag = this, entity = drawableEntityRectangle });
                }
                enn.Enitites.Add(new EntityGroup(this) { Tag = this, entity = new DrawableEntityPolyline(curvepoints) { LayerIndex = DrawingConstants.EntityCenterlineLayerOrder, linecolor = Color.Black, width = 1, lineThickness = DrawingConstants.EntityCenterlineLayerThickness } });

            }
        }
    }

    protected Solid GetPartialSolidModel(Vector3d[] points)
    {
        Rebar rebar = new Rebar();
        Solid solid = rebar.GetRebarGeometryRebar(points, d);
        return solid;
    }

    }
}
