/*
 * Declares the abstract members every concrete edge type must supply: its start, end and full
 * point list, a copy of itself, a same-position test, and a matrix transform of its points.
 */
using CoreApi.AutoSaving;
using ZENTEZO.Graphics;
using ZENTEZO.Graphics.Curves;
using ZENTEZO.Graphics.Drawing.Entities;
using ZENTEZO.Structures.CopyOperations;
using ZENTEZO.Structures.FrameArray;
using ZENTEZO.Structures.Updaters;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ZENTEZO.Structures.Shapes
{
    // Members the subclasses of EdgeBase override (their overrides name them), declared here.
    public abstract partial class EdgeBase
    {
        protected abstract void TransformPoints(MatrixDG matrix);

        public abstract bool IsSamePosition(EdgeBase other);

        public abstract EdgeBase CreateCopy();

        public abstract ShapePoint GetEndPoint();

        /// <summary>
        /// IsConnected compares this start point and GetEndPoint against the other edge's two ends,
        /// so both must return the edge's actual end points.
        /// </summary>
        public abstract ShapePoint GetStartPoint();

        public abstract ShapePoint[] GetEdgePoints();

    }
}
