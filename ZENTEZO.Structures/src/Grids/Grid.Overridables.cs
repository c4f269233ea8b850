using ZENTEZO.Graphics;
using ZENTEZO.Structures.CopyOperations;
using ZENTEZO.Structures.Grids;
using ZENTEZO.Structures.Usermakros;
using System;
using System.Windows;

namespace ZENTEZO.Structures.Grids
{
    // Members the subclasses of Grid override (their overrides name them), declared here.
    public abstract partial class Grid
    {
        public abstract Vector2d? Intersect(Grid grid);

        public abstract Vector2d? IntersectInfinite(Grid grid);
    }
}
