using ZENTEZO.FiniteElements;
using ZENTEZO.FiniteElements.Loads;

namespace ZENTEZO.Structures.FeStructures
{
    /// <summary>
    /// Floor diaphragm region for the analysis model.
    /// </summary>
    public class StoryDiyaframRegion : StoryDiyaframRegionFea
    {
        /// <summary>
        /// Internal parameterless constructor, so outside code must go through the size constructor
        /// or CreateFromNodes.
        /// </summary>
        internal StoryDiyaframRegion()
        {
        }

        /// <summary>
        /// planda verilen boyutlardaki modelleri oluşturur.rötreyneri düşük kütlesi yüksek modeller oluşturur.
        /// dolgu betonu modelleme için uygun maliyette ama gerçeği yansıtmaz.
        /// </summary>
        public StoryDiyaframRegion(float sizex, float sizey)
        {
        }

        /// <summary>
        /// yakalayıp diyafram oluştuduğumuz düğüm ile bina düğümü birleştiğinden diyaframın feanode düğüm id si
        /// bina düğümleri içinide aktarmamız gerekiyor.
        /// sonradan aktarma yapmadan önce düğüm aktarma işlemi nedeniyle fe düğüm sayısı değişirse geriyede aktarma
        /// yapılması gerekiyor
        /// çalışma sonrasında fe ye aktarma yap sonra modele bu metodu çalıştır.
        /// </summary>
        public void AssingnNodeFeaNodeId(int id)
        {
        }

        /// <summary>
        /// diyafram  düğümlerini sürekli nodelara bölen bir fonksiyondur.
        /// </summary>
        /// <returns></returns>
        public static StoryDiyaframRegion CreateFromNodes(NodeSt[] nodes)
        {
            // Always returns null for any node array, including an empty one.
            return null;
        }
    }
}
