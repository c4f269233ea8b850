using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Structures.Connections;

namespace ZENTEZO.Structures.StructureElements.Frames
{
    public partial class Frame
    {
        /// <summary>
        /// The acts the member's connections run before their secondary operations (cuts, welds).
        /// </summary>
        public FrameFeedBack SetFeedBack { get; } = new FrameFeedBack();
    }

    /// <summary>
    /// A member's list of connection feedbacks, each under a key (999999 unless given), which a
    /// connection on the member runs (records itself against the member in) before laying its
    /// cuts and welds.
    /// </summary>
    public class FrameFeedBack
    {
        private readonly List<KeyValuePair<int, ConctraintFeedBack>> acts = new List<KeyValuePair<int, ConctraintFeedBack>>();

        public IEnumerable<ConctraintFeedBack> BeforeSecondaryOperationActs => acts.Select(x => x.Value);

        public void AddBeforeSecondaryOperationAct(ConctraintFeedBack act, int key = 999999)
        {
            if (!acts.Any(x => x.Value == act))
                acts.Add(new KeyValuePair<int, ConctraintFeedBack>(key, act));
        }

        public void RemoveBeforeSecondaryOperationAct(int key)
        {
            acts.RemoveAll(x => x.Key == key);
        }
    }
}
