using System;
using System.Linq;
using SectionDesigner;
using ZENTEZO.FiniteElements;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.StructureElements.Frames;
using FeFrameResult = ZENTEZO.FiniteElements.Results.FrameResult;

namespace Designer.EarthQuake.Braces
{
    /// <summary>
    /// A frame's forces under all the load cases of the FE model, read along its length: the
    /// axial force N (index 0) and the bending moments (indexes 4 and 5) of each result.
    /// </summary>
    public class FrameResult
    {
        private readonly FeFrameResult[] results;

        public FrameResult(Frame frame, FeFrameResult[] results)
        {
            Frame = frame;
            this.results = results;
        }

        public Frame Frame { get; }

        private double Max(Func<ZENTEZO.Numerics.LinearAlgebra.Vector, double> value) =>
            results.SelectMany(r => r.CalculateForcesMultiPoint(0.1, out _)).Select(value).DefaultIfEmpty(0).Max();

        /// <summary>
        /// The largest bending moment, about either axis.
        /// </summary>
        public double GetMaxMfinal() => Max(f => Math.Max(Math.Abs(f[4]), Math.Abs(f[5])));

        /// <summary>
        /// The largest shear at the relative distance (0 the start, 1 the end), of either axis.
        /// </summary>
        public double GetMaxAbsV(double relativedistance) =>
            results.Select(r => r.CalculateForceAtRelativeDistance(relativedistance)).Select(f => Math.Max(Math.Abs(f[1]), Math.Abs(f[2]))).DefaultIfEmpty(0).Max();

        /// <summary>
        /// The largest axial force.
        /// </summary>
        public double GetMaxAbsNm() => Max(f => Math.Abs(f[0]));
    }

    /// <summary>
    /// The FE model of a structure as the brace groups read it: each frame's results under the
    /// model's load cases.
    /// </summary>
    public class FiniteElementModelSystem
    {
        public FiniteElementModelSystem(FeStructure model)
        {
            Model = model;
        }

        public FeStructure Model { get; }

        /// <summary>
        /// The results of the frame (its elements, the member split at the nodes on it) under
        /// every load case of the model.
        /// </summary>
        public FrameResult GetOnlyFrameResult(Frame frame)
        {
            var group = Model.grouplist.OfType<ZENTEZO.FiniteElements.Groups.FrameGroup>().First(g => g.PhysicalElement == frame);
            return new FrameResult(frame, Model.LoadCases.OfType<LoadCase>().Select(c => (FeFrameResult)new ZENTEZO.FiniteElements.Results.FrameResultGroup(group, c)).ToArray());
        }

        /// <summary>
        /// The model's load cases the results are read under; null when the model has none.
        /// </summary>
        public LoadCase[] GetQuailtyResults()
        {
            var cases = Model.LoadCases.OfType<LoadCase>().ToArray();
            return cases.Length == 0 ? null : cases;
        }

        public FrameResult GetQuailtyResult(Frame frame) => GetOnlyFrameResult(frame);
    }

    /// <summary>
    /// The FE model of a structure, its frames' material and section, and the plastic axial
    /// capacity Npl = Fy A of a section.
    /// </summary>
    public static class FrameResultMembers
    {
        extension(Structure structure)
        {
            public FiniteElementModelSystem GetFEMModel() => new FiniteElementModelSystem(structure.LastFEyapı);
        }

        extension(Frame frame)
        {
            public FrameMaterial ComponentMaterial => frame.Material;

            public GeometricSection GetSectionOrDefault() => frame.Section;
        }

        extension(FrameMaterial material)
        {
            public double GetNpl(GeometricSection section) => material.Fy * section.GetSectionProperties().A;
        }
    }

    /// <summary>
    /// The section values of a brace profile: area, moments of inertia, torsion and warping
    /// constants, and the elastic and plastic moduli about X and Y.
    /// </summary>
    public class BraceProfile
    {
        public BraceProfile(GeometricSection section)
        {
            var properties = section.GetSectionProperties();
            A = properties.A;
            Ix = properties.Ix;
            Iy = properties.Iy;
            J = properties.J;
            WElastic = new AxisValues
            {
                X = properties.Ix / Math.Max(Math.Abs(properties.eymin), Math.Abs(properties.eymax)),
                Y = properties.Iy / Math.Max(Math.Abs(properties.ezmin), Math.Abs(properties.ezmax))
            };
            WPlastic = new AxisValues { X = section.Z33, Y = section.Z22 };
        }

        public double A { get; }
        public double Ix { get; }
        public double Iy { get; }
        public double J { get; }
        public double Iw { get; set; }
        public AxisValues WElastic { get; }
        public AxisValues WPlastic { get; }
    }

    public class AxisValues
    {
        public double? X { get; set; }
        public double? Y { get; set; }
    }
}
