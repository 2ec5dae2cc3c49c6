/*
 * Keeps the part-view tone selectors for parts 12 and 13 in step with the saved part parameters in
 * Sav_PartPara, where the controls numbered 12 and 13 use indexes 11 and 12. For part 12, a bank
 * change refills the tone list from the preset, user or expansion tone tables chosen by tone type
 * and bank label, then reselects the saved tone number; that selection fires the tone handler,
 * which stores it and calls ProgChange. For part 13, a type change stores the type, rebuilds the
 * bank list from the expansion names in VSlot, picks Preset or User, and calls ProgChange. The
 * shared flags SetFlag, ParaDataSetFlag, BankComboBoxInitFlag and ToneTypeSetFlag decide which
 * handlers write parameters or call ProgChange while controls are being filled from code.
 */
using System;
using System.IO.MemoryMappedFiles;
using System.IO.Ports;
using System.Linq;
using System.Timers;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using System.Windows.Controls.Primitives;
using Microsoft.Win32;
using Microsoft.Win32.SafeHandles;

namespace Integra_7Editor
{
    public partial class MainWindow : Window
    {


        /// <summary>
        /// Runs when part 12's bank changes, whether from the user or from code, and rebuilds the
        /// tone list so that it matches the current type and bank before a tone is reselected.
        /// </summary>
        private void PartView_Bank12ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // SetFlag acts as a re-entry guard: the list is rebuilt only when no other code is
            // filling controls. While it is true, the tone handler below also skips its store and
            // ProgChange.
            if (!SetFlag)
            {
                SetFlag = true;
                // The bank is saved as its position in the bank list, not as its label. While
                // ParaDataSetFlag is raised, the saved value is left alone so that it is not
                // overwritten from the control.
                if (!ParaDataSetFlag) Sav_PartPara[11].Tone_Bank = (byte)PartView_Bank12ComboBox.SelectedIndex;
                // Clearing the list changes its selection and fires the tone handler, which does
                // nothing because SetFlag is already true.
                PartView_ToneNum12ComboBox.Items.Clear();

                // The type index picks a table group. Preset banks use PresetToneTable at the type
                // index, while user banks use UserToneTable one slot higher, so type 0 maps Preset
                // to PresetToneTable[0] and User to UserToneTable[1].
                switch (PartView_Type12ComboBox.SelectedIndex)
                {
                    case 0:
                        // Banks are matched by their label text. A label with no case here leaves
                        // the tone list empty.
                        switch (PartView_Bank12ComboBox.SelectedValue.ToString())
                        {
                            case "Preset":
                                for (int i = 0; i < PresetToneTable[0].Count(); i++) PartView_ToneNum12ComboBox.Items.Add(PresetToneTable[0][i]);
                                break;
                            case "User":
                                for (int i = 0; i < UserToneTable[1].Count(); i++) PartView_ToneNum12ComboBox.Items.Add(UserToneTable[1][i]);
                                break;
                            case "ExSN1: Ethnic":
                                for (int i = 0; i < PresetToneTable[7].Count(); i++) PartView_ToneNum12ComboBox.Items.Add(PresetToneTable[7][i]);
                                break;
                            case "ExSN2: Wood Winds":
                                for (int i = 0; i < PresetToneTable[8].Count(); i++) PartView_ToneNum12ComboBox.Items.Add(PresetToneTable[8][i]);
                                break;
                            case "ExSN3: Session":
                                for (int i = 0; i < PresetToneTable[9].Count(); i++) PartView_ToneNum12ComboBox.Items.Add(PresetToneTable[9][i]);
                                break;
                            case "ExSN4: A.Guitar":
                                for (int i = 0; i < PresetToneTable[10].Count(); i++) PartView_ToneNum12ComboBox.Items.Add(PresetToneTable[10][i]);
                                break;
                            case "ExSN5: Brass":
                                for (int i = 0; i < PresetToneTable[11].Count(); i++) PartView_ToneNum12ComboBox.Items.Add(PresetToneTable[11][i]);
                                break;
                        }
                        break;

                    // Type 1 offers only Preset and User, matching the bank list that
                    // PertView_Bank13Setup builds for type 1.
                    case 1:
                        switch (PartView_Bank12ComboBox.SelectedValue.ToString())
                        {
                            case "Preset":
                                for (int i = 0; i < PresetToneTable[1].Count(); i++) PartView_ToneNum12ComboBox.Items.Add(PresetToneTable[1][i]);
                                break;
                            case "User":
                                for (int i = 0; i < UserToneTable[2].Count(); i++) PartView_ToneNum12ComboBox.Items.Add(UserToneTable[2][i]);
                                break;
                        }
                        break;

                    // Type 2 adds ExSN6 as its only expansion bank, read from PresetToneTable[12].
                    case 2:
                        switch (PartView_Bank12ComboBox.SelectedValue.ToString())
                        {
                            case "Preset":
                                for (int i = 0; i < PresetToneTable[2].Count(); i++) PartView_ToneNum12ComboBox.Items.Add(PresetToneTable[2][i]);
                                break;
                            case "User":
                                for (int i = 0; i < UserToneTable[3].Count(); i++) PartView_ToneNum12ComboBox.Items.Add(UserToneTable[3][i]);
                                break;
                            case "ExSN6: SFX":
                                for (int i = 0; i < PresetToneTable[12].Count(); i++) PartView_ToneNum12ComboBox.Items.Add(PresetToneTable[12][i]);
                                break;
                        }
                        break;

                    // Type 3 uses the even-numbered or lower table of each pair of SRX banks that
                    // it shares with type 4. GM2 maps to table 5 here and to table 6 for type 4.
                    case 3:
                        switch (PartView_Bank12ComboBox.SelectedValue.ToString())
                        {
                            case "Preset":
                                for (int i = 0; i < PresetToneTable[3].Count(); i++) PartView_ToneNum12ComboBox.Items.Add(PresetToneTable[3][i]);
                                break;
                            case "User":
                                for (int i = 0; i < UserToneTable[4].Count(); i++) PartView_ToneNum12ComboBox.Items.Add(UserToneTable[4][i]);
                                break;
                            case "GM2":
                                for (int i = 0; i < PresetToneTable[5].Count(); i++) PartView_ToneNum12ComboBox.Items.Add(PresetToneTable[5][i]);
                                break;

                            case "SRX01: Dynamic Drum Kits":
                                for (int i = 0; i < PresetToneTable[13].Count(); i++) PartView_ToneNum12ComboBox.Items.Add(PresetToneTable[13][i]);
                                break;
                            case "SRX02: Concert Piano":
                                for (int i = 0; i < PresetToneTable[15].Count(); i++) PartView_ToneNum12ComboBox.Items.Add(PresetToneTable[15][i]);
                                break;
                            case "SRX03: Studio SRX":
                                for (int i = 0; i < PresetToneTable[16].Count(); i++) PartView_ToneNum12ComboBox.Items.Add(PresetToneTable[16][i]);
                                break;
                            case "SRX04: Symphonique Strings":
                                for (int i = 0; i < PresetToneTable[18].Count(); i++) PartView_ToneNum12ComboBox.Items.Add(PresetToneTable[18][i]);
                                break;
                            case "SRX05: Supreme Dance":
                                for (int i = 0; i < PresetToneTable[19].Count(); i++) PartView_ToneNum12ComboBox.Items.Add(PresetToneTable[19][i]);
                                break;
                            case "SRX06: Complete Orchestra":
                                for (int i = 0; i < PresetToneTable[21].Count(); i++) PartView_ToneNum12ComboBox.Items.Add(PresetToneTable[21][i]);
                                break;
                            case "SRX07: Ultimate Keys":
                                for (int i = 0; i < PresetToneTable[23].Count(); i++) PartView_ToneNum12ComboBox.Items.Add(PresetToneTable[23][i]);
                                break;
                            case "SRX08: Platinum Trax":
                                for (int i = 0; i < PresetToneTable[25].Count(); i++) PartView_ToneNum12ComboBox.Items.Add(PresetToneTable[25][i]);
                                break;
                            case "SRX09: World Collection":
                                for (int i = 0; i < PresetToneTable[27].Count(); i++) PartView_ToneNum12ComboBox.Items.Add(PresetToneTable[27][i]);
                                break;
                            case "SRX10: Big Brass Ensemble":
                                for (int i = 0; i < PresetToneTable[29].Count(); i++) PartView_ToneNum12ComboBox.Items.Add(PresetToneTable[29][i]);
                                break;
                            case "SRX11: Complete Piano":
                                for (int i = 0; i < PresetToneTable[30].Count(); i++) PartView_ToneNum12ComboBox.Items.Add(PresetToneTable[30][i]);
                                break;
                            case "SRX12: Classic EPs":
                                for (int i = 0; i < PresetToneTable[31].Count(); i++) PartView_ToneNum12ComboBox.Items.Add(PresetToneTable[31][i]);
                                break;
                            case "ExPCM: HQ GM2+HQ PCM":
                                for (int i = 0; i < PresetToneTable[32].Count(); i++) PartView_ToneNum12ComboBox.Items.Add(PresetToneTable[32][i]);
                                break;
                        }
                        break;

                    // Type 4 reads the table one past the type 3 entry for the same bank. For
                    // example, SRX01 uses PresetToneTable[13] under type 3 and PresetToneTable[14]
                    // here, and ExPCM uses 32 and 33. SRX02, SRX04, SRX10, SRX11 and SRX12 have no
                    // case under this type.
                    case 4:
                        switch (PartView_Bank12ComboBox.SelectedValue.ToString())
                        {
                            case "Preset":
                                for (int i = 0; i < PresetToneTable[4].Count(); i++) PartView_ToneNum12ComboBox.Items.Add(PresetToneTable[4][i]);
                                break;
                            case "User":
                                for (int i = 0; i < UserToneTable[5].Count(); i++) PartView_ToneNum12ComboBox.Items.Add(UserToneTable[5][i]);
                                break;
                            case "GM2":
                                for (int i = 0; i < PresetToneTable[6].Count(); i++) PartView_ToneNum12ComboBox.Items.Add(PresetToneTable[6][i]);
                                break;

                            case "SRX01: Dynamic Drum Kits":
                                for (int i = 0; i < PresetToneTable[14].Count(); i++) PartView_ToneNum12ComboBox.Items.Add(PresetToneTable[14][i]);
                                break;
                            case "SRX03: Studio SRX":
                                for (int i = 0; i < PresetToneTable[17].Count(); i++) PartView_ToneNum12ComboBox.Items.Add(PresetToneTable[17][i]);
                                break;
                            case "SRX05: Supreme Dance":
                                for (int i = 0; i < PresetToneTable[20].Count(); i++) PartView_ToneNum12ComboBox.Items.Add(PresetToneTable[20][i]);
                                break;
                            case "SRX06: Complete Orchestra":
                                for (int i = 0; i < PresetToneTable[22].Count(); i++) PartView_ToneNum12ComboBox.Items.Add(PresetToneTable[22][i]);
                                break;
                            case "SRX07: Ultimate Keys":
                                for (int i = 0; i < PresetToneTable[24].Count(); i++) PartView_ToneNum12ComboBox.Items.Add(PresetToneTable[24][i]);
                                break;
                            case "SRX08: Platinum Trax":
                                for (int i = 0; i < PresetToneTable[26].Count(); i++) PartView_ToneNum12ComboBox.Items.Add(PresetToneTable[26][i]);
                                break;
                            case "SRX09: World Collection":
                                for (int i = 0; i < PresetToneTable[28].Count(); i++) PartView_ToneNum12ComboBox.Items.Add(PresetToneTable[28][i]);
                                break;
                            case "ExPCM: HQ GM2+HQ PCM":
                                for (int i = 0; i < PresetToneTable[33].Count(); i++) PartView_ToneNum12ComboBox.Items.Add(PresetToneTable[33][i]);
                                break;
                        }
                        break;
                }
            }

