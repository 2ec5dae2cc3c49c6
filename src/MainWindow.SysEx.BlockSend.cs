/*
 * Sends one parameter block as a long MIDI message, chosen by a name string. SendSysExData first
 * calls SendSysExDataSet, then picks the record array for that name. It writes positions 7 to 10
 * of the row for the given part (and partial), copies the block's leading bytes into a new
 * one-dimensional array of that block's length, and passes it to SendLongMessage. The record
 * arrays are fields shared across calls, so those four positions are rewritten on every send. A
 * name no case matches sends nothing.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

namespace Integra_7Editor
{
    public partial class MainWindow : Window, System.IDisposable, IComponentConnector
    {
        // 文字列最大長
        // GM2バンクプログラム数値
        // GM2 Drumバンクプログラム


        // SYX 変換用レコード データ
        private static Boolean FirstTimeDataBackup;

        /// <summary>
        /// Part selects the row in the per-part arrays, and Partial is read only by the partial
        /// cases. The system and studio-set common cases ignore both.
        /// </summary>
        private void SendSysExData(String Para, Int32 Part, Int32 Partial)
        {
            // Holds the base value for position 8 in the shared MFX and CompEQ cases, where
            // several tone kinds use one record array.
            byte address = 0;
            // Runs before any position is written here, so positions 7 to 10 in the sent bytes are
            // always the values set below, whatever this call leaves there.
            SendSysExDataSet(Para, Part, Partial);
            switch (Para)
            {

                // The system and studio-set common blocks use fixed values for positions 7 to 10
                // that do not depend on Part.
                case "SystemCommon":
                    {
                        // システム共通
                        Rec_SystemCommon[7] = 0x2;
                        Rec_SystemCommon[8] = 0;
                        Rec_SystemCommon[9] = 0;
                        Rec_SystemCommon[10] = 0;
                        SendLongMessage(Rec_SystemCommon);
                        break;
                    }

                case "StudioSetCommon":
                    {
                        // スタジオセット - 共通
                        Rec_StudioSetCommon[7] = 0x18;
                        Rec_StudioSetCommon[8] = 0;
                        Rec_StudioSetCommon[9] = 0;
                        Rec_StudioSetCommon[10] = 0;
                        SendLongMessage(Rec_StudioSetCommon);
                        break;
                    }

                case "StudioSetCommonChorus":
                    {
                        // スタジオセット - 共通コーラス
                        Rec_StudioSetCommonChorus[7] = 0x18;
                        Rec_StudioSetCommonChorus[8] = 0;
                        Rec_StudioSetCommonChorus[9] = 0x4;
                        Rec_StudioSetCommonChorus[10] = 0;
                        SendLongMessage(Rec_StudioSetCommonChorus);
                        break;
                    }

                case "StudioSetCommonReverb":
                    {
                        // スタジオセット - 共通リバーブ
                        Rec_StudioSetCommonReverb[7] = 0x18;
                        Rec_StudioSetCommonReverb[8] = 0;
                        Rec_StudioSetCommonReverb[9] = 0x6;
                        Rec_StudioSetCommonReverb[10] = 0;
                        SendLongMessage(Rec_StudioSetCommonReverb);
                        break;
                    }

                case "StudioSetCommonMS":
                    {
                        // スタジオセット - 共通M-S
                        Rec_StudioSetCommonMS[7] = 0x18;
                        Rec_StudioSetCommonMS[8] = 0;
                        Rec_StudioSetCommonMS[9] = 0x8;
                        Rec_StudioSetCommonMS[10] = 0;
                        SendLongMessage(Rec_StudioSetCommonMS);
                        break;
                    }

                case "StudioSetMasterEQ":
                    {
                        // スタジオセット - マスターEQ
                        Rec_StudioSetMasterEQ[7] = 0x18;
                        Rec_StudioSetMasterEQ[8] = 0;
                        Rec_StudioSetMasterEQ[9] = 0x9;
                        Rec_StudioSetMasterEQ[10] = 0;
                        SendLongMessage(Rec_StudioSetMasterEQ);
                        break;
                    }

                case "StudioSetMIDI":
                    {
                        // スタジオセット - Part別MIDI設定
                        Rec_StudioSetMIDI[Part, 7] = 0x18;
                        Rec_StudioSetMIDI[Part, 8] = 0;
                        // Position 9 is 0x10 plus the part, e.g. Part 3 gives 0x13.
                        Rec_StudioSetMIDI[Part, 9] = (byte)(0x10 + Part);
                        Rec_StudioSetMIDI[Part, 10] = 0;
                        // A row of a multi-dimensional array cannot be passed as a byte array, so
                        // the first 14 bytes are copied into a new one.
                        var Rec_StudioSetMIDI_1 = new byte[14];
                        for (Int32 i = 0; i <= 13; i++)
                            Rec_StudioSetMIDI_1[i] = Rec_StudioSetMIDI[Part, i];
                        SendLongMessage(Rec_StudioSetMIDI_1);
                        break;
                    }

                case "StudioSetPart":
                    {
                        // スタジオセット - Part設定
                        Rec_StudioSetPart[Part, 7] = 0x18;
                        Rec_StudioSetPart[Part, 8] = 0;
                        // Position 9 is 0x20 plus the part, e.g. Part 5 gives 0x25, and 90 bytes
                        // are sent.
                        Rec_StudioSetPart[Part, 9] = (byte)(0x20 + Part);
                        Rec_StudioSetPart[Part, 10] = 0;
                        var Rec_StudioSetPart_1 = new byte[90];
                        for (Int32 i = 0; i <= 89; i++)
                            Rec_StudioSetPart_1[i] = Rec_StudioSetPart[Part, i];
                        SendLongMessage(Rec_StudioSetPart_1);
                        break;
                    }

                case "StudioSetPartEQ":
                    {
                        // スタジオセット - PartEQ
                        Rec_StudioSetPartEQ[Part, 7] = 0x18;
                        Rec_StudioSetPartEQ[Part, 8] = 0;
                        // Position 9 is 0x50 plus the part, and 21 bytes are sent.
                        Rec_StudioSetPartEQ[Part, 9] = (byte)(0x50 + Part);
                        Rec_StudioSetPartEQ[Part, 10] = 0;
                        var Rec_StudioSetPartEQ_1 = new byte[21];
                        for (Int32 i = 0; i <= 20; i++)
                            Rec_StudioSetPartEQ_1[i] = Rec_StudioSetPartEQ[Part, i];
                        SendLongMessage(Rec_StudioSetPartEQ_1);
                        break;
                    }

                case "SNA":
                    {
                        // SNA
                        Rec_SNA[Part, 7] = (byte)(0x19 + Part / 4);
                        // Tone blocks place four parts under each position 7 value: position 7 is
                        // 0x19 + Part / 4, and position 8 is the tone-kind base plus 0x20 times
                        // Part mod 4. E.g. Part 6 gives 0x1A and 0x02 + 0x40 = 0x42.
                        Rec_SNA[Part, 8] = (byte)(0x2 + 0x20 * (Part - 4 * (Part / 4)));
                        Rec_SNA[Part, 9] = 0;
                        Rec_SNA[Part, 10] = 0;
                        var Rec_SNA_1 = new byte[83];
                        for (Int32 i = 0; i <= 82; i++)
                            Rec_SNA_1[i] = Rec_SNA[Part, i];
                        SendLongMessage(Rec_SNA_1);
                        break;
                    }

                case "SNS":
                    {
                        // SNS
                        Rec_SNS[Part, 7] = (byte)(0x19 + Part / 4);
                        // Same layout with base 0x1, and 77 bytes are sent.
                        Rec_SNS[Part, 8] = (byte)(0x1 + 0x20 * (Part - 4 * (Part / 4)));
                        Rec_SNS[Part, 9] = 0;
                        Rec_SNS[Part, 10] = 0;
                        var Rec_SNS_1 = new byte[77];
                        for (Int32 i = 0; i <= 76; i++)
                            Rec_SNS_1[i] = Rec_SNS[Part, i];
                        SendLongMessage(Rec_SNS_1);
                        break;
                    }

                case "SNS_Partial":
                    {
                        // SNSパーシャル
                        Rec_SNS_Partial[Part, Partial, 7] = (byte)(0x19 + Part / 4);
                        Rec_SNS_Partial[Part, Partial, 8] = (byte)(0x1 + 0x20 * (Part - 4 * (Part / 4)));
                        // Position 9 is 0x20 plus the partial, e.g. Partial 2 gives 0x22, and 74
                        // bytes are sent.
                        Rec_SNS_Partial[Part, Partial, 9] = (byte)(0x20 + Partial);
                        Rec_SNS_Partial[Part, Partial, 10] = 0;
                        var Rec_SNS_Partial_1 = new byte[74];
                        for (Int32 i = 0; i <= 73; i++)
                            Rec_SNS_Partial_1[i] = Rec_SNS_Partial[Part, Partial, i];
                        SendLongMessage(Rec_SNS_Partial_1);
                        break;
                    }

                case "SNS_MISC":
                    {
                        // SNS MISC
                        Rec_SNS_MISC[Part, 7] = (byte)(0x19 + Part / 4);
                        Rec_SNS_MISC[Part, 8] = (byte)(0x1 + 0x20 * (Part - 4 * (Part / 4)));
                        // Position 9 is the fixed value 0x50 instead of a partial offset.
                        Rec_SNS_MISC[Part, 9] = 0x50;
                        Rec_SNS_MISC[Part, 10] = 0;
                        // The 0x25 bytes requested (11 to 47), then the checksum and F7 at 48 and 49.
                        var Rec_SNS_MISC_1 = new byte[50];
                        for (Int32 i = 0; i <= 47; i++)
                            Rec_SNS_MISC_1[i] = Rec_SNS_MISC[Part, i];
                        // Position 49 is set here because the copy loop stops at 47.
                        Rec_SNS_MISC_1[49] = 0xF7;
                        SendLongMessage(Rec_SNS_MISC_1);
                        break;
                    }

                case "SND":
                    {
                        // SND
                        Rec_SND[Part, 7] = (byte)(0x19 + Part / 4);
                        // Base 0x3 for position 8, and 33 bytes are sent.
                        Rec_SND[Part, 8] = (byte)(0x3 + 0x20 * (Part - 4 * (Part / 4)));
                        Rec_SND[Part, 9] = 0;
                        Rec_SND[Part, 10] = 0;
                        var Rec_SND_1 = new byte[33];
                        for (Int32 i = 0; i <= 32; i++)
                            Rec_SND_1[i] = Rec_SND[Part, i];
                        SendLongMessage(Rec_SND_1);
                        break;
                    }

                case "SND_Partial":
                    {
                        // SNDパーシャル
                        Rec_SND_Partial[Part, Partial, 7] = (byte)(0x19 + Part / 4);
                        Rec_SND_Partial[Part, Partial, 8] = (byte)(0x3 + 0x20 * (Part - 4 * (Part / 4)));
                        // Position 9 is 0x10 plus the partial, e.g. Partial 0 gives 0x10, and 0x20
                        // (32) bytes are sent.
                        Rec_SND_Partial[Part, Partial, 9] = (byte)(0x10 + Partial);
                        Rec_SND_Partial[Part, Partial, 10] = 0x0;
                        var Rec_SND_Partial_1 = new byte[0x20];
                        for (var i = 0; i <= 0x1F; i++)
                            Rec_SND_Partial_1[i] = Rec_SND_Partial[Part, Partial, i];
                        SendLongMessage(Rec_SND_Partial_1);
                        break;
                    }

                case "PCMS":
                    {
                        // PCM-SYNTH
                        Rec_PCMS[Part, 7] = (byte)(0x19 + Part / 4);
                        // Base 0x0, so position 8 is just 0x20 times Part mod 4, e.g. Part 2 gives
                        // 0x40.
                        Rec_PCMS[Part, 8] = (byte)(0x0 + 0x20 * (Part - 4 * (Part / 4)));
                        Rec_PCMS[Part, 9] = 0;
                        Rec_PCMS[Part, 10] = 0;
                        var Rec_PCMS_1 = new byte[93];
                        for (var i = 0; i <= 92; i++)
                            Rec_PCMS_1[i] = Rec_PCMS[Part, i];
                        SendLongMessage(Rec_PCMS_1);
                        break;
                    }

                case "PCMS_PMT":
                    {
                        // PCM-SYNTH PMT
                        Rec_PCMS_PMT[Part, 7] = (byte)(0x19 + Part / 4);
                        Rec_PCMS_PMT[Part, 8] = (byte)(0x0 + 0x20 * (Part - 4 * (Part / 4)));
                        // Position 9 is the fixed value 0x10, and 0x36 (54) bytes are sent.
                        Rec_PCMS_PMT[Part, 9] = 0x10;
                        Rec_PCMS_PMT[Part, 10] = 0x0;
                        var Rec_PCMS_PMT_1 = new byte[0x36];
                        for (var i = 0; i <= 0x35; i++)
                            Rec_PCMS_PMT_1[i] = Rec_PCMS_PMT[Part, i];
                        SendLongMessage(Rec_PCMS_PMT_1);
                        break;
                    }

                case "PCMS_Partial":
                    {
                        // PCM-SYNTHパーシャル
                        Rec_PCMS_Partial[Part, Partial, 7] = (byte)(0x19 + Part / 4);
                        Rec_PCMS_Partial[Part, Partial, 8] = (byte)(0x0 + 0x20 * (Part - 4 * (Part / 4)));
                        // Partials step by two in position 9, e.g. Partial 3 gives 0x26, and 167
                        // bytes are sent.
                        Rec_PCMS_Partial[Part, Partial, 9] = (byte)(0x20 + Partial * 2);
                        Rec_PCMS_Partial[Part, Partial, 10] = 0x0;
                        var Rec_PCMS_Partial_1 = new byte[167];
                        for (Int32 i = 0; i <= 166; i++)
                            Rec_PCMS_Partial_1[i] = Rec_PCMS_Partial[Part, Partial, i];
                        SendLongMessage(Rec_PCMS_Partial_1);
                        break;
                    }

                case "PCMS2":
                    {
                        // PCM-SYNTH2
                        Rec_PCMS2[Part, 7] = (byte)(0x19 + Part / 4);
                        Rec_PCMS2[Part, 8] = (byte)(0x0 + 0x20 * (Part - 4 * (Part / 4)));
                        // Position 9 is the fixed value 0x30, and 73 bytes are sent.
                        Rec_PCMS2[Part, 9] = 0x30;
                        Rec_PCMS2[Part, 10] = 0x0;
                        var Rec_PCMS2_1 = new byte[73];
                        for (var i = 0; i <= 72; i++)
                            Rec_PCMS2_1[i] = Rec_PCMS2[Part, i];
                        SendLongMessage(Rec_PCMS2_1);
                        break;
                    }

                case "PCMD":
                    {
                        // PCM-DRUM
                        Rec_PCMD[Part, 7] = (byte)(0x19 + Part / 4);
                        // Base 0x10 for position 8, and 31 bytes are sent.
                        Rec_PCMD[Part, 8] = (byte)(0x10 + 0x20 * (Part - 4 * (Part / 4)));
                        Rec_PCMD[Part, 9] = 0;
                        Rec_PCMD[Part, 10] = 0;
                        var Rec_PCMD_1 = new byte[31];
                        for (Int32 i = 0; i <= 30; i++)
                            Rec_PCMD_1[i] = Rec_PCMD[Part, i];
                        SendLongMessage(Rec_PCMD_1);
                        break;
                    }

                case "PCMD_Partial":
                    {
                        // PCM-DRUMパーシャル
                        Rec_PCMD_Partial[Part, Partial, 7] = (byte)(0x19 + Part / 4);
                        // The partial offset 0x10 + Partial * 2 can pass 127, so the overflow is
                        // carried into position 8 and position 9 keeps the remainder. This keeps
                        // each byte below 128, as MIDI data bytes must be. E.g. Partial 10 gives
                        // 36, so position 9 is 0x24 with no carry; Partial 56 gives 128, so
                        // position 8 gains 1 and position 9 is 0.
                        Rec_PCMD_Partial[Part, Partial, 8] = (byte)(0x10 + 0x20 * (Part - 4 * (Part / 4)) + (0x10 + Partial * 2) / 128);
                        Rec_PCMD_Partial[Part, Partial, 9] = (byte)(((0x10 + Partial * 2)) % 128);
                        Rec_PCMD_Partial[Part, Partial, 10] = 0x0;
                        var Rec_PCMD_Partial_1 = new byte[208];
                        for (Int32 i = 0; i <= 207; i++)
                            Rec_PCMD_Partial_1[i] = Rec_PCMD_Partial[Part, Partial, i];
                        SendLongMessage(Rec_PCMD_Partial_1);
                        break;
                    }

                case "PCMD2":
                    {
                        // PCM-DRUM2
                        Rec_PCMD2[Part, 7] = (byte)(0x19 + Part / 4);
                        // Base 0x12 for position 8, and 63 bytes are sent.
                        Rec_PCMD2[Part, 8] = (byte)(0x12 + 0x20 * (Part - 4 * (Part / 4)));
                        Rec_PCMD2[Part, 9] = 0x0;
                        Rec_PCMD2[Part, 10] = 0;
                        var Rec_PCMD2_1 = new byte[63];
                        for (Int32 i = 0; i <= 62; i++)
                            Rec_PCMD2_1[i] = Rec_PCMD2[Part, i];
                        SendLongMessage(Rec_PCMD2_1);
                        break;
                    }

                case "SNA_MFX":
                case "SNS_MFX":
                case "SND_MFX":
                case "PCMS_MFX":
                case "PCMD_MFX":
                    {
                        // Picks the same position 8 base that the tone kind uses in its own case
                        // above. All five kinds share the Rec_MFX rows, which is why the address
                        // is written again for each send.
                        switch (Para)
                        {
                            case "SNA_MFX":
                                {
                                    address = 0x2;
                                    break;
                                }

                            case "SNS_MFX":
                                {
                                    address = 0x1;
                                    break;
                                }

                            case "SND_MFX":
                                {
                                    address = 0x3;
                                    break;
                                }

                            case "PCMS_MFX":
                                {
                                    address = 0x0;
                                    break;
                                }

                            case "PCMD_MFX":
                                {
                                    address = 0x10;
                                    break;
                                }
                        }

                        Rec_MFX[Part, 7] = (byte)(0x19 + Part / 4);
                        Rec_MFX[Part, 8] = (byte)(address + 0x20 * (Part - 4 * (Part / 4)));
                        // Position 9 is the fixed value 0x2 for every kind, and 158 bytes are
                        // sent.
                        Rec_MFX[Part, 9] = (byte)(0x2);
                        Rec_MFX[Part, 10] = (byte)(0x0);
                        var Rec_MFX_1 = new byte[158];
                        for (Int32 i = 0; i <= 157; i++)
                            Rec_MFX_1[i] = Rec_MFX[Part, i];
                        SendLongMessage(Rec_MFX_1);
                        break;
                    }

                case "SND_CompEQ":
                case "PCMD_CompEQ":
                    {
                        // Only the SND and PCMD kinds have this block, with bases 0x3 and 0x10.
                        // Both share the Rec_CompEQ rows, with position 9 fixed at 8, and 97 bytes
                        // are sent.
                        switch (Para)
                        {
                            case "SND_CompEQ":
                                {
                                    address = 0x3;
                                    break;
                                }

                            case "PCMD_CompEQ":
                                {
                                    address = 0x10;
                                    break;
                                }
                        }

                        Rec_CompEQ[Part, 7] = (byte)(0x19 + Part / 4);
                        Rec_CompEQ[Part, 8] = (byte)(address + 0x20 * (Part - 4 * (Part / 4)));
                        Rec_CompEQ[Part, 9] = (byte)(8);
                        Rec_CompEQ[Part, 10] = (byte)(0x0);
                        var Rec_CompEQ_1 = new byte[97];
                        for (Int32 i = 0; i <= 96; i++)
                            Rec_CompEQ_1[i] = Rec_CompEQ[Part, i];
                        SendLongMessage(Rec_CompEQ_1);
                        break;
                    }
            }
        }
    }
}
