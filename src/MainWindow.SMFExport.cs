/*
 * Exports the current Integra-7 setup as a Standard MIDI File that contains no notes, only meta
 * events and timed SysEx messages. When the export menu is clicked, the handler starts the
 * background bulk dump if MIDI output is open. It then waits on a modal message box and copies GM2
 * tone names from the part view into the saved PCM synth and PCM drum common records. After the
 * user picks a file, SendSysExData is called for the system block, the studio set blocks and every
 * block of each of the 16 parts, with MIDISendFlag cleared during those calls. Seventeen track
 * buffers are then filled at fixed offsets: track 0 carries the name, meter, tempo and key, track
 * 1 also holds the system and studio set blocks, and each part track gets the blocks chosen by its
 * Tone_Type and Tone_Bank. Each record goes through CheckSamCalc and is written after a delta
 * time, F0 and a length, without its first byte.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using static Integra_7Editor.MainWindow;
using System.IO;


namespace Integra_7Editor
{
    /// <summary>
    /// MainWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class MainWindow : Window, IDisposable
    {
        /// <summary>
        /// Runs the whole export on the UI thread, and nothing is written unless the save dialog
        /// returns true. Two places use the same rule: which SendSysExData calls are made and which
        /// blocks are written both depend on Tone_Type, on Tone_Bank and on whether any of the
        /// first four VSlot entries begins with ExPCM. A change to one of them must be matched in
        /// the other.
        /// </summary>
        private void ExportSMFMenuItem_Click(object sender, RoutedEventArgs e)
        {
            VoiceEditorTabCtrl.SelectedIndex = 0;

            //--- To retrieve the latest My Bank information from the Integra-7  ---//
            if (MIDIOutOpenFlag == true)
            {
                VoiceEditorTabCtrl.SelectedIndex = 0;

                // A dump is started only when the worker is idle. If one is already running, no
                // second run is queued and the handler carries on.
                if (DumpWorker.IsBusy is false)
                {
                    // The editor is disabled and the progress window, owned by this window, is
                    // shown before the worker starts, so the user cannot edit while it runs. This
                    // handler does not enable the editor again.
                    EditorWindow.IsEnabled = false;
                    ProgressWindow.Owner = this;
                    ProgressWindow.Show();
                    // Both fields are set before RunWorkerAsync so the worker sees them when it
                    // starts. RunWorkerAsync returns at once and the dump continues in the
                    // background.
                    BulkDumpSendReceiveFlag = true;
                    BulkDumpSendReceivePartNum = 99;
                    DumpWorker.RunWorkerAsync();
                }

            }


            // MessageBox.Show is modal, so everything below waits until the user presses OK. The
            // box appears even when MIDI output is closed or the worker was already busy, and
            // closing it does not check whether the dump has finished.
            MessageBox.Show("Please wait until the process is completed!", "Integra-7 Sound Editor", MessageBoxButton.OK, MessageBoxImage.Warning);

            // For a part on the GM2 or HQ GM2 bank, the stored tone name is replaced by the text
            // of the selected tone entry. The PCM cases further down read their track name from
            // that record. The single | evaluates both ToString calls before combining them.
            if (PartView_Bank01ComboBox.SelectedValue.ToString() == "GM2" | PartView_Bank01ComboBox.SelectedValue.ToString() == "ExPCM: HQ GM2+HQ PCM")
            {
                // Type index 3 writes into the PCM synth common record and any other index writes
                // into the PCM drum common record. The array index is the part number minus one,
                // so part 01 uses element 0.
                if (PartView_Type01ComboBox.SelectedIndex == 3)
                {
                    // Substring(6) drops the first six characters of the entry text, so the text
                    // must be at least six characters long, and whatever follows them becomes the
                    // name.
                    Sav_PCMS_Common[0].ToneName = PartView_ToneNum01ComboBox.SelectedValue.ToString().Substring(6);
                }
                else
                {
                    Sav_PCMD_Common[0].ToneName = PartView_ToneNum01ComboBox.SelectedValue.ToString().Substring(6);
                }
            }
            // Part 02 follows the same rule with element 1. Each of the 16 blocks differs only in
            // its combo boxes and its array index.
            if (PartView_Bank02ComboBox.SelectedValue.ToString() == "GM2" | PartView_Bank02ComboBox.SelectedValue.ToString() == "ExPCM: HQ GM2+HQ PCM")
            {
                if (PartView_Type02ComboBox.SelectedIndex == 3)
                {
                    Sav_PCMS_Common[1].ToneName = PartView_ToneNum02ComboBox.SelectedValue.ToString().Substring(6);
                }
                else
                {
                    Sav_PCMD_Common[1].ToneName = PartView_ToneNum02ComboBox.SelectedValue.ToString().Substring(6);
                }
            }
            if (PartView_Bank03ComboBox.SelectedValue.ToString() == "GM2" | PartView_Bank03ComboBox.SelectedValue.ToString() == "ExPCM: HQ GM2+HQ PCM")
            {
                if (PartView_Type03ComboBox.SelectedIndex == 3)
                {
                    Sav_PCMS_Common[2].ToneName = PartView_ToneNum03ComboBox.SelectedValue.ToString().Substring(6);
                }
                else
                {
                    Sav_PCMD_Common[2].ToneName = PartView_ToneNum03ComboBox.SelectedValue.ToString().Substring(6);
                }
            }
            if (PartView_Bank04ComboBox.SelectedValue.ToString() == "GM2" | PartView_Bank04ComboBox.SelectedValue.ToString() == "ExPCM: HQ GM2+HQ PCM")
            {
                if (PartView_Type04ComboBox.SelectedIndex == 3)
                {
                    Sav_PCMS_Common[3].ToneName = PartView_ToneNum04ComboBox.SelectedValue.ToString().Substring(6);
                }
                else
                {
                    Sav_PCMD_Common[3].ToneName = PartView_ToneNum04ComboBox.SelectedValue.ToString().Substring(6);
                }
            }
            if (PartView_Bank05ComboBox.SelectedValue.ToString() == "GM2" | PartView_Bank05ComboBox.SelectedValue.ToString() == "ExPCM: HQ GM2+HQ PCM")
            {
                if (PartView_Type05ComboBox.SelectedIndex == 3)
                {
                    Sav_PCMS_Common[4].ToneName = PartView_ToneNum05ComboBox.SelectedValue.ToString().Substring(6);
                }
                else
                {
                    Sav_PCMD_Common[4].ToneName = PartView_ToneNum05ComboBox.SelectedValue.ToString().Substring(6);
                }
            }
            if (PartView_Bank06ComboBox.SelectedValue.ToString() == "GM2" | PartView_Bank06ComboBox.SelectedValue.ToString() == "ExPCM: HQ GM2+HQ PCM")
            {
                if (PartView_Type06ComboBox.SelectedIndex == 3)
                {
                    Sav_PCMS_Common[5].ToneName = PartView_ToneNum06ComboBox.SelectedValue.ToString().Substring(6);
                }
                else
                {
                    Sav_PCMD_Common[5].ToneName = PartView_ToneNum06ComboBox.SelectedValue.ToString().Substring(6);
                }
            }
            if (PartView_Bank07ComboBox.SelectedValue.ToString() == "GM2" | PartView_Bank07ComboBox.SelectedValue.ToString() == "ExPCM: HQ GM2+HQ PCM")
            {
                if (PartView_Type07ComboBox.SelectedIndex == 3)
                {
                    Sav_PCMS_Common[6].ToneName = PartView_ToneNum07ComboBox.SelectedValue.ToString().Substring(6);
                }
                else
                {
                    Sav_PCMD_Common[6].ToneName = PartView_ToneNum07ComboBox.SelectedValue.ToString().Substring(6);
                }
            }
            if (PartView_Bank08ComboBox.SelectedValue.ToString() == "GM2" | PartView_Bank08ComboBox.SelectedValue.ToString() == "ExPCM: HQ GM2+HQ PCM")
            {
                if (PartView_Type08ComboBox.SelectedIndex == 3)
                {
                    Sav_PCMS_Common[7].ToneName = PartView_ToneNum08ComboBox.SelectedValue.ToString().Substring(6);
                }
                else
                {
                    Sav_PCMD_Common[7].ToneName = PartView_ToneNum08ComboBox.SelectedValue.ToString().Substring(6);
                }
            }
            if (PartView_Bank09ComboBox.SelectedValue.ToString() == "GM2" | PartView_Bank09ComboBox.SelectedValue.ToString() == "ExPCM: HQ GM2+HQ PCM")
            {
                if (PartView_Type09ComboBox.SelectedIndex == 3)
                {
                    Sav_PCMS_Common[8].ToneName = PartView_ToneNum09ComboBox.SelectedValue.ToString().Substring(6);
                }
                else
                {
                    Sav_PCMD_Common[8].ToneName = PartView_ToneNum09ComboBox.SelectedValue.ToString().Substring(6);
                }
            }
            if (PartView_Bank10ComboBox.SelectedValue.ToString() == "GM2" | PartView_Bank10ComboBox.SelectedValue.ToString() == "ExPCM: HQ GM2+HQ PCM")
            {
                if (PartView_Type10ComboBox.SelectedIndex == 3)
                {
                    Sav_PCMS_Common[9].ToneName = PartView_ToneNum10ComboBox.SelectedValue.ToString().Substring(6);
                }
                else
                {
                    Sav_PCMD_Common[9].ToneName = PartView_ToneNum10ComboBox.SelectedValue.ToString().Substring(6);
                }
            }
            if (PartView_Bank11ComboBox.SelectedValue.ToString() == "GM2" | PartView_Bank11ComboBox.SelectedValue.ToString() == "ExPCM: HQ GM2+HQ PCM")
            {
                if (PartView_Type11ComboBox.SelectedIndex == 3)
                {
                    Sav_PCMS_Common[10].ToneName = PartView_ToneNum11ComboBox.SelectedValue.ToString().Substring(6);
                }
                else
                {
                    Sav_PCMD_Common[10].ToneName = PartView_ToneNum11ComboBox.SelectedValue.ToString().Substring(6);
                }
            }
            if (PartView_Bank12ComboBox.SelectedValue.ToString() == "GM2" | PartView_Bank12ComboBox.SelectedValue.ToString() == "ExPCM: HQ GM2+HQ PCM")
            {
                if (PartView_Type12ComboBox.SelectedIndex == 3)
                {
                    Sav_PCMS_Common[11].ToneName = PartView_ToneNum12ComboBox.SelectedValue.ToString().Substring(6);
                }
                else
                {
                    Sav_PCMD_Common[11].ToneName = PartView_ToneNum12ComboBox.SelectedValue.ToString().Substring(6);
                }
            }
            if (PartView_Bank13ComboBox.SelectedValue.ToString() == "GM2" | PartView_Bank13ComboBox.SelectedValue.ToString() == "ExPCM: HQ GM2+HQ PCM")
            {
                if (PartView_Type13ComboBox.SelectedIndex == 3)
                {
                    Sav_PCMS_Common[12].ToneName = PartView_ToneNum13ComboBox.SelectedValue.ToString().Substring(6);
                }
                else
                {
                    Sav_PCMD_Common[12].ToneName = PartView_ToneNum13ComboBox.SelectedValue.ToString().Substring(6);
                }
            }
            if (PartView_Bank14ComboBox.SelectedValue.ToString() == "GM2" | PartView_Bank14ComboBox.SelectedValue.ToString() == "ExPCM: HQ GM2+HQ PCM")
            {
                if (PartView_Type14ComboBox.SelectedIndex == 3)
                {
                    Sav_PCMS_Common[13].ToneName = PartView_ToneNum14ComboBox.SelectedValue.ToString().Substring(6);
                }
                else
                {
                    Sav_PCMD_Common[13].ToneName = PartView_ToneNum14ComboBox.SelectedValue.ToString().Substring(6);
                }
            }
            if (PartView_Bank15ComboBox.SelectedValue.ToString() == "GM2" | PartView_Bank15ComboBox.SelectedValue.ToString() == "ExPCM: HQ GM2+HQ PCM")
            {
                if (PartView_Type15ComboBox.SelectedIndex == 3)
                {
                    Sav_PCMS_Common[14].ToneName = PartView_ToneNum15ComboBox.SelectedValue.ToString().Substring(6);
                }
                else
                {
                    Sav_PCMD_Common[14].ToneName = PartView_ToneNum15ComboBox.SelectedValue.ToString().Substring(6);
                }
            }
            // Part 16 writes element 15, the last part index the export loop reads.
            if (PartView_Bank16ComboBox.SelectedValue.ToString() == "GM2" | PartView_Bank16ComboBox.SelectedValue.ToString() == "ExPCM: HQ GM2+HQ PCM")
            {
                if (PartView_Type16ComboBox.SelectedIndex == 3)
                {
                    Sav_PCMS_Common[15].ToneName = PartView_ToneNum16ComboBox.SelectedValue.ToString().Substring(6);
                }
                else
                {
                    Sav_PCMD_Common[15].ToneName = PartView_ToneNum16ComboBox.SelectedValue.ToString().Substring(6);
                }
            }

            // The suggested file name comes from the studio set name box, while the track 0 name
            // written later comes from Sav_StudioSetPara.StudioSetName, so the two can differ.
            var sfd = new Microsoft.Win32.SaveFileDialog
            {
                FileName = StudioSetNameTextBox.Text, // ファイル名の初期値
                DefaultExt = ".mid", // 拡張子
                Filter = "Standard MIDI File|*.mid" // ファイルフィルタ
            };


            // ダイアログを表示する
            if (sfd.ShowDialog() is true)
            {
                // MIDISendFlag stays false for every SendSysExData call in this block and is set
                // back to true only after all 16 parts are done. Returning early between here and
                // there would leave it false.
                MIDISendFlag = false;

                //---  System Common and StudioSet Common & MFX---//
                SendSysExData("SystemCommon", 0, 0);
                // The studio set common blocks are requested in the same order in which they are
                // laid out in track 1 below, after the system common block.
                SendSysExData("StudioSetCommon", 0, 0);
                SendSysExData("StudioSetCommonChorus", 0, 0);
                SendSysExData("StudioSetCommonReverb", 0, 0);
                SendSysExData("StudioSetCommonMS", 0, 0);
                SendSysExData("StudioSetMasterEQ", 0, 0);

                //---  Studio Set Part Common    ---//
                for (int PartNum = 0; PartNum < 16; PartNum++)
                {
                    // Every part, index 0 to 15, first gets its MIDI, part and part EQ blocks.
                    // Every part track carries these three whatever its tone type.
                    SendSysExData("StudioSetMIDI", PartNum, 0);
                    SendSysExData("StudioSetPart", PartNum, 0);
                    SendSysExData("StudioSetPartEQ", PartNum, 0);

                    //---  SN-A     ---//
                    switch (Sav_PartPara[PartNum].Tone_Type)
                    {
                        // Tone_Type 0 requests only the SNA common and MFX blocks, matching the
                        // two tone events in the SNA track layout.
                        case 0:
                            {
                                SendSysExData("SNA", PartNum, 0);
                                SendSysExData("SNA_MFX", PartNum, 0);
                                break;
                            }

                        case 1:
                            {
                                SendSysExData("SNS", PartNum, 0);
                                SendSysExData("SNS_MFX", PartNum, 0);

                                // There are three SNS partials, index 0 to 2, matching the three
                                // partial events written for SNS tracks.
                                for (int PtrlNum = 0; PtrlNum < 3; PtrlNum++)
                                {
                                    SendSysExData("SNS_Partial", PartNum, PtrlNum); //SNSパーシャル 合計３個
                                }

                                SendSysExData("SNS_MISC", PartNum, 0);

                                break;
                            }

                        case 2:
                            {
                                SendSysExData("SND", PartNum, 0);

                                // All 62 SND partials are requested, one call per index, before
                                // MFX and CompEQ.
                                for (int PtrlNum = 0; PtrlNum < 62; PtrlNum++)
                                {
                                    SendSysExData("SND_Partial", PartNum, PtrlNum);     //SNDパーシャル 合計数はPtrlの数（SND_MorphType.Pathとは異なる）
                                }

                                // MFX is requested before CompEQ here, whereas the SND track
                                // layout below writes CompEQ first and MFX last.
                                SendSysExData("SND_MFX", PartNum, 0);
                                SendSysExData("SND_CompEQ", PartNum, 0);
                                break;
                            }

                        case 3:
                            {
                                //--- PCMシンセ通常モード ---//
                                if (Sav_PartPara[PartNum].Tone_Bank is < 2 or > 3)
                                {
                                    // A bank below 2 or above 3 takes the normal path: common,
                                    // PMT, four partials, PCMS2 and MFX. Bank 2 requests nothing
                                    // further for this part.
                                    SendSysExData("PCMS", PartNum, 0);
                                    SendSysExData("PCMS_PMT", PartNum, 0);
                                    for (int PtrlNum = 0; PtrlNum < 4; PtrlNum++)
                                    {
                                        SendSysExData("PCMS_Partial", PartNum, PtrlNum);     //PCMパーシャル 合計数４。
                                    }

                                    SendSysExData("PCMS2", PartNum, 0);
                                    SendSysExData("PCMS_MFX", PartNum, 0);
                                    break;
                                }

                                //--- PCMドラムキットモード ---//
                                if (Sav_PartPara[PartNum].Tone_Bank == 3)
                                {
                                    // Bank 3 requests the same blocks only when none of the first
                                    // four VSlot entries starts with ExPCM. Each of those entries
                                    // must be at least five characters long for Substring(0, 5).
                                    bool IsExPCMTone = false;
                                    for (int i = 0; i < 4; i++)
                                    {
                                        // The loop does not stop at the first match. Any one of
                                        // the four slots starting with ExPCM is enough to skip the
                                        // PCM blocks for this part.
                                        if (VSlot[i].Substring(0, 5) == "ExPCM")
                                        {
                                            IsExPCMTone = true;
                                        }
                                    }

                                    if (IsExPCMTone is false)
                                    {
                                        SendSysExData("PCMS", PartNum, 0);
                                        SendSysExData("PCMS_PMT", PartNum, 0);
                                        for (int PtrlNum = 0; PtrlNum < 4; PtrlNum++)
                                        {
                                            SendSysExData("PCMS_Partial", PartNum, PtrlNum);     //PCMパーシャル 合計数４。
                                        }

                                        SendSysExData("PCMS2", PartNum, 0);
                                        SendSysExData("PCMS_MFX", PartNum, 0);
                                    }
                                }

                                break;
                            }

                        case 4:
                            {
                                //--- PCMドラムシンセ通常モード ---//
                                if (Sav_PartPara[PartNum].Tone_Bank is < 2 or > 3)
                                {
                                    // A PCM drum part in normal mode sends one common block, 88
                                    // partials, then PCMD2, MFX and CompEQ.
                                    SendSysExData("PCMD", PartNum, 0);

                                    for (int PtrlNum = 0; PtrlNum < 88; PtrlNum++)
                                    {
                                        SendSysExData("PCMD_Partial", PartNum, PtrlNum);     //PCMドラムパーシャル 合計数はPtrlの数（PCMD_MorphType.Pathとは異なる）
                                    }

                                    SendSysExData("PCMD2", PartNum, 0);
                                    SendSysExData("PCMD_MFX", PartNum, 0);
                                    SendSysExData("PCMD_CompEQ", PartNum, 0);
                                    break;
                                }

                                //--- PCMドラムシンセ ドラムキットモード ---//
                                if (Sav_PartPara[PartNum].Tone_Bank == 3)
                                {
                                    // This is the same bank 3 and VSlot test as in the PCM synth
                                    // case, here deciding whether the drum blocks are requested.
                                    bool IsExPCMTone = false;
                                    for (int i = 0; i < 4; i++)
                                    {
                                        if (VSlot[i].Substring(0, 5) == "ExPCM")
                                        {
                                            IsExPCMTone = true;
                                        }
                                    }

                                    if (IsExPCMTone is false)
                                    {
                                        SendSysExData("PCMD", PartNum, 0);

                                        for (int PtrlNum = 0; PtrlNum < 88; PtrlNum++)
                                        {
                                            SendSysExData("PCMD_Partial", PartNum, PtrlNum);     //PCMドラムパーシャル 合計数はPtrlの数（PCMD_MorphType.Pathとは異なる）
                                        }

                                        SendSysExData("PCMD2", PartNum, 0);
                                        SendSysExData("PCMD_MFX", PartNum, 0);
                                        SendSysExData("PCMD_CompEQ", PartNum, 0);
                                    }
                                }

                                break;
                            }
                    }

                }

                // The flag is restored only after every part has been requested, before any file
                // I/O begins.
                MIDISendFlag = true;


                string SMF_Path = sfd.FileName;

                // FileMode.Create replaces an existing file of the same name. The stream is opened
                // only after all requests above have returned.
                FileStream fs = new(SMF_Path, FileMode.Create, FileAccess.ReadWrite);
                BinaryWriter bw = new(fs);

                // CheckSummingFlag is reused by both PCM cases. False means the full normal block
                // set is written, and true means the part track ends right after its part EQ.
                bool CheckSummingFlag = true;

                //--- Write SMF header ---//
                bw.Write(new byte[] { 0x4D, 0x54, 0x68, 0x64 });    //MThd
                // The header chunk length is always 6: format, track count and division, two bytes
                // each.
                bw.Write(new byte[] { 0x00, 0x00, 0x00, 0x06 });    //length 6byte
                // Format 1 holds simultaneous tracks: one conductor track plus one track for each
                // of the 16 parts.
                bw.Write(new byte[] { 0x00, 0x01 });                //Format 1
                bw.Write(new byte[] { 0x00, 0x11 });                //Number of Tracks 17ch

                // A division of 0x60 gives 96 ticks per quarter note. The 12-tick delta before
                // most SysEx events below is therefore an eighth of a quarter note, and the 6-tick
                // delta used for SND partials is half that.
                bw.Write(new byte[] { 0x00, 0x60 });                //TimeBase 96(Dec)


                // There is one buffer per track. Index 0 is the conductor track and index ch holds
                // part ch - 1.
                byte[][] SMFData = new byte[17][];
                // SMF_DataLength[ch] is the number of bytes of SMFData[ch] to write, including the
                // eight-byte MTrk header.
                int[] SMF_DataLength = new int[17];
                byte[] StudioSetNameByte = new byte[16];
                byte[] PartNameByte = new byte[12];

                // This is the offset where the per-part blocks start in the current track: 451 on
                // track 1 and 24 on every other part track.
                int SMFData_Pos = 0;



                for (int ch = 0; ch < 17; ch++)
                {
                    // 0x5000 is 20480 bytes. That covers the largest layout, a PCM drum part on
                    // track 1, which ends at 451 + 19061 = 19512 bytes.
                    SMFData[ch] = new byte[0x5000];

                    // Every track starts with the MTrk tag. Bytes 4 to 7 are filled only once the
                    // track's length is known.
                    SMFData[ch][0] = 0x4D;  //M
                    SMFData[ch][1] = 0x54;  //T
                    SMFData[ch][2] = 0x72;  //r
                    SMFData[ch][3] = 0x6B;  //k


                    //--- 各チャンネル 最初の4ビットはまだ確定してない  ---//
                    if (ch == 0) // ch:0
                    {
                        //--- Track Name  ---//
                        SMFData[0][8] = 0x00;
                        // Bytes 8 to 11 are a zero delta, the Track Name meta event FF 03 and its
                        // length byte.
                        SMFData[0][9] = 0xff;
                        SMFData[0][10] = 0x03;
                        // The track name is always exactly 16 bytes. Names longer than 16 bytes
                        // are cut off, and shorter names are padded with 0x20 (a space).
                        SMFData[0][11] = 0x10;  //length 16byte
                        // The name is encoded as UTF-8, so a non-ASCII character can take several
                        // of the 16 bytes and may be cut partway through at the limit.
                        StudioSetNameByte = System.Text.Encoding.UTF8.GetBytes(Sav_StudioSetPara.StudioSetName);
                        for (int ptr = 0; ptr < 16; ptr++)
                        {
                            // Each slot is first set to a space and then overwritten when the name
                            // has a byte there. For example, a 5-byte name fills 12 to 16 and
                            // leaves 17 to 27 as spaces.
                            SMFData[0][ptr + 12] = 0x20;
                            if (ptr < StudioSetNameByte.Count())
                            {
                                SMFData[0][ptr + 12] = StudioSetNameByte[ptr];
                            }
                        }

                        // Every meta event in track 0 is preceded by a zero delta, so the whole
                        // track sits at tick 0.
                        SMFData[0][28] = 0x00;

                        //--- Time Signature Meta Event ---//
                        SMFData[0][29] = 0xff;
                        // FF 58 04 is the Time Signature meta event with four data bytes.
                        SMFData[0][30] = 0x58;
                        SMFData[0][31] = 0x04;

                        // The data bytes are the numerator 4, the denominator as a power of two (2
                        // means a quarter), 24 MIDI clocks per metronome click and 8 thirty-second
                        // notes per quarter note.
                        SMFData[0][32] = 0x04;   //4/4 拍子
                        SMFData[0][33] = 0x02;
                        SMFData[0][34] = 0x18;
                        SMFData[0][35] = 0x08;
                        SMFData[0][36] = 0x00;

                        //--- Tempo Meta Event ---//
                        SMFData[0][37] = 0xff;
                        // FF 51 03 is Set Tempo with three data bytes giving microseconds per
                        // quarter note.
                        SMFData[0][38] = 0x51;
                        SMFData[0][39] = 0x03;
                        // 0x07A120 is 500000 microseconds per quarter note, and 60000000 / 500000
                        // gives 120 beats per minute.
                        SMFData[0][40] = 0x07;
                        SMFData[0][41] = 0xa1;
                        SMFData[0][42] = 0x20;    //Tempo 120(Dec)

                        // A zero delta is followed by FF 59 02, the Key Signature event, with data
                        // 00 00: no sharps or flats, major key.
                        SMFData[0][43] = 0x00;
                        SMFData[0][44] = 0xff;
                        SMFData[0][45] = 0x59;
                        SMFData[0][46] = 0x02;
                        SMFData[0][47] = 0x00;
                        SMFData[0][48] = 0x00;
                        // A zero delta precedes the End of Track event at 50 to 52.
                        SMFData[0][49] = 0x00;

                        //--- Track End ---//
                        SMFData[0][50] = 0xff;
                        SMFData[0][51] = 0x2f;
                        SMFData[0][52] = 0x00;

                        // Track 0 has a fixed size of 53 bytes: 8 header bytes plus 45 bytes of
                        // events.
                        SMF_DataLength[0] = 53;

                        SMFData[ch][4] = 0x00;
                        SMFData[ch][5] = 0x00;
                        // The chunk length excludes the 8 header bytes, so 53 - 8 = 45 gives byte
                        // 6 = 0 and byte 7 = 0x2D. Bytes 4 and 5 are always zero, so only lengths
                        // up to 65535 can be recorded.
                        SMFData[ch][6] = (byte)((SMF_DataLength[ch] - 8) / 256);      //DATA length
                        SMFData[ch][7] = (byte)((SMF_DataLength[ch] - 8) % 256);    //DATA length

                    }

                    else if (ch == 1) // ch:1
                    {
                        //--- System Common & Studio Common & MFX---//
                        Rec_SystemCommon = CheckSamCalc(Rec_SystemCommon);
                        // The returned arrays replace the shared common fields themselves. This
                        // differs from the part blocks below, which are first copied into local
                        // arrays.
                        Rec_StudioSetCommon = CheckSamCalc(Rec_StudioSetCommon);
                        Rec_StudioSetCommonChorus = CheckSamCalc(Rec_StudioSetCommonChorus);
                        Rec_StudioSetCommonReverb = CheckSamCalc(Rec_StudioSetCommonReverb);
                        Rec_StudioSetCommonMS = CheckSamCalc(Rec_StudioSetCommonMS);
                        Rec_StudioSetMasterEQ = CheckSamCalc(Rec_StudioSetMasterEQ);

                        // Each SysEx event is a 0x0C delta, the F0 status, then the count of bytes
                        // that follow F0. Byte 0 of the record is skipped because F0 is written
                        // here. This first event starts at 24, right after the part name event at
                        // 8 to 23.
                        SMFData[ch][24] = 0x0c;
                        SMFData[ch][25] = 0xf0;
                        SMFData[ch][26] = 0x3b;
                        // Copying indexes 1 to 59 fills 27 to 85, so the next event starts at 86 =
                        // 26 + 60. A record of n bytes takes n + 2 bytes in the track whenever its
                        // length fits in one byte.
                        for (int ptr = 1; ptr < 60; ptr++)
                        {
                            SMFData[ch][26 + ptr] = Rec_SystemCommon[ptr];
                        }

                        // 0x60 gives 96 bytes after F0, taken from record indexes 1 to 96 into 89
                        // to 184. The next event starts at 185.
                        SMFData[ch][86] = 0x0c;
                        SMFData[ch][87] = 0xf0;
                        SMFData[ch][88] = 0x60;
                        for (int ptr = 1; ptr < 97; ptr++)
                        {
                            SMFData[ch][88 + ptr] = Rec_StudioSetCommon[ptr];
                        }

                        // The chorus block has the same 96-byte length and fills 188 to 283.
                        SMFData[ch][185] = 0x0c;
                        SMFData[ch][186] = 0xf0;
                        SMFData[ch][187] = 0x60;
                        for (int ptr = 1; ptr < 97; ptr++)
                        {
                            SMFData[ch][187 + ptr] = Rec_StudioSetCommonChorus[ptr];
                        }

                        SMFData[ch][284] = 0x0c;
                        SMFData[ch][285] = 0xf0;
                        // 0x6F gives 111 bytes, placed at 287 to 397.
                        SMFData[ch][286] = 0x6F;
                        for (int ptr = 1; ptr < 112; ptr++)
                        {
                            SMFData[ch][286 + ptr] = Rec_StudioSetCommonReverb[ptr];
                        }

                        SMFData[ch][398] = 0x0c;
                        SMFData[ch][399] = 0xf0;
                        // 0x1C gives 28 bytes, placed at 401 to 428.
                        SMFData[ch][400] = 0x1c;
                        for (int ptr = 1; ptr < 29; ptr++)
                        {
                            SMFData[ch][400 + ptr] = Rec_StudioSetCommonMS[ptr];
                        }

                        SMFData[ch][429] = 0x0c;
                        SMFData[ch][430] = 0xf0;
                        // 0x13 gives 19 bytes at 432 to 450, which is why the part blocks on track
                        // 1 start at 451.
                        SMFData[ch][431] = 0x13;
                        for (int ptr = 1; ptr < 20; ptr++)
                        {
                            SMFData[ch][431 + ptr] = Rec_StudioSetMasterEQ[ptr];
                        }

                        SMFData_Pos = 451;
                    }

                    else
                    {
                        // Other part tracks have only the part name event before their part
                        // blocks, so their blocks start at 24.
                        SMFData_Pos = 24;
                    }

                    //--- For each Channel ---//
                    if (ch > 0)
                    {
                        // Part blocks are read from row ch - 1 of the two-dimensional Rec_ arrays
                        // into a new local array, and only that local array is handed to
                        // CheckSamCalc.
                        byte[] Rec_StudioSetMIDI_Checksum = new byte[14];

                        for (int i = 0; i < 14; i++)
                        {
                            Rec_StudioSetMIDI_Checksum[i] = Rec_StudioSetMIDI[ch - 1, i];
                        }

                        Rec_StudioSetMIDI_Checksum = CheckSamCalc(Rec_StudioSetMIDI_Checksum);

                        SMFData[ch][SMFData_Pos] = 0x0c;
                        SMFData[ch][SMFData_Pos + 1] = 0xf0;
                        // 0x0D gives 13 bytes after F0, taken from record indexes 1 to 13 into Pos
                        // + 3 to Pos + 15.
                        SMFData[ch][SMFData_Pos + 2] = 0x0d;

                        for (int i = 1; i < 14; i++)
                        {
                            SMFData[ch][SMFData_Pos + 2 + i] = Rec_StudioSetMIDI_Checksum[i];
                        }

                        byte[] Rec_StudioSetPart_Checksum = new byte[90];

                        for (int i = 0; i < 90; i++)
                        {
                            Rec_StudioSetPart_Checksum[i] = Rec_StudioSetPart[ch - 1, i];
                        }

                        Rec_StudioSetPart_Checksum = CheckSamCalc(Rec_StudioSetPart_Checksum);

                        SMFData[ch][SMFData_Pos + 16] = 0x0c;
                        SMFData[ch][SMFData_Pos + 17] = 0xf0;
                        // This event starts at Pos + 16 = Pos + 14 + 2. 0x59 gives 89 bytes,
                        // ending at Pos + 107.
                        SMFData[ch][SMFData_Pos + 18] = 0x59;

                        for (int i = 1; i < 90; i++)
                        {
                            SMFData[ch][SMFData_Pos + 18 + i] = Rec_StudioSetPart_Checksum[i];
                        }


                        byte[] Rec_StudioSetPartEQ_Checksum = new byte[21];

                        for (int i = 0; i < 21; i++)
                        {
                            Rec_StudioSetPartEQ_Checksum[i] = Rec_StudioSetPartEQ[ch - 1, i];
                        }

                        Rec_StudioSetPartEQ_Checksum = CheckSamCalc(Rec_StudioSetPartEQ_Checksum);

                        SMFData[ch][SMFData_Pos + 108] = 0x0c;
                        SMFData[ch][SMFData_Pos + 109] = 0xf0;
                        // This event starts at Pos + 108, and 0x14 gives 20 bytes at Pos + 111 to
                        // Pos + 130, so every tone block begins at Pos + 131.
                        SMFData[ch][SMFData_Pos + 110] = 0x14;

                        for (int i = 1; i < 21; i++)
                        {
                            SMFData[ch][SMFData_Pos + 110 + i] = Rec_StudioSetPartEQ_Checksum[i];
                        }

                        // Each case stores the tone name for the track name, writes its blocks
                        // from Pos + 131 onward, closes the track and sets the length bytes. Every
                        // offset is a fixed sum of the block sizes before it, so resizing one
                        // block shifts every later offset in that case.
                        switch (Sav_PartPara[ch - 1].Tone_Type)
                        {
                            case 0:
                                {
                                    PartNameByte = System.Text.Encoding.UTF8.GetBytes(Sav_SNA_Common[ch - 1].ToneName);

                                    // The SNA common record is 83 bytes, so 0x52 gives 82 bytes
                                    // after F0, placed at Pos + 134 to Pos + 215.
                                    byte[] Rec_SNA_Chercksum = new byte[83];

                                    for (int i = 0; i < 83; i++)
                                    {
                                        Rec_SNA_Chercksum[i] = Rec_SNA[ch - 1, i];
                                    }

                                    Rec_SNA_Chercksum = CheckSamCalc(Rec_SNA_Chercksum);

                                    SMFData[ch][SMFData_Pos + 131] = 0x0c;
                                    SMFData[ch][SMFData_Pos + 132] = 0xf0;
                                    SMFData[ch][SMFData_Pos + 133] = 0x52;    //SNA_Common

                                    for (int i = 1; i < 83; i++)
                                    {
                                        SMFData[ch][SMFData_Pos + 133 + i] = Rec_SNA_Chercksum[i];
                                    }

                                    byte[] Rec_MFX_Chercksum = new byte[158];

                                    for (int i = 0; i < 158; i++)
                                    {
                                        Rec_MFX_Chercksum[i] = Rec_MFX[ch - 1, i];
                                    }

                                    Rec_MFX_Chercksum = CheckSamCalc(Rec_MFX_Chercksum);
                                    SMFData[ch][SMFData_Pos + 216] = 0x0c;
                                    SMFData[ch][SMFData_Pos + 217] = 0xf0;
                                    // A length of 157 does not fit in 7 bits, so it is written as
                                    // a two-byte variable-length quantity. The first byte has its
                                    // top bit set and carries 1 × 128, and the second carries 29.
                                    // The event takes 161 bytes and ends at Pos + 376.
                                    SMFData[ch][SMFData_Pos + 218] = 0x81;
                                    SMFData[ch][SMFData_Pos + 219] = 0x1d;

                                    for (int i = 1; i < 158; i++)
                                    {
                                        SMFData[ch][SMFData_Pos + 219 + i] = Rec_MFX_Chercksum[i];
                                    }

                                    // End of Track takes Pos + 377 to Pos + 380 with a zero delta,
                                    // so the track holds Pos + 381 bytes. On track 2 that is 24 +
                                    // 381 = 405, and the length field reads 397 = 0x018D.
                                    SMFData[ch][SMFData_Pos + 377] = 0x00;
                                    SMFData[ch][SMFData_Pos + 378] = 0xff;
                                    SMFData[ch][SMFData_Pos + 379] = 0x2f;
                                    SMFData[ch][SMFData_Pos + 380] = 0x00;

                                    SMF_DataLength[ch] = SMFData_Pos + 381;

                                    SMFData[ch][4] = 0x00;
                                    SMFData[ch][5] = 0x00;
                                    SMFData[ch][6] = (byte)((SMF_DataLength[ch] - 8) / 256);      //DATA length
                                    SMFData[ch][7] = (byte)((SMF_DataLength[ch] - 8) % 256);    //DATA length

                                    break;

                                }


                            case 1:
                                {
                                    PartNameByte = System.Text.Encoding.UTF8.GetBytes(Sav_SNS_Common[ch - 1].ToneName);

                                    byte[] Rec_SNS_Chercksum = new byte[77];

                                    for (int i = 0; i < 77; i++)
                                    {
                                        Rec_SNS_Chercksum[i] = Rec_SNS[ch - 1, i];
                                    }

                                    Rec_SNS_Chercksum = CheckSamCalc(Rec_SNS_Chercksum);

                                    SMFData[ch][SMFData_Pos + 131] = 0x0c;
                                    SMFData[ch][SMFData_Pos + 132] = 0xf0;
                                    // 0x4C gives 76 bytes after F0, placed at Pos + 134 to Pos +
                                    // 209.
                                    SMFData[ch][SMFData_Pos + 133] = 0x4c;    //SNS_Common

                                    for (int i = 1; i < 77; i++)
                                    {
                                        SMFData[ch][SMFData_Pos + 133 + i] = Rec_SNS_Chercksum[i];
                                    }

                                    // Each of the three partials is copied from its own slice of
                                    // Rec_SNS_Partial and passed through CheckSamCalc separately.
                                    byte[] Rec_SNS_Partial0_Chercksum = new byte[74];
                                    byte[] Rec_SNS_Partial1_Chercksum = new byte[74];
                                    byte[] Rec_SNS_Partial2_Chercksum = new byte[74];

                                    for (int i = 0; i < 74; i++)
                                    {
                                        Rec_SNS_Partial0_Chercksum[i] = Rec_SNS_Partial[ch - 1, 0, i];
                                        Rec_SNS_Partial1_Chercksum[i] = Rec_SNS_Partial[ch - 1, 1, i];
                                        Rec_SNS_Partial2_Chercksum[i] = Rec_SNS_Partial[ch - 1, 2, i];
                                    }

                                    Rec_SNS_Partial0_Chercksum = CheckSamCalc(Rec_SNS_Partial0_Chercksum);
                                    Rec_SNS_Partial1_Chercksum = CheckSamCalc(Rec_SNS_Partial1_Chercksum);
                                    Rec_SNS_Partial2_Chercksum = CheckSamCalc(Rec_SNS_Partial2_Chercksum);

                                    SMFData[ch][SMFData_Pos + 210] = 0x0c;
                                    SMFData[ch][SMFData_Pos + 211] = 0xf0;
                                    // Partial events are 76 bytes apart, at Pos + 210, Pos + 286
                                    // and Pos + 362, each carrying 0x49 = 73 bytes.
                                    SMFData[ch][SMFData_Pos + 212] = 0x49;

                                    for (int i = 1; i < 74; i++)
                                    {
                                        SMFData[ch][SMFData_Pos + 212 + i] = Rec_SNS_Partial0_Chercksum[i];
                                    }

                                    SMFData[ch][SMFData_Pos + 286] = 0x0c;
                                    SMFData[ch][SMFData_Pos + 287] = 0xf0;
                                    SMFData[ch][SMFData_Pos + 288] = 0x49;

                                    for (int i = 1; i < 74; i++)
                                    {
                                        SMFData[ch][SMFData_Pos + 288 + i] = Rec_SNS_Partial1_Chercksum[i];
                                    }

                                    SMFData[ch][SMFData_Pos + 362] = 0x0c;
                                    SMFData[ch][SMFData_Pos + 363] = 0xf0;
                                    SMFData[ch][SMFData_Pos + 364] = 0x49;

                                    for (int i = 1; i < 74; i++)
                                    {
                                        SMFData[ch][SMFData_Pos + 364 + i] = Rec_SNS_Partial2_Chercksum[i];
                                    }

                                    // The 0x25 bytes requested (11 to 47), then the checksum and F7 at 48 and 49.
                                    byte[] Rec_SNS_MISC_Chercksum = new byte[50];

                                    for (int i = 0; i < 48; i++)
                                    {
                                        Rec_SNS_MISC_Chercksum[i] = Rec_SNS_MISC[ch - 1, i];
                                    }
                                    // Only indexes 0 to 47 come from Rec_SNS_MISC, so index 48 is
                                    // still zero when the array is handed to CheckSamCalc.
                                    Rec_SNS_MISC_Chercksum[49] = 0xf7;

                                    Rec_SNS_MISC_Chercksum = CheckSamCalc(Rec_SNS_MISC_Chercksum);

                                    SMFData[ch][SMFData_Pos + 438] = 0x0c;
                                    SMFData[ch][SMFData_Pos + 439] = 0xf0;
                                    // 0x31 gives 49 bytes, so indexes 1 to 49 land at Pos + 441 to
                                    // Pos + 489.
                                    SMFData[ch][SMFData_Pos + 440] = 0x31;
                                    for (int i = 1; i < 50; i++)
                                    {
                                        SMFData[ch][SMFData_Pos + 440 + i] = Rec_SNS_MISC_Chercksum[i];
                                    }



                                    byte[] Rec_MFX_Chercksum = new byte[158];

                                    for (int i = 0; i < 158; i++)
                                    {
                                        Rec_MFX_Chercksum[i] = Rec_MFX[ch - 1, i];
                                    }

                                    Rec_MFX_Chercksum = CheckSamCalc(Rec_MFX_Chercksum);

                                    SMFData[ch][SMFData_Pos + 490] = 0x0c;
                                    SMFData[ch][SMFData_Pos + 491] = 0xf0;
                                    // 0x81 0x1d = 157, which is the same MFX size as in the SNA
                                    // branch. Here the event starts at 490 = 440 + 1 + 49.
                                    SMFData[ch][SMFData_Pos + 492] = 0x81;
                                    SMFData[ch][SMFData_Pos + 493] = 0x1d;

                                    for (int i = 1; i < 158; i++)
                                    {
                                        SMFData[ch][SMFData_Pos + 493 + i] = Rec_MFX_Chercksum[i];
                                    }

                                    // End of Track sits at Pos + 651, giving a total of Pos + 655,
                                    // for example 679 bytes on track 2.
                                    SMFData[ch][SMFData_Pos + 651] = 0x00;
                                    SMFData[ch][SMFData_Pos + 652] = 0xff;
                                    SMFData[ch][SMFData_Pos + 653] = 0x2f;
                                    SMFData[ch][SMFData_Pos + 654] = 0x00;

                                    SMF_DataLength[ch] = SMFData_Pos + 655;

                                    SMFData[ch][4] = 0x00;
                                    SMFData[ch][5] = 0x00;
                                    SMFData[ch][6] = (byte)((SMF_DataLength[ch] - 8) / 256);      //DATA length
                                    SMFData[ch][7] = (byte)((SMF_DataLength[ch] - 8) % 256);    //DATA length

                                    break;


                                }

                            case 2:
                                {
                                    PartNameByte = System.Text.Encoding.UTF8.GetBytes(Sav_SND_Common[ch - 1].ToneName);

                                    byte[] Rec_SND_Checksum = new byte[33];

                                    for (int i = 0; i < 33; i++)
                                    {
                                        Rec_SND_Checksum[i] = Rec_SND[ch - 1, i];
                                    }

                                    Rec_SND_Checksum = CheckSamCalc(Rec_SND_Checksum);

                                    SMFData[ch][SMFData_Pos + 131] = 0x0c;
                                    SMFData[ch][SMFData_Pos + 132] = 0xf0;
                                    // 0x20 gives 32 bytes, placed at Pos + 134 to Pos + 165.
                                    SMFData[ch][SMFData_Pos + 133] = 0x20;    //SND_Common

                                    for (int i = 1; i < 33; i++)
                                    {
                                        SMFData[ch][SMFData_Pos + 133 + i] = Rec_SND_Checksum[i];
                                    }

                                    // The 62 partial records are 32 bytes each, and each gets its
                                    // own CheckSamCalc pass.
                                    byte[][] Rec_SND_Partial_Chercksum = new byte[62][];

                                    for (int ptr = 0; ptr < 62; ptr++)
                                    {
                                        Rec_SND_Partial_Chercksum[ptr] = new byte[32];
                                        for (int ptr2 = 0; ptr2 < 32; ptr2++)
                                        {
                                            Rec_SND_Partial_Chercksum[ptr][ptr2] = Rec_SND_Partial[ch - 1, ptr, ptr2];
                                        }

                                        Rec_SND_Partial_Chercksum[ptr] = CheckSamCalc(Rec_SND_Partial_Chercksum[ptr]);

                                        // Partial events use a 6-tick delta instead of 12 and take
                                        // 34 bytes each: 3 header bytes plus 31 data bytes.
                                        // Partial ptr starts at Pos + 166 + 34 × ptr, so the last
                                        // one, ptr 61, runs from Pos + 2240 to Pos + 2273.
                                        SMFData[ch][SMFData_Pos + 166 + (ptr * 34)] = 0x06;
                                        SMFData[ch][SMFData_Pos + 167 + (ptr * 34)] = 0xf0;
                                        SMFData[ch][SMFData_Pos + 168 + (ptr * 34)] = 0x1f;

                                        for (int i = 1; i < 32; i++)
                                        {
                                            SMFData[ch][SMFData_Pos + 168 + (ptr * 34) + i] = Rec_SND_Partial_Chercksum[ptr][i];
                                        }
                                    }

                                    byte[] Rec_CompEQ_Checksum = new byte[97];

                                    for (int i = 0; i < 97; i++)
                                    {
                                        Rec_CompEQ_Checksum[i] = Rec_CompEQ[ch - 1, i];
                                    }

                                    Rec_CompEQ_Checksum = CheckSamCalc(Rec_CompEQ_Checksum);

                                    // CompEQ follows the partials at Pos + 166 + 62 × 34 = Pos +
                                    // 2274. 0x60 gives 96 bytes, ending at Pos + 2372.
                                    SMFData[ch][SMFData_Pos + 2274] = 0x0c;
                                    SMFData[ch][SMFData_Pos + 2275] = 0xf0;
                                    SMFData[ch][SMFData_Pos + 2276] = 0x60;

                                    for (int i = 1; i < 97; i++)
                                    {
                                        SMFData[ch][SMFData_Pos + 2276 + i] = Rec_CompEQ_Checksum[i];
                                    }

                                    byte[] Rec_MFX_Chercksum = new byte[158];

                                    for (int i = 0; i < 158; i++)
                                    {
                                        Rec_MFX_Chercksum[i] = Rec_MFX[ch - 1, i];
                                    }

                                    Rec_MFX_Chercksum = CheckSamCalc(Rec_MFX_Chercksum);

                                    // MFX starts at Pos + 2373 with the same two-byte length as
                                    // the other cases and ends at Pos + 2533.
                                    SMFData[ch][SMFData_Pos + 2373] = 0x0c;
                                    SMFData[ch][SMFData_Pos + 2374] = 0xf0;
                                    SMFData[ch][SMFData_Pos + 2375] = 0x81;
                                    SMFData[ch][SMFData_Pos + 2376] = 0x1d;

                                    for (int i = 1; i < 158; i++)
                                    {
                                        SMFData[ch][SMFData_Pos + 2376 + i] = Rec_MFX_Chercksum[i];
                                    }

                                    SMFData[ch][SMFData_Pos + 2534] = 0x00;
                                    SMFData[ch][SMFData_Pos + 2535] = 0xff;
                                    SMFData[ch][SMFData_Pos + 2536] = 0x2f;
                                    SMFData[ch][SMFData_Pos + 2537] = 0x00;

                                    // The SND track totals Pos + 2538, for example 2562 bytes on
                                    // track 2.
                                    SMF_DataLength[ch] = SMFData_Pos + 2538;

                                    SMFData[ch][4] = 0x00;
                                    SMFData[ch][5] = 0x00;
                                    SMFData[ch][6] = (byte)((SMF_DataLength[ch] - 8) / 256);      //DATA length
                                    SMFData[ch][7] = (byte)((SMF_DataLength[ch] - 8) % 256);    //DATA length

                                    break;

                                }

                            case 3:
                                {
                                    PartNameByte = System.Text.Encoding.UTF8.GetBytes(Sav_PCMS_Common[ch - 1].ToneName);

                                    // The flag is reset for every PCM synth part, because it keeps
                                    // its value from earlier tracks.
                                    CheckSummingFlag = true;

                                    // Normal mode applies when the bank is below 2 or above 3, or
                                    // is bank 3 with no VSlot starting with ExPCM. Bank 2, or bank
                                    // 3 with an ExPCM slot, leaves the flag true. This matches
                                    // which PCMS blocks were requested above.
                                    if (Sav_PartPara[ch - 1].Tone_Bank is < 2 or > 3)
                                    {
                                        CheckSummingFlag = false;
                                    }
                                    else if (Sav_PartPara[ch - 1].Tone_Bank == 3)
                                    {
                                        bool IsExPCMTone = false;
                                        for (int i = 0; i < 4; i++)
                                        {
                                            if (VSlot[i].Substring(0, 5) == "ExPCM")
                                            {
                                                IsExPCMTone = true;
                                            }
                                        }

                                        if (IsExPCMTone is false)
                                        {
                                            CheckSummingFlag = false;
                                        }
                                    }


                                    //--- normal mode ---//
                                    if (CheckSummingFlag is false)
                                    {
                                        byte[] Rec_PCMS_Checksum = new byte[93];

                                        for (int i = 0; i < 93; i++)
                                        {
                                            Rec_PCMS_Checksum[i] = Rec_PCMS[ch - 1, i];
                                        }

                                        Rec_PCMS_Checksum = CheckSamCalc(Rec_PCMS_Checksum);

                                        SMFData[ch][SMFData_Pos + 131] = 0x0c;
                                        SMFData[ch][SMFData_Pos + 132] = 0xf0;
                                        // 0x5C gives 92 bytes, placed at Pos + 134 to Pos + 225.
                                        SMFData[ch][SMFData_Pos + 133] = 0x5c;    //PCMS_Common

                                        for (int i = 1; i < 93; i++)
                                        {
                                            SMFData[ch][SMFData_Pos + 133 + i] = Rec_PCMS_Checksum[i];
                                        }


                                        byte[] Rec_PCMS_PMT_Checksum = new byte[54];

                                        for (int i = 0; i < 54; i++)
                                        {
                                            Rec_PCMS_PMT_Checksum[i] = Rec_PCMS_PMT[ch - 1, i];
                                        }

                                        Rec_PCMS_PMT_Checksum = CheckSamCalc(Rec_PCMS_PMT_Checksum);

                                        SMFData[ch][SMFData_Pos + 226] = 0x0c;
                                        SMFData[ch][SMFData_Pos + 227] = 0xf0;
                                        // 0x35 gives 53 bytes, placed at Pos + 229 to Pos + 281.
                                        SMFData[ch][SMFData_Pos + 228] = 0x35;

                                        for (int i = 1; i < 54; i++)
                                        {
                                            SMFData[ch][SMFData_Pos + 228 + i] = Rec_PCMS_PMT_Checksum[i];
                                        }

                                        // The four partial records are 167 bytes each, and each is
                                        // passed through CheckSamCalc on its own.
                                        byte[] Rec_PCMS_P0_Chercksum = new byte[167];
                                        byte[] Rec_PCMS_P1_Chercksum = new byte[167];
                                        byte[] Rec_PCMS_P2_Chercksum = new byte[167];
                                        byte[] Rec_PCMS_P3_Chercksum = new byte[167];

                                        for (int i = 0; i < 167; i++)
                                        {
                                            Rec_PCMS_P0_Chercksum[i] = Rec_PCMS_Partial[ch - 1, 0, i];
                                            Rec_PCMS_P1_Chercksum[i] = Rec_PCMS_Partial[ch - 1, 1, i];
                                            Rec_PCMS_P2_Chercksum[i] = Rec_PCMS_Partial[ch - 1, 2, i];
                                            Rec_PCMS_P3_Chercksum[i] = Rec_PCMS_Partial[ch - 1, 3, i];
                                        }

                                        Rec_PCMS_P0_Chercksum = CheckSamCalc(Rec_PCMS_P0_Chercksum);
                                        Rec_PCMS_P1_Chercksum = CheckSamCalc(Rec_PCMS_P1_Chercksum);
                                        Rec_PCMS_P2_Chercksum = CheckSamCalc(Rec_PCMS_P2_Chercksum);
                                        Rec_PCMS_P3_Chercksum = CheckSamCalc(Rec_PCMS_P3_Chercksum);

                                        SMFData[ch][SMFData_Pos + 282] = 0x0c;
                                        SMFData[ch][SMFData_Pos + 283] = 0xf0;
                                        // 166 bytes after F0 need the two-byte length 0x81 0x26
                                        // (128 + 38), so each partial event takes 170 bytes. The
                                        // events start at Pos + 282, 452, 622 and 792.
                                        SMFData[ch][SMFData_Pos + 284] = 0x81;
                                        SMFData[ch][SMFData_Pos + 285] = 0x26;
                                        for (int i = 1; i < 167; i++)
                                        {
                                            SMFData[ch][SMFData_Pos + 285 + i] = Rec_PCMS_P0_Chercksum[i];
                                        }

                                        SMFData[ch][SMFData_Pos + 452] = 0x0c;
                                        SMFData[ch][SMFData_Pos + 453] = 0xf0;
                                        SMFData[ch][SMFData_Pos + 454] = 0x81;
                                        SMFData[ch][SMFData_Pos + 455] = 0x26;
                                        for (int i = 1; i < 167; i++)
                                        {
                                            SMFData[ch][SMFData_Pos + 455 + i] = Rec_PCMS_P1_Chercksum[i];
                                        }

                                        SMFData[ch][SMFData_Pos + 622] = 0x0c;
                                        SMFData[ch][SMFData_Pos + 623] = 0xf0;
                                        SMFData[ch][SMFData_Pos + 624] = 0x81;
                                        SMFData[ch][SMFData_Pos + 625] = 0x26;
                                        for (int i = 1; i < 167; i++)
                                        {
                                            SMFData[ch][SMFData_Pos + 625 + i] = Rec_PCMS_P2_Chercksum[i];
                                        }

                                        SMFData[ch][SMFData_Pos + 792] = 0x0c;
                                        SMFData[ch][SMFData_Pos + 793] = 0xf0;
                                        SMFData[ch][SMFData_Pos + 794] = 0x81;
                                        SMFData[ch][SMFData_Pos + 795] = 0x26;
                                        for (int i = 1; i < 167; i++)
                                        {
                                            SMFData[ch][SMFData_Pos + 795 + i] = Rec_PCMS_P3_Chercksum[i];
                                        }

                                        byte[] Rec_PCMS2_Checksum = new byte[73];

                                        for (int i = 0; i < 73; i++)
                                        {
                                            Rec_PCMS2_Checksum[i] = Rec_PCMS2[ch - 1, i];
                                        }

                                        Rec_PCMS2_Checksum = CheckSamCalc(Rec_PCMS2_Checksum);

                                        SMFData[ch][SMFData_Pos + 962] = 0x0c;
                                        SMFData[ch][SMFData_Pos + 963] = 0xf0;
                                        // PCMS2 starts at Pos + 962, and 0x48 gives 72 bytes
                                        // ending at Pos + 1036.
                                        SMFData[ch][SMFData_Pos + 964] = 0x48;
                                        for (int i = 1; i < 73; i++)
                                        {
                                            SMFData[ch][SMFData_Pos + 964 + i] = Rec_PCMS2_Checksum[i];
                                        }

                                        byte[] Rec_MFX_Chercksum = new byte[158];

                                        for (int i = 0; i < 158; i++)
                                        {
                                            Rec_MFX_Chercksum[i] = Rec_MFX[ch - 1, i];
                                        }

                                        Rec_MFX_Chercksum = CheckSamCalc(Rec_MFX_Chercksum);

                                        // MFX starts at Pos + 1037 and ends at Pos + 1197. End of
                                        // Track follows at Pos + 1198.
                                        SMFData[ch][SMFData_Pos + 1037] = 0x0c;
                                        SMFData[ch][SMFData_Pos + 1038] = 0xf0;
                                        SMFData[ch][SMFData_Pos + 1039] = 0x81;
                                        SMFData[ch][SMFData_Pos + 1040] = 0x1d;
                                        for (int i = 1; i < 158; i++)
                                        {
                                            SMFData[ch][SMFData_Pos + 1040 + i] = Rec_MFX_Chercksum[i];
                                        }

                                        SMFData[ch][SMFData_Pos + 1198] = 0x00;
                                        SMFData[ch][SMFData_Pos + 1199] = 0xff;
                                        SMFData[ch][SMFData_Pos + 1200] = 0x2f;
                                        SMFData[ch][SMFData_Pos + 1201] = 0x00;

                                        // The normal PCM synth track totals Pos + 1202, for
                                        // example 1226 bytes on track 2.
                                        SMF_DataLength[ch] = SMFData_Pos + 1202;
                                    }
                                    //--- drumkit mode ---//
                                    else
                                    {
                                        // In drum kit mode the track ends straight after part EQ.
                                        // End of Track sits at Pos + 131 and the total is Pos +
                                        // 135, for example 159 bytes on track 2.
                                        SMFData[ch][SMFData_Pos + 131] = 0x00;
                                        SMFData[ch][SMFData_Pos + 132] = 0xff;
                                        SMFData[ch][SMFData_Pos + 133] = 0x2f;
                                        SMFData[ch][SMFData_Pos + 134] = 0x00;

                                        SMF_DataLength[ch] = SMFData_Pos + 135;
                                    }




                                    // The length bytes are set once, after both branches, so they
                                    // cover whichever layout was chosen.
                                    SMFData[ch][4] = 0x00;
                                    SMFData[ch][5] = 0x00;
                                    SMFData[ch][6] = (byte)((SMF_DataLength[ch] - 8) / 256);      //DATA length
                                    SMFData[ch][7] = (byte)((SMF_DataLength[ch] - 8) % 256);    //DATA length

                                    break;
                                }

                            case 4:
                                {
                                    PartNameByte = System.Text.Encoding.UTF8.GetBytes(Sav_PCMD_Common[ch - 1].ToneName);

                                    // The flag is reset here too, using the same bank and VSlot
                                    // test as the PCM synth case.
                                    CheckSummingFlag = true;

                                    if (Sav_PartPara[ch - 1].Tone_Bank is < 2 or > 3)
                                    {
                                        CheckSummingFlag = false;
                                    }
                                    else if (Sav_PartPara[ch - 1].Tone_Bank == 3)
                                    {
                                        bool IsExPCMTone = false;
                                        for (int i = 0; i < 4; i++)
                                        {
                                            if (VSlot[i].Substring(0, 5) == "ExPCM")
                                            {
                                                IsExPCMTone = true;
                                            }
                                        }

                                        if (IsExPCMTone is false)
                                        {
                                            CheckSummingFlag = false;
                                        }
                                    }

                                    //--- normal mode ---//
                                    if (CheckSummingFlag is false)
                                    {
                                        byte[] Rec_PCMD_Checksum = new byte[31];

                                        for (int i = 0; i < 31; i++)
                                        {
                                            Rec_PCMD_Checksum[i] = Rec_PCMD[ch - 1, i];
                                        }

                                        Rec_PCMD_Checksum = CheckSamCalc(Rec_PCMD_Checksum);

                                        SMFData[ch][SMFData_Pos + 131] = 0x0c;
                                        SMFData[ch][SMFData_Pos + 132] = 0xf0;
                                        // 0x1E gives 30 bytes, placed at Pos + 134 to Pos + 163.
                                        SMFData[ch][SMFData_Pos + 133] = 0x1e;    //PCMD_Common

                                        for (int i = 1; i < 31; i++)
                                        {
                                            SMFData[ch][SMFData_Pos + 133 + i] = Rec_PCMD_Checksum[i];
                                        }

                                        // There are 88 partial records of 208 bytes each, each
                                        // with its own CheckSamCalc pass.
                                        byte[][] Rec_PCMD_Partial_Chercksum = new byte[88][];

                                        for (int ptr = 0; ptr < 88; ptr++)
                                        {
                                            Rec_PCMD_Partial_Chercksum[ptr] = new byte[208];
                                            for (int ptr2 = 0; ptr2 < 208; ptr2++)
                                            {
                                                Rec_PCMD_Partial_Chercksum[ptr][ptr2] = Rec_PCMD_Partial[ch - 1, ptr, ptr2];
                                            }

                                            Rec_PCMD_Partial_Chercksum[ptr] = CheckSamCalc(Rec_PCMD_Partial_Chercksum[ptr]);

                                            // Each partial event is 211 bytes: the delta, F0, the
                                            // two-byte length 0x81 0x4F (128 + 79 = 207) and 207
                                            // data bytes. Partial ptr starts at Pos + 164 + 211 ×
                                            // ptr, so the last one ends at Pos + 18731.
                                            SMFData[ch][SMFData_Pos + 164 + ptr * 211] = 0x0c;
                                            SMFData[ch][SMFData_Pos + 165 + ptr * 211] = 0xf0;
                                            SMFData[ch][SMFData_Pos + 166 + ptr * 211] = 0x81;
                                            SMFData[ch][SMFData_Pos + 167 + ptr * 211] = 0x4f;

                                            for (int i = 1; i < 208; i++)
                                            {
                                                SMFData[ch][SMFData_Pos + 167 + ptr * 211 + i] = Rec_PCMD_Partial_Chercksum[ptr][i];
                                            }
                                        }

                                        byte[] Rec_PCMD2_Checksum = new byte[63];

                                        for (int i = 0; i < 63; i++)
                                        {
                                            Rec_PCMD2_Checksum[i] = Rec_PCMD2[ch - 1, i];
                                        }

                                        Rec_PCMD2_Checksum = CheckSamCalc(Rec_PCMD2_Checksum);

                                        // PCMD2 starts at Pos + 18732 = Pos + 164 + 88 × 211, and
                                        // 0x3E gives 62 bytes.
                                        SMFData[ch][SMFData_Pos + 18732] = 0x0c;
                                        SMFData[ch][SMFData_Pos + 18733] = 0xf0;
                                        SMFData[ch][SMFData_Pos + 18734] = 0x3e;

                                        for (int i = 1; i < 63; i++)
                                        {
                                            SMFData[ch][SMFData_Pos + 18734 + i] = Rec_PCMD2_Checksum[i];
                                        }

                                        byte[] Rec_CompEQ_Checksum = new byte[97];

                                        for (int i = 0; i < 97; i++)
                                        {
                                            Rec_CompEQ_Checksum[i] = Rec_CompEQ[ch - 1, i];
                                        }

                                        Rec_CompEQ_Checksum = CheckSamCalc(Rec_CompEQ_Checksum);

                                        // CompEQ starts at Pos + 18797 and ends at Pos + 18895.
                                        SMFData[ch][SMFData_Pos + 18797] = 0x0c;
                                        SMFData[ch][SMFData_Pos + 18798] = 0xf0;
                                        SMFData[ch][SMFData_Pos + 18799] = 0x60;

                                        for (int i = 1; i < 97; i++)
                                        {
                                            SMFData[ch][SMFData_Pos + 18799 + i] = Rec_CompEQ_Checksum[i];
                                        }

                                        byte[] Rec_MFX_Chercksum = new byte[158];

                                        for (int i = 0; i < 158; i++)
                                        {
                                            Rec_MFX_Chercksum[i] = Rec_MFX[ch - 1, i];
                                        }

                                        Rec_MFX_Chercksum = CheckSamCalc(Rec_MFX_Chercksum);

                                        // MFX starts at Pos + 18896 and ends at Pos + 19056.
                                        SMFData[ch][SMFData_Pos + 18896] = 0x0c;
                                        SMFData[ch][SMFData_Pos + 18897] = 0xf0;
                                        SMFData[ch][SMFData_Pos + 18898] = 0x81;
                                        SMFData[ch][SMFData_Pos + 18899] = 0x1d;

                                        for (int i = 1; i < 158; i++)
                                        {
                                            SMFData[ch][SMFData_Pos + 18899 + i] = Rec_MFX_Chercksum[i];
                                        }

                                        SMFData[ch][SMFData_Pos + 19057] = 0x00;
                                        SMFData[ch][SMFData_Pos + 19058] = 0xff;
                                        SMFData[ch][SMFData_Pos + 19059] = 0x2f;
                                        SMFData[ch][SMFData_Pos + 19060] = 0x00;

                                        // This is the largest layout at Pos + 19061: 19085 bytes
                                        // on a part track other than track 1, and 19512 on track
                                        // 1. Its data length of 19504 = 0x4C30 still fits in bytes
                                        // 6 and 7.
                                        SMF_DataLength[ch] = SMFData_Pos + 19061;

                                    }
                                    //--- drumkit mode ---//
                                    else
                                    {
                                        // This is the same short drum kit layout as in the PCM
                                        // synth case.
                                        SMFData[ch][SMFData_Pos + 131] = 0x00;
                                        SMFData[ch][SMFData_Pos + 132] = 0xff;
                                        SMFData[ch][SMFData_Pos + 133] = 0x2f;
                                        SMFData[ch][SMFData_Pos + 134] = 0x00;

                                        SMF_DataLength[ch] = SMFData_Pos + 135;
                                    }


                                    SMFData[ch][4] = 0x00;
                                    SMFData[ch][5] = 0x00;
                                    SMFData[ch][6] = (byte)((SMF_DataLength[ch] - 8) / 256);      //DATA length
                                    SMFData[ch][7] = (byte)((SMF_DataLength[ch] - 8) % 256);    //DATA length

                                    break;



                                }
                        }

                        // The part name event is written after the switch, at bytes 8 to 23 of
                        // every part track. This is why part data starts at 24 on tracks other
                        // than track 1.
                        SMFData[ch][8] = 0x00;
                        SMFData[ch][9] = 0xff;
                        SMFData[ch][10] = 0x03;
                        // The part name is always exactly 12 bytes (0x0C), cut off or padded with
                        // 0x20 in the same way as the studio set name.
                        SMFData[ch][11] = 0x0C;

                        for (int i = 0; i < 12; i++)
                        {
                            SMFData[ch][i + 12] = 0x20;

                            // PartNameByte was set by whichever case ran. Names longer than 12
                            // UTF-8 bytes are cut after byte 12.
                            if (i < PartNameByte.Count())
                            {
                                SMFData[ch][i + 12] = PartNameByte[i];
                            }
                        }
                    }


                    // Only the first SMF_DataLength[ch] bytes of each 20480-byte buffer are
                    // written, one byte at a time, so the tracks follow the header in order 0 to
                    // 16.
                    for (int i = 0; i < SMF_DataLength[ch]; i++)
                    {
                        bw.Write(SMFData[ch][i]);
                    }
                }

                // Closing the FileStream writes out any bytes it still holds in its buffer, and
                // the BinaryWriter wraps that same stream.
                fs.Close();

                // The confirmation is shown only after the file has been closed.
                MessageBox.Show("Export to SMF completed successfully!", "INTEGRA-7 Sound Editor", MessageBoxButton.OK, MessageBoxImage.Asterisk);
            }
        }
    }

}
