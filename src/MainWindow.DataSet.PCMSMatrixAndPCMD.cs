/*
 * Copies saved tone parameters from the Sav_ arrays into the main window's WPF controls, one
 * method per group of controls. Each method indexes the stored records by part number, plus
 * partial, matrix or wave switch where needed, and writes each field to a matching control.
 * Numeric fields are cast to int for a ComboBox SelectedIndex or to double for a ScrollBar Value,
 * and each boolean field chooses which of a pair of radio buttons to check. Dest picks one of four
 * on-screen slots, so the record that is read and the slot that shows it are chosen separately.
 * The methods only read the stored arrays and never write back to them.
 */
using System.Windows;
using System.Windows.Controls;

namespace Integra_7Editor
{
    public partial class MainWindow
    {
        /// <summary>
        /// Shows one matrix-control record in one of the four control slots. For example, PartNum
        /// 2, Matrix 1, Dest 0 reads Sav_PCMS_MatrixCtrl[2, 1] and fills the MatrixCtrl1 controls.
        /// Dest values 0 to 3 select the slots named MatrixCtrl1 to MatrixCtrl4, and any other Dest
        /// changes nothing. Every case writes the fields in the same order: Source first, then for
        /// each of the four destinations its Dest combo, its Sens scroll bar and four partial
        /// switch combos.
        /// </summary>
        private void PCMS_MatrixCtrlDataSet(int PartNum, int Matrix, int Dest)
        {
            // The default label is written first, but C# matches case labels by value and not by
            // position, so it only catches Dest values outside 0 to 3.
            switch (Dest)
            {
                default:
                    break;
                case 0:
                    // The stored number is used directly as the item position, so a stored 3
                    // selects the fourth item; the combo box items must be listed in the same
                    // order as the stored codes.
                    PCMS_MatrixCtrl1SourceComboBox.SelectedIndex = (int)Sav_PCMS_MatrixCtrl[PartNum, Matrix].Source;
                    PCMS_MatrixCtrl1Dest1ComboBox.SelectedIndex = (int)Sav_PCMS_MatrixCtrl[PartNum, Matrix].Dest1;
                    // WPF ScrollBar coerces Value into its Minimum to Maximum range, so a stored
                    // number outside that range is shown at the nearest end of the bar.
                    PCMS_MatrixCtrl1Sens1ScrollBar.Value = (double)Sav_PCMS_MatrixCtrl[PartNum, Matrix].Sens1;
                    // These four combos hold the first destination's switch for each of partials 1
                    // to 4, read from Sw1Partial1 to Sw1Partial4 in that order.
                    PCMS_MatrixCtrl1Sw1Partial1ComboBox.SelectedIndex = (int)Sav_PCMS_MatrixCtrl[PartNum, Matrix].Sw1Partial1;
                    PCMS_MatrixCtrl1Sw1Partial2ComboBox.SelectedIndex = (int)Sav_PCMS_MatrixCtrl[PartNum, Matrix].Sw1Partial2;
                    PCMS_MatrixCtrl1Sw1Partial3ComboBox.SelectedIndex = (int)Sav_PCMS_MatrixCtrl[PartNum, Matrix].Sw1Partial3;
                    PCMS_MatrixCtrl1Sw1Partial4ComboBox.SelectedIndex = (int)Sav_PCMS_MatrixCtrl[PartNum, Matrix].Sw1Partial4;
                    // The second destination repeats the pattern of the first: a destination
                    // combo, a sensitivity bar and four per-partial switches.
                    PCMS_MatrixCtrl1Dest2ComboBox.SelectedIndex = (int)Sav_PCMS_MatrixCtrl[PartNum, Matrix].Dest2;
                    PCMS_MatrixCtrl1Sens2ScrollBar.Value = (double)Sav_PCMS_MatrixCtrl[PartNum, Matrix].Sens2;
                    PCMS_MatrixCtrl1Sw2Partial1ComboBox.SelectedIndex = (int)Sav_PCMS_MatrixCtrl[PartNum, Matrix].Sw2Partial1;
                    PCMS_MatrixCtrl1Sw2Partial2ComboBox.SelectedIndex = (int)Sav_PCMS_MatrixCtrl[PartNum, Matrix].Sw2Partial2;
                    PCMS_MatrixCtrl1Sw2Partial3ComboBox.SelectedIndex = (int)Sav_PCMS_MatrixCtrl[PartNum, Matrix].Sw2Partial3;
                    PCMS_MatrixCtrl1Sw2Partial4ComboBox.SelectedIndex = (int)Sav_PCMS_MatrixCtrl[PartNum, Matrix].Sw2Partial4;
                    // Third destination block, filled from the fields numbered 3.
                    PCMS_MatrixCtrl1Dest3ComboBox.SelectedIndex = (int)Sav_PCMS_MatrixCtrl[PartNum, Matrix].Dest3;
                    PCMS_MatrixCtrl1Sens3ScrollBar.Value = (double)Sav_PCMS_MatrixCtrl[PartNum, Matrix].Sens3;
                    PCMS_MatrixCtrl1Sw3Partial1ComboBox.SelectedIndex = (int)Sav_PCMS_MatrixCtrl[PartNum, Matrix].Sw3Partial1;
                    PCMS_MatrixCtrl1Sw3Partial2ComboBox.SelectedIndex = (int)Sav_PCMS_MatrixCtrl[PartNum, Matrix].Sw3Partial2;
                    PCMS_MatrixCtrl1Sw3Partial3ComboBox.SelectedIndex = (int)Sav_PCMS_MatrixCtrl[PartNum, Matrix].Sw3Partial3;
                    PCMS_MatrixCtrl1Sw3Partial4ComboBox.SelectedIndex = (int)Sav_PCMS_MatrixCtrl[PartNum, Matrix].Sw3Partial4;
                    // Fourth and last destination block, filled from the fields numbered 4.
                    PCMS_MatrixCtrl1Dest4ComboBox.SelectedIndex = (int)Sav_PCMS_MatrixCtrl[PartNum, Matrix].Dest4;
                    PCMS_MatrixCtrl1Sens4ScrollBar.Value = (double)Sav_PCMS_MatrixCtrl[PartNum, Matrix].Sens4;
                    PCMS_MatrixCtrl1Sw4Partial1ComboBox.SelectedIndex = (int)Sav_PCMS_MatrixCtrl[PartNum, Matrix].Sw4Partial1;
                    PCMS_MatrixCtrl1Sw4Partial2ComboBox.SelectedIndex = (int)Sav_PCMS_MatrixCtrl[PartNum, Matrix].Sw4Partial2;
                    PCMS_MatrixCtrl1Sw4Partial3ComboBox.SelectedIndex = (int)Sav_PCMS_MatrixCtrl[PartNum, Matrix].Sw4Partial3;
                    PCMS_MatrixCtrl1Sw4Partial4ComboBox.SelectedIndex = (int)Sav_PCMS_MatrixCtrl[PartNum, Matrix].Sw4Partial4;
                    break;
                case 1:
                    // Slot 2 takes the same fields in the same order as slot 0; only the target
                    // control names differ.
                    PCMS_MatrixCtrl2SourceComboBox.SelectedIndex = (int)Sav_PCMS_MatrixCtrl[PartNum, Matrix].Source;
                    PCMS_MatrixCtrl2Dest1ComboBox.SelectedIndex = (int)Sav_PCMS_MatrixCtrl[PartNum, Matrix].Dest1;
                    PCMS_MatrixCtrl2Sens1ScrollBar.Value = (double)Sav_PCMS_MatrixCtrl[PartNum, Matrix].Sens1;
                    PCMS_MatrixCtrl2Sw1Partial1ComboBox.SelectedIndex = (int)Sav_PCMS_MatrixCtrl[PartNum, Matrix].Sw1Partial1;
                    PCMS_MatrixCtrl2Sw1Partial2ComboBox.SelectedIndex = (int)Sav_PCMS_MatrixCtrl[PartNum, Matrix].Sw1Partial2;
                    PCMS_MatrixCtrl2Sw1Partial3ComboBox.SelectedIndex = (int)Sav_PCMS_MatrixCtrl[PartNum, Matrix].Sw1Partial3;
                    PCMS_MatrixCtrl2Sw1Partial4ComboBox.SelectedIndex = (int)Sav_PCMS_MatrixCtrl[PartNum, Matrix].Sw1Partial4;
                    PCMS_MatrixCtrl2Dest2ComboBox.SelectedIndex = (int)Sav_PCMS_MatrixCtrl[PartNum, Matrix].Dest2;
                    PCMS_MatrixCtrl2Sens2ScrollBar.Value = (double)Sav_PCMS_MatrixCtrl[PartNum, Matrix].Sens2;
                    PCMS_MatrixCtrl2Sw2Partial1ComboBox.SelectedIndex = (int)Sav_PCMS_MatrixCtrl[PartNum, Matrix].Sw2Partial1;
                    PCMS_MatrixCtrl2Sw2Partial2ComboBox.SelectedIndex = (int)Sav_PCMS_MatrixCtrl[PartNum, Matrix].Sw2Partial2;
                    PCMS_MatrixCtrl2Sw2Partial3ComboBox.SelectedIndex = (int)Sav_PCMS_MatrixCtrl[PartNum, Matrix].Sw2Partial3;
                    PCMS_MatrixCtrl2Sw2Partial4ComboBox.SelectedIndex = (int)Sav_PCMS_MatrixCtrl[PartNum, Matrix].Sw2Partial4;
                    PCMS_MatrixCtrl2Dest3ComboBox.SelectedIndex = (int)Sav_PCMS_MatrixCtrl[PartNum, Matrix].Dest3;
                    PCMS_MatrixCtrl2Sens3ScrollBar.Value = (double)Sav_PCMS_MatrixCtrl[PartNum, Matrix].Sens3;
                    PCMS_MatrixCtrl2Sw3Partial1ComboBox.SelectedIndex = (int)Sav_PCMS_MatrixCtrl[PartNum, Matrix].Sw3Partial1;
                    PCMS_MatrixCtrl2Sw3Partial2ComboBox.SelectedIndex = (int)Sav_PCMS_MatrixCtrl[PartNum, Matrix].Sw3Partial2;
                    PCMS_MatrixCtrl2Sw3Partial3ComboBox.SelectedIndex = (int)Sav_PCMS_MatrixCtrl[PartNum, Matrix].Sw3Partial3;
                    PCMS_MatrixCtrl2Sw3Partial4ComboBox.SelectedIndex = (int)Sav_PCMS_MatrixCtrl[PartNum, Matrix].Sw3Partial4;
                    PCMS_MatrixCtrl2Dest4ComboBox.SelectedIndex = (int)Sav_PCMS_MatrixCtrl[PartNum, Matrix].Dest4;
                    PCMS_MatrixCtrl2Sens4ScrollBar.Value = (double)Sav_PCMS_MatrixCtrl[PartNum, Matrix].Sens4;
                    PCMS_MatrixCtrl2Sw4Partial1ComboBox.SelectedIndex = (int)Sav_PCMS_MatrixCtrl[PartNum, Matrix].Sw4Partial1;
                    PCMS_MatrixCtrl2Sw4Partial2ComboBox.SelectedIndex = (int)Sav_PCMS_MatrixCtrl[PartNum, Matrix].Sw4Partial2;
                    PCMS_MatrixCtrl2Sw4Partial3ComboBox.SelectedIndex = (int)Sav_PCMS_MatrixCtrl[PartNum, Matrix].Sw4Partial3;
                    PCMS_MatrixCtrl2Sw4Partial4ComboBox.SelectedIndex = (int)Sav_PCMS_MatrixCtrl[PartNum, Matrix].Sw4Partial4;
                    break;
                case 2:
                    // Slot 3, with the same field-to-control mapping as the other slots.
                    PCMS_MatrixCtrl3SourceComboBox.SelectedIndex = (int)Sav_PCMS_MatrixCtrl[PartNum, Matrix].Source;
                    PCMS_MatrixCtrl3Dest1ComboBox.SelectedIndex = (int)Sav_PCMS_MatrixCtrl[PartNum, Matrix].Dest1;
                    PCMS_MatrixCtrl3Sens1ScrollBar.Value = (double)Sav_PCMS_MatrixCtrl[PartNum, Matrix].Sens1;
                    PCMS_MatrixCtrl3Sw1Partial1ComboBox.SelectedIndex = (int)Sav_PCMS_MatrixCtrl[PartNum, Matrix].Sw1Partial1;
                    PCMS_MatrixCtrl3Sw1Partial2ComboBox.SelectedIndex = (int)Sav_PCMS_MatrixCtrl[PartNum, Matrix].Sw1Partial2;
                    PCMS_MatrixCtrl3Sw1Partial3ComboBox.SelectedIndex = (int)Sav_PCMS_MatrixCtrl[PartNum, Matrix].Sw1Partial3;
                    PCMS_MatrixCtrl3Sw1Partial4ComboBox.SelectedIndex = (int)Sav_PCMS_MatrixCtrl[PartNum, Matrix].Sw1Partial4;
                    PCMS_MatrixCtrl3Dest2ComboBox.SelectedIndex = (int)Sav_PCMS_MatrixCtrl[PartNum, Matrix].Dest2;
                    PCMS_MatrixCtrl3Sens2ScrollBar.Value = (double)Sav_PCMS_MatrixCtrl[PartNum, Matrix].Sens2;
                    PCMS_MatrixCtrl3Sw2Partial1ComboBox.SelectedIndex = (int)Sav_PCMS_MatrixCtrl[PartNum, Matrix].Sw2Partial1;
                    PCMS_MatrixCtrl3Sw2Partial2ComboBox.SelectedIndex = (int)Sav_PCMS_MatrixCtrl[PartNum, Matrix].Sw2Partial2;
                    PCMS_MatrixCtrl3Sw2Partial3ComboBox.SelectedIndex = (int)Sav_PCMS_MatrixCtrl[PartNum, Matrix].Sw2Partial3;
                    PCMS_MatrixCtrl3Sw2Partial4ComboBox.SelectedIndex = (int)Sav_PCMS_MatrixCtrl[PartNum, Matrix].Sw2Partial4;
                    PCMS_MatrixCtrl3Dest3ComboBox.SelectedIndex = (int)Sav_PCMS_MatrixCtrl[PartNum, Matrix].Dest3;
                    PCMS_MatrixCtrl3Sens3ScrollBar.Value = (double)Sav_PCMS_MatrixCtrl[PartNum, Matrix].Sens3;
                    PCMS_MatrixCtrl3Sw3Partial1ComboBox.SelectedIndex = (int)Sav_PCMS_MatrixCtrl[PartNum, Matrix].Sw3Partial1;
                    PCMS_MatrixCtrl3Sw3Partial2ComboBox.SelectedIndex = (int)Sav_PCMS_MatrixCtrl[PartNum, Matrix].Sw3Partial2;
                    PCMS_MatrixCtrl3Sw3Partial3ComboBox.SelectedIndex = (int)Sav_PCMS_MatrixCtrl[PartNum, Matrix].Sw3Partial3;
                    PCMS_MatrixCtrl3Sw3Partial4ComboBox.SelectedIndex = (int)Sav_PCMS_MatrixCtrl[PartNum, Matrix].Sw3Partial4;
                    PCMS_MatrixCtrl3Dest4ComboBox.SelectedIndex = (int)Sav_PCMS_MatrixCtrl[PartNum, Matrix].Dest4;
                    PCMS_MatrixCtrl3Sens4ScrollBar.Value = (double)Sav_PCMS_MatrixCtrl[PartNum, Matrix].Sens4;
                    PCMS_MatrixCtrl3Sw4Partial1ComboBox.SelectedIndex = (int)Sav_PCMS_MatrixCtrl[PartNum, Matrix].Sw4Partial1;
                    PCMS_MatrixCtrl3Sw4Partial2ComboBox.SelectedIndex = (int)Sav_PCMS_MatrixCtrl[PartNum, Matrix].Sw4Partial2;
                    PCMS_MatrixCtrl3Sw4Partial3ComboBox.SelectedIndex = (int)Sav_PCMS_MatrixCtrl[PartNum, Matrix].Sw4Partial3;
                    PCMS_MatrixCtrl3Sw4Partial4ComboBox.SelectedIndex = (int)Sav_PCMS_MatrixCtrl[PartNum, Matrix].Sw4Partial4;
                    break;
                case 3:
                    // Slot 4, the last slot that Dest can select.
                    PCMS_MatrixCtrl4SourceComboBox.SelectedIndex = (int)Sav_PCMS_MatrixCtrl[PartNum, Matrix].Source;
                    PCMS_MatrixCtrl4Dest1ComboBox.SelectedIndex = (int)Sav_PCMS_MatrixCtrl[PartNum, Matrix].Dest1;
                    PCMS_MatrixCtrl4Sens1ScrollBar.Value = (double)Sav_PCMS_MatrixCtrl[PartNum, Matrix].Sens1;
                    PCMS_MatrixCtrl4Sw1Partial1ComboBox.SelectedIndex = (int)Sav_PCMS_MatrixCtrl[PartNum, Matrix].Sw1Partial1;
                    PCMS_MatrixCtrl4Sw1Partial2ComboBox.SelectedIndex = (int)Sav_PCMS_MatrixCtrl[PartNum, Matrix].Sw1Partial2;
                    PCMS_MatrixCtrl4Sw1Partial3ComboBox.SelectedIndex = (int)Sav_PCMS_MatrixCtrl[PartNum, Matrix].Sw1Partial3;
                    PCMS_MatrixCtrl4Sw1Partial4ComboBox.SelectedIndex = (int)Sav_PCMS_MatrixCtrl[PartNum, Matrix].Sw1Partial4;
                    PCMS_MatrixCtrl4Dest2ComboBox.SelectedIndex = (int)Sav_PCMS_MatrixCtrl[PartNum, Matrix].Dest2;
                    PCMS_MatrixCtrl4Sens2ScrollBar.Value = (double)Sav_PCMS_MatrixCtrl[PartNum, Matrix].Sens2;
                    PCMS_MatrixCtrl4Sw2Partial1ComboBox.SelectedIndex = (int)Sav_PCMS_MatrixCtrl[PartNum, Matrix].Sw2Partial1;
                    PCMS_MatrixCtrl4Sw2Partial2ComboBox.SelectedIndex = (int)Sav_PCMS_MatrixCtrl[PartNum, Matrix].Sw2Partial2;
                    PCMS_MatrixCtrl4Sw2Partial3ComboBox.SelectedIndex = (int)Sav_PCMS_MatrixCtrl[PartNum, Matrix].Sw2Partial3;
                    PCMS_MatrixCtrl4Sw2Partial4ComboBox.SelectedIndex = (int)Sav_PCMS_MatrixCtrl[PartNum, Matrix].Sw2Partial4;
                    PCMS_MatrixCtrl4Dest3ComboBox.SelectedIndex = (int)Sav_PCMS_MatrixCtrl[PartNum, Matrix].Dest3;
                    PCMS_MatrixCtrl4Sens3ScrollBar.Value = (double)Sav_PCMS_MatrixCtrl[PartNum, Matrix].Sens3;
                    PCMS_MatrixCtrl4Sw3Partial1ComboBox.SelectedIndex = (int)Sav_PCMS_MatrixCtrl[PartNum, Matrix].Sw3Partial1;
                    PCMS_MatrixCtrl4Sw3Partial2ComboBox.SelectedIndex = (int)Sav_PCMS_MatrixCtrl[PartNum, Matrix].Sw3Partial2;
                    PCMS_MatrixCtrl4Sw3Partial3ComboBox.SelectedIndex = (int)Sav_PCMS_MatrixCtrl[PartNum, Matrix].Sw3Partial3;
                    PCMS_MatrixCtrl4Sw3Partial4ComboBox.SelectedIndex = (int)Sav_PCMS_MatrixCtrl[PartNum, Matrix].Sw3Partial4;
                    PCMS_MatrixCtrl4Dest4ComboBox.SelectedIndex = (int)Sav_PCMS_MatrixCtrl[PartNum, Matrix].Dest4;
                    PCMS_MatrixCtrl4Sens4ScrollBar.Value = (double)Sav_PCMS_MatrixCtrl[PartNum, Matrix].Sens4;
                    PCMS_MatrixCtrl4Sw4Partial1ComboBox.SelectedIndex = (int)Sav_PCMS_MatrixCtrl[PartNum, Matrix].Sw4Partial1;
                    PCMS_MatrixCtrl4Sw4Partial2ComboBox.SelectedIndex = (int)Sav_PCMS_MatrixCtrl[PartNum, Matrix].Sw4Partial2;
                    PCMS_MatrixCtrl4Sw4Partial3ComboBox.SelectedIndex = (int)Sav_PCMS_MatrixCtrl[PartNum, Matrix].Sw4Partial3;
                    PCMS_MatrixCtrl4Sw4Partial4ComboBox.SelectedIndex = (int)Sav_PCMS_MatrixCtrl[PartNum, Matrix].Sw4Partial4;
                    break;
            }
        }

