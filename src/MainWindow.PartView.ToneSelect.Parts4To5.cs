/*
 * Handles tone selection for two parts of the part view: the "04" controls work on Sav_PartPara[3]
 * and the "05" controls on Sav_PartPara[4]. A bank change for the first part refills its tone list
 * from PresetToneTable or UserToneTable, picked by the tone type index and the bank name. It then
 * reselects the saved tone, and that selection stores the tone index and sends ProgChange. For the
 * second part, a type change stores the type, rebuilds the bank list from VSlot, picks Preset or
 * User and sends ProgChange. The shared flags SetFlag, ParaDataSetFlag, BankComboBoxInitFlag and
 * ToneTypeSetFlag keep the handlers from reacting to changes made by other code.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Integra_7Editor {
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window {


        /// <summary>
        /// Rebuilds the tone list for the "04" part whenever its bank changes, then restores the
        /// saved tone. It works in two phases: the list is refilled only if SetFlag was clear on
        /// entry, and the tone is reselected only if BankComboBoxInitFlag is clear, so either phase
        /// can run without the other.
        /// </summary>
        private void PartView_Bank04ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e) {
            // SetFlag is raised before the list is cleared, so the tone combo's own
            // SelectionChanged handler ignores the clear and the adds and does not overwrite
            // Tone_Tone or send a program change while the list is half built.
            if (SetFlag == false) {
                SetFlag = true;
                // The bank is stored only for user changes; while ParaDataSetFlag is set, the
                // combo is being driven from stored data and Tone_Bank already holds the value.
                // The value saved is the list position, so what it means depends on which banks
                // the list holds at that moment.
                if (ParaDataSetFlag == false) {
                    Sav_PartPara[3].Tone_Bank = (byte)PartView_Bank04ComboBox.SelectedIndex;
                }

                // The list must be emptied first; each branch below only appends, so skipping this
                // would put the new bank's tones after the old ones.
                PartView_ToneNum04ComboBox.Items.Clear();

                // The outer switch picks by tone type index and the inner switch by the bank's
                // display text. A type and bank pair with no matching case adds nothing and leaves
                // the tone list empty.
                switch (PartView_Type04ComboBox.SelectedIndex) {
                    case 0:
                        // Bank names are compared as exact strings, so the text here must match
                        // what the bank list shows character for character, or the default branch
                        // leaves the list empty.
                        switch (PartView_Bank04ComboBox.SelectedValue.ToString()) {
                            case "Preset":
                                for (int i = 0; i < PresetToneTable[0].Count(); i++) {
                                    PartView_ToneNum04ComboBox.Items.Add(PresetToneTable[0][i]);
                                }
                                break;
                            case "User":
                                // UserToneTable is indexed one above the type index (type 0 uses
                                // entry 1, type 4 uses entry 5), while Preset for type 0 uses
                                // PresetToneTable entry 0.
                                for (int i = 0; i < UserToneTable[1].Count(); i++) {
                                    PartView_ToneNum04ComboBox.Items.Add(UserToneTable[1][i]);
                                }
                                break;
                            // The ExSN1 to ExSN5 banks exist only under type 0 and map to
                            // PresetToneTable entries 7 to 11 in order; ExSN6 appears only under
                            // type 2.
                            case "ExSN1: Ethnic":
                                for (int i = 0; i < PresetToneTable[7].Count(); i++) {
                                    PartView_ToneNum04ComboBox.Items.Add(PresetToneTable[7][i]);
                                }
                                break;
                            case "ExSN2: Wood Winds":
                                for (int i = 0; i < PresetToneTable[8].Count(); i++) {
                                    PartView_ToneNum04ComboBox.Items.Add(PresetToneTable[8][i]);
                                }
                                break;
                            case "ExSN3: Session":
                                for (int i = 0; i < PresetToneTable[9].Count(); i++) {
                                    PartView_ToneNum04ComboBox.Items.Add(PresetToneTable[9][i]);
                                }
                                break;
                            case "ExSN4: A.Guitar":
                                for (int i = 0; i < PresetToneTable[10].Count(); i++) {
                                    PartView_ToneNum04ComboBox.Items.Add(PresetToneTable[10][i]);
                                }
                                break;
                            case "ExSN5: Brass":
                                for (int i = 0; i < PresetToneTable[11].Count(); i++) {
                                    PartView_ToneNum04ComboBox.Items.Add(PresetToneTable[11][i]);
                                }
                                break;
                            default:
                                break;
                        }
                        break;
                    case 1:
                        switch (PartView_Bank04ComboBox.SelectedValue.ToString()) {
                            case "Preset":
                                for (int i = 0; i < PresetToneTable[1].Count(); i++) {
                                    PartView_ToneNum04ComboBox.Items.Add(PresetToneTable[1][i]);
                                }
                                break;
                            case "User":
                                for (int i = 0; i < UserToneTable[2].Count(); i++) {
                                    PartView_ToneNum04ComboBox.Items.Add(UserToneTable[2][i]);
                                }
                                break;
                            default:
                                break;
                        }
                        break;
                    case 2:
                        switch (PartView_Bank04ComboBox.SelectedValue.ToString()) {
                            case "Preset":
                                for (int i = 0; i < PresetToneTable[2].Count(); i++) {
                                    PartView_ToneNum04ComboBox.Items.Add(PresetToneTable[2][i]);
                                }
                                break;
                            case "User":
                                for (int i = 0; i < UserToneTable[3].Count(); i++) {
                                    PartView_ToneNum04ComboBox.Items.Add(UserToneTable[3][i]);
                                }
                                break;
                            case "ExSN6: SFX":
                                for (int i = 0; i < PresetToneTable[12].Count(); i++) {
                                    PartView_ToneNum04ComboBox.Items.Add(PresetToneTable[12][i]);
                                }
                                break;
                            default:
                                break;
                        }
                        break;
                    case 3:
                        switch (PartView_Bank04ComboBox.SelectedValue.ToString()) {
                            case "Preset":
                                for (int i = 0; i < PresetToneTable[3].Count(); i++) {
                                    PartView_ToneNum04ComboBox.Items.Add(PresetToneTable[3][i]);
                                }
                                break;
                            case "User":
                                for (int i = 0; i < UserToneTable[4].Count(); i++) {
                                    PartView_ToneNum04ComboBox.Items.Add(UserToneTable[4][i]);
                                }
                                break;
                            // Types 3 and 4 both have GM2 and SRX banks but read different table
                            // entries: GM2 is entry 5 for type 3 and 6 for type 4, and SRX01 is 13
                            // and 14.
                            case "GM2":
                                for (int i = 0; i < PresetToneTable[5].Count(); i++) {
                                    PartView_ToneNum04ComboBox.Items.Add(PresetToneTable[5][i]);
                                }
                                break;
                            // Under type 3 every SRX bank from SRX01 to SRX12 plus ExPCM is
                            // listed, reading PresetToneTable entries 13 to 32; the entries
                            // skipped here are the type 4 versions.
                            case "SRX01: Dynamic Drum Kits":
                                for (int i = 0; i < PresetToneTable[13].Count(); i++) {
                                    PartView_ToneNum04ComboBox.Items.Add(PresetToneTable[13][i]);
                                }
                                break;
                            case "SRX02: Concert Piano":
                                for (int i = 0; i < PresetToneTable[15].Count(); i++) {
                                    PartView_ToneNum04ComboBox.Items.Add(PresetToneTable[15][i]);
                                }
                                break;
                            case "SRX03: Studio SRX":
                                for (int i = 0; i < PresetToneTable[16].Count(); i++) {
                                    PartView_ToneNum04ComboBox.Items.Add(PresetToneTable[16][i]);
                                }
                                break;
                            case "SRX04: Symphonique Strings":
                                for (int i = 0; i < PresetToneTable[18].Count(); i++) {
                                    PartView_ToneNum04ComboBox.Items.Add(PresetToneTable[18][i]);
                                }
                                break;
                            case "SRX05: Supreme Dance":
                                for (int i = 0; i < PresetToneTable[19].Count(); i++) {
                                    PartView_ToneNum04ComboBox.Items.Add(PresetToneTable[19][i]);
                                }
                                break;
                            case "SRX06: Complete Orchestra":
                                for (int i = 0; i < PresetToneTable[21].Count(); i++) {
                                    PartView_ToneNum04ComboBox.Items.Add(PresetToneTable[21][i]);
                                }
                                break;
                            case "SRX07: Ultimate Keys":
                                for (int i = 0; i < PresetToneTable[23].Count(); i++) {
                                    PartView_ToneNum04ComboBox.Items.Add(PresetToneTable[23][i]);
                                }
                                break;
                            case "SRX08: Platinum Trax":
                                for (int i = 0; i < PresetToneTable[25].Count(); i++) {
                                    PartView_ToneNum04ComboBox.Items.Add(PresetToneTable[25][i]);
                                }
                                break;
                            case "SRX09: World Collection":
                                for (int i = 0; i < PresetToneTable[27].Count(); i++) {
                                    PartView_ToneNum04ComboBox.Items.Add(PresetToneTable[27][i]);
                                }
                                break;
                            case "SRX10: Big Brass Ensemble":
                                for (int i = 0; i < PresetToneTable[29].Count(); i++) {
                                    PartView_ToneNum04ComboBox.Items.Add(PresetToneTable[29][i]);
                                }
                                break;
                            case "SRX11: Complete Piano":
                                for (int i = 0; i < PresetToneTable[30].Count(); i++) {
                                    PartView_ToneNum04ComboBox.Items.Add(PresetToneTable[30][i]);
                                }
                                break;
                            case "SRX12: Classic EPs":
                                for (int i = 0; i < PresetToneTable[31].Count(); i++) {
                                    PartView_ToneNum04ComboBox.Items.Add(PresetToneTable[31][i]);
                                }
                                break;
                            case "ExPCM: HQ GM2+HQ PCM":
                                for (int i = 0; i < PresetToneTable[32].Count(); i++) {
                                    PartView_ToneNum04ComboBox.Items.Add(PresetToneTable[32][i]);
                                }
                                break;
                            default:
                                break;
                        }
                        break;
                    // Type 4 lists fewer expansion banks than type 3: SRX02, SRX04, SRX10, SRX11
                    // and SRX12 have no case here. This matches the Tone_Type == 3 tests in
                    // PertView_Bank05Setup.
                    case 4:
                        switch (PartView_Bank04ComboBox.SelectedValue.ToString()) {
                            case "Preset":
                                for (int i = 0; i < PresetToneTable[4].Count(); i++) {
                                    PartView_ToneNum04ComboBox.Items.Add(PresetToneTable[4][i]);
                                }
                                break;
                            case "User":
                                for (int i = 0; i < UserToneTable[5].Count(); i++) {
                                    PartView_ToneNum04ComboBox.Items.Add(UserToneTable[5][i]);
                                }
                                break;
                            case "GM2":
                                for (int i = 0; i < PresetToneTable[6].Count(); i++) {
                                    PartView_ToneNum04ComboBox.Items.Add(PresetToneTable[6][i]);
                                }
                                break;
                            // Each type 4 expansion bank reads the table entry right after its
                            // type 3 counterpart, for example SRX06 reads entry 22 where type 3
                            // reads 21.
                            case "SRX01: Dynamic Drum Kits":
                                for (int i = 0; i < PresetToneTable[14].Count(); i++) {
                                    PartView_ToneNum04ComboBox.Items.Add(PresetToneTable[14][i]);
                                }
                                break;
                            case "SRX03: Studio SRX":
                                for (int i = 0; i < PresetToneTable[17].Count(); i++) {
                                    PartView_ToneNum04ComboBox.Items.Add(PresetToneTable[17][i]);
                                }
                                break;
                            case "SRX05: Supreme Dance":
                                for (int i = 0; i < PresetToneTable[20].Count(); i++) {
                                    PartView_ToneNum04ComboBox.Items.Add(PresetToneTable[20][i]);
                                }
                                break;
                            case "SRX06: Complete Orchestra":
                                for (int i = 0; i < PresetToneTable[22].Count(); i++) {
                                    PartView_ToneNum04ComboBox.Items.Add(PresetToneTable[22][i]);
                                }
                                break;
                            case "SRX07: Ultimate Keys":
                                for (int i = 0; i < PresetToneTable[24].Count(); i++) {
                                    PartView_ToneNum04ComboBox.Items.Add(PresetToneTable[24][i]);
                                }
                                break;
                            case "SRX08: Platinum Trax":
                                for (int i = 0; i < PresetToneTable[26].Count(); i++) {
                                    PartView_ToneNum04ComboBox.Items.Add(PresetToneTable[26][i]);
                                }
                                break;
                            case "SRX09: World Collection":
                                for (int i = 0; i < PresetToneTable[28].Count(); i++) {
                                    PartView_ToneNum04ComboBox.Items.Add(PresetToneTable[28][i]);
                                }
                                break;
                            case "ExPCM: HQ GM2+HQ PCM":
                                for (int i = 0; i < PresetToneTable[33].Count(); i++) {
                                    PartView_ToneNum04ComboBox.Items.Add(PresetToneTable[33][i]);
                                }
                                break;
                            default:
                                break;
                        }
                        break;
                    // A type index outside 0 to 4, including -1 when no type is selected, fills
                    // nothing.
                    default:
                        break;
                }
            }

            // SetFlag is released only here, so when BankComboBoxInitFlag is set it stays raised
            // after this handler returns, and the tone combo keeps ignoring changes until other
            // code clears it.
            if (BankComboBoxInitFlag == false) {
                SetFlag = false;

                // Clamps the saved tone to the last entry of the new list. For example, Tone_Tone
                // 300 with 256 tones selects index 255, and an empty list gives Count - 1 = -1,
                // which clears the selection.
                if (Sav_PartPara[3].Tone_Tone > PartView_ToneNum04ComboBox.Items.Count - 1) {
                    PartView_ToneNum04ComboBox.SelectedIndex = PartView_ToneNum04ComboBox.Items.Count - 1;
                } else {
                    PartView_ToneNum04ComboBox.SelectedIndex = Sav_PartPara[3].Tone_Tone;
                }

                // The voice editor tabs are refreshed only when this part is the studio set's
                // selected part, since they show the selected part's tone.
                if (Sav_StudioSetPara.SelectedPart == 3) {
                    VoiceEditorTabEnable();
                }
            }
        }

        /// <summary>
        /// Stores the chosen tone for the "04" part and sends it to the instrument, but only for
        /// changes that do not come from list rebuilding (SetFlag) or from loading stored data
        /// (ParaDataSetFlag).
        /// </summary>
        private void PartView_ToneNum04ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e) {
            // Because the bank handler clears SetFlag before setting SelectedIndex, its
            // reselection passes this check and sends a program change unless ParaDataSetFlag is
            // set.
            if (SetFlag == false && ParaDataSetFlag == false) {
                Sav_PartPara[3].Tone_Tone = (short)PartView_ToneNum04ComboBox.SelectedIndex;

                // ProgChange gets the type index, the bank's display text, the tone index and the
                // zero-based part index 3, so the bank is identified by name rather than by list
                // position.
                ProgChange(PartView_Type04ComboBox.SelectedIndex, PartView_Bank04ComboBox.SelectedValue.ToString(), PartView_ToneNum04ComboBox.SelectedIndex, 3);
            }
        }
        // ============================================================================

        private void PertView_Bank05Setup() {
            // Rebuilds the "05" bank list from the part's tone type and the four VSlot entries.
            // SetFlag is held for the whole rebuild so that handlers checking it skip the
            // intermediate selection changes caused by Clear and Add.
            SetFlag = true;

            // The list is rebuilt from scratch each time, so any earlier selection is lost and the
            // caller must set SelectedIndex afterwards.
            PartView_Bank05ComboBox.Items.Clear();
            PartView_Bank05ComboBox.Items.Add("Preset");
            PartView_Bank05ComboBox.Items.Add("User");
            // GM2 is offered only for types above 2, which match the two types that have GM2 cases
            // in the "04" tone switch.
            if (Sav_PartPara[4].Tone_Type > 2) {
                PartView_Bank05ComboBox.Items.Add("GM2");
            }

            // Each VSlot entry is matched by its first five characters, so every entry must be at
            // least five characters long or Substring throws. Slots are then grouped by bank kind,
            // one loop per group, so banks come out in a fixed order no matter which slot holds
            // them.
            for (int i = 0; i <= 3; i++) {
                // Each loop scans all four slots, so a bank name held in two slots is added twice.
                if (VSlot[i].Substring(0, 5) == "ExSN1" && Sav_PartPara[4].Tone_Type == 0) {
                    PartView_Bank05ComboBox.Items.Add(VSlot[i]);
                }
                if (VSlot[i].Substring(0, 5) == "ExSN6" && Sav_PartPara[4].Tone_Type == 2) {
                    PartView_Bank05ComboBox.Items.Add(VSlot[i]);
                }
                if (VSlot[i].Substring(0, 5) == "SRX01" && Sav_PartPara[4].Tone_Type > 2) {
                    PartView_Bank05ComboBox.Items.Add(VSlot[i]);
                }
            }
            // Within one loop, the ExSN test and the SRX test never both pass for the same type,
            // since ExSN banks need type 0 or 2 and SRX banks need type 3 or 4.
            for (int i = 0; i <= 3; i++) {
                if (VSlot[i].Substring(0, 5) == "ExSN2" && Sav_PartPara[4].Tone_Type == 0) {
                    PartView_Bank05ComboBox.Items.Add(VSlot[i]);
                }
                // SRX02, SRX04 and SRX10 to SRX12 need type exactly 3, while the other SRX banks
                // and ExPCM accept 3 or 4. This mirrors which banks the "04" tone switch handles
                // for each type.
                if (VSlot[i].Substring(0, 5) == "SRX02" && Sav_PartPara[4].Tone_Type == 3) {
                    PartView_Bank05ComboBox.Items.Add(VSlot[i]);
                }
            }
            for (int i = 0; i <= 3; i++) {
                if (VSlot[i].Substring(0, 5) == "ExSN3" && Sav_PartPara[4].Tone_Type == 0) {
                    PartView_Bank05ComboBox.Items.Add(VSlot[i]);
                }
                if (VSlot[i].Substring(0, 5) == "SRX03" && Sav_PartPara[4].Tone_Type > 2) {
                    PartView_Bank05ComboBox.Items.Add(VSlot[i]);
                }
            }
            for (int i = 0; i <= 3; i++) {
                if (VSlot[i].Substring(0, 5) == "ExSN4" && Sav_PartPara[4].Tone_Type == 0) {
                    PartView_Bank05ComboBox.Items.Add(VSlot[i]);
                }
                if (VSlot[i].Substring(0, 5) == "SRX04" && Sav_PartPara[4].Tone_Type == 3) {
                    PartView_Bank05ComboBox.Items.Add(VSlot[i]);
                }
            }
            for (int i = 0; i <= 3; i++) {
                if (VSlot[i].Substring(0, 5) == "ExSN5" && Sav_PartPara[4].Tone_Type == 0) {
                    PartView_Bank05ComboBox.Items.Add(VSlot[i]);
                }
                if (VSlot[i].Substring(0, 5) == "SRX05" && Sav_PartPara[4].Tone_Type > 2) {
                    PartView_Bank05ComboBox.Items.Add(VSlot[i]);
                }
            }
            // From SRX06 on only SRX banks or ExPCM remain, so each loop has a single test.
            for (int i = 0; i <= 3; i++) {
                if (VSlot[i].Substring(0, 5) == "SRX06" && Sav_PartPara[4].Tone_Type > 2) {
                    PartView_Bank05ComboBox.Items.Add(VSlot[i]);
                }
            }
            for (int i = 0; i <= 3; i++) {
                if (VSlot[i].Substring(0, 5) == "SRX07" && Sav_PartPara[4].Tone_Type > 2) {
                    PartView_Bank05ComboBox.Items.Add(VSlot[i]);
                }
            }
            for (int i = 0; i <= 3; i++) {
                if (VSlot[i].Substring(0, 5) == "SRX08" && Sav_PartPara[4].Tone_Type > 2) {
                    PartView_Bank05ComboBox.Items.Add(VSlot[i]);
                }
            }
            for (int i = 0; i <= 3; i++) {
                if (VSlot[i].Substring(0, 5) == "SRX09" && Sav_PartPara[4].Tone_Type > 2) {
                    PartView_Bank05ComboBox.Items.Add(VSlot[i]);
                }
            }
            for (int i = 0; i <= 3; i++) {
                if (VSlot[i].Substring(0, 5) == "SRX10" && Sav_PartPara[4].Tone_Type == 3) {
                    PartView_Bank05ComboBox.Items.Add(VSlot[i]);
                }
            }
            for (int i = 0; i <= 3; i++) {
                if (VSlot[i].Substring(0, 5) == "SRX11" && Sav_PartPara[4].Tone_Type == 3) {
                    PartView_Bank05ComboBox.Items.Add(VSlot[i]);
                }
            }
            for (int i = 0; i <= 3; i++) {
                if (VSlot[i].Substring(0, 5) == "SRX12" && Sav_PartPara[4].Tone_Type == 3) {
                    PartView_Bank05ComboBox.Items.Add(VSlot[i]);
                }
            }
            for (int i = 0; i <= 3; i++) {
                if (VSlot[i].Substring(0, 5) == "ExPCM" && Sav_PartPara[4].Tone_Type > 2) {
                    PartView_Bank05ComboBox.Items.Add(VSlot[i]);
                }
            }
            // The flag is cleared only when the rebuild finishes; an exception from Substring
            // would leave it raised.
            SetFlag = false;
        }

        /// <summary>
        /// Applies a tone type change to the "05" part: stores the type, mirrors it to the tone
        /// editor's type combo if this part is selected, rebuilds the bank list, resets the bank
        /// and sends a program change.
        /// </summary>
        private void PartView_Type05ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e) {
            // The type is stored before PertView_Bank05Setup runs, because that method reads
            // Sav_PartPara[4].Tone_Type to decide which banks to list.
            Sav_PartPara[4].Tone_Type = (byte)PartView_Type05ComboBox.SelectedIndex;

            // ToneTypeSetFlag is raised only around the mirrored assignment, so code that checks
            // it can tell this change apart from a user change on ToneTypeComboBox.
            if (Sav_StudioSetPara.SelectedPart == 4) {
                ToneTypeSetFlag = true;
                ToneTypeComboBox.SelectedIndex = PartView_Type05ComboBox.SelectedIndex;
                ToneTypeSetFlag = false;
            }

            // After the rebuild nothing is selected in the bank list, so a bank must be chosen
            // before SelectedValue is read below.
            PertView_Bank05Setup();

            // Only a stored User bank (1) is kept; every other stored value, including an
            // expansion bank position, falls back to Preset at index 0, whose entry is always
            // present after the rebuild.
            if (Sav_PartPara[4].Tone_Bank == 1) {
                PartView_Bank05ComboBox.SelectedIndex = 1;
            } else {
                PartView_Bank05ComboBox.SelectedIndex = 0;
            }

            // As for the "04" part, the voice editor tabs are refreshed only when part index 4 is
            // the studio set's selected part.
            if (Sav_StudioSetPara.SelectedPart == 4) {
                VoiceEditorTabEnable();
            }

            // The tone index is whatever the "05" tone combo holds at this point, after the bank
            // selection above; if it holds nothing, -1 is passed.
            ProgChange(PartView_Type05ComboBox.SelectedIndex, PartView_Bank05ComboBox.SelectedValue.ToString(), PartView_ToneNum05ComboBox.SelectedIndex, 4);
        }
    }
}
