/*
 * Declares an abstract flat shape with holes, built on ShapeBase and overriding its move
 * behaviour. It adds helpers to copy the surface and to find edges that connect to, or share a
 * position with, a given edge. Every body here returns null or does nothing: CreateCopy, both edge
 * lookups and MoveInfo yield null for any input, and Move ignores its CopyData. Each member is
 * marked NoInlining, so calls to it stay separate at run time.
 */
using ZENTEZO.Structures.StructureElements.Frames;
using System.Xml.Serialization;
using ZENTEZO.Structures.StructureElements.PartAssembly;
using System.Windows.Controls;
using CoreApi.AutoSaving;
using System.Windows.Media.Media3D;
using System.Windows.Controls.Primitives;
using System.Windows;
using System.Windows.Media.Animation;
using ZENTEZO.SolidL;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.CongruentFinders;
using System.Windows.Media.TextFormatting;
using ZENTEZO.Structures.Namings;
using ZENTEZO.Structures.Supportings;
using ZENTEZO.Structures.NodeElements;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Directions;
using ZENTEZO.Structures.CopyOperations;
using ZENTEZO.Structures.Constants;
using ZENTEZO.Structures.Algorithms;
using System.Runtime.CompilerServices;
using ZENTEZO.Structures.Mathematicl_String;
using ZENTEZO.Structures.Enums;
using System.Windows.Markup;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.Exceptions.ExceptionConnections;
using ZENTEZO.Structures.Usermakros;
using ZENTEZO.Structures.Exceptions.ExceptionSoilRetainer;
using ZENTEZO.Structures.Conditions;
using ZENTEZO.Structures.Exceptions.ExceptionShape;
using ZENTEZO.Structures.Buildings.SoilRetainers;
using ZENTEZO.Structures.Errors;
using ZENTEZO.Structures.ObjectElements;
using ZENTEZO.Structures.Boards;

namespace ZENTEZO.Structures.Shapes
{
    /// <summary>
    /// A flat object  with holes
    /// </summary>
    public abstract class SurfaceBase : ShapeBase
    {
        #region Methods
        /// <summary>
        /// Create a Copy of the surface
        /// </summary>
        /// <returns></returns>

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual SurfaceBase CreateCopy()
        {
            // Returns null, so a caller gets no copy from this class.
            return null;
        }

        /// <summary>
        /// find a connected edge in an edge array
        /// </summary>
        /// <param name="testedge">tested edge</param>
        /// <param name="others">edges to be tested </param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static EdgeBase FindConnectededge(EdgeBase testedge, params EdgeBase[] others)
        {
            // Static, so it works on any edges without a surface instance. Because the parameter
            // is params, callers may list edges one by one or pass an array, and null is returned
            // in every case.
            return null;
        }

        /// <summary>
        /// find the edge wich has the same Position
        /// </summary>
        /// <param name="testedge"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public EdgeBase FindSamePositionEdge(EdgeLine testedge)
        {
            // Returns null whatever edge is given, even one matching an edge of this surface.
            return null;
        }
        #endregion

        #region Properties

        /// <summary>
        /// Overrides ShapeBase's move info so that it reads null for every surface.
        /// </summary>
        public override MoveInfo MoveInfo
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
        }
        /// <summary>
        /// move surface
        /// </summary>
        /// <param name="data"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Move(CopyData data)
        {
        }
        #endregion
        /// <summary>
        /// Protected, so only derived surface types can construct one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected SurfaceBase()
        {
        }
    }
}
