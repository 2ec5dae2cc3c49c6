/*
 * Event handlers of the main window that edit the settings of the selected part: tone type, bank
 * and tone, level, pan, send levels, output assign, receive settings, voice reserve and the part
 * EQ. Each handler writes the control's value into Sav_PartPara at index
 * Sav_StudioSetPara.SelectedPart and then passes it on through SendMIDIData, or through ProgChange
 * for a tone selection. Whenever the bank changes, the tone list is rebuilt from PresetToneTable
 * or UserToneTable, chosen by the tone type index and the bank name. SetFlag, ParaDataSetFlag and
 * BankComboBoxInitFlag are shared with other code and decide whether a handler stores a value,
 * sends it, or does nothing. Mouse-wheel handlers step the scroll bars, and MouseEnter handlers
 * move focus to the combo boxes.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Integra_7Editor
{
    /// <summary>
    /// MainWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class MainWindow : Window, IDisposable
    {
        /// <summary>
        /// Rebuilds the tone list for the chosen type and bank, then re-selects the saved tone.
        /// SetFlag acts as a guard: while the list is rebuilt, any nested call of this handler and
        /// of the tone handler below returns without acting.
        /// </summary>
        private void Part_Tone_BankComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Nothing happens when SetFlag is already set, so a change made while it is set
            // neither rebuilds the list nor stores a bank.
            if (!SetFlag)
            {
                SetFlag = true;

                // コンボボックスのアイテムが変わるため、これは実値を保存しておくだけ
                if (!ParaDataSetFlag)
                {
                    // The bank is kept as its index in the combo box, cast to byte, while the
                    // table lookup below uses the text of SelectedValue. The store is skipped when
                    // ParaDataSetFlag is set, so values being loaded into the controls are not
                    // written back.
                    Sav_PartPara[(int)Sav_StudioSetPara.SelectedPart].Tone_Bank = (byte)Part_Tone_BankComboBox.SelectedIndex;
                }

                // 通常音色をロードする前に全項目をクリアしておく
                Part_Tone_ToneComboBox.Items.Clear();

                // Type index 0 to 4 picks a group of bank names. Within each group, Preset reads
                // PresetToneTable at the type index and User reads UserToneTable at the type index
                // plus one; for example, type 2 reads PresetToneTable[2] or UserToneTable[3]. A
                // bank name with no case here leaves the tone list empty.
                switch (Part_Tone_TypeComboBox.SelectedIndex)
                {
                    case 0: // INT
                        // Clearing the items above can raise the tone combo box's
                        // SelectionChanged. SetFlag is still true at that point, so that handler
                        // neither overwrites Tone_Tone nor sends a program change.
                        switch (Part_Tone_BankComboBox.SelectedValue.ToString())
                        {
                            case "Preset":
                                // Each case copies every entry of one table into the list in
                                // order, so a list position equals the tone's index within that
                                // table.
                                for (int i = 0; i < PresetToneTable[0].Count(); i++)
                                    Part_Tone_ToneComboBox.Items.Add(PresetToneTable[0][i]);
                                break;
                            case "User":
                                for (int i = 0; i < UserToneTable[1].Count(); i++)
                                    Part_Tone_ToneComboBox.Items.Add(UserToneTable[1][i]);
                                break;
                            // The ExSN bank names of this type map to PresetToneTable 7 to 11, in
                            // the order listed.
                            case "ExSN1: Ethnic":
                                for (int i = 0; i < PresetToneTable[7].Count(); i++)
                                    Part_Tone_ToneComboBox.Items.Add(PresetToneTable[7][i]);
                                break;
                            case "ExSN2: Wood Winds":
                                for (int i = 0; i < PresetToneTable[8].Count(); i++)
                                    Part_Tone_ToneComboBox.Items.Add(PresetToneTable[8][i]);
                                break;
                            case "ExSN3: Session":
                                for (int i = 0; i < PresetToneTable[9].Count(); i++)
                                    Part_Tone_ToneComboBox.Items.Add(PresetToneTable[9][i]);
                                break;
                            case "ExSN4: A.Guitar":
                                for (int i = 0; i < PresetToneTable[10].Count(); i++)
                                    Part_Tone_ToneComboBox.Items.Add(PresetToneTable[10][i]);
                                break;
                            case "ExSN5: Brass":
                                for (int i = 0; i < PresetToneTable[11].Count(); i++)
                                    Part_Tone_ToneComboBox.Items.Add(PresetToneTable[11][i]);
                                break;
                        }
                        break;
                    case 1: // SN-U
                        switch (Part_Tone_BankComboBox.SelectedValue.ToString())
                        {
                            case "Preset":
                                for (int i = 0; i < PresetToneTable[1].Count(); i++)
                                    Part_Tone_ToneComboBox.Items.Add(PresetToneTable[1][i]);
                                break;
                            case "User":
                                for (int i = 0; i < UserToneTable[2].Count(); i++)
                                    Part_Tone_ToneComboBox.Items.Add(UserToneTable[2][i]);
                                break;
                        }
                        break;
                    case 2: // SN-A
                        switch (Part_Tone_BankComboBox.SelectedValue.ToString())
                        {
                            case "Preset":
                                for (int i = 0; i < PresetToneTable[2].Count(); i++)
                                    Part_Tone_ToneComboBox.Items.Add(PresetToneTable[2][i]);
                                break;
                            case "User":
                                for (int i = 0; i < UserToneTable[3].Count(); i++)
                                    Part_Tone_ToneComboBox.Items.Add(UserToneTable[3][i]);
                                break;
                            // Besides Preset and User, this type offers only the ExSN6 bank, read
                            // from PresetToneTable[12].
                            case "ExSN6: SFX":
                                for (int i = 0; i < PresetToneTable[12].Count(); i++)
                                    Part_Tone_ToneComboBox.Items.Add(PresetToneTable[12][i]);
                                break;
                        }
                        break;
                    case 3: // SRX
                        switch (Part_Tone_BankComboBox.SelectedValue.ToString())
                        {
                            case "Preset":
                                for (int i = 0; i < PresetToneTable[3].Count(); i++)
                                    Part_Tone_ToneComboBox.Items.Add(PresetToneTable[3][i]);
                                break;
                            case "User":
                                for (int i = 0; i < UserToneTable[4].Count(); i++)
                                    Part_Tone_ToneComboBox.Items.Add(UserToneTable[4][i]);
                                break;
                            // GM2 and the SRX and ExPCM banks of this type read tables 5 and 13 to
                            // 32. The same bank names under type 4 map to different tables; SRX01
                            // reads 13 here and 14 there, so a lookup must match the type as well
                            // as the name.
                            case "GM2":
                                for (int i = 0; i < PresetToneTable[5].Count(); i++)
                                    Part_Tone_ToneComboBox.Items.Add(PresetToneTable[5][i]);
                                break;
                            case "SRX01: Dynamic Drum Kits":
                                for (int i = 0; i < PresetToneTable[13].Count(); i++)
                                    Part_Tone_ToneComboBox.Items.Add(PresetToneTable[13][i]);
                                break;
                            case "SRX02: Concert Piano":
                                for (int i = 0; i < PresetToneTable[15].Count(); i++)
                                    Part_Tone_ToneComboBox.Items.Add(PresetToneTable[15][i]);
                                break;
                            case "SRX03: Studio SRX":
                                for (int i = 0; i < PresetToneTable[16].Count(); i++)
                                    Part_Tone_ToneComboBox.Items.Add(PresetToneTable[16][i]);
                                break;
                            case "SRX04: Symphonique Strings":
                                for (int i = 0; i < PresetToneTable[18].Count(); i++)
                                    Part_Tone_ToneComboBox.Items.Add(PresetToneTable[18][i]);
                                break;
                            case "SRX05: Supreme Dance":
                                for (int i = 0; i < PresetToneTable[19].Count(); i++)
                                    Part_Tone_ToneComboBox.Items.Add(PresetToneTable[19][i]);
                                break;
                            case "SRX06: Complete Orchestra":
                                for (int i = 0; i < PresetToneTable[21].Count(); i++)
                                    Part_Tone_ToneComboBox.Items.Add(PresetToneTable[21][i]);
                                break;
                            case "SRX07: Ultimate Keys":
                                for (int i = 0; i < PresetToneTable[23].Count(); i++)
                                    Part_Tone_ToneComboBox.Items.Add(PresetToneTable[23][i]);
                                break;
                            case "SRX08: Platinum Trax":
                                for (int i = 0; i < PresetToneTable[25].Count(); i++)
                                    Part_Tone_ToneComboBox.Items.Add(PresetToneTable[25][i]);
                                break;
                            case "SRX09: World Collection":
                                for (int i = 0; i < PresetToneTable[27].Count(); i++)
                                    Part_Tone_ToneComboBox.Items.Add(PresetToneTable[27][i]);
                                break;
                            case "SRX10: Big Brass Ensemble":
                                for (int i = 0; i < PresetToneTable[29].Count(); i++)
                                    Part_Tone_ToneComboBox.Items.Add(PresetToneTable[29][i]);
                                break;
                            case "SRX11: Complete Piano":
                                for (int i = 0; i < PresetToneTable[30].Count(); i++)
                                    Part_Tone_ToneComboBox.Items.Add(PresetToneTable[30][i]);
                                break;
                            case "SRX12: Classic EPs":
                                for (int i = 0; i < PresetToneTable[31].Count(); i++)
                                    Part_Tone_ToneComboBox.Items.Add(PresetToneTable[31][i]);
                                break;
                            case "ExPCM: HQ GM2+HQ PCM":
                                for (int i = 0; i < PresetToneTable[32].Count(); i++)
                                    Part_Tone_ToneComboBox.Items.Add(PresetToneTable[32][i]);
                                break;
                        }
                        break;
                    // This type has cases for only some of the type 3 bank names: there is no
                    // SRX02, SRX04, SRX10, SRX11 or SRX12 case. Any of those names arriving here
                    // gives an empty tone list.
                    case 4: // EXZEN
                        switch (Part_Tone_BankComboBox.SelectedValue.ToString())
                        {
                            case "Preset":
                                for (int i = 0; i < PresetToneTable[4].Count(); i++)
                                    Part_Tone_ToneComboBox.Items.Add(PresetToneTable[4][i]);
                                break;
                            case "User":
                                for (int i = 0; i < UserToneTable[5].Count(); i++)
                                    Part_Tone_ToneComboBox.Items.Add(UserToneTable[5][i]);
                                break;
                            case "GM2":
                                for (int i = 0; i < PresetToneTable[6].Count(); i++)
                                    Part_Tone_ToneComboBox.Items.Add(PresetToneTable[6][i]);
                                break;
                            case "SRX01: Dynamic Drum Kits":
                                for (int i = 0; i < PresetToneTable[14].Count(); i++)
                                    Part_Tone_ToneComboBox.Items.Add(PresetToneTable[14][i]);
                                break;
                            case "SRX03: Studio SRX":
                                for (int i = 0; i < PresetToneTable[17].Count(); i++)
                                    Part_Tone_ToneComboBox.Items.Add(PresetToneTable[17][i]);
                                break;
                            case "SRX05: Supreme Dance":
                                for (int i = 0; i < PresetToneTable[20].Count(); i++)
                                    Part_Tone_ToneComboBox.Items.Add(PresetToneTable[20][i]);
                                break;
                            case "SRX06: Complete Orchestra":
                                for (int i = 0; i < PresetToneTable[22].Count(); i++)
                                    Part_Tone_ToneComboBox.Items.Add(PresetToneTable[22][i]);
                                break;
                            case "SRX07: Ultimate Keys":
                                for (int i = 0; i < PresetToneTable[24].Count(); i++)
                                    Part_Tone_ToneComboBox.Items.Add(PresetToneTable[24][i]);
                                break;
                            case "SRX08: Platinum Trax":
                                for (int i = 0; i < PresetToneTable[26].Count(); i++)
                                    Part_Tone_ToneComboBox.Items.Add(PresetToneTable[26][i]);
                                break;
                            case "SRX09: World Collection":
                                for (int i = 0; i < PresetToneTable[28].Count(); i++)
                                    Part_Tone_ToneComboBox.Items.Add(PresetToneTable[28][i]);
                                break;
                            case "ExPCM: HQ GM2+HQ PCM":
                                for (int i = 0; i < PresetToneTable[33].Count(); i++)
                                    Part_Tone_ToneComboBox.Items.Add(PresetToneTable[33][i]);
                                break;
                        }
                        break;
                }

                // When BankComboBoxInitFlag is set, the list is only filled: no tone is selected,
                // VoiceEditorTabEnable is not called, and SetFlag is still true on return.
                if (!BankComboBoxInitFlag)
                {
                    // SetFlag is cleared before the selection is set, so the tone handler runs for
                    // this selection. Unless ParaDataSetFlag is set, it then stores the tone and
                    // sends a program change.
                    SetFlag = false;
                    // The saved tone index is clamped to the new list. With 10 tones, a saved
                    // index of 15 selects index 9 and a saved 4 selects 4. An empty list gives
                    // Count - 1 = -1, so any non-negative saved index selects -1, meaning no
                    // selection.
                    if (Sav_PartPara[(int)Sav_StudioSetPara.SelectedPart].Tone_Tone > Part_Tone_ToneComboBox.Items.Count - 1)
                        Part_Tone_ToneComboBox.SelectedIndex = Part_Tone_ToneComboBox.Items.Count - 1;
                    else
                        Part_Tone_ToneComboBox.SelectedIndex = (int)Sav_PartPara[(int)Sav_StudioSetPara.SelectedPart].Tone_Tone;

                    // Called on every bank change that gets this far, after the new tone has been
                    // selected.
                    VoiceEditorTabEnable();
                }
            }
        }

        /// <summary>
        /// Stores the selected tone and passes ProgChange the type index, the bank name, the tone
        /// index and the selected part.
        /// </summary>
        private void Part_Tone_ToneComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Ignored while SetFlag is set, which covers the list rebuild, or while
            // ParaDataSetFlag is set. As a result, only user choices and the final re-selection in
            // the bank handler reach ProgChange.
            if (!SetFlag && !ParaDataSetFlag)
            {
                // A SelectedIndex of -1, meaning no selection, is stored and passed on as -1 like
                // any other index.
                Sav_PartPara[(int)Sav_StudioSetPara.SelectedPart].Tone_Tone = (short)Part_Tone_ToneComboBox.SelectedIndex;
                ProgChange(Part_Tone_TypeComboBox.SelectedIndex, Part_Tone_BankComboBox.SelectedValue.ToString(), Part_Tone_ToneComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart);
            }
        }

        /// <summary>
        /// Shows the level as an integer, stores it as a byte and sends it for the selected part.
        /// There is no flag check here, unlike the voice reserve handler, so a value set from code
        /// is sent as well.
        /// </summary>
        private void Part_LevelCh_LevelScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            Part_LevelCh_LevelTextBlock.Text = ((int)(Part_LevelCh_LevelScrollBar.Value)).ToString();
            // The casts truncate the double toward zero, so the label and the stored byte agree;
            // 99.7 shows 99 and stores 99.
            Sav_PartPara[(int)Sav_StudioSetPara.SelectedPart].LevelCh_Level = (byte)(Part_LevelCh_LevelScrollBar.Value);
            SendMIDIData("PartPara_Lvl", Sav_PartPara[(int)Sav_StudioSetPara.SelectedPart].LevelCh_Level, Sav_StudioSetPara.SelectedPart);
        }

        /// <summary>
        /// A Delta of 120 moves the value by 1, and a positive Delta lowers it. Integer division
        /// turns any Delta between -119 and 119 into 0, so such an event leaves the bar unchanged.
        /// </summary>
        private void Part_LevelCh_LevelScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            Part_LevelCh_LevelScrollBar.Value -= e.Delta / 120;
        }

        private void Part_LevelCh_PanScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // The label text comes from ConvertPanType rather than the raw number, but the raw
            // scroll bar value is what gets stored and sent.
            Part_LevelCh_PanTextBlock.Text = ConvertPanType((int)Part_LevelCh_PanScrollBar.Value);
            Sav_PartPara[(int)Sav_StudioSetPara.SelectedPart].LevelCh_Pan = (byte)(Part_LevelCh_PanScrollBar.Value);
            SendMIDIData("PartPara_Pan", Sav_PartPara[(int)Sav_StudioSetPara.SelectedPart].LevelCh_Pan, Sav_StudioSetPara.SelectedPart);
        }

        private void Part_LevelCh_PanScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            // Same step rule as the level bar: 120 of Delta per step, and a positive Delta lowers
            // the value.
            Part_LevelCh_PanScrollBar.Value -= e.Delta / 120;
        }

        private void Part_LevelCh_ChoSendLvlScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // Follows the level pattern of label, byte and send, using the key
            // PartPara_ChoSendLvl.
            Part_LevelCh_ChoSendLvlTextBlock.Text = ((int)(Part_LevelCh_ChoSendLvlScrollBar.Value)).ToString();
            Sav_PartPara[(int)Sav_StudioSetPara.SelectedPart].LevelCh_ChoSendLvl = (byte)(Part_LevelCh_ChoSendLvlScrollBar.Value);
            SendMIDIData("PartPara_ChoSendLvl", Sav_PartPara[(int)Sav_StudioSetPara.SelectedPart].LevelCh_ChoSendLvl, Sav_StudioSetPara.SelectedPart);
        }

        private void Part_LevelCh_ChoSendLvlScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            Part_LevelCh_ChoSendLvlScrollBar.Value -= e.Delta / 120;
        }

        private void Part_LevelCh_RevSendLvlScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // Follows the level pattern as well, using the key PartPara_RevSendLvl.
            Part_LevelCh_RevSendLvlTextBlock.Text = ((int)(Part_LevelCh_RevSendLvlScrollBar.Value)).ToString();
            Sav_PartPara[(int)Sav_StudioSetPara.SelectedPart].LevelCh_RevSendLvl = (byte)(Part_LevelCh_RevSendLvlScrollBar.Value);
            SendMIDIData("PartPara_RevSendLvl", Sav_PartPara[(int)Sav_StudioSetPara.SelectedPart].LevelCh_RevSendLvl, Sav_StudioSetPara.SelectedPart);
        }

        private void Part_LevelCh_RevSendLvlScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            Part_LevelCh_RevSendLvlScrollBar.Value -= e.Delta / 120;
        }

        /// <summary>
        /// Gives the combo box keyboard focus as soon as the pointer enters it, so it has focus
        /// without a click first.
        /// </summary>
        private void Part_LevelCh_OutputAssignComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            Part_LevelCh_OutputAssignComboBox.Focus();
        }

        private void Part_LevelCh_OutputAssignComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The selected index is stored as a byte, and the stored byte is what gets sent.
            Sav_PartPara[(int)Sav_StudioSetPara.SelectedPart].LevelCh_OutputAssign = (byte)Part_LevelCh_OutputAssignComboBox.SelectedIndex;
            SendMIDIData("PartPara_OutAssign", Sav_PartPara[(int)Sav_StudioSetPara.SelectedPart].LevelCh_OutputAssign, Sav_StudioSetPara.SelectedPart);
        }

        /// <summary>
        /// Only Checked is handled on each button. Checking one button of the pair unchecks the
        /// other, so each handler covers one state: this one stores false and sends 0.
        /// </summary>
        private void Part_LevelCh_RxSwOffRadioButton_Checked(object sender, RoutedEventArgs e)
        {
            Sav_PartPara[(int)Sav_StudioSetPara.SelectedPart].LevelCh_RxSw = false;
            SendMIDIData("PartPara_RxSw", 0, Sav_StudioSetPara.SelectedPart);
        }

        private void Part_LevelCh_RxSwOnRadioButton_Checked(object sender, RoutedEventArgs e)
        {
            // The On button stores true and sends 1.
            Sav_PartPara[(int)Sav_StudioSetPara.SelectedPart].LevelCh_RxSw = true;
            SendMIDIData("PartPara_RxSw", 1, Sav_StudioSetPara.SelectedPart);
        }

        private void Part_LevelCh_RxChComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            Part_LevelCh_RxChComboBox.Focus();
        }

        private void Part_LevelCh_RxChComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[(int)Sav_StudioSetPara.SelectedPart].LevelCh_RxCh = (byte)Part_LevelCh_RxChComboBox.SelectedIndex;
            // Here the raw SelectedIndex is sent rather than the stored byte. The two differ only
            // outside 0 to 255: in the default unchecked context, -1 is sent as -1 but stored as
            // 255.
            SendMIDIData("PartPara_RxCh", Part_LevelCh_RxChComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart);
        }

        private void Part_LevelCh_MonoPolyComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            Part_LevelCh_MonoPolyComboBox.Focus();
        }

        private void Part_LevelCh_MonoPolyComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[(int)Sav_StudioSetPara.SelectedPart].LevelCh_MonoPoly = (byte)Part_LevelCh_MonoPolyComboBox.SelectedIndex;
            // Same as the receive channel: the byte is stored and the raw index is sent.
            SendMIDIData("PartPara_MonoPoly", Part_LevelCh_MonoPolyComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart);
        }

        private void Part_LevelCh_LegatoSwComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            Part_LevelCh_LegatoSwComboBox.Focus();
        }

        private void Part_LevelCh_LegatoSwComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[(int)Sav_StudioSetPara.SelectedPart].LevelCh_LegatoSw = (byte)Part_LevelCh_LegatoSwComboBox.SelectedIndex;
            // Same store-and-send pattern, using the key PartPara_LegatoSw.
            SendMIDIData("PartPara_LegatoSw", Part_LevelCh_LegatoSwComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart);
        }

        /// <summary>
        /// This is the only scroll bar handler that checks SetFlag. While SetFlag is set, moving
        /// the bar updates neither the label, the saved value nor the sent data.
        /// </summary>
        private void Part_LevelCh_VoiceReserveScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (!SetFlag)
            {
                // At 64 the label reads FULL instead of the number, and any other value shows its
                // integer part. The stored and sent value is still the number, so 64 is sent as
                // 64.
                if ((int)Part_LevelCh_VoiceReserveScrollBar.Value == 64)
                {
                    Part_LevelCh_VoiceReserveTextBlock.Text = "FULL";
                }
                else
                {
                    Part_LevelCh_VoiceReserveTextBlock.Text = ((int)(Part_LevelCh_VoiceReserveScrollBar.Value)).ToString();
                }
                Sav_PartPara[(int)Sav_StudioSetPara.SelectedPart].LevelCh_VoiceReserve = (byte)(Part_LevelCh_VoiceReserveScrollBar.Value);
                SendMIDIData("PartPara_VoiceReserve", Sav_PartPara[(int)Sav_StudioSetPara.SelectedPart].LevelCh_VoiceReserve, Sav_StudioSetPara.SelectedPart);
            }
        }

        private void Part_LevelCh_VoiceReserveScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            // Same step rule as the other bars, and a value changed this way also goes through the
            // SetFlag check above.
            Part_LevelCh_VoiceReserveScrollBar.Value -= e.Delta / 120;
        }

        /// <summary>
        /// Checked and Unchecked each store and send one state: true with 1, false with 0. Setting
        /// IsChecked from code raises these events too, so a value loaded that way is also sent.
        /// </summary>
        private void Part_EQ_SwCheckBox_Checked(object sender, RoutedEventArgs e)
        {
            Sav_PartPara[(int)Sav_StudioSetPara.SelectedPart].EQ_Sw = true;
            SendMIDIData("PartPara_EQSw", 1, Sav_StudioSetPara.SelectedPart);
        }

        private void Part_EQ_SwCheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            Sav_PartPara[(int)Sav_StudioSetPara.SelectedPart].EQ_Sw = false;
            SendMIDIData("PartPara_EQSw", 0, Sav_StudioSetPara.SelectedPart);
        }

        /// <summary>
        /// Each EQ combo box takes focus when the pointer enters it, like the level and channel
        /// combo boxes.
        /// </summary>
        private void Part_EQ_LowFreqComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            Part_EQ_LowFreqComboBox.Focus();
        }

        private void Part_EQ_LowGainComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            Part_EQ_LowGainComboBox.Focus();
        }

        private void Part_EQ_MidFreqComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            Part_EQ_MidFreqComboBox.Focus();
        }

        private void Part_EQ_MidGainComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            Part_EQ_MidGainComboBox.Focus();
        }

        private void Part_EQ_MidQComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            Part_EQ_MidQComboBox.Focus();
        }

        private void Part_EQ_HighFreqComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            Part_EQ_HighFreqComboBox.Focus();
        }

        private void Part_EQ_HighGainComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            Part_EQ_HighGainComboBox.Focus();
        }

        /// <summary>
        /// Each EQ handler stores the selected index as a byte and sends the raw index under its
        /// own key. The value sent is the index, not the displayed text.
        /// </summary>
        private void Part_EQ_LowFreqComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[(int)Sav_StudioSetPara.SelectedPart].EQ_LowFreq = (byte)Part_EQ_LowFreqComboBox.SelectedIndex;
            SendMIDIData("PartPara_EQLowFreq", Part_EQ_LowFreqComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart);
        }

        private void Part_EQ_LowGainComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[(int)Sav_StudioSetPara.SelectedPart].EQ_LowGain = (byte)Part_EQ_LowGainComboBox.SelectedIndex;
            SendMIDIData("PartPara_EQLowGain", Part_EQ_LowGainComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart);
        }

        private void Part_EQ_MidFreqComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[(int)Sav_StudioSetPara.SelectedPart].EQ_MidFreq = (byte)Part_EQ_MidFreqComboBox.SelectedIndex;
            SendMIDIData("PartPara_EQMidFreq", Part_EQ_MidFreqComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart);
        }

        private void Part_EQ_MidGainComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[(int)Sav_StudioSetPara.SelectedPart].EQ_MidGain = (byte)Part_EQ_MidGainComboBox.SelectedIndex;
            SendMIDIData("PartPara_EQMidGain", Part_EQ_MidGainComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart);
        }

        /// <summary>
        /// The mid Q follows the same pattern, using the key PartPara_EQMidQ.
        /// </summary>
        private void Part_EQ_MidQComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[(int)Sav_StudioSetPara.SelectedPart].EQ_MidQ = (byte)Part_EQ_MidQComboBox.SelectedIndex;
            SendMIDIData("PartPara_EQMidQ", Part_EQ_MidQComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart);
        }
    }
}
