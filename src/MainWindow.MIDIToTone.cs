/*
 * Three methods turn a bank-select MSB (and for two of them the LSB and program change) into
 * editor settings: a tone-type code, a bank code and a tone number within that bank. None calls
 * another. Each switches on the MSB on its own and returns its default of 0 for values it does not
 * list. The bank method reads the current item lists of several bank and wave-group combo boxes
 * and the VSlot array, so its result depends on what those lists hold when it runs. The tone
 * method reads the GM2 program tables.
 */
using System;
using System.Linq;

namespace Integra_7Editor
{
    public partial class MainWindow
    {
        /// <summary>
        /// Maps the MSB to a type code: 89 gives 0, 95 gives 1, 88 gives 2, the group 87/93/97/121
        /// gives 3, and 86/92/96/120 gives 4.
        /// </summary>
        private byte MIDItoToneType(byte MSB)
        {
            byte Response = 0;
            switch (MSB)
            {
                case 89:
                    {
                        Response = 0;
                        break;
                    }

                case 95:
                    {
                        Response = 1;
                        break;
                    }

                case 88:
                    {
                        Response = 2;
                        break;
                    }

                case 87:
                case 93:
                case 97:
                case 121:
                    {
                        Response = 3;
                        break;
                    }

                case 86:
                case 92:
                case 96:
                case 120:
                    {
                        Response = 4;
                        break;
                    }

                // 90, 91 and 94 only break, and any unlisted MSB skips the switch, so all of them
                // return the default 0, the same code as MSB 89.
                case 90:
                    {
                        break;
                    }
                // Invalid
                case 91:
                    {
                        break;
                    }
                // Invalid
                case 94:
                    {
                        break;
                        // Invalid
                    }
            }

            return Response;
        }

