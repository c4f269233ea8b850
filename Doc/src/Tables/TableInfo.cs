/*
 * Pairs a table caption with its rows as an object array, so any row type fits. ToString returns
 * the caption, and the second constructor also keeps grouping names.
 */
namespace Doc.Tables
{
    public class TableInfo
    {
        public TableInfo(string header, object[] datas)
        {
            Header = header;
            Data = datas;

        }
        public TableInfo(string header, object[] datas,string[] groupnames):this( header,  datas)
        {
            Groupingnames = groupnames;
        }
        public override string ToString()
        {
            return Header;

        }
        public string Header;
        public object[] Data;
        public string[] Groupingnames;
        public string[] SumNames;
    }
}
