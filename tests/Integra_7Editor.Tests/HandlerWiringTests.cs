/*
 * Finds the src folder above the test output, then opens the newest built Integra_7Editor.exe and
 * reads its metadata and IL without loading it. JoinedMethods walks every method body opcode by
 * opcode and collects each method of the program whose address an ldftn or ldvirtftn takes. For
 * each window type, the theory then lists the methods that IsHandler accepts but that set lacks,
 * and fails with their names.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection.Emit;
using System.Reflection.Metadata;
using System.Reflection.Metadata.Ecma335;
using System.Reflection.PortableExecutable;
using Xunit;

namespace Integra_7Editor.Tests
{
    /// <summary>
    /// WPF does not run here, so what these tests can catch is a handler that nothing joins: a job whose
    /// handler is never attached does not run, and the compiler does not notice. Every method of a window
    /// with the handler shape (object sender, …EventArgs e) must be the target of an ldftn/ldvirtftn
    /// somewhere in the program: the markup compiler's Connect and the code's own += both emit one.
    /// </summary>
    public class HandlerWiringTests
    {
        internal static readonly string SrcDir = FindSrc();
        /// <summary>
        /// The newest file wins when several configurations or targets have been built. If none has
        /// been built, First throws and every test of the class fails.
        /// </summary>
        internal static readonly string ExePath = Directory.GetFiles(Path.Combine(SrcDir, "bin"), "Integra_7Editor.exe", SearchOption.AllDirectories)
            .OrderByDescending(File.GetLastWriteTimeUtc).First();

        static string FindSrc()
        {
            var dir = new DirectoryInfo(AppContext.BaseDirectory);
            // Climbs one folder at a time until an ancestor holds src/Integra_7Editor.csproj.
            // Reaching the root leaves dir null, which the assertion below reports.
            while (dir != null && !File.Exists(Path.Combine(dir.FullName, "src", "Integra_7Editor.csproj")))
                dir = dir.Parent;
            Assert.NotNull(dir);
            return Path.Combine(dir.FullName, "src");
        }

        [Theory]
        [InlineData("MainWindow")]
        [InlineData("SearchWindow")]
        [InlineData("WriteWindow")]
        [InlineData("MIDISettingWindow")]
        [InlineData("Progress")]
        [InlineData("About")]
        [InlineData("VSlotLoadProgressWindow")]
        public void EveryHandlerOfTheWindowIsJoined(string window)
        {
            using var pe = new PEReader(File.OpenRead(ExePath));
            var md = pe.GetMetadataReader();
            // Single requires exactly one top-level type of that name in the namespace. Nested
            // types have an empty namespace in metadata, so they never match.
            var type = md.TypeDefinitions.Select(md.GetTypeDefinition)
                .Single(t => md.GetString(t.Name) == window && md.GetString(t.Namespace) == "Integra_7Editor");
            var joined = JoinedMethods(pe, md);

            // GetMethods lists only the methods declared on this type, so handlers inherited from
            // a base class are not checked.
            var unjoined = type.GetMethods()
                .Where(h => IsHandler(md, md.GetMethodDefinition(h)) && !joined.Contains(h))
                .Select(h => md.GetString(md.GetMethodDefinition(h).Name))
                .OrderBy(n => n, StringComparer.Ordinal)
                .ToList();

            Assert.True(unjoined.Count == 0, $"{window}: {unjoined.Count} handler(s) joined to nothing: {string.Join(", ", unjoined)}");
        }

        /// <summary>(object sender, X e) where X's name ends in EventArgs, generic or not.</summary>
        static bool IsHandler(MetadataReader md, MethodDefinition m)
        {
            var sig = m.DecodeSignature(new TypeNames(md), null);
            // For example, (object, RoutedEventArgs) decodes to System.Object and
            // System.Windows.RoutedEventArgs and passes. A generic argument type such as
            // RoutedPropertyChangedEventArgs`1 is first cut at the backtick, so it passes too.
            return sig.ParameterTypes.Length == 2 && sig.ParameterTypes[0] == "System.Object"
                && sig.ParameterTypes[1].EndsWith("EventArgs", StringComparison.Ordinal);
        }

        static HashSet<MethodDefinitionHandle> JoinedMethods(PEReader pe, MetadataReader md)
        {
            var joined = new HashSet<MethodDefinitionHandle>();
            foreach (var h in md.MethodDefinitions)
            {
                // A zero address means the method has no body here, as with extern or abstract
                // methods, so there is no IL to read.
                var rva = md.GetMethodDefinition(h).RelativeVirtualAddress;
                if (rva == 0) continue;
                var il = pe.GetMethodBody(rva).GetILReader();
                while (il.RemainingBytes > 0)
                {
                    int code = il.ReadByte();
                    if (code == 0xFE) code = 0xFE00 | il.ReadByte();
                    // Two-byte opcodes start with 0xFE (ldftn is FE 06, ldvirtftn FE 07).
                    // OpCode.Value is a short, so these are negative keys: 0xFE06 becomes −506.
                    var op = OpCodesByValue[(short)code];
                    if (op.OperandType == OperandType.InlineMethod)
                    {
                        var token = il.ReadInt32();
                        // A token's top byte names its table, and 0x06 is MethodDef, with the row
                        // in the low 24 bits. A reference to another assembly's method or to a
                        // generic instantiation lives in another table and is not counted.
                        if ((code == 0xFE06 || code == 0xFE07) && token >> 24 == 0x06)
                            joined.Add(MetadataTokens.MethodDefinitionHandle(token & 0xFFFFFF));
                    }
                    else if (op.OperandType == OperandType.InlineSwitch)
                    {
                        var targets = il.ReadInt32();
                        // A switch operand is a count followed by that many four-byte targets,
                        // which makes it the one operand of variable length.
                        il.Offset += 4 * targets;
                    }
                    else
                        il.Offset += OperandSize(op.OperandType);
                }
            }
            return joined;
        }

        static readonly Dictionary<short, OpCode> OpCodesByValue = typeof(OpCodes).GetFields()
            .Select(f => (OpCode)f.GetValue(null)).ToDictionary(o => o.Value);

        /// <summary>
        /// Sizes of the fixed-length operands: an InlineVar index takes two bytes, an 8-byte
        /// integer or a double eight, and tokens, 32-bit integers, long branches and single floats
        /// four.
        /// </summary>
        static int OperandSize(OperandType t) => t switch
        {
            OperandType.InlineNone => 0,
            OperandType.ShortInlineBrTarget or OperandType.ShortInlineI or OperandType.ShortInlineVar => 1,
            OperandType.InlineVar => 2,
            OperandType.InlineI8 or OperandType.InlineR => 8,
            _ => 4,
        };

        /// <summary>Names the types of a signature well enough to tell a handler's parameters.</summary>
        sealed class TypeNames : ISignatureTypeProvider<string, object>
        {
            readonly MetadataReader md;
            public TypeNames(MetadataReader md) => this.md = md;
            public string GetPrimitiveType(PrimitiveTypeCode c) => "System." + c;
            public string GetTypeFromDefinition(MetadataReader r, TypeDefinitionHandle h, byte k) => md.GetString(md.GetTypeDefinition(h).Name);
            public string GetTypeFromReference(MetadataReader r, TypeReferenceHandle h, byte k)
            {
                var t = md.GetTypeReference(h);
                return md.GetString(t.Namespace) + "." + md.GetString(t.Name);
            }
            public string GetTypeFromSpecification(MetadataReader r, object c, TypeSpecificationHandle h, byte k) => "spec";
            public string GetSZArrayType(string e) => e + "[]";
            public string GetArrayType(string e, ArrayShape s) => e + "[,]";
            public string GetByReferenceType(string e) => e + "&";
            public string GetPointerType(string e) => e + "*";
            public string GetPinnedType(string e) => e;
            /// <summary>
            /// Drops the arity suffix so that a generic EventArgs type's name still ends in
            /// EventArgs.
            /// </summary>
            public string GetGenericInstantiation(string g, System.Collections.Immutable.ImmutableArray<string> a) => g.Split('`')[0];
            public string GetGenericMethodParameter(object c, int i) => "!!" + i;
            public string GetGenericTypeParameter(object c, int i) => "!" + i;
            public string GetFunctionPointerType(MethodSignature<string> s) => "fnptr";
            public string GetModifiedType(string m, string u, bool r) => u;
        }
    }
}
