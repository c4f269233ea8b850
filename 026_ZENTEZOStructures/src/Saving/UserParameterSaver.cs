using ZENTEZO.Structures.Usermakros;
using System.IO;


namespace ZENTEZO.Structures.Saving
{
    public class UserParameterSaver
    {
        /// <summary>
        /// The containers are handed to the group as they are, without the GetSwapDatas chaining
        /// used by the other savers.
        /// </summary>
        public static void WriteParameters(UserMacroContainer[] container, Stream stream)
        {
            var item = new Group<UserMacroContainer>(SavingInfos.F_I_UserMacro_F, SavingInfos.G_I_Disc, container);
            var bstream = new BufferedStream(stream);
            StreamWriter sw = new StreamWriter(bstream);
            sw.Write(item.ToString());
            sw.Close();
            bstream.Close();
        }

        /// <summary>
        /// Looks up user macro data in entry 2; the result is not kept.
        /// </summary>
        public static void ReadParameters(string[] datas)
        {
            datas[2].SearchGroupInfo<UserMacroContainer>(SavingInfos.F_I_UserMacro_W, null, null ) ;
        }
    }
}