        /// <summary>
        /// Returns either a fixed small code or a combo-box position shifted by one or two. Every
        /// lookup turns an IndexOf result of -1 (item absent) into 0.
        /// </summary>
        private byte MIDItoToneBank(byte MSB, byte LSB)
        {
            byte Response = 0;
            var Bank = 0;
            switch (MSB)
            {
                // For MSB 86, only LSB 64 gives 0 and every other LSB gives 1.
                case 86:
                    {
                        if (LSB == 64)
                        {
                            Response = 0;
                        }
                        else
                        {
                            Response = 1;
                        }

                        break;
                    }

                case 87:
                    {
                        // MSB 87 splits the LSB range at 64: 64 and above gives 0, below 64 gives
                        // 1.
                        if (LSB >= 64)
                        {
                            Response = 0;
                        }
                        else
                        {
                            // LSB < 64
                            Response = 1;
                        }

                        break;
                    }

                case 88:
                    {
                        // LSB 64 gives 0 and LSB 0 gives 1. LSB 101 looks up an SND bank item, and
                        // any other LSB keeps the default 0.
                        switch (LSB)
                        {
                            case 64:
                                Response = 0;
                                break;
                            case 0:
                                Response = 1;
                                break;
                            case 101:
                                {
                                    Bank = SND_BankComboBox.Items.IndexOf("ExSN6: SFX");
                                    if (Bank != -1)
                                    {
                                        // Shifted by one, so an item at list position 3 gives 4,
                                        // and 0 stays free for "not found".
                                        Response = (byte)(Bank + 1);
                                    }
                                    else
                                    {
                                        Response = 0;
                                    }

                                    break;
                                }

                            default:
                                {
                                    break;
                                }
                        }

                        break;
                    }

                case 89:
                    {
                        // Three LSB ranges: 64 to 95 gives 0, below 64 gives 1, and 96 and up
                        // picks a named SNA bank by its exact text.
                        if (LSB >= 64 && LSB < 96)
                        {
                            // SRX
                            Response = 0;
                        }
                        else if (LSB < 64)
                        {
                            // Normal
                            Response = 1;
                        }
                        else // LSB >= 96 Then
                        {
                            // ExSN
                            switch (LSB)
                            {
                                case 96:
                                    {
                                        Bank = SNA_BankComboBox.Items.IndexOf("ExSN1: Ethnic");
                                        break;
                                    }

                                case 97:
                                    {
                                        Bank = SNA_BankComboBox.Items.IndexOf("ExSN2: Wood Winds");
                                        break;
                                    }

                                case 98:
                                    {
                                        Bank = SNA_BankComboBox.Items.IndexOf("ExSN3: Session");
                                        break;
                                    }

                                case 99:
                                    {
                                        Bank = SNA_BankComboBox.Items.IndexOf("ExSN4: A.Guitar");
                                        break;
                                    }

                                case 100:
                                    {
                                        Bank = SNA_BankComboBox.Items.IndexOf("ExSN5: Brass");
                                        break;
                                    }

                                default:
                                    {
                                        break;
                                    }
                            }

                            // The SNA list position plus one becomes the code, e.g. "ExSN3:
                            // Session" at position 2 gives 3; an absent item gives 0.
                            if (Bank != -1)
                            {
                                Response = (byte)(Bank + 1);
                            }
                            else
                            {
                                Response = 0;
                            }
                        }

                        break;
                    }
                case 90:
                    { break; }
                // Invalid
                case 91:
                    { break; }
                // Invalid
                case 92:
                    {
                        // SRX
                        Int32 WG1_1;
                        // WG1_1 and WG1_2 record whether two specific wave groups are present in
                        // the PCMD list; each one present lowers the code of later groups by one.
                        Int32 WG1_2;
                        var WG2 = 0;
                        WG1_1 = PCMD_WaveGroup1ComboBox.Items.IndexOf("SRX02: Concert Piano");
                        WG1_2 = PCMD_WaveGroup1ComboBox.Items.IndexOf("SRX04: Symphonique Strings");
                        // LSB 0 and 2 set Response inside their cases. LSB 4, 7, 11, 15 and 19
                        // only store WG2 and are finished in the LSB >= 4 block below. LSB 1 or 3
                        // match no case and stay at 0.
                        switch (LSB)
                        {
                            case 0:
                                {
                                    WG2 = PCMD_WaveGroup1ComboBox.Items.IndexOf("SRX01: Dynamic Drum Kits");
                                    if (WG2 != -1)
                                    {
                                        // Position plus two with no adjustment, e.g. "SRX01:
                                        // Dynamic Drum Kits" at position 1 gives 3.
                                        Response = (byte)(WG2 + 2);
                                    }
                                    else
                                    {
                                        Response = 0;
                                    }

                                    break;
                                }

                            case 2:
                                {
                                    WG2 = PCMD_WaveGroup1ComboBox.Items.IndexOf("SRX03: Studio SRX");
                                    if (WG2 != -1)
                                    {
                                        Response = (byte)(WG2 + 2);
                                        // For LSB 2 only the first checked group can come before
                                        // it, so one is taken off when it is present. E.g.
                                        // position 5 with that group present gives 5 + 2 - 1 = 6.
                                        if (WG1_1 != -1)
                                        {
                                            Response--;
                                        }
                                    }
                                    else
                                    {
                                        Response = 0;
                                    }

                                    break;
                                }

                            case 4:
                                {
                                    WG2 = PCMD_WaveGroup1ComboBox.Items.IndexOf("SRX05: Supreme Dance");
                                    break;
                                }

                            case 7:
                                {
                                    WG2 = PCMD_WaveGroup1ComboBox.Items.IndexOf("SRX06: Complete Orchestra");
                                    break;
                                }

                            case 11:
                                {
                                    WG2 = PCMD_WaveGroup1ComboBox.Items.IndexOf("SRX07: Ultimate Keys");
                                    break;
                                }

                            case 15:
                                {
                                    WG2 = PCMD_WaveGroup1ComboBox.Items.IndexOf("SRX08: Platinum Trax");
                                    break;
                                }

                            case 19:
                                {
                                    WG2 = PCMD_WaveGroup1ComboBox.Items.IndexOf("SRX09: World Collection");
                                    break;
                                }
                        }

                        // One is taken off for each of the two checked groups present. E.g.
                        // "SRX06: Complete Orchestra" at position 7 with both present gives 7 + 2
                        // - 2 = 7.
                        if (LSB >= 4)
                        {
                            if (WG2 != -1)
                            {
                                Response = (byte)(WG2 + 2);
                                if (WG1_1 != -1)
                                {
                                    Response--;
                                }

                                if (WG1_2 != -1)
                                {
                                    Response--;
                                }
                            }
                            else
                            {
                                Response = 0;
                            }
                        }

                        break;
                    }

                case 93:
                    {
                        // SRX
                        switch (LSB)
                        {
                            // Ranges of LSB values map to one group: 4 to 6, 7 to 10, 11 to 14, 15
                            // to 18 and 19 to 22. The tone number method uses the first LSB of
                            // each range as its page offset.
                            case 0:
                                {
                                    Bank = PCMS_WaveGroup1ComboBox.Items.IndexOf("SRX01: Dynamic Drum Kits");
                                    break;
                                }

                            case 1:
                                {
                                    Bank = PCMS_WaveGroup1ComboBox.Items.IndexOf("SRX02: Concert Piano");
                                    break;
                                }

                            case 2:
                                {
                                    Bank = PCMS_WaveGroup1ComboBox.Items.IndexOf("SRX03: Studio SRX");
                                    break;
                                }

                            case 3:
                                {
                                    Bank = PCMS_WaveGroup1ComboBox.Items.IndexOf("SRX04: Symphonique Strings");
                                    break;
                                }

                            case 4:
                            case 5:
                            case 6:
                                {
                                    Bank = PCMS_WaveGroup1ComboBox.Items.IndexOf("SRX05: Supreme Dance");
                                    break;
                                }

                            case 7:
                            case 8:
                            case 9:
                            case 10:
                                {
                                    Bank = PCMS_WaveGroup1ComboBox.Items.IndexOf("SRX06: Complete Orchestra");
                                    break;
                                }

                            case 11:
                            case 12:
                            case 13:
                            case 14:
                                {
                                    Bank = PCMS_WaveGroup1ComboBox.Items.IndexOf("SRX07: Ultimate Keys");
                                    break;
                                }

                            case 15:
                            case 16:
                            case 17:
                            case 18:
                                {
                                    Bank = PCMS_WaveGroup1ComboBox.Items.IndexOf("SRX08: Platinum Trax");
                                    break;
                                }

                            case 19:
                            case 20:
                            case 21:
                            case 22:
                                {
                                    Bank = PCMS_WaveGroup1ComboBox.Items.IndexOf("SRX09: World Collection");
                                    break;
                                }

                            case 23:
                                {
                                    Bank = PCMS_WaveGroup1ComboBox.Items.IndexOf("SRX10: Big Brass Ensemble");
                                    break;
                                }

                            case 24:
                                {
                                    Bank = PCMS_WaveGroup1ComboBox.Items.IndexOf("SRX11: Complete Piano");
                                    break;
                                }

                            case 26:
                                {
                                    Bank = PCMS_WaveGroup1ComboBox.Items.IndexOf("SRX12: Classic EPs");
                                    break;
                                }
                        }

                        // The PCMS list position plus two becomes the code, e.g. LSB 8 with
                        // "SRX06: Complete Orchestra" at position 4 gives 6; an absent item gives
                        // 0.
                        if (Bank != -1)
                        {
                            Response = (byte)(Bank + 2);
                        }
                        else
                        {
                            Response = 0;
                        }

                        break;
                    }
                case 94:
                    { break; }
                // Invalid
                case 95:
                    {
                        // Same split at LSB 64 as MSB 87: 64 and up gives 0, below gives 1.
                        if (LSB >= 64)
                        {
                            // ExPCM
                            Response = 0;
                        }
                        else
                        {
                            // LSB < 64
                            // PCMsynth
                            Response = 1;
                        }

                        break;
                    }

                case 96:
                case 97:
                    {
                        // Only the first four VSlot entries are checked. The loop stops at the
                        // first entry equal to the HQ text, and any match gives 3, otherwise 0.
                        Boolean FlagHQPCM = false;
                        for (var i = 0; i <= 3; i++)
                        {
                            if (VSlot[i] == "ExPCM: HQ GM2+HQ PCM") { 
                                FlagHQPCM = true;
                                break;
                            }
                        }

                        if (FlagHQPCM)
                        {
                            Response = 3;
                        }
                        else
                        {
                            Response = 0;
                        }

                        break;
                    }

                // Both MSBs give code 2 whatever the LSB is.
                case 120:
                case 121:
                    {
                        // GM2
                        Response = 2;
                        break;
                    }
            }

            return Response;
        }

