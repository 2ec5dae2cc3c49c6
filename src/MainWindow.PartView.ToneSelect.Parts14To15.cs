/*
 * Keeps the part-view combo boxes for rows 14 and 15 (Sav_PartPara indices 13 and 14) in step with
 * the saved part parameters. For row 14, a bank change refills the tone list from PresetToneTable
 * or UserToneTable, chosen by tone type and bank label, and then reselects the saved tone; that
 * reselection fires the tone handler, which stores the tone and calls ProgChange. For row 15, a
 * type change stores the type and mirrors it to the editor's type box when that part is selected.
 * It then rebuilds the bank list from fixed entries and the loaded VSlot names, picks Preset or
 * User, and calls ProgChange. SetFlag is the shared reentrancy guard: it is raised while lists are
 * rebuilt so that the selection events those rebuilds fire do not write back, and ParaDataSetFlag
 * also blocks write-back.
 */
using Microsoft.Win32;
using System;
using System.Diagnostics;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Integra_7Editor
{
    public partial class MainWindow : Window, IDisposable
    {

        #region StudioSet Variables

        // Representing Strings
        #endregion

        private void PartView_Bank14ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {

            // When SetFlag is already up, only the clear-and-refill is skipped; the reselection
            // block near the end of this handler is not inside this guard and still runs.
            if (SetFlag == false) /// loop protection
            {
                // Raised before the list is cleared, so the ToneNum14 handler fired when
                // Items.Clear drops the selection returns without touching Tone_Tone or calling
                // ProgChange. It stays up until the reselection block lowers it.
                SetFlag = true; /// loop plotection

                // While ParaDataSetFlag is set the saved bank is left alone, so filling controls
                // from stored data does not write back. Tone_Bank keeps the list position, not the
                // label, so any value past 1 depends on which expansion entries the bank list
                // holds.
                if (ParaDataSetFlag == false)
                {
                    Sav_PartPara[13].Tone_Bank = (byte)(
                        PartView_Bank14ComboBox.SelectedIndex);
                }
                // Cleared first so entries from the previous bank do not pile up; a type and label
                // pair with no matching case leaves the list empty.
                PartView_ToneNum14ComboBox.Items.Clear();

                // The type index picks which bank labels are accepted. "Preset" reads
                // PresetToneTable at the type index and "User" reads UserToneTable at type plus
                // one, e.g. type 2 reads preset table 2 and user table 3.
                switch (this.PartView_Type14ComboBox.SelectedIndex)
                {
                    // Type 0 accepts Preset, User and ExSN1 to ExSN5, which read PresetToneTable 7
                    // to 11 in that order.
                    case 0:
                        // Matching is by exact label text, so a bank entry whose text differs in
                        // any character falls through every case and leaves the tone list empty. A
                        // bank must be selected here, because its value is turned into text.
                        switch (this.PartView_Bank14ComboBox.SelectedValue.ToString())
                        {
                            case "Preset":
                                for (int i = 0; i < PresetToneTable[0].Count(); i++)
                                {
                                    PartView_ToneNum14ComboBox.Items.Add(PresetToneTable[0][i]);
                                }

                                break;

                            case "User":
                                for (int i = 0; i < UserToneTable[1].Count(); i++)
                                {
                                    PartView_ToneNum14ComboBox.Items.Add(UserToneTable[1][i]);
                                }

                                break;

                            case "ExSN1: Ethnic":
                                for (int i = 0; i < PresetToneTable[7].Count(); i++)
                                {
                                    PartView_ToneNum14ComboBox.Items.Add(PresetToneTable[7][i]);
                                }

                                break;

                            case "ExSN2: Wood Winds":
                                for (int i = 0; i < PresetToneTable[8].Count(); i++)
                                {
                                    PartView_ToneNum14ComboBox.Items.Add(PresetToneTable[8][i]);
                                }

                                break;

                            case "ExSN3: Session":
                                for (int i = 0; i < PresetToneTable[9].Count(); i++)
                                {
                                    PartView_ToneNum14ComboBox.Items.Add(PresetToneTable[9][i]);
                                }

                                break;

                            case "ExSN4: A.Guitar":
                                for (int i = 0; i < PresetToneTable[10].Count(); i++)
                                {
                                    PartView_ToneNum14ComboBox.Items.Add(PresetToneTable[10][i]);
                                }

                                break;

                            case "ExSN5: Brass":
                                for (int i = 0; i < PresetToneTable[11].Count(); i++)
                                {
                                    PartView_ToneNum14ComboBox.Items.Add(PresetToneTable[11][i]);
                                }

                                break;
                        } // Switch END
                        break;

                    // Type 1 accepts only Preset and User, just as PertView_Bank15Setup offers no
                    // GM2 or expansion entries for type 1.
                    case 1:
                        switch (this.PartView_Bank14ComboBox.SelectedValue.ToString())
                        {
                            case "Preset":
                                for (int i = 0; i < PresetToneTable[1].Count(); i++)
                                {
                                    PartView_ToneNum14ComboBox.Items.Add(PresetToneTable[1][i]);
                                }

                                break;

                            case "User":
                                for (int i = 0; i < UserToneTable[2].Count(); i++)
                                {
                                    PartView_ToneNum14ComboBox.Items.Add(UserToneTable[2][i]);
                                }

                                break;
                        } // Switch END
                        break;

                    // Type 2 adds a single expansion, ExSN6, read from PresetToneTable 12.
                    case 2:
                        switch (this.PartView_Bank14ComboBox.SelectedValue.ToString())
                        {
                            case "Preset":
                                for (int i = 0; i < PresetToneTable[2].Count(); i++)
                                {
                                    PartView_ToneNum14ComboBox.Items.Add(PresetToneTable[2][i]);
                                }

                                break;

                            case "User":
                                for (int i = 0; i < UserToneTable[3].Count(); i++)
                                {
                                    PartView_ToneNum14ComboBox.Items.Add(UserToneTable[3][i]);
                                }

                                break;

                            case "ExSN6: SFX":
                                for (int i = 0; i < PresetToneTable[12].Count(); i++)
                                {
                                    PartView_ToneNum14ComboBox.Items.Add(PresetToneTable[12][i]);
                                }

                                break;
                        } // Switch END
                        break;

                    // Type 3 takes GM2 from table 5 and, for SRX01, SRX03, SRX05 to SRX09 and
                    // ExPCM, the lower table of a pair that type 4 shares (13/14, 16/17, 19/20 and
                    // so on up to 32/33). SRX02, SRX04, SRX10, SRX11 and SRX12 exist only under
                    // this type.
                    case 3:
                        switch (this.PartView_Bank14ComboBox.SelectedValue.ToString())
                        {
                            case "Preset":
                                for (int i = 0; i < PresetToneTable[3].Count(); i++)
                                {
                                    PartView_ToneNum14ComboBox.Items.Add(PresetToneTable[3][i]);
                                }

                                break;

                            case "User":
                                for (int i = 0; i < UserToneTable[4].Count(); i++)
                                {
                                    PartView_ToneNum14ComboBox.Items.Add(UserToneTable[4][i]);
                                }

                                break;

                            case "GM2":
                                for (int i = 0; i < PresetToneTable[5].Count(); i++)
                                {
                                    PartView_ToneNum14ComboBox.Items.Add(PresetToneTable[5][i]);
                                }

                                break;

                            case "SRX01: Dynamic Drum Kits":
                                for (int i = 0; i < PresetToneTable[13].Count(); i++)
                                {
                                    PartView_ToneNum14ComboBox.Items.Add(PresetToneTable[13][i]);
                                }

                                break;

                            case "SRX02: Concert Piano":
                                for (int i = 0; i < PresetToneTable[15].Count(); i++)
                                {
                                    PartView_ToneNum14ComboBox.Items.Add(PresetToneTable[15][i]);
                                }

                                break;

                            case "SRX03: Studio SRX":
                                for (int i = 0; i < PresetToneTable[16].Count(); i++)
                                {
                                    PartView_ToneNum14ComboBox.Items.Add(PresetToneTable[16][i]);
                                }

                                break;

                            case "SRX04: Symphonique Strings":
                                for (int i = 0; i < PresetToneTable[18].Count(); i++)
                                {
                                    PartView_ToneNum14ComboBox.Items.Add(PresetToneTable[18][i]);
                                }

                                break;

                            case "SRX05: Supreme Dance":
                                for (int i = 0; i < PresetToneTable[19].Count(); i++)
                                {
                                    PartView_ToneNum14ComboBox.Items.Add(PresetToneTable[19][i]);
                                }

                                break;

                            case "SRX06: Complete Orchestra":
                                for (int i = 0; i < PresetToneTable[21].Count(); i++)
                                {
                                    PartView_ToneNum14ComboBox.Items.Add(PresetToneTable[21][i]);
                                }

                                break;

                            case "SRX07: Ultimate Keys":
                                for (int i = 0; i < PresetToneTable[23].Count(); i++)
                                {
                                    PartView_ToneNum14ComboBox.Items.Add(PresetToneTable[23][i]);
                                }

                                break;

                            case "SRX08: Platinum Trax":
                                for (int i = 0; i < PresetToneTable[25].Count(); i++)
                                {
                                    PartView_ToneNum14ComboBox.Items.Add(PresetToneTable[25][i]);
                                }

                                break;

                            case "SRX09: World Collection":
                                for (int i = 0; i < PresetToneTable[27].Count(); i++)
                                {
                                    PartView_ToneNum14ComboBox.Items.Add(PresetToneTable[27][i]);
                                }

                                break;

                            case "SRX10: Big Brass Ensemble":
                                for (int i = 0; i < PresetToneTable[29].Count(); i++)
                                {
                                    PartView_ToneNum14ComboBox.Items.Add(PresetToneTable[29][i]);
                                }

                                break;

                            case "SRX11: Complete Piano":
                                for (int i = 0; i < PresetToneTable[30].Count(); i++)
                                {
                                    PartView_ToneNum14ComboBox.Items.Add(PresetToneTable[30][i]);
                                }

                                break;

                            case "SRX12: Classic EPs":
                                for (int i = 0; i < PresetToneTable[31].Count(); i++)
                                {
                                    PartView_ToneNum14ComboBox.Items.Add(PresetToneTable[31][i]);
                                }

                                break;

                            case "ExPCM: HQ GM2+HQ PCM":
                                for (int i = 0; i < PresetToneTable[32].Count(); i++)
                                {
                                    PartView_ToneNum14ComboBox.Items.Add(PresetToneTable[32][i]);
                                }

                                break;
                        } // Switch END
                        break;

                    // Type 4 uses the higher table of each pair (GM2 from 6, SRX01 from 14, ExPCM
                    // from 33). Labels SRX02, SRX04 and SRX10 to SRX12 have no case here, and
                    // PertView_Bank15Setup offers them only for type 3.
                    case 4:
                        switch (this.PartView_Bank14ComboBox.SelectedValue.ToString())
                        {
                            case "Preset":
                                for (int i = 0; i < PresetToneTable[4].Count(); i++)
                                {
                                    PartView_ToneNum14ComboBox.Items.Add(PresetToneTable[4][i]);
                                }

                                break;

                            case "User":
                                for (int i = 0; i < UserToneTable[5].Count(); i++)
                                {
                                    PartView_ToneNum14ComboBox.Items.Add(UserToneTable[5][i]);
                                }

                                break;

                            case "GM2":
                                for (int i = 0; i < PresetToneTable[6].Count(); i++)
                                {
                                    PartView_ToneNum14ComboBox.Items.Add(PresetToneTable[6][i]);
                                }

                                break;

                            case "SRX01: Dynamic Drum Kits":
                                for (int i = 0; i < PresetToneTable[14].Count(); i++)
                                {
                                    PartView_ToneNum14ComboBox.Items.Add(PresetToneTable[14][i]);
                                }

                                break;

                            case "SRX03: Studio SRX":
                                for (int i = 0; i < PresetToneTable[17].Count(); i++)
                                {
                                    PartView_ToneNum14ComboBox.Items.Add(PresetToneTable[17][i]);
                                }

                                break;

                            case "SRX05: Supreme Dance":
                                for (int i = 0; i < PresetToneTable[20].Count(); i++)
                                {
                                    PartView_ToneNum14ComboBox.Items.Add(PresetToneTable[20][i]);
                                }

                                break;

                            case "SRX06: Complete Orchestra":
                                for (int i = 0; i < PresetToneTable[22].Count(); i++)
                                {
                                    PartView_ToneNum14ComboBox.Items.Add(PresetToneTable[22][i]);
                                }

                                break;

                            case "SRX07: Ultimate Keys":
                                for (int i = 0; i < PresetToneTable[24].Count(); i++)
                                {
                                    PartView_ToneNum14ComboBox.Items.Add(PresetToneTable[24][i]);
                                }

                                break;

                            case "SRX08: Platinum Trax":
                                for (int i = 0; i < PresetToneTable[26].Count(); i++)
                                {
                                    PartView_ToneNum14ComboBox.Items.Add(PresetToneTable[26][i]);
                                }

                                break;

                            case "SRX09: World Collection":
                                for (int i = 0; i < PresetToneTable[28].Count(); i++)
                                {
                                    PartView_ToneNum14ComboBox.Items.Add(PresetToneTable[28][i]);
                                }

                                break;

                            case "ExPCM: HQ GM2+HQ PCM":
                                for (int i = 0; i < PresetToneTable[33].Count(); i++)
                                {
                                    PartView_ToneNum14ComboBox.Items.Add(PresetToneTable[33][i]);
                                }
                                break;
                        } // Switch END
                        break;
                }
            }

            // Reselection runs only while BankComboBoxInitFlag is clear. While it is set, SetFlag
            // is not lowered in this handler and is still raised when the handler returns.
            if (BankComboBoxInitFlag == false)
            {
                // Lowered before SelectedIndex is set, so that the change reaches the ToneNum14
                // handler, which then stores the tone and sends ProgChange unless ParaDataSetFlag
                // is set.
                SetFlag = false;
                // Clamps the saved tone to the new list. With 10 entries and Tone_Tone 25, index 9
                // is chosen, and the tone handler then writes 9 back when ParaDataSetFlag is
                // clear. With an empty list, Count - 1 is -1, which leaves nothing selected.
                if (Sav_PartPara[13].Tone_Tone > PartView_ToneNum14ComboBox.Items.Count - 1)
                {
                    PartView_ToneNum14ComboBox.SelectedIndex = PartView_ToneNum14ComboBox.Items.Count - 1;
                }
                else
                {
                    PartView_ToneNum14ComboBox.SelectedIndex = (int)Sav_PartPara[13].Tone_Tone;
                }
                // The editor tabs are refreshed only when index 13 is the part selected in the
                // studio set, so bank changes on other rows leave them alone.
                if (Sav_StudioSetPara.SelectedPart == 13)
                {
                    VoiceEditorTabEnable();
                }
            }
        }

        /// <summary>
        /// Stores the picked tone position for index 13 and sends a program change built from the
        /// row's type, bank label and tone position; it does so only when both SetFlag and
        /// ParaDataSetFlag are clear.
        /// </summary>
        private void PartView_ToneNum14ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // SetFlag is up while the bank handler clears and refills this list, so the selection
            // events from that rebuild are ignored here.
            if (SetFlag == false)  ///out of loop protection
            {
                if (ParaDataSetFlag == false)
                {
                    // Tone_Tone keeps the list position, the same value the bank handler reads
                    // back to reselect the tone after a refill.
                    Sav_PartPara[13].Tone_Tone = Convert.ToInt16(
                        PartView_ToneNum14ComboBox.SelectedIndex);
                    // The bank goes over as label text, the same labels the bank handler's
                    // switches match, and the last argument is the index used for Sav_PartPara.
                    ProgChange(PartView_Type14ComboBox.SelectedIndex,
                        PartView_Bank14ComboBox.SelectedValue.ToString(),
                        PartView_ToneNum14ComboBox.SelectedIndex,
                        13);
                }
            }
        }

        /// <summary>
        /// Rebuilds the bank list for index 14 from its saved tone type. Preset and User always
        /// come first, then GM2 for types above 2, then each VSlot[0..3] name whose first five
        /// characters belong to that type. Each loop scans all four slots for its prefixes, so the
        /// list follows the loop order, not the slot order: SRX03 in slot 0 and SRX01 in slot 2
        /// list SRX01 first. A name held by two slots appears twice.
        /// </summary>
        private void PertView_Bank15Setup()
        {
            // Held up for the whole rebuild so that SetFlag-guarded selection handlers ignore the
            // events from Items.Clear.
            SetFlag = true;

            // Preset and User always sit at positions 0 and 1, which the type handler relies on
            // when it maps Tone_Bank 1 to User and any other value to Preset.
            PartView_Bank15ComboBox.Items.Clear();
            PartView_Bank15ComboBox.Items.Add("Preset");
            PartView_Bank15ComboBox.Items.Add("User");

            // GM2 is offered for types 3 and 4, the only types whose tone switch has a GM2 case.
            if (Sav_PartPara[14].Tone_Type > 2)
            {
                PartView_Bank15ComboBox.Items.Add("GM2");
            }

            // Every VSlot entry must be at least five characters long, because Substring(0, 5)
            // throws on a shorter string.
            for (int i = 0; i <= 3; i++)
            {
                // ExSN1 to ExSN5 are offered only for type 0, and ExSN6 only for type 2; the
                // prefixes in one loop belong to different types, so one slot name matches at most
                // once per loop.
                if (VSlot[i].Substring(0, 5) == "ExSN1" && Sav_PartPara[14].Tone_Type == 0)
                {
                    PartView_Bank15ComboBox.Items.Add(VSlot[i]);
                }

                if (VSlot[i].Substring(0, 5) == "ExSN6" && Sav_PartPara[14].Tone_Type == 2)
                {
                    PartView_Bank15ComboBox.Items.Add(VSlot[i]);
                }

                // Prefixes tested with "> 2" are offered for type 4 as well as type 3.
                if (VSlot[i].Substring(0, 5) == "SRX01" && Sav_PartPara[14].Tone_Type > 2)
                {
                    PartView_Bank15ComboBox.Items.Add(VSlot[i]);
                }
            }

            // Prefixes tested with "== 3" (SRX02, SRX04, SRX10 to SRX12) never appear for type 4,
            // which matches the missing cases in the type 4 tone switch.
            for (int i = 0; i <= 3; i++)
            {
                if (VSlot[i].Substring(0, 5) == "ExSN2" && Sav_PartPara[14].Tone_Type == 0)
                {
                    PartView_Bank15ComboBox.Items.Add(VSlot[i]);
                }

                if (VSlot[i].Substring(0, 5) == "SRX02" && Sav_PartPara[14].Tone_Type == 3)
                {
                    PartView_Bank15ComboBox.Items.Add(VSlot[i]);
                }
            }

            for (int i = 0; i <= 3; i++)
            {
                if (VSlot[i].Substring(0, 5) == "ExSN3" && Sav_PartPara[14].Tone_Type == 0)
                {
                    PartView_Bank15ComboBox.Items.Add(VSlot[i]);
                }

                if (VSlot[i].Substring(0, 5) == "SRX03" && Sav_PartPara[14].Tone_Type > 2)
                {
                    PartView_Bank15ComboBox.Items.Add(VSlot[i]);
                }
            }

            for (int i = 0; i <= 3; i++)
            {
                if (VSlot[i].Substring(0, 5) == "ExSN4" && Sav_PartPara[14].Tone_Type == 0)
                {
                    PartView_Bank15ComboBox.Items.Add(VSlot[i]);
                }

                if (VSlot[i].Substring(0, 5) == "SRX04" && Sav_PartPara[14].Tone_Type == 3)
                {
                    PartView_Bank15ComboBox.Items.Add(VSlot[i]);
                }
            }

            for (int i = 0; i <= 3; i++)
            {
                if (VSlot[i].Substring(0, 5) == "ExSN5" && Sav_PartPara[14].Tone_Type == 0)
                {
                    PartView_Bank15ComboBox.Items.Add(VSlot[i]);
                }

                if (VSlot[i].Substring(0, 5) == "SRX05" && Sav_PartPara[14].Tone_Type > 2)
                {
                    PartView_Bank15ComboBox.Items.Add(VSlot[i]);
                }
            }

            // SRX06 to SRX09 each get their own scan and are listed for any type above 2.
            for (int i = 0; i <= 3; i++)
            {
                if (VSlot[i].Substring(0, 5) == "SRX06" && Sav_PartPara[14].Tone_Type > 2)
                {
                    PartView_Bank15ComboBox.Items.Add(VSlot[i]);
                }
            }

            for (int i = 0; i <= 3; i++)
            {
                if (VSlot[i].Substring(0, 5) == "SRX07" && Sav_PartPara[14].Tone_Type > 2)
                {
                    PartView_Bank15ComboBox.Items.Add(VSlot[i]);
                }
            }

            for (int i = 0; i <= 3; i++)
            {
                if (VSlot[i].Substring(0, 5) == "SRX08" && Sav_PartPara[14].Tone_Type > 2)
                {
                    PartView_Bank15ComboBox.Items.Add(VSlot[i]);
                }
            }

            for (int i = 0; i <= 3; i++)
            {
                if (VSlot[i].Substring(0, 5) == "SRX09" && Sav_PartPara[14].Tone_Type > 2)
                {
                    PartView_Bank15ComboBox.Items.Add(VSlot[i]);
                }
            }

            // SRX10 to SRX12 are offered for type 3 only.
            for (int i = 0; i <= 3; i++)
            {
                if (VSlot[i].Substring(0, 5) == "SRX10" && Sav_PartPara[14].Tone_Type == 3)
                {
                    PartView_Bank15ComboBox.Items.Add(VSlot[i]);
                }
            }

            for (int i = 0; i <= 3; i++)
            {
                if (VSlot[i].Substring(0, 5) == "SRX11" && Sav_PartPara[14].Tone_Type == 3)
                {
                    PartView_Bank15ComboBox.Items.Add(VSlot[i]);
                }
            }

            for (int i = 0; i <= 3; i++)
            {
                if (VSlot[i].Substring(0, 5) == "SRX12" && Sav_PartPara[14].Tone_Type == 3)
                {
                    PartView_Bank15ComboBox.Items.Add(VSlot[i]);
                }
            }

            // ExPCM always comes last and is offered for any type above 2.
            for (int i = 0; i <= 3; i++)
            {
                if (VSlot[i].Substring(0, 5) == "ExPCM" && Sav_PartPara[14].Tone_Type > 2)
                {
                    PartView_Bank15ComboBox.Items.Add(VSlot[i]);
                }
            }
            // Lowered only after a full rebuild, so the caller then sets the bank selection with
            // the guard down. If a Substring call throws, this line is never reached and SetFlag
            // stays raised.
            SetFlag = false;
        }

        /// <summary>
        /// Handles a type change on row 15 (index 14): it stores the type, mirrors it to the
        /// editor's type box when this part is selected, rebuilds the bank list, selects Preset or
        /// User, and then sends a program change.
        /// </summary>
        private void PartView_Type15ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Must be stored before PertView_Bank15Setup runs, since that method reads Tone_Type
            // to decide which banks to offer.
            Sav_PartPara[14].Tone_Type = (byte)PartView_Type15ComboBox.SelectedIndex;

            if (Sav_StudioSetPara.SelectedPart == 14)
            {
                // ToneTypeSetFlag is raised only around the mirroring assignment, so code that
                // reacts to ToneTypeComboBox can tell the change came from this row; it is lowered
                // straight after.
                ToneTypeSetFlag = true;
                ToneTypeComboBox.SelectedIndex = PartView_Type15ComboBox.SelectedIndex;
                ToneTypeSetFlag = false;
            }
            // The rebuild clears the bank list, so the earlier bank selection is lost and is set
            // again just below.
            PertView_Bank15Setup();

            // Only User at position 1 is restored; every other saved bank, including an expansion
            // position, falls back to Preset at 0. For example, Tone_Bank 3 selects Preset.
            // Position 1 always exists because the rebuild always adds User.
            if (Sav_PartPara[14].Tone_Bank == 1)
            {
                PartView_Bank15ComboBox.SelectedIndex = 1;
            }
            else
            {
                PartView_Bank15ComboBox.SelectedIndex = 0;
            }

            // As with row 14, the editor tabs are refreshed only when index 14 is the selected
            // part.
            if (Sav_StudioSetPara.SelectedPart == 14)
            {
                VoiceEditorTabEnable();
            }

            // The tone position is read from PartView_ToneNum15ComboBox as it stands after the
            // bank selection above. Unlike the tone handler, this call is not gated by SetFlag or
            // ParaDataSetFlag.
            ProgChange(PartView_Type15ComboBox.SelectedIndex,
                    PartView_Bank15ComboBox.SelectedValue.ToString(),
                    PartView_ToneNum15ComboBox.SelectedIndex,
                    14);
        }
    }
}
