/*
 * Runs as a BackgroundWorker DoWork handler that moves a whole studio set, or one part of it,
 * between the editor and the instrument as a fixed sequence of named SysEx blocks. Two static
 * fields choose the work. BulkDumpSendReceiveFlag picks ReceiveSysExData calls over SendSysExData
 * calls, and BulkDumpSendReceivePartNum picks all sixteen parts (99) or a single part index. For
 * each part, the studio set MIDI, part and part EQ blocks go first, followed by the tone blocks
 * chosen by Sav_PartPara's Tone_Type and Tone_Bank. Progress goes out through DumpWorker as a
 * percentage plus a matching string, and e.Result is set only when both MIDI open flags were true.
 */
using System.IO.Ports;
using System.Windows;
using Microsoft.Win32;
using System.ComponentModel;
using System.Windows.Threading;

namespace Integra_7Editor
{
    public partial class MainWindow : Window
    {
        
        /// <summary>
        /// Both this flag and MIDIOutOpenFlag must be true for BulkDumpDataSendReceive to transfer
        /// anything, in either direction. If either is false, the handler only reports 0% and
        /// returns. In that case it leaves e.Result unset.
        /// </summary>
        private static bool MIDIInOpenFlag;
        private static bool MIDIOutOpenFlag;
        /// <summary>
        /// Public so other code can request it. In the all-parts receive path only, it adds nine
        /// user tone name reads before the studio set and a SaveUserToneData call after it. The
        /// flag is then cleared, so the next receive skips both. Single-part receives and every
        /// send path neither read nor clear it.
        /// </summary>
        public static bool UserToneReadFlag;
        /// <summary>
        /// Four slot strings checked only by their first five characters. If any of them starts
        /// with "ExPCM", PCM synth tones and PCM drum kits whose Tone_Bank is 3 are neither sent
        /// nor received. Each entry goes through Substring(0, 5), so all four must hold strings of
        /// at least five characters whenever such a part is transferred.
        /// </summary>
        public static string[] VSlot = new string[4];
        /// <summary>
        /// Set true just before the first block of a transfer and set false after the last block.
        /// It is only touched while both MIDI open flags are true.
        /// </summary>
        private static bool BulkDataSendFlag;
        /// <summary>
        /// Chooses the direction for the whole run. True takes the branch built from
        /// ReceiveSysExData calls, and false takes the mirror branch built from SendSysExData calls
        /// with the same block names and order.
        /// </summary>
        private static bool BulkDumpSendReceiveFlag;
        /// <summary>
        /// The value 99 means all parts 0–15 plus the system and studio set common blocks. Any
        /// other value is used directly as an index into PartToneChangedFlag (16 entries) and
        /// Sav_PartPara, so it must lie in 0–15. A value outside that range throws
        /// IndexOutOfRangeException at the first flag clear.
        /// </summary>
        private static int BulkDumpSendReceivePartNum;
        /// <summary>
        /// Cleared to false at the start of each transfer that passes the MIDI flag check. This
        /// handler never sets it true.
        /// </summary>
        private static bool BulkDumpFailedFlag;
        /// <summary>
        /// One entry per part, indexed 0–15. Each part this handler transfers has its entry cleared
        /// first. A full dump leaves all sixteen false, while a single-part dump changes only the
        /// selected entry.
        /// </summary>
        private static bool[] PartToneChangedFlag = new bool[16];

