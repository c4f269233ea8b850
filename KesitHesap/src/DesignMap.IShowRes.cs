using nDocument;

namespace KesitHesap
{
    public partial class DesignMap
    {
        /// <summary>
        /// A design item (member, floor, foundation, connection) that writes its results into a
        /// document.
        /// </summary>
        public interface IShowRes
        {
            void ShowRes(DocBase dbase);
        }
    }
}