        /// <summary>
        /// Fills the part-level drum controls from Sav_PCMD_Common[PartNum]: the tone name, phrase
        /// number, kit level and the currently chosen partial. The partial selector is set last,
        /// after the three other fields.
        /// </summary>
        private void PCMD_CommonDataSet(int PartNum)
        {
            PCMD_ToneNameTextBox.Text = Sav_PCMD_Common[PartNum].ToneName;            
            // Phrase number is used as a plain item position, like the other combo boxes in this
            // file.
            PCMD_PhraseNumComboBox.SelectedIndex = (int)Sav_PCMD_Common[PartNum].PhraseNum;
            PCMD_DrumKitLvlScrollBar.Value = (double)Sav_PCMD_Common[PartNum].DrumKitLvl;
            // CurrentPartial is the stored partial index; this combo shows it but does not load
            // that partial's data, which PCMD_PartialCommonDataSet does when it is called with a
            // Partial.
            PCMD_PartialComboBox.SelectedIndex = (int)Sav_PCMD_Common[PartNum].CurrentPartial;
        }

        /// <summary>
        /// Fills the per-partial common controls from Sav_PCMD_PartialCommon[PartNum, Partial].
        /// Each boolean field decides which one of two radio buttons is checked; the other button
        /// of the pair is never set to false in this method.
        /// </summary>
        private void PCMD_PartialCommonDataSet(int PartNum, int Partial)
        {
            PCMD_PartialNameTextBox.Text = Sav_PCMD_PartialCommon[PartNum, Partial].PartialName;
            // AssignType false checks the Multi button and true checks the Single button.
            if (!Sav_PCMD_PartialCommon[PartNum, Partial].AssignType)
            {
                PCMD_AssignTypeMultiRadioBtn.IsChecked = new bool?(true);
            }
            else
            {
                PCMD_AssignTypeSingleRadioBtn.IsChecked = new bool?(true);
            }
            // Mute group is set between the two radio pairs and, like the other combos, uses the
            // stored number as the item position.
            PCMD_MuteGroupComboBox.SelectedIndex = (int)Sav_PCMD_PartialCommon[PartNum, Partial].MuteGroup;
            // PartialEnvMode false checks the no-sustain button and true checks the sustain
            // button.
            if (!Sav_PCMD_PartialCommon[PartNum, Partial].PartialEnvMode)
            {
                PCMD_PartialEnvModeNosusRadioBtn.IsChecked = new bool?(true);
            }
            else
            {
                PCMD_PartialEnvModeSusRadioBtn.IsChecked = new bool?(true);
            }
            // Pitch bend range is shown on a scroll bar, so a stored value outside the bar's range
            // is clamped on screen.
            PCMD_PartialPitchBendScrollBar.Value = (double)Sav_PCMD_PartialCommon[PartNum, Partial].PartialPBRange;
            // RxExpression false checks the Off button and true checks the On button.
            if (!Sav_PCMD_PartialCommon[PartNum, Partial].RxExpression)
            {
                PCMD_PartialRxExpressionOffRadioBtn.IsChecked = new bool?(true);
            }
            else
            {
                PCMD_PartialRxExpressionOnRadioBtn.IsChecked = new bool?(true);
            }
            // RxHold1 follows the same rule: false checks Off, true checks On.
            if (!Sav_PCMD_PartialCommon[PartNum, Partial].RxHold1)
            {
                PCMD_PartialRxHold1OffRadioBtn.IsChecked = new bool?(true);
            }
            else
            {
                PCMD_PartialRxHold1OnRadioBtn.IsChecked = new bool?(true);
            }
            // For OneShotMode the return in the false branch stands in for an else: false checks
            // Off and leaves, true falls through and checks On. Both paths end the method after
            // checking exactly one of the pair.
            if (!Sav_PCMD_PartialCommon[PartNum, Partial].OneShotMode)
            {
                PCMD_OneShotModeOffRadioBtn.IsChecked = new bool?(true);
                return;
            }
            PCMD_OneShotModeOnRadioBtn.IsChecked = new bool?(true);
        }

