/*
 * Handles tone selection in the part view for parts 9 and 10. It keeps the combo boxes, the saved
 * part parameters in Sav_PartPara and the instrument in step; Sav_PartPara is zero-based, so parts
 * 9 and 10 are entries 8 and 9. For part 9, a bank change refills the tone list from
 * PresetToneTable or UserToneTable by tone type and bank name, then restores the saved tone, which
 * drives the tone handler that stores the index and calls ProgChange. For part 10, a type change
 * stores the type, rebuilds the bank list from the four VSlot entries, picks Preset or User and
 * calls ProgChange. SetFlag and ParaDataSetFlag are shared guards: SetFlag makes handlers skip
 * changes while lists are rebuilt, and ParaDataSetFlag stops selections being written back into
 * the saved parameters.
 */
using System;
using System.Linq;


namespace Integra_7Editor
{
    public partial class MainWindow
    {

        // ***** Part Slot Definition ******



        // ===================================
        // Sound Part 09 Select (Bank Select)
        // ===================================
        private void PartView_Bank09ComboBox_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // The refill runs only when SetFlag is clear. If SetFlag is already set on entry, the
            // tone list is left as it is, but the tone restore further down still runs when
            // BankComboBoxInitFlag is false.
            if (SetFlag == false)
            {
                // SetFlag is raised before the list is cleared. If clearing drops the tone combo
                // box's selection and raises its handler, that handler then returns at once
                // instead of storing -1 as the tone and calling ProgChange.
                SetFlag = true;

                // Hold Tone Bank
                if (ParaDataSetFlag == false)
                {
                    // The bank is stored as its position in the list, not its name. In the part 10
                    // bank setup below, Preset and User are always added first, so positions 0 and
                    // 1 name those banks there; later positions depend on the type and on which
                    // slots are loaded.
                    Sav_PartPara[8].Tone_Bank = (byte)PartView_Bank09ComboBox.SelectedIndex;
                }

                PartView_ToneNum09ComboBox.Items.Clear();

                // For Preset, the PresetToneTable index equals the type (0 to 4); for User, the
                // UserToneTable index is the type plus one, so type 2 reads UserToneTable[3]. GM2
                // uses 5 or 6 and the expansion banks use 7 to 33. Types 3 and 4 each have their
                // own table for the same bank name.
                switch (PartView_Type09ComboBox.SelectedIndex)
                {
                    case 0:
                        // The case is chosen by the bank's display string, so it must match the
                        // case labels exactly. A name with no case under the current type leaves
                        // the tone list empty. A bank must be selected, since ToString is called
                        // on SelectedValue directly.
                        switch (PartView_Bank09ComboBox.SelectedValue.ToString())
                        {
                            case "Preset":
                                for (int i = 0; i < PresetToneTable[0].Count(); i++)
                                {
                                    PartView_ToneNum09ComboBox.Items.Add(PresetToneTable[0][i]);
                                }
                                break;

                            case "User":
                                // The type 0 User bank reads UserToneTable[1]. User indexes run
                                // from 1 to 5 across the five types, so no case here reads
                                // UserToneTable[0].
                                for (int i = 0; i < UserToneTable[1].Count(); i++)
                                {
                                    PartView_ToneNum09ComboBox.Items.Add(UserToneTable[1][i]);
                                }
                                break;


                            // ExSN1 to ExSN5 map in order to PresetToneTable indexes 7 to 11.
                            case "ExSN1: Ethnic":
                                for (int i = 0; i < PresetToneTable[7].Count(); i++)
                                {
                                    PartView_ToneNum09ComboBox.Items.Add(PresetToneTable[7][i]);
                                }
                                break;

                            case "ExSN2: Wood Winds":
                                for (int i = 0; i < PresetToneTable[8].Count(); i++)
                                {
                                    PartView_ToneNum09ComboBox.Items.Add(PresetToneTable[8][i]);
                                }
                                break;

                            case "ExSN3: Session":
                                for (int i = 0; i < PresetToneTable[9].Count(); i++)
                                {
                                    PartView_ToneNum09ComboBox.Items.Add(PresetToneTable[9][i]);
                                }
                                break;

                            case "ExSN4: A.Guitar":
                                for (int i = 0; i < PresetToneTable[10].Count(); i++)
                                {
                                    PartView_ToneNum09ComboBox.Items.Add(PresetToneTable[10][i]);
                                }
                                break;

                            case "ExSN5: Brass":
                                for (int i = 0; i < PresetToneTable[11].Count(); i++)
                                {
                                    PartView_ToneNum09ComboBox.Items.Add(PresetToneTable[11][i]);
                                }
                                break;
                        }
                        break;

                    // Type 1 offers only Preset and User. This matches the part 10 bank setup,
                    // which adds neither GM2 nor any slot bank for type 1.
                    case 1:
                        switch (PartView_Bank09ComboBox.SelectedValue.ToString())
                        {
                            case "Preset":
                                for (int i = 0; i < PresetToneTable[1].Count(); i++)
                                {
                                    PartView_ToneNum09ComboBox.Items.Add(PresetToneTable[1][i]);
                                }
                                break;

                            case "User":
                                for (int i = 0; i < UserToneTable[2].Count(); i++)
                                {
                                    PartView_ToneNum09ComboBox.Items.Add(UserToneTable[2][i]);
                                }
                                break;
                        }
                        break;

                    // Type 2 adds ExSN6, the only expansion bank reachable for this type, read
                    // from PresetToneTable[12].
                    case 2:
                        switch (PartView_Bank09ComboBox.SelectedValue.ToString())
                        {
                            case "Preset":
                                for (int i = 0; i < PresetToneTable[2].Count(); i++)
                                {
                                    PartView_ToneNum09ComboBox.Items.Add(PresetToneTable[2][i]);
                                }
                                break;

                            case "User":
                                for (int i = 0; i < UserToneTable[3].Count(); i++)
                                {
                                    PartView_ToneNum09ComboBox.Items.Add(UserToneTable[3][i]);
                                }
                                break;

                            case "ExSN6: SFX":
                                for (int i = 0; i < PresetToneTable[12].Count(); i++)
                                {
                                    PartView_ToneNum09ComboBox.Items.Add(PresetToneTable[12][i]);
                                }
                                break;
                        }
                        break;

                    // Type 3 has the most banks: GM2 at index 5, SRX01 to SRX12 at indexes from 13
                    // to 31, and ExPCM at 32. Its tables interleave with type 4's wherever an SRX
                    // name exists for both types.
                    case 3:
                        switch (PartView_Bank09ComboBox.SelectedValue.ToString())
                        {
                            case "Preset":
                                for (int i = 0; i < PresetToneTable[3].Count(); i++)
                                {
                                    PartView_ToneNum09ComboBox.Items.Add(PresetToneTable[3][i]);
                                }
                                break;

                            case "User":
                                for (int i = 0; i < UserToneTable[4].Count(); i++)
                                {
                                    PartView_ToneNum09ComboBox.Items.Add(UserToneTable[4][i]);
                                }
                                break;

                            case "GM2":
                                for (int i = 0; i < PresetToneTable[5].Count(); i++)
                                {
                                    PartView_ToneNum09ComboBox.Items.Add(PresetToneTable[5][i]);
                                }
                                break;


                            // SRX names that also appear under type 4 read the table one below the
                            // type 4 one. For example, SRX01 reads 13 here and 14 under type 4,
                            // and SRX03 reads 16 here and 17 there.
                            case "SRX01: Dynamic Drum Kits":
                                for (int i = 0; i < PresetToneTable[13].Count(); i++)
                                {
                                    PartView_ToneNum09ComboBox.Items.Add(PresetToneTable[13][i]);
                                }
                                break;

                            case "SRX02: Concert Piano":
                                for (int i = 0; i < PresetToneTable[15].Count(); i++)
                                {
                                    PartView_ToneNum09ComboBox.Items.Add(PresetToneTable[15][i]);
                                }
                                break;

                            case "SRX03: Studio SRX":
                                for (int i = 0; i < PresetToneTable[16].Count(); i++)
                                {
                                    PartView_ToneNum09ComboBox.Items.Add(PresetToneTable[16][i]);
                                }
                                break;

                            case "SRX04: Symphonique Strings":
                                for (int i = 0; i < PresetToneTable[18].Count(); i++)
                                {
                                    PartView_ToneNum09ComboBox.Items.Add(PresetToneTable[18][i]);
                                }
                                break;

                            case "SRX05: Supreme Dance":
                                for (int i = 0; i < PresetToneTable[19].Count(); i++)
                                {
                                    PartView_ToneNum09ComboBox.Items.Add(PresetToneTable[19][i]);
                                }
                                break;

                            case "SRX06: Complete Orchestra":
                                for (int i = 0; i < PresetToneTable[21].Count(); i++)
                                {
                                    PartView_ToneNum09ComboBox.Items.Add(PresetToneTable[21][i]);
                                }
                                break;

                            case "SRX07: Ultimate Keys":
                                for (int i = 0; i < PresetToneTable[23].Count(); i++)
                                {
                                    PartView_ToneNum09ComboBox.Items.Add(PresetToneTable[23][i]);
                                }
                                break;

                            case "SRX08: Platinum Trax":
                                for (int i = 0; i < PresetToneTable[25].Count(); i++)
                                {
                                    PartView_ToneNum09ComboBox.Items.Add(PresetToneTable[25][i]);
                                }
                                break;

                            case "SRX09: World Collection":
                                for (int i = 0; i < PresetToneTable[27].Count(); i++)
                                {
                                    PartView_ToneNum09ComboBox.Items.Add(PresetToneTable[27][i]);
                                }
                                break;

                            case "SRX10: Big Brass Ensemble":
                                for (int i = 0; i < PresetToneTable[29].Count(); i++)
                                {
                                    PartView_ToneNum09ComboBox.Items.Add(PresetToneTable[29][i]);
                                }
                                break;

                            case "SRX11: Complete Piano":
                                for (int i = 0; i < PresetToneTable[30].Count(); i++)
                                {
                                    PartView_ToneNum09ComboBox.Items.Add(PresetToneTable[30][i]);
                                }
                                break;

                            case "SRX12: Classic EPs":
                                for (int i = 0; i < PresetToneTable[31].Count(); i++)
                                {
                                    PartView_ToneNum09ComboBox.Items.Add(PresetToneTable[31][i]);
                                }
                                break;

                            case "ExPCM: HQ GM2+HQ PCM":
                                // This reads PresetToneTable[32], the ExPCM table for tone type 3,
                                // while type 4 reads index 33.
                                for (int i = 0; i < PresetToneTable[32].Count(); i++)
                                {
                                    PartView_ToneNum09ComboBox.Items.Add(PresetToneTable[32][i]);
                                }
                                break;
                        }
                        break;

                    // Type 4 has GM2 at index 6 and seven SRX banks plus ExPCM. SRX02, SRX04 and
                    // SRX10 to SRX12 have no case here, matching the part 10 bank setup, which
                    // offers them only for type 3.
                    case 4:
                        switch (PartView_Bank09ComboBox.SelectedValue.ToString())
                        {
                            case "Preset":
                                for (int i = 0; i < PresetToneTable[4].Count(); i++)
                                {
                                    PartView_ToneNum09ComboBox.Items.Add(PresetToneTable[4][i]);
                                }
                                break;

                            case "User":
                                for (int i = 0; i < UserToneTable[5].Count(); i++)
                                {
                                    PartView_ToneNum09ComboBox.Items.Add(UserToneTable[5][i]);
                                }
                                break;

                            case "GM2":
                                for (int i = 0; i < PresetToneTable[6].Count(); i++)
                                {
                                    PartView_ToneNum09ComboBox.Items.Add(PresetToneTable[6][i]);
                                }
                                break;


                            case "SRX01: Dynamic Drum Kits":
                                for (int i = 0; i < PresetToneTable[14].Count(); i++)
                                {
                                    PartView_ToneNum09ComboBox.Items.Add(PresetToneTable[14][i]);
                                }
                                break;

                            case "SRX03: Studio SRX":
                                for (int i = 0; i < PresetToneTable[17].Count(); i++)
                                {
                                    PartView_ToneNum09ComboBox.Items.Add(PresetToneTable[17][i]);
                                }
                                break;

                            case "SRX05: Supreme Dance":
                                for (int i = 0; i < PresetToneTable[20].Count(); i++)
                                {
                                    PartView_ToneNum09ComboBox.Items.Add(PresetToneTable[20][i]);
                                }
                                break;

                            case "SRX06: Complete Orchestra":
                                for (int i = 0; i < PresetToneTable[22].Count(); i++)
                                {
                                    PartView_ToneNum09ComboBox.Items.Add(PresetToneTable[22][i]);
                                }
                                break;

                            case "SRX07: Ultimate Keys":
                                for (int i = 0; i < PresetToneTable[24].Count(); i++)
                                {
                                    PartView_ToneNum09ComboBox.Items.Add(PresetToneTable[24][i]);
                                }
                                break;

                            case "SRX08: Platinum Trax":
                                for (int i = 0; i < PresetToneTable[26].Count(); i++)
                                {
                                    PartView_ToneNum09ComboBox.Items.Add(PresetToneTable[26][i]);
                                }
                                break;

                            case "SRX09: World Collection":
                                for (int i = 0; i < PresetToneTable[28].Count(); i++)
                                {
                                    PartView_ToneNum09ComboBox.Items.Add(PresetToneTable[28][i]);
                                }
                                break;

                            case "ExPCM: HQ GM2+HQ PCM":
                                for (int i = 0; i < PresetToneTable[33].Count(); i++)
                                {
                                    PartView_ToneNum09ComboBox.Items.Add(PresetToneTable[33][i]);
                                }
                                break;
                        }
                        break;
                }
            }

