/*
 * Event handlers for the drum-kit editor page of the main window, plus the last few handlers of
 * the studio-set matrix-control page. Each value handler follows the same pattern. It looks up the
 * saved parameter record for the part in Sav_StudioSetPara.SelectedPart, and for partial-level
 * data also for that part's CurrentPartial. It writes the control's new value into that record and
 * then passes a parameter key string, the value, the part and a sub-index to one of the MIDI send
 * helpers. Mouse-wheel handlers only move scroll bars, so storing and sending happen in the
 * matching ValueChanged handlers. Selecting a partial reloads the visible controls from the saved
 * arrays.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using Microsoft.Win32;

namespace Integra_7Editor
{
    /// <summary>
    /// MainWindow.xaml の相互作用ロジック
    /// </summary>

    public partial class MainWindow : Window
    {
        // PCMS
        #region PCMS eventhandler

        private void PCMS_MatrixCtrl4Sw3Partial3ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The second index 3 picks the fourth matrix control, which matches the "Ctrl4" in the
            // parameter key. The last send argument is the zero-based partial slot, so partial 3
            // is sent as 2. The combo index is stored as a byte and sent unchanged as an int.
            Sav_PCMS_MatrixCtrl[(int)Sav_StudioSetPara.SelectedPart, 3].Sw3Partial3 = (byte)PCMS_MatrixCtrl4Sw3Partial3ComboBox.SelectedIndex;
            SendPCMSParaMIDIData("PCMS_Ctrl4Sw3", PCMS_MatrixCtrl4Sw3Partial3ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart, 2);
        }

        /// <summary>
        /// Same pattern as the Partial3 handler, with Sw3Partial4 and partial slot 3 under the same
        /// "PCMS_Ctrl4Sw3" key.
        /// </summary>
        private void PCMS_MatrixCtrl4Sw3Partial4ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PCMS_MatrixCtrl[(int)Sav_StudioSetPara.SelectedPart, 3].Sw3Partial4 = (byte)PCMS_MatrixCtrl4Sw3Partial4ComboBox.SelectedIndex;
            SendPCMSParaMIDIData("PCMS_Ctrl4Sw3", PCMS_MatrixCtrl4Sw3Partial4ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart, 3);
        }


        /// <summary>
        /// Switch 4 uses its own key, "PCMS_Ctrl4Sw4". Partial 1 maps to slot 0 in the last
        /// argument, and the stored field and sub-index have to stay paired like this for each of
        /// the four partial combos.
        /// </summary>
        private void PCMS_MatrixCtrl4Sw4Partial1ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PCMS_MatrixCtrl[(int)Sav_StudioSetPara.SelectedPart, 3].Sw4Partial1 = (byte)PCMS_MatrixCtrl4Sw4Partial1ComboBox.SelectedIndex;
            SendPCMSParaMIDIData("PCMS_Ctrl4Sw4", PCMS_MatrixCtrl4Sw4Partial1ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart, 0);
        }

        private void PCMS_MatrixCtrl4Sw4Partial2ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PCMS_MatrixCtrl[(int)Sav_StudioSetPara.SelectedPart, 3].Sw4Partial2 = (byte)PCMS_MatrixCtrl4Sw4Partial2ComboBox.SelectedIndex;
            SendPCMSParaMIDIData("PCMS_Ctrl4Sw4", PCMS_MatrixCtrl4Sw4Partial2ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart, 1);
        }

        /// <summary>
        /// Partial 3 of switch 4 is sent with sub-index 2, in line with the other zero-based slot
        /// numbers.
        /// </summary>
        private void PCMS_MatrixCtrl4Sw4Partial3ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PCMS_MatrixCtrl[(int)Sav_StudioSetPara.SelectedPart, 3].Sw4Partial3= (byte)PCMS_MatrixCtrl4Sw4Partial3ComboBox.SelectedIndex;
            SendPCMSParaMIDIData("PCMS_Ctrl4Sw4", PCMS_MatrixCtrl4Sw4Partial3ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart, 2);
        }

        /// <summary>
        /// Partial 4 of switch 4 is the last slot, so it is sent with sub-index 3.
        /// </summary>
        private void PCMS_MatrixCtrl4Sw4Partial4ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PCMS_MatrixCtrl[(int)Sav_StudioSetPara.SelectedPart, 3].Sw4Partial4 = (byte)PCMS_MatrixCtrl4Sw4Partial4ComboBox.SelectedIndex;
            SendPCMSParaMIDIData("PCMS_Ctrl4Sw4", PCMS_MatrixCtrl4Sw4Partial4ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart, 3);
        }


        #endregion
        // PCMD
        #region PCMD eventhandler

       

        private void PCMD_PartialComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            // Gives the combo box keyboard focus as soon as the pointer enters it, so input goes
            // to it without a click first; the other MouseEnter handlers below do the same for
            // their controls.
            PCMD_PartialComboBox.Focus();
        }

        private void PCMD_PhraseNumComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PCMD_PhraseNumComboBox.Focus();
        }

        private void PCMD_MuteGroupComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PCMD_MuteGroupComboBox.Focus();
        }

        private void PCMD_PartialOutputAssignComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PCMD_PartialOutputAssignComboBox.Focus();
        }



        private void PCMD_DrumKitLvlScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            // e.Delta is an int, so the division by 120 is an integer division. One standard wheel
            // notch away from the user (+120) lowers Value by 1, and a notch toward the user
            // (-120) raises it by 1. A delta under 120 in size, such as 60, moves nothing. The
            // ValueChanged handler does the storing and sending after the change.
            PCMD_DrumKitLvlScrollBar.Value -= e.Delta / 120;
        }

        

        /// <summary>
        /// Same wheel rule for the partial pitch-bend range: one notch changes the value by one
        /// step, and rolling the wheel forward lowers it.
        /// </summary>
        private void PCMD_PartialPitchBendScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMD_PartialPitchBendScrollBar.Value -= e.Delta / 120;
        }

        /// <summary>
        /// Same wheel rule for the partial output level.
        /// </summary>
        private void PCMD_PartialOutputLvlScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMD_PartialOutputLvlScrollBar.Value -= e.Delta / 120;
        }

        /// <summary>
        /// Same wheel rule for the partial chorus send level.
        /// </summary>
        private void PCMD_PartialChorusSendLvlScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMD_PartialChorusSendLvlScrollBar.Value -= e.Delta / 120;
        }

        /// <summary>
        /// Same wheel rule for the partial reverb send level.
        /// </summary>
        private void PCMD_PartialReverbSendLvlScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMD_PartialReverbSendLvlScrollBar.Value -= e.Delta / 120;
        }


        private void PCMD_ToneNameTextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            // Turns the input method editor off whenever the name box gets focus, so typed
            // characters go straight into the text instead of through IME composition.
            if (InputMethod.Current.ImeState == InputMethodState.On)
            {
                InputMethod.Current.ImeState = InputMethodState.Off;
            }
        }

        private void PCMD_ToneNameTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            // The IME is checked again on every edit, because it can be switched back on while the
            // box keeps focus.
            if (InputMethod.Current.ImeState == InputMethodState.On)
            {
                InputMethod.Current.ImeState = InputMethodState.Off;
            }

            // The tone name belongs to the part as a whole, so it is stored in the per-part common
            // record and not in a partial record.
            Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].ToneName
                = PCMD_ToneNameTextBox.Text;

            // Every text change sends the whole current string. The final 0 is the sub-index used
            // for the part-level name, while partial names pass the current partial instead.
            SendNameMIDIData("PCMD", PCMD_ToneNameTextBox.Text, Sav_StudioSetPara.SelectedPart, 0);

        }

        private void PCMD_PartialComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {

            // CurrentPartial is stored first, because every reload call below and every
            // partial-level handler in this class index the saved arrays through it.
            Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial
                = (byte)PCMD_PartialComboBox.SelectedIndex;
            // MIDISendFlag stays false for all of the reload calls below and is set to true only
            // at the end of this method, so any handlers the reload triggers run while it is
            // false.
            MIDISendFlag = false;

            // All four wave-switch slots are reloaded on every tab. Here the slot index is passed
            // twice, as the array index and as the control index.
            for (int i = 0; i < 4; i++) PCMD_WaveSwDataSet(Sav_StudioSetPara.SelectedPart, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial,i, i);

            // Only the tab that is currently visible gets reloaded: 0 is common and partial data,
            // 1 is the wave data and 2 is pitch, TVF and TVA. Any other tab index reloads nothing
            // beyond the wave switches.
            switch (PCMD_TabCtrl.SelectedIndex)
            {
                case 0:
                    PCMD_CommonDataSet(Sav_StudioSetPara.SelectedPart);
                    PCMD_PartialCommonDataSet(Sav_StudioSetPara.SelectedPart, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial);
                    PCMD_PartialOutputDataSet(Sav_StudioSetPara.SelectedPart, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial);

                    break;

                case 1:
                    // PartialSelectFlag is held false while the four wave slots are reloaded and
                    // restored to true right after, which brackets only this tab's reload.
                    PartialSelectFlag = false;

                    for (int i = 0; i < 4; i++) PCMD_Wave_WMTDataSet(Sav_StudioSetPara.SelectedPart, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial, i, i);

                    PartialSelectFlag = true;
                    break;

                case 2:

                    // The three reloads for the pitch, filter and amplitude page all use the same
                    // part and current partial.
                    PCMD_PitchDataSet(Sav_StudioSetPara.SelectedPart, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial);
                    PCMD_TVFDataSet(Sav_StudioSetPara.SelectedPart, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial);
                    PCMD_TVADataSet(Sav_StudioSetPara.SelectedPart, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial);
                    break;

                default:
                    break;

            }

            // This restores the flag cleared at the start. If one of the reload calls throws, this
            // line is not reached and the flag stays false.
            MIDISendFlag = true;
        }

        private void PCMD_ChangeCurrent_Click(object sender, RoutedEventArgs e)
        {
            
            // Keys 21 through 108 map one-to-one onto partial indexes 0 through 87. For example,
            // key 60 gives 60 - 21 = 39 and key 108 gives 87.
            if ((MIDIKeyPlayedNum >= 21) && (MIDIKeyPlayedNum <= 108))
            {
                // Setting SelectedIndex raises SelectionChanged only when the index actually
                // changes, and that runs the partial reload above.
                PCMD_PartialComboBox.SelectedIndex = MIDIKeyPlayedNum - 21;
            }
            else
            {
                // When the last played key is outside 21 to 108, the selection falls back to index
                // 15.
                PCMD_PartialComboBox.SelectedIndex = 15;
            }
        }


        // PCMD Wave
        private void PCMD_WaveSw1CheckBox_Checked(object sender, RoutedEventArgs e)
        {

            // The third index is the wave slot, 0 for the first switch. Checked stores true here,
            // and the Unchecked handler stores false for the same slot.
            Sav_PCMD_Wave_WMT[(int)Sav_StudioSetPara.SelectedPart, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial,0].WaveSw = true;
            // The switch state goes out as 1 for on and 0 for off. The fourth argument is the wave
            // slot and the last one is the partial being edited.
            SendPCMDParaMIDIData("PCMD_WaveSw", 1, Sav_StudioSetPara.SelectedPart, 0, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial);
        }

        /// <summary>
        /// Mirrors the Checked handler for slot 0, storing false and sending 0.
        /// </summary>
        private void PCMD_WaveSw1CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            Sav_PCMD_Wave_WMT[(int)Sav_StudioSetPara.SelectedPart, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial, 0].WaveSw = false;
            SendPCMDParaMIDIData("PCMD_WaveSw", 0, Sav_StudioSetPara.SelectedPart, 0, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial);
        }

        private void PCMD_WaveSw2CheckBox_Checked(object sender, RoutedEventArgs e)
        {

            // Second switch: slot 1 in both the array index and the sub-index argument.
            Sav_PCMD_Wave_WMT[(int)Sav_StudioSetPara.SelectedPart, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial,1].WaveSw = true;
            SendPCMDParaMIDIData("PCMD_WaveSw", 1, Sav_StudioSetPara.SelectedPart, 1, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial);
        }

        private void PCMD_WaveSw2CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            Sav_PCMD_Wave_WMT[(int)Sav_StudioSetPara.SelectedPart, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial, 1].WaveSw = false;
            SendPCMDParaMIDIData("PCMD_WaveSw", 0, Sav_StudioSetPara.SelectedPart, 1, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial);
        }

        private void PCMD_WaveSw3CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // Third switch: slot 2, with the same on/off encoding of 1 and 0.
            Sav_PCMD_Wave_WMT[(int)Sav_StudioSetPara.SelectedPart, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial, 2].WaveSw = true;
            SendPCMDParaMIDIData("PCMD_WaveSw", 1, Sav_StudioSetPara.SelectedPart, 2, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial);
        }

        private void PCMD_WaveSw3CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            Sav_PCMD_Wave_WMT[(int)Sav_StudioSetPara.SelectedPart, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial, 2].WaveSw = false;
            SendPCMDParaMIDIData("PCMD_WaveSw", 0, Sav_StudioSetPara.SelectedPart, 2, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial);
        }

        private void PCMD_WaveSw4CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // Fourth switch: slot 3, which is the highest of the four wave slots.
            Sav_PCMD_Wave_WMT[(int)Sav_StudioSetPara.SelectedPart, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial, 3].WaveSw = true;
            SendPCMDParaMIDIData("PCMD_WaveSw", 1, Sav_StudioSetPara.SelectedPart, 3, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial);
        }

        private void PCMD_WaveSw4CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            Sav_PCMD_Wave_WMT[(int)Sav_StudioSetPara.SelectedPart, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial, 3].WaveSw = false;
            SendPCMDParaMIDIData("PCMD_WaveSw", 0, Sav_StudioSetPara.SelectedPart, 3, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial);
        }

       


        private void PCMD_PhraseNumComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The phrase number is per part, so only the part index is used and no partial is
            // involved.
            Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].PhraseNum = (byte)PCMD_PhraseNumComboBox.SelectedIndex;
            // Part-level values go through SendMIDIData, which takes no sub-index or partial,
            // unlike SendPCMDParaMIDIData.
            SendMIDIData("PCMD_PhraseNum", PCMD_PhraseNumComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart);
        }

        private void PCMD_DrumKitLvlScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // The scroll bar Value is a double, so the label shows it truncated to an int. For
            // example, 64.7 is shown as "64".
            PCMD_DrumKitLvlTextBlock.Text = ((int)PCMD_DrumKitLvlScrollBar.Value).ToString();
            // The byte cast truncates the same way, so the stored level matches the label; the
            // cast relies on the scroll bar range fitting in 0 to 255.
            Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].DrumKitLvl = (byte)PCMD_DrumKitLvlScrollBar.Value;
            // The stored byte, not the raw double, is what gets sent, so the device gets the same
            // number that was saved.
            SendMIDIData("PCMD_DrumKitLvl", Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].DrumKitLvl, Sav_StudioSetPara.SelectedPart);
        }

        private void PCMD_PartialNameTextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            // Same IME rule as for the tone name: focus turns the IME off so the partial name
            // takes direct key input.
            if (InputMethod.Current.ImeState == InputMethodState.On)
            {
                InputMethod.Current.ImeState = InputMethodState.Off;
            }
        }

        private void PCMD_PartialNameTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (InputMethod.Current.ImeState == InputMethodState.On)
            {
                InputMethod.Current.ImeState = InputMethodState.Off;
            }

            // The partial name is stored in the two-dimensional partial-common array, indexed by
            // part and then by that part's current partial.
            Sav_PCMD_PartialCommon[(int)Sav_StudioSetPara.SelectedPart,
                            Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial].PartialName
                = PCMD_PartialNameTextBox.Text;

            // The "PCMDPartial" key with the current partial as the last argument tells this name
            // apart from the part-level tone name, which passes 0.
            SendNameMIDIData("PCMDPartial", PCMD_PartialNameTextBox.Text, Sav_StudioSetPara.SelectedPart,
                Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial);
        }

        private void PCMD_AssignTypeMultiRadioBtn_Checked(object sender, RoutedEventArgs e)
        {
            // The two assign-type radio buttons share one bool: Multi stores false and sends 0.
            Sav_PCMD_PartialCommon[(int)Sav_StudioSetPara.SelectedPart,
                            Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial].AssignType = false;
            // Partial-common parameters send 0 as the slot argument, because they have no wave
            // slot, and pass the partial last.
            SendPCMDParaMIDIData("PCMD_AssignType", 0, Sav_StudioSetPara.SelectedPart, 0,
                Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial);
        }

        private void PCMD_AssignTypeSingleRadioBtn_Checked(object sender, RoutedEventArgs e)
        {
            // Single is the true/1 side of the pair. Only Checked events are handled, so switching
            // modes relies on the other button's Checked firing.
            Sav_PCMD_PartialCommon[(int)Sav_StudioSetPara.SelectedPart,
                            Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial].AssignType = true;
            SendPCMDParaMIDIData("PCMD_AssignType", 1, Sav_StudioSetPara.SelectedPart, 0,
                Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial);
        }

        private void PCMD_MuteGroupComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PCMD_PartialCommon[(int)Sav_StudioSetPara.SelectedPart,
                            Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial].MuteGroup = (byte)PCMD_MuteGroupComboBox.SelectedIndex;
            // The mute group combo index is stored as a byte and sent as given.
            SendPCMDParaMIDIData("PCMD_MuteGroup", PCMD_MuteGroupComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart, 0,
                Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial);
        }

        /// <summary>
        /// Envelope mode follows the same pairing: the no-sustain button means false/0 and the
        /// sustain button means true/1.
        /// </summary>
        private void PCMD_PartialEnvModeNosusRadioBtn_Checked(object sender, RoutedEventArgs e)
        {
            Sav_PCMD_PartialCommon[(int)Sav_StudioSetPara.SelectedPart,
                            Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial].PartialEnvMode = false;
            SendPCMDParaMIDIData("PCMD_PartialEnvMode", 0, Sav_StudioSetPara.SelectedPart, 0,
                Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial);
        }

        private void PCMD_PartialEnvModeSusRadioBtn_Checked(object sender, RoutedEventArgs e)
        {
            Sav_PCMD_PartialCommon[(int)Sav_StudioSetPara.SelectedPart,
                            Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial].PartialEnvMode = true;
            SendPCMDParaMIDIData("PCMD_PartialEnvMode", 1, Sav_StudioSetPara.SelectedPart, 0,
                Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial);
        }

        private void PCMD_PartialPitchBendScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            PCMD_PartialPitchBendTextBlock.Text = ((int)PCMD_PartialPitchBendScrollBar.Value).ToString();
            // The pitch-bend range label and stored byte both truncate the scroll bar value, in
            // the same way as the drum-kit level.
            Sav_PCMD_PartialCommon[(int)Sav_StudioSetPara.SelectedPart,
                            Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial].PartialPBRange = (byte)PCMD_PartialPitchBendScrollBar.Value;
            // Here the value is sent from the scroll bar cast to int and not from the stored byte,
            // which is the same number as long as the range stays within 0 to 255.
            SendPCMDParaMIDIData("PCMD_PartialPitchBendRange", (int)PCMD_PartialPitchBendScrollBar.Value, Sav_StudioSetPara.SelectedPart, 0,
                Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial);
        }

        /// <summary>
        /// Receive-expression off/on are stored as false/true and sent as 0/1.
        /// </summary>
        private void PCMD_PartialRxExpressionOffRadioBtn_Checked(object sender, RoutedEventArgs e)
        {
            Sav_PCMD_PartialCommon[(int)Sav_StudioSetPara.SelectedPart,
                            Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial].RxExpression = false;
            SendPCMDParaMIDIData("PCMD_PartialRxExpression", 0, Sav_StudioSetPara.SelectedPart, 0,
                Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial);
        }

        private void PCMD_PartialRxExpressionOnRadioBtn_Checked(object sender, RoutedEventArgs e)
        {
            Sav_PCMD_PartialCommon[(int)Sav_StudioSetPara.SelectedPart,
                            Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial].RxExpression = true;
            SendPCMDParaMIDIData("PCMD_PartialRxExpression", 1, Sav_StudioSetPara.SelectedPart, 0,
                Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial);
        }

        private void PCMD_PartialRxHold1OffRadioBtn_Checked(object sender, RoutedEventArgs e)
        {
            Sav_PCMD_PartialCommon[(int)Sav_StudioSetPara.SelectedPart,
                            Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial].RxHold1 = false;
            // The key for the Hold-1 receive switch is spelled "PCMD_PartialRxHold-1" with a
            // hyphen, while the field is named RxHold1.
            SendPCMDParaMIDIData("PCMD_PartialRxHold-1", 0, Sav_StudioSetPara.SelectedPart, 0,
                Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial);
        }

        private void PCMD_PartialRxHold1OnRadioBtn_Checked(object sender, RoutedEventArgs e)
        {
            Sav_PCMD_PartialCommon[(int)Sav_StudioSetPara.SelectedPart,
                            Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial].RxHold1 = true;
            SendPCMDParaMIDIData("PCMD_PartialRxHold-1", 1, Sav_StudioSetPara.SelectedPart, 0,
                Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial);
        }

        /// <summary>
        /// One-shot mode uses the same bool and 0/1 encoding as the other radio-button pairs.
        /// </summary>
        private void PCMD_OneShotModeOffRadioBtn_Checked(object sender, RoutedEventArgs e)
        {
            Sav_PCMD_PartialCommon[(int)Sav_StudioSetPara.SelectedPart,
                            Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial].OneShotMode = false;
            SendPCMDParaMIDIData("PCMD_OneShotMode", 0, Sav_StudioSetPara.SelectedPart, 0,
                Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial);
        }

        private void PCMD_OneShotModeOnRadioBtn_Checked(object sender, RoutedEventArgs e)
        {
            Sav_PCMD_PartialCommon[(int)Sav_StudioSetPara.SelectedPart,
                            Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial].OneShotMode = true;
            SendPCMDParaMIDIData("PCMD_OneShotMode", 1, Sav_StudioSetPara.SelectedPart, 0,
                Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial);
        }

        /// <summary>
        /// The output assign combo index is stored as a byte and sent unchanged for the current
        /// partial.
        /// </summary>
        private void PCMD_PartialOutputAssignComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PCMD_PartialCommon[(int)Sav_StudioSetPara.SelectedPart,
                            Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial].PartialOutputAssign = (byte)PCMD_PartialOutputAssignComboBox.SelectedIndex;
            SendPCMDParaMIDIData("PCMD_PartialOutputAssign", PCMD_PartialOutputAssignComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart, 0,
                Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial);
        }

        

        private void PCMD_PartialOutputLvlScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // The label, the stored byte and the sent value all come from the same truncated
            // scroll bar value, so the three always agree.
            PCMD_PartialOutputLvlTextBlock.Text = ((int)PCMD_PartialOutputLvlScrollBar.Value).ToString();
            Sav_PCMD_PartialCommon[(int)Sav_StudioSetPara.SelectedPart,
                            Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial].PartialOutputLvl = (byte)PCMD_PartialOutputLvlScrollBar.Value;
            SendPCMDParaMIDIData("PCMD_PartialOutputLvl", (int)PCMD_PartialOutputLvlScrollBar.Value, Sav_StudioSetPara.SelectedPart, 0,
                Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial);
        }

        /// <summary>
        /// The chorus send level uses the same truncate, store and send order as the output level.
        /// </summary>
        private void PCMD_PartialChorusSendLvlScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            PCMD_PartialChorusSendLvlTextBlock.Text = ((int)PCMD_PartialChorusSendLvlScrollBar.Value).ToString();
            Sav_PCMD_PartialCommon[(int)Sav_StudioSetPara.SelectedPart,
                            Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial].PartialChorusSendLvl = (byte)PCMD_PartialChorusSendLvlScrollBar.Value;
            SendPCMDParaMIDIData("PCMD_PartialChorusSendLvl", (int)PCMD_PartialChorusSendLvlScrollBar.Value, Sav_StudioSetPara.SelectedPart, 0,
                Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial);
        }

        /// <summary>
        /// The reverb send level uses the same truncate, store and send order as the chorus send
        /// level.
        /// </summary>
        private void PCMD_PartialReverbSendLvlScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            PCMD_PartialReverbSendLvlTextBlock.Text = ((int)PCMD_PartialReverbSendLvlScrollBar.Value).ToString();
            Sav_PCMD_PartialCommon[(int)Sav_StudioSetPara.SelectedPart,
                            Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial].PartialReverbSendLvl = (byte)PCMD_PartialReverbSendLvlScrollBar.Value;
            SendPCMDParaMIDIData("PCMD_PartialReverbSendLvl", (int)PCMD_PartialReverbSendLvlScrollBar.Value, Sav_StudioSetPara.SelectedPart, 0,
                Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial);
        }


        /// <summary>
        /// Focus-on-hover handlers for the wave-tab combos, one per wave slot from 1 to 4 for each
        /// kind of setting.
        /// </summary>
        private void PCMD_WaveGroup1ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PCMD_WaveGroup1ComboBox.Focus();
        }

        private void PCMD_WaveGroup2ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PCMD_WaveGroup2ComboBox.Focus();
        }

        private void PCMD_WaveGroup3ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PCMD_WaveGroup3ComboBox.Focus();
        }

        private void PCMD_WaveGroup4ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PCMD_WaveGroup4ComboBox.Focus();
        }

        /// <summary>
        /// Left-side wave number combos for slots 1 to 4, each focused when the pointer enters it.
        /// </summary>
        private void PCMD_WaveNumL1ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PCMD_WaveNumL1ComboBox.Focus();
        }

        private void PCMD_WaveNumL2ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PCMD_WaveNumL2ComboBox.Focus();
        }

        private void PCMD_WaveNumL3ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PCMD_WaveNumL3ComboBox.Focus();
        }

        private void PCMD_WaveNumL4ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PCMD_WaveNumL4ComboBox.Focus();
        }

        /// <summary>
        /// Right-side wave number combos for slots 1 to 4, with the same focus-on-hover behavior.
        /// </summary>
        private void PCMD_WaveNumR1ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PCMD_WaveNumR1ComboBox.Focus();
        }

        private void PCMD_WaveNumR2ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PCMD_WaveNumR2ComboBox.Focus();
        }

        private void PCMD_WaveNumR3ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PCMD_WaveNumR3ComboBox.Focus();
        }

        private void PCMD_WaveNumR4ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PCMD_WaveNumR4ComboBox.Focus();
        }


        /// <summary>
        /// Wave gain combos for slots 1 to 4, focused on hover.
        /// </summary>
        private void PCMD_WaveGain1ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PCMD_WaveGain1ComboBox.Focus();
        }

        private void PCMD_WaveGain2ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PCMD_WaveGain2ComboBox.Focus();
        }

        private void PCMD_WaveGain3ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PCMD_WaveGain3ComboBox.Focus();
        }

        private void PCMD_WaveGain4ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PCMD_WaveGain4ComboBox.Focus();
        }


        /// <summary>
        /// FXM color combos for slots 1 to 4, focused on hover.
        /// </summary>
        private void PCMD_FXMColor1ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PCMD_FXMColor1ComboBox.Focus();
        }

        private void PCMD_FXMColor2ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PCMD_FXMColor2ComboBox.Focus();
        }

        private void PCMD_FXMColor3ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PCMD_FXMColor3ComboBox.Focus();
        }

        private void PCMD_FXMColor4ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PCMD_FXMColor4ComboBox.Focus();
        }


        /// <summary>
        /// Alternate pan switch combos for slots 1 to 4, focused on hover like the other wave-tab
        /// combos.
        /// </summary>
        private void PCMD_WaveAlterPanSw1ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PCMD_WaveAlterPanSw1ComboBox.Focus();
        }

        private void PCMD_WaveAlterPanSw2ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PCMD_WaveAlterPanSw2ComboBox.Focus();
        }

        private void PCMD_WaveAlterPanSw3ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PCMD_WaveAlterPanSw3ComboBox.Focus();
        }

        private void PCMD_WaveAlterPanSw4ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PCMD_WaveAlterPanSw4ComboBox.Focus();
        }


        #endregion
    }
}
