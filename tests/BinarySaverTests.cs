/*
 * Checks the ids that BinaryObjectWriter puts on a MemoryStream. Writing the same object twice
 * gives id 1 both times, and null gives -1. Writing one type twice adds four more integers, all 2.
 * The bytes are then read back as seven Int32 values.
 */
using System.IO;
using BinarySaver;
using Xunit;

namespace Tests
{
    public class BinarySaverTests
    {
        private class Part : SaveObjeBase { }

        private class StreamWriter : BinaryObjectWriter
        {
            /// <summary>
            /// Points the writer at the test's stream, so the bytes it writes can be read back.
            /// </summary>
            public StreamWriter(Stream stream) { this.OutStream = stream; }
        }

        [Fact]
        public void SharedObjectAndTypeAreWrittenOnceAsTheirIds()
        {
            var stream = new MemoryStream();
            var writer = new StreamWriter(stream);
            var part = new Part();
            Assert.Equal(1, writer.writesaveid(part));
            Assert.Equal(-1, writer.writesaveid((SaveObjeBase)null));
            Assert.Equal(1, writer.writesaveid(part));
            writer.Write(typeof(Part));
            writer.Write(typeof(Part));
            writer.Flush();

            var reader = new BinaryReader(new MemoryStream(stream.ToArray()));
            Assert.Equal(new[] { 1, -1, 1, 2, 2, 2, 2 }, new[] { reader.ReadInt32(), reader.ReadInt32(), reader.ReadInt32(), reader.ReadInt32(), reader.ReadInt32(), reader.ReadInt32(), reader.ReadInt32() });
        }
    }
}
