/*
 * Tests CheckSD against card images written into a fresh temporary folder: GetZMapInfo's checks of
 * the image's length, version and kind, and the SDMedia.xml record that CreateXml writes and
 * CheckXml compares with a run GUID and the image's current content.
 */
using System;
using System.IO;
using MapUpdater.dto;
using Xunit;

namespace MapUpdater.Tests
{
    // Reading the card image ZMapInfo3.dat and the SDMedia.xml record beside it.
    public class CheckSDTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so every test gets its own folder, which
        /// Dispose removes with everything in it.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "checksd-" + Guid.NewGuid().ToString("N"));

        public CheckSDTests()
        {
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// The image is zero-filled, with the version in bytes 0..3 and the kind in bytes 6..7; the
        /// path never changes, so a second call overwrites the image in place.
        /// </summary>
        private string WriteImage(int length, int version, ushort kind)
        {
            byte[] data = new byte[length];
            BitConverter.GetBytes(version).CopyTo(data, 0);
            BitConverter.GetBytes(kind).CopyTo(data, 6);
            string path = Path.Combine(dir, "ZMapInfo3.dat");
            File.WriteAllBytes(path, data);
            return path;
        }

        /// <summary>
        /// A 3072-byte image of version 0x03000000 is read, and kind 0xCCCC also sets bSrvVer; one
        /// byte short, or another version, sets bNotVer and reads nothing.
        /// </summary>
        [Theory]
        [InlineData(3072, 0x03000000, 0x0000, false, false, true)]
        [InlineData(3072, 0x03000000, 0xCCCC, false, true, true)]
        [InlineData(3071, 0x03000000, 0x0000, true, false, false)]
        [InlineData(3072, 0x02000000, 0x0000, true, false, false)]
        public void ReadsTheCardImage(int length, int version, int kind, bool notVer, bool srvVer, bool read)
        {
            string path = WriteImage(length, version, (ushort)kind);
            bool bNotVer = false, bSrvVer = false;
            string md5 = "";

            string info = new CheckSD().GetZMapInfo(path, ref bNotVer, ref bSrvVer, ref md5);

            Assert.Equal(notVer, bNotVer);
            Assert.Equal(srvVer, bSrvVer);
            Assert.Equal(read ? Convert.ToBase64String(File.ReadAllBytes(path)) : "", info);
            // A read image also yields a 32-character MD5, and a rejected one leaves md5 empty.
            Assert.Equal(read ? 32 : 0, md5.Length);
        }

        [Fact]
        public void RecordMatchesOnlyTheSameRunAndImage()
        {
            string image = WriteImage(3072, 0x03000000, 0);
            string xml = Path.Combine(dir, "SDMedia.xml");
            CheckSD cs = new CheckSD();

            Assert.True(cs.CreateXml(xml, "guid-1", image));
            Assert.True(cs.CheckXml(xml, "guid-1", image));
            Assert.False(cs.CheckXml(xml, "guid-2", image));

            // Only bytes 6..7 change, yet the record stops matching, so it reflects the image's
            // content and not just its path.
            WriteImage(3072, 0x03000000, 0xCCCC);
            Assert.False(cs.CheckXml(xml, "guid-1", image));
        }

        [Fact]
        public void NoRecordIsMadeOrMatchedWithoutTheImage()
        {
            string image = Path.Combine(dir, "ZMapInfo3.dat");
            string xml = Path.Combine(dir, "SDMedia.xml");
            CheckSD cs = new CheckSD();

            // Without the image, CreateXml fails and writes nothing, and even a record with the
            // right GUID does not match.
            Assert.False(cs.CreateXml(xml, "guid-1", image));
            Assert.False(File.Exists(xml));

            File.WriteAllText(xml, "<SDMediaXml><GUID>guid-1</GUID></SDMediaXml>");
            Assert.False(cs.CheckXml(xml, "guid-1", image));
        }
    }
}
