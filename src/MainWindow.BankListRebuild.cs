/*
 * Rebuilds the editor's bank and wave-group choice lists after the expansions in VSlot change, and
 * keeps every saved selection on the same bank by its text rather than by its position.
 * BankComboBoxInitialize works in three phases. First it reads the display text behind each stored
 * index while the lists still hold their old contents. Then it clears the lists and refills them
 * from the four VSlot entries. Finally it looks each remembered text up again and writes the new
 * position back. The part-level bank lists are rebuilt through Part_Tone_BankSetup and the sixteen
 * PertView_BankNNSetup calls, once under VSlotBkup and once under VSlot, and a saved selection
 * whose bank is no longer listed falls back to the first entry.
 */
using System;
using System.IO.Ports;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Effects;
using Microsoft.Win32;

namespace Integra_7Editor
{
    public partial class MainWindow : Window
    {

        /// <summary>
        /// Set to true at the start of BankComboBoxInitialize and back to false at its end, so it
        /// reads true while the lists are being emptied and refilled. Because it is static, every
        /// MainWindow instance shares it.
        /// </summary>
        private static bool BankComboBoxInitFlag = false;

        // ――――――――――――――――――――――――――――――――――――――――――――――――――――――――
        private void BankComboBoxInitialize()
        {
            // Raised before any list is touched, so it is already true when the Items.Clear and
            // Items.Add calls below change the lists' contents.
            BankComboBoxInitFlag = true;

            // Scratch buffers of display text, each laid out like the saved array it mirrors: b is
            // per part for SNA, and s is per part with 62 entries for SND. ps is per part with
            // four waves for PCMS, and pd is per part with 88 entries and four waves for PCMD. bp
            // is per part for the part tone bank, and sp holds the four VSlot values.
            string[] b = new string[16];
            string[,] s = new string[16, 62];
            string[,] ps = new string[16, 4];
            string[,,] pd = new string[16, 88, 4];
            string[] bp = new string[16];
            string[] sp = new string[4];

            // When FirstDataSetFlag is true, this capture phase and the remap phase further down
            // are both skipped, and the lists are only cleared and refilled.
            if (!FirstDataSetFlag)
            {
                // Turns each stored index into the text it selects in the current list, which has
                // not been cleared yet. GetItemAt throws if a stored index is not below that
                // list's item count, so the saved values must fit the lists as they stand now.
                for (int i = 0; i < 16; i++)
                {
                    b[i] = SNA_BankComboBox.Items.GetItemAt(Sav_SNA_Inst[i].InstBank).ToString();

                    for (int j = 0; j < 62; j++)
                        s[i, j] = SND_BankComboBox.Items.GetItemAt(Sav_SND_Inst[i, j].InstBank).ToString();

                    for (int l = 0; l < 4; l++)
                    {
                        // Only the WaveGroup1 lists are read. Below, the four PCMS lists and the
                        // four PCMD lists all get the same entries in the same order, so one
                        // list's positions hold for all four wave slots.
                        ps[i, l] = PCMS_WaveGroup1ComboBox.Items.GetItemAt(Sav_PCMS_Wave[i, l].WaveGroup).ToString();

                        // The PCMD array is indexed by part, then one of 88 entries, then one of
                        // four wave slots. The loop order puts the wave slot outside the entry
                        // loop, but each cell is still addressed as [part, entry, wave].
                        for (int j = 0; j < 88; j++)
                            pd[i, j, l] = PCMD_WaveGroup1ComboBox.Items.GetItemAt(Sav_PCMD_Wave_WMT[i, j, l].WaveGroup).ToString();
                    }
                }

                // Swaps in VSlotBkup and parks the current slot values in sp. The part bank lists
                // are then rebuilt for the earlier expansion layout, so each stored Tone_Bank
                // index is read against the list it was chosen from.
                for (int j = 0; j < 4; j++)
                {
                    sp[j] = VSlot[j];
                    VSlot[j] = VSlotBkup[j];
                }

                // Rebuilds the part bank lists under the backed-up slots. This must come before
                // the bp reads below, since those read from these lists.
                Part_Tone_BankSetup();
                PertView_Bank01Setup();
                PertView_Bank02Setup();
                PertView_Bank03Setup();
                PertView_Bank04Setup();
                PertView_Bank05Setup();
                PertView_Bank06Setup();
                PertView_Bank07Setup();
                PertView_Bank08Setup();
                PertView_Bank09Setup();
                PertView_Bank10Setup();
                PertView_Bank11Setup();
                PertView_Bank12Setup();
                PertView_Bank13Setup();
                PertView_Bank14Setup();
                PertView_Bank15Setup();
                PertView_Bank16Setup();
                // Each part reads from its own list, because the sixteen part lists are separate
                // controls. Part 1 is array index 0.
                bp[0] = PartView_Bank01ComboBox.Items.GetItemAt(Sav_PartPara[0].Tone_Bank).ToString();
                bp[1] = PartView_Bank02ComboBox.Items.GetItemAt(Sav_PartPara[1].Tone_Bank).ToString();
                bp[2] = PartView_Bank03ComboBox.Items.GetItemAt(Sav_PartPara[2].Tone_Bank).ToString();
                bp[3] = PartView_Bank04ComboBox.Items.GetItemAt(Sav_PartPara[3].Tone_Bank).ToString();
                bp[4] = PartView_Bank05ComboBox.Items.GetItemAt(Sav_PartPara[4].Tone_Bank).ToString();
                bp[5] = PartView_Bank06ComboBox.Items.GetItemAt(Sav_PartPara[5].Tone_Bank).ToString();
                bp[6] = PartView_Bank07ComboBox.Items.GetItemAt(Sav_PartPara[6].Tone_Bank).ToString();
                bp[7] = PartView_Bank08ComboBox.Items.GetItemAt(Sav_PartPara[7].Tone_Bank).ToString();
                bp[8] = PartView_Bank09ComboBox.Items.GetItemAt(Sav_PartPara[8].Tone_Bank).ToString();
                bp[9] = PartView_Bank10ComboBox.Items.GetItemAt(Sav_PartPara[9].Tone_Bank).ToString();
                bp[10] = PartView_Bank11ComboBox.Items.GetItemAt(Sav_PartPara[10].Tone_Bank).ToString();
                bp[11] = PartView_Bank12ComboBox.Items.GetItemAt(Sav_PartPara[11].Tone_Bank).ToString();
                bp[12] = PartView_Bank13ComboBox.Items.GetItemAt(Sav_PartPara[12].Tone_Bank).ToString();
                bp[13] = PartView_Bank14ComboBox.Items.GetItemAt(Sav_PartPara[13].Tone_Bank).ToString();
                bp[14] = PartView_Bank15ComboBox.Items.GetItemAt(Sav_PartPara[14].Tone_Bank).ToString();
                bp[15] = PartView_Bank16ComboBox.Items.GetItemAt(Sav_PartPara[15].Tone_Bank).ToString();

                // Puts the current slot values back, so everything below, including the second
                // round of Setup calls, sees the new layout.
                for (int j = 0; j < 4; j++)
                    VSlot[j] = sp[j];
            }

            // All ten lists are emptied before any entry is added, so each is rebuilt from nothing
            // rather than appended to.
            SNA_BankComboBox.Items.Clear();
            SND_BankComboBox.Items.Clear();
            PCMS_WaveGroup1ComboBox.Items.Clear();
            PCMS_WaveGroup2ComboBox.Items.Clear();
            PCMS_WaveGroup3ComboBox.Items.Clear();
            PCMS_WaveGroup4ComboBox.Items.Clear();
            PCMD_WaveGroup1ComboBox.Items.Clear();
            PCMD_WaveGroup2ComboBox.Items.Clear();
            PCMD_WaveGroup3ComboBox.Items.Clear();
            PCMD_WaveGroup4ComboBox.Items.Clear();

            // Index 0 of every list is the internal bank. That is why the fallback for a bank that
            // is no longer listed is 0: this entry exists from here on whatever VSlot holds.
            SNA_BankComboBox.Items.Add("INT: INTEGRA-7 Internal");
            SND_BankComboBox.Items.Add("INT: INTEGRA-7 Internal");
            PCMS_WaveGroup1ComboBox.Items.Add("INT: XV-5080 Internal");
            PCMS_WaveGroup2ComboBox.Items.Add("INT: XV-5080 Internal");
            PCMS_WaveGroup3ComboBox.Items.Add("INT: XV-5080 Internal");
            PCMS_WaveGroup4ComboBox.Items.Add("INT: XV-5080 Internal");
            PCMD_WaveGroup1ComboBox.Items.Add("INT: XV-5080 Internal");
            PCMD_WaveGroup2ComboBox.Items.Add("INT: XV-5080 Internal");
            PCMD_WaveGroup3ComboBox.Items.Add("INT: XV-5080 Internal");
            PCMD_WaveGroup4ComboBox.Items.Add("INT: XV-5080 Internal");

            // Each block below scans all four slots and adds its entry once for every matching
            // slot, so an expansion found in two slots shows up twice, and IndexOf below picks the
            // first copy. Only the first five characters of each VSlot entry are compared, so each
            // entry must be at least five characters long or Substring throws
            // ArgumentOutOfRangeException.
            for (int j = 0; j < 4; j++)
            {
                if (VSlot[j].Substring(0, 5) == "ExSN1")
                    SNA_BankComboBox.Items.Add("ExSN1: Ethnic");
            }

            // The SND list gets only the ExSN6 expansion after its internal entry.
            for (int j = 0; j < 4; j++)
            {
                if (VSlot[j].Substring(0, 5) == "ExSN6")
                    SND_BankComboBox.Items.Add("ExSN6: SFX");
            }

            // Each SRX block adds the same text to all eight PCMS and PCMD lists at once, which
            // keeps their positions aligned index for index.
            for (int j = 0; j < 4; j++)
            {
                if (VSlot[j].Substring(0, 5) == "SRX01")
                {
                    PCMS_WaveGroup1ComboBox.Items.Add("SRX01: Dynamic Drum Kits");
                    PCMS_WaveGroup2ComboBox.Items.Add("SRX01: Dynamic Drum Kits");
                    PCMS_WaveGroup3ComboBox.Items.Add("SRX01: Dynamic Drum Kits");
                    PCMS_WaveGroup4ComboBox.Items.Add("SRX01: Dynamic Drum Kits");
                    PCMD_WaveGroup1ComboBox.Items.Add("SRX01: Dynamic Drum Kits");
                    PCMD_WaveGroup2ComboBox.Items.Add("SRX01: Dynamic Drum Kits");
                    PCMD_WaveGroup3ComboBox.Items.Add("SRX01: Dynamic Drum Kits");
                    PCMD_WaveGroup4ComboBox.Items.Add("SRX01: Dynamic Drum Kits");
                }
            }

            // SNA and PCM blocks take turns here, but each list receives only its own family, so
            // each list ends up in number order: SNA is INT, then ExSN1 to ExSN5, and the PCM
            // lists are INT, then SRX01 to SRX12. For example, slots starting with SRX05, ExSN1
            // and SRX02, plus one that matches nothing, give PCM lists INT(0), SRX02(1), SRX05(2)
            // and an SNA list INT(0), ExSN1(1).
            for (int j = 0; j < 4; j++)
            {
                if (VSlot[j].Substring(0, 5) == "ExSN2")
                    SNA_BankComboBox.Items.Add("ExSN2: Wood Winds");
            }

            for (int j = 0; j < 4; j++)
            {
                if (VSlot[j].Substring(0, 5) == "SRX02")
                {
                    PCMS_WaveGroup1ComboBox.Items.Add("SRX02: Concert Piano");
                    PCMS_WaveGroup2ComboBox.Items.Add("SRX02: Concert Piano");
                    PCMS_WaveGroup3ComboBox.Items.Add("SRX02: Concert Piano");
                    PCMS_WaveGroup4ComboBox.Items.Add("SRX02: Concert Piano");
                    PCMD_WaveGroup1ComboBox.Items.Add("SRX02: Concert Piano");
                    PCMD_WaveGroup2ComboBox.Items.Add("SRX02: Concert Piano");
                    PCMD_WaveGroup3ComboBox.Items.Add("SRX02: Concert Piano");
                    PCMD_WaveGroup4ComboBox.Items.Add("SRX02: Concert Piano");
                }
            }

            // Comes after ExSN2, so in the SNA list ExSN3 follows any ExSN1 and ExSN2 entries.
            for (int j = 0; j < 4; j++)
            {
                if (VSlot[j].Substring(0, 5) == "ExSN3")
                    SNA_BankComboBox.Items.Add("ExSN3: Session");
            }

            for (int j = 0; j < 4; j++)
            {
                if (VSlot[j].Substring(0, 5) == "SRX03")
                {
                    PCMS_WaveGroup1ComboBox.Items.Add("SRX03: Studio SRX");
                    PCMS_WaveGroup2ComboBox.Items.Add("SRX03: Studio SRX");
                    PCMS_WaveGroup3ComboBox.Items.Add("SRX03: Studio SRX");
                    PCMS_WaveGroup4ComboBox.Items.Add("SRX03: Studio SRX");
                    PCMD_WaveGroup1ComboBox.Items.Add("SRX03: Studio SRX");
                    PCMD_WaveGroup2ComboBox.Items.Add("SRX03: Studio SRX");
                    PCMD_WaveGroup3ComboBox.Items.Add("SRX03: Studio SRX");
                    PCMD_WaveGroup4ComboBox.Items.Add("SRX03: Studio SRX");
                }
            }

            for (int j = 0; j < 4; j++)
            {
                if (VSlot[j].Substring(0, 5) == "ExSN4")
                    SNA_BankComboBox.Items.Add("ExSN4: A.Guitar");
            }

            for (int j = 0; j < 4; j++)
            {
                if (VSlot[j].Substring(0, 5) == "SRX04")
                {
                    PCMS_WaveGroup1ComboBox.Items.Add("SRX04: Symphonique Strings");
                    PCMS_WaveGroup2ComboBox.Items.Add("SRX04: Symphonique Strings");
                    PCMS_WaveGroup3ComboBox.Items.Add("SRX04: Symphonique Strings");
                    PCMS_WaveGroup4ComboBox.Items.Add("SRX04: Symphonique Strings");
                    PCMD_WaveGroup1ComboBox.Items.Add("SRX04: Symphonique Strings");
                    PCMD_WaveGroup2ComboBox.Items.Add("SRX04: Symphonique Strings");
                    PCMD_WaveGroup3ComboBox.Items.Add("SRX04: Symphonique Strings");
                    PCMD_WaveGroup4ComboBox.Items.Add("SRX04: Symphonique Strings");
                }
            }

            // ExSN5 is the last block that extends the SNA list.
            for (int j = 0; j < 4; j++)
            {
                if (VSlot[j].Substring(0, 5) == "ExSN5")
                    SNA_BankComboBox.Items.Add("ExSN5: Brass");
            }

            for (int j = 0; j < 4; j++)
            {
                if (VSlot[j].Substring(0, 5) == "SRX05")
                {
                    PCMS_WaveGroup1ComboBox.Items.Add("SRX05: Supreme Dance");
                    PCMS_WaveGroup2ComboBox.Items.Add("SRX05: Supreme Dance");
                    PCMS_WaveGroup3ComboBox.Items.Add("SRX05: Supreme Dance");
                    PCMS_WaveGroup4ComboBox.Items.Add("SRX05: Supreme Dance");
                    PCMD_WaveGroup1ComboBox.Items.Add("SRX05: Supreme Dance");
                    PCMD_WaveGroup2ComboBox.Items.Add("SRX05: Supreme Dance");
                    PCMD_WaveGroup3ComboBox.Items.Add("SRX05: Supreme Dance");
                    PCMD_WaveGroup4ComboBox.Items.Add("SRX05: Supreme Dance");
                }
            }

            // From SRX06 onward, only the eight PCM lists are extended.
            for (int j = 0; j < 4; j++)
            {
                if (VSlot[j].Substring(0, 5) == "SRX06")
                {
                    PCMS_WaveGroup1ComboBox.Items.Add("SRX06: Complete Orchestra");
                    PCMS_WaveGroup2ComboBox.Items.Add("SRX06: Complete Orchestra");
                    PCMS_WaveGroup3ComboBox.Items.Add("SRX06: Complete Orchestra");
                    PCMS_WaveGroup4ComboBox.Items.Add("SRX06: Complete Orchestra");
                    PCMD_WaveGroup1ComboBox.Items.Add("SRX06: Complete Orchestra");
                    PCMD_WaveGroup2ComboBox.Items.Add("SRX06: Complete Orchestra");
                    PCMD_WaveGroup3ComboBox.Items.Add("SRX06: Complete Orchestra");
                    PCMD_WaveGroup4ComboBox.Items.Add("SRX06: Complete Orchestra");
                }
            }

            for (int j = 0; j < 4; j++)
            {
                if (VSlot[j].Substring(0, 5) == "SRX07")
                {
                    PCMS_WaveGroup1ComboBox.Items.Add("SRX07: Ultimate Keys");
                    PCMS_WaveGroup2ComboBox.Items.Add("SRX07: Ultimate Keys");
                    PCMS_WaveGroup3ComboBox.Items.Add("SRX07: Ultimate Keys");
                    PCMS_WaveGroup4ComboBox.Items.Add("SRX07: Ultimate Keys");
                    PCMD_WaveGroup1ComboBox.Items.Add("SRX07: Ultimate Keys");
                    PCMD_WaveGroup2ComboBox.Items.Add("SRX07: Ultimate Keys");
                    PCMD_WaveGroup3ComboBox.Items.Add("SRX07: Ultimate Keys");
                    PCMD_WaveGroup4ComboBox.Items.Add("SRX07: Ultimate Keys");
                }
            }

            for (int j = 0; j < 4; j++)
            {
                if (VSlot[j].Substring(0, 5) == "SRX08")
                {
                    PCMS_WaveGroup1ComboBox.Items.Add("SRX08: Platinum Trax");
                    PCMS_WaveGroup2ComboBox.Items.Add("SRX08: Platinum Trax");
                    PCMS_WaveGroup3ComboBox.Items.Add("SRX08: Platinum Trax");
                    PCMS_WaveGroup4ComboBox.Items.Add("SRX08: Platinum Trax");
                    PCMD_WaveGroup1ComboBox.Items.Add("SRX08: Platinum Trax");
                    PCMD_WaveGroup2ComboBox.Items.Add("SRX08: Platinum Trax");
                    PCMD_WaveGroup3ComboBox.Items.Add("SRX08: Platinum Trax");
                    PCMD_WaveGroup4ComboBox.Items.Add("SRX08: Platinum Trax");
                }
            }

            // Same pattern: one entry in each of the eight PCM lists per slot that starts with
            // SRX09.
            for (int j = 0; j < 4; j++)
            {
                if (VSlot[j].Substring(0, 5) == "SRX09")
                {
                    PCMS_WaveGroup1ComboBox.Items.Add("SRX09: World Collection");
                    PCMS_WaveGroup2ComboBox.Items.Add("SRX09: World Collection");
                    PCMS_WaveGroup3ComboBox.Items.Add("SRX09: World Collection");
                    PCMS_WaveGroup4ComboBox.Items.Add("SRX09: World Collection");
                    PCMD_WaveGroup1ComboBox.Items.Add("SRX09: World Collection");
                    PCMD_WaveGroup2ComboBox.Items.Add("SRX09: World Collection");
                    PCMD_WaveGroup3ComboBox.Items.Add("SRX09: World Collection");
                    PCMD_WaveGroup4ComboBox.Items.Add("SRX09: World Collection");
                }
            }

            for (int j = 0; j < 4; j++)
            {
                if (VSlot[j].Substring(0, 5) == "SRX10")
                {
                    PCMS_WaveGroup1ComboBox.Items.Add("SRX10: Big Brass Ensemble");
                    PCMS_WaveGroup2ComboBox.Items.Add("SRX10: Big Brass Ensemble");
                    PCMS_WaveGroup3ComboBox.Items.Add("SRX10: Big Brass Ensemble");
                    PCMS_WaveGroup4ComboBox.Items.Add("SRX10: Big Brass Ensemble");
                    PCMD_WaveGroup1ComboBox.Items.Add("SRX10: Big Brass Ensemble");
                    PCMD_WaveGroup2ComboBox.Items.Add("SRX10: Big Brass Ensemble");
                    PCMD_WaveGroup3ComboBox.Items.Add("SRX10: Big Brass Ensemble");
                    PCMD_WaveGroup4ComboBox.Items.Add("SRX10: Big Brass Ensemble");
                }
            }

            for (int j = 0; j < 4; j++)
            {
                if (VSlot[j].Substring(0, 5) == "SRX11")
                {
                    PCMS_WaveGroup1ComboBox.Items.Add("SRX11: Complete Piano");
                    PCMS_WaveGroup2ComboBox.Items.Add("SRX11: Complete Piano");
                    PCMS_WaveGroup3ComboBox.Items.Add("SRX11: Complete Piano");
                    PCMS_WaveGroup4ComboBox.Items.Add("SRX11: Complete Piano");
                    PCMD_WaveGroup1ComboBox.Items.Add("SRX11: Complete Piano");
                    PCMD_WaveGroup2ComboBox.Items.Add("SRX11: Complete Piano");
                    PCMD_WaveGroup3ComboBox.Items.Add("SRX11: Complete Piano");
                    PCMD_WaveGroup4ComboBox.Items.Add("SRX11: Complete Piano");
                }
            }

            // SRX12 is the last check. A slot whose first five characters match none of these
            // blocks adds nothing to any list.
            for (int j = 0; j < 4; j++)
            {
                if (VSlot[j].Substring(0, 5) == "SRX12")
                {
                    PCMS_WaveGroup1ComboBox.Items.Add("SRX12: Classic EPs");
                    PCMS_WaveGroup2ComboBox.Items.Add("SRX12: Classic EPs");
                    PCMS_WaveGroup3ComboBox.Items.Add("SRX12: Classic EPs");
                    PCMS_WaveGroup4ComboBox.Items.Add("SRX12: Classic EPs");
                    PCMD_WaveGroup1ComboBox.Items.Add("SRX12: Classic EPs");
                    PCMD_WaveGroup2ComboBox.Items.Add("SRX12: Classic EPs");
                    PCMD_WaveGroup3ComboBox.Items.Add("SRX12: Classic EPs");
                    PCMD_WaveGroup4ComboBox.Items.Add("SRX12: Classic EPs");
                }
            }

            // Remap phase: each remembered text is looked up in the rebuilt list, and its new
            // position is written back into the saved arrays.
            if (!FirstDataSetFlag)
            {
                // Reused for every lookup. IndexOf returns -1 when the text is not in the list.
                int ind = 0;

                for (int i = 0; i < 16; i++)
                {
                    // Example: if b[i] was captured as "ExSN3: Session" at index 1 while only
                    // ExSN3 was installed, and the new slots hold ExSN1 and ExSN3, IndexOf returns
                    // 2 and InstBank becomes 2. The byte cast holds, since these lists stay well
                    // below 256 entries.
                    ind = SNA_BankComboBox.Items.IndexOf(b[i]);
                    if (ind != -1)
                        Sav_SNA_Inst[i].InstBank = (byte)ind;
                    else
                    {
                        // The bank is no longer listed, so this part falls back to the internal
                        // bank at index 0. Inst is zeroed along with it, so the pair does not keep
                        // a number picked within another bank.
                        Sav_SNA_Inst[i].InstBank = 0;
                        Sav_SNA_Inst[i].Inst = 0;
                    }

                    for (int j = 0; j < 62; j++)
                    {
                        // Same lookup for each of the 62 SND entries of this part.
                        ind = SND_BankComboBox.Items.IndexOf(s[i, j]);
                        if (ind != -1)
                            Sav_SND_Inst[i, j].InstBank = (byte)ind;
                        else
                        {
                            // The same fallback as SNA: bank 0 and Inst 0 together.
                            Sav_SND_Inst[i, j].InstBank = 0;
                            Sav_SND_Inst[i, j].Inst = 0;
                        }
                    }

                    for (int l = 0; l < 4; l++)
                    {
                        // Looked up in WaveGroup1 only, matching the capture above. Its positions
                        // equal those of the other three PCMS lists.
                        ind = PCMS_WaveGroup1ComboBox.Items.IndexOf(ps[i, l]);
                        if (ind != -1)
                            Sav_PCMS_Wave[i, l].WaveGroup = (byte)ind;
                        else
                        {
                            // The group falls back to the internal entry, and both the left and
                            // right wave numbers reset with it.
                            Sav_PCMS_Wave[i, l].WaveGroup = 0;
                            Sav_PCMS_Wave[i, l].WaveNumL = 0;
                            Sav_PCMS_Wave[i, l].WaveNumR = 0;
                        }

                        for (int j = 0; j < 88; j++)
                        {
                            // Looked up in PCMD_WaveGroup1ComboBox, whose order matches the other
                            // PCMD lists and the PCMS lists.
                            ind = PCMD_WaveGroup1ComboBox.Items.IndexOf(pd[i, j, l]);
                            if (ind != -1)
                                Sav_PCMD_Wave_WMT[i, j, l].WaveGroup = (byte)ind;
                            else
                            {
                                // The same three-field reset as PCMS when the group's text is no
                                // longer listed.
                                Sav_PCMD_Wave_WMT[i, j, l].WaveGroup = 0;
                                Sav_PCMD_Wave_WMT[i, j, l].WaveNumL = 0;
                                Sav_PCMD_Wave_WMT[i, j, l].WaveNumR = 0;
                            }
                        }
                    }
                }

                // Second rebuild of the part bank lists, this time under the new VSlot, so the bp
                // texts captured earlier are matched against the new list contents.
                Part_Tone_BankSetup();
                PertView_Bank01Setup();
                PertView_Bank02Setup();
                PertView_Bank03Setup();
                PertView_Bank04Setup();
                PertView_Bank05Setup();
                PertView_Bank06Setup();
                PertView_Bank07Setup();
                PertView_Bank08Setup();
                PertView_Bank09Setup();
                PertView_Bank10Setup();
                PertView_Bank11Setup();
                PertView_Bank12Setup();
                PertView_Bank13Setup();
                PertView_Bank14Setup();
                PertView_Bank15Setup();
                PertView_Bank16Setup();
                // Same rule as the instrument banks: keep the position of the same text, or fall
                // back to bank 0 with Tone_Tone zeroed. The sixteen blocks differ only in the
                // control and the part index.
                ind = PartView_Bank01ComboBox.Items.IndexOf(bp[0]);
                if (ind != -1)
                    Sav_PartPara[0].Tone_Bank = (byte)ind;
                else
                {
                    // Fallback for part 1: the bank is no longer in its rebuilt list.
                    Sav_PartPara[0].Tone_Bank = 0;
                    Sav_PartPara[0].Tone_Tone = 0;
                }
                ind = PartView_Bank02ComboBox.Items.IndexOf(bp[1]);
                if (ind != -1)
                    Sav_PartPara[1].Tone_Bank = (byte)ind;
                else
                {
                    Sav_PartPara[1].Tone_Bank = 0;
                    Sav_PartPara[1].Tone_Tone = 0;
                }
                ind = PartView_Bank03ComboBox.Items.IndexOf(bp[2]);
                if (ind != -1)
                    Sav_PartPara[2].Tone_Bank = (byte)ind;
                else
                {
                    Sav_PartPara[2].Tone_Bank = 0;
                    Sav_PartPara[2].Tone_Tone = 0;
                }
                ind = PartView_Bank04ComboBox.Items.IndexOf(bp[3]);
                if (ind != -1)
                    Sav_PartPara[3].Tone_Bank = (byte)ind;
                else
                {
                    Sav_PartPara[3].Tone_Bank = 0;
                    Sav_PartPara[3].Tone_Tone = 0;
                }
                ind = PartView_Bank05ComboBox.Items.IndexOf(bp[4]);
                if (ind != -1)
                    Sav_PartPara[4].Tone_Bank = (byte)ind;
                else
                {
                    Sav_PartPara[4].Tone_Bank = 0;
                    Sav_PartPara[4].Tone_Tone = 0;
                }
                ind = PartView_Bank06ComboBox.Items.IndexOf(bp[5]);
                if (ind != -1)
                    Sav_PartPara[5].Tone_Bank = (byte)ind;
                else
                {
                    Sav_PartPara[5].Tone_Bank = 0;
                    Sav_PartPara[5].Tone_Tone = 0;
                }
                ind = PartView_Bank07ComboBox.Items.IndexOf(bp[6]);
                if (ind != -1)
                    Sav_PartPara[6].Tone_Bank = (byte)ind;
                else
                {
                    Sav_PartPara[6].Tone_Bank = 0;
                    Sav_PartPara[6].Tone_Tone = 0;
                }
                ind = PartView_Bank08ComboBox.Items.IndexOf(bp[7]);
                if (ind != -1)
                    Sav_PartPara[7].Tone_Bank = (byte)ind;
                else
                {
                    Sav_PartPara[7].Tone_Bank = 0;
                    Sav_PartPara[7].Tone_Tone = 0;
                }
                // Part 9 reads from its own list, which may differ from the others' lists
                // depending on what its Setup call filled in.
                ind = PartView_Bank09ComboBox.Items.IndexOf(bp[8]);
                if (ind != -1)
                    Sav_PartPara[8].Tone_Bank = (byte)ind;
                else
                {
                    Sav_PartPara[8].Tone_Bank = 0;
                    Sav_PartPara[8].Tone_Tone = 0;
                }
                ind = PartView_Bank10ComboBox.Items.IndexOf(bp[9]);
                if (ind != -1)
                    Sav_PartPara[9].Tone_Bank = (byte)ind;
                else
                {
                    Sav_PartPara[9].Tone_Bank = 0;
                    Sav_PartPara[9].Tone_Tone = 0;
                }
                ind = PartView_Bank11ComboBox.Items.IndexOf(bp[10]);
                if (ind != -1)
                    Sav_PartPara[10].Tone_Bank = (byte)ind;
                else
                {
                    Sav_PartPara[10].Tone_Bank = 0;
                    Sav_PartPara[10].Tone_Tone = 0;
                }
                ind = PartView_Bank12ComboBox.Items.IndexOf(bp[11]);
                if (ind != -1)
                    Sav_PartPara[11].Tone_Bank = (byte)ind;
                else
                {
                    Sav_PartPara[11].Tone_Bank = 0;
                    Sav_PartPara[11].Tone_Tone = 0;
                }
                ind = PartView_Bank13ComboBox.Items.IndexOf(bp[12]);
                if (ind != -1)
                    Sav_PartPara[12].Tone_Bank = (byte)ind;
                else
                {
                    Sav_PartPara[12].Tone_Bank = 0;
                    Sav_PartPara[12].Tone_Tone = 0;
                }
                ind = PartView_Bank14ComboBox.Items.IndexOf(bp[13]);
                if (ind != -1)
                    Sav_PartPara[13].Tone_Bank = (byte)ind;
                else
                {
                    Sav_PartPara[13].Tone_Bank = 0;
                    Sav_PartPara[13].Tone_Tone = 0;
                }
                ind = PartView_Bank15ComboBox.Items.IndexOf(bp[14]);
                if (ind != -1)
                    Sav_PartPara[14].Tone_Bank = (byte)ind;
                else
                {
                    Sav_PartPara[14].Tone_Bank = 0;
                    Sav_PartPara[14].Tone_Tone = 0;
                }
                // Part 16 is the last remap, and it uses array index 15.
                ind = PartView_Bank16ComboBox.Items.IndexOf(bp[15]);
                if (ind != -1)
                    Sav_PartPara[15].Tone_Bank = (byte)ind;
                else
                {
                    Sav_PartPara[15].Tone_Bank = 0;
                    Sav_PartPara[15].Tone_Tone = 0;
                }
            }

            // Lowered only after the remap and the second round of Setup calls, so the flag stays
            // up through every list change in the method.
            BankComboBoxInitFlag = false;
        }
        // ――――――――――――――――――――――――――――――――――――――――――――――――――――――――
    }
}
