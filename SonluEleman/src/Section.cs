/*
 * Abstract base shared by frame and shell sections. It keeps a name (exposed through Name for
 * INamed), the Material the section uses and a free tag object, and it provides Reset as an
 * overridable hook that does nothing here.
 */
using System;
using Genel;

namespace SonluEleman
{
    [Serializable]
    public abstract class Section : IReset, INamed
    {
        #region 2. başlık: Alanlar

        private string et;
        public Material Material;
        public object tag;

        #endregion 2. başlık: Alanlar
        #region 3. başlık: Özellikler

        public string Name
        {
            get => et;
            set => et = value;
        }

        #endregion 3. başlık: Özellikler
        #region 4. başlık: Metotlar

        // Kesiti sıfırla
        public virtual void Reset(FEModel fem)
        {
        }

        // Constructor
        protected Section()
        {
        }

        #endregion 4. başlık: Metotlar
    }
}
