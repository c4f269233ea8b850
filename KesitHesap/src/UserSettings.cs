namespace KesitHesap
{
    /// <summary>
    /// The user's report settings.
    /// </summary>
    public static class UserSettings
    {
        /// <summary>
        /// Which name of a story the reports print: its label or its display name.
        /// </summary>
        public enum StoryGrup { Etiket, Isim }

        public static StoryGrup SelectedSsStoryGrup;
    }

    /// <summary>
    /// The name a report prints for a story diaphragm.
    /// </summary>
    public class StoryLabel
    {
        public UserSettings.StoryGrup ChoosedStoryType;
        /// <summary>
        /// When the chosen name is empty, take the other one.
        /// </summary>
        public bool SelectableStoryFirst;

        public string Text(DesignMap.MapDiaph md)
        {
            var s = md.diaSTA;
            string etiket = s?.StoryLabel, isim = s?.DisplayName;
            string ret = ChoosedStoryType == UserSettings.StoryGrup.Etiket ? etiket : isim;
            if (SelectableStoryFirst && string.IsNullOrEmpty(ret))
                ret = ChoosedStoryType == UserSettings.StoryGrup.Etiket ? isim : etiket;
            return ret ?? "";
        }
    }
}
