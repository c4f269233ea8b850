using System.Linq;
using ZENTEZO.Graphics;

namespace ZENTEZO.Structures.Connections.Connectors.BoltConnectors.BoltProperties
{
    /// <summary>
    /// Cıvıta Yerleşim bilgileri
    /// </summary>
    public partial class StaggeredManager
    {
        #region Method  
        /// <summary>
        /// Tüm Sıralama Mantıkları çek
        /// </summary>
        /// <returns></returns>
        public static StaggeredInfo[] GetStaggeredTypes()
        {
            return ((StaggeredType[])System.Enum.GetValues(typeof(StaggeredType))).Select(x => new StaggeredInfo(x)).ToArray();
        }

        /// <summary>
        /// Şahıust Yerleşimi hesabı
        /// </summary>
        /// <param name="xler"></param>
        /// <param name="yler"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public static Vector2f[] GetStaggeredPoints(float[] xler,float[] yler,StaggeredType type)
        {
            return null;
        }

        /// <summary>
        /// Full Delik Hesabı
        /// </summary>
        /// <param name="xler"></param>
        /// <param name="yler"></param>
        /// <returns></returns>
        private static Vector2f[] CreateFull(float[] xler, float[] yler)
        {
            return null;
        }


        /// <summary>
        /// Şahmat Başaz Sıralama Hesabı
        /// </summary>
        /// <param name="xler"></param>
        /// <param name="yler"></param>
        /// <returns></returns>
        private static Vector2f[] calculateBaşaz(float[] xler, float[] yler)
        {
            return null;
        }

        /// <summary>
        /// Şahmat Başçok Sıralama Hesabı
        /// </summary>
        /// <param name="xler"></param>
        /// <param name="yler"></param>
        /// <returns></returns>
        private static Vector2f[] calculateBaşcok(float[] xler, float[] yler)
        {
            return null;
        }

        /// <summary>
        /// Şahmat kenaraz Sıralama Hesabı
        /// </summary>
        /// <param name="xler"></param>
        /// <param name="yler"></param>
        /// <returns></returns>
        private static Vector2f[] calculateKenaraz(float[] xler, float[] yler)
        {
            return null;
        }

        /// <summary>
        /// Şahmat kenarcok Sıralama Hesabı
        /// </summary>
        /// <param name="xler"></param>
        /// <param name="yler"></param>
        /// <returns></returns>
        private static Vector2f[] calculateKenarcok(float[] xler, float[] yler)
        {
            return null;
        }

        /// <summary>
        /// Hesaplanan Kontrolü
        /// </summary>
        /// <param name="xler"></param>
        /// <param name="yler"></param>
        /// <returns></returns>
        private static Vector2f[] control(float[] xler, float[] yler)
        {
            return null;
        }

        /// <summary>
        /// Şahmat arala-değer bulma fonk.
        /// </summary>
        /// <param name="values"></param>
        /// <returns></returns>
        private static float[] aradegerbul(float[] values)
        {
            return null;
        }
        #endregion

        #region Method
        #endregion
    }
}
