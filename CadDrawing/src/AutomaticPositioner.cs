using ZENTEZO.Graphics;

namespace CadDrawing.AutomaticPositioner
{
    /// <summary>
    /// A candidate place for a part's mark: the point on the part the leader starts from and the
    /// point the label goes to.
    /// </summary>
    public class MarkLocationTest
    {
        public Vector2d PartPoint;
        public Vector2d LabelPoint;

        public MarkLocationTest(Vector2d partpoint, Vector2d labelpoint)
        {
            PartPoint = partpoint;
            LabelPoint = labelpoint;
        }
    }
}
