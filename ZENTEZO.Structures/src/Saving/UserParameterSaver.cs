/*
 * Writes user macro containers as one group and reads them back from entry 2 of the split data,
 * creating a container from each saved record.
 */
using ZENTEZO.Structures.Usermakros;
using System.IO;
using System.Linq;


namespace ZENTEZO.Structures.Saving
{
    public class UserParameterSaver
    {
        public static void WriteParameters(UserMacroContainer[] container, Stream stream)
        {
            // The container array is handed to the group directly, without a GetSwapDatas chain.
            // Closing the writer also closes the passed stream.
            var item = new Group<UserMacroContainer>(SavingInfos.F_I_UserMacro_F, SavingInfos.G_I_Disc, container);
            var bstream = new BufferedStream(stream);
            StreamWriter sw = new StreamWriter(bstream);
            sw.Write(item.ToString());
            sw.Close();
            bstream.Close();
        }

        /// <summary>
        /// The containers saved in entry 2, each with its saved values.
        /// </summary>
        public static UserMacroContainer[] ReadParameters(string[] datas)
        {
            // The cast throws if a record creates an object that is not a UserMacroContainer.
            return datas[2].SearchGroupInfo<UserMacroContainer>(SavingInfos.F_I_UserMacro_W, null, null ).Select(info => (UserMacroContainer)info.CreateObject()).ToArray();
        }
    }
}
