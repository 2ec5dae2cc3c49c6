/*
 * Builds a data-request SysEx message for one parameter block of the connected device, sends it,
 * waits for the reply and stores the reply bytes. The Para string picks the block, and Part and
 * Partial choose which copy of it. Together they fill address bytes 7 to 10 and size bytes 11 to
 * 14 of the shared SysexDataRequest buffer. After sending, the method polls
 * MIDIInLongDataReceivedFlag, resends twice and gives up after about six seconds by setting
 * BulkDumpFailedFlag. A reply is copied into the matching Rec_ array, passed to ReceivedParaSet,
 * and the input buffer is re-armed with MIDIInBufferReuse.
 */
using System;
using System.Threading;

using System.Windows;
using System.Windows.Controls;

namespace Integra_7Editor
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window, IDisposable
    {

        /// <summary>
        /// Para should match one of the names tested below. Any other string still sends a request
        /// using the default bytes set at the top, copies nothing and still calls ReceivedParaSet.
        /// Part and Partial are used directly as Rec_ array indexes, so out-of-range values throw
        /// there.
        /// </summary>
        private void ReceiveSysExData(string Para, int Part, int Partial)
        {
            // Once a request has timed out, the flag stays set, so every later call returns at
            // once instead of waiting six seconds per block; nothing in this method clears it.
            if (BulkDumpFailedFlag) return;

            // The flag is cleared before sending so that a reply to an earlier request cannot end
            // the wait loop below. Input is started before sending so the reply is not missed.
            MIDIInLongDataReceivedFlag = false;
            MainWindow.NativeMethods.midiInStart(hMidiIn);

            //◆初期化
            SysexDataRequest[7] = 0x18; 
            // Bytes 7 to 10 form the address and 11 to 14 the size. All of them are reset because
            // the buffer is shared and each branch sets only some of them, so bytes left from the
            // previous call would otherwise change the request. Byte 7 stays 0x18 for the
            // studio-set blocks, which never set it.
            SysexDataRequest[8] = 0x00;
            SysexDataRequest[9] = 0x00;
            SysexDataRequest[10] = 0x00;
            SysexDataRequest[11] = 0x00;
            SysexDataRequest[12] = 0x00;
            SysexDataRequest[13] = 0x00;
            SysexDataRequest[14] = 0x00;

            byte z = 0x00;

            //◆送信するSysEx文字列の作成
            //SystemCommon
            if (Para == "SystemCommon")
            {
                // System common uses a different top address byte from the studio-set blocks, so
                // byte 7 is overwritten here.
                SysexDataRequest[7] = 0x02;
                SysexDataRequest[14] = 0x2F;
            }
            //StudioSetCommon（84byte）
            if (Para == "StudioSetCommon")
            {
                SysexDataRequest[14] = 0x54;
            }
            //StudioSetCommonChorus
            if (Para == "StudioSetCommonChorus")
            {
                SysexDataRequest[9] = 0x04;
                SysexDataRequest[14] = 0x54;
            }
            //StudioSetCommonReverb
            if (Para == "StudioSetCommonReverb")
            {
                SysexDataRequest[9] = 0x06;
                SysexDataRequest[14] = 0x63;
            }
            //StudioSetCommonMS
            if (Para == "StudioSetCommonMS")
            {
                SysexDataRequest[9] = 0x08;
                SysexDataRequest[14] = 0x10;
            }
            //StudioSetMasterEQ
            if (Para == "StudioSetMasterEQ")
            {
                SysexDataRequest[9] = 0x09;
                SysexDataRequest[14] = 0x07;
            }
            //StudioSetMIDI
            if (Para == "StudioSetMIDI")
            {
                // Per-part studio-set blocks step byte 9 by one per part. For example, Part 3
                // gives 0x13 here, 0x23 for StudioSetPart and 0x53 for StudioSetPartEQ.
                SysexDataRequest[9] = (byte)(0x10 + Part);
                SysexDataRequest[14] = 0x01;
            }
            //StudioSetPart
            if (Para == "StudioSetPart")
            {
                SysexDataRequest[9] = (byte)(0x20 + Part);
                SysexDataRequest[14] = 0x4D;
            }
            //StudioSetPartEQ
            if (Para == "StudioSetPartEQ")
            {
                SysexDataRequest[9] = (byte)(0x50 + Part);
                SysexDataRequest[14] = 0x08;
            }
                        
            //◆SN-A(117要求)
            if (Para == "SNA")
            {
                // Tone blocks group four parts under each value of byte 7 and space parts 32 apart
                // in byte 8; Part - 4 * (Part / 4) is Part modulo 4. For Part 5, byte 7 = 0x19 + 1
                // = 0x1A and byte 8 = 0x02 + 32 = 0x22. Every tone branch below repeats this
                // pattern with its own base in byte 8.
                SysexDataRequest[7] = (byte)(0x19 + Part / 4);
                SysexDataRequest[8] = (byte)(0x02 + 32 * (Part - 4 * (Part / 4)));
                SysexDataRequest[9] = (byte)(0x00);
                SysexDataRequest[14] = 0x46;
            }

            //◆SN-S 要求
            if (Para == "SNS")
            {
                SysexDataRequest[7] = (byte)(0x19 + Part / 4);
                SysexDataRequest[8] = (byte)(0x01 + 32 * (Part - 4 * (Part / 4)));
                SysexDataRequest[9] = (byte)(0x00);
                SysexDataRequest[14] = 0x40;
            }

            //◆SN-S Partial 要求
            if (Para == "SNS_Partial")
            {
                SysexDataRequest[7] = (byte)(0x19 + Part / 4);
                SysexDataRequest[8] = (byte)(0x01 + 32 * (Part - 4 * (Part / 4)));
                // SN-S partials are one step apart in byte 9, so Partial 2 gives 0x22.
                SysexDataRequest[9] = (byte)(0x20 + Partial);
                SysexDataRequest[14] = 0x3D;
            }

            //◆SN-S MISC 要求
            if (Para == "SNS_MISC")
            {
                SysexDataRequest[7] = (byte)(0x19 + Part / 4);
                SysexDataRequest[8] = (byte)(0x01 + 32 * (Part - 4 * (Part / 4)));
                SysexDataRequest[9] = (byte)(0x50);
                SysexDataRequest[14] = 0x25;
            }
            
            //◆SN-D(134要求)
            if (Para == "SND")
            {
                SysexDataRequest[7] = (byte)(0x19 + Part / 4);
                SysexDataRequest[8] = (byte)(0x03 + 32 * (Part - 4 * (Part / 4)));
                SysexDataRequest[9] = (byte)(0x00);
                SysexDataRequest[14] = 0x14;
            }

            //◆SN-D Partial(138要求)
            if (Para == "SND_Partial")
            {
                SysexDataRequest[7] = (byte)(0x19 + Part / 4);
                SysexDataRequest[8] = (byte)(0x03 + 32 * (Part - 4 * (Part / 4)));
                // SN-D partials start at 0x10 in byte 9 and step by one.
                SysexDataRequest[9] = (byte)(0x10 + Partial);
                SysexDataRequest[14] = 0x13;
            }

            //◆PCM-S(152要求)
            if (Para == "PCMS")
            {
                SysexDataRequest[7] = (byte)(0x19 + Part / 4);
                SysexDataRequest[8] = (byte)(0x00 + 32 * (Part - 4 * (Part / 4)));
                SysexDataRequest[9] = (byte)(0x00);
                SysexDataRequest[14] = 0x50;
            }

            //◆PCM-S PMT(153要求)
            if (Para == "PCMS_PMT")
            {
                SysexDataRequest[7] = (byte)(0x19 + Part / 4);
                SysexDataRequest[8] = (byte)(0x00 + 32 * (Part - 4 * (Part / 4)));
                SysexDataRequest[9] = (byte)(0x10);
                SysexDataRequest[14] = 0x29;
            }

            //◆PCM-S(158要求)
            if (Para == "PCMS_Partial")
            {
                SysexDataRequest[7] = (byte)(0x19 + Part / 4);
                SysexDataRequest[8] = (byte)(0x00 + 32 * (Part - 4 * (Part / 4)));
                // PCM-S partials are two steps apart in byte 9, so Partial 3 gives 0x26. Byte 13
                // is set because this block's size also needs the next higher size byte.
                SysexDataRequest[9] = (byte)(0x20 + Partial * 2);
                SysexDataRequest[13] = (byte)(0x01);
                SysexDataRequest[14] = 0x1A;
            }

            //◆PCM-S2(171要求)
            if (Para == "PCMS2")
            {
                SysexDataRequest[7] = (byte)(0x19 + Part / 4);
                SysexDataRequest[8] = (byte)(0x00 + 32 * (Part - 4 * (Part / 4)));
                SysexDataRequest[9] = (byte)(0x30);
                SysexDataRequest[14] = 0x3C;
            }

            //◆PCM-D(143要求)
            if (Para == "PCMD")
            {
                SysexDataRequest[7] = (byte)(0x19 + Part / 4);
                SysexDataRequest[8] = (byte)(0x10 + 32 * (Part - 4 * (Part / 4)));
                SysexDataRequest[9] = (byte)(0x00);
                SysexDataRequest[14] = 0x12;
            }

            //◆PCM-D Partial(149要求)
            if (Para == "PCMD_Partial")
            {
                SysexDataRequest[7] = (byte)(0x19 + Part / 4);
                // The offset 0x10 + Partial * 2 can exceed 127, the largest value of a MIDI data
                // byte. Its quotient by 128 is therefore carried into byte 8 and the remainder
                // kept in byte 9. For example, Partial 60 gives 136, so byte 8 gains 1 and byte 9
                // becomes 0x08, while Partial 10 gives 36, which fits in byte 9 unchanged.
                SysexDataRequest[8] = (byte)(0x10 + 32 * (Part - 4 * (Part / 4)) + (0x10 + Partial * 2) / 128);
                SysexDataRequest[9] = (byte)((0x10 + Partial * 2) % 128);
                SysexDataRequest[13] = (byte)(0x01);
                SysexDataRequest[14] = 0x43;
            }

            //◆PCM-D(162要求)
            if (Para == "PCMD2")
            {
                SysexDataRequest[7] = (byte)(0x19 + Part / 4);
                SysexDataRequest[8] = (byte)(0x12 + 32 * (Part - 4 * (Part / 4)));
                SysexDataRequest[9] = (byte)(0x00);
                SysexDataRequest[14] = 0x32;
            }

            //◆SN-A,SN-S,SN-D,PCM-S,PCM-D MFX
            if (Para == "SNA_MFX" || Para == "SNS_MFX" || Para == "SND_MFX" || Para == "PCMS_MFX" || Para == "PCMD_MFX")
            {
                // The five MFX names share one request shape that differs only in the tone-type
                // base for byte 8. The base is the same one each tone's own branch above uses, for
                // example 0x02 for SNA.
                if (Para == "SNA_MFX") z = 0x02;
                else if (Para == "SNS_MFX") z = 0x01;
                else if (Para == "SND_MFX") z = 0x03;
                else if (Para == "PCMS_MFX") z = 0x00;
                else if (Para == "PCMD_MFX") z = 0x10;
                SysexDataRequest[7] = (byte)(0x19 + Part / 4);
                SysexDataRequest[8] = (byte)(z + 32 * (Part - 4 * (Part / 4)));
                SysexDataRequest[9] = (byte)(0x02);
                SysexDataRequest[13] = (byte)(0x01);
                SysexDataRequest[14] = 0x11;
            }

            //◆SN-D,PCM-D CompEQ
            if (Para == "SND_CompEQ" || Para == "PCMD_CompEQ")
            {
                // Only SN-D and PCM-D have this block; z picks their byte 8 base and byte 9 is
                // fixed at 0x08.
                if (Para == "SND_CompEQ") z = 0x03;
                else if (Para == "PCMD_CompEQ") z = 0x10;
                SysexDataRequest[7] = (byte)(0x19 + Part / 4);
                SysexDataRequest[8] = (byte)(z + 32 * (Part - 4 * (Part / 4)));
                SysexDataRequest[9] = (byte)(0x08);
                SysexDataRequest[14] = 0x54;
            }

            //◆Data送信 & 受信用処理                                    
            SendLongMessage(SysexDataRequest); //作成した文字列を送信

            //受信完了したかの判定と受信したDataの取りこみ
            int ResendCount = 0;
            // Thread.Sleep blocks the calling thread for the whole wait. The count only
            // approximates milliseconds, because each sleep can last longer than 1 ms.
            while (MIDIInLongDataReceivedFlag == false)
            {
                Thread.Sleep(1); //system wait
                ResendCount++;
                // The unchanged request is resent at counts 2000 and 4000 in case it or its reply
                // was lost.
                if (ResendCount == 2000) SendLongMessage(SysexDataRequest);
                if (ResendCount == 4000) SendLongMessage(SysexDataRequest);
                // On giving up, the method returns before ReceivedParaSet and MIDIInBufferReuse,
                // so the Rec_ arrays keep their previous contents.
                if (ResendCount == 6000) {
                    MessageBox.Show("There is No Response for 6 seconds.\nPlease check connection to Integra-7 or Virtual Slots setting!", "Integra-7 Sound Editor", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    BulkDumpFailedFlag = true;
                    return;
                }
            }

            int bd;

            // Copies MIDIInLongDataLength bytes from index 0 into the array chosen by Para. The
            // last dimension of that array must be at least that long, or the copy throws.
            for (bd = 0; bd < MIDIInLongDataLength; bd++)
            {
                //SystemCommon
                if (Para == "SystemCommon")
                {
                    Rec_SystemCommon[bd] = MIDIInLongData[bd];
                }

                //StudioSetCommon
                else if (Para == "StudioSetCommon")
                {
                    Rec_StudioSetCommon[bd] = MIDIInLongData[bd];
                }
                else if (Para == "StudioSetCommonChorus")
                {
                    Rec_StudioSetCommonChorus[bd] = MIDIInLongData[bd];
                }
                else if (Para == "StudioSetCommonReverb")
                {
                    Rec_StudioSetCommonReverb[bd] = MIDIInLongData[bd];
                }
                else if (Para == "StudioSetCommonMS")
                {
                    Rec_StudioSetCommonMS[bd] = MIDIInLongData[bd];
                }
                else if (Para == "StudioSetMasterEQ")
                {
                    Rec_StudioSetMasterEQ[bd] = MIDIInLongData[bd];
                }
                //StudioSetMIDI
                else if (Para == "StudioSetMIDI")
                {
                    // Per-part arrays keep one row per part, and the Partial arrays add a row per
                    // partial, so each reply overwrites only its own slot.
                    Rec_StudioSetMIDI[Part, bd] = MIDIInLongData[bd];
                }
                //StudioSetPart
                else if (Para == "StudioSetPart")
                {
                    Rec_StudioSetPart[Part, bd] = MIDIInLongData[bd];
                }
                //StudioSetPartEQ
                else if (Para == "StudioSetPartEQ")
                {
                    Rec_StudioSetPartEQ[Part, bd] = MIDIInLongData[bd];
                }
                //SN-A
                else if (Para == "SNA")
                {
                    Rec_SNA[Part, bd] = MIDIInLongData[bd];
                }
                //SN-S
                else if (Para == "SNS")
                {
                    Rec_SNS[Part, bd] = MIDIInLongData[bd];
                }
                //SN-S Partial
                else if (Para == "SNS_Partial")
                {
                    Rec_SNS_Partial[Part, Partial, bd] = MIDIInLongData[bd];
                }
                //SN-S MISC
                else if (Para == "SNS_MISC")
                {
                    Rec_SNS_MISC[Part, bd] = MIDIInLongData[bd];
                }
                //SN-D
                else if (Para == "SND")
                {
                    Rec_SND[Part, bd] = MIDIInLongData[bd];
                }
                //SN-D Partial
                else if (Para == "SND_Partial")
                {
                    Rec_SND_Partial[Part, Partial, bd] = MIDIInLongData[bd];
                }
                //PCM-S
                else if (Para == "PCMS")
                {
                    Rec_PCMS[Part, bd] = MIDIInLongData[bd];
                }
                //PCM-S PMT
                else if (Para == "PCMS_PMT")
                {
                    Rec_PCMS_PMT[Part, bd] = MIDIInLongData[bd];
                }
                //PCM-S
                else if (Para == "PCMS_Partial")
                {
                    Rec_PCMS_Partial[Part, Partial, bd] = MIDIInLongData[bd];
                }
                //PCM-S2
                else if (Para == "PCMS2")
                {
                    Rec_PCMS2[Part, bd] = MIDIInLongData[bd];
                }
                //PCM-D
                else if (Para == "PCMD")
                {
                    Rec_PCMD[Part, bd] = MIDIInLongData[bd];
                }
                //PCM-D Partial
                else if (Para == "PCMD_Partial")
                {
                    Rec_PCMD_Partial[Part, Partial, bd] = MIDIInLongData[bd];
                }
                //PCM-D2
                else if (Para == "PCMD2")
                {
                    Rec_PCMD2[Part, bd] = MIDIInLongData[bd];
                }
                //SN-A,SN-S,SN-D,PCM-S,PCM-D MFX
                else if (Para == "SNA_MFX" || Para == "SNS_MFX" || Para == "SND_MFX" || Para == "PCMS_MFX" || Para == "PCMD_MFX")
                {
                    // All five MFX kinds share a single Rec_MFX row per part, so a later MFX
                    // request for the same part overwrites the earlier one.
                    Rec_MFX[Part, bd] = MIDIInLongData[bd];
                }
                //SN-D,PCM-D CompEQ
                if (Para == "SND_CompEQ" || Para == "PCMD_CompEQ")
                {
                    Rec_CompEQ[Part, bd] = MIDIInLongData[bd];
                }
            }

            // Called only after the copy, so it sees the new bytes for this Para, Part and
            // Partial.
            ReceivedParaSet(Para, Part, Partial);

            // Done last, after the received bytes have been copied out of MIDIInLongData.
            MIDIInBufferReuse();
        }
    }
}
