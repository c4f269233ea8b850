using System.Linq;
using ZENTEZO.Structures.DataBases;

namespace ZENTEZO.Structures.Saving
{
    public partial class StringDataWriter
    {
        /// <summary>
        /// The filter's choices as the reader takes them: for frames, sheetings, floors and files
        /// in turn, the indices that are on, joined by '_', the four lists joined by '-'.
        /// </summary>
        void WriteFilterData(SectionFilter filter)
        {
            string On(bool[] values) => values == null ? string.Empty : string.Join("_", values.Select((v, i) => v ? i.ToString() : null).Where(x => x != null));
            Write(string.Join("-", On(filter.ArrayOfFrames), On(filter.ArrayOfSheetings), On(filter.ArrayOfFloors), On(filter.ArrayOfFiles)));
        }
    }
}
