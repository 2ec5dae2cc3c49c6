/*
 * Drives the Windows multimedia MIDI API through NativeMethods to talk to an Integra-7. It opens
 * output, input and keyboard ports by their stored names and keeps one 256-byte input buffer
 * registered for system exclusive replies. It builds data set and data request messages on shared
 * static templates, adds their checksum and sends them. MidiProc, called by the driver, copies
 * each long message into MIDIInLongData and raises MIDIInLongDataReceivedFlag, which
 * CheckConnection and VSlotLoad poll in Thread.Sleep(1) loops. CallMIDISettingDialog closes
 * everything, shows the settings dialog and then reopens the ports, creates the buffer, checks the
 * connection and loads the virtual slots, in that order.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows;
using System.Windows.Controls;


namespace Integra_7Editor
{
	public partial class MainWindow : Window
	{

		/// <summary>
		/// ConvertLSB takes column 0 as the bank LSB for a GM2 tone. ProgChange takes column 1,
		/// minus one, as the program number. Both are indexed by the program number, so PC must
		/// stay within 0–127 here.
		/// </summary>
		public static int[,] GM2BankProg = new int[128,2];
		/// <summary>
		/// ProgChange subtracts one from the entry indexed by PC to get the program number for GM2
		/// tones whose MSB argument is not 3.
		/// </summary>
		public static int[] GM2BankDrumProg = new int[128];

		/// <summary>
		/// Data set message templates, named by their number of data bytes: F0, 41, device ID
		/// (index 2), model ID 00 00 64, command 12 (index 6), the 4 address bytes from index 7,
		/// the data bytes from index 11, the checksum that CheckSamCalc fills, F7.
		/// </summary>
		private static byte[] SysexType1 = new byte[]{0xF0, 0x41, 0x10, 0x00, 0x00, 0x64, 0x12, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0xF7};
		/// <summary>
		/// Senders write their address and data bytes straight into these shared arrays, and
		/// CheckSamCalc writes the checksum into the same array. Each send therefore reuses
		/// whatever bytes the previous caller left, and two sends must not build on the same
		/// template at once.
		/// </summary>
		private static byte[] SysexType2 = new byte[]{0xF0, 0x41, 0x10, 0x00, 0x00, 0x64, 0x12, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0xF7};
		private static byte[] SysexType3 = new byte[]{0xF0, 0x41, 0x10, 0x00, 0x00, 0x64, 0x12, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0xF7};
		private static byte[] SysexType4 = new byte[]{0xF0, 0x41, 0x10, 0x00, 0x00, 0x64, 0x12, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0xF7};
		private static byte[] SysexType8 = new byte[]{0xF0, 0x41, 0x10, 0x00, 0x00, 0x64, 0x12, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0xF7};
		private static byte[] SysexType12 = new byte[]{0xF0, 0x41, 0x10, 0x00, 0x00, 0x64, 0x12, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0xF7};
		private static byte[] SysexType16 = new byte[]{0xF0, 0x41, 0x10, 0x00, 0x00, 0x64, 0x12, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0xF7};
		/// <summary>
		/// Data request message template: command 11, the 4 address bytes from index 7 and the 4
		/// size bytes from index 11, then the checksum and F7.
		/// </summary>
		private static byte[] SysexDataRequest = new byte[]{0xF0, 0x41, 0x10, 0x00, 0x00, 0x64, 0x11, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0xF7};

		/// <summary>
		/// Handle of the input port whose long messages MidiProc captures into MIDIInLongData.
		/// </summary>
		private IntPtr hMidiIn;
		/// <summary>
		/// Static because the static SendSysEx and SendLongMessage send through it.
		/// </summary>
		private static IntPtr hMidiOut;
		/// <summary>
		/// Keyboard input port, routed to hMidiOut with midiConnect while MIDIConnectFlag is true.
		/// </summary>
		private IntPtr hMidiKeyboard;
		/// <summary>
		/// When false, SendLongMessage drops every message and ProgChange stops marking parts as
		/// changed.
		/// </summary>
		private static bool MIDISendFlag = true;
		private bool MIDIConnectFlag;
		/// <summary>
		/// Key number of the most recent note-on that MidiProc has seen.
		/// </summary>
		private byte MIDIKeyPlayedNum;

		/// <summary>
		/// Copy of the last long message received; as long as the 256-byte driver buffer.
		/// </summary>
		private byte[] MIDIInLongData = new byte[256];
		/// <summary>
		/// Byte count of the message now held in MIDIInLongData. The comparison loops use it so
		/// that they check only the bytes actually received.
		/// </summary>
		private int MIDIInLongDataLength;
		/// <summary>
		/// Set by MidiProc on a non-empty long message. Each waiter clears it itself before
		/// waiting.
		/// </summary>
		private bool MIDIInLongDataReceivedFlag;

		/// <summary>
		/// Unmanaged copy of MIDIInDataHeader that the driver fills. The managed struct is out of
		/// date until it is read back from here.
		/// </summary>
		private IntPtr headerPtr;

		#region MIDIIn long


		/// <summary>
		/// Runs only after MIDIInOutOpen has opened the input port. It registers a single 256-byte
		/// buffer but does not start input; CheckConnection and VSlotLoad call midiInStart.
		/// </summary>
		private void MIDIInBufferCreate()
		{
			if (MIDIInOpenFlag)
			{
				int bufferSize = 256;

				MIDIInDataHeader.lpData = Marshal.AllocHGlobal(bufferSize);
				MIDIInDataHeader.dwBufferLength = (uint)bufferSize;
				MIDIInDataHeader.dwFlags = 0;
				MIDIInDataHeader.dwBytesRecorded = 0;

				headerPtr = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(MidiHdr)));
				// The driver works on this unmanaged copy, so the same pointer goes to prepare,
				// add, unprepare and the callback.
				Marshal.StructureToPtr(MIDIInDataHeader, headerPtr, false);
				NativeMethods.midiInPrepareHeader(hMidiIn, headerPtr, (uint)Marshal.SizeOf(typeof(MidiHdr)));
				NativeMethods.midiInAddBuffer(hMidiIn, headerPtr, (uint)Marshal.SizeOf(typeof(MidiHdr)));
			}
		}

		/// <summary>
		/// Tears down the keyboard route before the input port. The disconnect has to come before
		/// midiInClose so the connection from keyboard to output is released while both handles are
		/// still valid.
		/// </summary>
		private void MIDIInBufferDelete()
		{
			//MIDIKeyboardOpen
			if (MIDIConnectFlag)
			{
				//MIDIケーブル
				NativeMethods.midiInStop(hMidiKeyboard);
				NativeMethods.midiInReset(hMidiKeyboard);
				NativeMethods.midiDisconnect(hMidiKeyboard, hMidiOut, IntPtr.Zero);
				NativeMethods.midiInClose(hMidiKeyboard);
				hMidiKeyboard = IntPtr.Zero;
				MIDIConnectFlag = false;
				SND_ChangeCurrent.IsEnabled = false;
				PCMD_ChangeCurrent.IsEnabled = false;
			}
			if (MIDIInOpenFlag)
			{
				NativeMethods.midiInStop(hMidiIn);
				// Reset hands the registered buffer back from the driver, which has to happen
				// before the header can be unprepared and its memory freed.
				NativeMethods.midiInReset(hMidiIn);
				NativeMethods.midiInUnprepareHeader(hMidiIn, headerPtr, (uint)Marshal.SizeOf(typeof(MidiHdr)));

				//MIDIInDataHeaderの解放
				MIDIInDataHeader = (MidiHdr)Marshal.PtrToStructure(headerPtr, typeof(MidiHdr));
				Marshal.FreeHGlobal(MIDIInDataHeader.lpData);
				Marshal.FreeHGlobal(headerPtr);

				NativeMethods.midiInClose(hMidiIn);
				hMidiIn = IntPtr.Zero;
				MIDIInOpenFlag = false;
			}
		}
		/// <summary>
		/// Makes the one input buffer ready for the next reply. It stops, resets and unprepares,
		/// clears the managed copy and its length, then prepares and adds the same header again.
		/// Input is left stopped and the received flag is left as is, so each caller restarts input
		/// and clears the flag itself.
		/// </summary>
		private void MIDIInBufferReuse()
		{
			if (MIDIInOpenFlag)
			{
				NativeMethods.midiInStop(hMidiIn);
				NativeMethods.midiInReset(hMidiIn);
				NativeMethods.midiInUnprepareHeader(hMidiIn, headerPtr, (uint)Marshal.SizeOf(typeof(MidiHdr)));

				//Sysexバッファ空き
				MIDIInLongDataLength = 0;
				for (var inindex = 0; inindex < MIDIInLongData.Count(); inindex++) MIDIInLongData[inindex] = 0;

				NativeMethods.midiInPrepareHeader(hMidiIn, headerPtr, (uint)Marshal.SizeOf(typeof(MidiHdr)));
				NativeMethods.midiInAddBuffer(hMidiIn, headerPtr, (uint)Marshal.SizeOf(typeof(MidiHdr)));
			}
		}

		#endregion MIDIIn long

		/// <summary>
		/// Opens each port whose name matches the stored name; an empty name leaves that port
		/// closed. On an open failure it shows the error and reopens the settings dialog, which
		/// calls this method again, and returns false, since that dialog has already done the rest.
		/// </summary>
		private bool MIDIInOutOpen() 
        {
            // Both caps structs are reused for every device queried, each call overwriting
            // szPname.
            var OutCap = default(MidiOutCapsW);
            var InCap = default(MidiInCapsW);

            // An empty name keeps MIDIOutOpenFlag false, and every send that checks the flag then
            // does nothing.
            if (OutPortStr != "")
            {
                for (int i = 0; i < NativeMethods.midiOutGetNumDevs(); i++)
                {
                    NativeMethods.midiOutGetDevCapsW((IntPtr)i, ref OutCap, (uint)Marshal.SizeOf(typeof(MidiOutCapsW)));
                    if (OutPortStr == OutCap.szPname)
                    {
                        // Output is opened without a callback, so SendSysEx has to poll
                        // midiOutUnprepareHeader to learn when a buffer is done.
                        var retMIDIOut = NativeMethods.midiOutOpen(out hMidiOut, (uint)i, IntPtr.Zero, IntPtr.Zero, 0);

                        if (retMIDIOut != 0)
                        {
                            var ErrorSB = new StringBuilder(64);
                            NativeMethods.midiInGetErrorTextW(retMIDIOut, ErrorSB, 64);
                            MessageBox.Show("MIDIOut Open Error: " + ErrorSB);
                            CallMIDISettingDialog();
                            return false;
                        }
                        MIDIOutOpenFlag = true;
                    }
                }
            }
            if (InPortStr != "")
            {
                for (var i = 0; i < NativeMethods.midiInGetNumDevs(); i++)
                {
                    NativeMethods.midiInGetDevCapsW((IntPtr)i, ref InCap, (uint)Marshal.SizeOf(typeof(MidiInCapsW)));
                    if (InPortStr == InCap.szPname)
                    {
                        // 0x00030000 is CALLBACK_FUNCTION: the driver calls MidiProc through this
                        // pointer. The delegate has to stay reachable for as long as the port is
                        // open.
                        var retMIDIIn = NativeMethods.midiInOpen(out hMidiIn, (uint)i, Marshal.GetFunctionPointerForDelegate(midiInProc), IntPtr.Zero, 0x00030000);
                        if (retMIDIIn != 0)
                        {
                            var ErrorSB = new StringBuilder(64);
                            NativeMethods.midiInGetErrorTextW(retMIDIIn, ErrorSB, 64);
                            MessageBox.Show("MIDIIn Open Error: " + ErrorSB);
                            CallMIDISettingDialog();
                            return false;
                        }
                        MIDIInOpenFlag = true;
                    }
                }
            }
            // The keyboard block runs after the output block because midiConnect needs hMidiOut
            // already open.
            if (KeyboardPortStr != "")
            {
                for (int i = 0; i < NativeMethods.midiInGetNumDevs(); i++)
                {
                    NativeMethods.midiInGetDevCapsW((IntPtr)i, ref InCap, (uint)Marshal.SizeOf(typeof(MidiInCapsW)));
                    if (KeyboardPortStr == InCap.szPname)
                    {
                        var retMIDIKeyboard = NativeMethods.midiInOpen(out hMidiKeyboard, (uint)i, Marshal.GetFunctionPointerForDelegate(midiInProc), IntPtr.Zero, 0x00030000);
                        if (retMIDIKeyboard != 0)
                        {
                            var ErrorSB = new StringBuilder(64);
                            NativeMethods.midiInGetErrorTextW(retMIDIKeyboard, ErrorSB, 64);
                            MessageBox.Show("MIDI Keyboard Open Error: " + ErrorSB);
                            CallMIDISettingDialog();
                            return false;
                        }

                        //MIDIケーブル
                        NativeMethods.midiConnect(hMidiKeyboard, hMidiOut, IntPtr.Zero);
                        MIDIConnectFlag = true;
                        SND_ChangeCurrent.IsEnabled = true;
                        PCMD_ChangeCurrent.IsEnabled = true;


                        // The keyboard port is started here at once, while the main input port
                        // waits for CheckConnection.
                        NativeMethods.midiInStart(hMidiKeyboard);
                    }
                }
            }
            // Also returns true when no device name matched, with the open flags left false, so
            // callers have to check those flags before using a port.
            return true;
        }

		/// <summary>
		/// Driver callback, run on a thread of the driver rather than the UI thread. It only copies
		/// data and sets fields that the UI-thread wait loops poll.
		/// </summary>
		private void MidiProc(IntPtr hMidiIn, uint wMsg, IntPtr dwInstance, uint dwParam1, uint dwParam2)
		{
			switch (wMsg)
			{
				case NativeMethods.MIM_DATA:
					string msg;
					// For MIM_DATA the short message is packed into dwParam1 with the status in
					// the low byte, the first data byte next and the second above it. MIDI Clock
					// and Active Sensing arrive often and are skipped.
					switch (dwParam1 & 0xff)
					{
						case 0xF8: // MIDI Clock
						case 0xFE: // Active Sensing
							break;
						default:
							// Example: dwParam1 0x00403C90 gives channel 01 (0x90 & 0x0F is 0,
							// plus one), NOTE ON, key 60 (0x3C) and velocity 64 (0x40), and stores
							// 60 in MIDIKeyPlayedNum.
							msg = "Received MIDI Data : CH " + ((dwParam1 & 0x0F) + 1).ToString("D2") + " ";
							switch (dwParam1 & 0xF0) {
							case 0x80:
								msg += "NOTE OFF";break;
							case 0x90:
								msg += "NOTE ON";MIDIKeyPlayedNum = (byte)((dwParam1 & 0xFF00) >> 8);break;
							case 0xA0:
								msg += "POLY AFTER";break;
							case 0xB0:
								msg += "CTRL CHANGE";break;
							case 0xC0:
								msg += "PROG CHANGE";break;
							case 0xD0:
								msg += "CH AFTER TOUCH";break;
							case 0xE0:
								msg += "PITCH BEND";break;
							}
							msg = msg + " " + ((dwParam1 & 0xFF00) >> 8).ToString() + " " + ((dwParam1 & 0xFF0000) >> 16).ToString();
							break;
					}
					break;

				case NativeMethods.MIM_LONGDATA:
					// The driver has updated dwBytesRecorded in the unmanaged header, so the
					// struct is read back before copying that many bytes.
					MIDIInDataHeader = (MidiHdr)Marshal.PtrToStructure(headerPtr, typeof(MidiHdr));
					MIDIInLongDataLength = (int)MIDIInDataHeader.dwBytesRecorded;
					Marshal.Copy(MIDIInDataHeader.lpData, MIDIInLongData, 0, MIDIInLongDataLength);
					// A buffer that comes back empty, as after a reset, leaves the flag unchanged
					// and so does not end a wait.
					if (MIDIInLongDataLength != 0) MIDIInLongDataReceivedFlag = true;
					// The buffer is not added again here, so only one long message is captured
					// until MIDIInBufferReuse registers it again.
					Marshal.StructureToPtr(MIDIInDataHeader, headerPtr, false);
					break;

				case NativeMethods.MIM_ERROR:
				case NativeMethods.MIM_LONGERROR:
				case NativeMethods.MIM_OPEN:
				case NativeMethods.MIM_CLOSE:
					break;
			}
		}

		/// <summary>
		/// Packs a control change into one short message: status 0xB0 plus channel, controller in
		/// the second byte, value in the third. Example: ch 2, Ctrl 121, Value 0 gives 0x000079B2.
		/// Channel has to be 0–15 and the other two 0–127, or their bits run into the neighbouring
		/// byte.
		/// </summary>
		private void SendCtrlChange(uint ch, uint Ctrl, uint Value)
		{
			if (MIDIOutOpenFlag)
			{
				var data = 0xB0 | ch | (Ctrl << 8) | (Value << 16);
				NativeMethods.midiOutShortMsg(hMidiOut, data);
			}
		}

		/// <summary>
		/// On every one of the 16 channels it sends controllers 120 (All Sound Off), 121 (Reset All
		/// Controllers) and 123 (All Notes Off), so that nothing keeps sounding when the port is
		/// closed.
		/// </summary>
		private void SendMIDIALLReset()
		{
			for (uint i = 0; i < 16; i++)
			{
				SendCtrlChange(i, 120, 0);
				SendCtrlChange(i, 121, 0);
				SendCtrlChange(i, 123, 0);
			}
		}
 
		/// <summary>
		/// The checksum is written into the caller's array before sending, and nothing is sent
		/// while output is closed or sending is turned off.
		/// </summary>
		private static void SendLongMessage(byte[] data)
		{
			if (MIDIOutOpenFlag && MIDISendFlag) SendSysEx(CheckSamCalc(data));
		}

		/// <summary>
		/// Adds every byte from index 7, the first address byte, up to the byte before the
		/// checksum, and stores the two's-complement low 7 bits. Example: address 18 00 20 06 and
		/// data 5D 00 05 add up to 160, and (-160) &amp; 0x7F is 0x60, so address, data and
		/// checksum together sum to 256, a multiple of 128. The array is changed in place and
		/// returned.
		/// </summary>
		private static byte[] CheckSamCalc(byte[] data)
		{
			var sum = 0;
			// In a data request message, the four size bytes fall inside this range and are part
			// of the checksum too.
			for (var pos = 7; pos < data.Count() - 2; pos++)
				sum += data[pos];
			data[data.Count() - 2] = (byte)((-sum) & 0x7F);

			return data;
		}

		/// <summary>
		/// Blocks the calling thread until the driver has finished sending, and only then frees the
		/// unmanaged copies. It does not check MIDIOutOpenFlag, so its callers have to make sure
		/// hMidiOut is open.
		/// </summary>
		private static void SendSysEx(byte[] data)
		{
			var midiHdr = new MidiHdr();
			midiHdr.lpData = Marshal.AllocHGlobal(data.Length);

			for (var i = 0; i < data.Length; i++)
				Marshal.WriteByte(midiHdr.lpData, i, data[i]);

			midiHdr.dwBufferLength = (uint)data.Length;
			midiHdr.dwFlags = 0;

			var headerPtr = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(MidiHdr)));
			Marshal.StructureToPtr(midiHdr, headerPtr, false);

			NativeMethods.midiOutPrepareHeader(hMidiOut, headerPtr, (uint)Marshal.SizeOf(typeof(MidiHdr)));
			NativeMethods.midiOutLongMsg(hMidiOut, headerPtr, (uint)Marshal.SizeOf(typeof(MidiHdr)));
			// When BulkDataSendFlag is set, a 20 ms pause after each message spaces out a run of
			// sends.
			if (BulkDataSendFlag)
			{Thread.Sleep(20);} 
			// 65 is MIDIERR_STILLPLAYING: the driver is still sending the buffer.
			while (NativeMethods.midiOutUnprepareHeader(hMidiOut, headerPtr, (uint)Marshal.SizeOf(typeof(MidiHdr))) == 65)
				Thread.Sleep(1);

			// Freeing happens only after unprepare has stopped returning 65, because until then
			// the driver may still be reading these blocks.
			Marshal.FreeHGlobal(midiHdr.lpData);
			Marshal.FreeHGlobal(headerPtr);
		}



		/// <summary>
		/// Needs both ports open. It starts input and sends the universal Identity Request, which
		/// carries no Roland checksum and so goes straight to SendSysEx. It then waits for a reply
		/// and compares it with the expected Identity Reply. On success it makes the buffer ready
		/// for the next message and saves the port, device ID, slot and sync settings.
		/// </summary>
		private void CheckConnection()
		{
			if (MIDIInOpenFlag && MIDIOutOpenFlag)
			{
				NativeMethods.midiInStart(hMidiIn);
				var TimeoutCheck = true;
				MIDIInLongDataReceivedFlag = false;
				SendSysEx(new byte[]{0xF0, 0x7E, (byte)DeviceID, 0x06, 0x01, 0xF7});
				var i = 0;
				// Runs at most 5000 sleeps of one millisecond. A sleep can last longer, so the
				// timeout is at least five seconds.
				while (!MIDIInLongDataReceivedFlag)
				{
					Thread.Sleep(1);
					i++;
					if (i == 5000)
					{
						TimeoutCheck = false; break;
					}
				}
				if(!TimeoutCheck)
				{
					MessageBox.Show("There is No Response for 5 seconds.\nPlease check connection to Integra-7!", "Integra-7 Sound Editor", MessageBoxButton.OK, MessageBoxImage.Information);
					CallMIDISettingDialog();
					return;
				}
				var IdentityReplyCorrectData = new byte[]{0xF0, 0x7E, (byte)DeviceID, 0x06, 0x02, 0x41, 0x64, 0x02, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0xF7};
				// Only the received bytes are compared, so every byte of the reply, including its
				// trailing zeros, has to match this template.
				for (var inindex = 0; inindex < MIDIInLongDataLength; inindex++)
				{
					if (MIDIInLongData[inindex] != IdentityReplyCorrectData[inindex])
					{
						MessageBox.Show("There is No Response.\nPlease check connection to Integra-7!", "Integra-7 Sound Editor", MessageBoxButton.OK, MessageBoxImage.Information);
						CallMIDISettingDialog();
						return;
					}
				}
				MIDIInBufferReuse();
				// Settings are saved only after a matching identity reply, so a port choice that
				// failed the check is not stored.
				Integra_7SoundEditor.Properties.Settings.Default.MIDIIN = InPortStr;
				Integra_7SoundEditor.Properties.Settings.Default.MIDIOUT = OutPortStr;
				Integra_7SoundEditor.Properties.Settings.Default.MIDIKEYBOARD = KeyboardPortStr;
				Integra_7SoundEditor.Properties.Settings.Default.DEVICEID = DeviceID;
				Integra_7SoundEditor.Properties.Settings.Default.VirtualSlotA = VSlot[0];
				Integra_7SoundEditor.Properties.Settings.Default.VirtualSlotB = VSlot[1];
				Integra_7SoundEditor.Properties.Settings.Default.VirtualSlotC = VSlot[2];
				Integra_7SoundEditor.Properties.Settings.Default.VirtualSlotD = VSlot[3];
				Integra_7SoundEditor.Properties.Settings.Default.UserToneSync = UserToneReadFlag;
				Integra_7SoundEditor.Properties.Settings.Default.SettingSync = SettingReadFlag;
                Integra_7SoundEditor.Properties.Settings.Default.Save();

			}
		}

		/// <summary>
		/// Closes the keyboard route, the input and the output, with a reset of all channels before
		/// the output closes so no note is left hanging. It then shows the settings dialog modally
		/// and reopens everything. CheckConnection and VSlotLoad call this method again on failure,
		/// and so does MIDIInOutOpen, so these calls can nest.
		/// </summary>
		private void CallMIDISettingDialog()
		{
			MIDIInBufferDelete();
			if (MIDIOutOpenFlag)
			{
				SendMIDIALLReset();
				NativeMethods.midiOutClose(hMidiOut);
				MIDIOutOpenFlag = false;
			}

			// The dialog can change VSlot, so the current slots are backed up before it opens.
			for (var i = 0; i < 4; i++) VSlotBkup[i] = VSlot[i];
			var MIDISettingDialog = new MIDISettingWindow(this);
			MIDISettingDialog.Owner = this;
			MIDISettingDialog.ShowDialog();

			BankComboBoxInitialize();
			OtherInitialize();
			// On failure MIDIInOutOpen has already reopened the dialog through a nested call that
			// finished the setup, so this call stops here.
			if (!MIDIInOutOpen()) return;
			MIDIInBufferCreate();
			CheckConnection();
			ParaDataSet();

			if (MIDIOutOpenFlag && MIDIInOpenFlag) VSlotLoad();

			// Records the slot names in effect once this round of setup has finished.
			for (var i = 0; i < 4; i++) Sav_VS_Slot[i] = VSlot[i];
		}

		/// <summary>
		/// Reads the four virtual slot codes the device has loaded and maps the names in VSlot to
		/// codes. When the two sets differ, it asks the device to load the new set, then waits for
		/// a start message and a completion message. Every exit after it switches SysexType4 to
		/// command 11 sets it back to 12, because that template is shared with data set sends.
		/// </summary>
		private void VSlotLoad()
		{

			var regCode = new byte[4]; 
			var crntCode = new byte[4]; 

			// CheckSamCalc overwrites the literal byte before F7 in each of these three arrays.
			// The last two are never sent; they are the exact replies expected for start and
			// completion.
			var SysexPara1EnableRequestData = new byte[]{0xF0, 0x41, (byte)DeviceID, 0x00, 0x00, 0x64, 0x11, 0x0F, 0x00, 0x00, 0x10, 0x00, 0x00, 0x00, 0x00, 0x61, 0xF7};
			SysexPara1EnableRequestData = CheckSamCalc(SysexPara1EnableRequestData);
			var SysexPara2DataRequestCommand = new byte[]{0xF0, 0x41, (byte)DeviceID, 0x00, 0x00, 0x64, 0x12, 0x0F, 0x00, 0x30, 0x01, 0x00, 0x00, 0x00, 0x00, 0x40, 0xF7};
			SysexPara2DataRequestCommand = CheckSamCalc(SysexPara2DataRequestCommand);
			var SysexPara2DataRequestResponse = new byte[]{0xF0, 0x41, (byte)DeviceID, 0x00, 0x00, 0x64, 0x12, 0x0F, 0x00, 0x30, 0x02, 0x00, 0x00, 0x00, 0x00, 0x3F, 0xF7};
			SysexPara2DataRequestResponse = CheckSamCalc(SysexPara2DataRequestResponse);
			// Earlier MIDIInBufferReuse calls left input stopped, so it has to be started again
			// before a reply can arrive.
			NativeMethods.midiInStart(hMidiIn);
			SendLongMessage(SysexPara1EnableRequestData);

			MIDIInLongDataReceivedFlag = false;
			var j = 0;
			while (!MIDIInLongDataReceivedFlag)
			{
				Thread.Sleep(1);
				j++;

				// The request is sent again after 3000 and 6000 sleeps, and the wait gives up
				// after 9000.
				if (j == 3000) {SendLongMessage(SysexPara1EnableRequestData);}
				if (j == 6000) {SendLongMessage(SysexPara1EnableRequestData);}
				if (j == 9000)
				{
					MessageBox.Show("VSlot Loaded Data Request Failed!", "Integra-7 Sound Editor", MessageBoxButton.OK, MessageBoxImage.Information);
					return;
				}
			}

			// The four slot codes follow the address in the reply. They are copied out before
			// MIDIInBufferReuse zeroes the buffer.
			regCode[0] = MIDIInLongData[11]; regCode[1] = MIDIInLongData[12]; regCode[2] = MIDIInLongData[13]; regCode[3] = MIDIInLongData[14];
			MIDIInBufferReuse();
			for (var i = 0; i < 4; i++)
			{
				// A name not listed here leaves that slot's code at zero, the same as OFF.
				switch (VSlot[i])
				{
					case "OFF  ":
						crntCode[i] = 0x00; break;
					case "SRX01: Dynamic Drum Kits":
						crntCode[i] = 0x01; break;
					case "SRX02: Concert Piano":
						crntCode[i] = 0x02; break;
					case "SRX03: Studio SRX":
						crntCode[i] = 0x03; break;
					case "SRX04: Symphonique Strings":
						crntCode[i] = 0x04; break;
					case "SRX05: Supreme Dance":
						crntCode[i] = 0x05; break;
					case "SRX06: Complete Orchestra":
						crntCode[i] = 0x06; break;
					case "SRX07: Ultimate Keys":
						crntCode[i] = 0x07; break;
					case "SRX08: Platinum Trax":
						crntCode[i] = 0x08; break;
					case "SRX09: World Collection":
						crntCode[i] = 0x09; break;
					case "SRX10: Big Brass Ensemble":
						crntCode[i] = 0x0A; break;
					case "SRX11: Complete Piano":
						crntCode[i] = 0x0B; break;
					case "SRX12: Classic EPs":
						crntCode[i] = 0x0C; break;
					case "ExSN1: Ethnic":
						crntCode[i] = 0x0D; break;
					case "ExSN2: Wood Winds":
						crntCode[i] = 0x0E; break;
					case "ExSN3: Session":
						crntCode[i] = 0x0F; break;
					case "ExSN4: A.Guitar":
						crntCode[i] = 0x10; break;
					case "ExSN5: Brass":
						crntCode[i] = 0x11; break;
					case "ExSN6: SFX":
						crntCode[i] = 0x12; break;
					case "ExPCM: HQ GM2+HQ PCM":
						crntCode[i] = 0x13; break;
				}
			}
            // The ExPCM code 0x13 takes the whole set: if any slot holds it, the set becomes 13 00
            // 00 00. The registered codes get the same treatment so the two sets compare alike.
            // Example: SRX02, ExPCM, OFF, SRX05 becomes 13 00 00 00.
            var MutsStreamFlag = false;
            for (var i = 0; i < 4; i++)
			{
				if (crntCode[i] == 0x13)
				{
					crntCode[0] = 0x13; crntCode[1] = 0x00; crntCode[2] = 0x00; crntCode[3] = 0x00; MutsStreamFlag = true; break;
				}
			}
            for (var i = 0; i < 4; i++)
            {
                if (regCode[i] == 0x13)
                {
                    regCode[0] = 0x13; regCode[1] = 0x00; regCode[2] = 0x00; regCode[3] = 0x00; MutsStreamFlag = true; break;
                }
            }
            
			if (crntCode[0] == regCode[0] && crntCode[1] == regCode[1] && crntCode[2] == regCode[2] && crntCode[3] == regCode[3])
			{
				return;
			}
			else
			{
				// The editor stays disabled until the load ends, and each exit below enables it
				// again.
				EditorWindow.IsEnabled = false;
				MIDIInLongDataReceivedFlag = false;
				NativeMethods.midiInStart(hMidiIn);
				// Turns SysexType4 into a request to address 0F 00 30 00 whose four size bytes are
				// the slot codes. Example: codes 01 02 00 00 send F0 41 10 00 00 64 11 0F 00 30 00
				// 01 02 00 00, the checksum and F7.
				SysexType4[6] = 0x11; SysexType4[7] = 0x0F; SysexType4[8] = 0x00; SysexType4[9] = 0x30; SysexType4[10] = 0x00; SysexType4[11] = crntCode[0]; SysexType4[12] = crntCode[1]; SysexType4[13] = crntCode[2]; SysexType4[14] = crntCode[3];
				SendLongMessage(SysexType4);
				j = 0;
                while (!MIDIInLongDataReceivedFlag)
				{
					Thread.Sleep(1);
					j++;
					if (j == 30000)
					{
						MessageBox.Show("VSlot Loading Failed!", "Integra-7 Sound Editor", MessageBoxButton.OK, MessageBoxImage.Information);
						SysexType4[6] = 0x12;
						EditorWindow.IsEnabled = true;
						return;
					}
				}
                
				// The device has to answer with the data set to address 0F 00 30 01. Any other
				// reply counts as a failed start and reopens the settings dialog.
				for (var inindex = 0; inindex < MIDIInLongDataLength; inindex++)
				{
					if (MIDIInLongData[inindex] != SysexPara2DataRequestCommand[inindex])
					{
						MessageBox.Show("Virtual Slot data load starting fail!\nPlease check connection to Integra-7!", "Integra-7 Sound Editor", MessageBoxButton.OK, MessageBoxImage.Information);
						SysexType4[6] = 0x12;
						EditorWindow.IsEnabled = true;
						CallMIDISettingDialog();
						return;
					}
				}
				// The progress window appears only once the start message has been confirmed.
				VSlotLoadingProgressWindow.Owner = this;
				VSlotLoadingProgressWindow.Show();

				MIDIInBufferReuse();
				NativeMethods.midiInStart(hMidiIn);
				MIDIInLongDataReceivedFlag = false;
                // The completion wait is given the same 30000 sleeps as the start reply above.
                j = 0;
                while (!MIDIInLongDataReceivedFlag) 
                {
                    Thread.Sleep(1);
                    j++;
                    if (j == 30000)
                    {
                        MessageBox.Show("VSlot Loading Failed!", "Integra-7 Sound Editor", MessageBoxButton.OK, MessageBoxImage.Information);
                        VSlotLoadingProgressWindow.Hide();
                        SysexType4[6] = 0x12;
                        EditorWindow.IsEnabled = true;
                        return;
                    }
                }
                // Every received byte is compared, with no early exit, and any difference clears
                // LoadCheck.
                var LoadCheck = true;
                for (var inindex = 0; inindex < MIDIInLongDataLength; inindex++)
				{
					if (MIDIInLongData[inindex] != SysexPara2DataRequestResponse[inindex])
					{
						LoadCheck = false;
					}
				} 
                if (!LoadCheck) 
                {
                    // When ExPCM is in either set, a first message that is not the completion is
                    // allowed, and exactly one more message is awaited and has to match.
                    if (MutsStreamFlag)//Reload needed for ExPCM
					{
						MIDIInBufferReuse();
						NativeMethods.midiInStart(hMidiIn);
						MIDIInLongDataReceivedFlag = false;
						j = 0;
						while (!MIDIInLongDataReceivedFlag)
						{
							Thread.Sleep(1);
							j++;
							if (j == 30000)
							{
								MessageBox.Show("VSlot Loading Failed!", "Integra-7 Sound Editor", MessageBoxButton.OK, MessageBoxImage.Information);
								VSlotLoadingProgressWindow.Hide();
								SysexType4[6] = 0x12;
								EditorWindow.IsEnabled = true;
								return;
							}
						}
                        for (var inindex2 = 0; inindex2 < MIDIInLongDataLength; inindex2++)
						{
							if (MIDIInLongData[inindex2] != SysexPara2DataRequestResponse[inindex2])
							{
								MessageBox.Show("Virtual Slot data loading fail!\nPlease check connection to Integra-7!", "Integra-7 Sound Editor", MessageBoxButton.OK, MessageBoxImage.Information);
								VSlotLoadingProgressWindow.Hide();
								SysexType4[6] = 0x12;
								EditorWindow.IsEnabled = true;
								CallMIDISettingDialog();
								return;
							}
						}
					}
					else
					{
						MessageBox.Show("Virtual Slot data loading fail!\nPlease check connection to Integra-7!", "Integra-7 Sound Editor", MessageBoxButton.OK, MessageBoxImage.Information);
						VSlotLoadingProgressWindow.Hide();
						SysexType4[6] = 0x12;
						EditorWindow.IsEnabled = true;
						CallMIDISettingDialog();
						return;
					}
				}
                // Leaves the buffer cleared and registered for the next reply, with input stopped.
                MIDIInBufferReuse();
                VSlotLoadingProgressWindow.Hide();
				AutoClosingMessageBox.Show("Virtual Slot Data Load Completed!", "Integra-7 Sound Editor", 1200);
				EditorWindow.IsEnabled = true;
				SysexType4[6] = 0x12;
			}
		}

		private void StudioSetChange(int PC)
		{

			// Writes address 01 00 00 04 and the data 55 00 PC. PC goes in as one byte, so only
			// 0–127 fits as a MIDI data byte.
			SysexType3[7] = 0x01; SysexType3[8] = 0x00; SysexType3[9] = 0x00; SysexType3[10] = 0x04; SysexType3[11] = 0x55; SysexType3[12] = 0x00; SysexType3[13] = (byte)PC;
			SendLongMessage(SysexType3);

		}

		/// <summary>
		/// Sends a tone change for one part as three bytes: the mapped bank MSB, the bank LSB and
		/// the program number. Part is offset by 0x20 in the address.
		/// </summary>
		public static void ProgChange(int MSB, string LSB, int PC, int Part)
		{

			// Part is added to 0x20 in the third address byte, so Part 0 writes to 18 00 20 06 and
			// Part 15 to 18 00 2F 06.
			SysexType3[7] = 0x18; SysexType3[8] = 0x00; SysexType3[9] = (byte)(0x20 + Part);  SysexType3[10] = 0x06;
			SysexType3[11] = (byte)ConvertMSB(MSB, LSB);
			// ConvertLSB gets the mapped MSB that was just stored, not the caller's MSB index.
			SysexType3[12] = (byte)ConvertLSB(SysexType3[11], LSB, PC);
			if(LSB == "GM2")
			{
				if(MSB == 3){
					SysexType3[13] = (byte)(GM2BankProg[PC, 1] - 1);
				}else{
					SysexType3[13] = (byte)(GM2BankDrumProg[PC] - 1);
				}
			}else{
				// For banks that hold more than 128 tones, ConvertLSB has already put PC / 128
				// into the LSB, and the remainder is the program. Example: PC 130 in Preset with
				// MSB 0 gives MSB 0x59, LSB 0x41 and program 2.
				SysexType3[13] = (byte)(PC % 128);
				// Only non-GM2 tones mark the part as changed, and only while sending is turned
				// on.
				if (MIDISendFlag) PartToneChangedFlag[Part] = true;
			}
			SendLongMessage(SysexType3);

		}
		/// <summary>
		/// Maps a category index and a bank name to the bank MSB. Categories 3 and 4 choose by bank
		/// name, and any unlisted name falls to 0x5D or 0x5C. Any MSB outside 0–4 returns 0.
		/// </summary>
		public static int ConvertMSB(int MSB, string LSB)
		{
			var VMSB = (byte)0x00;
			switch (MSB)
			{
				case 0x00:
					VMSB = 0x59; break;
				case 0x01:
					VMSB = 0x5F; break;
				case 0x02:
					VMSB = 0x58; break;
				case 0x03:
					switch (LSB)
					{
						case "Preset":
						case "User" :VMSB = 0x57; break;
						case "GM2" : VMSB = 0x79; break;
						case "ExPCM: HQ GM2+HQ PCM" : VMSB = 0x61; break;
						default :	 VMSB = 0x5D;break;
					}
					break;
				case 0x04:
					switch (LSB)
					{
						case "Preset":
						case "User" :VMSB = 0x56; break;
						case "GM2" : VMSB = 0x78; break;
						case "ExPCM: HQ GM2+HQ PCM" : VMSB = 0x60; break;
						default :	 VMSB = 0x5C;break;
					}
					break;
			}
			return VMSB;
		}

		/// <summary>
		/// Works out the bank LSB from the mapped MSB, the bank name and the program number. HBN,
		/// PC / 128, steps through consecutive LSBs for banks longer than 128 tones. A name not
		/// listed under its MSB leaves 0.
		/// </summary>
		public static int ConvertLSB(int MSB, string LSB, int PC)
		{
			var VLSB = 0x00;
			var HBN = PC / 128;
			switch (MSB)
			{
				case 0x56:
					if (LSB == "Preset")
					{
						VLSB = 0x40;
					}else{
						VLSB = 0x00;
					}break;
				case 0x57:
					if (LSB == "Preset")
					{
						VLSB = 0x40 + HBN;
					}else{
						VLSB = 0 + HBN;
					}break;
				case 0x58:
					switch (LSB)
					{
						case "Preset":
							VLSB = 0x40;break;
						case "User" :
							VLSB = 0x00;break;
						case "ExSN6: SFX":
							VLSB = 0x65;break;
					}break;
				case 0x59:
					switch (LSB)
					{
						case "Preset":
							VLSB = 0x40 + HBN;break;
						case "User" :
							VLSB = 0x00 + HBN;break;
						case "ExSN1: Ethnic":
							VLSB = 0x60;break;
						case "ExSN2: Wood Winds":
							VLSB = 0x61;break;
						case "ExSN3: Session":
							VLSB = 0x62;break;
						case "ExSN4: A.Guitar":
							VLSB = 0x63;break;
						case "ExSN5: Brass":
							VLSB = 0x64;break;
					}break;
				case 0x5C:
					switch (LSB)
					{
						case "SRX01: Dynamic Drum Kits":
							VLSB = 0x00;break;
						case "SRX03: Studio SRX":
							VLSB = 0x02;break;
						case "SRX05: Supreme Dance":
							VLSB = 0x04;break;
						case "SRX06: Complete Orchestra":
							VLSB = 0x07;break;
						case "SRX07: Ultimate Keys":
							VLSB = 0x0b;break;
						case "SRX08: Platinum Trax":
							VLSB = 0x0F;break;
						case "SRX09: World Collection":
							VLSB = 0x13;break;
					}break;
				case 0x5D:
					switch (LSB)
					{
						case "SRX01: Dynamic Drum Kits":
							VLSB = 0x00;break;
						case "SRX02: Concert Piano":
							VLSB = 0x01;break;
						case "SRX03: Studio SRX":
							VLSB = 0x02;break;
						case "SRX04: Symphonique Strings":
							VLSB = 0x03;break;
						case "SRX05: Supreme Dance":
							VLSB = 0x04 + HBN;break;
						case "SRX06: Complete Orchestra":
							VLSB = 0x07 + HBN;break;
						case "SRX07: Ultimate Keys":
							VLSB = 0x0b + HBN;break;
						case "SRX08: Platinum Trax":
							VLSB = 0x0F + HBN;break;
						case "SRX09: World Collection":
							VLSB = 0x13 + HBN;break;
						case "SRX10: Big Brass Ensemble":
							VLSB = 0x17;break;
						case "SRX11: Complete Piano":
							VLSB = 0x18;break;
						case "SRX12: Classic EPs":
							VLSB = 0x1a;break;
					}break;
				case 0x5F:
					if (LSB == "Preset")
					{
						VLSB = 0x40 + HBN;
					}else{
						VLSB = 0 + HBN;
					}break;
				case 0x60:
					VLSB = 0x00;break;
				case 0x61:
					VLSB = 0 + HBN;break;
				case 0x78:
					VLSB = 0x0;break;
				case 0x79:
					// For GM2 the LSB comes from the table, so PC has to be 0–127 here.
					VLSB = GM2BankProg[PC,0];break;
			}
			return VLSB;
		}

		/// <summary>
		/// Writes a name in space-padded form: 12 bytes at index 11 for tones, or 16 for a Studio
		/// name. The UTF-8 bytes have to fit that length, because each one is stored at 11 plus its
		/// position. The address is then chosen from Para and Part.
		/// </summary>
		private void SendNameMIDIData(string Para, string Data, int Part, int Partial)
		{
			var DataBin = Encoding.UTF8.GetBytes(Data);
			for (var j = 11; j <= 26; j++)
			{
				// Both templates are refilled with spaces on every call so that a shorter name
				// does not keep the tail of the one sent before.
				SysexType16[j] = 32;
				if (j <= 22)
				{SysexType12[j] = 32;}
			}
			for (var count = 0; count < DataBin.Count(); count++)
			{
				if (Para != "Studio") 
				{SysexType12[count + 11] = DataBin[count];}
				else
				{SysexType16[count + 11] = DataBin[count];}
			}
			// Four parts share each address block: byte 7 is 25 plus Part / 4 and byte 8 steps by
			// 32 for the part within that block. Example: Part 5 gives 26 and 32 plus the
			// type offset.
			SysexType12[7] = (byte)(25 + Part / 4); SysexType12[9] = 0x00; SysexType12[10] = 0x00;
			switch (Para)
			{
				case "Studio":
					// A Studio name always goes to 18 00 00 00, whatever Part is.
					SysexType16[7] = 0x18; SysexType16[8] = 0x00; SysexType16[9] = 0x00; SysexType16[10] = 0x00; break;
				case "SNA":
					SysexType12[8] = (byte)(2 + 32 * (Part - 4 * (Part / 4)));break;
				case "SNS":
					SysexType12[8] = (byte)(1 + 32 * (Part - 4 * (Part / 4))); break;
				case "SND":
					SysexType12[8] = (byte)(3 + 32 * (Part - 4 * (Part / 4))); break;
				case "PCMS":
					SysexType12[8] = (byte)(0 + 32 * (Part - 4 * (Part / 4))); break;
				case "PCMD":
					SysexType12[8] = (byte)(16 + 32 * (Part - 4 * (Part / 4))); break;
				case "PCMDPartial":
					// The partial offset 16 + Partial * 2 can pass 127, so the part that overflows
					// goes into byte 8. Example: Partial 60 gives 136, so byte 8 gains 1 and byte
					// 9 is 8.
					SysexType12[8] = (byte)(16 + 32 * (Part - 4 * (Part / 4)) + (16 + Partial * 2) / 128);
					SysexType12[9] = (byte)((16 + Partial * 2) % 128);break;
			}
			if (Para != "Studio")
			{ SendLongMessage(SysexType12);}
			else
			{ SendLongMessage(SysexType16);}
		}

		#region Element
		#endregion Element
	}
}
