/*
 * Rebuilds the bank and wave-group pick lists so that they list only the expansions named in the
 * four VSlot entries. It raises BankComboBoxInitFlag and runs the part-tone bank setup and the
 * sixteen part-view bank setups. It then clears ten combo boxes and refills them. Each list starts
 * with one internal entry. Expansions are then appended by matching the first five characters of
 * VSlot[0] to VSlot[3] against fixed codes: ExSN1 to ExSN5 feed the SNA bank list, ExSN6 feeds the
 * SND bank list, and SRX01 to SRX12 feed all eight PCMS and PCMD wave-group lists alike.
 */
namespace Integra_7Editor
{
    public partial class MainWindow
    {
        /// <summary>
        /// バンクのコンボボックスを初期化する時、ファイルがロードされた時に使う
        /// Used when the bank's combo box is initialized, or when a file is loaded.
        /// </summary>
        private void BankComboBoxInitializeAtFileLoaded()
        {
            // The flag is raised before any setup call or list change and lowered only at the very
            // end, so it stays up for the whole rebuild rather than for one list.
            BankComboBoxInitFlag = true;
            // These seventeen setup calls, one for the part tone and one for each part view from
            // 01 to 16, all run while the flag is up and before any of the ten lists below is
            // touched.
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

            // Clearing first lets this method run again after another file load without leaving a
            // second copy of every entry in the lists.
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

            // Integra-7に対応する
            SNA_BankComboBox.Items.Add("INT: INTEGRA-7 Internal");
            // SNA and SND both start with the same internal entry, so after this method index 0 of
            // each holds the internal bank and any expansion entries begin at index 1.
            SND_BankComboBox.Items.Add("INT: INTEGRA-7 Internal");

            // XV-5080に対応する
            PCMS_WaveGroup1ComboBox.Items.Add("INT: XV-5080 Internal");
            // All four PCMS wave-group lists get the same internal entry, so their contents and
            // order start out identical.
            PCMS_WaveGroup2ComboBox.Items.Add("INT: XV-5080 Internal");
            PCMS_WaveGroup3ComboBox.Items.Add("INT: XV-5080 Internal");
            PCMS_WaveGroup4ComboBox.Items.Add("INT: XV-5080 Internal");

            // The PCMD lists receive the same entries as the PCMS lists here and in every SRX
            // block below, so all eight wave-group lists end with the same items in the same
            // order.
            PCMD_WaveGroup1ComboBox.Items.Add("INT: XV-5080 Internal");
            PCMD_WaveGroup2ComboBox.Items.Add("INT: XV-5080 Internal");
            PCMD_WaveGroup3ComboBox.Items.Add("INT: XV-5080 Internal");
            PCMD_WaveGroup4ComboBox.Items.Add("INT: XV-5080 Internal");

            // ドラム
            for (short i = 0; i < 4; i++)
            {
                // Each block scans VSlot[0] to VSlot[3] and compares only the first five
                // characters, so every slot string must be at least five characters long or
                // Substring throws. A match adds the entry once for each matching slot, so a code
                // found in two slots appears twice.
                if (VSlot[i].Substring(0, 5) == "ExSN1")
                {
                    SNA_BankComboBox.Items.Add("ExSN1: Ethnic");
                }

                // ExSN6 is tested in the same loop as ExSN1 but goes only to the SND bank list, so
                // ExSN6 is the only expansion SND can ever list.
                if (VSlot[i].Substring(0, 5) == "ExSN6")
                {
                    SND_BankComboBox.Items.Add("ExSN6: SFX");
                }

                // An SRX match adds the same text to all eight wave-group lists at once, on both
                // the PCMS and the PCMD side.
                if (VSlot[i].Substring(0, 5) == "SRX01")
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
            // 木管楽器
            for (short i = 0; i < 4; i++)
            {
                // Blocks run in code order, not slot order. For example, if slots 0 to 3 hold
                // SRX03, ExSN2, SRX01 and ExSN5, SNA ends as INT, ExSN2, ExSN5 and each wave-group
                // list ends as INT, SRX01, SRX03, because the SRX01 block runs before the SRX03
                // block.
                if (VSlot[i].Substring(0, 5) == "ExSN2")
                {
                    SNA_BankComboBox.Items.Add("ExSN2: Wood Winds");
                }

                if (VSlot[i].Substring(0, 5) == "SRX02")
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
            // セッション
            for (short i = 0; i < 4; i++)
            {
                // A slot's five-character prefix can equal only one code. Across all blocks, each
                // slot therefore adds at most one entry to SNA or SND, and at most one entry to
                // each wave-group list.
                if (VSlot[i].Substring(0, 5) == "ExSN3")
                {
                    SNA_BankComboBox.Items.Add("ExSN3: Session");
                }

                if (VSlot[i].Substring(0, 5) == "SRX03")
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
            // アコースティックギター
            for (short i = 0; i < 4; i++)
            {
                // This holds for every block. With four slots, no list can grow beyond the
                // internal entry plus four expansion entries.
                if (VSlot[i].Substring(0, 5) == "ExSN4")
                {
                    SNA_BankComboBox.Items.Add("ExSN4: A.Guitar");
                }

                if (VSlot[i].Substring(0, 5) == "SRX04")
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
            // 金管楽器
            for (short i = 0; i < 4; i++)
            {
                // ExSN5 is the last code that reaches the SNA bank list. After this block, SNA and
                // SND are complete, and the remaining blocks change only the wave-group lists.
                if (VSlot[i].Substring(0, 5) == "ExSN5")
                {
                    SNA_BankComboBox.Items.Add("ExSN5: Brass");
                }

                if (VSlot[i].Substring(0, 5) == "SRX05")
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
            // SRX06
            for (short i = 0; i < 4; i++)
            {
                // From SRX06 on there is no ExSN code in the same block, so each loop tests one
                // prefix and fills only the eight wave-group lists.
                if (VSlot[i].Substring(0, 5) == "SRX06")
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
            // SRX07
            for (short i = 0; i < 4; i++)
            {
                if (VSlot[i].Substring(0, 5) == "SRX07")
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
            // SRX08
            for (short i = 0; i < 4; i++)
            {
                if (VSlot[i].Substring(0, 5) == "SRX08")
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
            // SRX09
            for (short i = 0; i < 4; i++)
            {
                if (VSlot[i].Substring(0, 5) == "SRX09")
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
            // SRX10
            for (short i = 0; i < 4; i++)
            {
                // As in every SRX block, matching is case-sensitive and exact on five characters,
                // so a slot prefix such as srx10 or SRX1 followed by a space adds nothing.
                if (VSlot[i].Substring(0, 5) == "SRX10")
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
            // SRX11
            for (short i = 0; i < 4; i++)
            {
                if (VSlot[i].Substring(0, 5) == "SRX11")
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
            // SRX12
            for (short i = 0; i < 4; i++)
            {
                // SRX12 is the last code tested. A slot whose prefix matches none of ExSN1 to
                // ExSN6 or SRX01 to SRX12 adds nothing to any list and leaves only the internal
                // entries.
                if (VSlot[i].Substring(0, 5) == "SRX12")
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
            // The flag is lowered only after the last list change, so it covers the SRX12
            // additions as well as the setup calls at the top.
            BankComboBoxInitFlag = false;
        }
    }
}
