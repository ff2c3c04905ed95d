/*
 * Checks that GetVersionedFilename returns the plain name while no file exists. Once out.xml and
 * out[1].xml exist, it should return the first free number, out[2].xml. GetVersionedFullFilename
 * should give that same name inside the original folder.
 */
using System.IO;
using FIBUGUI.Classes;
using Xunit;

namespace FIBUGUI.Tests
{
    public class FileVersionHandlerTests
    {
        [Fact]
        public void GivesFirstFreeVersionedName()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            string file = Path.Combine(dir, "out.xml");
            var handler = new FileVersionHandler();
            Assert.Equal("out.xml", handler.GetVersionedFilename(file));
            File.WriteAllText(file, "");
            File.WriteAllText(Path.Combine(dir, "out[1].xml"), "");
            Assert.Equal("out[2].xml", handler.GetVersionedFilename(file));
            Assert.Equal(Path.Combine(dir, "out[2].xml"), handler.GetVersionedFullFilename(file));
            Directory.Delete(dir, true);
        }
    }
}
