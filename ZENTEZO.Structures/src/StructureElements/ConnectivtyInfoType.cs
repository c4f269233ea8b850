namespace ZENTEZO.Structures.StructureElements
{
    /// <summary>
    /// Values of ConnectivtyInfoType as the code names them.
    /// </summary>
    public enum ConnectivtyInfoType
    {
        BoundBox,
        ConnectPartSolid,
    }
}
