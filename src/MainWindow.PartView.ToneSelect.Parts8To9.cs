/*
 * Handles tone selection in the part view for two parts: the controls numbered 08 drive
 * Sav_PartPara[7] and part 7, and those numbered 09 drive Sav_PartPara[8] and part 8. For part 8,
 * a type change stores the tone type, rebuilds the bank list from Preset, User, GM2 and the VSlot
 * expansion names that fit the type, picks Preset or User, and sends a program change. For part 7,
 * a bank change refills the tone list from PresetToneTable or UserToneTable and reselects the
 * stored tone; a tone change stores it and calls ProgChange. SetFlag is shared, so each handler
 * ignores the selection events it raises itself.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Integra_7Editor;
using System.Windows.Markup;

namespace Integra_7Editor
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : System.Windows.Window, System.IDisposable, System.Windows.Markup.IComponentConnector
    {

        /// <summary>
        /// Rebuilds the tone list of part 7 for the chosen type and bank, then restores the stored
        /// tone, clamped to the new list. The bank name string, not its position, picks the table,
        /// so the result follows the list the combo currently holds.
        /// </summary>
        private void PartView_Bank08ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Events raised while another handler has SetFlag set skip the rebuild but still reach
            // the reselection block further down.
            if (!SetFlag)
            {
                // Set before the tone list is cleared, so the SelectionChanged raised by the Clear
                // below does not reach the tone handler's store and ProgChange.
                SetFlag = true;
                // Tone_Bank keeps the list position as a byte; no selection (-1) is stored as 255.
                // With ParaDataSetFlag set the stored value is kept and only the list is rebuilt.
                if (!ParaDataSetFlag)
                    Sav_PartPara[7].Tone_Bank = (byte)PartView_Bank08ComboBox.SelectedIndex;
                // The list is emptied before every refill, so a bank name that matches no case
                // leaves it empty.
                PartView_ToneNum08ComboBox.Items.Clear();
                int ToneType = PartView_Type08ComboBox.SelectedIndex;
                // The bank name is read only for the five known tone types, 0 to 4. Any other type
                // leaves BankName null, so no case matches and the tone list stays empty.
                string BankName = ToneType >= 0 && ToneType <= 4 ? PartView_Bank08ComboBox.SelectedValue.ToString() : null;
                // Preset banks use PresetToneTable[ToneType] and User banks use
                // UserToneTable[ToneType + 1]. For type 2, Preset reads table 2 and User reads
                // table 3. Expansion banks use fixed table numbers from 5 upward.
                if (ToneType == 0)
                {

                    // BankName is the item text, so these literals must match the strings the bank
                    // setup adds exactly; any other text adds nothing.
                    switch (BankName)
                    {
                        case "Preset":
                            {
                                for (int i = 0; i < PresetToneTable[0].Count(); i++)
                                    PartView_ToneNum08ComboBox.Items.Add(PresetToneTable[0][i]);
                                break;
                            }
                        case "User":
                            {
                                for (int i = 0; i < UserToneTable[1].Count(); i++)
                                    PartView_ToneNum08ComboBox.Items.Add(UserToneTable[1][i]);
                                break;
                            }
                        // The five ExSN banks of type 0 map to tables 7 to 11 in order.
                        case "ExSN1: Ethnic":
                            {
                                for (int i = 0; i < PresetToneTable[7].Count(); i++)
                                    PartView_ToneNum08ComboBox.Items.Add(PresetToneTable[7][i]);
                                break;
                            }
                        case "ExSN2: Wood Winds":
                            {
                                for (int i = 0; i < PresetToneTable[8].Count(); i++)
                                    PartView_ToneNum08ComboBox.Items.Add(PresetToneTable[8][i]);
                                break;
                            }
                        case "ExSN3: Session":
                            {
                                for (int i = 0; i < PresetToneTable[9].Count(); i++)
                                    PartView_ToneNum08ComboBox.Items.Add(PresetToneTable[9][i]);
                                break;
                            }
                        case "ExSN4: A.Guitar":
                            {
                                for (int i = 0; i < PresetToneTable[10].Count(); i++)
                                    PartView_ToneNum08ComboBox.Items.Add(PresetToneTable[10][i]);
                                break;
                            }
                        case "ExSN5: Brass":
                            {
                                for (int i = 0; i < PresetToneTable[11].Count(); i++)
                                    PartView_ToneNum08ComboBox.Items.Add(PresetToneTable[11][i]);
                                break;
                            }
                    }
                }

                else if (ToneType == 1)
                {
                    // Type 1 has only Preset and User banks, matching the bank setup, which adds
                    // no expansion for that type.
                    switch (BankName)
                    {
                        case "Preset":
                            {
                                for (int i = 0; i < PresetToneTable[1].Count(); i++)
                                    PartView_ToneNum08ComboBox.Items.Add(PresetToneTable[1][i]);
                                break;
                            }
                        case "User":
                            {
                                for (int i = 0; i < UserToneTable[2].Count(); i++)
                                    PartView_ToneNum08ComboBox.Items.Add(UserToneTable[2][i]);
                                break;
                            }
                    }
                }

                else if (ToneType == 2)
                {
                    switch (BankName)
                    {
                        case "Preset":
                            {
                                for (int i = 0; i < PresetToneTable[2].Count(); i++)
                                    PartView_ToneNum08ComboBox.Items.Add(PresetToneTable[2][i]);
                                break;
                            }
                        case "User":
                            {
                                for (int i = 0; i < UserToneTable[3].Count(); i++)
                                    PartView_ToneNum08ComboBox.Items.Add(UserToneTable[3][i]);
                                break;
                            }
                        // ExSN6 appears only under type 2, using table 12.
                        case "ExSN6: SFX":
                            {
                                for (int i = 0; i < PresetToneTable[12].Count(); i++)
                                    PartView_ToneNum08ComboBox.Items.Add(PresetToneTable[12][i]);
                                break;
                            }
                    }
                }

                else if (ToneType == 3)
                {
                    switch (BankName)
                    {
                        case "Preset":
                            {
                                for (int i = 0; i < PresetToneTable[3].Count(); i++)
                                    PartView_ToneNum08ComboBox.Items.Add(PresetToneTable[3][i]);
                                break;
                            }
                        case "User":
                            {
                                for (int i = 0; i < UserToneTable[4].Count(); i++)
                                    PartView_ToneNum08ComboBox.Items.Add(UserToneTable[4][i]);
                                break;
                            }
                        // GM2 exists only for types 3 and 4, with table 5 here and table 6 under
                        // type 4.
                        case "GM2":
                            {
                                for (int i = 0; i < PresetToneTable[5].Count(); i++)
                                    PartView_ToneNum08ComboBox.Items.Add(PresetToneTable[5][i]);
                                break;
                            }
                        // An SRX bank that exists under both types 3 and 4 has two neighbouring
                        // tables, type 3 taking the lower one: SRX01 uses 13 here and 14 under
                        // type 4.
                        case "SRX01: Dynamic Drum Kits":
                            {
                                for (int i = 0; i < PresetToneTable[13].Count(); i++)
                                    PartView_ToneNum08ComboBox.Items.Add(PresetToneTable[13][i]);
                                break;
                            }
                        case "SRX02: Concert Piano":
                            {
                                for (int i = 0; i < PresetToneTable[15].Count(); i++)
                                    PartView_ToneNum08ComboBox.Items.Add(PresetToneTable[15][i]);
                                break;
                            }
                        case "SRX03: Studio SRX":
                            {
                                for (int i = 0; i < PresetToneTable[16].Count(); i++)
                                    PartView_ToneNum08ComboBox.Items.Add(PresetToneTable[16][i]);
                                break;
                            }
                        case "SRX04: Symphonique Strings":
                            {
                                for (int i = 0; i < PresetToneTable[18].Count(); i++)
                                    PartView_ToneNum08ComboBox.Items.Add(PresetToneTable[18][i]);
                                break;
                            }
                        case "SRX05: Supreme Dance":
                            {
                                for (int i = 0; i < PresetToneTable[19].Count(); i++)
                                    PartView_ToneNum08ComboBox.Items.Add(PresetToneTable[19][i]);
                                break;
                            }
                        case "SRX06: Complete Orchestra":
                            {
                                for (int i = 0; i < PresetToneTable[21].Count(); i++)
                                    PartView_ToneNum08ComboBox.Items.Add(PresetToneTable[21][i]);
                                break;
                            }
                        case "SRX07: Ultimate Keys":
                            {
                                for (int i = 0; i < PresetToneTable[23].Count(); i++)
                                    PartView_ToneNum08ComboBox.Items.Add(PresetToneTable[23][i]);
                                break;
                            }
                        case "SRX08: Platinum Trax":
                            {
                                for (int i = 0; i < PresetToneTable[25].Count(); i++)
                                    PartView_ToneNum08ComboBox.Items.Add(PresetToneTable[25][i]);
                                break;
                            }
                        case "SRX09: World Collection":
                            {
                                for (int i = 0; i < PresetToneTable[27].Count(); i++)
                                    PartView_ToneNum08ComboBox.Items.Add(PresetToneTable[27][i]);
                                break;
                            }
                        // SRX10 to SRX12 have one table each, 29 to 31, since only type 3 lists
                        // them.
                        case "SRX10: Big Brass Ensemble":
                            {
                                for (int i = 0; i < PresetToneTable[29].Count(); i++)
                                    PartView_ToneNum08ComboBox.Items.Add(PresetToneTable[29][i]);
                                break;
                            }
                        case "SRX11: Complete Piano":
                            {
                                for (int i = 0; i < PresetToneTable[30].Count(); i++)
                                    PartView_ToneNum08ComboBox.Items.Add(PresetToneTable[30][i]);
                                break;
                            }
                        case "SRX12: Classic EPs":
                            {
                                for (int i = 0; i < PresetToneTable[31].Count(); i++)
                                    PartView_ToneNum08ComboBox.Items.Add(PresetToneTable[31][i]);
                                break;
                            }
                        // ExPCM uses table 32 here and 33 under type 4.
                        case "ExPCM: HQ GM2+HQ PCM":
                            {
                                for (int i = 0; i < PresetToneTable[32].Count(); i++)
                                    PartView_ToneNum08ComboBox.Items.Add(PresetToneTable[32][i]);
                                break;
                            }
                    }
                }

                else if (ToneType == 4)
                {
                    switch (BankName)
                    {
                        case "Preset":
                            {
                                for (int i = 0; i < PresetToneTable[4].Count(); i++)
                                    PartView_ToneNum08ComboBox.Items.Add(PresetToneTable[4][i]);
                                break;
                            }
                        case "User":
                            {
                                for (int i = 0; i < UserToneTable[5].Count(); i++)
                                    PartView_ToneNum08ComboBox.Items.Add(UserToneTable[5][i]);
                                break;
                            }
                        case "GM2":
                            {
                                for (int i = 0; i < PresetToneTable[6].Count(); i++)
                                    PartView_ToneNum08ComboBox.Items.Add(PresetToneTable[6][i]);
                                break;
                            }
                        // Type 4 lists only SRX01, 03, 05, 06, 07, 08 and 09, the same subset the
                        // bank setup offers for that type.
                        case "SRX01: Dynamic Drum Kits":
                            {
                                for (int i = 0; i < PresetToneTable[14].Count(); i++)
                                    PartView_ToneNum08ComboBox.Items.Add(PresetToneTable[14][i]);
                                break;
                            }
                        case "SRX03: Studio SRX":
                            {
                                for (int i = 0; i < PresetToneTable[17].Count(); i++)
                                    PartView_ToneNum08ComboBox.Items.Add(PresetToneTable[17][i]);
                                break;
                            }
                        case "SRX05: Supreme Dance":
                            {
                                for (int i = 0; i < PresetToneTable[20].Count(); i++)
                                    PartView_ToneNum08ComboBox.Items.Add(PresetToneTable[20][i]);
                                break;
                            }
                        case "SRX06: Complete Orchestra":
                            {
                                for (int i = 0; i < PresetToneTable[22].Count(); i++)
                                    PartView_ToneNum08ComboBox.Items.Add(PresetToneTable[22][i]);
                                break;
                            }
                        case "SRX07: Ultimate Keys":
                            {
                                for (int i = 0; i < PresetToneTable[24].Count(); i++)
                                    PartView_ToneNum08ComboBox.Items.Add(PresetToneTable[24][i]);
                                break;
                            }
                        case "SRX08: Platinum Trax":
                            {
                                for (int i = 0; i < PresetToneTable[26].Count(); i++)
                                    PartView_ToneNum08ComboBox.Items.Add(PresetToneTable[26][i]);
                                break;
                            }
                        case "SRX09: World Collection":
                            {
                                for (int i = 0; i < PresetToneTable[28].Count(); i++)
                                    PartView_ToneNum08ComboBox.Items.Add(PresetToneTable[28][i]);
                                break;
                            }
                        case "ExPCM: HQ GM2+HQ PCM":
                            {
                                for (int i = 0; i < PresetToneTable[33].Count(); i++)
                                    PartView_ToneNum08ComboBox.Items.Add(PresetToneTable[33][i]);
                                break;
                            }
                    }
                }
            }

            // When BankComboBoxInitFlag is set, no tone is selected here and SetFlag stays as it
            // is.
            if (BankComboBoxInitFlag == false)
            {
                // Cleared before SelectedIndex is set, so the tone handler may react to the
                // reselection: with ParaDataSetFlag clear, it stores the tone and sends a program
                // change.
                SetFlag = false;
                // Clamps the stored tone to the last entry: with Tone_Tone 120 and 64 tones, index
                // 63 is chosen. An empty list gives Count - 1 = -1, which leaves nothing selected.
                if (Sav_PartPara[7].Tone_Tone > PartView_ToneNum08ComboBox.Items.Count - 1)
                    PartView_ToneNum08ComboBox.SelectedIndex = PartView_ToneNum08ComboBox.Items.Count - 1;
                else
                    PartView_ToneNum08ComboBox.SelectedIndex = Sav_PartPara[7].Tone_Tone;
                // The voice editor tabs are refreshed only when part 7 is the part selected in the
                // studio set.
                if (Sav_StudioSetPara.SelectedPart == 7)
                    VoiceEditorTabEnable();
            }
        }

        /// <summary>
        /// Stores the chosen tone of part 7 and sends the matching program change. It does nothing
        /// while SetFlag or ParaDataSetFlag is set, such as during the list rebuild above.
        /// </summary>
        private void PartView_ToneNum08ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (!SetFlag & !ParaDataSetFlag)
            {
                // SelectedIndex -1, meaning no tone is selected, is stored as -1.
                Sav_PartPara[7].Tone_Tone = Convert.ToInt16(PartView_ToneNum08ComboBox.SelectedIndex);

                // ProgChange gets the type index, the bank name text and the tone index as they
                // stand now, with 7 as the part; a bank must be selected, since its SelectedValue
                // is dereferenced.
                ProgChange(PartView_Type08ComboBox.SelectedIndex, PartView_Bank08ComboBox.SelectedValue.ToString(), PartView_ToneNum08ComboBox.SelectedIndex, 7);
            }
        }

        /// <summary>
        /// Fills the bank list of part 8 for its stored tone type: Preset and User always, GM2 for
        /// types 3 and 4, then each matching VSlot name.
        /// </summary>
        private void PertView_Bank09Setup()
        {
            // Kept set while the items are cleared and added, so handlers guarded by SetFlag
            // ignore the selection events this raises.
            SetFlag = true;
            PartView_Bank09ComboBox.Items.Clear();
            PartView_Bank09ComboBox.Items.Add("Preset");
            PartView_Bank09ComboBox.Items.Add("User");
            // Tone_Type above 2 means types 3 and 4.
            if (Sav_PartPara[8].Tone_Type > 2)
                PartView_Bank09ComboBox.Items.Add("GM2");
            // Each loop scans the four VSlot entries for one prefix group. The bank order
            // therefore follows the prefix order (ExSN1/ExSN6/SRX01, then ExSN2/SRX02, and so on),
            // not the slot order. Substring needs every entry to have at least five characters.
            for (int i = 0; i <= 3; i++)
            {
                // Per type: 0 gets ExSN1 to ExSN5, 2 gets ExSN6, 3 gets all SRX banks and ExPCM,
                // and 4 gets SRX01, 03, 05 to 09 and ExPCM.
                if (VSlot[i].Substring(0, 5) == "ExSN1" & Sav_PartPara[8].Tone_Type == 0)
                    PartView_Bank09ComboBox.Items.Add(VSlot[i]);
                if (VSlot[i].Substring(0, 5) == "ExSN6" & Sav_PartPara[8].Tone_Type == 2)
                    PartView_Bank09ComboBox.Items.Add(VSlot[i]);
                if (VSlot[i].Substring(0, 5) == "SRX01" & Sav_PartPara[8].Tone_Type > 2)
                    PartView_Bank09ComboBox.Items.Add(VSlot[i]);
            }
            for (int i = 0; i <= 3; i++)
            {
                if (VSlot[i].Substring(0, 5) == "ExSN2" & Sav_PartPara[8].Tone_Type == 0)
                    PartView_Bank09ComboBox.Items.Add(VSlot[i]);
                // SRX02 and SRX04 are added only for type 3, not type 4.
                if (VSlot[i].Substring(0, 5) == "SRX02" & Sav_PartPara[8].Tone_Type == 3)
                    PartView_Bank09ComboBox.Items.Add(VSlot[i]);
            }
            for (int i = 0; i <= 3; i++)
            {
                if (VSlot[i].Substring(0, 5) == "ExSN3" & Sav_PartPara[8].Tone_Type == 0)
                    PartView_Bank09ComboBox.Items.Add(VSlot[i]);
                if (VSlot[i].Substring(0, 5) == "SRX03" & Sav_PartPara[8].Tone_Type > 2)
                    PartView_Bank09ComboBox.Items.Add(VSlot[i]);
            }
            for (int i = 0; i <= 3; i++)
            {
                if (VSlot[i].Substring(0, 5) == "ExSN4" & Sav_PartPara[8].Tone_Type == 0)
                    PartView_Bank09ComboBox.Items.Add(VSlot[i]);
                if (VSlot[i].Substring(0, 5) == "SRX04" & Sav_PartPara[8].Tone_Type == 3)
                    PartView_Bank09ComboBox.Items.Add(VSlot[i]);
            }
            for (int i = 0; i <= 3; i++)
            {
                if (VSlot[i].Substring(0, 5) == "ExSN5" & Sav_PartPara[8].Tone_Type == 0)
                    PartView_Bank09ComboBox.Items.Add(VSlot[i]);
                if (VSlot[i].Substring(0, 5) == "SRX05" & Sav_PartPara[8].Tone_Type > 2)
                    PartView_Bank09ComboBox.Items.Add(VSlot[i]);
            }
            for (int i = 0; i <= 3; i++)
            {
                if (VSlot[i].Substring(0, 5) == "SRX06" & Sav_PartPara[8].Tone_Type > 2)
                    PartView_Bank09ComboBox.Items.Add(VSlot[i]);
            }
            for (int i = 0; i <= 3; i++)
            {
                if (VSlot[i].Substring(0, 5) == "SRX07" & Sav_PartPara[8].Tone_Type > 2)
                    PartView_Bank09ComboBox.Items.Add(VSlot[i]);
            }
            for (int i = 0; i <= 3; i++)
            {
                if (VSlot[i].Substring(0, 5) == "SRX08" & Sav_PartPara[8].Tone_Type > 2)
                    PartView_Bank09ComboBox.Items.Add(VSlot[i]);
            }
            for (int i = 0; i <= 3; i++)
            {
                if (VSlot[i].Substring(0, 5) == "SRX09" & Sav_PartPara[8].Tone_Type > 2)
                    PartView_Bank09ComboBox.Items.Add(VSlot[i]);
            }
            for (int i = 0; i <= 3; i++)
            {
                // SRX10, SRX11 and SRX12 are offered only for type 3.
                if (VSlot[i].Substring(0, 5) == "SRX10" & Sav_PartPara[8].Tone_Type == 3)
                    PartView_Bank09ComboBox.Items.Add(VSlot[i]);
            }
            for (int i = 0; i <= 3; i++)
            {
                if (VSlot[i].Substring(0, 5) == "SRX11" & Sav_PartPara[8].Tone_Type == 3)
                    PartView_Bank09ComboBox.Items.Add(VSlot[i]);
            }
            for (int i = 0; i <= 3; i++)
            {
                if (VSlot[i].Substring(0, 5) == "SRX12" & Sav_PartPara[8].Tone_Type == 3)
                    PartView_Bank09ComboBox.Items.Add(VSlot[i]);
            }
            for (int i = 0; i <= 3; i++)
            {
                // ExPCM closes the list for types 3 and 4.
                if (VSlot[i].Substring(0, 5) == "ExPCM" & Sav_PartPara[8].Tone_Type > 2)
                    PartView_Bank09ComboBox.Items.Add(VSlot[i]);
            }
            // Cleared only after the list is complete, so the caller's SelectedIndex change that
            // follows is handled.
            SetFlag = false;
        }

        /// <summary>
        /// Applies a new tone type to part 8: it stores the type, mirrors it to the editor's type
        /// combo if part 8 is selected, rebuilds the banks, selects one and sends a program change,
        /// in that order.
        /// </summary>
        private void PartView_Type09ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // No selection (-1) casts to 255, which the setup counts as above 2 and so lists GM2
            // and the SRX banks.
            Sav_PartPara[8].Tone_Type = (byte)PartView_Type09ComboBox.SelectedIndex;
            if (Sav_StudioSetPara.SelectedPart == 8)
            {
                // ToneTypeSetFlag is true only while the mirrored index is assigned, including
                // during any SelectionChanged that assignment raises.
                ToneTypeSetFlag = true;
                ToneTypeComboBox.SelectedIndex = PartView_Type09ComboBox.SelectedIndex;
                ToneTypeSetFlag = false;
            }

            // The bank list must be rebuilt for the new type before a bank index is chosen,
            // because each type offers different banks.
            PertView_Bank09Setup();
            // Only Preset (0) or User (1) is restored, because these two are the only positions
            // the same in every list; a stored expansion bank falls back to Preset.
            if (Sav_PartPara[8].Tone_Bank == 1)
                PartView_Bank09ComboBox.SelectedIndex = 1;
            else
                PartView_Bank09ComboBox.SelectedIndex = 0;
            // Like part 7's handler, it refreshes the voice editor tabs only when part 8 is the
            // selected part.
            if (Sav_StudioSetPara.SelectedPart == 8)
                VoiceEditorTabEnable();
            // The tone index is whatever the tone list holds after the bank selection above, and 8
            // is the part passed to ProgChange.
            ProgChange(PartView_Type09ComboBox.SelectedIndex, PartView_Bank09ComboBox.SelectedValue.ToString(), PartView_ToneNum09ComboBox.SelectedIndex, 8);
        }
    }
}
