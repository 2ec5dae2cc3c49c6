/*
 * Declares the winmm MIDI input and output calls as P/Invoke methods nested in MainWindow, plus a
 * managed MIDIHDR class that frees its data buffer on Dispose. Opening a port yields the handle
 * that every later call on that port takes. Long (system exclusive) data goes through a MidiHdr
 * copied to unmanaged memory and prepared. It is then added as an input buffer or sent with
 * midiOutLongMsg, and unprepared once the driver is done with it, before the port is closed.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace Integra_7Editor
{
    public partial class MainWindow
    {
        /// <summary>
        /// winmm.dll の MIDI 関数。MainWindow の中に置くので、MainWindow の中からは NativeMethods、
        /// MIDISettingWindow からは MainWindow.NativeMethods で呼べる。MMRESULT を返す関数は 0 が成功。
        /// </summary>
        internal static class NativeMethods
        {
            //MidiInProc に届くメッセージ
            internal const uint MIM_OPEN = 0x3C1;
            internal const uint MIM_CLOSE = 0x3C2;
            internal const uint MIM_DATA = 0x3C3;
            /// <summary>
            /// Arrives when the driver hands back a buffer given to midiInAddBuffer, either filled
            /// with received data or, after midiInReset, returned empty.
            /// </summary>
            internal const uint MIM_LONGDATA = 0x3C4;
            internal const uint MIM_ERROR = 0x3C5;
            internal const uint MIM_LONGERROR = 0x3C6;

            /// <summary>
            /// midiInOpen に CALLBACK_FUNCTION で渡すコールバック。ドライバのスレッドから呼ばれる。
            /// </summary>
            internal delegate void MidiInProc(IntPtr hMidiIn, uint wMsg, IntPtr dwInstance, uint dwParam1, uint dwParam2);

            //MIDI IN
            [DllImport("winmm.dll")]
            internal static extern uint midiInGetNumDevs();

            /// <summary>
            /// uDeviceID is pointer-sized, like the native UINT_PTR. Ports are numbered 0 to
            /// midiInGetNumDevs() − 1, and cbmic must be the marshalled size of MidiInCapsW.
            /// </summary>
            [DllImport("winmm.dll", CharSet = CharSet.Unicode)]
            internal static extern uint midiInGetDevCapsW(IntPtr uDeviceID, ref MidiInCapsW pmic, uint cbmic);

            /// <summary>
            /// Writes at most cchText characters into pszText, so the builder's capacity has to be
            /// at least cchText.
            /// </summary>
            [DllImport("winmm.dll", CharSet = CharSet.Unicode)]
            internal static extern uint midiInGetErrorTextW(uint mmrError, StringBuilder pszText, uint cchText);

            [DllImport("winmm.dll")]
            internal static extern uint midiInOpen(out IntPtr phmi, uint uDeviceID, IntPtr dwCallback, IntPtr dwInstance, uint fdwOpen);

            [DllImport("winmm.dll")]
            internal static extern uint midiInClose(IntPtr hmi);

            [DllImport("winmm.dll")]
            internal static extern uint midiInPrepareHeader(IntPtr hmi, IntPtr pmh, uint cbmh);

            [DllImport("winmm.dll")]
            internal static extern uint midiInUnprepareHeader(IntPtr hmi, IntPtr pmh, uint cbmh);

            /// <summary>
            /// After this call the buffer belongs to the driver until it comes back with
            /// MIM_LONGDATA, and its header must stay at the same unmanaged address until then.
            /// </summary>
            [DllImport("winmm.dll")]
            internal static extern uint midiInAddBuffer(IntPtr hmi, IntPtr pmh, uint cbmh);

            [DllImport("winmm.dll")]
            internal static extern uint midiInStart(IntPtr hmi);

            [DllImport("winmm.dll")]
            internal static extern uint midiInStop(IntPtr hmi);

            /// <summary>
            /// Stops input and hands every queued buffer back, so the headers can be unprepared and
            /// the port closed.
            /// </summary>
            [DllImport("winmm.dll")]
            internal static extern uint midiInReset(IntPtr hmi);

            //MIDI OUT
            [DllImport("winmm.dll")]
            internal static extern uint midiOutGetNumDevs();

            [DllImport("winmm.dll", CharSet = CharSet.Unicode)]
            internal static extern uint midiOutGetDevCapsW(IntPtr uDeviceID, ref MidiOutCapsW pmoc, uint cbmoc);

            [DllImport("winmm.dll")]
            internal static extern uint midiOutOpen(out IntPtr phmo, uint uDeviceID, IntPtr dwCallback, IntPtr dwInstance, uint fdwOpen);

            [DllImport("winmm.dll")]
            internal static extern uint midiOutClose(IntPtr hmo);

            /// <summary>
            /// dwMsg packs the status in the low byte, followed by the first and second data bytes.
            /// For example, note on, channel 1, note 60, velocity 100 is 0x643C90.
            /// </summary>
            [DllImport("winmm.dll")]
            internal static extern uint midiOutShortMsg(IntPtr hmo, uint dwMsg);

            [DllImport("winmm.dll")]
            internal static extern uint midiOutLongMsg(IntPtr hmo, IntPtr pmh, uint cbmh);

            [DllImport("winmm.dll")]
            internal static extern uint midiOutPrepareHeader(IntPtr hmo, IntPtr pmh, uint cbmh);

            [DllImport("winmm.dll")]
            internal static extern uint midiOutUnprepareHeader(IntPtr hmo, IntPtr pmh, uint cbmh);

            //MIDI IN から MIDI OUT へのスルー接続
            [DllImport("winmm.dll")]
            internal static extern uint midiConnect(IntPtr hmi, IntPtr hmo, IntPtr pReserved);

            [DllImport("winmm.dll")]
            internal static extern uint midiDisconnect(IntPtr hmi, IntPtr hmo, IntPtr pReserved);
        }
    }

    /// <summary>
    /// winmm の MIDIHDR。Marshal.StructureToPtr でアンマネージメモリに写してから渡す。
    /// mmsystem.h はバイト詰め (pack 1) なので Pack = 1 にする。
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal class MidiHdr : IDisposable
    {
        public IntPtr lpData;           //データバッファ (Marshal.AllocHGlobal で確保)
        public uint dwBufferLength;     //バッファ長
        /// <summary>
        /// For input, the number of valid bytes the driver wrote, which can be less than
        /// dwBufferLength.
        /// </summary>
        public uint dwBytesRecorded;    //受信したバイト数
        public IntPtr dwUser;
        public uint dwFlags;
        public IntPtr lpNext;
        public IntPtr reserved;
        public uint dwOffset;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public IntPtr[] dwReserved;

        /// <summary>
        /// lpData のバッファを解放する。解放後は IntPtr.Zero にするので、もう一度呼んでも何もしない。
        /// </summary>
        public void Dispose()
        {
            if (lpData != IntPtr.Zero)
            {
                Marshal.FreeHGlobal(lpData);
                lpData = IntPtr.Zero;
            }
        }
    }
}
