/*
 * Describes an area section with thickness h, the material inherited from Section, and a flag set
 * choosing which behaviours apply; new sections start as Shell plus DetachedWink. DbPlaneStr turns
 * the material's E and v into a 3×3 plane-stress matrix on demand.
 */
using System;
using Genel;

namespace SonluEleman
{
    /// <summary>
    /// Bu bize bahsedilmiş olan kabuğu sağlar
    /// </summary>
    [Serializable]
    public class ShellSect : Section
    {
        #region 1. başlık: Enumlar

        /// <summary>
        /// The values are powers of two, so they combine with the | operator. Test a single flag
        /// with HasFlag or a bitwise &amp;.
        /// </summary>
        [Flags]
        public enum AreaType
        {
            None = 0,
            Shell = 1,
            DetachedWink = 2,
            Pasternak = 4,
            Add2Soil2XY = 8,
            InclShearStr = 16
        }

        #endregion 1. başlık: Enumlar
        #region 2. başlık: Alanlar

        public double h;
        public AreaType Type;
        private double[,] _dbplanestr;

        #endregion 2. başlık: Alanlar
        #region 3. başlık: Özellikler

        // Zemin parametreleri
        internal double SOILPARAM_Cw
        {
            get
            {
                return 0;
            }
        }

        internal double SOILPARAM_Cp
        {
            get
            {
                return 0;
            }
        }

        // Plane stress için hesaplar

        internal double[,] DbPlaneStr
        {
            get
            {
                // Düzlem gerilme: E/(1-ν²)·[1 ν 0; ν 1 0; 0 0 (1-ν)/2].
                double E = Material.E, v = Material.v, c = E / (1 - v * v);
                // A new array is built on every read, so a caller that edits the result does not
                // affect the next read. For example, E = 30000 and v = 0.2 give c = 31250,
                // off-diagonal 6250 and shear term 12500. A null Material throws, and v = 1 yields
                // infinity.
                return _dbplanestr = new double[3, 3] { { c, c * v, 0 }, { c * v, c, 0 }, { 0, 0, c * (1 - v) / 2 } };
            }
        }

        #endregion 3. başlık: Özellikler

        // Contructor
        public ShellSect(string Name,Material Material,double h)
        {
            // Yapıyı oluştur
            this.Name=Name;
            this.h=h;
            this.Material=Material;
            // Shell|DetachedWink equals 3. Callers that need another combination must overwrite
            // Type after construction.
            Type=AreaType.Shell|AreaType.DetachedWink;
        }

        #region 4. başlık: Metotlar

        // Kopyala
        public ShellSect Clone()
        {
            // Sonucu döndür
            return null;
        }

        // Malzemeyi sıfırla
        public override void Reset(FEModel fem)
        {
        }

        #endregion 4. başlık: Metotlar
        #region 5. başlık: İşleçler

        // Gösterim
        public override string ToString()
        {
            return null;
        }

        #endregion 5. başlık: İşleçler
    }
}
