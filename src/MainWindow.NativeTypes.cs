/*
 * Managed mirrors of the winmm MIDI output and input capability structures. Their fields follow
 * the native order exactly, because the DevCaps calls fill them by reference and any added,
 * dropped or reordered field would shift every field after it.
 */
using System.Runtime.InteropServices;

namespace Integra_7Editor
{
    public partial class MainWindow
    {
        /// <summary>
        /// winmm の MIDIOUTCAPSW。midiOutGetDevCapsW が書き込む。szPname がポート名。
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        internal struct MidiOutCapsW
        {
            public ushort wMid;
            public ushort wPid;
            public uint vDriverVersion;
            /// <summary>
            /// ByValTStr with the Unicode char set marshals an inline array of MaxPNameLen UTF-16
            /// characters, not a pointer. This length therefore decides where every following field
            /// sits.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MaxPNameLen)]
            public string szPname;          //ポート名
            public ushort wTechnology;      //デバイスの種類
            public ushort wVoices;
            public ushort wNotes;
            public ushort wChannelMask;
            public uint dwSupport;
        }

        /// <summary>
        /// winmm の MIDIINCAPSW。midiInGetDevCapsW が書き込む。szPname がポート名。
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        internal struct MidiInCapsW
        {
            public ushort wMid;
            public ushort wPid;
            public uint vDriverVersion;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MaxPNameLen)]
            public string szPname;          //ポート名
            public uint dwSupport;
        }
    }
}
