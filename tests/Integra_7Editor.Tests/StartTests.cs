using System.IO;
using System.Linq;
using System.Reflection.Metadata;
using System.Reflection.PortableExecutable;
using System.Text;
using System.Xml.Linq;
using Xunit;

namespace Integra_7Editor.Tests
{
    /// <summary>
    /// EditorWindow_Loaded exits on Windows 6.2. Without a manifest that declares Windows 8.1 and 10,
    /// Windows 8.1, 10 and 11 report 6.2 to a .NET Framework program, so the program would end at start.
    /// </summary>
    public class StartTests
    {
        [Fact]
        public void TheManifestLetsWindows81And10ReportTheirOwnVersions()
        {
            XNamespace compatibility = "urn:schemas-microsoft-com:compatibility.v1";
            var supported = XDocument.Parse(Manifest()).Descendants(compatibility + "supportedOS")
                .Select(e => (string)e.Attribute("Id")).ToList();

            Assert.Contains("{1f676c76-80e1-4239-95bb-83d0f6d0da78}", supported); // Windows 8.1
            Assert.Contains("{8e0f7a12-bfb3-4fe8-b9a5-48fd50a15a9a}", supported); // Windows 10 and 11
        }

        /// <summary>The first RT_MANIFEST (24) resource of the built exe, following the resource directory's tree.</summary>
        static string Manifest()
        {
            using var pe = new PEReader(File.OpenRead(HandlerWiringTests.ExePath));
            var root = pe.PEHeaders.PEHeader.ResourceTableDirectory.RelativeVirtualAddress;
            var rsrc = pe.GetSectionData(root).GetReader();

            int Entry(int dir, int? id)
            {
                rsrc.Offset = dir + 12;
                int count = rsrc.ReadUInt16() + rsrc.ReadUInt16();
                for (int i = 0; i < count; i++)
                {
                    int name = rsrc.ReadInt32(), offset = rsrc.ReadInt32();
                    if (id == null || name == id) return offset & 0x7FFFFFFF;
                }
                Assert.Fail("no manifest resource");
                return 0;
            }

            rsrc.Offset = Entry(Entry(Entry(0, 24), null), null);
            int rva = rsrc.ReadInt32(), size = rsrc.ReadInt32();
            var bytes = pe.GetSectionData(rva).GetReader(0, size).ReadBytes(size);
            return Encoding.UTF8.GetString(bytes).TrimStart('\uFEFF');
        }
    }
}