            // While BankComboBoxInitFlag is raised, the tone is not reselected and SetFlag is not
            // cleared here, so it stays true after a rebuild.
            if (!BankComboBoxInitFlag)
            {
                // SetFlag is cleared before the tone index is set so that the tone handler's store
                // and ProgChange can run for the new selection, unless ParaDataSetFlag is raised.
                SetFlag = false;

                // Clamps the saved tone to the new list. With Tone_Tone 300 and 128 items, index
                // 127 is chosen. With an empty list, Count - 1 is -1, which leaves no tone
                // selected.
                if (Sav_PartPara[11].Tone_Tone > PartView_ToneNum12ComboBox.Items.Count - 1) PartView_ToneNum12ComboBox.SelectedIndex = PartView_ToneNum12ComboBox.Items.Count - 1;
                else PartView_ToneNum12ComboBox.SelectedIndex = (int)Sav_PartPara[11].Tone_Tone;

                // The voice editor tabs are refreshed only when part 12, index 11, is the part
                // being edited.
                if (Sav_StudioSetPara.SelectedPart == 11) VoiceEditorTabEnable();
            }
        }

        /// <summary>
        /// Saves part 12's chosen tone and calls ProgChange, but only for selections made while
        /// neither SetFlag nor ParaDataSetFlag is raised.
        /// </summary>
        private void PartView_ToneNum12ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (!SetFlag && !ParaDataSetFlag)
            {
                // The list position is stored as the tone number, so it only lines up with the
                // table entry loaded by the bank handler above.
                Sav_PartPara[11].Tone_Tone = (Int16)PartView_ToneNum12ComboBox.SelectedIndex;
                // ProgChange receives the type index, the bank label, the tone position and the
                // zero-based part index 11.
                ProgChange(PartView_Type12ComboBox.SelectedIndex, PartView_Bank12ComboBox.SelectedValue.ToString(), PartView_ToneNum12ComboBox.SelectedIndex, 11);
            }
        }

        /// <summary>
        /// Rebuilds part 13's bank list so that it holds Preset, User, GM2 for types 3 and 4, and
        /// only the loaded expansions that fit the saved tone type.
        /// </summary>
        private void PertView_Bank13Setup()
        {
            // SetFlag is raised while items are cleared and added so that selection handlers which
            // test it, such as those above, return early.
            SetFlag = true;
            PartView_Bank13ComboBox.Items.Clear();

            PartView_Bank13ComboBox.Items.Add("Preset");
            PartView_Bank13ComboBox.Items.Add("User");
            // GM2 appears only for types 3 and 4, which have GM2 tables in the bank handler.
            if (Sav_PartPara[12].Tone_Type > 2) PartView_Bank13ComboBox.Items.Add("GM2");

            // Each loop scans all four VSlot entries for one five-character prefix, so banks
            // appear in the order of these loops, not in slot order. Every VSlot string needs at
            // least five characters for Substring(0, 5). A prefix found in two slots is added
            // twice.
            for (int i = 0; i <= 3; i++) if (VSlot[i].Substring(0, 5) == "ExSN1" && Sav_PartPara[12].Tone_Type == 0) PartView_Bank13ComboBox.Items.Add(VSlot[i]);
            for (int i = 0; i <= 3; i++) if (VSlot[i].Substring(0, 5) == "ExSN6" && Sav_PartPara[12].Tone_Type == 2) PartView_Bank13ComboBox.Items.Add(VSlot[i]);
            // SRX01 is offered for types 3 and 4, in the same way as SRX03, SRX05 to SRX09 and
            // ExPCM, while the ExSN1 to ExSN5 banks are offered only for type 0 and ExSN6 only for
            // type 2.
            for (int i = 0; i <= 3; i++) if (VSlot[i].Substring(0, 5) == "SRX01" && Sav_PartPara[12].Tone_Type > 2) PartView_Bank13ComboBox.Items.Add(VSlot[i]);
            for (int i = 0; i <= 3; i++) if (VSlot[i].Substring(0, 5) == "ExSN2" && Sav_PartPara[12].Tone_Type == 0) PartView_Bank13ComboBox.Items.Add(VSlot[i]);
            // SRX02 is limited to type 3, in the same way as SRX04, SRX10, SRX11 and SRX12,
            // because these banks have no type 4 table.
            for (int i = 0; i <= 3; i++) if (VSlot[i].Substring(0, 5) == "SRX02" && Sav_PartPara[12].Tone_Type == 3) PartView_Bank13ComboBox.Items.Add(VSlot[i]);
            for (int i = 0; i <= 3; i++) if (VSlot[i].Substring(0, 5) == "ExSN3" && Sav_PartPara[12].Tone_Type == 0) PartView_Bank13ComboBox.Items.Add(VSlot[i]);
            for (int i = 0; i <= 3; i++) if (VSlot[i].Substring(0, 5) == "SRX03" && Sav_PartPara[12].Tone_Type > 2) PartView_Bank13ComboBox.Items.Add(VSlot[i]);
            for (int i = 0; i <= 3; i++) if (VSlot[i].Substring(0, 5) == "ExSN4" && Sav_PartPara[12].Tone_Type == 0) PartView_Bank13ComboBox.Items.Add(VSlot[i]);
            for (int i = 0; i <= 3; i++) if (VSlot[i].Substring(0, 5) == "SRX04" && Sav_PartPara[12].Tone_Type == 3) PartView_Bank13ComboBox.Items.Add(VSlot[i]);
            for (int i = 0; i <= 3; i++) if (VSlot[i].Substring(0, 5) == "ExSN5" && Sav_PartPara[12].Tone_Type == 0) PartView_Bank13ComboBox.Items.Add(VSlot[i]);
            for (int i = 0; i <= 3; i++) if (VSlot[i].Substring(0, 5) == "SRX05" && Sav_PartPara[12].Tone_Type > 2) PartView_Bank13ComboBox.Items.Add(VSlot[i]);
            for (int i = 0; i <= 3; i++) if (VSlot[i].Substring(0, 5) == "SRX06" && Sav_PartPara[12].Tone_Type > 2) PartView_Bank13ComboBox.Items.Add(VSlot[i]);
            for (int i = 0; i <= 3; i++) if (VSlot[i].Substring(0, 5) == "SRX07" && Sav_PartPara[12].Tone_Type > 2) PartView_Bank13ComboBox.Items.Add(VSlot[i]);
            for (int i = 0; i <= 3; i++) if (VSlot[i].Substring(0, 5) == "SRX08" && Sav_PartPara[12].Tone_Type > 2) PartView_Bank13ComboBox.Items.Add(VSlot[i]);
            for (int i = 0; i <= 3; i++) if (VSlot[i].Substring(0, 5) == "SRX09" && Sav_PartPara[12].Tone_Type > 2) PartView_Bank13ComboBox.Items.Add(VSlot[i]);
            for (int i = 0; i <= 3; i++) if (VSlot[i].Substring(0, 5) == "SRX10" && Sav_PartPara[12].Tone_Type == 3) PartView_Bank13ComboBox.Items.Add(VSlot[i]);
            for (int i = 0; i <= 3; i++) if (VSlot[i].Substring(0, 5) == "SRX11" && Sav_PartPara[12].Tone_Type == 3) PartView_Bank13ComboBox.Items.Add(VSlot[i]);
            for (int i = 0; i <= 3; i++) if (VSlot[i].Substring(0, 5) == "SRX12" && Sav_PartPara[12].Tone_Type == 3) PartView_Bank13ComboBox.Items.Add(VSlot[i]);
            for (int i = 0; i <= 3; i++) if (VSlot[i].Substring(0, 5) == "ExPCM" && Sav_PartPara[12].Tone_Type > 2) PartView_Bank13ComboBox.Items.Add(VSlot[i]);

            // After this, selection changes made by the caller are handled normally again.
            SetFlag = false;
        }

        /// <summary>
        /// Handles a change of part 13's tone type by saving it, syncing the main tone type
        /// selector, rebuilding the banks and calling ProgChange. Unlike the handlers above, it
        /// does not test SetFlag.
        /// </summary>
        private void PartView_Type13ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The type is stored first because PertView_Bank13Setup reads
            // Sav_PartPara[12].Tone_Type to decide which banks to list.
            Sav_PartPara[12].Tone_Type = (byte)PartView_Type13ComboBox.SelectedIndex;

            // The main ToneTypeComboBox is mirrored only when part 13, index 12, is the selected
            // part.
            if (Sav_StudioSetPara.SelectedPart == 12)
            {
                // ToneTypeSetFlag is raised around the assignment so that the main selector's
                // handler can tell that the change came from here. It is lowered right after.
                ToneTypeSetFlag = true;
                ToneTypeComboBox.SelectedIndex = PartView_Type13ComboBox.SelectedIndex;
                ToneTypeSetFlag = false;
            }

            // The bank list must be rebuilt before a bank is selected, because the available
            // entries change with the type.
            PertView_Bank13Setup();
            // Only Preset (0) and User (1) sit at fixed positions in every list. Any other saved
            // bank, such as an expansion whose position depends on VSlot, falls back to Preset.
            if (Sav_PartPara[12].Tone_Bank == 1) PartView_Bank13ComboBox.SelectedIndex = 1;
            else PartView_Bank13ComboBox.SelectedIndex = 0;

            // The voice editor tabs are refreshed after the type and bank are in place.
            if (Sav_StudioSetPara.SelectedPart == 12) VoiceEditorTabEnable();
            // ProgChange reads the tone index that is current after the bank selection above has
            // been applied, and passes the zero-based part index 12.
            ProgChange(PartView_Type13ComboBox.SelectedIndex, PartView_Bank13ComboBox.SelectedValue.ToString(), PartView_ToneNum13ComboBox.SelectedIndex, 12);
        }
    }
}
