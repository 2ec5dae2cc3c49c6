/*
 * Requests user tone names from the instrument with System Exclusive messages, one tone family per
 * call chosen by Type, and stores them as numbered display strings in UserToneTable, plus a
 * category byte in CategoryNumTable for every Type except 0. Each case writes its own start
 * address into bytes 9 to 13 of the shared SysexDataRequest array and a count into byte 14. When
 * the input port name is one of two fixed strings, each entry is requested and checked on its own,
 * with one retry on a garbled name. Otherwise blocks of up to 64 replies are drawn from a single
 * request by handing the input buffer back after each reply. Every wait polls
 * MIDIInLongDataReceivedFlag, resends the request twice, and after 6000 ticks shows a message,
 * sets BulkDumpFailedFlag and returns, which makes every later call return at once.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using Microsoft.Win32;

namespace Integra_7Editor
{
    /// <summary>
    /// MainWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Fills one row of UserToneTable, and for Type 1 to 8 one row of CategoryNumTable, for the
        /// family selected by Type; a Type outside 0 to 8 sends nothing. The method runs
        /// synchronously: every reply is awaited by sleeping in 1 ms steps, so the calling thread
        /// is held for the whole transfer. A run of 256 per-entry requests spends at least 256 ms
        /// in the trailing sleeps alone, before any reply time. On return SysexDataRequest still
        /// holds the last address this method wrote, and the shared receive fields reflect the last
        /// reply.
        /// </summary>
        private void ReceiveUserToneNameSysExData(int Type)
        {
            // A timeout in an earlier call sets this flag, and this method never clears it. Once
            // it is set, every later call returns here before SysexDataRequest or either table is
            // touched, so a caller that asks for several Types in a row stops sending after the
            // first timeout.
            if (BulkDumpFailedFlag) return;

            // i is the entry index into both destination rows. j is reused: in the per-entry paths
            // it counts bytes, but in the multi-block paths it counts blocks, which is why those
            // paths copy bytes with a separate k.
            int i, j;
            int MsgStartPosition;//0dH=13,0eH=14,0fH=15

            // Holds the 16 name bytes read for Type 0 only. Both this buffer and Temp11 are reused
            // for every entry and overwritten in full each time, so no bytes carry over from one
            // name to the next.
            byte[] Temp = new byte[16];
            // Holds the 12 name bytes read for Types 1 to 8, taken from offsets 16 to 27 of each
            // reply.
            byte[] Temp11 = new byte[12];

            // Names are read from byte 16 of the received message in every case. The category byte
            // stored for Types 1 to 8 is read two bytes earlier, at index 14, so changing this
            // value moves both reads together.
            MsgStartPosition = 16;

            // Bytes 7 to 14 are reset before the switch so that no address left by a previous call
            // leaks into this one. Byte 8 stays 0 in every case. Bytes outside 7 to 14 are not
            // touched in this method and keep whatever the array already holds. Each case then
            // overwrites bytes 9 to 13 with its start address and byte 14 with a count.
            SysexDataRequest[7] = 0x0f;
            SysexDataRequest[8] = 0x00;
            SysexDataRequest[9] = 0x00;
            SysexDataRequest[10] = 0x00;
            SysexDataRequest[11] = 0x00;
            SysexDataRequest[12] = 0x00;
            SysexDataRequest[13] = 0x00;
            SysexDataRequest[14] = 0x00;

            // Type picks the address, the entry count, the destination rows and the numbering
            // width. There is no default branch, so a Type outside 0 to 8 returns right after the
            // reset above without sending any request.
            switch (Type)
            {
                // Type 0 stores 64 names of 16 bytes each into UserToneTable row 0 with two-digit
                // numbering. It is the only case that writes no category byte.
                case 0://SN-A
                    SysexDataRequest[9] = 0x03;
                    SysexDataRequest[10] = 0x02;
                    SysexDataRequest[11] = 0x55;
                    SysexDataRequest[12] = 0x00;
                    SysexDataRequest[13] = 0x00;

                    // Only these two exact port names select the per-entry path. The comparison is
                    // ordinal and case-sensitive, so any other name, including an empty or null
                    // one, takes the block path in the else branch.
                    if (InPortStr == "INTEGRA-7 CTRL" || InPortStr == "INTEGRA-7")
                    {
                        // With byte 14 at 1, each request is followed by exactly one wait and one
                        // read. The loop below therefore sends one request per entry and advances
                        // the address after each stored name.
                        SysexDataRequest[14] = 0x01;
                        // This loop runs exactly once. The break after the for loop ends it, and
                        // the only other ways out are the return statements taken on timeout.
                        while (true)
                        {
                            // Starting from byte 13 = 0x00, 64 requests leave byte 13 at 0x40, so
                            // the carry into byte 12 further down never fires in this case.
                            for (i = 0; i < 64; i++)
                            {
                                // The flag is cleared before input is started and the request
                                // sent. A reply arriving during the send therefore still sets the
                                // flag. If it were cleared after the send, that reply could be
                                // wiped and the loop would wait for one that never comes.
                                MIDIInLongDataReceivedFlag = false;
                                // midiInStart starts input on the device handle hMidiIn. It is
                                // called before every request in this path so that input is
                                // running when the reply arrives.
                                NativeMethods.midiInStart(hMidiIn);
                                SendLongMessage(SysexDataRequest);

                                // xTimer counts 1 ms sleeps, not wall-clock time. Thread.Sleep(1)
                                // waits at least one millisecond and can wait longer, so 2000,
                                // 4000 and 6000 ticks are lower bounds on the real elapsed time.
                                int xTimer = 0;

                                // This method never sets the flag to true. The loop ends only when
                                // whatever receives the reply sets it, or when the 6000-tick limit
                                // returns.
                                while (MIDIInLongDataReceivedFlag == false)
                                {
                                    Thread.Sleep(1);

                                    xTimer++;

                                    // At 2000 and 4000 ticks the same request is sent again
                                    // without resetting xTimer. Each entry therefore gets at most
                                    // three sends before the limit is reached.
                                    if (xTimer == 2000)
                                    {
                                        SendLongMessage(SysexDataRequest);
                                    }
                                    if (xTimer == 4000)
                                    {
                                        SendLongMessage(SysexDataRequest);
                                    }

                                    // After 6000 ticks a message box is shown. It blocks until the
                                    // user presses OK, and only then is the failure flag set and
                                    // the method left. The table row keeps only the entries stored
                                    // before this point.
                                    if (xTimer == 6000)
                                    {
                                        MessageBox.Show("There is No Response for 6 seconds.\n" +
                                                        "Please check connection to Integra-7 or Virtual Slots setting!",
                                                        "Integra-7 Sound Editor", MessageBoxButton.OK, MessageBoxImage.Information);

                                        // With this flag set, this call returns now and every
                                        // later call returns at its first statement.
                                        BulkDumpFailedFlag = true;

                                        return;
                                    }
                                }

                                // Copies bytes 16 to 31 of the received message into Temp.
                                // Enumerable.Count on an array gives its length, which is 16 here.
                                for (j = 0; j < Enumerable.Count(Temp); j++)
                                {
                                    Temp[j] = MIDIInLongData[MsgStartPosition + j];
                                }

                                // The name is decoded as UTF-8 and then encoded back as ASCII
                                // before the range check below. ASCII encoding turns any character
                                // above 127 into '?' (63), which lies inside the accepted range.
                                // The check therefore reacts to control bytes below 32 and to the
                                // values 126 and 127.
                                byte[] ByteTemp = Encoding.ASCII.GetBytes(Encoding.UTF8.GetString(Temp));
                                bool NameErrorFlag = false;

                                for (j = 0; j < Enumerable.Count(Temp); j++)
                                {
                                    // A single byte below 32 or above 125 marks the whole
                                    // name as garbled, and the scan stops at the first such byte.
                                    if (ByteTemp[j] < 32 || ByteTemp[j] > 125)
                                    {
                                        NameErrorFlag = true;
                                        break;
                                    }
                                }

                                // A garbled name triggers one more request for the same entry
                                // after a one-second pause. The second reply is copied without
                                // another check, so whatever it holds is stored.
                                if (NameErrorFlag)
                                {
                                    // The pause comes before the buffer is reused and the request
                                    // repeated. The address bytes are advanced only after the
                                    // store below, so the retry asks for the same entry as the
                                    // first attempt.
                                    Thread.Sleep(1000);

                                    // MIDIInBufferReuse is called before the flag is cleared and
                                    // input restarted. This is the same order used at the end of
                                    // each iteration after a name has been stored.
                                    MIDIInBufferReuse();

                                    MIDIInLongDataReceivedFlag = false;

                                    NativeMethods.midiInStart(hMidiIn);
                                    SendLongMessage(SysexDataRequest);

                                    xTimer = 0;

                                    // The retry wait follows the same 2000, 4000 and 6000-tick
                                    // rules as the first wait. A timeout here also ends the whole
                                    // call with BulkDumpFailedFlag set.
                                    while (MIDIInLongDataReceivedFlag == false)
                                    {
                                        Thread.Sleep(1);

                                        xTimer++;

                                        if (xTimer == 2000)
                                        {
                                            SendLongMessage(SysexDataRequest);
                                        }
                                        if (xTimer == 4000)
                                        {
                                            SendLongMessage(SysexDataRequest);
                                        }

                                        if (xTimer == 6000)
                                        {
                                            MessageBox.Show("There is No Response for 6 seconds.\n" +
                                                            "Please check connection to Integra-7 or Virtual Slots setting!",
                                                            "Integra-7 Sound Editor", MessageBoxButton.OK, MessageBoxImage.Information);

                                            BulkDumpFailedFlag = true;

                                            return;
                                        }
                                    }

                                    // Overwrites all 16 bytes of Temp with the retried reply.
                                    // ByteTemp from the first attempt is not refreshed and is not
                                    // used again.
                                    for (j = 0; j < Enumerable.Count(Temp); j++)
                                    {
                                        Temp[j] = MIDIInLongData[MsgStartPosition + j];
                                    }
                                }

                                // Entry i is stored with a one-based, two-digit number: i = 0
                                // gives "01: " followed by the name, and i = 63 gives "64: ". The
                                // name is decoded from all 16 bytes and nothing is trimmed, so
                                // trailing bytes such as spaces stay in the string.
                                UserToneTable[0][i] = (i + 1).ToString("D2") + ": " + Encoding.UTF8.GetString(Temp);

                                // Byte 13 is the low byte of the entry address and moves by one
                                // per entry. MIDI data bytes are 7-bit, so it must stay below 0x80
                                // whenever it is sent.
                                SysexDataRequest[13] += (byte)0x01;

                                // The carry keeps byte 13 within 0x00 to 0x7F. From byte 12 = 0x00
                                // and byte 13 = 0x7F, the next step gives 0x80, which becomes byte
                                // 12 = 0x01 and byte 13 = 0x00.
                                if (SysexDataRequest[13] == 0x80)
                                {
                                    SysexDataRequest[12] += (byte)0x01;
                                    SysexDataRequest[13] = 0x00;
                                }

                                // Each stored entry ends with buffer reuse and a 1 ms pause before
                                // the next request is sent.
                                MIDIInBufferReuse();
                                Thread.Sleep(1);
                            }

                            // Leaves the single-pass while loop after all 64 entries have been
                            // stored.
                            break;
                        }
                    }
                    else
                    {
                        // In the block path byte 14 is 0x40. After sending this request once, the
                        // code reads 64 replies, one per re-queued buffer, with no address change
                        // in between.
                        SysexDataRequest[14] = 0x40;

                        // As in the per-entry path, the flag is cleared and input started before
                        // the only request of this block is sent.
                        MIDIInLongDataReceivedFlag = false;

                        NativeMethods.midiInStart(hMidiIn);
                        SendLongMessage(SysexDataRequest);

                        // yTimer guards only the first reply of the block. Each later reply gets
                        // its own xTimer wait inside the loop below, with the same thresholds.
                        int yTimer = 0;

                        while (MIDIInLongDataReceivedFlag == false)
                        {
                            Thread.Sleep(1);

                            yTimer++;

                            if (yTimer == 2000)
                            {
                                SendLongMessage(SysexDataRequest);
                            }
                            if (yTimer == 4000)
                            {
                                SendLongMessage(SysexDataRequest);
                            }

                            if (yTimer == 6000)
                            {
                                MessageBox.Show("There is No Response for 6 seconds.\n" +
                                                "Please check connection to Integra-7 or Virtual Slots setting!",
                                                "Integra-7 Sound Editor", MessageBoxButton.OK, MessageBoxImage.Information);

                                BulkDumpFailedFlag = true;

                                return;
                            }
                        }

                        // All 64 entries come from the single request above. Each pass stores the
                        // reply that has already arrived, then hands the buffer back and waits for
                        // the next reply.
                        for (i = 0; i < 64; i++)
                        {
                            // Copies the 16 name bytes from offset 16 of the current reply. Unlike
                            // the per-entry path, no range check or retry is applied, so a garbled
                            // name is stored as received.
                            for (j = 0; j < Enumerable.Count(Temp); j++)
                            {
                                Temp[j] = MIDIInLongData[MsgStartPosition + j];
                            }

                            // Uses the same two-digit numbering as the per-entry path, so both
                            // paths produce identical strings for the same name; for example i = 6
                            // gives "07: " plus the name.
                            UserToneTable[0][i] = (i + 1).ToString("D2") + ": " + Encoding.UTF8.GetString(Temp);

                            // The flag and the received length are cleared before the buffer is
                            // handed back, so the wait below reacts only to the next reply and not
                            // to the one just stored.
                            MIDIInLongDataReceivedFlag = false;
                            MIDIInLongDataLength = 0;

                            // midiInAddBuffer hands the buffer described by headerPtr back to the
                            // input device so that it can receive the next System Exclusive
                            // message. The size passed is that of the MidiHdr structure.
                            NativeMethods.midiInAddBuffer(hMidiIn, headerPtr, (uint)Marshal.SizeOf(typeof(MidiHdr)));

                            int xTimer = 0;

                            // On its timer this wait resends the whole block request at 2000 and
                            // 4000 ticks, not a request for the single missing entry.
                            while (MIDIInLongDataReceivedFlag == false)
                            {
                                Thread.Sleep(1);

                                xTimer++;

                                if (xTimer == 2000)
                                {
                                    SendLongMessage(SysexDataRequest);
                                }
                                if (xTimer == 4000)
                                {
                                    SendLongMessage(SysexDataRequest);
                                }

                                if (xTimer == 6000)
                                {
                                    MessageBox.Show("There is No Response for 6 seconds.\n" +
                                                    "Please check connection to Integra-7 or Virtual Slots setting!",
                                                    "Integra-7 Sound Editor", MessageBoxButton.OK, MessageBoxImage.Information);

                                    BulkDumpFailedFlag = true;

                                    return;
                                }
                            }
                        }

                        // After the block, the buffer is reused and the method pauses for one
                        // second before the case ends. The address bytes are not advanced because
                        // Type 0 needs only one block.
                        MIDIInBufferReuse();

                        Thread.Sleep(1000);
                    }

                    break;
                // Type 1 reads 256 names of 12 bytes each into UserToneTable row 1, and their
                // category bytes into CategoryNumTable row 34, with four-digit numbering.
                case 1://SN-U
                    SysexDataRequest[9] = 0x04;
                    SysexDataRequest[10] = 0x02;
                    SysexDataRequest[11] = 0x59;
                    SysexDataRequest[12] = 0x00;
                    SysexDataRequest[13] = 0x00;

                    if (InPortStr == "INTEGRA-7 CTRL" || InPortStr == "INTEGRA-7")
                    {
                        // One entry per request. The carry fires after entries 127 and 255, so
                        // byte 12 is 0x00 for entries 0 to 127, 0x01 for entries 128 to 255, and
                        // ends at 0x02 after the last increment.
                        SysexDataRequest[14] = 0x01;
                        while (true)
                        {
                            // i also indexes both destination rows, so UserToneTable[1] and
                            // CategoryNumTable[34] must hold 256 entries.
                            for (i = 0; i < 256; i++)
                            {
                                MIDIInLongDataReceivedFlag = false;
                                NativeMethods.midiInStart(hMidiIn);
                                SendLongMessage(SysexDataRequest);

                                int xTimer = 0;

                                while (MIDIInLongDataReceivedFlag == false)
                                {
                                    Thread.Sleep(1);

                                    xTimer++;

                                    if (xTimer == 2000)
                                    {
                                        SendLongMessage(SysexDataRequest);
                                    }
                                    if (xTimer == 4000)
                                    {
                                        SendLongMessage(SysexDataRequest);
                                    }

                                    if (xTimer == 6000)
                                    {
                                        MessageBox.Show("There is No Response for 6 seconds.\n" +
                                                        "Please check connection to Integra-7 or Virtual Slots setting!",
                                                        "Integra-7 Sound Editor", MessageBoxButton.OK, MessageBoxImage.Information);

                                        BulkDumpFailedFlag = true;

                                        return;
                                    }
                                }

                                // Types 1 to 8 copy 12 bytes, offsets 16 to 27, into Temp11.
                                for (j = 0; j < Enumerable.Count(Temp11); j++)
                                {
                                    Temp11[j] = MIDIInLongData[MsgStartPosition + j];
                                }

                                // This is the same decode and re-encode as Type 0, here over the
                                // 12 bytes of Temp11.
                                byte[] ByteTemp = Encoding.ASCII.GetBytes(Encoding.UTF8.GetString(Temp11));
                                bool NameErrorFlag = false;

                                for (j = 0; j < Enumerable.Count(Temp11); j++)
                                {
                                    if (ByteTemp[j] < 32 || ByteTemp[j] > 125)
                                    {
                                        NameErrorFlag = true;
                                        break;
                                    }
                                }

                                // The retry for a garbled name uses the same address, because byte
                                // 13 has not yet been advanced for this entry.
                                if (NameErrorFlag)
                                {
                                    Thread.Sleep(1000);

                                    MIDIInBufferReuse();

                                    MIDIInLongDataReceivedFlag = false;

                                    NativeMethods.midiInStart(hMidiIn);
                                    SendLongMessage(SysexDataRequest);

                                    xTimer = 0;

                                    while (MIDIInLongDataReceivedFlag == false)
                                    {
                                        Thread.Sleep(1);

                                        xTimer++;

                                        if (xTimer == 2000)
                                        {
                                            SendLongMessage(SysexDataRequest);
                                        }
                                        if (xTimer == 4000)
                                        {
                                            SendLongMessage(SysexDataRequest);
                                        }

                                        if (xTimer == 6000)
                                        {
                                            MessageBox.Show("There is No Response for 6 seconds.\n" +
                                                            "Please check connection to Integra-7 or Virtual Slots setting!",
                                                            "Integra-7 Sound Editor", MessageBoxButton.OK, MessageBoxImage.Information);

                                            BulkDumpFailedFlag = true;

                                            return;
                                        }
                                    }

                                    // The retried bytes replace Temp11 without another check.
                                    for (j = 0; j < Enumerable.Count(Temp11); j++)
                                    {
                                        Temp11[j] = MIDIInLongData[MsgStartPosition + j];
                                    }
                                }

                                // The category byte sits at index 14, two bytes before the name,
                                // and is stored as the raw byte value for entry i. It is read
                                // after any retry, so it comes from the same reply as the stored
                                // name.
                                CategoryNumTable[34][i] = MIDIInLongData[MsgStartPosition - 2];
                                // Four-digit, one-based numbering: i = 0 gives "0001: " and i =
                                // 255 gives "0256: ".
                                UserToneTable[1][i] = (i + 1).ToString("D4") + ": " + Encoding.UTF8.GetString(Temp11);

                                // Advances to the next entry; at 0x80 the carry below moves into
                                // byte 12.
                                SysexDataRequest[13] += (byte)0x01;


                                if (SysexDataRequest[13] == 0x80)
                                {
                                    SysexDataRequest[12] += (byte)0x01;
                                    SysexDataRequest[13] = 0x00;
                                }

                                // Buffer reuse and a 1 ms pause close every entry before the next
                                // request is sent.
                                MIDIInBufferReuse();
                                Thread.Sleep(1);
                            }

                            break;
                        }
                    }
                    else
                    {
                        // In the block path for Type 1, four requests with count 0x40 each yield
                        // 64 entries, which together cover the 256 entries.
                        SysexDataRequest[14] = 0x40;

                        // j counts blocks here, so the byte copies inside use k. Using j for them
                        // would change how many blocks are requested.
                        for (j = 0; j < 4; j++)
                        {
                            MIDIInLongDataReceivedFlag = false;

                            NativeMethods.midiInStart(hMidiIn);
                            SendLongMessage(SysexDataRequest);

                            int yTimer = 0;

                            while (MIDIInLongDataReceivedFlag == false)
                            {
                                Thread.Sleep(1);

                                yTimer++;

                                if (yTimer == 2000)
                                {
                                    SendLongMessage(SysexDataRequest);
                                }
                                if (yTimer == 4000)
                                {
                                    SendLongMessage(SysexDataRequest);
                                }

                                if (yTimer == 6000)
                                {
                                    MessageBox.Show("There is No Response for 6 seconds.\n" +
                                                    "Please check connection to Integra-7 or Virtual Slots setting!",
                                                    "Integra-7 Sound Editor", MessageBoxButton.OK, MessageBoxImage.Information);

                                    BulkDumpFailedFlag = true;

                                    return;
                                }
                            }

                            // Block j fills entries 64·j to 64·j + 63, so j = 0 gives 0 to 63 and
                            // j = 3 gives 192 to 255.
                            for (i = 64 * j; i < (64 + 64 * j); i++)
                            {
                                for (int k = 0; k < Enumerable.Count(Temp11); k++)
                                {
                                    Temp11[k] = MIDIInLongData[MsgStartPosition + k];
                                }

                                // Category and name come from the same reply for each i. There is
                                // no range check or retry in this path.
                                CategoryNumTable[34][i] = MIDIInLongData[MsgStartPosition - 2];
                                UserToneTable[1][i] = (i + 1).ToString("D4") + ": " + Encoding.UTF8.GetString(Temp11);

                                MIDIInLongDataReceivedFlag = false;
                                MIDIInLongDataLength = 0;

                                // Queues the buffer for the next reply of the same block. No
                                // request is sent unless the timer below reaches 2000 ticks.
                                NativeMethods.midiInAddBuffer(hMidiIn, headerPtr, (uint)Marshal.SizeOf(typeof(MidiHdr)));

                                int xTimer = 0;

                                while (MIDIInLongDataReceivedFlag == false)
                                {
                                    Thread.Sleep(1);

                                    xTimer++;

                                    if (xTimer == 2000)
                                    {
                                        SendLongMessage(SysexDataRequest);
                                    }
                                    if (xTimer == 4000)
                                    {
                                        SendLongMessage(SysexDataRequest);
                                    }

                                    if (xTimer == 6000)
                                    {
                                        MessageBox.Show("There is No Response for 6 seconds.\n" +
                                                        "Please check connection to Integra-7 or Virtual Slots setting!",
                                                        "Integra-7 Sound Editor", MessageBoxButton.OK, MessageBoxImage.Information);

                                        BulkDumpFailedFlag = true;

                                        return;
                                    }
                                }
                            }

                            // After each block the buffer is reused and a one-second pause
                            // follows, before the address moves on and the next block is
                            // requested.
                            MIDIInBufferReuse();

                            Thread.Sleep(1000);

                            // The block address moves by 64 entries. From byte 12 = 0x00, byte 13
                            // goes 0x00, then 0x40, then 0x80, which carries to byte 12 = 0x01 and
                            // byte 13 = 0x00, then 0x40 again. The four blocks therefore start at
                            // (0x00,0x00), (0x00,0x40), (0x01,0x00) and (0x01,0x40).
                            SysexDataRequest[13] += (byte)0x40;

                            // After the fourth block the carry leaves byte 12 at 0x02, an address
                            // that is never sent.
                            if (SysexDataRequest[13] == 0x80)
                            {
                                SysexDataRequest[12] += (byte)0x01;
                                SysexDataRequest[13] = 0x00;
                            }
                        }
                    }

                    break;
                // Types 2 to 5 share byte 11 = 0x5f and the rows UserToneTable[2] and
                // CategoryNumTable[35]. Each covers 128 entries, selected by byte 12 = 0x00, 0x01,
                // 0x02 or 0x03, and writes entries 0 to 127, 128 to 255, 256 to 383 or 384 to 511.
                // Filling all 512 entries of these rows takes one call for each of the four Types.
                case 2://SN-D
                    SysexDataRequest[9] = 0x04;
                    SysexDataRequest[10] = 0x02;
                    SysexDataRequest[11] = 0x5f;
                    SysexDataRequest[12] = 0x00;
                    SysexDataRequest[13] = 0x00;

                    if (InPortStr == "INTEGRA-7 CTRL" || InPortStr == "INTEGRA-7")
                    {
                        SysexDataRequest[14] = 0x01;
                        while (true)
                        {
                            // 128 entries take byte 13 from 0x00 to 0x7F, so this case has no
                            // carry check. The increment after the last entry leaves 0x80, which
                            // is not sent before the case ends.
                            for (i = 0; i < 128; i++)
                            {
                                MIDIInLongDataReceivedFlag = false;
                                NativeMethods.midiInStart(hMidiIn);
                                SendLongMessage(SysexDataRequest);

                                int xTimer = 0;

                                while (MIDIInLongDataReceivedFlag == false)
                                {
                                    Thread.Sleep(1);

                                    xTimer++;

                                    if (xTimer == 2000)
                                    {
                                        SendLongMessage(SysexDataRequest);
                                    }
                                    if (xTimer == 4000)
                                    {
                                        SendLongMessage(SysexDataRequest);
                                    }

                                    if (xTimer == 6000)
                                    {
                                        MessageBox.Show("There is No Response for 6 seconds.\n" +
                                                        "Please check connection to Integra-7 or Virtual Slots setting!",
                                                        "Integra-7 Sound Editor", MessageBoxButton.OK, MessageBoxImage.Information);

                                        BulkDumpFailedFlag = true;

                                        return;
                                    }
                                }

                                for (j = 0; j < Enumerable.Count(Temp11); j++)
                                {
                                    Temp11[j] = MIDIInLongData[MsgStartPosition + j];
                                }

                                byte[] ByteTemp = Encoding.ASCII.GetBytes(Encoding.UTF8.GetString(Temp11));
                                bool NameErrorFlag = false;

                                for (j = 0; j < Enumerable.Count(Temp11); j++)
                                {
                                    if (ByteTemp[j] < 32 || ByteTemp[j] > 125)
                                    {
                                        NameErrorFlag = true;
                                        break;
                                    }
                                }

                                if (NameErrorFlag)
                                {
                                    Thread.Sleep(1000);

                                    MIDIInBufferReuse();

                                    MIDIInLongDataReceivedFlag = false;

                                    NativeMethods.midiInStart(hMidiIn);
                                    SendLongMessage(SysexDataRequest);

                                    xTimer = 0;

                                    while (MIDIInLongDataReceivedFlag == false)
                                    {
                                        Thread.Sleep(1);

                                        xTimer++;

                                        if (xTimer == 2000)
                                        {
                                            SendLongMessage(SysexDataRequest);
                                        }
                                        if (xTimer == 4000)
                                        {
                                            SendLongMessage(SysexDataRequest);
                                        }

                                        if (xTimer == 6000)
                                        {
                                            MessageBox.Show("There is No Response for 6 seconds.\n" +
                                                            "Please check connection to Integra-7 or Virtual Slots setting!",
                                                            "Integra-7 Sound Editor", MessageBoxButton.OK, MessageBoxImage.Information);

                                            BulkDumpFailedFlag = true;

                                            return;
                                        }
                                    }

                                    for (j = 0; j < Enumerable.Count(Temp11); j++)
                                    {
                                        Temp11[j] = MIDIInLongData[MsgStartPosition + j];
                                    }
                                }

                                // i is the entry's position within the 512-entry rows; in this
                                // case it runs from 0 to 127.
                                CategoryNumTable[35][i] = MIDIInLongData[MsgStartPosition - 2];
                                UserToneTable[2][i] = (i + 1).ToString("D4") + ": " + Encoding.UTF8.GetString(Temp11);

                                // No carry check follows, so byte 12 stays 0x00 for all 128
                                // requests.
                                SysexDataRequest[13] += (byte)0x01;

                                MIDIInBufferReuse();
                                Thread.Sleep(1);
                            }

                            break;
                        }
                    }
                    else
                    {
                        SysexDataRequest[14] = 0x40;

                        // Two blocks of 64, starting at byte 13 = 0x00 and then 0x40, give the 128
                        // entries of this Type.
                        for (j = 0; j < 2; j++)
                        {
                            MIDIInLongDataReceivedFlag = false;

                            NativeMethods.midiInStart(hMidiIn);
                            SendLongMessage(SysexDataRequest);

                            int yTimer = 0;

                            while (MIDIInLongDataReceivedFlag == false)
                            {
                                Thread.Sleep(1);

                                yTimer++;

                                if (yTimer == 2000)
                                {
                                    SendLongMessage(SysexDataRequest);
                                }
                                if (yTimer == 4000)
                                {
                                    SendLongMessage(SysexDataRequest);
                                }

                                if (yTimer == 6000)
                                {
                                    MessageBox.Show("There is No Response for 6 seconds.\n" +
                                                    "Please check connection to Integra-7 or Virtual Slots setting!",
                                                    "Integra-7 Sound Editor", MessageBoxButton.OK, MessageBoxImage.Information);

                                    BulkDumpFailedFlag = true;

                                    return;
                                }
                            }

                            // Block j fills entries 64·j to 64·j + 63, so j = 0 gives 0 to 63 and
                            // j = 1 gives 64 to 127.
                            for (i = 64 * j; i < (64 + 64 * j); i++)
                            {
                                // k is used because j is the block counter of the enclosing loop.
                                for (int k = 0; k < Enumerable.Count(Temp11); k++)
                                {
                                    Temp11[k] = MIDIInLongData[MsgStartPosition + k];
                                }

                                CategoryNumTable[35][i] = MIDIInLongData[MsgStartPosition - 2];
                                UserToneTable[2][i] = (i + 1).ToString("D4") + ": " + Encoding.UTF8.GetString(Temp11);

                                MIDIInLongDataReceivedFlag = false;
                                MIDIInLongDataLength = 0;

                                NativeMethods.midiInAddBuffer(hMidiIn, headerPtr, (uint)Marshal.SizeOf(typeof(MidiHdr)));

                                int xTimer = 0;

                                while (MIDIInLongDataReceivedFlag == false)
                                {
                                    Thread.Sleep(1);

                                    xTimer++;

                                    if (xTimer == 2000)
                                    {
                                        SendLongMessage(SysexDataRequest);
                                    }
                                    if (xTimer == 4000)
                                    {
                                        SendLongMessage(SysexDataRequest);
                                    }

                                    if (xTimer == 6000)
                                    {
                                        MessageBox.Show("There is No Response for 6 seconds.\n" +
                                                        "Please check connection to Integra-7 or Virtual Slots setting!",
                                                        "Integra-7 Sound Editor", MessageBoxButton.OK, MessageBoxImage.Information);

                                        BulkDumpFailedFlag = true;

                                        return;
                                    }
                                }
                            }

                            MIDIInBufferReuse();

                            Thread.Sleep(1000);

                            // After the second block byte 13 reaches 0x80 and carries, leaving
                            // byte 12 = 0x01. That address is not sent here, and Type 3 sets byte
                            // 12 to 0x01 itself.
                            SysexDataRequest[13] += (byte)0x40;

                            if (SysexDataRequest[13] == 0x80)
                            {
                                SysexDataRequest[12] += (byte)0x01;
                                SysexDataRequest[13] = 0x00;
                            }
                        }
                    }

                    break;
                // Type 3 repeats Type 2 for the second quarter of the same rows: byte 12 starts at
                // 0x01 and entries 128 to 255 are written.
                case 3://SN-D
                    SysexDataRequest[9] = 0x04;
                    SysexDataRequest[10] = 0x02;
                    SysexDataRequest[11] = 0x5f;
                    // Byte 12 is set directly rather than carried over from an earlier call, so
                    // this case does not depend on Type 2 having run first.
                    SysexDataRequest[12] = 0x01;
                    SysexDataRequest[13] = 0x00;

                    if (InPortStr == "INTEGRA-7 CTRL" || InPortStr == "INTEGRA-7")
                    {
                        SysexDataRequest[14] = 0x01;
                        while (true)
                        {
                            // The loop index starts at 128 so that both the row index and the
                            // displayed number continue from Type 2; i = 128 is stored as "0129:
                            // ".
                            for (i = 128; i < 256; i++)
                            {
                                MIDIInLongDataReceivedFlag = false;
                                NativeMethods.midiInStart(hMidiIn);
                                SendLongMessage(SysexDataRequest);

                                int xTimer = 0;

                                while (MIDIInLongDataReceivedFlag == false)
                                {
                                    Thread.Sleep(1);

                                    xTimer++;

                                    if (xTimer == 2000)
                                    {
                                        SendLongMessage(SysexDataRequest);
                                    }
                                    if (xTimer == 4000)
                                    {
                                        SendLongMessage(SysexDataRequest);
                                    }

                                    if (xTimer == 6000)
                                    {
                                        MessageBox.Show("There is No Response for 6 seconds.\n" +
                                                        "Please check connection to Integra-7 or Virtual Slots setting!",
                                                        "Integra-7 Sound Editor", MessageBoxButton.OK, MessageBoxImage.Information);

                                        BulkDumpFailedFlag = true;

                                        return;
                                    }
                                }

                                for (j = 0; j < Enumerable.Count(Temp11); j++)
                                {
                                    Temp11[j] = MIDIInLongData[MsgStartPosition + j];
                                }

                                byte[] ByteTemp = Encoding.ASCII.GetBytes(Encoding.UTF8.GetString(Temp11));
                                bool NameErrorFlag = false;

                                for (j = 0; j < Enumerable.Count(Temp11); j++)
                                {
                                    if (ByteTemp[j] < 32 || ByteTemp[j] > 125)
                                    {
                                        NameErrorFlag = true;
                                        break;
                                    }
                                }

                                if (NameErrorFlag)
                                {
                                    Thread.Sleep(1000);

                                    MIDIInBufferReuse();

                                    MIDIInLongDataReceivedFlag = false;

                                    NativeMethods.midiInStart(hMidiIn);
                                    SendLongMessage(SysexDataRequest);

                                    xTimer = 0;

                                    while (MIDIInLongDataReceivedFlag == false)
                                    {
                                        Thread.Sleep(1);

                                        xTimer++;

                                        if (xTimer == 2000)
                                        {
                                            SendLongMessage(SysexDataRequest);
                                        }
                                        if (xTimer == 4000)
                                        {
                                            SendLongMessage(SysexDataRequest);
                                        }

                                        if (xTimer == 6000)
                                        {
                                            MessageBox.Show("There is No Response for 6 seconds.\n" +
                                                            "Please check connection to Integra-7 or Virtual Slots setting!",
                                                            "Integra-7 Sound Editor", MessageBoxButton.OK, MessageBoxImage.Information);

                                            BulkDumpFailedFlag = true;

                                            return;
                                        }
                                    }

                                    for (j = 0; j < Enumerable.Count(Temp11); j++)
                                    {
                                        Temp11[j] = MIDIInLongData[MsgStartPosition + j];
                                    }
                                }

                                // Same rows as Type 2 but a different index range, so entries 0 to
                                // 127 written by Type 2 are left untouched.
                                CategoryNumTable[35][i] = MIDIInLongData[MsgStartPosition - 2];
                                UserToneTable[2][i] = (i + 1).ToString("D4") + ": " + Encoding.UTF8.GetString(Temp11);

                                // Byte 13 runs from 0x00 to 0x7F under the fixed byte 12 = 0x01,
                                // again with no carry.
                                SysexDataRequest[13] += (byte)0x01;

                                MIDIInBufferReuse();
                                Thread.Sleep(1);
                            }

                            break;
                        }
                    }
                    else
                    {
                        SysexDataRequest[14] = 0x40;

                        // Two blocks of 64, with byte 13 = 0x00 and then 0x40 while byte 12 stays
                        // 0x01.
                        for (j = 0; j < 2; j++)
                        {
                            MIDIInLongDataReceivedFlag = false;

                            NativeMethods.midiInStart(hMidiIn);
                            SendLongMessage(SysexDataRequest);

                            int yTimer = 0;

                            while (MIDIInLongDataReceivedFlag == false)
                            {
                                Thread.Sleep(1);

                                yTimer++;

                                if (yTimer == 2000)
                                {
                                    SendLongMessage(SysexDataRequest);
                                }
                                if (yTimer == 4000)
                                {
                                    SendLongMessage(SysexDataRequest);
                                }

                                if (yTimer == 6000)
                                {
                                    MessageBox.Show("There is No Response for 6 seconds.\n" +
                                                    "Please check connection to Integra-7 or Virtual Slots setting!",
                                                    "Integra-7 Sound Editor", MessageBoxButton.OK, MessageBoxImage.Information);

                                    BulkDumpFailedFlag = true;

                                    return;
                                }
                            }

                            // Block j writes entries 128 + 64·j to 191 + 64·j, so j = 0 gives 128
                            // to 191 and j = 1 gives 192 to 255.
                            for (i = 128 + 64 * j; i < (192 + 64 * j); i++)
                            {
                                for (int k = 0; k < Enumerable.Count(Temp11); k++)
                                {
                                    Temp11[k] = MIDIInLongData[MsgStartPosition + k];
                                }

                                CategoryNumTable[35][i] = MIDIInLongData[MsgStartPosition - 2];
                                UserToneTable[2][i] = (i + 1).ToString("D4") + ": " + Encoding.UTF8.GetString(Temp11);

                                MIDIInLongDataReceivedFlag = false;
                                MIDIInLongDataLength = 0;

                                NativeMethods.midiInAddBuffer(hMidiIn, headerPtr, (uint)Marshal.SizeOf(typeof(MidiHdr)));

                                int xTimer = 0;

                                while (MIDIInLongDataReceivedFlag == false)
                                {
                                    Thread.Sleep(1);

                                    xTimer++;

                                    if (xTimer == 2000)
                                    {
                                        SendLongMessage(SysexDataRequest);
                                    }
                                    if (xTimer == 4000)
                                    {
                                        SendLongMessage(SysexDataRequest);
                                    }

                                    if (xTimer == 6000)
                                    {
                                        MessageBox.Show("There is No Response for 6 seconds.\n" +
                                                        "Please check connection to Integra-7 or Virtual Slots setting!",
                                                        "Integra-7 Sound Editor", MessageBoxButton.OK, MessageBoxImage.Information);

                                        BulkDumpFailedFlag = true;

                                        return;
                                    }
                                }
                            }

                            MIDIInBufferReuse();

                            Thread.Sleep(1000);

                            // The carry after the second block leaves byte 12 at 0x02, which this
                            // case does not send.
                            SysexDataRequest[13] += (byte)0x40;

                            if (SysexDataRequest[13] == 0x80)
                            {
                                SysexDataRequest[12] += (byte)0x01;
                                SysexDataRequest[13] = 0x00;
                            }
                        }
                    }

                    break;
                // Type 4 covers the third quarter of the same rows: byte 12 = 0x02 and entries 256
                // to 383.
                case 4://SN-D
                    SysexDataRequest[9] = 0x04;
                    SysexDataRequest[10] = 0x02;
                    SysexDataRequest[11] = 0x5f;
                    SysexDataRequest[12] = 0x02;
                    SysexDataRequest[13] = 0x00;

                    if (InPortStr == "INTEGRA-7 CTRL" || InPortStr == "INTEGRA-7")
                    {
                        SysexDataRequest[14] = 0x01;
                        while (true)
                        {
                            // Row index and displayed number continue at 256, so i = 256 is stored
                            // as "0257: ". The rows must hold at least 384 entries for this case.
                            for (i = 256; i < 384; i++)
                            {
                                MIDIInLongDataReceivedFlag = false;
                                NativeMethods.midiInStart(hMidiIn);
                                SendLongMessage(SysexDataRequest);

                                int xTimer = 0;

                                while (MIDIInLongDataReceivedFlag == false)
                                {
                                    Thread.Sleep(1);

                                    xTimer++;

                                    if (xTimer == 2000)
                                    {
                                        SendLongMessage(SysexDataRequest);
                                    }
                                    if (xTimer == 4000)
                                    {
                                        SendLongMessage(SysexDataRequest);
                                    }

                                    if (xTimer == 6000)
                                    {
                                        MessageBox.Show("There is No Response for 6 seconds.\n" +
                                                        "Please check connection to Integra-7 or Virtual Slots setting!",
                                                        "Integra-7 Sound Editor", MessageBoxButton.OK, MessageBoxImage.Information);

                                        BulkDumpFailedFlag = true;

                                        return;
                                    }
                                }

                                for (j = 0; j < Enumerable.Count(Temp11); j++)
                                {
                                    Temp11[j] = MIDIInLongData[MsgStartPosition + j];
                                }

                                byte[] ByteTemp = Encoding.ASCII.GetBytes(Encoding.UTF8.GetString(Temp11));
                                bool NameErrorFlag = false;

                                for (j = 0; j < Enumerable.Count(Temp11); j++)
                                {
                                    if (ByteTemp[j] < 32 || ByteTemp[j] > 125)
                                    {
                                        NameErrorFlag = true;
                                        break;
                                    }
                                }

                                if (NameErrorFlag)
                                {
                                    Thread.Sleep(1000);

                                    MIDIInBufferReuse();

                                    MIDIInLongDataReceivedFlag = false;

                                    NativeMethods.midiInStart(hMidiIn);
                                    SendLongMessage(SysexDataRequest);

                                    xTimer = 0;

                                    while (MIDIInLongDataReceivedFlag == false)
                                    {
                                        Thread.Sleep(1);

                                        xTimer++;

                                        if (xTimer == 2000)
                                        {
                                            SendLongMessage(SysexDataRequest);
                                        }
                                        if (xTimer == 4000)
                                        {
                                            SendLongMessage(SysexDataRequest);
                                        }

                                        if (xTimer == 6000)
                                        {
                                            MessageBox.Show("There is No Response for 6 seconds.\n" +
                                                            "Please check connection to Integra-7 or Virtual Slots setting!",
                                                            "Integra-7 Sound Editor", MessageBoxButton.OK, MessageBoxImage.Information);

                                            BulkDumpFailedFlag = true;

                                            return;
                                        }
                                    }

                                    for (j = 0; j < Enumerable.Count(Temp11); j++)
                                    {
                                        Temp11[j] = MIDIInLongData[MsgStartPosition + j];
                                    }
                                }

                                // Category and name go to the same rows as Types 2, 3 and 5, at
                                // indexes 256 to 383.
                                CategoryNumTable[35][i] = MIDIInLongData[MsgStartPosition - 2];
                                UserToneTable[2][i] = (i + 1).ToString("D4") + ": " + Encoding.UTF8.GetString(Temp11);

                                SysexDataRequest[13] += (byte)0x01;

                                MIDIInBufferReuse();
                                Thread.Sleep(1);
                            }

                            break;
                        }
                    }
                    else
                    {
                        SysexDataRequest[14] = 0x40;

                        for (j = 0; j < 2; j++)
                        {
                            MIDIInLongDataReceivedFlag = false;

                            NativeMethods.midiInStart(hMidiIn);
                            SendLongMessage(SysexDataRequest);

                            int yTimer = 0;

                            while (MIDIInLongDataReceivedFlag == false)
                            {
                                Thread.Sleep(1);

                                yTimer++;

                                if (yTimer == 2000)
                                {
                                    SendLongMessage(SysexDataRequest);
                                }
                                if (yTimer == 4000)
                                {
                                    SendLongMessage(SysexDataRequest);
                                }

                                if (yTimer == 6000)
                                {
                                    MessageBox.Show("There is No Response for 6 seconds.\n" +
                                                    "Please check connection to Integra-7 or Virtual Slots setting!",
                                                    "Integra-7 Sound Editor", MessageBoxButton.OK, MessageBoxImage.Information);

                                    BulkDumpFailedFlag = true;

                                    return;
                                }
                            }

                            // The two blocks give entries 256 to 319 and 320 to 383.
                            for (i = 256 + 64 * j; i < (320 + 64 * j); i++)
                            {
                                for (int k = 0; k < Enumerable.Count(Temp11); k++)
                                {
                                    Temp11[k] = MIDIInLongData[MsgStartPosition + k];
                                }

                                CategoryNumTable[35][i] = MIDIInLongData[MsgStartPosition - 2];
                                UserToneTable[2][i] = (i + 1).ToString("D4") + ": " + Encoding.UTF8.GetString(Temp11);

                                MIDIInLongDataReceivedFlag = false;
                                MIDIInLongDataLength = 0;

                                NativeMethods.midiInAddBuffer(hMidiIn, headerPtr, (uint)Marshal.SizeOf(typeof(MidiHdr)));

                                int xTimer = 0;

                                while (MIDIInLongDataReceivedFlag == false)
                                {
                                    Thread.Sleep(1);

                                    xTimer++;

                                    if (xTimer == 2000)
                                    {
                                        SendLongMessage(SysexDataRequest);
                                    }
                                    if (xTimer == 4000)
                                    {
                                        SendLongMessage(SysexDataRequest);
                                    }

                                    if (xTimer == 6000)
                                    {
                                        MessageBox.Show("There is No Response for 6 seconds.\n" +
                                                        "Please check connection to Integra-7 or Virtual Slots setting!",
                                                        "Integra-7 Sound Editor", MessageBoxButton.OK, MessageBoxImage.Information);

                                        BulkDumpFailedFlag = true;

                                        return;
                                    }
                                }
                            }

                            MIDIInBufferReuse();

                            Thread.Sleep(1000);

                            // The carry after the second block leaves byte 12 at 0x03, which this
                            // case does not send; Type 5 sets that value for itself.
                            SysexDataRequest[13] += (byte)0x40;

                            if (SysexDataRequest[13] == 0x80)
                            {
                                SysexDataRequest[12] += (byte)0x01;
                                SysexDataRequest[13] = 0x00;
                            }
                        }
                    }

                    break;
                // Type 5 covers the last quarter: byte 12 = 0x03 and entries 384 to 511. Rows 2
                // and 35 must therefore hold 512 entries.
                case 5://SN-D
                    SysexDataRequest[9] = 0x04;
                    SysexDataRequest[10] = 0x02;
                    SysexDataRequest[11] = 0x5f;
                    SysexDataRequest[12] = 0x03;
                    SysexDataRequest[13] = 0x00;

                    if (InPortStr == "INTEGRA-7 CTRL" || InPortStr == "INTEGRA-7")
                    {
                        SysexDataRequest[14] = 0x01;
                        while (true)
                        {
                            // i runs from 384 to 511, and the last stored string starts with
                            // "0512: ".
                            for (i = 384; i < 512; i++)
                            {
                                MIDIInLongDataReceivedFlag = false;
                                NativeMethods.midiInStart(hMidiIn);
                                SendLongMessage(SysexDataRequest);

                                int xTimer = 0;

                                while (MIDIInLongDataReceivedFlag == false)
                                {
                                    Thread.Sleep(1);

                                    xTimer++;

                                    if (xTimer == 2000)
                                    {
                                        SendLongMessage(SysexDataRequest);
                                    }
                                    if (xTimer == 4000)
                                    {
                                        SendLongMessage(SysexDataRequest);
                                    }

                                    if (xTimer == 6000)
                                    {
                                        MessageBox.Show("There is No Response for 6 seconds.\n" +
                                                        "Please check connection to Integra-7 or Virtual Slots setting!",
                                                        "Integra-7 Sound Editor", MessageBoxButton.OK, MessageBoxImage.Information);

                                        BulkDumpFailedFlag = true;

                                        return;
                                    }
                                }

                                for (j = 0; j < Enumerable.Count(Temp11); j++)
                                {
                                    Temp11[j] = MIDIInLongData[MsgStartPosition + j];
                                }

                                byte[] ByteTemp = Encoding.ASCII.GetBytes(Encoding.UTF8.GetString(Temp11));
                                bool NameErrorFlag = false;

                                for (j = 0; j < Enumerable.Count(Temp11); j++)
                                {
                                    if (ByteTemp[j] < 32 || ByteTemp[j] > 125)
                                    {
                                        NameErrorFlag = true;
                                        break;
                                    }
                                }

                                if (NameErrorFlag)
                                {
                                    Thread.Sleep(1000);

                                    MIDIInBufferReuse();

                                    MIDIInLongDataReceivedFlag = false;

                                    NativeMethods.midiInStart(hMidiIn);
                                    SendLongMessage(SysexDataRequest);

                                    xTimer = 0;

                                    while (MIDIInLongDataReceivedFlag == false)
                                    {
                                        Thread.Sleep(1);

                                        xTimer++;

                                        if (xTimer == 2000)
                                        {
                                            SendLongMessage(SysexDataRequest);
                                        }
                                        if (xTimer == 4000)
                                        {
                                            SendLongMessage(SysexDataRequest);
                                        }

                                        if (xTimer == 6000)
                                        {
                                            MessageBox.Show("There is No Response for 6 seconds.\n" +
                                                            "Please check connection to Integra-7 or Virtual Slots setting!",
                                                            "Integra-7 Sound Editor", MessageBoxButton.OK, MessageBoxImage.Information);

                                            BulkDumpFailedFlag = true;

                                            return;
                                        }
                                    }

                                    for (j = 0; j < Enumerable.Count(Temp11); j++)
                                    {
                                        Temp11[j] = MIDIInLongData[MsgStartPosition + j];
                                    }
                                }

                                // Category and name for entries 384 to 511 complete the rows
                                // shared by Types 2 to 5.
                                CategoryNumTable[35][i] = MIDIInLongData[MsgStartPosition - 2];
                                UserToneTable[2][i] = (i + 1).ToString("D4") + ": " + Encoding.UTF8.GetString(Temp11);

                                // No carry check; byte 13 ends at 0x80 after the last entry, and
                                // that value is not sent.
                                SysexDataRequest[13] += (byte)0x01;

                                MIDIInBufferReuse();
                                Thread.Sleep(1);
                            }

                            break;
                        }
                    }
                    else
                    {
                        SysexDataRequest[14] = 0x40;

                        for (j = 0; j < 2; j++)
                        {
                            MIDIInLongDataReceivedFlag = false;

                            NativeMethods.midiInStart(hMidiIn);
                            SendLongMessage(SysexDataRequest);

                            int yTimer = 0;

                            while (MIDIInLongDataReceivedFlag == false)
                            {
                                Thread.Sleep(1);

                                yTimer++;

                                if (yTimer == 2000)
                                {
                                    SendLongMessage(SysexDataRequest);
                                }
                                if (yTimer == 4000)
                                {
                                    SendLongMessage(SysexDataRequest);
                                }

                                if (yTimer == 6000)
                                {
                                    MessageBox.Show("There is No Response for 6 seconds.\n" +
                                                    "Please check connection to Integra-7 or Virtual Slots setting!",
                                                    "Integra-7 Sound Editor", MessageBoxButton.OK, MessageBoxImage.Information);

                                    BulkDumpFailedFlag = true;

                                    return;
                                }
                            }

                            // The two blocks give entries 384 to 447 and 448 to 511.
                            for (i = 384 + 64 * j; i < (448 + 64 * j); i++)
                            {
                                for (int k = 0; k < Enumerable.Count(Temp11); k++)
                                {
                                    Temp11[k] = MIDIInLongData[MsgStartPosition + k];
                                }

                                CategoryNumTable[35][i] = MIDIInLongData[MsgStartPosition - 2];
                                UserToneTable[2][i] = (i + 1).ToString("D4") + ": " + Encoding.UTF8.GetString(Temp11);

                                MIDIInLongDataReceivedFlag = false;
                                MIDIInLongDataLength = 0;

                                NativeMethods.midiInAddBuffer(hMidiIn, headerPtr, (uint)Marshal.SizeOf(typeof(MidiHdr)));

                                int xTimer = 0;

                                while (MIDIInLongDataReceivedFlag == false)
                                {
                                    Thread.Sleep(1);

                                    xTimer++;

                                    if (xTimer == 2000)
                                    {
                                        SendLongMessage(SysexDataRequest);
                                    }
                                    if (xTimer == 4000)
                                    {
                                        SendLongMessage(SysexDataRequest);
                                    }

                                    if (xTimer == 6000)
                                    {
                                        MessageBox.Show("There is No Response for 6 seconds.\n" +
                                                        "Please check connection to Integra-7 or Virtual Slots setting!",
                                                        "Integra-7 Sound Editor", MessageBoxButton.OK, MessageBoxImage.Information);

                                        BulkDumpFailedFlag = true;

                                        return;
                                    }
                                }
                            }

                            MIDIInBufferReuse();

                            Thread.Sleep(1000);

                            // The carry after the second block leaves byte 12 at 0x04, which is
                            // not sent.
                            SysexDataRequest[13] += (byte)0x40;

                            if (SysexDataRequest[13] == 0x80)
                            {
                                SysexDataRequest[12] += (byte)0x01;
                                SysexDataRequest[13] = 0x00;
                            }
                        }
                    }

                    break;
                // Type 6 reads 64 names of 12 bytes each into UserToneTable row 3, and their
                // category bytes into CategoryNumTable row 36, with four-digit numbering.
                case 6://SN-S
                    SysexDataRequest[9] = 0x04;
                    SysexDataRequest[10] = 0x02;
                    SysexDataRequest[11] = 0x58;
                    SysexDataRequest[12] = 0x00;
                    SysexDataRequest[13] = 0x00;

                    if (InPortStr == "INTEGRA-7 CTRL" || InPortStr == "INTEGRA-7")
                    {
                        SysexDataRequest[14] = 0x01;
                        while (true)
                        {
                            // As with Type 0, 64 entries leave byte 13 at 0x40, so the carry below
                            // never fires in this case.
                            for (i = 0; i < 64; i++)
                            {
                                MIDIInLongDataReceivedFlag = false;
                                NativeMethods.midiInStart(hMidiIn);
                                SendLongMessage(SysexDataRequest);

                                int xTimer = 0;

                                while (MIDIInLongDataReceivedFlag == false)
                                {
                                    Thread.Sleep(1);

                                    xTimer++;

                                    if (xTimer == 2000)
                                    {
                                        SendLongMessage(SysexDataRequest);
                                    }
                                    if (xTimer == 4000)
                                    {
                                        SendLongMessage(SysexDataRequest);
                                    }

                                    if (xTimer == 6000)
                                    {
                                        MessageBox.Show("There is No Response for 6 seconds.\n" +
                                                        "Please check connection to Integra-7 or Virtual Slots setting!",
                                                        "Integra-7 Sound Editor", MessageBoxButton.OK, MessageBoxImage.Information);

                                        BulkDumpFailedFlag = true;

                                        return;
                                    }
                                }

                                for (j = 0; j < Enumerable.Count(Temp11); j++)
                                {
                                    Temp11[j] = MIDIInLongData[MsgStartPosition + j];
                                }

                                byte[] ByteTemp = Encoding.ASCII.GetBytes(Encoding.UTF8.GetString(Temp11));
                                bool NameErrorFlag = false;

                                for (j = 0; j < Enumerable.Count(Temp11); j++)
                                {
                                    if (ByteTemp[j] < 32 || ByteTemp[j] > 125)
                                    {
                                        NameErrorFlag = true;
                                        break;
                                    }
                                }

                                if (NameErrorFlag)
                                {
                                    Thread.Sleep(1000);

                                    MIDIInBufferReuse();

                                    MIDIInLongDataReceivedFlag = false;

                                    NativeMethods.midiInStart(hMidiIn);
                                    SendLongMessage(SysexDataRequest);

                                    xTimer = 0;

                                    while (MIDIInLongDataReceivedFlag == false)
                                    {
                                        Thread.Sleep(1);

                                        xTimer++;

                                        if (xTimer == 2000)
                                        {
                                            SendLongMessage(SysexDataRequest);
                                        }
                                        if (xTimer == 4000)
                                        {
                                            SendLongMessage(SysexDataRequest);
                                        }

                                        if (xTimer == 6000)
                                        {
                                            MessageBox.Show("There is No Response for 6 seconds.\n" +
                                                            "Please check connection to Integra-7 or Virtual Slots setting!",
                                                            "Integra-7 Sound Editor", MessageBoxButton.OK, MessageBoxImage.Information);

                                            BulkDumpFailedFlag = true;

                                            return;
                                        }
                                    }

                                    for (j = 0; j < Enumerable.Count(Temp11); j++)
                                    {
                                        Temp11[j] = MIDIInLongData[MsgStartPosition + j];
                                    }
                                }

                                // CategoryNumTable row 36 pairs with UserToneTable row 3 index for
                                // index.
                                CategoryNumTable[36][i] = MIDIInLongData[MsgStartPosition - 2];
                                UserToneTable[3][i] = (i + 1).ToString("D4") + ": " + Encoding.UTF8.GetString(Temp11);

                                // Advances by one entry; with 64 entries this stays below 0x80.
                                SysexDataRequest[13] += (byte)0x01;

                                if (SysexDataRequest[13] == 0x80)
                                {
                                    SysexDataRequest[12] += (byte)0x01;
                                    SysexDataRequest[13] = 0x00;
                                }

                                MIDIInBufferReuse();
                                Thread.Sleep(1);
                            }

                            break;
                        }
                    }
                    else
                    {
                        // A single block request of 64 covers every entry of this Type, so there
                        // is no block loop and no address advance.
                        SysexDataRequest[14] = 0x40;

                        MIDIInLongDataReceivedFlag = false;

                        NativeMethods.midiInStart(hMidiIn);
                        SendLongMessage(SysexDataRequest);

                        int yTimer = 0;

                        while (MIDIInLongDataReceivedFlag == false)
                        {
                            Thread.Sleep(1);

                            yTimer++;

                            if (yTimer == 2000)
                            {
                                SendLongMessage(SysexDataRequest);
                            }
                            if (yTimer == 4000)
                            {
                                SendLongMessage(SysexDataRequest);
                            }

                            if (yTimer == 6000)
                            {
                                MessageBox.Show("There is No Response for 6 seconds.\n" +
                                                "Please check connection to Integra-7 or Virtual Slots setting!",
                                                "Integra-7 Sound Editor", MessageBoxButton.OK, MessageBoxImage.Information);

                                BulkDumpFailedFlag = true;

                                return;
                            }
                        }

                        // There is no enclosing block loop here, so the byte copy below can use j
                        // instead of k.
                        for (i = 0; i < 64; i++)
                        {
                            for (j = 0; j < Enumerable.Count(Temp11); j++)
                            {
                                Temp11[j] = MIDIInLongData[MsgStartPosition + j];
                            }

                            // Category byte from index 14 of the current reply, stored without any
                            // range check.
                            CategoryNumTable[36][i] = MIDIInLongData[MsgStartPosition - 2];
                            UserToneTable[3][i] = (i + 1).ToString("D4") + ": " + Encoding.UTF8.GetString(Temp11);

                            MIDIInLongDataReceivedFlag = false;
                            MIDIInLongDataLength = 0;

                            NativeMethods.midiInAddBuffer(hMidiIn, headerPtr, (uint)Marshal.SizeOf(typeof(MidiHdr)));

                            int xTimer = 0;

                            while (MIDIInLongDataReceivedFlag == false)
                            {
                                Thread.Sleep(1);

                                xTimer++;

                                if (xTimer == 2000)
                                {
                                    SendLongMessage(SysexDataRequest);
                                }
                                if (xTimer == 4000)
                                {
                                    SendLongMessage(SysexDataRequest);
                                }

                                if (xTimer == 6000)
                                {
                                    MessageBox.Show("There is No Response for 6 seconds.\n" +
                                                    "Please check connection to Integra-7 or Virtual Slots setting!",
                                                    "Integra-7 Sound Editor", MessageBoxButton.OK, MessageBoxImage.Information);

                                    BulkDumpFailedFlag = true;

                                    return;
                                }
                            }
                        }

                        MIDIInBufferReuse();

                        Thread.Sleep(1000);
                    }

                    break;
                // Type 7 uses byte 11 = 0x57 and reads 256 names into UserToneTable row 4, with
                // their category bytes in CategoryNumTable row 37.
                case 7://SN-S user
                    SysexDataRequest[9] = 0x04;
                    SysexDataRequest[10] = 0x02;
                    SysexDataRequest[11] = 0x57;
                    SysexDataRequest[12] = 0x00;
                    SysexDataRequest[13] = 0x00;

                    if (InPortStr == "INTEGRA-7 CTRL" || InPortStr == "INTEGRA-7")
                    {
                        SysexDataRequest[14] = 0x01;
                        while (true)
                        {
                            // As with Type 1, the carry fires after entries 127 and 255, so byte
                            // 12 is 0x01 for entries 128 to 255.
                            for (i = 0; i < 256; i++)
                            {
                                MIDIInLongDataReceivedFlag = false;
                                NativeMethods.midiInStart(hMidiIn);
                                SendLongMessage(SysexDataRequest);

                                int xTimer = 0;

                                while (MIDIInLongDataReceivedFlag == false)
                                {
                                    Thread.Sleep(1);

                                    xTimer++;

                                    if (xTimer == 2000)
                                    {
                                        SendLongMessage(SysexDataRequest);
                                    }
                                    if (xTimer == 4000)
                                    {
                                        SendLongMessage(SysexDataRequest);
                                    }

                                    if (xTimer == 6000)
                                    {
                                        MessageBox.Show("There is No Response for 6 seconds.\n" +
                                                        "Please check connection to Integra-7 or Virtual Slots setting!",
                                                        "Integra-7 Sound Editor", MessageBoxButton.OK, MessageBoxImage.Information);

                                        BulkDumpFailedFlag = true;

                                        return;
                                    }
                                }

                                for (j = 0; j < Enumerable.Count(Temp11); j++)
                                {
                                    Temp11[j] = MIDIInLongData[MsgStartPosition + j];
                                }

                                byte[] ByteTemp = Encoding.ASCII.GetBytes(Encoding.UTF8.GetString(Temp11));
                                bool NameErrorFlag = false;

                                for (j = 0; j < Enumerable.Count(Temp11); j++)
                                {
                                    if (ByteTemp[j] < 32 || ByteTemp[j] > 125)
                                    {
                                        NameErrorFlag = true;
                                        break;
                                    }
                                }

                                if (NameErrorFlag)
                                {
                                    Thread.Sleep(1000);

                                    MIDIInBufferReuse();

                                    MIDIInLongDataReceivedFlag = false;

                                    NativeMethods.midiInStart(hMidiIn);
                                    SendLongMessage(SysexDataRequest);

                                    xTimer = 0;

                                    while (MIDIInLongDataReceivedFlag == false)
                                    {
                                        Thread.Sleep(1);

                                        xTimer++;

                                        if (xTimer == 2000)
                                        {
                                            SendLongMessage(SysexDataRequest);
                                        }
                                        if (xTimer == 4000)
                                        {
                                            SendLongMessage(SysexDataRequest);
                                        }

                                        if (xTimer == 6000)
                                        {
                                            MessageBox.Show("There is No Response for 6 seconds.\n" +
                                                            "Please check connection to Integra-7 or Virtual Slots setting!",
                                                            "Integra-7 Sound Editor", MessageBoxButton.OK, MessageBoxImage.Information);

                                            BulkDumpFailedFlag = true;

                                            return;
                                        }
                                    }

                                    for (j = 0; j < Enumerable.Count(Temp11); j++)
                                    {
                                        Temp11[j] = MIDIInLongData[MsgStartPosition + j];
                                    }
                                }

                                // Category and name for entry i go to rows 37 and 4, which must
                                // hold 256 entries.
                                CategoryNumTable[37][i] = MIDIInLongData[MsgStartPosition - 2];
                                UserToneTable[4][i] = (i + 1).ToString("D4") + ": " + Encoding.UTF8.GetString(Temp11);

                                // Advances by one entry; at i = 127 this reaches 0x80 and the
                                // check below carries into byte 12.
                                SysexDataRequest[13] += (byte)0x01;

                                if (SysexDataRequest[13] == 0x80)
                                {
                                    SysexDataRequest[12] += (byte)0x01;
                                    SysexDataRequest[13] = 0x00;
                                }

                                MIDIInBufferReuse();
                                Thread.Sleep(1);
                            }

                            break;
                        }
                    }
                    else
                    {
                        SysexDataRequest[14] = 0x40;

                        // Four blocks of 64 cover the 256 entries, as for Type 1.
                        for (j = 0; j < 4; j++)
                        {
                            MIDIInLongDataReceivedFlag = false;

                            NativeMethods.midiInStart(hMidiIn);
                            SendLongMessage(SysexDataRequest);

                            int yTimer = 0;

                            while (MIDIInLongDataReceivedFlag == false)
                            {
                                Thread.Sleep(1);

                                yTimer++;

                                if (yTimer == 2000)
                                {
                                    SendLongMessage(SysexDataRequest);
                                }
                                if (yTimer == 4000)
                                {
                                    SendLongMessage(SysexDataRequest);
                                }

                                if (yTimer == 6000)
                                {
                                    MessageBox.Show("There is No Response for 6 seconds.\n" +
                                                    "Please check connection to Integra-7 or Virtual Slots setting!",
                                                    "Integra-7 Sound Editor", MessageBoxButton.OK, MessageBoxImage.Information);

                                    BulkDumpFailedFlag = true;

                                    return;
                                }
                            }

                            // Block j fills entries 64·j to 64·j + 63; k does the byte copy
                            // because j counts blocks.
                            for (i = 64 * j; i < (64 + 64 * j); i++)
                            {
                                for (int k = 0; k < Enumerable.Count(Temp11); k++)
                                {
                                    Temp11[k] = MIDIInLongData[MsgStartPosition + k];
                                }

                                CategoryNumTable[37][i] = MIDIInLongData[MsgStartPosition - 2];
                                UserToneTable[4][i] = (i + 1).ToString("D4") + ": " + Encoding.UTF8.GetString(Temp11);

                                MIDIInLongDataReceivedFlag = false;
                                MIDIInLongDataLength = 0;

                                NativeMethods.midiInAddBuffer(hMidiIn, headerPtr, (uint)Marshal.SizeOf(typeof(MidiHdr)));

                                int xTimer = 0;

                                while (MIDIInLongDataReceivedFlag == false)
                                {
                                    Thread.Sleep(1);

                                    xTimer++;

                                    if (xTimer == 2000)
                                    {
                                        SendLongMessage(SysexDataRequest);
                                    }
                                    if (xTimer == 4000)
                                    {
                                        SendLongMessage(SysexDataRequest);
                                    }

                                    if (xTimer == 6000)
                                    {
                                        MessageBox.Show("There is No Response for 6 seconds.\n" +
                                                        "Please check connection to Integra-7 or Virtual Slots setting!",
                                                        "Integra-7 Sound Editor", MessageBoxButton.OK, MessageBoxImage.Information);

                                        BulkDumpFailedFlag = true;

                                        return;
                                    }
                                }
                            }

                            MIDIInBufferReuse();

                            Thread.Sleep(1000);

                            // The four blocks start at (0x00,0x00), (0x00,0x40), (0x01,0x00) and
                            // (0x01,0x40) in bytes 12 and 13.
                            SysexDataRequest[13] += (byte)0x40;

                            if (SysexDataRequest[13] == 0x80)
                            {
                                SysexDataRequest[12] += (byte)0x01;
                                SysexDataRequest[13] = 0x00;
                            }
                        }
                    }

                    break;
                // The entry count in this case is 32. It bounds both read loops and is
                // sent as byte 14 in the block branch, so changing that count changes how many
                // entries are read and stored.
                case 8://SN-S performance
                    // Type 8 uses byte 11 = 0x56 and writes UserToneTable row 5 and
                    // CategoryNumTable row 38, with four-digit numbering.
                    SysexDataRequest[9] = 0x04;
                    SysexDataRequest[10] = 0x02;
                    SysexDataRequest[11] = 0x56;
                    SysexDataRequest[12] = 0x00;
                    SysexDataRequest[13] = 0x00;

                    if (InPortStr == "INTEGRA-7 CTRL" || InPortStr == "INTEGRA-7")
                    {
                        // One entry per request, as in every per-entry path.
                        SysexDataRequest[14] = 0x01;
                        while (true)
                        {
                            // This loop bound also bounds the writes into UserToneTable row 5 and
                            // CategoryNumTable row 38, so the rows must hold at least 32
                            // entries.
                            for (i = 0; i < 32; i++)
                            {
                                MIDIInLongDataReceivedFlag = false;
                                NativeMethods.midiInStart(hMidiIn);
                                SendLongMessage(SysexDataRequest);

                                int xTimer = 0;

                                while (MIDIInLongDataReceivedFlag == false)
                                {
                                    Thread.Sleep(1);

                                    xTimer++;

                                    if (xTimer == 2000)
                                    {
                                        SendLongMessage(SysexDataRequest);
                                    }
                                    if (xTimer == 4000)
                                    {
                                        SendLongMessage(SysexDataRequest);
                                    }

                                    if (xTimer == 6000)
                                    {
                                        MessageBox.Show("There is No Response for 6 seconds.\n" +
                                                        "Please check connection to Integra-7 or Virtual Slots setting!",
                                                        "Integra-7 Sound Editor", MessageBoxButton.OK, MessageBoxImage.Information);

                                        BulkDumpFailedFlag = true;

                                        return;
                                    }
                                }

                                // Copies the 12 name bytes of the current reply into Temp11.
                                for (j = 0; j < Enumerable.Count(Temp11); j++)
                                {
                                    Temp11[j] = MIDIInLongData[MsgStartPosition + j];
                                }

                                byte[] ByteTemp = Encoding.ASCII.GetBytes(Encoding.UTF8.GetString(Temp11));
                                bool NameErrorFlag = false;

                                for (j = 0; j < Enumerable.Count(Temp11); j++)
                                {
                                    if (ByteTemp[j] < 32 || ByteTemp[j] > 125)
                                    {
                                        NameErrorFlag = true;
                                        break;
                                    }
                                }

                                // A garbled name leads to one retry of the same address after a
                                // one-second pause; the retried name is stored without another
                                // check.
                                if (NameErrorFlag)
                                {
                                    Thread.Sleep(1000);

                                    MIDIInBufferReuse();

                                    MIDIInLongDataReceivedFlag = false;

                                    NativeMethods.midiInStart(hMidiIn);
                                    SendLongMessage(SysexDataRequest);

                                    xTimer = 0;

                                    while (MIDIInLongDataReceivedFlag == false)
                                    {
                                        Thread.Sleep(1);

                                        xTimer++;

                                        if (xTimer == 2000)
                                        {
                                            SendLongMessage(SysexDataRequest);
                                        }
                                        if (xTimer == 4000)
                                        {
                                            SendLongMessage(SysexDataRequest);
                                        }

                                        if (xTimer == 6000)
                                        {
                                            MessageBox.Show("There is No Response for 6 seconds.\n" +
                                                            "Please check connection to Integra-7 or Virtual Slots setting!",
                                                            "Integra-7 Sound Editor", MessageBoxButton.OK, MessageBoxImage.Information);

                                            BulkDumpFailedFlag = true;

                                            return;
                                        }
                                    }

                                    for (j = 0; j < Enumerable.Count(Temp11); j++)
                                    {
                                        Temp11[j] = MIDIInLongData[MsgStartPosition + j];
                                    }
                                }

                                // The category byte at index 14 is stored for entry i after any
                                // retry.
                                CategoryNumTable[38][i] = MIDIInLongData[MsgStartPosition - 2];
                                UserToneTable[5][i] = (i + 1).ToString("D4") + ": " + Encoding.UTF8.GetString(Temp11);

                                // 32 entries leave byte 13 at 0x20, so the carry check that
                                // follows never fires in this case.
                                SysexDataRequest[13] += (byte)0x01;

                                if (SysexDataRequest[13] == 0x80)
                                {
                                    SysexDataRequest[12] += (byte)0x01;
                                    SysexDataRequest[13] = 0x00;
                                }

                                MIDIInBufferReuse();
                                Thread.Sleep(1);
                            }

                            break;
                        }
                    }
                    else
                    {
                        // Byte 14 and the read loop below must keep the same value, 32 (0x20),
                        // so that the number of replies read matches the count sent in the
                        // request.
                        SysexDataRequest[14] = 0x20;

                        // Cleared before input is started and the single block request is sent.
                        MIDIInLongDataReceivedFlag = false;

                        NativeMethods.midiInStart(hMidiIn);
                        SendLongMessage(SysexDataRequest);

                        int yTimer = 0;

                        while (MIDIInLongDataReceivedFlag == false)
                        {
                            Thread.Sleep(1);

                            yTimer++;

                            if (yTimer == 2000)
                            {
                                SendLongMessage(SysexDataRequest);
                            }
                            if (yTimer == 4000)
                            {
                                SendLongMessage(SysexDataRequest);
                            }

                            if (yTimer == 6000)
                            {
                                MessageBox.Show("There is No Response for 6 seconds.\n" +
                                                "Please check connection to Integra-7 or Virtual Slots setting!",
                                                "Integra-7 Sound Editor", MessageBoxButton.OK, MessageBoxImage.Information);

                                BulkDumpFailedFlag = true;

                                return;
                            }
                        }

                        // Every reply after the first arrives through the buffer handed back at
                        // the end of the previous pass.
                        for (i = 0; i < 32; i++)
                        {
                            for (j = 0; j < Enumerable.Count(Temp11); j++)
                            {
                                Temp11[j] = MIDIInLongData[MsgStartPosition + j];
                            }

                            // Category and name come from the same reply; this path applies no
                            // range check.
                            CategoryNumTable[38][i] = MIDIInLongData[MsgStartPosition - 2];
                            UserToneTable[5][i] = (i + 1).ToString("D4") + ": " + Encoding.UTF8.GetString(Temp11);

                            MIDIInLongDataReceivedFlag = false;
                            MIDIInLongDataLength = 0;

                            // Hands the buffer back so that the next reply of the block can be
                            // received.
                            NativeMethods.midiInAddBuffer(hMidiIn, headerPtr, (uint)Marshal.SizeOf(typeof(MidiHdr)));

                            int xTimer = 0;

                            while (MIDIInLongDataReceivedFlag == false)
                            {
                                Thread.Sleep(1);

                                xTimer++;

                                if (xTimer == 2000)
                                {
                                    SendLongMessage(SysexDataRequest);
                                }
                                if (xTimer == 4000)
                                {
                                    SendLongMessage(SysexDataRequest);
                                }

                                if (xTimer == 6000)
                                {
                                    MessageBox.Show("There is No Response for 6 seconds.\n" +
                                                    "Please check connection to Integra-7 or Virtual Slots setting!",
                                                    "Integra-7 Sound Editor", MessageBoxButton.OK, MessageBoxImage.Information);

                                    BulkDumpFailedFlag = true;

                                    return;
                                }
                            }
                        }

                        // After the block the buffer is reused and a one-second pause follows; no
                        // address advance is needed for a single block.
                        MIDIInBufferReuse();

                        Thread.Sleep(1000);
                    }

                    // Leaves the switch, and the method returns with rows 5 and 38 filled for
                    // entries 0 to 31.
                    break;
            }

        }
    }
}
