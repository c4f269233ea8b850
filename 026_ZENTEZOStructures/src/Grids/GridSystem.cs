using CoreApi.AutoSaving;
using ZENTEZO.Structures.FeStructures.BuildingBlocks;
using ZENTEZO.Structures;
using ZENTEZO.Graphics;
using System.Linq;
namespace ZENTEZO.Structures.Grids
{
    public partial class GridSystem : AutoSavable
    {
        /// <summary>
        /// Only code in this assembly can create a grid system this way; callers elsewhere must use
        /// the constructor that takes a structure.
        /// </summary>
        internal GridSystem()
        {
        }
        public GridSystem(Structure structure)
        {
            Structure = structure;
        }
        /// <summary>
        /// OnGridChange Olayı
        /// </summary>
        public event GridSystemChanged GridSystemChangedEvent;
        /// <summary>
        /// Kat ismi gösterim şekli
        /// </summary>
        public GridNamingOptions NamingOption { get; set; }
        /// <summary>
        /// The setter is public, so the owning structure can be replaced after the grid system is
        /// built.
        /// </summary>
        public Structure Structure { get; set; }
        public void updatestorydeltat()
        {
        }
        /// <summary>
        /// Eklenen grid leri tutan dizin
        /// </summary>
        public Grid[] Grids { get; internal set; } = new Grid[0];
        /// <summary>
        /// Tüm difiniyonları siler
        /// </summary>
        public void ClearAllGrids()
        {
            RemoveAks(Grids);
        }
        /// <summary>
        /// gridlerin bulunduğu bölgenin sınırlarını çizdirir
        /// </summary>
        /// <returns></returns>
        public BoundingBoxD CalculateBound()
        {
            return default(BoundingBoxD);
        }
        /// <summary>
        /// Otomatik çapraz bulma ayarlar etkinse aksları bulur
        /// </summary>
        private void UpdateAutoDimensionAks()
        {
        }
        /// <summary>
        /// Kat sistemini sıfırlar
        /// </summary>
        


        public void ClearAll()
        {
        }
        /// <summary>
        /// İki akslar aynımı
        /// </summary>
        /// <param name="controlgrid"></param>
        /// <returns></returns>
        public bool ContainSameGrids(Grid controlgrid)
        {
            return default(bool);
        }
        /// <summary>
        /// Aynı aksları buılur
        /// </summary>
        /// <returns></returns>
        public Grid[] FindSameGrids()
        {
            return default(Grid[]);
        }
        private void findbound(GridLine[] grids, out double minx, out double miny, out double maxx,
                                                                                  out double maxy)
        {
            // C# requires every out value to be set before return, so all four bounds start at
            // zero.
            minx = 0d;
            miny = 0d;
            maxx = 0d;
            maxy = 0d;
        }
        private void startendfrompoints(Vector2d gridbas, Vector2d dir, Vector2d[] points, out Vector2d bas,
                                                                                          out Vector2d son)
        {
            // Both end points must be assigned before return; default gives the zero vector.
            bas = default(Vector2d);
            son = default(Vector2d);
        }

        /// <summary>
        /// Yeni akslar ekler 
        /// </summary>
        /// <param name="aks"></param>
        public void AddGrids(params Grid[] aks)
        {
            foreach (var item in aks)
                item.GridSytem = this;
            Grids = Grids.Concat(aks.Except(Grids)).ToArray();
            FireChangedEvent();
        }
        public void UpdateGridSystem()
        {
        }
        
        /// <summary>
        /// verilen Aksları siler
        /// </summary>
        public void RemoveAks(params Grid[] aks)
        {
            Grids = Grids.Except(aks).ToArray();
            foreach (var item in aks)
                item.GridSytem = null;
            FireChangedEvent();
        }

        /// <summary>
        /// Outside this assembly the story array can be read but not replaced, because the setter
        /// is internal.
        /// </summary>
        public Story[] Stories { get; internal set; }
        /// <summary>
        /// Ana kat sistemini verir
        /// </summary>
        /// <returns></returns>
        public Story[] GetMainStory()
        {
            return default(Story[]);
        }
        /// <summary>
        /// Bloğun hangi katlarda bulunduğunu verir
        /// </summary>
        /// <param name="block"></param>
        /// <returns></returns>
        public int GetStoryCount(BuildingBlock block)
        {
            return default(int);
        }
        /// <summary>
        /// Yeni katlar Ekler
        /// </summary>
        /// <param name="katlar"></param>
        public void AddStories(params Story[] katlar)
        {
        }
        /// <summary>
        /// İki kat seviyesi aynı mı
        /// </summary>
        /// <param name="newstory"></param>
        /// <returns></returns>
        public bool IsContainSameStory(Story newstory)
        {
            return default(bool);
        }
        /// <summary>
        /// Eklnen katmadğımızı bulmak için kullanilan metot
        /// </summary>
        /// <param name="parentstory"></param>
        /// <param name="storyheight"></param>
        /// <returns></returns>
        public bool IsContainSameStory(Story parentstory,float storyheight)
        {
            // This overload takes the level as a float next to a parent story, while the other
            // overload compares a whole Story.
            return default(bool);
        }
        /// <summary>
        /// Katları sıralar
        /// </summary>
        private void sortstories()
        {
        }
        /// <summary>
        /// Verilen katları siler
        /// </summary>
        /// <param name="katlar"></param>
        public void RemoveStory(params Story[] katlar)
        {
        }
        /// <summary>
        /// OnGridChage çağıtır
        /// </summary>
        public void FireChangedEvent()
        {
            GridSystemChangedEvent?.Invoke();
        }
        /// <summary>
        /// Otomatik Dblok main column isimlerini eklemk için
        /// </summary>
        public void AutoNamingGrids()
        {
        }
    }
}