        /// <summary>
        /// Fills the output controls from the same Sav_PCMD_PartialCommon[PartNum, Partial] record
        /// as PCMD_PartialCommonDataSet, so both methods need the same PartNum and Partial to show
        /// one consistent partial. It sets one assignment combo and three level scroll bars.
        /// </summary>
        private void PCMD_PartialOutputDataSet(int PartNum, int Partial)
        {
            // Output assignment is an item position in the combo; the three levels that follow are
            // scroll bar values and are clamped by each bar's range.
            PCMD_PartialOutputAssignComboBox.SelectedIndex = (int)Sav_PCMD_PartialCommon[PartNum, Partial].PartialOutputAssign;
            PCMD_PartialOutputLvlScrollBar.Value = (double)Sav_PCMD_PartialCommon[PartNum, Partial].PartialOutputLvl;
            PCMD_PartialChorusSendLvlScrollBar.Value = (double)Sav_PCMD_PartialCommon[PartNum, Partial].PartialChorusSendLvl;
            PCMD_PartialReverbSendLvlScrollBar.Value = (double)Sav_PCMD_PartialCommon[PartNum, Partial].PartialReverbSendLvl;
        }

        /// <summary>
        /// Shows the on/off state of one wave entry, Sav_PCMD_Wave_WMT[PartNum, Partial, WaveSw],
        /// in one of four check boxes. Dest 0 to 3 selects WaveSw1 to WaveSw4, and any other Dest
        /// changes nothing. For example, WaveSw 2 with Dest 0 puts the third stored entry's switch
        /// into the first check box.
        /// </summary>
        private void PCMD_WaveSwDataSet(int PartNum, int Partial, int WaveSw, int Dest)
        {
            switch (Dest)
            {
                // The break here and the returns in the cases behave the same, since nothing
                // follows the switch.
                default:
                    break;
                case 0:
                    // Wrapping the bool in bool? always gives true or false, so this call never
                    // leaves the check box in the indeterminate (null) state.
                    PCMD_WaveSw1CheckBox.IsChecked = new bool?(Sav_PCMD_Wave_WMT[PartNum, Partial, WaveSw].WaveSw);
                    return;
                case 1:
                    PCMD_WaveSw2CheckBox.IsChecked = new bool?(Sav_PCMD_Wave_WMT[PartNum, Partial, WaveSw].WaveSw);
                    return;
                case 2:
                    PCMD_WaveSw3CheckBox.IsChecked = new bool?(Sav_PCMD_Wave_WMT[PartNum, Partial, WaveSw].WaveSw);
                    return;
                case 3:
                    PCMD_WaveSw4CheckBox.IsChecked = new bool?(Sav_PCMD_Wave_WMT[PartNum, Partial, WaveSw].WaveSw);
                    return;
            }
        }
    }
}
