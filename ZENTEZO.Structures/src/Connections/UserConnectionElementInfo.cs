using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.StructureElements;

namespace ZENTEZO.Structures.Connections
{
    /// <summary>
    /// Kullanıcın kendisi eleman ekleyebileceği kısmı temsil etmektedir.
    /// sonu planate bitmektedir
    /// coklu dahil edebilr
    /// 
    /// </summary>
    public class UserConnectionElementInfo
    {
        /// <summary>
        /// bağlantıya katılacak olan elemnet
        /// </summary>
        public StructureElement Element { get; set; }

        /// <summary>
        /// Admin tarafından oluşturulan connection sınıfları koduna bakarak mantığı anlaya bilir
        /// </summary>
        string elementusertag;
        /// <summary>
        /// Always returns null and drops assigned values, so no tag survives a round trip.
        /// </summary>
        public string ElementUserTag{get{return null;}set{}}

    }
}
