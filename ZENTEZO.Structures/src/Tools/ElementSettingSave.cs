/*
 * Static store of element settings, keyed by text to lists of SettingContainer, with a flag for
 * whether settings were read. IsSettingSavable and IsSettingNameExist return true for any object
 * and name. GetSettings returns null, and SaveSetting, ReadSettings, readfile and
 * addsettin_to_dict change nothing. SettingContainer's properties and ToString return null
 * whatever was set.
 */
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace ZENTEZO.Structures.Tools
{
    /// <summary>
    /// Dünyadaki tüm ZENTEZO.Structures.StructureElements tipindeki elemanlar için kullanıcılar tarafından seçilen ayarlar 
    /// burada saklanır ve kullanıcılar eğer isterse bu ayarları yeniden kendilerine uygulayabilirler
    /// </summary>
    public static class ElementSettingSave
    {
        /// <summary>
        /// One dictionary shared by every caller through the static field; each key holds a list of
        /// containers.
        /// </summary>
        static Dictionary<string, List<SettingContainer>> settingobject = new Dictionary<string, List<SettingContainer>>();
        /// <summary>
        /// Starts false and no method here sets it.
        /// </summary>
        static bool settingreaded = false;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsSettingSavable(object testobje)
        {
            // True for any object, null included.
            return true;

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsSettingNameExist(object testobje, string settingname)
        {
            // True for any object and name, so the answer never depends on what is stored.
            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static SettingContainer[] GetSettings(object targetobject)
        {
            // Returns null rather than an empty array, so callers must test before reading the
            // result.
            return null;

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SaveSetting(object testobje, string settingname, Version fileversion)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        static void addsettin_to_dict(object testobje, string settingname)
        {
        }






        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ReadSettings()
        {
          
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void readfile(string item)
        {
        }













    }

    /// <summary>
    /// Pairs a name with a property object. Both getters return null and both setters discard their
    /// value, so nothing set can be read back.
    /// </summary>
    public class SettingContainer
    {
        string name;
        object propobject;

        public string Name
        {
            get
            {
                return null;
            }
            set
            { }
        }
        public object PropertyObject
        {
            get
            {
                return null;
            }
            set
            { }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString()
        {
            // Returns null, so a list that shows this object through ToString gets no text.
            return null;
        }

        /// <summary>
        /// Bağlantının kendi objesi ile istenen objenin propertysindeki aynı isimli proplat arasında dönüşüm yapar
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Copyproperty(object[] targets)
        {
           
        }
    }
}
