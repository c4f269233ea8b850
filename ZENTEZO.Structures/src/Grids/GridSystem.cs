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
        /// <summary>
        /// Each story's height over the story below it (DeltaT) and over the lowest story.
        /// </summary>
        public void updatestorydeltat()
        {
            for (int i = 0; i < Stories.Length; i++)
            {
                Stories[i].DeltaT = i == 0 ? 0 : Stories[i].StoryHeight - Stories[i - 1].StoryHeight;
                Stories[i].DeltaTBottomStory = Stories[i].StoryHeight - Stories[0].StoryHeight;
            }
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
            // The ends of the grids, and each story level over the origin.
            BoundingBoxD region = BoundingBoxD.CaughtAll;
            foreach (var grid in Grids)
            {
                region += (grid.Start.X, grid.Start.Y, grid.Start.Z);
                region += (grid.End.X, grid.End.Y, grid.End.Z);
            }
            foreach (var story in Stories)
                region += (0, 0, story.StoryHeight);
            return region;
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
            RemoveStory(Stories);
            RemoveAks(Grids);
        }
        /// <summary>
        /// İki akslar aynımı
        /// </summary>
        /// <param name="controlgrid"></param>
        /// <returns></returns>
        public bool ContainSameGrids(Grid controlgrid)
        {
            return Grids.Any(g => g != controlgrid && g.IsSame(controlgrid));
        }
        /// <summary>
        /// Aynı aksları buılur
        /// </summary>
        /// <returns></returns>
        public Grid[] FindSameGrids()
        {
            return Grids.Where(ContainSameGrids).ToArray();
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
            UpdateGridSystem();
        }
        /// <summary>
        /// Sorts the axes (X axes, then Y axes, each by its place; other grids after them) and the
        /// stories, names the axes that are named automatically, and tells the listeners.
        /// </summary>
        public void UpdateGridSystem()
        {
            Grids = Grids.OrderBy(g => g is GridLineX ? 0 : g is GridLineY ? 1 : 2)
                .ThenBy(g => g is GridLine line ? line.Location : 0).ToArray();
            sortstories();
            AutoNamingGrids();
            FireChangedEvent();
        }
        
        /// <summary>
        /// verilen Aksları siler
        /// </summary>
        public void RemoveAks(params Grid[] aks)
        {
            Grids = Grids.Except(aks).ToArray();
            foreach (var item in aks)
                item.GridSytem = null;
            UpdateGridSystem();
        }

        /// <summary>
        /// Outside this assembly the story array can be read but not replaced, because the setter
        /// is internal.
        /// </summary>
        public Story[] Stories { get; internal set; } = new Story[0];
        /// <summary>
        /// Ana kat sistemini verir
        /// </summary>
        /// <returns></returns>
        public Story[] GetMainStory()
        {
            // The building's floors: stories made only for drawings are left out.
            return Stories.Where(s => !s.IsDrawingStory).ToArray();
        }
        /// <summary>
        /// Bloğun hangi katlarda bulunduğunu verir
        /// </summary>
        /// <param name="block"></param>
        /// <returns></returns>
        public int GetStoryCount(BuildingBlock block)
        {
            // The stories from the block's base story up.
            return Stories.Count(s => block.BaseStory == null || s.StoryHeight >= block.BaseStory.StoryHeight);
        }
        /// <summary>
        /// Yeni katlar Ekler
        /// </summary>
        /// <param name="katlar"></param>
        public void AddStories(params Story[] katlar)
        {
            // A story at the level of one already in the system is not added again.
            foreach (var story in katlar)
            {
                if (Stories.Contains(story) || IsContainSameStory(story))
                    continue;
                story.GridSytem = this;
                Stories = Stories.Concat(new[] { story }).ToArray();
            }
            UpdateGridSystem();
        }
        /// <summary>
        /// İki kat seviyesi aynı mı
        /// </summary>
        /// <param name="newstory"></param>
        /// <returns></returns>
        public bool IsContainSameStory(Story newstory)
        {
            return Stories.Any(s => s != newstory && s.IsSame(newstory));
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
            // overload compares a whole Story: the new story would stand storyheight above it.
            return IsContainSameStory(new Story(parentstory.StoryHeight + storyheight));
        }
        /// <summary>
        /// Katları sıralar
        /// </summary>
        private void sortstories()
        {
            // Lowest first, each numbered by its place; the structure's levels follow them.
            Stories = Stories.OrderBy(s => s.StoryHeight).ToArray();
            for (int i = 0; i < Stories.Length; i++)
                Stories[i].id = i;
            updatestorydeltat();
            if (Structure != null)
            {
                Structure.gridlevel = Stories.Select(s => new Level { Name = s.DisplayName, Fenokstu = s.Id, BaseHeight = s.StoryHeight }).ToList();
            }
        }
        /// <summary>
        /// Verilen katları siler
        /// </summary>
        /// <param name="katlar"></param>
        public void RemoveStory(params Story[] katlar)
        {
            Stories = Stories.Except(katlar).ToArray();
            foreach (var story in katlar)
                story.GridSytem = null;
            UpdateGridSystem();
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
            foreach (var grid in Axes.Where(g => g.IsAutoname))
                AutoGridNamer.SetAutoGridName(grid, this);
        }
    }
}
