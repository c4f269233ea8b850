namespace CoreApi.Attributies
{
    using System;

    public enum newEffectObjectifeng
    {
        None,
    }

    public enum newSpecificationCommandObjectifeng
    {
        None,
    }

    public enum newSpecificationTargetObjectifeng
    {
        None,
    }

    /// <summary>
    /// How a property takes part in making objects from it: its effect, the command it takes and
    /// the target it sets.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class ObjectifengPropertyAttribute : Attribute
    {
        public ObjectifengPropertyAttribute(newEffectObjectifeng effect, newSpecificationCommandObjectifeng command, newSpecificationTargetObjectifeng target)
        {
            Effect = effect;
            Command = command;
            Target = target;
        }

        public newEffectObjectifeng Effect { get; }

        public newSpecificationCommandObjectifeng Command { get; }

        public newSpecificationTargetObjectifeng Target { get; }
    }
}
