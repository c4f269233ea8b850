/*
 * Holds plate state (corner info, thickness and material) and works out the area enclosed by
 * PlatePoints.
 */
using System;
using System.Linq;
using ZENTEZO.Structures.Connections.ConnectionParts.PlatesBase;
using System.ComponentModel;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Models;
using ZENTEZO.Structures.Materials;
using SectionDesigner.SectionRegions;
using System.Xml.Serialization;
using ZENTEZO.Structures.StructureElements.Frames;
using System.Data;
using ZENTEZO.Structures.CopyOperations;
using ZENTEZO.Structures.Namings;
using SectionDesigner;
using ZENTEZO.SolidL;
using CoreApi.Alingment;
using ZENTEZO.Structures.FrameSections.SingleSections;
using ZENTEZO.Numerics;
namespace ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;

public partial class PartPlate : Part, IContainModel, IMoveObject
{
    internal CornerInfoNew[] CornerInfosNew;


    internal float thickness;

    private FrameSteelMaterial platematerial;

    public double GetArea()
    {
        // The outline's area (shoelace formula), in mm².
        var points = PlatePoints;
        // An outline that is missing or has fewer than three points encloses nothing, so its area
        // is 0.
        if (points == null || points.Length < 3)
            return 0;
        double area = 0;
        for (int i = 0; i < points.Length; i++)
        {
            var a = points[i];
            // The modulo wraps the last point back to the first, closing the polygon.
            var b = points[(i + 1) % points.Length];
            area += a.x * b.y - b.x * a.y;
        }
        // Abs makes the result the same for clockwise and anticlockwise order. For the square
        // (0,0),(10,0),(10,10),(0,10), the terms are 0, 100, 100 and 0, the sum is 200, and the
        // area is 100.
        return Math.Abs(area) / 2;
    }

    public Vector3d CalculateMassCenter()
    {


        // Returns the zero vector.
        return default;
    }
}
