/*
 * Contract pairing a CreateEntity method with the EntityGroup exposed through DrawingEntity.
 */
namespace Drawing.Entities
{
    public interface IDrawableObject
    {
        EntityGroup DrawingEntity { get; }
        void CreateEntity();
    }
}
