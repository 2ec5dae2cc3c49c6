using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection.Metadata;
using System.Reflection.PortableExecutable;
using System.Resources;
using System.Text.RegularExpressions;
using Xunit;

namespace Integra_7Editor.Tests
{
    /// <summary>
    /// The view and the PCM synth structure selector load their pictures as resources of the program by
    /// relative path; one that is not built in fails when it is shown.
    /// </summary>
    public class ViewImageTests
    {
        [Fact]
        public void EveryImageTheViewLoadsIsBuiltIn()
        {
            var resources = BuiltInResources();
            var xaml = File.ReadAllText(Path.Combine(HandlerWiringTests.SrcDir, "MainWindow.xaml"));
            // PCMS_StructureTypeNNComboBox_SelectionChanged loads "Graphics/structure" + (index + 1) for its ten types.
            var wanted = Regex.Matches(xaml, "Source=\"(Graphics/[^\"]+)\"").Select(m => m.Groups[1].Value)
                .Concat(Enumerable.Range(1, 10).Select(n => $"Graphics/structure{n:D2}.png"));

            var missing = wanted.Where(p => !resources.Contains(p.ToLowerInvariant())).ToList();

            Assert.True(missing.Count == 0, "not built in: " + string.Join(", ", missing));
        }

        static HashSet<string> BuiltInResources()
        {
            using var pe = new PEReader(File.OpenRead(HandlerWiringTests.ExePath));
            var md = pe.GetMetadataReader();
            var resource = md.ManifestResources.Select(md.GetManifestResource)
                .Single(r => md.GetString(r.Name) == "Integra_7Editor.g.resources");
            var section = pe.GetSectionData(pe.PEHeaders.CorHeader.ResourcesDirectory.RelativeVirtualAddress);
            var reader = section.GetReader((int)resource.Offset, section.Length - (int)resource.Offset);
            var bytes = reader.ReadBytes(reader.ReadInt32());
            using var resources = new ResourceReader(new MemoryStream(bytes));
            return resources.Cast<System.Collections.DictionaryEntry>().Select(e => (string)e.Key).ToHashSet();
        }
    }
}
