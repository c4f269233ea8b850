/*
 * Declares the FeedBackValueType enumeration of eleven named values with no explicit numbers.
 */
namespace ZENTEZO.Structures.Connections.Truses
{
    /// <summary>
    /// Values of FeedBackValueType as the code names them.
    /// </summary>
    public enum FeedBackValueType
    {
        /// <summary>
        /// Unassigned members number from 0 in declaration order, so this one is 0 and the last is
        /// 10. Inserting or reordering members renumbers every member after the change.
        /// </summary>
        TrussConcreteColumnConnectionSection,
        TwoTopTrussColumnConnectionSection,
        TwoTopTrussColumnConnectionWProfile,
        TwoTopTrussColumnConnectiontwb01,
        TwoTopTrussColumnConnectiontwb02,
        TwoTopTrussColumnConnectionsb01,
        TwoTopTrussColumnConnectionsb02,
        /// <summary>
        /// The four DT members come after the seven above, so they hold the values 7 to 10.
        /// </summary>
        DTConnectionIsVisibleFrontGusset,
        DTConnectionIsVisibleBackGusset,
        DTConnectionIsVisibleBackGussetPlate1,
        DTConnectionIsVisibleBackGussetPlate2,
    }
}
