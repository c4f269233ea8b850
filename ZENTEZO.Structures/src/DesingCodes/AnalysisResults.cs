using System;
using System.Collections.Generic;
using System.Linq;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Loads.LoadCombinations;
using ZENTEZO.FiniteElements.Solvers;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureElements.ShearWalls;

namespace ZENTEZO.Structures.DesingCodes
{
    /// <summary>
    /// The analysis results of a structure by case number (LoadCaseBase.X, Y, Z, Delta).
    /// </summary>
    public class StructureAnalysisResults
    {
        private readonly Structure yapı;

        public StructureAnalysisResults(Structure yapı)
        {
            this.yapı = yapı;
        }

        public CaseAnalysisResult this[int caseno] => new CaseAnalysisResult(yapı, caseno);
    }

    /// <summary>
    /// The results of one case, read from the support reactions of the structure's finite element
    /// model. Its views (post-processed, undeformed, superstructure, reactions) are the case
    /// result itself.
    /// </summary>
    public class CaseAnalysisResult
    {
        private readonly Structure yapı;

        public CaseAnalysisResult(Structure yapı, int caseno)
        {
            this.yapı = yapı;
            CaseNo = caseno;
        }

        public int CaseNo { get; }

        /// <summary>
        /// The case of the structure whose name starts with the number (102_EX for X).
        /// </summary>
        public LoadCase Case => yapı.LoadManager.LoadCases.OfType<LoadCase>().FirstOrDefault(c => c.Name != null && c.Name.StartsWith(CaseNo.ToString()));

        public CaseAnalysisResult PostProcessor => this;
        public CaseAnalysisResult UndeformedResult => this;
        public CaseAnalysisResult SuperStructureResult => this;
        public CaseAnalysisResult ReactionForce => this;

        public CaseAnalysisResult GetFirstSuperstructureResult() => this;

        public CaseAnalysisResult GetDisplacementResult(int caseno, Solver solver) => yapı.AnalysisResult[caseno];

        /// <summary>
        /// The support reaction (FX, FY, FZ) of a node by the case; zero where there is none.
        /// </summary>
        private Vector3d Reaction(NodeSt node)
        {
            var r = Case == null ? null : node.NodeFe?.GetReactionForces(Case);
            return r == null || r.Length < 3 ? Vector3d.Zero : new Vector3d(r[0], r[1], r[2]);
        }

        /// <summary>
        /// The base shear of the case, split by what carries it: columns, shear walls and the
        /// other surface elements.
        /// </summary>
        public BaseShearResult GetGlobalForceshear(ShearForceOptions2 options)
        {
            var result = new BaseShearResult();
            foreach (var node in yapı.StructuralBlockData.BuildingNodes.Where(n => n.IsZeminNode))
            {
                var r = Reaction(node);
                var shear = Math.Sqrt(r.X * r.X + r.Y * r.Y);
                var elements = node.StructureElements;
                if (elements.OfType<ShearWall>().Any()) result.Site5_Clearwall += shear;
                else if (elements.OfType<Frame>().Any()) result.Site1_Column += shear;
                else result.Site5_Quad += shear;
            }
            return result;
        }

        /// <summary>
        /// The support reaction of the element's supported node.
        /// </summary>
        public ForceResultNode GetNodeSupportResult(StructureElement element)
        {
            var node = yapı.StructuralBlockData.BuildingNodes.FirstOrDefault(n => n.IsZeminNode && n.StructureElements.Contains(element));
            return new ForceResultNode(node == null ? new PositionValue[0] : new[] { new PositionValue(node.NodeLocation, Reaction(node)) });
        }
    }

    /// <summary>
    /// Force values at positions.
    /// </summary>
    public class ForceResultNode
    {
        private readonly PositionValue[] values;

        public ForceResultNode(PositionValue[] values)
        {
            this.values = values;
        }

        /// <summary>
        /// The values seen from an offset.
        /// </summary>
        public ForceResultNode GetForceResultNodeByName(Vector3d offset) => new ForceResultNode(values.Select(v => new PositionValue(v.Position + offset, v.Vector3D)).ToArray());

        /// <summary>
        /// The values moved to the position.
        /// </summary>
        public IEnumerable<PositionValue> PositionDependent(Vector3d position) => values.Select(v => new PositionValue(position, v.Vector3D));
    }

    public class PositionValue
    {
        public PositionValue(Vector3d position, Vector3d value)
        {
            Position = position;
            Vector3D = value;
        }

        public Vector3d Position { get; }

        public Vector3d Vector3D { get; }
    }

    /// <summary>
    /// The base shear of a case by what carries it.
    /// </summary>
    public class BaseShearResult
    {
        public double Site1_Column, Site5_Clearwall, Site5_HybrideWall, Site5_Quad;
    }

    /// <summary>
    /// What a base shear sum takes in.
    /// </summary>
    public class ShearForceOptions2
    {
        public bool QuadsIncludeFModifier, QuadsOverModifier, AreaIntegration, ClearWallIntegral, CollumnIncludeFModifier,
            CollumnOverModifier, VerticalAnalitic, HasShearScaleModifier, ParapetAsColumn, GreenLabel, IncludeExMoment,
            IncludeTMoment, IncludeCompressMoment, SaccardModifier;
        public CrossAreaType CrossArea;
        public DisplacementType Displacement;
    }

    public enum CrossAreaType
    {
        MaxShear,
    }

    public enum DisplacementType
    {
        ZONLY,
    }
}
