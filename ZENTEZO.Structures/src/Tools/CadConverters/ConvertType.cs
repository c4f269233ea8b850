namespace ZENTEZO.Structures.Tools.CadConverters
{
    /// <summary>
    /// Values of ConvertType as the code names them.
    /// </summary>
    public enum ConvertType
    {
        SagMember,
        TetaKesme,
        AllPlaneCut,
    }
}
