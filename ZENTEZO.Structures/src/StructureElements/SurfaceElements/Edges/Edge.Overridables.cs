/*
 * Declares the end locations each edge type must supply and the point lists it may supply. The
 * base point methods return null, which CalculateLength treats as a straight run from
 * StartLocation to EndLocation.
 */
using ZENTEZO.Graphics.Drawing.Entities;
using CoreApi.AutoSaving;
using Drawing.Entities;
using FeMesher;
using ZENTEZO.Structures.ElementConnectors;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureElements.SurfaceElements;
using ZENTEZO.SolidL.Curves;
using ZENTEZO.SolidL.Surfaces;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.CopyOperations;
using System.Drawing;
using System.Runtime.CompilerServices;
using ZENTEZO.FiniteElements;

namespace ZENTEZO.Structures.StructureElements.SurfaceElements.Edges
{
    // Members the subclasses of Edge override (their overrides name them), declared here.
    public abstract partial class Edge
    {
        /// <summary>
        /// CreateEdgeStartAndNode places a newly created end node here, and
        /// CalculateStartEndDirection measures from StartLocation to it.
        /// </summary>
        public abstract Vector3d EndLocation { get; }

        public abstract Vector3d StartLocation { get; }

        public virtual Vector3d[] GetEdgePoints() { return default; }

        public virtual Vector3d[] GetEdgePoints(MeshCreateInfo info) { return default; }
    }
}
