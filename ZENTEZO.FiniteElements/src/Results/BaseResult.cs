using ZENTEZO.FiniteElements.Loads;

namespace ZENTEZO.FiniteElements.Results
{
    /// <summary>
    /// What a group's load became on one of its elements.
    /// </summary>
    public abstract class BaseResult
    {
    }

    /// <summary>
    /// The self-weight load a shell of a group took, with the scale it was made with.
    /// </summary>
    public class ResultShellSelfWeight : BaseResult
    {
        public ShellFE Shell { get; }
        public LoadTek Load { get; }
        public float Scale { get; }

        public ResultShellSelfWeight(ShellFE shell, LoadTek load, float scale)
        {
            Shell = shell;
            Load = load;
            Scale = scale;
        }
    }
}

namespace ZENTEZO.FiniteElements.Loads
{
    using ZENTEZO.FiniteElements.Results;

    /// <summary>
    /// A group's load as the loads it became on the group's elements.
    /// </summary>
    public class ResultLoad : LoadTek
    {
        public BaseResult[] Results { get; }

        public ResultLoad(BaseResult[] results)
        {
            Results = results;
        }
    }
}
