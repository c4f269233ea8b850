namespace Designer.Steel.Connections;

using System.Runtime.CompilerServices;
using ZENTEZO.FiniteElements.Loads.LoadCombinations;

/// <summary>
/// The effect of a combination on the member whose connection is being designed; the force
/// calculation of a connection sets it from the sign of the member's axial force.
/// </summary>
public static class LoadCombinationMemberEffect
{
    private static readonly ConditionalWeakTable<LoadCombination, StrongBox<MemberEffect>> effects = new();

    extension(LoadCombination combination)
    {
        public MemberEffect MemberEffect
        {
            get => effects.GetValue(combination, c => new StrongBox<MemberEffect>(MemberEffect.Compression)).Value;
            set => effects.GetValue(combination, c => new StrongBox<MemberEffect>()).Value = value;
        }
    }
}