            // When BankComboBoxInitFlag is set, the method ends here. SetFlag then stays raised if
            // it was set above, so SetFlag-guarded handlers keep ignoring changes until other code
            // lowers it.
            if (BankComboBoxInitFlag == false)
            {
                // SetFlag is lowered before SelectedIndex is assigned. When the index differs from
                // the current one, the assignment raises the tone handler, which stores the tone
                // and calls ProgChange for part 9 unless ParaDataSetFlag is set. After the Clear
                // above, the selection is -1, so any index of 0 or more counts as a change.
                SetFlag = false;

                // TONE
                if (Sav_PartPara[8].Tone_Tone > PartView_ToneNum09ComboBox.Items.Count - 1)
                {
                    PartView_ToneNum09ComboBox.SelectedIndex = PartView_ToneNum09ComboBox.Items.Count - 1;
                }
                else
                {
                    PartView_ToneNum09ComboBox.SelectedIndex = Sav_PartPara[8].Tone_Tone;
                }

                // VoiceEditorTabEnable runs only when part 9, at zero-based index 8, is the studio
                // set's selected part.
                if (Sav_StudioSetPara.SelectedPart == 8)
                {
                    VoiceEditorTabEnable();
                }
            }
        }

        // **********************
        // Part 09 Tone Select 
        // **********************
        private void PartView_ToneNum09ComboBox_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Returns without effect while SetFlag is raised, for example during the bank
            // handler's refill. While ParaDataSetFlag is set, a selection change neither
            // overwrites Tone_Tone nor calls ProgChange.
            if (SetFlag == false)
            {
                if (ParaDataSetFlag == false)
                {
                    // The index is stored as a short and passed on unchanged. It can be -1 when
                    // the list has no selection.
                    Sav_PartPara[8].Tone_Tone = (short)PartView_ToneNum09ComboBox.SelectedIndex;
                    // ProgChange receives the type index, the bank's display string, the tone
                    // index and the zero-based part 8. The bank string is read the same way as in
                    // the bank handler, so a bank must be selected here too.
                    ProgChange(PartView_Type09ComboBox.SelectedIndex,
                                PartView_Bank09ComboBox.SelectedValue.ToString(),
                                PartView_ToneNum09ComboBox.SelectedIndex,
                                8);

                }
            }
        }


        private void PertView_Bank10Setup()
        {
            // Builds part 10's bank list from Sav_PartPara[9].Tone_Type, not from the type combo
            // box, so the type must be stored before this is called. SetFlag is held for the whole
            // rebuild so SetFlag-guarded handlers skip the changes that Clear and Add cause. It is
            // lowered at the end, so it is false on return whatever it was on entry.
            SetFlag = true;

            PartView_Bank10ComboBox.Items.Clear();

            // Preset and User are always first, at positions 0 and 1. The type handler relies on
            // this when it restores the bank by position.
            PartView_Bank10ComboBox.Items.Add("Preset");
            PartView_Bank10ComboBox.Items.Add("User");

            // GM2 is offered only for types above 2, that is 3 and 4, the same types whose part 9
            // tone lists have a GM2 case.
            if (Sav_PartPara[9].Tone_Type > 2)
            {
                PartView_Bank10ComboBox.Items.Add("GM2");
            }

            // Each loop scans VSlot entries 0 to 3 by their five-character prefix, so every entry
            // must be at least five characters long for Substring(0, 5). List order follows the
            // loop order, not the slot order: with ExSN3 in slot 0 and ExSN1 in slot 2, type 0
            // lists ExSN1 before ExSN3. A prefix found in two slots is added twice.
            for (int i = 0; i <= 3; i++)
            {
                // ExSN1 to ExSN5 are offered only for type 0 and ExSN6 only for type 2. This
                // mirrors the part 9 switch, where those names appear only under those types.
                if (VSlot[i].Substring(0, 5) == "ExSN1" && Sav_PartPara[9].Tone_Type == 0)
                {
                    PartView_Bank10ComboBox.Items.Add(VSlot[i]);
                }

                if (VSlot[i].Substring(0, 5) == "ExSN6" && Sav_PartPara[9].Tone_Type == 2)
                {
                    PartView_Bank10ComboBox.Items.Add(VSlot[i]);
                }

                // SRX01 uses "> 2", so it is offered for types 3 and 4, both of which have an
                // SRX01 tone table.
                if (VSlot[i].Substring(0, 5) == "SRX01" && Sav_PartPara[9].Tone_Type > 2)
                {
                    PartView_Bank10ComboBox.Items.Add(VSlot[i]);
                }
            }

            for (int i = 0; i <= 3; i++)
            {
                if (VSlot[i].Substring(0, 5) == "ExSN2" && Sav_PartPara[9].Tone_Type == 0)
                {
                    PartView_Bank10ComboBox.Items.Add(VSlot[i]);
                }


                // SRX02 and SRX04, like SRX10 to SRX12 below, are offered only for type 3. SRX01,
                // SRX03 and SRX05 to SRX09 are offered for types 3 and 4, matching the tone tables
                // each type has in the part 9 switch.
                if (VSlot[i].Substring(0, 5) == "SRX02" && Sav_PartPara[9].Tone_Type == 3)
                {
                    PartView_Bank10ComboBox.Items.Add(VSlot[i]);
                }
            }

            for (int i = 0; i <= 3; i++)
            {
                if (VSlot[i].Substring(0, 5) == "ExSN3" && Sav_PartPara[9].Tone_Type == 0)
                {
                    PartView_Bank10ComboBox.Items.Add(VSlot[i]);
                }

                if (VSlot[i].Substring(0, 5) == "SRX03" && Sav_PartPara[9].Tone_Type > 2)
                {
                    PartView_Bank10ComboBox.Items.Add(VSlot[i]);
                }
            }

            for (int i = 0; i <= 3; i++)
            {
                if (VSlot[i].Substring(0, 5) == "ExSN4" && Sav_PartPara[9].Tone_Type == 0)
                {
                    PartView_Bank10ComboBox.Items.Add(VSlot[i]);
                }


                if (VSlot[i].Substring(0, 5) == "SRX04" && Sav_PartPara[9].Tone_Type == 3)
                {
                    PartView_Bank10ComboBox.Items.Add(VSlot[i]);
                }
            }

            for (int i = 0; i <= 3; i++)
            {
                if (VSlot[i].Substring(0, 5) == "ExSN5" && Sav_PartPara[9].Tone_Type == 0)
                {
                    PartView_Bank10ComboBox.Items.Add(VSlot[i]);
                }

                if (VSlot[i].Substring(0, 5) == "SRX05" && Sav_PartPara[9].Tone_Type > 2)
                {
                    PartView_Bank10ComboBox.Items.Add(VSlot[i]);
                }
            }

            // From here, each loop handles a single prefix, so the SRX06 to SRX12 and ExPCM banks
            // always come after every ExSN bank and after SRX01 to SRX05.
            for (int i = 0; i <= 3; i++)
            {
                if (VSlot[i].Substring(0, 5) == "SRX06" && Sav_PartPara[9].Tone_Type > 2)
                {
                    PartView_Bank10ComboBox.Items.Add(VSlot[i]);
                }
            }

            for (int i = 0; i <= 3; i++)
            {
                if (VSlot[i].Substring(0, 5) == "SRX07" && Sav_PartPara[9].Tone_Type > 2)
                {
                    PartView_Bank10ComboBox.Items.Add(VSlot[i]);
                }
            }

            for (int i = 0; i <= 3; i++)
            {
                if (VSlot[i].Substring(0, 5) == "SRX08" && Sav_PartPara[9].Tone_Type > 2)
                {
                    PartView_Bank10ComboBox.Items.Add(VSlot[i]);
                }
            }

            for (int i = 0; i <= 3; i++)
            {
                if (VSlot[i].Substring(0, 5) == "SRX09" && Sav_PartPara[9].Tone_Type > 2)
                {
                    PartView_Bank10ComboBox.Items.Add(VSlot[i]);
                }
            }

            for (int i = 0; i <= 3; i++)
            {
                if (VSlot[i].Substring(0, 5) == "SRX10" && Sav_PartPara[9].Tone_Type == 3)
                {
                    PartView_Bank10ComboBox.Items.Add(VSlot[i]);
                }
            }

            for (int i = 0; i <= 3; i++)
            {
                if (VSlot[i].Substring(0, 5) == "SRX11" && Sav_PartPara[9].Tone_Type == 3)
                {
                    PartView_Bank10ComboBox.Items.Add(VSlot[i]);
                }
            }

            for (int i = 0; i <= 3; i++)
            {
                if (VSlot[i].Substring(0, 5) == "SRX12" && Sav_PartPara[9].Tone_Type == 3)
                {
                    PartView_Bank10ComboBox.Items.Add(VSlot[i]);
                }
            }

            for (int i = 0; i <= 3; i++)
            {
                // ExPCM comes last and is offered for types 3 and 4, each of which has its own
                // ExPCM tone table.
                if (VSlot[i].Substring(0, 5) == "ExPCM" && Sav_PartPara[9].Tone_Type > 2)
                {
                    PartView_Bank10ComboBox.Items.Add(VSlot[i]);
                }
            }

            SetFlag = false;
        }


        // ****************************
        // Part 10 Tone Type Select 
        // ****************************
        private void PartView_Type10ComboBox_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // The type is stored first because PertView_Bank10Setup reads it from Sav_PartPara[9].
            // No SetFlag or ParaDataSetFlag check guards this handler, so any change, including
            // one made by code, stores the type and ends in a program change.
            Sav_PartPara[9].Tone_Type = (byte)PartView_Type10ComboBox.SelectedIndex;

            if (Sav_StudioSetPara.SelectedPart == 9)
            {
                // ToneTypeSetFlag is raised around the mirror assignment and lowered straight
                // after, so code that checks it can tell the tone type change came from the part
                // view.
                ToneTypeSetFlag = true;
                ToneTypeComboBox.SelectedIndex = PartView_Type10ComboBox.SelectedIndex;
                ToneTypeSetFlag = false;
            }

            // The bank list must be rebuilt before a bank is selected, because which slot banks
            // exist depends on the new type.
            PertView_Bank10Setup();

            // Only the User position carries across a type change; any other saved bank, including
            // a slot bank at position 2 or higher, falls back to Preset. For example, Tone_Bank 3
            // selects position 0. SetFlag is false after the setup, so this assignment can raise
            // the bank combo box's selection handler.
            if (Sav_PartPara[9].Tone_Bank == 1)
            {
                PartView_Bank10ComboBox.SelectedIndex = 1;
            }
            else
            {
                PartView_Bank10ComboBox.SelectedIndex = 0;
            }

            // VoiceEditorTabEnable runs only when part 10, at zero-based index 9, is the studio
            // set's selected part, and only after the bank is set.
            if (Sav_StudioSetPara.SelectedPart == 9)
            {
                VoiceEditorTabEnable();
            }

            // Passes whatever tone index part 10's tone list holds after the bank change, with the
            // zero-based part 9. SelectedValue is set by now, because position 0 or 1 always
            // exists after the setup.
            ProgChange(PartView_Type10ComboBox.SelectedIndex,
            PartView_Bank10ComboBox.SelectedValue.ToString(),
            PartView_ToneNum10ComboBox.SelectedIndex,
            9);
        }

    }
}
