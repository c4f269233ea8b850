namespace ZENTEZO.FiniteElements.Loads.LoadCases
{
    /// <summary>
    /// The resultant of a code's equivalent seismic loads: the base shears and the extra top
    /// forces of its X and Y cases.
    /// </summary>
    public class LoadCaseSeismic : LoadCaseStatic
    {
        public double BaseShearX, BaseShearY, TopForceX, TopForceY;

        public LoadCaseSeismic(string name) : base(name)
        {
            CaseType = LoadCaseType.Quake;
        }
    }
}
