using System.Linq;
using ZENTEZO.Structures.Details;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections
{
    public partial class ConctraintFeedBack
    {
        /// <summary>
        /// Sets a detail's constraints against the other connections on its members (a
        /// negative constraint: they do not move it).
        /// </summary>
        public NegativeConstraintSetter SetNegativeConstraintForOuterFrameConnections => new NegativeConstraintSetter(this);

        public class NegativeConstraintSetter
        {
            readonly ConctraintFeedBack feedback;

            public NegativeConstraintSetter(ConctraintFeedBack feedback)
            {
                this.feedback = feedback;
            }

            /// <summary>
            /// The detail recorded against each of its members as negatively constrained.
            /// </summary>
            public void SetConnectionConstraints(DetailLink link)
            {
                foreach (var frame in new[] { link.ParentElement, link.ParentElement2 }.OfType<Frame>().Distinct())
                    feedback.Add(link.Detail, frame, "NegativeConstraint");
            }
        }
    }
}
