using System;
using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Structures.DesingCodes.FrameDesignInfos;
using ZENTEZO.Structures.DesingCodes.LocalChecks;
using ZENTEZO.Structures.FrameSections.SingleSections;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.DesingCodes.AiscBases
{
    /// <summary>
    /// A column of the AISC 360-16 result table (SteelFrameResultContainer.CalculateAisc): its
    /// place among its parent's columns is its place in each location result's values. A design
    /// result given to it is the location's value; anything else (the section, a check
    /// container, the location) is the location's input for it.
    /// </summary>
    public class CodeLibResultHeaderBase
    {
        internal List<CodeLibResultHeaderBase> children = new List<CodeLibResultHeaderBase>();

        public int Index { get; private set; }

        public CodeLibResultHeaderBase[] ChildHeaders => children.ToArray();

        public void AddChild(CodeLibResultHeaderBase header)
        {
            header.Index = children.Count;
            children.Add(header);
        }

        /// <summary>
        /// Gives the location result its own copy of each column, with empty values.
        /// </summary>
        public void AddChildsTo(SteelFrameAiscTestLocationResult result)
        {
            result.ChildHeaders = children.Select(h => h.Copy()).ToArray();
            result.ChildValues = new DesignResult[children.Count];
            result.ChildInputs = new object[children.Count];
        }

        protected virtual CodeLibResultHeaderBase Copy() => (CodeLibResultHeaderBase)MemberwiseClone();

        public void SetValue(object result, object value)
        {
            var location = (SteelFrameAiscTestLocationResult)result;
            if (value is DesignResult design)
                location.ChildValues[Index] = design;
            else
                location.ChildInputs[Index] = value;
        }

        /// <summary>
        /// The capacities the column reports; none for a column of values only.
        /// </summary>
        public virtual LocationCheckBase[] Capacities => null;

        public IEnumerable<LocationCheckBase> CapacityHeaders => Capacities;
    }

    public interface ICodeLibCheckBase
    {
        void SetContainer(Frame frame);

        void SetValue(object target, object value);

        double UnityRatio { get; }
    }

    /// <summary>
    /// A column that reports a code check: its capacities and the part of a location's design
    /// result (SteelCombineForces) it reads.
    /// </summary>
    public interface IResultHeaderCodeLib : ICodeLibCheckBase
    {
        LocationCheckBase[] Capacities { get; }

        DesignResult GetDesingResult(DesignResult result);

        DesignResult[] GetDesingResults(DesignResult[] results);
    }

    /// <summary>
    /// A column whose check runs over a length of the member at the location's section.
    /// </summary>
    public interface IResultHeaderAbstract
    {
        double GetBucklingLength(SectionInfo section);
    }

    /// <summary>
    /// One capacity of a check column: the design result part that governs it (its ratio of the
    /// demand to the available strength) for the frame it belongs to.
    /// </summary>
    public class LocationCheckBase : ICodeLibCheckBase
    {
        public LocationCheckBase(string name, Type unitychecktype)
        {
            Name = name;
            UnityCheckType = unitychecktype;
        }

        public string Name { get; }

        public int Index { get; set; }

        /// <summary>
        /// The design result type of the check, made for a location that has none yet.
        /// </summary>
        public Type UnityCheckType { get; }

        public Frame Frame { get; private set; }

        public DesignResultPart Part { get; private set; }

        public double UnityRatio => Part?.SafeFactor ?? 0;

        public float OriginalCapacityRatio => (float)UnityRatio;

        public Tuple<string, int> GetPath() => Tuple.Create(Name, Index);

        public void SetContainer(Frame frame) => Frame = frame;

        public void SetValue(object target, object value) => Part = (DesignResultPart)value;

        public LocationCheckBase Copy() => (LocationCheckBase)MemberwiseClone();
    }

    public abstract class UnityCheckHeader : CodeLibResultHeaderBase, IResultHeaderCodeLib
    {
        private LocationCheckBase[] capacities;

        protected UnityCheckHeader(string name, Type unitychecktype)
        {
            capacities = new[] { new LocationCheckBase(name, unitychecktype) };
        }

        public override LocationCheckBase[] Capacities => capacities;

        public abstract DesignResult GetDesingResult(DesignResult result);

        public DesignResult[] GetDesingResults(DesignResult[] results) => results.Select(GetDesingResult).ToArray();

        public void SetContainer(Frame frame)
        {
            foreach (var capacity in capacities)
                capacity.SetContainer(frame);
        }

        public double UnityRatio => capacities.Max(c => c.UnityRatio);

        protected override CodeLibResultHeaderBase Copy()
        {
            var copy = (UnityCheckHeader)base.Copy();
            copy.capacities = capacities.Select(c => c.Copy()).ToArray();
            return copy;
        }
    }

    /// <summary>
    /// The location's unity check: axial force and flexure together (H1.1).
    /// </summary>
    public class UnityCheckTestLocationHeader : UnityCheckHeader
    {
        public UnityCheckTestLocationHeader() : base("H1", typeof(SteelCombineForces)) { }

        public override DesignResult GetDesingResult(DesignResult result) => result;
    }

    public class UnityCheckAxialHeader : UnityCheckHeader
    {
        public UnityCheckAxialHeader() : base("Pn", typeof(SteelFrameCompressionAiscBase)) { }

        public override DesignResult GetDesingResult(DesignResult result) => ((SteelCombineForces)result).Axial;
    }

    public class UnityCheckFlexXHeader : UnityCheckHeader
    {
        public UnityCheckFlexXHeader() : base("Mnx", typeof(SteelFrameBendingAiscBase)) { }

        public override DesignResult GetDesingResult(DesignResult result) => ((SteelCombineForces)result).BendingX;
    }

    public class UnityCheckFlexYHeader : UnityCheckHeader
    {
        public UnityCheckFlexYHeader() : base("Mny", typeof(SteelFrameBendingAiscBase)) { }

        public override DesignResult GetDesingResult(DesignResult result) => ((SteelCombineForces)result).BendingY;
    }

    public class UnityCheckShearHeader : UnityCheckHeader
    {
        public UnityCheckShearHeader() : base("Vn", typeof(SteelFrameShearAiscBase)) { }

        public override DesignResult GetDesingResult(DesignResult result) => ((SteelCombineForces)result).Shear;
    }

    /// <summary>
    /// Lateral-torsional buckling: over the member's unbraced length.
    /// </summary>
    public class CheckLtbBmomentHeader : CodeLibResultHeaderBase, IResultHeaderAbstract
    {
        public double GetBucklingLength(SectionInfo section) => section.Frame.Length;
    }

    /// <summary>
    /// Flange local buckling: over the compression flange's outstand (b / 2 of an I section).
    /// </summary>
    public class CheckFlbBMomentHeader : CodeLibResultHeaderBase, IResultHeaderAbstract
    {
        public double GetBucklingLength(SectionInfo section) => section.GeometricSection is WideFlangeSection w ? w.b / 2 : 0;
    }

    /// <summary>
    /// The critical stress column of a check (its type).
    /// </summary>
    public class FcrFlb : FlbBMoment
    {
        public FcrFlb(Type checktype) { CheckType = checktype; }

        public Type CheckType { get; }
    }

    public class FcrLtb : LtbBMoment
    {
        public FcrLtb(Type checktype) { CheckType = checktype; }

        public Type CheckType { get; }
    }

    /// <summary>
    /// A limit a check's ratio is held to.
    /// </summary>
    public class ConstantCriteria
    {
        public ConstantCriteria(double value) { Value = value; }

        public double Value { get; }
    }

    /// <summary>
    /// The values a location's flexure and shear checks run with: the section, the member and
    /// the lengths of its lateral-torsional and flange buckling.
    /// </summary>
    public class UnityCheckContainerTest
    {
        public UnityCheckContainerTest(float location, SectionInfo section, Frame frame, double ltb, double flb)
        {
            Location = location;
            Section = section;
            Frame = frame;
            LtbLength = ltb;
            FlbLength = flb;
        }

        public float Location { get; }
        public SectionInfo Section { get; }
        public Frame Frame { get; }
        public double LtbLength { get; }
        public double FlbLength { get; }
    }

    /// <summary>
    /// An out-of-plane buckling check of a column at a location, held to its criterion.
    /// </summary>
    public class UutOfPlaneInstability
    {
        public UutOfPlaneInstability(CodeLibResultHeaderBase header, float location, ConstantCriteria criteria, Frame frame)
        {
            Header = header;
            Location = location;
            Criteria = criteria;
            Frame = frame;
        }

        public CodeLibResultHeaderBase Header { get; }
        public float Location { get; }
        public ConstantCriteria Criteria { get; }
        public Frame Frame { get; }
    }

    /// <summary>
    /// The header of one run of the AISC 360-16 checks; its columns are its parent's.
    /// </summary>
    public class SteelFrameAISC360_16TestHeader : CodeLibResultHeaderBase
    {
        public SteelFrameAISC360_16TestHeader(SteelFrameAISC360_16TestHeader parent)
        {
            if (parent != null)
                parent.children = children;
        }
    }

    /// <summary>
    /// The table of a member's AISC 360-16 checks; Section_values are the relative locations of
    /// its rows (start, middle, end).
    /// </summary>
    public class SteelFrameAISC360_16TestHeaders : SteelFrameAISC360_16TestHeader
    {
        public SteelFrameAISC360_16TestHeaders() : base(null) { }

        public float[] Section_values { get; } = { 0, 0.5f, 1 };
    }

    /// <summary>
    /// A case worked out by the AISC checks themselves (not read from another code's results).
    /// </summary>
    public class AnalysisCase_NativeAIsc : DesignResultCase
    {
        public FiniteElements.Loads.LoadCombinations.LoadCombination Combination;
    }
}

namespace ZENTEZO.Structures.DesingCodes.LocalChecks
{
    /// <summary>
    /// The flange local buckling column: its ratio is held to the unity limit.
    /// </summary>
    public class FlbBMoment : AiscBases.CodeLibResultHeaderBase
    {
        public object Creteria { get; } = new AiscBases.ConstantCriteria(1);
    }

    public class LtbBMoment : AiscBases.CodeLibResultHeaderBase
    {
        public object Creteria { get; } = new AiscBases.ConstantCriteria(1);
    }
}
