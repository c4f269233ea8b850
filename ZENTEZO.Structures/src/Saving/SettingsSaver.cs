/*
 * Saves and loads settings. Only group batten settings are written, as one chained group after a
 * marker line. ReadSettings reads entry 2 of the split data back as batten settings.
 */
using CoreApi.Settings;
using System.Linq;
using System.Text;
using ZENTEZO.Structures.Details;
using System.IO;

namespace ZENTEZO.Structures.Saving
{
    public class SettingsSaver
    {
        public static void SaveSettings(Setting[] settings, Stream stream)
        {
            var stringbuilder = new StringBuilder();

            stringbuilder.AppendLine(SavingInfos.F_I_Settings_W);


            var bstream = new BufferedStream(stream);
            StreamWriter sw = new StreamWriter(bstream);


            // Settings of any other type are not written.
            var battenset = settings.OfType<GroupBattenSetting>().ToArray();
            stringbuilder.Append(WriteBattenSettings(battenset));

            sw.Write(stringbuilder);

            sw.Close();
        }



        public static Setting[] ReadSettings(string[] arrayinfos)
        {

            // Exactly one setting comes back, because ReadBattenSettings builds one setting for
            // each input string.
            var settings = ReadBattenSettings(new[] { arrayinfos[2] });

            return settings.ToArray();
        }


        private static string WriteBattenSettings(GroupBattenSetting[] sections)
        {

            // Each GetSwapDatas call takes the chain built so far and returns the longer one; with
            // no settings, info stays null.
            SaveGroupInfos info = null;
            for (int i = 0; i < sections.Length; i++)
            {
                info = sections[i].GetSwapDatas(info) as SaveGroupInfos;
            }



            var group = new Group<GroupBattenSetting>(SavingInfos.F_I_BattenSettings_W, SavingInfos.G_I_Disc, info);
            return group.ToString();
        }

        private static GroupBattenSetting[] ReadBattenSettings(string[] arrayinfos)
        {
            var x = arrayinfos.Length;
            // The array has one slot for each input string, not one for each record found in it.
            var sectionprfileses = new GroupBattenSetting[x];

            for (int i = 0; i < x; i++)
            {
                sectionprfileses[i] = new GroupBattenSetting(arrayinfos[i].SearchGroupInfo<GroupBattenSetting>(null, null, null) as SaveGroupInfos);
            }

            return sectionprfileses;
        }
    }
}
