/*
 * A partial class exposing an update flag and an update counter; as written, RequireReUpdate reads
 * true, UpdateNumber reads 0, and anything assigned to either is discarded.
 */
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Details;


namespace ZENTEZO.Structures.Connections
{
    public partial class ConctraintFeedBack
    {
        bool requireReUpdate;
        int updatenumber;
        public bool RequireReUpdate
        {
            get
            {
                return true;

            }
            set
            {
            }
        }

        public int UpdateNumber
        {
            get
            {
                return 0;
            }
            set
            {
            }
        }
    }
}
