using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using MathNet.Numerics.LinearAlgebra;
using ZENTEZO.FiniteElements.Loads;
using ZENTEZO.FiniteElements.Loads.LoadCases;

namespace ZENTEZO.FiniteElements
{
    /// <summary>
    /// Traces entering and leaving a method of a class (with the arguments it was given) to the
    /// debug output; used as <c>using (new MethodLogger(...)) { ... }</c>.
    /// </summary>
    public sealed class MethodLogger : IDisposable
    {
        private readonly string classname;

        public MethodLogger(string classname, params object[] arguments)
        {
            this.classname = classname;
            Debug.WriteLine(string.Format("{0} > ({1})", classname, string.Join(", ", arguments.Select(x => x?.ToString() ?? "null"))));
        }

        public void Dispose()
        {
            Debug.WriteLine(string.Format("{0} <", classname));
        }
    }

    /// <summary>
    /// Checks the objects an element is built from; any one missing (null) is an error.
    /// </summary>
    public class WarningErrorLogger
    {
        public List<string> Errors { get; } = new List<string>();

        public WarningErrorLogger(params object[] items)
        {
            for (int i = 0; i < items.Length; i++)
            {
                if (items[i] == null)
                    Errors.Add(string.Format("Argument {0} is missing.", i + 1));
            }
        }

        public bool IsErrored
        {
            get { return Errors.Count > 0; }
        }
    }

    /// <summary>
    /// Raised when a <see cref="WarningErrorLogger"/> reports errors; the message lists them.
    /// </summary>
    public class WarningErrorException : Exception
    {
        public WarningErrorLogger Logger { get; }

        public WarningErrorException(string message, WarningErrorLogger logger)
            : base(message + Environment.NewLine + string.Join(Environment.NewLine, logger.Errors))
        {
            this.Logger = logger;
        }
    }

    /// <summary>
    /// Calculation constants.
    /// </summary>
    public static class Calculate
    {
        /// <summary>
        /// Radians in one degree.
        /// </summary>
        public const double Radian = Math.PI / 180.0;

        /// <summary>
        /// Gravitational acceleration (m/s²), turning weights into masses.
        /// </summary>
        public const double Gravity = 9.81;
    }

    /// <summary>
    /// Messages of the exceptions the finite elements raise.
    /// </summary>
    public static class ExceptionDefinitions
    {
        public const string LoadCaseResulst13 = "Response spectrum load cases have no displacement vector of their own; their results are combined from the modes.";
    }

    /// <summary>
    /// Stiffness state of the frame elements during an analysis, per element.
    /// </summary>
    public class TotalAnalysisState
    {
        public Dictionary<FrameFE, FrameStateStiffnes> FrameSectionStatedict { get; } = new Dictionary<FrameFE, FrameStateStiffnes>();
    }

    /// <summary>
    /// End modifiers of a frame element: buckling releases and the transformation (6 x 6) from the
    /// end nodes to the graphic (offset) end points.
    /// </summary>
    public partial class MemberEndModifiers
    {
        public MemberEndModifiers()
        {
        }

        public bool ReleasesBucklingY { get; set; }

        public bool ReleasesBucklingZ { get; set; }

        public Matrix<double> TransformationAtEnds { get; set; } = Matrix<double>.Build.DenseIdentity(6);
    }

    /// <summary>
    /// Decides whether a load is to be taken for a load case type.
    /// </summary>
    public static class LoadValidator
    {
        /// <summary>
        /// A load is valid for a case type when it belongs to a case of that type.
        /// </summary>
        public static bool IsValid(FrameAxis axis, Load load, LoadCaseType casetype)
        {
            return load.LoadPattern != null && load.LoadPattern.CaseType == casetype;
        }
    }
}

namespace ZENTEZO.FiniteElements
{
    using ZENTEZO.Graphics;

    /// <summary>
    /// Settings of the structure the finite elements are made for.
    /// </summary>
    public static class StructuralSettings
    {
        /// <summary>
        /// Axes of the building: X and Y horizontal, Z up (the global axes unless set).
        /// </summary>
        public static BuildingAxes BulidingAxis { get; set; } = new BuildingAxes();
    }

    public class BuildingAxes
    {
        public Vector3d X = Vector3d.XAxis;
        public Vector3d Y = Vector3d.YAxis;
        public Vector3d Z = Vector3d.ZAxis;
    }
}
