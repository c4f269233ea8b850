using ZENTEZO.Graphics;

namespace SectionDesigner.GroupSections
{
    public abstract partial class SteelGroupSection
    {
        /// <summary>
        /// Start and end of the line the parts are laid out from; CreateBaseLine puts it through
        /// the origin along x.
        /// </summary>
        public Vector2d BaseLineStart { get; protected set; }

        public Vector2d BaseLineEnd { get; protected set; }

        /// <summary>
        /// Lays the base line through the origin along x (one unit long) before the parts are
        /// placed on it.
        /// </summary>
        /// <summary>
        /// The build-up parameter of each part, in part order.
        /// </summary>
        public virtual BuildUpSectionParameter[] BuildUpSectionParameters => parts.ConvertAll(p => p.BuildUpParameter).ToArray();

        protected void CreateBaseLine()
        {
            BaseLineStart = new Vector2d(0, 0);
            BaseLineEnd = new Vector2d(1, 0);
        }
    }
}
