/*
 * Declares a virtual GetSurfaceArea on the floor that takes a SurfaceAreaOption. It returns the
 * default double, 0, unless a subclass overrides it.
 */
using ZENTEZO.Graphics.Drawing.Entities;
using ZENTEZO.Graphics.Drawing.Entities.SurfaceEntities;
using Drawing.Entities;
using FeMesher;
using Microsoft.Win32;
using ZENTEZO.FiniteElements;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using ZENTEZO.FiniteElements.Groups;
using ZENTEZO.FiniteElements.Loads;
using ZENTEZO.FiniteElements.Shapes;
using ZENTEZO.FiniteElements.Solvers;
using ZENTEZO.Graphics;
using ZENTEZO.Numerics;
using ZENTEZO.SolidL;
using ZENTEZO.SolidL.Curves;
using ZENTEZO.SolidL.Surfaces;
using ZENTEZO.Structures.ConcreteRebar;
using ZENTEZO.Structures.ConcreteRebar.ConcreteInfos;
using ZENTEZO.Structures.ConcreteRebar.RebarInfos;
using ZENTEZO.Structures.CopyOperations;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.Namings;
using ZENTEZO.Structures.StructureElements.Foundation;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureElements.SurfaceElements;
using ZENTEZO.Structures.StructureGroups;
using ZENTEZO.Structures.StructureGroups.FormWorks;
using Wire = ZENTEZO.Structures.StructureElements.SurfaceElements.Wire;

namespace ZENTEZO.Structures.StructureElements.Floors
{
    // Members the subclasses of Floor override (their overrides name them), declared here.
    public abstract partial class Floor
    {
        /// <summary>
        /// The method has a body, so subclasses need not override it. A floor type without an
        /// override reports an area of 0 for every option, and a sum of areas over several floors
        /// gets nothing from that floor.
        /// </summary>
        public virtual double GetSurfaceArea(SurfaceAreaOption option) { return default; }
    }
}
