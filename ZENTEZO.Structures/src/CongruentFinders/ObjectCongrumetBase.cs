using ZENTEZO.Structures.Settings;

namespace ZENTEZO.Structures.CongruentFinders
{
    /// <summary>
    /// Tüm Drawingpartlara için olan eşit içerir
    /// </summary>
    public class ObjectCongrumetBase
    {
        #region Ctor
        /// <summary>
        /// Subclass constructors with no explicit base call run this one first.
        /// </summary>
        public ObjectCongrumetBase()
        {
            
        }

        #endregion
        /// <summary>
        /// Eşitliğinin bulunduğu yer
        /// </summary>
        /// <param name="other"></param>
        /// <param name="axis1"></param>
        /// <param name="axis2"></param>
        /// <returns></returns>
        public virtual bool IsEqual(ObjectCongrumetBase other,CongruentAxis axis1,CongruentAxis axis2)
        {
            // Unless a subclass overrides this, any two objects compare equal, whatever axes are
            // passed.
            return true;
        }
        /// <summary>
        /// Eşit olan diğerlerini assign et
        /// </summary>
        public virtual void AssingSameInfos(ObjectCongrumetBase[] sameothers)
        {
           
        }

    }
}
