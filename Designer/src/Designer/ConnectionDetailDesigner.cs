using System.Linq;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.DesingCodes;
using ZENTEZO.Structures.StructureElements.Frames;

namespace Designer
{
    /// <summary>
    /// The design of one connection detail by a code designer: it is designed under the code's
    /// combinations, and the last design that passed is kept to fall back on.
    /// </summary>
    public class ConnectionDetailDesigner : DetailBetam
    {
        public ConnectionDetailDesigner(DetailBase detail, CodeDesignerBase code) : base(detail)
        {
            Code = code;
        }

        public CodeDesignerBase Code { get; }

        /// <summary>
        /// The designer of the girder the detail connects, when it is one of the code's beams.
        /// </summary>
        public SteelFrameDesigner DesignPrimerGirderForConnection { get; set; }

        public bool Calculate_rz { get; set; }

        /// <summary>
        /// The last design of the detail that passed its checks.
        /// </summary>
        public DesignResultContainer Pre_Designer { get; private set; }

        /// <summary>
        /// The frame the detail hangs on: the first frame it connects.
        /// </summary>
        public Frame PrimaryMember => Detail.ConnectionStructureElements.OfType<Frame>().FirstOrDefault();

        /// <summary>
        /// The primary member's start (end) is free to turn about its major axis.
        /// </summary>
        public bool PrimaryMemberStartHingly => PrimaryMember?.Start_Release?.R3 == 0;

        public bool PrimaryMemberEndHingly => PrimaryMember?.End_Release?.R3 == 0;

        /// <summary>
        /// Designs the detail under the code's design combinations: each connector (and part) starts
        /// as not designed, ConnectionCalculator designs those its members' forces reach, and the detail's
        /// design is kept to fall back on when it passes.
        /// </summary>
        public void Calculate()
        {
            foreach (var element in Detail.Elements)
            {
                element.Calculator = new Steel.Connections.DefaultConnectionElementDesigner(element.Connector);
                element.DesignReport = null;
            }
            Detail.PartReports.Clear();
            Steel.Connections.ConnectionDesigners.ConnectionCalculator.CalculateConnection(Detail, Code.GetDesignCombinations() ?? []);
            if (Check())
                Pre_Designer = Detail.DesignResult;
        }

        public bool Check() => Detail.DesignResult != null && Detail.DesignResult.IsYeterli;

        /// <summary>
        /// Puts back the last design that passed, if there is one.
        /// </summary>
        public void Calculate_Safe()
        {
            if (Pre_Designer != null)
                Detail.DesignResult = Pre_Designer;
        }

        /// <summary>
        /// The detail's current design, null until it is designed.
        /// </summary>
        public DesignResultContainer Design_I_Link() => Detail.DesignResult;
    }

    /// <summary>
    /// The design of a connection detail by Eurocode 3: the beam it carries (its secondary
    /// member) and whether its primary member was found safe.
    /// </summary>
    public class Ec3Detail : ConnectionDetailDesigner
    {
        public Ec3Detail(DetailBase detail, CodeDesignerBase code) : base(detail, code)
        {
        }

        /// <summary>
        /// The id of the first beam the detail connects.
        /// </summary>
        public int SecondaryMemberId => Detail.ConnectionStructureElements.OfType<Beam>().Select(b => b.IdNum).FirstOrDefault();

        public bool PrimaryMemberIsSafe { get; set; }
    }
}
