/*
 * Turns single tone-parameter edits into fixed-layout SysEx byte messages and passes each one to
 * SendLongMessage. Every method writes a part-dependent address into bytes 7 to 9 of one of the
 * shared static buffers SysexType1, SysexType2, SysexType4, SysexType8 or SysexType12. It then
 * picks byte 10 from the parameter name and writes the value from byte 11 on, either as one byte
 * or split into 4-bit pieces. The buffers are static and reused, so each call overwrites what the
 * previous one left and must fill every byte it relies on before sending. SendSNDInstMIDIData also
 * rebuilds the variation combo box and stereo-width scroll bar from the lookup tables declared
 * here.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace Integra_7Editor
{
    public partial class MainWindow : Window, IDisposable
    {
        /// <summary>
        /// Indexed as [Bank][Inst][ParaNum, column]. Column 0 is the byte written to address byte
        /// 10, and column 1 is an offset added to the raw control value before it goes into byte
        /// 11.
        /// </summary>
        private static byte[][][,] SNAInstParaTable;
        /// <summary>
        /// Maps the filter-mode control index to the byte actually sent. An index past its end
        /// makes SendSNSParaMIDIData throw IndexOutOfRangeException.
        /// </summary>
        private static byte[] SNS_FilterModeTable;
        /// <summary>
        /// Indexed [Inst, column] with the bank-adjusted instrument number. A zero in column 0
        /// disables the stereo-width scroll bar. Column 1 selects the list in SND_VariationStr: 0
        /// also locks the combo box to index 0, and 2 is the only value that lets a saved variation
        /// of 7 or more select index 7.
        /// </summary>
        private static byte[,] SND_VariationTable;
        /// <summary>
        /// Lists of combo-box entries, chosen by column 1 of SND_VariationTable; the chosen inner
        /// array is copied item by item into SND_VariationComboBox.
        /// </summary>
        private static string[][] SND_VariationStr;

        /// <summary>
        /// Takes both the address byte and the value offset from SNAInstParaTable, so the table
        /// rows must follow the same ParaNum numbering the caller uses for each bank and
        /// instrument.
        /// </summary>
        private void SendSNAInstMIDIData(int ParaNum, int Data, int Part, int Bank, int Inst)
        {
            // Part is split into a group (Part / 4) and a slot (Part - 4 * (Part / 4), which
            // equals Part % 4 for non-negative Part). For example, Part 6 gives byte 7 = 25 + 1 =
            // 26 and byte 8 = 2 + 32 * 2 = 66. The checked casts throw OverflowException if either
            // result leaves 0..255.
            MainWindow.SysexType1[7] = checked((byte)(25 + Part / 4));
            MainWindow.SysexType1[8] = checked((byte)(2 + 32 * (Part - 4 * (Part / 4))));
            // Byte 9 is always zero here, so among the address bytes only byte 10 distinguishes
            // one instrument parameter from another.
            MainWindow.SysexType1[9] = 0;
            MainWindow.SysexType1[10] = MainWindow.SNAInstParaTable[Bank][Inst][ParaNum, 0];
            // The table offset shifts the control value into the sent range; e.g. Data 5 with an
            // offset of 10 sends 15. A sum below 0 or above 255 throws OverflowException.
            MainWindow.SysexType1[11] = checked((byte)(Data + (int)MainWindow.SNAInstParaTable[Bank][Inst][ParaNum, 1]));
            // For instruments 73 and 74 of bank 0, parameter 2 never sends 1: a computed 0 stays
            // 0, but 1 becomes 2, 2 becomes 3 and so on. The & operators bind tighter than ||, so
            // each bank test pairs with its own instrument test.
            if ((Bank == 0 & Inst == 73 || Bank == 0 & Inst == 74) && (ParaNum == 2 && (int)MainWindow.SysexType1[11] != 0))
                ++MainWindow.SysexType1[11];
            // Sent only after all of bytes 7 to 11 are set, because the shared buffer still holds
            // values from earlier calls.
            SendLongMessage(MainWindow.SysexType1);
        }

        /// <summary>
        /// Para must match one of the case labels. Otherwise byte 10 keeps whatever the previous
        /// call of any method here left in SysexType1, and the message is still sent.
        /// </summary>
        private void SendSNSParaMIDIData(string Para, int Data, int Part, int Partial)
        {
            // Uses the same group and slot split of Part as the instrument sender, but with slot
            // base 1, and byte 9 becomes 32 + Partial. For example, Part 3 with Partial 2 gives
            // bytes 25, 97 and 34.
            MainWindow.SysexType1[7] = checked((byte)(25 + Part / 4));
            MainWindow.SysexType1[8] = checked((byte)(1 + 32 * (Part - 4 * (Part / 4))));
            MainWindow.SysexType1[9] = checked((byte)(32 + Partial));
            // Written before the switch as the default value. Cases needing an offset or a table
            // value overwrite byte 11; the rest send Data unchanged, which throws
            // OverflowException outside 0..255.
            MainWindow.SysexType1[11] = checked((byte)Data);
            switch (Para)
            {
                // The partial switch sits outside the per-partial block: byte 9 becomes 0 and the
                // address steps by two per partial, so Partial 0 gives 25 and Partial 2 gives 29.
                case "SNS_PartialSw":
                    MainWindow.SysexType1[9] = (byte)0;
                    MainWindow.SysexType1[10] = checked((byte)(25 + Partial * 2));
                    break;
                case "SNS_Wave":
                    MainWindow.SysexType1[10] = (byte)0;
                    break;
                case "SNS_WaveVariation":
                    MainWindow.SysexType1[10] = (byte)1;
                    break;
                // The wave number goes out in SysexType4 as Data + 1 split over bytes 12 to 14.
                // For example, Data 299 gives 300, sent as 1, 2 and 12 (300 / 256 = 1, 300 / 16 &
                // 15 = 2, 300 % 16 = 12). Byte 12 is not masked, so a value of 4096 or more puts
                // more than four bits there.
                case "SNS_WaveNum":
                    MainWindow.SysexType4[7] = checked((byte)(25 + Part / 4));
                    MainWindow.SysexType4[8] = checked((byte)(1 + 32 * (Part - 4 * (Part / 4))));
                    MainWindow.SysexType4[9] = checked((byte)(32 + Partial));
                    MainWindow.SysexType4[10] = (byte)53;
                    MainWindow.SysexType4[11] = (byte)0;
                    MainWindow.SysexType4[12] = checked((byte)((Data + 1) / 256));
                    MainWindow.SysexType4[13] = checked((byte)((Data + 1) / 16 & 15));
                    MainWindow.SysexType4[14] = checked((byte)((Data + 1) % 16));
                    // SysexType1 is not sent for this case; the check after the switch returns
                    // early instead.
                    SendLongMessage(MainWindow.SysexType4);
                    break;
                case "SNS_WaveGain":
                    MainWindow.SysexType1[10] = (byte)52;
                    break;
                case "SNS_PWMDepth":
                    MainWindow.SysexType1[10] = (byte)5;
                    break;
                case "SNS_PulseWidth":
                    MainWindow.SysexType1[10] = (byte)6;
                    break;
                case "SNS_PulseWidthShift":
                    MainWindow.SysexType1[10] = (byte)42;
                    break;
                case "SNS_SuperSawDetune":
                    MainWindow.SysexType1[10] = (byte)58;
                    break;
                // Offset cases shift a signed control value into the sent range. Here Data -40
                // maps to 0 and Data 0 to 40, and anything below -40 throws OverflowException in
                // the checked cast.
                case "SNS_OSCPitch":
                    MainWindow.SysexType1[10] = (byte)3;
                    MainWindow.SysexType1[11] = checked((byte)(Data + 40));
                    break;
                // Data -14 maps to 0 and Data 0 to 14.
                case "SNS_OSCDetune":
                    MainWindow.SysexType1[10] = (byte)4;
                    MainWindow.SysexType1[11] = checked((byte)(Data + 14));
                    break;
                case "SNS_PitchEnvAtkTime":
                    MainWindow.SysexType1[10] = (byte)7;
                    break;
                case "SNS_PitchEnvDecayTime":
                    MainWindow.SysexType1[10] = (byte)8;
                    break;
                // Each +1 case maps Data -1 to 0 and Data 0 to 1.
                case "SNS_PitchEnvDepth":
                    MainWindow.SysexType1[10] = (byte)9;
                    MainWindow.SysexType1[11] = checked((byte)(Data + 1));
                    break;
                // The value sent is the table entry at index Data, not Data itself, so Data must
                // be a valid index into SNS_FilterModeTable.
                case "SNS_FilterMode":
                    MainWindow.SysexType1[10] = (byte)10;
                    MainWindow.SysexType1[11] = MainWindow.SNS_FilterModeTable[Data];
                    break;
                case "SNS_FilterSlope":
                    MainWindow.SysexType1[10] = (byte)11;
                    break;
                case "SNS_FilterCutoff":
                    MainWindow.SysexType1[10] = (byte)12;
                    break;
                // Each +54 case maps Data -54 to 0 and Data 0 to 54.
                case "SNS_FilterCutoffKF":
                    MainWindow.SysexType1[10] = (byte)13;
                    MainWindow.SysexType1[11] = checked((byte)(Data + 54));
                    break;
                case "SNS_FilterEnvVSens":
                    MainWindow.SysexType1[10] = (byte)14;
                    MainWindow.SysexType1[11] = checked((byte)(Data + 1));
                    break;
                case "SNS_FilterReso":
                    MainWindow.SysexType1[10] = (byte)15;
                    break;
                case "SNS_FilterEnvAtk":
                    MainWindow.SysexType1[10] = (byte)16;
                    break;
                case "SNS_FilterEnvDecay":
                    MainWindow.SysexType1[10] = (byte)17;
                    break;
                case "SNS_FilterEnvSustain":
                    MainWindow.SysexType1[10] = (byte)18;
                    break;
                case "SNS_FilterEnvRelease":
                    MainWindow.SysexType1[10] = (byte)19;
                    break;
                case "SNS_FilterEnvDepth":
                    MainWindow.SysexType1[10] = (byte)20;
                    MainWindow.SysexType1[11] = checked((byte)(Data + 1));
                    break;
                case "SNS_HPFCutoff":
                    MainWindow.SysexType1[10] = (byte)57;
                    break;
                case "SNS_AMPLvl":
                    MainWindow.SysexType1[10] = (byte)21;
                    break;
                case "SNS_AMPLvlVSens":
                    MainWindow.SysexType1[10] = (byte)22;
                    MainWindow.SysexType1[11] = checked((byte)(Data + 1));
                    break;
                case "SNS_AMPPan":
                    MainWindow.SysexType1[10] = (byte)27;
                    break;
                case "SNS_AMPLvlKF":
                    MainWindow.SysexType1[10] = (byte)60;
                    MainWindow.SysexType1[11] = checked((byte)(Data + 54));
                    break;
                case "SNS_AMPEnvAtk":
                    MainWindow.SysexType1[10] = (byte)23;
                    break;
                case "SNS_AMPEnvDecay":
                    MainWindow.SysexType1[10] = (byte)24;
                    break;
                case "SNS_AMPEnvSustain":
                    MainWindow.SysexType1[10] = (byte)25;
                    break;
                case "SNS_AMPEnvRelease":
                    MainWindow.SysexType1[10] = (byte)26;
                    break;
                case "SNS_LFOShape":
                    MainWindow.SysexType1[10] = (byte)28;
                    break;
                case "SNS_LFORate":
                    MainWindow.SysexType1[10] = (byte)29;
                    break;
                case "SNS_LFOTempoSyncSw":
                    MainWindow.SysexType1[10] = (byte)30;
                    break;
                case "SNS_LFOTempoSyncNote":
                    MainWindow.SysexType1[10] = (byte)31;
                    break;
                case "SNS_LFOFadeTime":
                    MainWindow.SysexType1[10] = (byte)32;
                    break;
                case "SNS_LFOKeyTrigger":
                    MainWindow.SysexType1[10] = (byte)33;
                    break;
                case "SNS_LFOPitchDepth":
                    MainWindow.SysexType1[10] = (byte)34;
                    MainWindow.SysexType1[11] = checked((byte)(Data + 1));
                    break;
                case "SNS_LFOFilterDepth":
                    MainWindow.SysexType1[10] = (byte)35;
                    MainWindow.SysexType1[11] = checked((byte)(Data + 1));
                    break;
                case "SNS_LFOAMPDepth":
                    MainWindow.SysexType1[10] = (byte)36;
                    MainWindow.SysexType1[11] = checked((byte)(Data + 1));
                    break;
                case "SNS_LFOPanDepth":
                    MainWindow.SysexType1[10] = (byte)37;
                    MainWindow.SysexType1[11] = checked((byte)(Data + 1));
                    break;
                case "SNS_ModLFOShape":
                    MainWindow.SysexType1[10] = (byte)38;
                    break;
                case "SNS_ModLFORate":
                    MainWindow.SysexType1[10] = (byte)39;
                    break;
                case "SNS_ModLFOTempoSyncSw":
                    MainWindow.SysexType1[10] = (byte)40;
                    break;
                case "SNS_ModLFOTempoSyncNote":
                    MainWindow.SysexType1[10] = (byte)41;
                    break;
                case "SNS_ModLFOPitchDepth":
                    MainWindow.SysexType1[10] = (byte)44;
                    MainWindow.SysexType1[11] = checked((byte)(Data + 1));
                    break;
                case "SNS_ModLFOFilterDepth":
                    MainWindow.SysexType1[10] = (byte)45;
                    MainWindow.SysexType1[11] = checked((byte)(Data + 1));
                    break;
                case "SNS_ModLFOAMPDepth":
                    MainWindow.SysexType1[10] = (byte)46;
                    MainWindow.SysexType1[11] = checked((byte)(Data + 1));
                    break;
                case "SNS_ModLFOPanDepth":
                    MainWindow.SysexType1[10] = (byte)47;
                    MainWindow.SysexType1[11] = checked((byte)(Data + 1));
                    break;
                case "SNS_ModLFORateCtrl":
                    MainWindow.SysexType1[10] = (byte)59;
                    MainWindow.SysexType1[11] = checked((byte)(Data + 1));
                    break;
                case "SNS_CutoffATSens":
                    MainWindow.SysexType1[10] = (byte)48;
                    MainWindow.SysexType1[11] = checked((byte)(Data + 1));
                    break;
                case "SNS_LvlATSens":
                    MainWindow.SysexType1[10] = (byte)49;
                    MainWindow.SysexType1[11] = checked((byte)(Data + 1));
                    break;
            }
            // SNS_WaveNum already sent SysexType4, so SysexType1 must not go out for it, even
            // though bytes 7 to 9 and 11 of it were overwritten above.
            if (Para == "SNS_WaveNum")
                return;
            SendLongMessage(MainWindow.SysexType1);
        }

        /// <summary>
        /// Follows the same pattern as SendSNSParaMIDIData but uses slot base 3 and byte 9 = 16 +
        /// Partial; e.g. Part 5 with Partial 10 gives bytes 26, 35 and 26. Para must match a case
        /// label, or byte 10 keeps its earlier value and the message is still sent.
        /// </summary>
        private void SendSNDParaMIDIData(string Para, int Data, int Part, int Partial)
        {
            MainWindow.SysexType1[7] = checked((byte)(25 + Part / 4));
            MainWindow.SysexType1[8] = checked((byte)(3 + 32 * (Part - 4 * (Part / 4))));
            MainWindow.SysexType1[9] = checked((byte)(16 + Partial));
            // Default value, sent unchanged by every case that does not overwrite byte 11.
            MainWindow.SysexType1[11] = checked((byte)Data);
            switch (Para)
            {
                case "SND_Lvl":
                    MainWindow.SysexType1[10] = (byte)4;
                    break;
                case "SND_Pan":
                    MainWindow.SysexType1[10] = (byte)5;
                    break;
                case "SND_ChorusSendLvl":
                    MainWindow.SysexType1[10] = (byte)6;
                    break;
                case "SND_ReverbSendLvl":
                    MainWindow.SysexType1[10] = (byte)7;
                    break;
                // Tune is sent as Data + 8 in two 4-bit pieces in bytes 13 and 14 of SysexType4,
                // with bytes 11 and 12 zeroed. For example, Data 10 gives 18, sent as 1 and 2, and
                // Data -8 gives 0 and 0. Only values of Data + 8 from 0 to 255 pass through the
                // split unchanged.
                case "SND_Tune":
                    MainWindow.SysexType4[7] = checked((byte)(25 + Part / 4));
                    MainWindow.SysexType4[8] = checked((byte)(3 + 32 * (Part - 4 * (Part / 4))));
                    MainWindow.SysexType4[9] = checked((byte)(16 + Partial));
                    MainWindow.SysexType4[10] = (byte)8;
                    MainWindow.SysexType4[11] = (byte)0;
                    MainWindow.SysexType4[12] = (byte)0;
                    MainWindow.SysexType4[13] = checked((byte)((Data + 8) / 16 & 15));
                    MainWindow.SysexType4[14] = checked((byte)((Data + 8) % 16));
                    // The message goes out here, and the check after the switch keeps SysexType1
                    // from being sent as well.
                    SendLongMessage(MainWindow.SysexType4);
                    break;
                case "SND_Attack":
                    MainWindow.SysexType1[10] = (byte)12;
                    break;
                case "SND_Decay":
                    MainWindow.SysexType1[10] = (byte)13;
                    // Data -1 maps to 0.
                    MainWindow.SysexType1[11] = checked((byte)(Data + 1));
                    break;
                case "SND_Brilliance":
                    MainWindow.SysexType1[10] = (byte)14;
                    // Data -49 maps to 0 and Data 0 to 49.
                    MainWindow.SysexType1[11] = checked((byte)(Data + 49));
                    break;
                case "SND_Variation":
                    MainWindow.SysexType1[10] = (byte)15;
                    break;
                case "SND_DynamicRange":
                    MainWindow.SysexType1[10] = (byte)16;
                    break;
                case "SND_StereoWidth":
                    MainWindow.SysexType1[10] = (byte)17;
                    break;
                case "SND_OutputAssign":
                    MainWindow.SysexType1[10] = (byte)18;
                    break;
            }
            // SND_Tune already sent SysexType4, so the one-byte message is skipped for it.
            if (Para == "SND_Tune")
                return;
            SendLongMessage(MainWindow.SysexType1);
        }

        /// <summary>
        /// Sends the instrument choice for one partial, then rebuilds the variation and
        /// stereo-width controls to fit it. The caller's Inst counts within its bank, while the
        /// message and the tables use one combined number.
        /// </summary>
        private void SendSNDInstMIDIData(int Part, int Partial, int Bank, int Inst)
        {
            MainWindow.SysexType4[7] = checked((byte)(25 + Part / 4));
            MainWindow.SysexType4[8] = checked((byte)(3 + 32 * (Part - 4 * (Part / 4))));
            MainWindow.SysexType4[9] = checked((byte)(16 + Partial));
            MainWindow.SysexType4[10] = (byte)0;
            MainWindow.SysexType4[11] = (byte)0;
            // Bank 1 numbers continue after bank 0, so Inst 0 of bank 1 becomes 169, and this
            // shifted value also indexes SND_VariationTable below. Any bank other than 1 uses Inst
            // unchanged.
            if (Bank == 1)
                Inst += 169;
            // Split over bytes 12 to 14 as in the wave-number case. For example, Inst 200 gives 0,
            // 12 and 8, and bank 1's first instrument (169) gives 0, 10 and 9.
            MainWindow.SysexType4[12] = checked((byte)(Inst / 256));
            MainWindow.SysexType4[13] = checked((byte)(Inst / 16 & 15));
            MainWindow.SysexType4[14] = checked((byte)(Inst % 16));
            SendLongMessage(MainWindow.SysexType4);
            // The scroll bar is enabled exactly when column 0 for this instrument is non-zero.
            if (MainWindow.SND_VariationTable[Inst, 0] == (byte)0)
                this.SND_StereoWidthScrollBar.IsEnabled = false;
            else
                this.SND_StereoWidthScrollBar.IsEnabled = true;
            // SetFlag stays true while the list is cleared, refilled and possibly forced to index
            // 0. It is lowered before the saved variation is selected, so only that final
            // selection happens with SetFlag false.
            MainWindow.SetFlag = true;
            this.SND_VariationComboBox.Items.Clear();
            // The list is chosen here, and the loop body indexes SND_VariationStr again with the
            // same table entry, so both refer to the same inner array.
            string[] strArray = MainWindow.SND_VariationStr[(int)MainWindow.SND_VariationTable[Inst, 1]];
            int index = 0;
            // Adds every entry from index 0 to Count - 1 in order; an empty list adds nothing and
            // leaves the box empty.
            while (index <= Enumerable.Count<string>((IEnumerable<string>)strArray) - 1)
            {
                this.SND_VariationComboBox.Items.Add((object)MainWindow.SND_VariationStr[(int)MainWindow.SND_VariationTable[Inst, 1]][index]);
                checked { ++index; }
            }
            // List 0 has no choosable variations, so the box is forced to its first item and
            // disabled.
            if (MainWindow.SND_VariationTable[Inst, 1] == (byte)0)
            {
                this.SND_VariationComboBox.SelectedIndex = 0;
                this.SND_VariationComboBox.IsEnabled = false;
            }
            else
                this.SND_VariationComboBox.IsEnabled = true;
            MainWindow.SetFlag = false;
            // The saved variation for the current part and partial picks the final selection. A
            // saved 0 selects index 0. The row comes from SND_CurrentPartialComboBox rather than
            // the Partial argument, so both must refer to the same partial.
            if (this.Sav_SND_Inst[(int)this.Sav_StudioSetPara.SelectedPart, this.SND_CurrentPartialComboBox.SelectedIndex].Variation == (byte)0)
            {
                this.SND_VariationComboBox.SelectedIndex = 0;
            }
            else
            {
                // Saved values 1 to 6 select the same index unless list 0 is in use, which returns
                // with index 0; e.g. a saved 3 with list 1 selects index 3.
                if (this.Sav_SND_Inst[(int)this.Sav_StudioSetPara.SelectedPart, this.SND_CurrentPartialComboBox.SelectedIndex].Variation < (byte)7)
                {
                    if (MainWindow.SND_VariationTable[Inst, 1] == (byte)0)
                    {
                        this.SND_VariationComboBox.SelectedIndex = 0;
                        return;
                    }
                    this.SND_VariationComboBox.SelectedIndex = (int)this.Sav_SND_Inst[(int)this.Sav_StudioSetPara.SelectedPart, this.SND_CurrentPartialComboBox.SelectedIndex].Variation;
                    return;
                }
                // Saved values of 7 or more select index 7 only with list 2, and every other list
                // falls back to index 0; e.g. a saved 9 with list 2 selects index 7.
                if (MainWindow.SND_VariationTable[Inst, 1] == (byte)2)
                    this.SND_VariationComboBox.SelectedIndex = 7;
                else
                    this.SND_VariationComboBox.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Only three Para values send anything; any other value leaves every buffer untouched and
        /// sends nothing. The wave numbers use the same 4-bit split as the other multi-byte values.
        /// </summary>
        private void SendPCMSWaveSelectMIDIData(
          string Para,
          int Partial,
          int Part,
          int Bank,
          int WaveNumL,
          int WaveNumR)
        {
            switch (Para)
            {
                case "PCMS_WaveGroup":
                    MainWindow.SysexType1[7] = checked((byte)(25 + Part / 4));
                    // Slot base is 0 here and byte 9 is 32 + Partial * 2; e.g. Part 7 with Partial
                    // 1 gives bytes 26, 96 and 34.
                    MainWindow.SysexType1[8] = checked((byte)(32 * (Part - 4 * (Part / 4))));
                    MainWindow.SysexType1[9] = checked((byte)(32 + Partial * 2));
                    MainWindow.SysexType1[10] = (byte)39;
                    // Byte 11 acts as a 0/1 flag: 1 for any Bank above 0, otherwise 0.
                    if (Bank > 0)
                        MainWindow.SysexType1[11] = (byte)1;
                    else
                        MainWindow.SysexType1[11] = (byte)0;
                    SendLongMessage(MainWindow.SysexType1);
                    // A second message at address 40 carries the bank in byte 14 alone. A Bank of
                    // 0 or below is sent as 1, so for Bank 0 the flag above is 0 while this value
                    // is 1. A Bank above 255 throws OverflowException.
                    MainWindow.SysexType4[7] = checked((byte)(25 + Part / 4));
                    MainWindow.SysexType4[8] = checked((byte)(32 * (Part - 4 * (Part / 4))));
                    MainWindow.SysexType4[9] = checked((byte)(32 + Partial * 2));
                    MainWindow.SysexType4[10] = (byte)40;
                    MainWindow.SysexType4[11] = (byte)0;
                    MainWindow.SysexType4[12] = (byte)0;
                    MainWindow.SysexType4[13] = (byte)0;
                    if (Bank > 0)
                        MainWindow.SysexType4[14] = checked((byte)Bank);
                    else
                        MainWindow.SysexType4[14] = (byte)1;
                    SendLongMessage(MainWindow.SysexType4);
                    break;
                // SysexType8 repeats the bank group at bytes 11 to 14 and adds WaveNumL at bytes
                // 15 to 18, so both go out in one message starting at address 40. For example,
                // Bank 3 with WaveNumL 1000 sends 0, 0, 0, 3 and then 0, 3, 14, 8.
                case "PCMS_WaveNumL":
                    MainWindow.SysexType8[7] = checked((byte)(25 + Part / 4));
                    MainWindow.SysexType8[8] = checked((byte)(32 * (Part - 4 * (Part / 4))));
                    MainWindow.SysexType8[9] = checked((byte)(32 + Partial * 2));
                    MainWindow.SysexType8[10] = (byte)40;
                    MainWindow.SysexType8[11] = (byte)0;
                    MainWindow.SysexType8[12] = (byte)0;
                    MainWindow.SysexType8[13] = (byte)0;
                    if (Bank > 0)
                        MainWindow.SysexType8[14] = checked((byte)Bank);
                    else
                        MainWindow.SysexType8[14] = (byte)1;
                    MainWindow.SysexType8[15] = (byte)0;
                    MainWindow.SysexType8[16] = checked((byte)(WaveNumL / 256));
                    MainWindow.SysexType8[17] = checked((byte)(WaveNumL / 16 & 15));
                    MainWindow.SysexType8[18] = checked((byte)(WaveNumL % 16));
                    SendLongMessage(MainWindow.SysexType8);
                    break;
                // SysexType12 carries bank, WaveNumL and WaveNumR, four bytes each, so choosing
                // the right wave also resends the left wave in the same message.
                case "PCMS_WaveNumR":
                    MainWindow.SysexType12[7] = checked((byte)(25 + Part / 4));
                    MainWindow.SysexType12[8] = checked((byte)(32 * (Part - 4 * (Part / 4))));
                    MainWindow.SysexType12[9] = checked((byte)(32 + Partial * 2));
                    MainWindow.SysexType12[10] = (byte)40;
                    MainWindow.SysexType12[11] = (byte)0;
                    MainWindow.SysexType12[12] = (byte)0;
                    MainWindow.SysexType12[13] = (byte)0;
                    if (Bank > 0)
                        MainWindow.SysexType12[14] = checked((byte)Bank);
                    else
                        MainWindow.SysexType12[14] = (byte)1;
                    MainWindow.SysexType12[15] = (byte)0;
                    // WaveNumL is required here as well; whatever the caller passes is written,
                    // because it fills the middle group of the message.
                    MainWindow.SysexType12[16] = checked((byte)(WaveNumL / 256));
                    MainWindow.SysexType12[17] = checked((byte)(WaveNumL / 16 & 15));
                    MainWindow.SysexType12[18] = checked((byte)(WaveNumL % 16));
                    MainWindow.SysexType12[19] = (byte)0;
                    // WaveNumR takes the last four bytes with the same split; e.g. 300 gives 0, 1,
                    // 2, 12.
                    MainWindow.SysexType12[20] = checked((byte)(WaveNumR / 256));
                    MainWindow.SysexType12[21] = checked((byte)(WaveNumR / 16 & 15));
                    MainWindow.SysexType12[22] = checked((byte)(WaveNumR % 16));
                    SendLongMessage(MainWindow.SysexType12);
                    break;
            }
        }
        
        /// <summary>
        /// Para must match a case label, or byte 10 keeps its earlier value and the message is
        /// still sent. Part and Partial form the address the same way as in
        /// SendPCMSWaveSelectMIDIData.
        /// </summary>
        private void SendPCMSParaMIDIData(string Para, int Data, int Part, int Partial)
        {
            MainWindow.SysexType1[7] = checked((byte)(25 + Part / 4));
            MainWindow.SysexType1[8] = checked((byte)(32 * (Part - 4 * (Part / 4))));
            MainWindow.SysexType1[9] = checked((byte)(32 + Partial * 2));
            // Default value for cases that send Data unchanged; it must lie within 0..255 or the
            // checked cast throws.
            MainWindow.SysexType1[11] = checked((byte)Data);
            switch (Para)
            {
                // Partial-level cases (switch, key and velocity ranges and fades) live in a shared
                // block at byte 9 = 16 with nine addresses per partial. For example, Partial 2
                // gives PartialSw at 5 + 18 = 23 and KeyRangeLower at 6 + 18 = 24.
                case "PCMS_PartialSw":
                    MainWindow.SysexType1[9] = (byte)16;
                    MainWindow.SysexType1[10] = checked((byte)(5 + Partial * 9));
                    break;
                case "PCMS_WaveGain":
                    MainWindow.SysexType1[10] = (byte)52;
                    break;
                case "PCMS_WaveTempoSync":
                    MainWindow.SysexType1[10] = (byte)56;
                    break;
                case "PCMS_FXMSw":
                    MainWindow.SysexType1[10] = (byte)53;
                    break;
                case "PCMS_FXMColor":
                    MainWindow.SysexType1[10] = (byte)54;
                    break;
                case "PCMS_FXMDepth":
                    MainWindow.SysexType1[10] = (byte)55;
                    break;
                case "PCMS_PartialDelayMode":
                    MainWindow.SysexType1[10] = (byte)9;
                    break;
                // Delay time goes out in SysexType2 split into Data / 16 and Data % 16; e.g. Data
                // 100 gives 6 and 4. A Data of 256 or more puts more than four bits in byte 11.
                case "PCMS_PartialDelayTime":
                    MainWindow.SysexType2[7] = checked((byte)(25 + Part / 4));
                    MainWindow.SysexType2[8] = checked((byte)(32 * (Part - 4 * (Part / 4))));
                    MainWindow.SysexType2[9] = checked((byte)(32 + Partial * 2));
                    MainWindow.SysexType2[10] = (byte)10;
                    MainWindow.SysexType2[11] = checked((byte)(Data / 16));
                    MainWindow.SysexType2[12] = checked((byte)(Data % 16));
                    SendLongMessage(MainWindow.SysexType2);
                    break;
                case "PCMS_KeyFadeUpper":
                    MainWindow.SysexType1[9] = (byte)16;
                    MainWindow.SysexType1[10] = checked((byte)(9 + Partial * 9));
                    break;
                case "PCMS_KeyRangeUpper":
                    MainWindow.SysexType1[9] = (byte)16;
                    MainWindow.SysexType1[10] = checked((byte)(7 + Partial * 9));
                    break;
                case "PCMS_KeyRangeLower":
                    MainWindow.SysexType1[9] = (byte)16;
                    MainWindow.SysexType1[10] = checked((byte)(6 + Partial * 9));
                    break;
                case "PCMS_KeyFadeLower":
                    MainWindow.SysexType1[9] = (byte)16;
                    MainWindow.SysexType1[10] = checked((byte)(8 + Partial * 9));
                    break;
                case "PCMS_VeloFadeUpper":
                    MainWindow.SysexType1[9] = (byte)16;
                    MainWindow.SysexType1[10] = checked((byte)(13 + Partial * 9));
                    break;
                // Velocity range bounds are sent as Data + 1, while the velocity fades next to
                // them send Data unchanged.
                case "PCMS_VeloRangeUpper":
                    MainWindow.SysexType1[9] = (byte)16;
                    MainWindow.SysexType1[10] = checked((byte)(11 + Partial * 9));
                    MainWindow.SysexType1[11] = checked((byte)(Data + 1));
                    break;
                case "PCMS_VeloRangeLower":
                    MainWindow.SysexType1[9] = (byte)16;
                    MainWindow.SysexType1[10] = checked((byte)(10 + Partial * 9));
                    MainWindow.SysexType1[11] = checked((byte)(Data + 1));
                    break;
                case "PCMS_VeloFadeLower":
                    MainWindow.SysexType1[9] = (byte)16;
                    MainWindow.SysexType1[10] = checked((byte)(12 + Partial * 9));
                    break;
                // Data -16 maps to 0 and Data 0 to 16.
                case "PCMS_PartialCoarseTune":
                    MainWindow.SysexType1[10] = (byte)1;
                    MainWindow.SysexType1[11] = checked((byte)(Data + 16));
                    break;
                case "PCMS_PartialFineTune":
                    MainWindow.SysexType1[10] = (byte)2;
                    // Data -14 maps to 0.
                    MainWindow.SysexType1[11] = checked((byte)(Data + 14));
                    break;
                case "PCMS_RandomPitchDepth":
                    MainWindow.SysexType1[10] = (byte)3;
                    break;
                case "PCMS_PitchKF":
                    MainWindow.SysexType1[10] = (byte)57;
                    // Each +44 case maps Data -44 to 0.
                    MainWindow.SysexType1[11] = checked((byte)(Data + 44));
                    break;
                case "PCMS_PitchEnvDepth":
                    MainWindow.SysexType1[10] = (byte)58;
                    // Data -52 maps to 0 and Data 0 to 52.
                    MainWindow.SysexType1[11] = checked((byte)(Data + 52));
                    break;
                case "PCMS_PitchEnvVSens":
                    MainWindow.SysexType1[10] = (byte)59;
                    MainWindow.SysexType1[11] = checked((byte)(Data + 1));
                    break;
                case "PCMS_PitchEnvT1VSens":
                    MainWindow.SysexType1[10] = (byte)60;
                    MainWindow.SysexType1[11] = checked((byte)(Data + 1));
                    break;
                case "PCMS_PitchEnvT4VSens":
                    MainWindow.SysexType1[10] = (byte)61;
                    MainWindow.SysexType1[11] = checked((byte)(Data + 1));
                    break;
                case "PCMS_PitchEnvTimeKF":
                    MainWindow.SysexType1[10] = (byte)62;
                    // Each +54 case, here and in the filter, amplifier and pan groups, maps Data
                    // -54 to 0.
                    MainWindow.SysexType1[11] = checked((byte)(Data + 54));
                    break;
                case "PCMS_PitchEnvTime1":
                    MainWindow.SysexType1[10] = (byte)63;
                    break;
                case "PCMS_PitchEnvTime2":
                    MainWindow.SysexType1[10] = (byte)64;
                    break;
                case "PCMS_PitchEnvTime3":
                    MainWindow.SysexType1[10] = (byte)65;
                    break;
                case "PCMS_PitchEnvTime4":
                    MainWindow.SysexType1[10] = (byte)66;
                    break;
                case "PCMS_PitchEnvLvl0":
                    MainWindow.SysexType1[10] = (byte)67;
                    MainWindow.SysexType1[11] = checked((byte)(Data + 1));
                    break;
                case "PCMS_PitchEnvLvl1":
                    MainWindow.SysexType1[10] = (byte)68;
                    MainWindow.SysexType1[11] = checked((byte)(Data + 1));
                    break;
                case "PCMS_PitchEnvLvl2":
                    MainWindow.SysexType1[10] = (byte)69;
                    MainWindow.SysexType1[11] = checked((byte)(Data + 1));
                    break;
                case "PCMS_PitchEnvLvl3":
                    MainWindow.SysexType1[10] = (byte)70;
                    MainWindow.SysexType1[11] = checked((byte)(Data + 1));
                    break;
                case "PCMS_PitchEnvLvl4":
                    MainWindow.SysexType1[10] = (byte)71;
                    MainWindow.SysexType1[11] = checked((byte)(Data + 1));
                    break;
                case "PCMS_FilterType":
                    MainWindow.SysexType1[10] = (byte)72;
                    break;
                case "PCMS_CutoffFreq":
                    MainWindow.SysexType1[10] = (byte)73;
                    break;
                case "PCMS_Reso":
                    MainWindow.SysexType1[10] = (byte)77;
                    break;
                case "PCMS_CutoffKF":
                    MainWindow.SysexType1[10] = (byte)74;
                    MainWindow.SysexType1[11] = checked((byte)(Data + 44));
                    break;
                case "PCMS_CutoffVCurve":
                    MainWindow.SysexType1[10] = (byte)75;
                    break;
                case "PCMS_CutoffVSens":
                    MainWindow.SysexType1[10] = (byte)76;
                    MainWindow.SysexType1[11] = checked((byte)(Data + 1));
                    break;
                case "PCMS_ResoVSens":
                    MainWindow.SysexType1[10] = (byte)78;
                    MainWindow.SysexType1[11] = checked((byte)(Data + 1));
                    break;
                case "PCMS_TVFEnvDepth":
                    MainWindow.SysexType1[10] = (byte)79;
                    MainWindow.SysexType1[11] = checked((byte)(Data + 1));
                    break;
                case "PCMS_TVFEnvVCurve":
                    MainWindow.SysexType1[10] = (byte)80;
                    break;
                case "PCMS_TVFEnvVSens":
                    MainWindow.SysexType1[10] = (byte)81;
                    MainWindow.SysexType1[11] = checked((byte)(Data + 1));
                    break;
                case "PCMS_TVFEnvT1VSens":
                    MainWindow.SysexType1[10] = (byte)82;
                    MainWindow.SysexType1[11] = checked((byte)(Data + 1));
                    break;
                case "PCMS_TVFEnvT4VSens":
                    MainWindow.SysexType1[10] = (byte)83;
                    MainWindow.SysexType1[11] = checked((byte)(Data + 1));
                    break;
                case "PCMS_TVFEnvTimeKF":
                    MainWindow.SysexType1[10] = (byte)84;
                    MainWindow.SysexType1[11] = checked((byte)(Data + 54));
                    break;
                case "PCMS_TVFEnvTime1":
                    MainWindow.SysexType1[10] = (byte)85;
                    break;
                case "PCMS_TVFEnvTime2":
                    MainWindow.SysexType1[10] = (byte)86;
                    break;
                case "PCMS_TVFEnvTime3":
                    MainWindow.SysexType1[10] = (byte)87;
                    break;
                case "PCMS_TVFEnvTime4":
                    MainWindow.SysexType1[10] = (byte)88;
                    break;
                // The filter envelope levels send Data unchanged, while the pitch envelope levels
                // above add 1.
                case "PCMS_TVFEnvLvl0":
                    MainWindow.SysexType1[10] = (byte)89;
                    break;
                case "PCMS_TVFEnvLvl1":
                    MainWindow.SysexType1[10] = (byte)90;
                    break;
                case "PCMS_TVFEnvLvl2":
                    MainWindow.SysexType1[10] = (byte)91;
                    break;
                case "PCMS_TVFEnvLvl3":
                    MainWindow.SysexType1[10] = (byte)92;
                    break;
                case "PCMS_TVFEnvLvl4":
                    MainWindow.SysexType1[10] = (byte)93;
                    break;
                case "PCMS_PartialLvl":
                    MainWindow.SysexType1[10] = (byte)0;
                    break;
                case "PCMS_LvlVCurve":
                    MainWindow.SysexType1[10] = (byte)97;
                    break;
                case "PCMS_LvlVSens":
                    MainWindow.SysexType1[10] = (byte)98;
                    MainWindow.SysexType1[11] = checked((byte)(Data + 1));
                    break;
                case "PCMS_BiasLvl":
                    MainWindow.SysexType1[10] = (byte)94;
                    MainWindow.SysexType1[11] = checked((byte)(Data + 54));
                    break;
                case "PCMS_BiasPosition":
                    MainWindow.SysexType1[10] = (byte)95;
                    break;
                case "PCMS_BiasDirection":
                    MainWindow.SysexType1[10] = (byte)96;
                    break;
                case "PCMS_PartialPan":
                    MainWindow.SysexType1[10] = (byte)4;
                    break;
                case "PCMS_PanKF":
                    MainWindow.SysexType1[10] = (byte)5;
                    MainWindow.SysexType1[11] = checked((byte)(Data + 54));
                    break;
                case "PCMS_RandomPanDepth":
                    MainWindow.SysexType1[10] = (byte)6;
                    break;
                case "PCMS_AlternatePanDepth":
                    MainWindow.SysexType1[10] = (byte)7;
                    MainWindow.SysexType1[11] = checked((byte)(Data + 1));
                    break;
                case "PCMS_TVAEnvT1VSens":
                    MainWindow.SysexType1[10] = (byte)99;
                    MainWindow.SysexType1[11] = checked((byte)(Data + 1));
                    break;
                case "PCMS_TVAEnvT4VSens":
                    MainWindow.SysexType1[10] = (byte)100;
                    MainWindow.SysexType1[11] = checked((byte)(Data + 1));
                    break;
                case "PCMS_TVAEnvTimeKF":
                    MainWindow.SysexType1[10] = (byte)101;
                    MainWindow.SysexType1[11] = checked((byte)(Data + 54));
                    break;
                case "PCMS_TVAEnvTime1":
                    MainWindow.SysexType1[10] = (byte)102;
                    break;
                case "PCMS_TVAEnvTime2":
                    MainWindow.SysexType1[10] = (byte)103;
                    break;
                case "PCMS_TVAEnvTime3":
                    MainWindow.SysexType1[10] = (byte)104;
                    break;
                case "PCMS_TVAEnvTime4":
                    MainWindow.SysexType1[10] = (byte)105;
                    break;
                case "PCMS_TVAEnvLvl1":
                    MainWindow.SysexType1[10] = (byte)106;
                    break;
                case "PCMS_TVAEnvLvl2":
                    MainWindow.SysexType1[10] = (byte)107;
                    break;
                case "PCMS_TVAEnvLvl3":
                    MainWindow.SysexType1[10] = (byte)108;
                    break;
                case "PCMS_OutputLvl":
                    MainWindow.SysexType1[10] = (byte)12;
                    break;
                case "PCMS_ChorusSendLvl":
                    MainWindow.SysexType1[10] = (byte)15;
                    break;
                case "PCMS_ReverbSendLvl":
                    MainWindow.SysexType1[10] = (byte)16;
                    break;
                case "PCMS_EnvMode":
                    MainWindow.SysexType1[10] = (byte)8;
                    break;
                case "PCMS_RxBender":
                    MainWindow.SysexType1[10] = (byte)18;
                    break;
                case "PCMS_RxExpression":
                    MainWindow.SysexType1[10] = (byte)19;
                    break;
                case "PCMS_RxHold-1":
                    MainWindow.SysexType1[10] = (byte)20;
                    break;
                case "PCMS_RedamperSw":
                    MainWindow.SysexType1[10] = (byte)22;
                    break;
                case "PCMS_Ctrl1Sw1":
                    MainWindow.SysexType1[10] = (byte)23;
                    break;
                case "PCMS_Ctrl1Sw2":
                    MainWindow.SysexType1[10] = (byte)24;
                    break;
                case "PCMS_Ctrl1Sw3":
                    MainWindow.SysexType1[10] = (byte)25;
                    break;
                case "PCMS_Ctrl1Sw4":
                    MainWindow.SysexType1[10] = (byte)26;
                    break;
                case "PCMS_Ctrl2Sw1":
                    MainWindow.SysexType1[10] = (byte)27;
                    break;
                case "PCMS_Ctrl2Sw2":
                    MainWindow.SysexType1[10] = (byte)28;
                    break;
                case "PCMS_Ctrl2Sw3":
                    MainWindow.SysexType1[10] = (byte)29;
                    break;
                case "PCMS_Ctrl2Sw4":
                    MainWindow.SysexType1[10] = (byte)30;
                    break;
                case "PCMS_Ctrl3Sw1":
                    MainWindow.SysexType1[10] = (byte)31;
                    break;
                case "PCMS_Ctrl3Sw2":
                    MainWindow.SysexType1[10] = (byte)32;
                    break;
                case "PCMS_Ctrl3Sw3":
                    MainWindow.SysexType1[10] = (byte)33;
                    break;
                case "PCMS_Ctrl3Sw4":
                    MainWindow.SysexType1[10] = (byte)34;
                    break;
                case "PCMS_Ctrl4Sw1":
                    MainWindow.SysexType1[10] = (byte)35;
                    break;
                case "PCMS_Ctrl4Sw2":
                    MainWindow.SysexType1[10] = (byte)36;
                    break;
                case "PCMS_Ctrl4Sw3":
                    MainWindow.SysexType1[10] = (byte)37;
                    break;
                case "PCMS_Ctrl4Sw4":
                    MainWindow.SysexType1[10] = (byte)38;
                    break;
            }
            // PCMS_PartialDelayTime already sent SysexType2, so the one-byte message is skipped.
            if (Para == "PCMS_PartialDelayTime")
                return;
            SendLongMessage(MainWindow.SysexType1);
        }

        /// <summary>
        /// LFOCurrent 0 selects the first LFO, and any other value selects the second. Para must
        /// match a case of the chosen branch, or byte 10 keeps its earlier value and the message is
        /// still sent.
        /// </summary>
        private void SendPCMSLFOParaMIDIData(
          string Para,
          int Data,
          int Part,
          int Partial,
          int LFOCurrent)
        {
            MainWindow.SysexType1[7] = checked((byte)(25 + Part / 4));
            MainWindow.SysexType1[8] = checked((byte)(32 * (Part - 4 * (Part / 4))));
            MainWindow.SysexType1[9] = checked((byte)(32 + Partial * 2));
            MainWindow.SysexType1[11] = checked((byte)Data);
            // The first LFO's addresses all run from 109 to 122 within the partial's block 32 +
            // Partial * 2.
            if (LFOCurrent == 0)
            {
                switch (Para)
                {
                    case "PCMS_LFOWaveform":
                        MainWindow.SysexType1[10] = (byte)109;
                        break;
                    case "PCMS_LFORate":
                        MainWindow.SysexType2[7] = checked((byte)(25 + Part / 4));
                        MainWindow.SysexType2[8] = checked((byte)(32 * (Part - 4 * (Part / 4))));
                        MainWindow.SysexType2[9] = checked((byte)(32 + Partial * 2));
                        MainWindow.SysexType2[10] = (byte)110;
                        // Rate is split into two 4-bit bytes, like the partial delay time; e.g.
                        // Data 37 gives 2 and 5.
                        MainWindow.SysexType2[11] = checked((byte)(Data / 16));
                        MainWindow.SysexType2[12] = checked((byte)(Data % 16));
                        SendLongMessage(MainWindow.SysexType2);
                        break;
                    case "PCMS_LFORateDetune":
                        MainWindow.SysexType1[10] = (byte)113;
                        break;
                    case "PCMS_LFOOffset":
                        MainWindow.SysexType1[10] = (byte)112;
                        break;
                    case "PCMS_LFODelayTime":
                        MainWindow.SysexType1[10] = (byte)114;
                        break;
                    case "PCMS_LFODelayTimeKF":
                        MainWindow.SysexType1[10] = (byte)115;
                        MainWindow.SysexType1[11] = checked((byte)(Data + 54));
                        break;
                    case "PCMS_LFOFadeMode":
                        MainWindow.SysexType1[10] = (byte)116;
                        break;
                    case "PCMS_LFOFadeTime":
                        MainWindow.SysexType1[10] = (byte)117;
                        break;
                    case "PCMS_LFOKeyTrigger":
                        MainWindow.SysexType1[10] = (byte)118;
                        break;
                    case "PCMS_LFOPitchDepth":
                        MainWindow.SysexType1[10] = (byte)119;
                        MainWindow.SysexType1[11] = checked((byte)(Data + 1));
                        break;
                    case "PCMS_LFOTVFDepth":
                        MainWindow.SysexType1[10] = (byte)120;
                        MainWindow.SysexType1[11] = checked((byte)(Data + 1));
                        break;
                    case "PCMS_LFOTVADepth":
                        MainWindow.SysexType1[10] = (byte)121;
                        MainWindow.SysexType1[11] = checked((byte)(Data + 1));
                        break;
                    case "PCMS_LFOPanDepth":
                        MainWindow.SysexType1[10] = (byte)122;
                        MainWindow.SysexType1[11] = checked((byte)(Data + 1));
                        break;
                }
            }
            else
            {
                // By default the second LFO uses the next block, 33 + Partial * 2, where its
                // addresses restart at 0; e.g. Partial 1 gives block 35 with pitch depth at
                // address 5. Waveform, rate detune and offset move back to the partial's own block
                // at 123, 127 and 126.
                MainWindow.SysexType1[9] = checked((byte)(33 + Partial * 2));
                switch (Para)
                {
                    case "PCMS_LFOWaveform":
                        MainWindow.SysexType1[9] = checked((byte)(32 + Partial * 2));
                        MainWindow.SysexType1[10] = (byte)123;
                        break;
                    case "PCMS_LFORate":
                        // Rate for the second LFO also stays in block 32 + Partial * 2 at address
                        // 124 and goes out in SysexType2.
                        MainWindow.SysexType2[7] = checked((byte)(25 + Part / 4));
                        MainWindow.SysexType2[8] = checked((byte)(32 * (Part - 4 * (Part / 4))));
                        MainWindow.SysexType2[9] = checked((byte)(32 + Partial * 2));
                        MainWindow.SysexType2[10] = (byte)124;
                        MainWindow.SysexType2[11] = checked((byte)(Data / 16));
                        MainWindow.SysexType2[12] = checked((byte)(Data % 16));
                        SendLongMessage(MainWindow.SysexType2);
                        break;
                    case "PCMS_LFORateDetune":
                        MainWindow.SysexType1[9] = checked((byte)(32 + Partial * 2));
                        MainWindow.SysexType1[10] = (byte)127;
                        break;
                    case "PCMS_LFOOffset":
                        MainWindow.SysexType1[9] = checked((byte)(32 + Partial * 2));
                        MainWindow.SysexType1[10] = (byte)126;
                        break;
                    case "PCMS_LFODelayTime":
                        // Addresses 0 to 8 from here on belong to the block set just before the
                        // switch, not to the partial's own block.
                        MainWindow.SysexType1[10] = (byte)0;
                        break;
                    case "PCMS_LFODelayTimeKF":
                        MainWindow.SysexType1[10] = (byte)1;
                        MainWindow.SysexType1[11] = checked((byte)(Data + 54));
                        break;
                    case "PCMS_LFOFadeMode":
                        MainWindow.SysexType1[10] = (byte)2;
                        break;
                    case "PCMS_LFOFadeTime":
                        MainWindow.SysexType1[10] = (byte)3;
                        break;
                    case "PCMS_LFOKeyTrigger":
                        MainWindow.SysexType1[10] = (byte)4;
                        break;
                    case "PCMS_LFOPitchDepth":
                        MainWindow.SysexType1[10] = (byte)5;
                        MainWindow.SysexType1[11] = checked((byte)(Data + 1));
                        break;
                    case "PCMS_LFOTVFDepth":
                        MainWindow.SysexType1[10] = (byte)6;
                        MainWindow.SysexType1[11] = checked((byte)(Data + 1));
                        break;
                    case "PCMS_LFOTVADepth":
                        MainWindow.SysexType1[10] = (byte)7;
                        MainWindow.SysexType1[11] = checked((byte)(Data + 1));
                        break;
                    case "PCMS_LFOPanDepth":
                        MainWindow.SysexType1[10] = (byte)8;
                        MainWindow.SysexType1[11] = checked((byte)(Data + 1));
                        break;
                }
            }
            // PCMS_LFORate already sent SysexType2 in either branch, so the one-byte message is
            // skipped.
            if (Para == "PCMS_LFORate")
                return;
            SendLongMessage(MainWindow.SysexType1);
        }
    }
}