        // BulkDumpDataSendReceive
        private void BulkDumpDataSendReceive(object sender, DoWorkEventArgs e)
        {
            // Sav_ReportProgress holds the last reported percentage so the per-partial steps can
            // add to it. Sav_ReportProgressString is rebuilt from it each time, so the number and
            // the text never disagree.
            int Sav_ReportProgress = 0;
            string Sav_ReportProgressString = "0%";
            // Reported before the MIDI flag check, so the progress display reads 0% even when the
            // handler returns without transferring anything.
            DumpWorker.ReportProgress(Sav_ReportProgress, Sav_ReportProgressString);

            // Both directions need both flags. When one is false, the whole transfer block is
            // skipped and the DoWork event ends with e.Result left at its default.
            if ((MIDIInOpenFlag) && (MIDIOutOpenFlag))
            {
                // Reset per run. BulkDataSendFlag is raised here and lowered after the final
                // block, bracketing the entire SysEx sequence.
                BulkDumpFailedFlag = false;
                BulkDataSendFlag = true;
                // True selects the receive branch below; the else branch at the matching level is
                // the send mirror with identical block order.
                if (BulkDumpSendReceiveFlag)
                {
                    // The value 99 is the all-parts case. It adds the system and studio set common
                    // blocks, and the optional user tone names, around a loop over parts 0–15.
                    if (BulkDumpSendReceivePartNum == 99)
                    {
                        // Nine user tone name banks, 0 through 8, are read before anything else.
                        // Progress is reported before each read and once after the last: 5, 10, 20
                        // and so on up to 90. The bar therefore moves ten points per bank after
                        // the first.
                        if (UserToneReadFlag)
                        {
                            DumpWorker.ReportProgress(5, "5%");
                            // User PCM Synth Tone Name
                            ReceiveUserToneNameSysExData(0);
                            DumpWorker.ReportProgress(10, "10%");
                            ReceiveUserToneNameSysExData(1);
                            DumpWorker.ReportProgress(20, "20%");
                            ReceiveUserToneNameSysExData(2);
                            DumpWorker.ReportProgress(30, "30%");
                            ReceiveUserToneNameSysExData(3);
                            DumpWorker.ReportProgress(40, "40%");
                            ReceiveUserToneNameSysExData(4);
                            DumpWorker.ReportProgress(50, "50%");
                            ReceiveUserToneNameSysExData(5);
                            DumpWorker.ReportProgress(60, "60%");
                            ReceiveUserToneNameSysExData(6);
                            DumpWorker.ReportProgress(70, "70%");
                            ReceiveUserToneNameSysExData(7);
                            DumpWorker.ReportProgress(80, "80%");
                            ReceiveUserToneNameSysExData(8);
                            DumpWorker.ReportProgress(90, "90%");
                        }

                        // SystemCommon and StudioSetCommon open the studio set pass. These common
                        // blocks report their own fixed figures (10, 12, 14, 16, 18), so after the
                        // user tone name pass the bar restarts at 10% here.
                        ReceiveSysExData("SystemCommon", 0, 0);
                        ReceiveSysExData("StudioSetCommon", 0, 0);
                        DumpWorker.ReportProgress(10, "10%");
                        ReceiveSysExData("StudioSetCommonChorus", 0, 0);
                        DumpWorker.ReportProgress(12, "12%");
                        ReceiveSysExData("StudioSetCommonReverb", 0, 0);
                        DumpWorker.ReportProgress(14, "14%");
                        ReceiveSysExData("StudioSetCommonMS", 0, 0);
                        DumpWorker.ReportProgress(16, "16%");
                        ReceiveSysExData("StudioSetMasterEQ", 0, 0);
                        DumpWorker.ReportProgress(18, "18%");
                        // Base for the part loop. Each part ends at a checkpoint of 20 plus 5 per
                        // finished part, so part 0 ends at 25% and part 15 at exactly 100%.
                        Sav_ReportProgress = 20; Sav_ReportProgressString = "20%";
                        for (int x = 0; x < 16; x++)    // Part Setting
                        {
                            // The flag is cleared before this part's blocks are transferred,
                            // whatever type the part turns out to be.
                            PartToneChangedFlag[x] = false;
                            ReceiveSysExData("StudioSetMIDI", x, 0);
                            ReceiveSysExData("StudioSetPart", x, 0);
                            ReceiveSysExData("StudioSetPartEQ", x, 0);
                            // Tone_Type is read after the three studio set calls for this part, so
                            // the value in Sav_PartPara at this point decides which tone blocks
                            // follow.
                            byte TT = Sav_PartPara[x].Tone_Type;

                            // Handles Tone_Type values 0–4. Any other value matches no case, so
                            // only the three studio set blocks are transferred for that part
                            // before its checkpoint.
                            switch (TT)
                            {
                                case 0:     // SN-A.Synth Tone
                                    // SN-A needs only two blocks and has no inner progress steps.
                                    // The bar goes straight from the previous checkpoint to this
                                    // part's checkpoint.
                                    ReceiveSysExData("SNA", x, 0);
                                    ReceiveSysExData("SNA_MFX", x, 0);
                                    break;

                                case 1:     // SN-S.Synth Tone
                                    ReceiveSysExData("SNS", x, 0);
                                    ReceiveSysExData("SNS_MFX", x, 0);
                                    // Three SN-S partials, indices 0–2, each add one point. For
                                    // part 1, starting from the part 0 checkpoint of 25, the trace
                                    // is 26, 27, 28, after which the checkpoint sets 30.
                                    for (int i = 0; i < 3; i++)
                                    {
                                        ReceiveSysExData("SNS_Partial", x, i);
                                        Sav_ReportProgress = Sav_ReportProgress + 1;
                                        Sav_ReportProgressString = Sav_ReportProgress.ToString() + "%";
                                        DumpWorker.ReportProgress(Sav_ReportProgress, Sav_ReportProgressString);
                                    }
                                    // SNS_MISC comes after all three partials and is the last SN-S
                                    // block for the part.
                                    ReceiveSysExData("SNS_MISC", x, 0);
                                    break;

                                case 2:     // SuperNATURAL Acoustic Tone
                                    ReceiveSysExData("SND", x, 0);
                                    // Sixty-two partial blocks, indices 0–61, are transferred, but
                                    // the bar moves only at indices 12, 24, 36 and 48. That gives
                                    // four one-point steps, which stays below the five-point gap
                                    // to the next checkpoint. For part 0 the trace is 21, 22, 23,
                                    // 24, then 25.
                                    for (int i = 0; i < 62; i++)
                                    {
                                        ReceiveSysExData("SND_Partial", x, i);
                                        switch (i)
                                        {
                                            case 12:    // COMMON 1/3
                                            case 24:    //        2/3
                                            case 36:    //        3/3
                                            case 48:    // NOISE1
                                                Sav_ReportProgress = Sav_ReportProgress + 1;
                                                Sav_ReportProgressString = Sav_ReportProgress.ToString() + "%";
                                                DumpWorker.ReportProgress(Sav_ReportProgress, Sav_ReportProgressString);
                                                break;
                                        }
                                    }
                                    // The MFX and compressor/EQ blocks follow all the partials, so
                                    // they are the last two SN acoustic blocks for the part.
                                    ReceiveSysExData("SND_MFX", x, 0);
                                    ReceiveSysExData("SND_CompEQ", x, 0);
                                    break;

                                case 3:     // PCM Synth Tone
                                    // Tone_Bank values below 2 or above 3 are always transferred.
                                    // Bank 3 depends on the VSlot check below. Bank exactly 2
                                    // fails both tests, so no PCM synth tone blocks are
                                    // transferred for that part.
                                    if ((Sav_PartPara[x].Tone_Bank < 2) || (Sav_PartPara[x].Tone_Bank > 3))
                                    {
                                        // Block order for a PCM synth tone: PCMS, PCMS_PMT,
                                        // partials 0–3, then PCMS2 and PCMS_MFX. Only the four
                                        // partial calls advance the bar, by one point each.
                                        ReceiveSysExData("PCMS", x, 0);
                                        ReceiveSysExData("PCMS_PMT", x, 0);
                                        for (int i = 0; i < 4; i++)
                                        {
                                            ReceiveSysExData("PCMS_Partial", x, i);
                                            Sav_ReportProgress = Sav_ReportProgress + 1;
                                            Sav_ReportProgressString = Sav_ReportProgress.ToString() + "%";
                                            DumpWorker.ReportProgress(Sav_ReportProgress, Sav_ReportProgressString);
                                        }
                                        ReceiveSysExData("PCMS2", x, 0);
                                        ReceiveSysExData("PCMS_MFX", x, 0);
                                    }
                                    else if (Sav_PartPara[x].Tone_Bank == 3)
                                    {
                                        // FlagSkip becomes true if any of the four slots starts
                                        // with "ExPCM". The loop does not stop early, so every
                                        // slot is examined.
                                        bool FlagSkip = false;
                                        for (int y = 0; y < 4; y++)
                                        {
                                            if ((VSlot[y]).Substring(0, 5) == "ExPCM") FlagSkip = true;
                                        }
                                        // When any slot matched, every PCM synth tone block for
                                        // this part is skipped. Only its studio set blocks were
                                        // transferred, and the checkpoint below still advances the
                                        // bar.
                                        if (!(FlagSkip))
                                        {
                                            // Same block sequence and progress steps as the
                                            // unconditional bank branch above.
                                            ReceiveSysExData("PCMS", x, 0);
                                            ReceiveSysExData("PCMS_PMT", x, 0);
                                            for (int i = 0; i < 4; i++)
                                            {
                                                ReceiveSysExData("PCMS_Partial", x, i);
                                                Sav_ReportProgress = Sav_ReportProgress + 1;
                                                Sav_ReportProgressString = Sav_ReportProgress.ToString() + "%";
                                                DumpWorker.ReportProgress(Sav_ReportProgress, Sav_ReportProgressString);
                                            }
                                            ReceiveSysExData("PCMS2", x, 0);
                                            ReceiveSysExData("PCMS_MFX", x, 0);
                                        }
                                    }
                                    break;

                                case 4:     // PCM Drum Kit
                                    // Uses the same bank rule as PCM synth tones. Banks below 2 or
                                    // above 3 are transferred, bank 3 depends on VSlot, and bank 2
                                    // transfers no drum kit blocks.
                                    if ((Sav_PartPara[x].Tone_Bank < 2) || (Sav_PartPara[x].Tone_Bank > 3))
                                    {
                                        // Eighty-eight partial blocks, indices 0–87. The bar
                                        // advances one point at indices 18, 36, 54 and 72, four
                                        // steps per kit. For part 3, starting from 35, the trace
                                        // is 36, 37, 38, 39, then the checkpoint 40.
                                        ReceiveSysExData("PCMD", x, 0);
                                        for (int i = 0; i < 88; i++)
                                        {
                                            ReceiveSysExData("PCMD_Partial", x, i);
                                            switch (i)
                                            {
                                                case 18:    // COMMON 1/4
                                                case 36:    //        2/4
                                                case 54:    //        3/4
                                                case 72:    //        4/4
                                                    Sav_ReportProgress = Sav_ReportProgress + 1;
                                                    Sav_ReportProgressString = Sav_ReportProgress.ToString() + "%";
                                                    DumpWorker.ReportProgress(Sav_ReportProgress, Sav_ReportProgressString);
                                                    break;
                                            }
                                        }
                                        // PCMD2, the MFX block and the compressor/EQ block close
                                        // the kit, in that order, after all 88 partials.
                                        ReceiveSysExData("PCMD2", x, 0);
                                        ReceiveSysExData("PCMD_MFX", x, 0);
                                        ReceiveSysExData("PCMD_CompEQ", x, 0);
                                    }
                                    else if (Sav_PartPara[x].Tone_Bank == 3)
                                    {
                                        // Same VSlot prefix scan as for PCM synth tones. Any
                                        // "ExPCM" slot drops every drum kit block for a bank 3
                                        // part.
                                        bool FlagSkip = false;
                                        for (int y = 0; y < 4; y++)
                                        {
                                            if ((VSlot[y]).Substring(0, 5) == "ExPCM") FlagSkip = true;
                                        }
                                        if (!(FlagSkip))
                                        {
                                            // Same kit sequence and progress steps as the
                                            // unconditional branch above.
                                            ReceiveSysExData("PCMD", x, 0);
                                            for (int i = 0; i < 88; i++)
                                            {
                                                ReceiveSysExData("PCMD_Partial", x, i);
                                                switch (i)
                                                {
                                                    case 18:    // COMMON 1/4
                                                    case 36:    //        2/4
                                                    case 54:    //        3/4
                                                    case 72:    //        4/4
                                                        Sav_ReportProgress = Sav_ReportProgress + 1;
                                                        Sav_ReportProgressString = Sav_ReportProgress.ToString() + "%";
                                                        DumpWorker.ReportProgress(Sav_ReportProgress, Sav_ReportProgressString);
                                                        break;
                                                }
                                            }
                                            ReceiveSysExData("PCMD2", x, 0);
                                            ReceiveSysExData("PCMD_MFX", x, 0);
                                            ReceiveSysExData("PCMD_CompEQ", x, 0);
                                        }
                                    }
                                    break;
                            }
                            // Overwrites whatever the inner partial steps reached with the fixed
                            // checkpoint for this part. Uneven partial counts between tone types
                            // therefore never accumulate. For x = 0 this gives 25, and for x = 15
                            // it gives 100.
                            Sav_ReportProgress = 20 + ((x + 1) * 5);
                            Sav_ReportProgressString = Sav_ReportProgress.ToString() + "%";
                            DumpWorker.ReportProgress(Sav_ReportProgress, Sav_ReportProgressString);
                        }

                        // Runs only after all sixteen parts are done, so SaveUserToneData is
                        // called once, after the whole studio set pass.
                        if (UserToneReadFlag)
                        {
                            SaveUserToneData();
                            // Clearing the flag means a following full receive skips the nine name
                            // reads and the save unless the flag is set again.
                            UserToneReadFlag = false;   // I finish the user tone read.
                        }
                    }
                    else
                    {
                        // The single-part path has no SystemCommon or studio set common blocks and
                        // no user tone name reads. Only the selected part's studio set and tone
                        // blocks are transferred.
                        PartToneChangedFlag[BulkDumpSendReceivePartNum] = false;
                        ReceiveSysExData("StudioSetMIDI", BulkDumpSendReceivePartNum, 0);
                        ReceiveSysExData("StudioSetPart", BulkDumpSendReceivePartNum, 0);
                        ReceiveSysExData("StudioSetPartEQ", BulkDumpSendReceivePartNum, 0);
                        // Set to 20 after the three studio set blocks. Each tone type's steps are
                        // sized so a single part ends between 95 and 96, with no final 100%
                        // report.
                        Sav_ReportProgress = 20;
                        Sav_ReportProgressString = Sav_ReportProgress.ToString() + "%";
                        DumpWorker.ReportProgress(Sav_ReportProgress, Sav_ReportProgressString);
                        // As in the loop, Tone_Type and Tone_Bank are read only after the part's
                        // studio set calls. Values outside 0–4 transfer just those three blocks.
                        byte TT = Sav_PartPara[BulkDumpSendReceivePartNum].Tone_Type;

                        switch (TT)
                        {
                            case 0:     // SN-A.Synth Tone
                                ReceiveSysExData("SNA", BulkDumpSendReceivePartNum, 0);
                                // SN-A makes one 75-point jump after its first block, giving 20 +
                                // 75 = 95, and this is reported before the MFX block.
                                Sav_ReportProgress = Sav_ReportProgress + 75;
                                Sav_ReportProgressString = Sav_ReportProgress.ToString() + "%";
                                DumpWorker.ReportProgress(Sav_ReportProgress, Sav_ReportProgressString);
                                ReceiveSysExData("SNA_MFX", BulkDumpSendReceivePartNum, 0);
                                break;

                            case 1:     // SN-S.Synth Tone
                                ReceiveSysExData("SNS", BulkDumpSendReceivePartNum, 0);
                                ReceiveSysExData("SNS_MFX", BulkDumpSendReceivePartNum, 0);
                                for (int i = 0; i < 3; i++)
                                {
                                    ReceiveSysExData("SNS_Partial", BulkDumpSendReceivePartNum, i);
                                    // Three SN-S partials at 25 points each: 45, 70, 95.
                                    Sav_ReportProgress = Sav_ReportProgress + 25;
                                    Sav_ReportProgressString = Sav_ReportProgress.ToString() + "%";
                                    DumpWorker.ReportProgress(Sav_ReportProgress, Sav_ReportProgressString);
                                }
                                ReceiveSysExData("SNS_MISC", BulkDumpSendReceivePartNum, 0);
                                break;

                            case 2:     // SuperNATURAL Acoustic Tone
                                ReceiveSysExData("SND", BulkDumpSendReceivePartNum, 0);
                                // The same 62 partial blocks as in the full dump. The four marked
                                // indices each add 19 points here: 39, 58, 77, 96.
                                for (int i = 0; i < 62; i++)
                                {
                                    ReceiveSysExData("SND_Partial", BulkDumpSendReceivePartNum, i);
                                    switch (i)
                                    {
                                        case 12:    // COMMON 1/3
                                        case 24:    //        2/3
                                        case 36:    //        3/3
                                        case 48:    // NOISE1
                                            Sav_ReportProgress = Sav_ReportProgress + 19;
                                            Sav_ReportProgressString = Sav_ReportProgress.ToString() + "%";
                                            DumpWorker.ReportProgress(Sav_ReportProgress, Sav_ReportProgressString);
                                            break;
                                    }
                                }
                                ReceiveSysExData("SND_MFX", BulkDumpSendReceivePartNum, 0);
                                ReceiveSysExData("SND_CompEQ", BulkDumpSendReceivePartNum, 0);
                                break;

                            case 3:     // PCM Synth Tone
                                // Same bank rule as the loop: bank 2 transfers no tone blocks, and
                                // bank 3 depends on the VSlot scan below.
                                if ((Sav_PartPara[BulkDumpSendReceivePartNum].Tone_Bank < 2) || (Sav_PartPara[BulkDumpSendReceivePartNum].Tone_Bank > 3))
                                {
                                    ReceiveSysExData("PCMS", BulkDumpSendReceivePartNum, 0);
                                    ReceiveSysExData("PCMS_PMT", BulkDumpSendReceivePartNum, 0);
                                    for (int i = 0; i < 4; i++)
                                    {
                                        ReceiveSysExData("PCMS_Partial", BulkDumpSendReceivePartNum, i);
                                        // Four partials at 19 points each: 39, 58, 77, 96.
                                        Sav_ReportProgress = Sav_ReportProgress + 19;
                                        Sav_ReportProgressString = Sav_ReportProgress.ToString() + "%";
                                        DumpWorker.ReportProgress(Sav_ReportProgress, Sav_ReportProgressString);
                                    }
                                    ReceiveSysExData("PCMS2", BulkDumpSendReceivePartNum, 0);
                                    ReceiveSysExData("PCMS_MFX", BulkDumpSendReceivePartNum, 0);
                                }
                                else if (Sav_PartPara[BulkDumpSendReceivePartNum].Tone_Bank == 3)
                                {
                                    // Any slot starting with "ExPCM" drops every PCM synth tone
                                    // block for the selected bank 3 part. Only its studio set
                                    // blocks remain transferred.
                                    bool FlagSkip = false;
                                    for (int i = 0; i < 4; i++)
                                    {
                                        if ((VSlot[i]).Substring(0, 5) == "ExPCM") FlagSkip = true;
                                    }
                                    if (!(FlagSkip))
                                    {
                                        ReceiveSysExData("PCMS", BulkDumpSendReceivePartNum, 0);
                                        ReceiveSysExData("PCMS_PMT", BulkDumpSendReceivePartNum, 0);
                                        for (int i = 0; i < 4; i++)
                                        {
                                            ReceiveSysExData("PCMS_Partial", BulkDumpSendReceivePartNum, i);
                                            Sav_ReportProgress = Sav_ReportProgress + 19;
                                            Sav_ReportProgressString = Sav_ReportProgress.ToString() + "%";
                                            DumpWorker.ReportProgress(Sav_ReportProgress, Sav_ReportProgressString);
                                        }
                                        ReceiveSysExData("PCMS2", BulkDumpSendReceivePartNum, 0);
                                        ReceiveSysExData("PCMS_MFX", BulkDumpSendReceivePartNum, 0);
                                    }
                                }
                                break;

                            case 4:     // PCM Drum Kit
                                if ((Sav_PartPara[BulkDumpSendReceivePartNum].Tone_Bank < 2) || (Sav_PartPara[BulkDumpSendReceivePartNum].Tone_Bank > 3))
                                {
                                    ReceiveSysExData("PCMD", BulkDumpSendReceivePartNum, 0);
                                    // Eighty-eight kit partials, with 19-point steps at indices
                                    // 18, 36, 54 and 72. From 20, this reaches 39, 58, 77 and
                                    // finally 96.
                                    for (int i = 0; i < 88; i++)
                                    {
                                        ReceiveSysExData("PCMD_Partial", BulkDumpSendReceivePartNum, i);
                                        switch (i)
                                        {
                                            case 18:    // COMMON 1/4
                                            case 36:    //        2/4
                                            case 54:    //        3/4
                                            case 72:    //        4/4
                                                Sav_ReportProgress = Sav_ReportProgress + 19;
                                                Sav_ReportProgressString = Sav_ReportProgress.ToString() + "%";
                                                DumpWorker.ReportProgress(Sav_ReportProgress, Sav_ReportProgressString);
                                                break;
                                        }
                                    }
                                    ReceiveSysExData("PCMD2", BulkDumpSendReceivePartNum, 0);
                                    ReceiveSysExData("PCMD_MFX", BulkDumpSendReceivePartNum, 0);
                                    ReceiveSysExData("PCMD_CompEQ", BulkDumpSendReceivePartNum, 0);
                                }
                                else if (Sav_PartPara[BulkDumpSendReceivePartNum].Tone_Bank == 3)
                                {
                                    // Same VSlot prefix scan; any match skips all drum kit blocks
                                    // for the selected bank 3 part.
                                    bool FlagSkip = false;
                                    for (int i = 0; i < 4; i++)
                                    {
                                        if ((VSlot[i]).Substring(0, 5) == "ExPCM") FlagSkip = true;
                                    }
                                    if (!(FlagSkip))
                                    {
                                        ReceiveSysExData("PCMD", BulkDumpSendReceivePartNum, 0);
                                        for (int i = 0; i < 88; i++)
                                        {
                                            ReceiveSysExData("PCMD_Partial", BulkDumpSendReceivePartNum, i);
                                            switch (i)
                                            {
                                                case 18:    // COMMON 1/4
                                                case 36:    //        2/4
                                                case 54:    //        3/4
                                                case 72:    //        4/4
                                                    Sav_ReportProgress = Sav_ReportProgress + 19;
                                                    Sav_ReportProgressString = Sav_ReportProgress.ToString() + "%";
                                                    DumpWorker.ReportProgress(Sav_ReportProgress, Sav_ReportProgressString);
                                                    break;
                                            }
                                        }
                                        ReceiveSysExData("PCMD2", BulkDumpSendReceivePartNum, 0);
                                        ReceiveSysExData("PCMD_MFX", BulkDumpSendReceivePartNum, 0);
                                        ReceiveSysExData("PCMD_CompEQ", BulkDumpSendReceivePartNum, 0);
                                    }
                                }
                                break;
                        }
                    }
                }
                else
                {
                    // The send side of the all-parts case. It has no user tone name writes and no
                    // SaveUserToneData call, and its common blocks report 4, 8, 12, 16, 18 before
                    // the part loop.
                    if (BulkDumpSendReceivePartNum == 99)
                    {
                        // Block names and order match the receive side exactly: system common,
                        // studio set common, chorus, reverb, the "MS" block, then master EQ.
                        SendSysExData("SystemCommon", 0, 0);
                        SendSysExData("StudioSetCommon", 0, 0);
                        DumpWorker.ReportProgress(4, "4%");
                        SendSysExData("StudioSetCommonChorus", 0, 0);
                        DumpWorker.ReportProgress(8, "8%");
                        SendSysExData("StudioSetCommonReverb", 0, 0);
                        DumpWorker.ReportProgress(12, "12%");
                        SendSysExData("StudioSetCommonMS", 0, 0);
                        DumpWorker.ReportProgress(16, "16%");
                        SendSysExData("StudioSetMasterEQ", 0, 0);
                        DumpWorker.ReportProgress(18, "18%");
                        // The same base of 20 as on the receive side. The part checkpoints below
                        // again reach 25 after part 0 and 100 after part 15.
                        Sav_ReportProgress = 20; Sav_ReportProgressString = "20%";
                        for (int x = 0; x < 16; x++)    // Part Setting
                        {
                            // Sending a part also clears its changed flag.
                            PartToneChangedFlag[x] = false;
                            SendSysExData("StudioSetMIDI", x, 0);
                            SendSysExData("StudioSetPart", x, 0);
                            SendSysExData("StudioSetPartEQ", x, 0);
                            // On the send side, the Tone_Type and Tone_Bank already held in
                            // Sav_PartPara decide which tone blocks are sent for this part.
                            byte TT = Sav_PartPara[x].Tone_Type;

                            switch (TT)
                            {
                                case 0:     // SN-A.Synth Tone
                                    // SN-A sends two blocks with no inner progress step; the
                                    // checkpoint below moves the bar.
                                    SendSysExData("SNA", x, 0);
                                    SendSysExData("SNA_MFX", x, 0);
                                    break;

                                case 1:     // SN-S.Synth Tone
                                    SendSysExData("SNS", x, 0);
                                    SendSysExData("SNS_MFX", x, 0);
                                    // Three partials with one-point steps. For part 0, starting at
                                    // 20, the bar reads 21, 22, 23, then 25 at the checkpoint.
                                    for (int i = 0; i < 3; i++)
                                    {
                                        SendSysExData("SNS_Partial", x, i);
                                        Sav_ReportProgress = Sav_ReportProgress + 1;
                                        Sav_ReportProgressString = Sav_ReportProgress.ToString() + "%";
                                        DumpWorker.ReportProgress(Sav_ReportProgress, Sav_ReportProgressString);
                                    }
                                    SendSysExData("SNS_MISC", x, 0);
                                    break;

                                case 2:     // SuperNATURAL Acoustic Tone
                                    SendSysExData("SND", x, 0);
                                    // Sixty-two partials, with one-point steps only at indices 12,
                                    // 24, 36 and 48. The bar therefore stays under the next
                                    // five-point checkpoint.
                                    for (int i = 0; i < 62; i++)
                                    {
                                        SendSysExData("SND_Partial", x, i);
                                        switch (i)
                                        {
                                            case 12:    // COMMON 1/3
                                            case 24:    //        2/3
                                            case 36:    //        3/3
                                            case 48:    // NOISE1
                                                Sav_ReportProgress = Sav_ReportProgress + 1;
                                                Sav_ReportProgressString = Sav_ReportProgress.ToString() + "%";
                                                DumpWorker.ReportProgress(Sav_ReportProgress, Sav_ReportProgressString);
                                                break;
                                        }
                                    }
                                    SendSysExData("SND_MFX", x, 0);
                                    SendSysExData("SND_CompEQ", x, 0);
                                    break;

                                case 3:     // PCM Synth Tone
                                    // Banks below 2 or above 3 are always sent; bank 3 depends on
                                    // the VSlot scan; bank 2 sends no PCM synth tone blocks.
                                    if ((Sav_PartPara[x].Tone_Bank < 2) || (Sav_PartPara[x].Tone_Bank > 3))
                                    {
                                        SendSysExData("PCMS", x, 0);
                                        SendSysExData("PCMS_PMT", x, 0);
                                        for (int i = 0; i < 4; i++)
                                        {
                                            SendSysExData("PCMS_Partial", x, i);
                                            Sav_ReportProgress = Sav_ReportProgress + 1;
                                            Sav_ReportProgressString = Sav_ReportProgress.ToString() + "%";
                                            DumpWorker.ReportProgress(Sav_ReportProgress, Sav_ReportProgressString);
                                        }
                                        SendSysExData("PCMS2", x, 0);
                                        SendSysExData("PCMS_MFX", x, 0);
                                    }
                                    else if (Sav_PartPara[x].Tone_Bank == 3)
                                    {
                                        // The same "ExPCM" prefix scan over all four slots; any
                                        // match withholds every PCM synth tone block of this part.
                                        bool FlagSkip = false;
                                        for (int y = 0; y < 4; y++)
                                        {
                                            if ((VSlot[y]).Substring(0, 5) == "ExPCM") FlagSkip = true;
                                        }
                                        if (!(FlagSkip))
                                        {
                                            SendSysExData("PCMS", x, 0);
                                            SendSysExData("PCMS_PMT", x, 0);
                                            for (int i = 0; i < 4; i++)
                                            {
                                                SendSysExData("PCMS_Partial", x, i);
                                                Sav_ReportProgress = Sav_ReportProgress + 1;
                                                Sav_ReportProgressString = Sav_ReportProgress.ToString() + "%";
                                                DumpWorker.ReportProgress(Sav_ReportProgress, Sav_ReportProgressString);
                                            }
                                            SendSysExData("PCMS2", x, 0);
                                            SendSysExData("PCMS_MFX", x, 0);
                                        }
                                    }
                                    break;

                                case 4:     // PCM Drum Kit
                                    // Same bank rule as the receive side. Banks 0 and 1, and any
                                    // value above 3, send the whole kit unconditionally.
                                    if ((Sav_PartPara[x].Tone_Bank < 2) | (Sav_PartPara[x].Tone_Bank > 3))
                                    {
                                        // The kit goes out as PCMD, 88 partials, then PCMD2, MFX
                                        // and compressor/EQ. Four one-point steps fall at partials
                                        // 18, 36, 54 and 72.
                                        SendSysExData("PCMD", x, 0);
                                        for (int i = 0; i < 88; i++)
                                        {
                                            SendSysExData("PCMD_Partial", x, i);
                                            switch (i)
                                            {
                                                case 18:    // COMMON 1/4
                                                case 36:    //        2/4
                                                case 54:    //        3/4
                                                case 72:    //        4/4
                                                    Sav_ReportProgress = Sav_ReportProgress + 1;
                                                    Sav_ReportProgressString = Sav_ReportProgress.ToString() + "%";
                                                    DumpWorker.ReportProgress(Sav_ReportProgress, Sav_ReportProgressString);
                                                    break;
                                            }
                                        }
                                        SendSysExData("PCMD2", x, 0);
                                        SendSysExData("PCMD_MFX", x, 0);
                                        SendSysExData("PCMD_CompEQ", x, 0);
                                    }
                                    else if (Sav_PartPara[x].Tone_Bank == 3)
                                    {
                                        // A bank 3 kit is sent only when no slot begins with
                                        // "ExPCM".
                                        bool FlagSkip = false;
                                        for (int y = 0; y < 4; y++)
                                        {
                                            if ((VSlot[y]).Substring(0, 5) == "ExPCM") FlagSkip = true;
                                        }
                                        if (!(FlagSkip))
                                        {
                                            SendSysExData("PCMD", x, 0);
                                            for (int i = 0; i < 88; i++)
                                            {
                                                SendSysExData("PCMD_Partial", x, i);
                                                switch (i)
                                                {
                                                    case 18:    // COMMON 1/4
                                                    case 36:    //        2/4
                                                    case 54:    //        3/4
                                                    case 72:    //        4/4
                                                        Sav_ReportProgress = Sav_ReportProgress + 1;
                                                        Sav_ReportProgressString = Sav_ReportProgress.ToString() + "%";
                                                        DumpWorker.ReportProgress(Sav_ReportProgress, Sav_ReportProgressString);
                                                        break;
                                                }
                                            }
                                            SendSysExData("PCMD2", x, 0);
                                            SendSysExData("PCMD_MFX", x, 0);
                                            SendSysExData("PCMD_CompEQ", x, 0);
                                        }
                                    }
                                    break;
                            }
                            // The fixed per-part checkpoint again discards the inner steps. After
                            // the last part, x = 15, the bar reads 100%.
                            Sav_ReportProgress = 20 + ((x + 1) * 5);
                            Sav_ReportProgressString = Sav_ReportProgress.ToString() + "%";
                            DumpWorker.ReportProgress(Sav_ReportProgress, Sav_ReportProgressString);
                        }
                    }
                    else
                    {
                        // Single-part send: only the selected part's three studio set blocks and
                        // its tone blocks go out, with no common blocks.
                        PartToneChangedFlag[BulkDumpSendReceivePartNum] = false;
                        SendSysExData("StudioSetMIDI", BulkDumpSendReceivePartNum, 0);
                        SendSysExData("StudioSetPart", BulkDumpSendReceivePartNum, 0);
                        SendSysExData("StudioSetPartEQ", BulkDumpSendReceivePartNum, 0);
                        // Same progress scheme as single-part receive. It starts at 20 after the
                        // studio set blocks and ends at 95 or 96 depending on tone type.
                        Sav_ReportProgress = 20;
                        Sav_ReportProgressString = Sav_ReportProgress.ToString() + "%";
                        DumpWorker.ReportProgress(Sav_ReportProgress, Sav_ReportProgressString);
                        byte TT = Sav_PartPara[BulkDumpSendReceivePartNum].Tone_Type;

                        switch (TT)
                        {
                            case 0:	// SN-A.Synth Tone
                                SendSysExData("SNA", BulkDumpSendReceivePartNum, 0);
                                // One 75-point jump to 95 between the SN-A tone block and its MFX
                                // block.
                                Sav_ReportProgress = Sav_ReportProgress + 75;
                                Sav_ReportProgressString = Sav_ReportProgress.ToString() + "%";
                                DumpWorker.ReportProgress(Sav_ReportProgress, Sav_ReportProgressString);
                                SendSysExData("SNA_MFX", BulkDumpSendReceivePartNum, 0);
                                break;

                            case 1:	// SN-S.Synth Tone
                                SendSysExData("SNS", BulkDumpSendReceivePartNum, 0);
                                SendSysExData("SNS_MFX", BulkDumpSendReceivePartNum, 0);
                                for (int i = 0; i < 3; i++)
                                {
                                    SendSysExData("SNS_Partial", BulkDumpSendReceivePartNum, i);
                                    // Three 25-point steps: 45, 70, 95.
                                    Sav_ReportProgress = Sav_ReportProgress + 25;
                                    Sav_ReportProgressString = Sav_ReportProgress.ToString() + "%";
                                    DumpWorker.ReportProgress(Sav_ReportProgress, Sav_ReportProgressString);
                                }
                                SendSysExData("SNS_MISC", BulkDumpSendReceivePartNum, 0);
                                break;

                            case 2: // SuperNATURAL Acoustic Tone
                                SendSysExData("SND", BulkDumpSendReceivePartNum, 0);
                                // Nineteen points at each of partials 12, 24, 36 and 48, giving
                                // 39, 58, 77, 96 over the 62 partial sends.
                                for (int i = 0; i < 62; i++)
                                {
                                    SendSysExData("SND_Partial", BulkDumpSendReceivePartNum, i);
                                    switch (i)
                                    {
                                        case 12:    // COMMON 1/3
                                        case 24:    //        2/3
                                        case 36:    //        3/3
                                        case 48:    // NOISE1
                                            Sav_ReportProgress = Sav_ReportProgress + 19;
                                            Sav_ReportProgressString = Sav_ReportProgress.ToString() + "%";
                                            DumpWorker.ReportProgress(Sav_ReportProgress, Sav_ReportProgressString);
                                            break;
                                    }
                                }
                                SendSysExData("SND_MFX", BulkDumpSendReceivePartNum, 0);
                                SendSysExData("SND_CompEQ", BulkDumpSendReceivePartNum, 0);
                                break;

                            case 3:	// PCM Synth Tone
                                // Bank 2 sends nothing here, and bank 3 is sent only when the
                                // VSlot scan finds no "ExPCM" prefix.
                                if ((Sav_PartPara[BulkDumpSendReceivePartNum].Tone_Bank < 2) || (Sav_PartPara[BulkDumpSendReceivePartNum].Tone_Bank > 3))
                                {
                                    SendSysExData("PCMS", BulkDumpSendReceivePartNum, 0);
                                    SendSysExData("PCMS_PMT", BulkDumpSendReceivePartNum, 0);
                                    for (int i = 0; i < 4; i++)
                                    {
                                        SendSysExData("PCMS_Partial", BulkDumpSendReceivePartNum, i);
                                        // Four partials at 19 points: 39, 58, 77, 96.
                                        Sav_ReportProgress = Sav_ReportProgress + 19;
                                        Sav_ReportProgressString = Sav_ReportProgress.ToString() + "%";
                                        DumpWorker.ReportProgress(Sav_ReportProgress, Sav_ReportProgressString);
                                    }
                                    SendSysExData("PCMS2", BulkDumpSendReceivePartNum, 0);
                                    SendSysExData("PCMS_MFX", BulkDumpSendReceivePartNum, 0);
                                }
                                else if (Sav_PartPara[BulkDumpSendReceivePartNum].Tone_Bank == 3)
                                {
                                    // Any "ExPCM" slot withholds all PCM synth tone blocks for the
                                    // selected bank 3 part.
                                    bool FlagSkip = false;
                                    for (int i = 0; i < 4; i++)
                                    {
                                        if ((VSlot[i]).Substring(0, 5) == "ExPCM") FlagSkip = true;
                                    }
                                    if (!(FlagSkip))
                                    {
                                        SendSysExData("PCMS", BulkDumpSendReceivePartNum, 0);
                                        SendSysExData("PCMS_PMT", BulkDumpSendReceivePartNum, 0);
                                        for (int i = 0; i < 4; i++)
                                        {
                                            SendSysExData("PCMS_Partial", BulkDumpSendReceivePartNum, i);
                                            Sav_ReportProgress = Sav_ReportProgress + 19;
                                            Sav_ReportProgressString = Sav_ReportProgress.ToString() + "%";
                                            DumpWorker.ReportProgress(Sav_ReportProgress, Sav_ReportProgressString);
                                        }
                                        SendSysExData("PCMS2", BulkDumpSendReceivePartNum, 0);
                                        SendSysExData("PCMS_MFX", BulkDumpSendReceivePartNum, 0);
                                    }
                                }
                                break;

                            case 4: // PCM Drum Kit
                                // Kit bank rule as elsewhere: below 2 or above 3 is sent, bank 3
                                // depends on VSlot, and bank 2 sends no kit blocks.
                                if ((Sav_PartPara[BulkDumpSendReceivePartNum].Tone_Bank < 2) || (Sav_PartPara[BulkDumpSendReceivePartNum].Tone_Bank > 3))
                                {
                                    SendSysExData("PCMD", BulkDumpSendReceivePartNum, 0);
                                    for (int i = 0; i < 88; i++)
                                    {
                                        SendSysExData("PCMD_Partial", BulkDumpSendReceivePartNum, i);
                                        switch (i)
                                        {
                                            case 18:    // COMMON 1/4
                                            case 36:    //        2/4
                                            case 54:    //        3/4
                                            case 72:    //        4/4
                                                // Steps fall at partials 18, 36, 54 and 72 out of
                                                // 88: 39, 58, 77, 96.
                                                Sav_ReportProgress = Sav_ReportProgress + 19;
                                                Sav_ReportProgressString = Sav_ReportProgress.ToString() + "%";
                                                DumpWorker.ReportProgress(Sav_ReportProgress, Sav_ReportProgressString);
                                                break;
                                        }
                                    }
                                    SendSysExData("PCMD2", BulkDumpSendReceivePartNum, 0);
                                    SendSysExData("PCMD_MFX", BulkDumpSendReceivePartNum, 0);
                                    SendSysExData("PCMD_CompEQ", BulkDumpSendReceivePartNum, 0);
                                }
                                else if (Sav_PartPara[BulkDumpSendReceivePartNum].Tone_Bank == 3)
                                {
                                    // Any "ExPCM" slot withholds all kit blocks for the selected
                                    // bank 3 part.
                                    bool FlagSkip = false;
                                    for (int i = 0; i < 4; i++)
                                    {
                                        if ((VSlot[i]).Substring(0, 5) == "ExPCM") FlagSkip = true;
                                    }
                                    if (!(FlagSkip))
                                    {
                                        SendSysExData("PCMD", BulkDumpSendReceivePartNum, 0);
                                        for (int i = 0; i < 88; i++)
                                        {
                                            SendSysExData("PCMD_Partial", BulkDumpSendReceivePartNum, i);
                                            switch (i)
                                            {
                                                case 18:    // COMMON 1/4
                                                case 36:    //        2/4
                                                case 54:    //        3/4
                                                case 72:    //        4/4
                                                    Sav_ReportProgress = Sav_ReportProgress + 19;
                                                    Sav_ReportProgressString = Sav_ReportProgress.ToString() + "%";
                                                    DumpWorker.ReportProgress(Sav_ReportProgress, Sav_ReportProgressString);
                                                    break;
                                            }
                                        }
                                        SendSysExData("PCMD2", BulkDumpSendReceivePartNum, 0);
                                        SendSysExData("PCMD_MFX", BulkDumpSendReceivePartNum, 0);
                                        SendSysExData("PCMD_CompEQ", BulkDumpSendReceivePartNum, 0);
                                    }
                                }
                                break;
                        }
                    }
                }
                // Reached after either direction and either part selection. BulkDataSendFlag drops
                // back to false, and the string placed in e.Result is what BackgroundWorker hands
                // to its RunWorkerCompleted handler.
                BulkDataSendFlag = false;
                e.Result = "Completed";
            }
        }
    }
}