        /// <summary>
        /// Computes the tone number inside the selected bank. Most paths page by LSB: page times
        /// 128 plus the program change. The Int32 result is cast to Int16 on return, and any MSB
        /// not handled returns 0.
        /// </summary>
        private Int16 MIDItoTone(byte MSB, byte LSB, byte PC)
        {
            Int32 Response = 0;
            switch (MSB)
            {
                case 86:
                    {
                        Response = PC;
                        break;
                    }

                case 87:
                    {
                        if (LSB >= 64)
                        {
                            // LSB is counted from 64 here, e.g. LSB 66 and PC 5 give 2 * 128 + 5 =
                            // 261. Below 64 it counts from 0, e.g. LSB 3 and PC 5 give 389.
                            Response = (LSB - 64) * 128 + PC;
                        }
                        else
                        {
                            Response = LSB * 128 + PC;
                        }

                        break;
                    }

                case 88:
                    {
                        Response = PC;
                        break;
                    }

                case 89:
                    {
                        // Same paging as MSB 87 for LSB below 96. For 96 and up the bank method
                        // already picked a separate bank, so only the PC is used.
                        if (LSB >= 64 && LSB < 96)
                        {
                            Response = (LSB - 64) * 128 + PC;
                        }
                        else if (LSB < 64)
                        {
                            Response = LSB * 128 + PC;
                        }
                        else
                        {
                            Response = PC;
                        }

                        break;
                    }
                case 90:
                    { break; }
                // Invalid
                case 91:
                    { break; }
                // Invalid
                case 92:
                    {
                        Response = PC;
                        break;
                    }

                case 93:
                    {
                        // Subtracts the first LSB of each range, matching the ranges in the bank
                        // method. E.g. LSB 9 and PC 20 give (9 - 7) * 128 + 20 = 276. LSB 23, 24
                        // and 26 use PC alone, and other LSB values return 0.
                        switch (LSB)
                        {
                            case 0:
                            case 1:
                            case 2:
                            case 3:
                                {
                                    Response = PC;
                                    break;
                                }

                            case 4:
                            case 5:
                            case 6:
                                {
                                    Response = (LSB - 4) * 128 + PC;
                                    break;
                                }

                            case 7:
                            case 8:
                            case 9:
                            case 10:
                                {
                                    Response = (LSB - 7) * 128 + PC;
                                    break;
                                }

                            case 11:
                            case 12:
                            case 13:
                            case 14:
                                {
                                    Response = (LSB - 11) * 128 + PC;
                                    break;
                                }

                            case 15:
                            case 16:
                            case 17:
                            case 18:
                                {
                                    Response = (LSB - 15) * 128 + PC;
                                    break;
                                }

                            case 19:
                            case 20:
                            case 21:
                            case 22:
                                {
                                    Response = (LSB - 19) * 128 + PC;
                                    break;
                                }

                            // The pattern with a when clause matches LSB 23 and 24 together.
                            case var @case when 23 <= @case && @case <= 24:
                            case 26:
                                {
                                    Response = PC;
                                    break;
                                }
                        }

                        break;
                    }
                case 94:
                    {
                        break;
                        // Invalid
                    }
                case 95:
                    {
                        // Same paging rule as MSB 87, split at LSB 64.
                        if (LSB >= 64)
                        {
                            // ExPCM
                            Response = (LSB - 64) * 128 + PC;
                        }
                        else
                        {
                            Response = LSB * 128 + PC;
                        }

                        break;
                    }

                case 96:
                    {
                        Response = PC;
                        break;
                    }

                // MSB 97 pages by the raw LSB with no offset, while MSB 96 just above uses the PC
                // only.
                case 97:
                    {
                        Response = LSB * 128 + PC;
                        break;
                    }

                // Searches GM2BankDrumProg for the value PC + 1 and returns the first matching
                // index, e.g. PC 4 matches an entry holding 5. With no match the result stays 0,
                // the same as a match at index 0.
                case 120:
                    {
                        // Integra-7 Drum 
                        // PC + 1が一致するものがIntegra-7のドラムプログラム番号
                        for (var i = 0; i < GM2BankDrumProg.Count(); i++)
                        {
                            if (GM2BankDrumProg[i] == PC + 1)
                            {
                                Response = i;
                                break;
                            }
                        }

                        break;
                    }

                case 121:
                    {
                        // Integra-7 GM2
                        // LSB + PC + 1が同時に一致するものがIntegra-7のプログラム番号
                        for (var i = 0; i < 255; i++)
                        {
                            // Scans the first 255 rows of GM2BankProg. A row matches when column 0
                            // equals the LSB and column 1 equals PC + 1, and the first matching
                            // row index is the tone number; with no match the result stays 0.
                            if (GM2BankProg[i, 0] == LSB && GM2BankProg[i, 1] == PC + 1)
                            {
                                Response = i;
                                break;
                            }
                        }

                        break;
                    }
            }

            // For MIDI data bytes (0 to 127) the largest result, MSB 97 with LSB and PC both 127,
            // is 127 * 128 + 127 = 16383, which fits in Int16.
            return (Int16)Response;
        }
    }
}
