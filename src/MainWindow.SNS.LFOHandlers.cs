/*
 * Handles edits to the SuperNATURAL synth tab's amplifier envelope release and LFO controls for
 * three partials, which are indexed 0 to 2 in the saved-parameter arrays. Each change handler
 * takes the same path: show the new value, write it into Sav_SNS_AMP or Sav_SNS_LFO at the row for
 * Sav_StudioSetPara.SelectedPart, and pass it to SendSNSParaMIDIData under a parameter name. Then,
 * when PartialSelectFlag is set, it copies the value onto the same control of each other partial
 * whose selection box is checked together with the edited one's. That copy sets the other control,
 * which raises that control's own change handler, so one edit is stored and sent once for every
 * linked partial. The mouse-wheel handlers only nudge scroll bar values and leave storing and
 * sending to the change handlers.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Integra_7Editor
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window, IDisposable
    {

        /*-----------------------------------------------------------
        * SuperNATURALシンセサウンドTab AMP ENV2 RELEASE
        *-----------------------------------------------------------*/
        /// <summary>
        /// AMP ENV2 RELEASEのエディットボックスSlider操作時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SNS_AMPEnvRelease2ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // The int cast truncates toward zero, so a bar value of 12.7 shows as 12. The label is
            // updated even while ParaDataSetFlag is set, so the text always follows the scroll
            // bar.
            SNS_AMPEnvRelease2TextBlock.Text = ((int)SNS_AMPEnvRelease2ScrollBar.Value).ToString();

            // When ParaDataSetFlag is true the new value is only displayed: nothing is written to
            // Sav_SNS_AMP, no MIDI data is sent and envelope image 1 is not redrawn. The partial
            // mirroring below runs whether or not the flag is set.
            if (!ParaDataSetFlag)
            {
                // 情報の保存領域へ保存
                Sav_SNS_AMP[(int)Sav_StudioSetPara.SelectedPart, 1].AMPEnvRelease = (byte)SNS_AMPEnvRelease2ScrollBar.Value;

                // MIDI送受信処理
                SendSNSParaMIDIData("SNS_AMPEnvRelease", Sav_SNS_AMP[(int)Sav_StudioSetPara.SelectedPart, 1].AMPEnvRelease, Sav_StudioSetPara.SelectedPart, 1);

                // 画像描画処理
                SNS_AMPEnvImageRendering(1);
            }

            // 一部変更フラグの判定
            if (PartialSelectFlag)
            {
                // A copy needs both the edited partial's box (box 2) and the target's box (box 1)
                // checked. With only box 2 checked, nothing is copied and the edit stays on
                // partial 2.
                if (SNS_PartialSelBox2.IsChecked == true &&
                    SNS_PartialSelBox1.IsChecked == true)
                {
                    // Setting partial 1's Value raises its ValueChanged handler, which stores and
                    // sends for partial 1. If that handler copies back to partial 2, the value is
                    // already equal, and WPF raises no ValueChanged for an unchanged value, so the
                    // exchange ends there.
                    SNS_AMPEnvRelease1ScrollBar.Value = SNS_AMPEnvRelease2ScrollBar.Value;
                }
                // This test is separate from the one above, so with boxes 1, 2 and 3 all checked
                // the value reaches both other partials.
                if (SNS_PartialSelBox2.IsChecked == true &&
                    SNS_PartialSelBox3.IsChecked == true)
                {
                    // Example: boxes 2 and 3 are checked and box 1 is not. Moving this bar to 40
                    // sets partial 3's bar to 40, whose handler stores 40 in column 2 and sends
                    // it, while partial 1 keeps its own release value.
                    SNS_AMPEnvRelease3ScrollBar.Value = SNS_AMPEnvRelease2ScrollBar.Value;
                }
            }
        }

        /*-----------------------------------------------------------
        * SuperNATURALシンセサウンドTab AMP ENV3 RELEASE
        *-----------------------------------------------------------*/
        /// <summary>
        /// AMP ENV3 RELEASEのエディットボックスSlider操作時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SNS_AMPEnvRelease3ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // The steps match the partial 2 handler above, using column 2 of Sav_SNS_AMP and
            // envelope image 2.
            SNS_AMPEnvRelease3TextBlock.Text = ((int)SNS_AMPEnvRelease3ScrollBar.Value).ToString();

            // While ParaDataSetFlag is set, only the label update above happens. Storing, sending
            // and redrawing are skipped, but the mirroring below still runs.
            if (!ParaDataSetFlag)
            {
                // 情報の保存領域へ保存
                Sav_SNS_AMP[(int)Sav_StudioSetPara.SelectedPart, 2].AMPEnvRelease = (byte)SNS_AMPEnvRelease3ScrollBar.Value;

                // MIDI送受信処理
                SendSNSParaMIDIData("SNS_AMPEnvRelease", Sav_SNS_AMP[(int)Sav_StudioSetPara.SelectedPart, 2].AMPEnvRelease, Sav_StudioSetPara.SelectedPart, 2);

                // 画像描画処理
                SNS_AMPEnvImageRendering(2);
            }

            // 一部変更フラグの判定
            if (PartialSelectFlag)
            {
                // Copying to partial 1 runs its handler first. If box 2 is also checked, that
                // handler may push the value to partial 2 before this method reaches the next
                // test.
                if (SNS_PartialSelBox3.IsChecked == true &&
                    SNS_PartialSelBox1.IsChecked == true)
                {
                    SNS_AMPEnvRelease1ScrollBar.Value = SNS_AMPEnvRelease3ScrollBar.Value;
                }
                // If partial 1's handler has already pushed the value to partial 2, the assignment
                // below finds the same value and raises no further event.
                if (SNS_PartialSelBox3.IsChecked == true &&
                    SNS_PartialSelBox2.IsChecked == true)
                {
                    SNS_AMPEnvRelease2ScrollBar.Value = SNS_AMPEnvRelease3ScrollBar.Value;
                }
            }
        }




        /*-----------------------------------------------------------
        * SuperNATURALシンセサウンドTab LFO SHAPEComboBox
        *-----------------------------------------------------------*/
        /// <summary>
        /// LFO Shape 1のコンボボックスにマウスオーバーした時にフォーカスをあてる
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SNS_LFOShape1ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            // Moves keyboard focus to the combo box as soon as the pointer enters it, so keyboard
            // input reaches it without a click first. The MouseEnter handlers below do the same,
            // each for its own combo box.
            SNS_LFOShape1ComboBox.Focus();

        }

        /// <summary>
        /// LFO Shape 2のコンボボックスにマウスオーバーした時にフォーカスをあてる
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SNS_LFOShape2ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            SNS_LFOShape2ComboBox.Focus();
        }

        /// <summary>
        /// LFO Shape 3のコンボボックスにマウスオーバーした時にフォーカスをあてる
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SNS_LFOShape3ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            SNS_LFOShape3ComboBox.Focus();
        }

        /// <summary>
        /// LFO Tempo Sync Note 1のコンボボックスにマウスオーバーした時にフォーカスをあてる
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SNS_LFOTempoSyncNote1ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            // The tempo sync note combo boxes get the same hover focus as the shape combo boxes
            // above.
            SNS_LFOTempoSyncNote1ComboBox.Focus();
        }

        /// <summary>
        /// LFO Tempo Sync Note 2のコンボボックスにマウスオーバーした時にフォーカスをあてる
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SNS_LFOTempoSyncNote2ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            SNS_LFOTempoSyncNote2ComboBox.Focus();
        }
        /// <summary>
        /// LFO Tempo Sync Note 3のコンボボックスにマウスオーバーした時にフォーカスをあてる
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SNS_LFOTempoSyncNote3ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            SNS_LFOTempoSyncNote3ComboBox.Focus();
        }

        /*-----------------------------------------------------------
        * SuperNATURALシンセサウンドTab LFO CTRL SCROLLBARマウスホイール操作
        *-----------------------------------------------------------*/

        private void SNS_LFORate1ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            // Delta is an int, so the division by 120 is integer division. One standard notch of
            // +120 lowers the value by 1, and -120 raises it by 1. A smaller delta, such as 40
            // from a fine-grained wheel, gives 0 and changes nothing. The scroll bar clamps Value
            // to its Minimum and Maximum, and the ValueChanged handler then stores and sends the
            // result.
            SNS_LFORate1ScrollBar.Value -= e.Delta / 120;
        }

        /// <summary>
        /// Each wheel handler below repeats the same step for its own scroll bar. None of them sets
        /// e.Handled, so the wheel event keeps bubbling to parent elements after the value changes.
        /// </summary>
        private void SNS_LFORate2ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            SNS_LFORate2ScrollBar.Value -= e.Delta / 120;
        }

        private void SNS_LFORate3ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            SNS_LFORate3ScrollBar.Value -= e.Delta / 120;
        }

        /// <summary>
        /// The fade time bars use the same one-step-per-notch rule. Their ValueChanged handlers,
        /// further down, store and send the new value.
        /// </summary>
        private void SNS_LFOFadeTime1ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            SNS_LFOFadeTime1ScrollBar.Value -= e.Delta / 120;
        }

        private void SNS_LFOFadeTime2ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            SNS_LFOFadeTime2ScrollBar.Value -= e.Delta / 120;
        }

        private void SNS_LFOFadeTime3ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            SNS_LFOFadeTime3ScrollBar.Value -= e.Delta / 120;
        }

        /// <summary>
        /// The pitch depth bars move one step per full notch, in the direction opposite to the sign
        /// of Delta.
        /// </summary>
        private void SNS_LFOPitchDepth1ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            SNS_LFOPitchDepth1ScrollBar.Value -= e.Delta / 120;
        }

        private void SNS_LFOPitchDepth2ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            SNS_LFOPitchDepth2ScrollBar.Value -= e.Delta / 120;
        }

        private void SNS_LFOPitchDepth3ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            SNS_LFOPitchDepth3ScrollBar.Value -= e.Delta / 120;
        }

        /// <summary>
        /// The filter depth bars follow the same wheel rule as pitch depth.
        /// </summary>
        private void SNS_LFOFilterDepth1ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            SNS_LFOFilterDepth1ScrollBar.Value -= e.Delta / 120;
        }

        private void SNS_LFOFilterDepth2ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            SNS_LFOFilterDepth2ScrollBar.Value -= e.Delta / 120;
        }

        private void SNS_LFOFilterDepth3ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            SNS_LFOFilterDepth3ScrollBar.Value -= e.Delta / 120;
        }

        /// <summary>
        /// The amplifier depth bars follow the same wheel rule as pitch depth.
        /// </summary>
        private void SNS_LFOAMPDepth1ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            SNS_LFOAMPDepth1ScrollBar.Value -= e.Delta / 120;
        }

        private void SNS_LFOAMPDepth2ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            SNS_LFOAMPDepth2ScrollBar.Value -= e.Delta / 120;
        }

        private void SNS_LFOAMPDepth3ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            SNS_LFOAMPDepth3ScrollBar.Value -= e.Delta / 120;
        }

        /// <summary>
        /// The pan depth bars follow the same wheel rule. A partial notch is lost rather than
        /// carried over, because each event is divided on its own.
        /// </summary>
        private void SNS_LFOPanDepth1ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            SNS_LFOPanDepth1ScrollBar.Value -= e.Delta / 120;
        }

        private void SNS_LFOPanDepth2ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            SNS_LFOPanDepth2ScrollBar.Value -= e.Delta / 120;
        }

        private void SNS_LFOPanDepth3ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            SNS_LFOPanDepth3ScrollBar.Value -= e.Delta / 120;
        }


        /*-----------------------------------------------------------
        * SuperNATURALシンセサウンドTab LFO Shape 1
        *-----------------------------------------------------------*/

        /// <summary>
        /// LFO Shape 1のコンボボックスを操作されたときの処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SNS_LFOShape1ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // 情報の保存領域へ保存
            Sav_SNS_LFO[(int)Sav_StudioSetPara.SelectedPart, 0].LFOShape = (byte)SNS_LFOShape1ComboBox.SelectedIndex;

            // MIDI送受信処理
            SendSNSParaMIDIData("SNS_LFOShape", SNS_LFOShape1ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart, 0);

            // 一部変更フラグの判定
            if (PartialSelectFlag)
            {
                // The save and send above have no ParaDataSetFlag test, unlike the AMP release
                // handlers, so every selection change, including one made from code, is stored and
                // sent. SelectedIndex is used directly as the value, so the item order in the
                // combo box decides the number sent for each shape.
                if (SNS_PartialSelBox1.IsChecked == true &&
                    SNS_PartialSelBox2.IsChecked == true)
                {
                    // Setting SelectedIndex raises partial 2's SelectionChanged handler, which
                    // stores and sends the shape for column 1 and may mirror it onward. Assigning
                    // the index that is already selected raises no event, which ends the chain.
                    SNS_LFOShape2ComboBox.SelectedIndex = SNS_LFOShape1ComboBox.SelectedIndex;
                }
                if (SNS_PartialSelBox1.IsChecked == true &&
                    SNS_PartialSelBox3.IsChecked == true)
                {
                    // With boxes 1, 2 and 3 all checked, partial 3 may already hold the new index
                    // from partial 2's handler. In that case this assignment changes nothing.
                    SNS_LFOShape3ComboBox.SelectedIndex = SNS_LFOShape1ComboBox.SelectedIndex;
                }
            }

        }

        /// <summary>
        /// LFO Shape 2のコンボボックスを操作されたときの処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SNS_LFOShape2ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // 情報の保存領域へ保存
            Sav_SNS_LFO[(int)Sav_StudioSetPara.SelectedPart, 1].LFOShape = (byte)SNS_LFOShape2ComboBox.SelectedIndex;

            // MIDI送受信処理
            SendSNSParaMIDIData("SNS_LFOShape", SNS_LFOShape2ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart, 1);

            // 一部変更フラグの判定
            if (PartialSelectFlag)
            {
                // Partial 2's shape mirrors to partials 1 and 3 under the same rule: box 2 plus
                // the target's box must be checked.
                if (SNS_PartialSelBox2.IsChecked == true &&
                    SNS_PartialSelBox1.IsChecked == true)
                {
                    SNS_LFOShape1ComboBox.SelectedIndex = SNS_LFOShape2ComboBox.SelectedIndex;
                }
                if (SNS_PartialSelBox2.IsChecked == true &&
                    SNS_PartialSelBox3.IsChecked == true)
                {
                    SNS_LFOShape3ComboBox.SelectedIndex = SNS_LFOShape2ComboBox.SelectedIndex;
                }
            }
        }

        /// <summary>
        /// LFO Shape 3のコンボボックスを操作されたときの処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SNS_LFOShape3ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // 情報の保存領域へ保存
            Sav_SNS_LFO[(int)Sav_StudioSetPara.SelectedPart, 2].LFOShape = (byte)SNS_LFOShape3ComboBox.SelectedIndex;

            // MIDI送受信処理
            SendSNSParaMIDIData("SNS_LFOShape", SNS_LFOShape3ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart, 2);

            // 一部変更フラグの判定
            if (PartialSelectFlag)
            {
                // When no item is selected, SelectedIndex is -1. In the default unchecked context,
                // the byte field above then holds 255 while the MIDI call still receives -1.
                if (SNS_PartialSelBox3.IsChecked == true &&
                    SNS_PartialSelBox1.IsChecked == true)
                {
                    SNS_LFOShape1ComboBox.SelectedIndex = SNS_LFOShape3ComboBox.SelectedIndex;
                }
                if (SNS_PartialSelBox3.IsChecked == true &&
                    SNS_PartialSelBox2.IsChecked == true)
                {
                    SNS_LFOShape2ComboBox.SelectedIndex = SNS_LFOShape3ComboBox.SelectedIndex;
                }
            }
        }

        /*-----------------------------------------------------------
        * SuperNATURALシンセサウンドTab LFO CTRL LFO Rate
        *-----------------------------------------------------------*/

        /// <summary>
        /// LFO Rate 1のエディットボックスSlider操作時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SNS_LFORate1ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // The rate is saved and sent on every change, with no ParaDataSetFlag test. The byte
            // cast drops the fraction, so a bar value of 63.9 is saved as 63, and the send passes
            // that saved byte, so 63 is sent as well.
            SNS_LFORate1TextBlock.Text = ((int)SNS_LFORate1ScrollBar.Value).ToString();

            // 情報の保存領域へ保存
            Sav_SNS_LFO[(int)Sav_StudioSetPara.SelectedPart, 0].LFORate = (byte)SNS_LFORate1ScrollBar.Value;
            // MIDI送受信処理
            SendSNSParaMIDIData("SNS_LFORate", Sav_SNS_LFO[(int)Sav_StudioSetPara.SelectedPart, 0].LFORate, Sav_StudioSetPara.SelectedPart, 0);

            // 一部変更フラグの判定
            if (PartialSelectFlag)
            {
                // Worked trace with all three boxes checked: moving rate 1 to 50 copies 50 to rate
                // 2. Rate 2's handler stores and sends 50, finds rate 1 already at 50, and copies
                // 50 to rate 3, whose handler stores and sends it and finds both others equal.
                // Back here, rate 3 is already 50, so nothing more fires, and each partial is sent
                // once.
                if (SNS_PartialSelBox1.IsChecked == true &&
                    SNS_PartialSelBox2.IsChecked == true)
                {
                    SNS_LFORate2ScrollBar.Value = SNS_LFORate1ScrollBar.Value;
                }
                // This runs after the whole chain started by the copy above. By then, partial 3
                // may already carry the value.
                if (SNS_PartialSelBox1.IsChecked == true &&
                    SNS_PartialSelBox3.IsChecked == true)
                {
                    SNS_LFORate3ScrollBar.Value = SNS_LFORate1ScrollBar.Value;
                }
            }

        }

        /// <summary>
        /// LFO Rate 2のエディットボックスSlider操作時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SNS_LFORate2ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // The label, the stored byte and the value sent all come from the same truncated bar
            // value, so they stay equal.
            SNS_LFORate2TextBlock.Text = ((int)SNS_LFORate2ScrollBar.Value).ToString();

            // 情報の保存領域へ保存
            Sav_SNS_LFO[(int)Sav_StudioSetPara.SelectedPart, 1].LFORate = (byte)SNS_LFORate2ScrollBar.Value;
            // MIDI送受信処理
            SendSNSParaMIDIData("SNS_LFORate", Sav_SNS_LFO[(int)Sav_StudioSetPara.SelectedPart, 1].LFORate, Sav_StudioSetPara.SelectedPart, 1);

            // 一部変更フラグの判定
            if (PartialSelectFlag)
            {
                // Rate 2 mirrors like rate 1. The copy to rate 1 comes first, so rate 1's handler
                // may reach rate 3 before the second test here runs.
                if (SNS_PartialSelBox2.IsChecked == true &&
                    SNS_PartialSelBox1.IsChecked == true)
                {
                    SNS_LFORate1ScrollBar.Value = SNS_LFORate2ScrollBar.Value;
                }
                if (SNS_PartialSelBox2.IsChecked == true &&
                    SNS_PartialSelBox3.IsChecked == true)
                {
                    SNS_LFORate3ScrollBar.Value = SNS_LFORate2ScrollBar.Value;
                }
            }
        }

        /// <summary>
        /// LFO Rate 3のエディットボックスSlider操作時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SNS_LFORate3ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // Partial 3 uses column 2 of Sav_SNS_LFO, and the send passes 2 as the partial index.
            SNS_LFORate3TextBlock.Text = ((int)SNS_LFORate3ScrollBar.Value).ToString();

            // 情報の保存領域へ保存
            Sav_SNS_LFO[(int)Sav_StudioSetPara.SelectedPart, 2].LFORate = (byte)SNS_LFORate3ScrollBar.Value;
            // MIDI送受信処理
            SendSNSParaMIDIData("SNS_LFORate", Sav_SNS_LFO[(int)Sav_StudioSetPara.SelectedPart, 2].LFORate, Sav_StudioSetPara.SelectedPart, 2);

            // 一部変更フラグの判定
            if (PartialSelectFlag)
            {
                // The mirroring to rate 1 and rate 2 follows the same two independent tests as the
                // other rate handlers.
                if (SNS_PartialSelBox3.IsChecked == true &&
                    SNS_PartialSelBox1.IsChecked == true)
                {
                    SNS_LFORate1ScrollBar.Value = SNS_LFORate3ScrollBar.Value;
                }
                if (SNS_PartialSelBox3.IsChecked == true &&
                    SNS_PartialSelBox2.IsChecked == true)
                {
                    SNS_LFORate2ScrollBar.Value = SNS_LFORate3ScrollBar.Value;
                }
            }
        }


        /*-----------------------------------------------------------
        * SuperNATURALシンセサウンドTab LFO CTRL Tempo Sw ON/OFF
        *-----------------------------------------------------------*/

        /// <summary>
        /// LFO1 Tempo SyncのOFFを操作されたときの処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SNS_LFOTempoSyncSw1_OffRadioBtn_Checked(object sender, RoutedEventArgs e)
        {
            // 情報の保存領域へ保存
            Sav_SNS_LFO[(int)Sav_StudioSetPara.SelectedPart, 0].LFOTempoSyncSw = false;

            // MIDI送受信処理
            SendSNSParaMIDIData("SNS_LFOTempoSyncSw", 0, Sav_StudioSetPara.SelectedPart, 0);

            // 一部変更フラグの判定
            if (PartialSelectFlag)
            {
                // Checked fires only when a radio button turns on, so this runs when partial 1
                // switches to OFF. It stores false and sends 0. ON and OFF are separate handlers
                // for each partial, not one toggle.
                if (SNS_PartialSelBox1.IsChecked == true &&
                    SNS_PartialSelBox2.IsChecked == true)
                {
                    // Checking partial 2's OFF button raises that button's Checked handler, which
                    // stores false in column 1 and sends 0. If the button is already checked, no
                    // event is raised.
                    SNS_LFOTempoSyncSw2_OffRadioBtn.IsChecked = true;
                }
                if (SNS_PartialSelBox1.IsChecked == true &&
                    SNS_PartialSelBox3.IsChecked == true)
                {
                    SNS_LFOTempoSyncSw3_OffRadioBtn.IsChecked = true;
                }
            }
        }

        /// <summary>
        /// LFO1 Tempo SyncのONを操作されたときの処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SNS_LFOTempoSyncSw1_OnRadioBtn_Checked(object sender, RoutedEventArgs e)
        {
            // 情報の保存領域へ保存
            Sav_SNS_LFO[(int)Sav_StudioSetPara.SelectedPart, 0].LFOTempoSyncSw = true;
            // MIDI送受信処理
            SendSNSParaMIDIData("SNS_LFOTempoSyncSw", 1, Sav_StudioSetPara.SelectedPart, 0);

            // 一部変更フラグの判定
            if (PartialSelectFlag)
            {
                // The ON handler mirrors the same way. It checks the ON button of each linked
                // partial, so that partial's handler stores true and sends 1.
                if (SNS_PartialSelBox1.IsChecked == true &&
                    SNS_PartialSelBox2.IsChecked == true)
                {
                    SNS_LFOTempoSyncSw2_OnRadioBtn.IsChecked = true;
                }
                if (SNS_PartialSelBox1.IsChecked == true &&
                    SNS_PartialSelBox3.IsChecked == true)
                {
                    SNS_LFOTempoSyncSw3_OnRadioBtn.IsChecked = true;
                }
            }
        }

        /// <summary>
        /// LFO2 Tempo SyncのOFFを操作されたときの処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SNS_LFOTempoSyncSw2_OffRadioBtn_Checked(object sender, RoutedEventArgs e)
        {
            // 情報の保存領域へ保存
            Sav_SNS_LFO[(int)Sav_StudioSetPara.SelectedPart, 1].LFOTempoSyncSw = false;

            // MIDI送受信処理
            SendSNSParaMIDIData("SNS_LFOTempoSyncSw", 0, Sav_StudioSetPara.SelectedPart, 1);

            // 一部変更フラグの判定
            if (PartialSelectFlag)
            {
                // Partial 2's OFF state reaches partials 1 and 3 only when box 2 and the target's
                // box are both checked.
                if (SNS_PartialSelBox2.IsChecked == true &&
                    SNS_PartialSelBox1.IsChecked == true)
                {
                    SNS_LFOTempoSyncSw1_OffRadioBtn.IsChecked = true;
                }
                if (SNS_PartialSelBox2.IsChecked == true &&
                    SNS_PartialSelBox3.IsChecked == true)
                {
                    SNS_LFOTempoSyncSw3_OffRadioBtn.IsChecked = true;
                }
            }
        }

        /// <summary>
        /// LFO2 Tempo SyncのONを操作されたときの処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SNS_LFOTempoSyncSw2_OnRadioBtn_Checked(object sender, RoutedEventArgs e)
        {
            // 情報の保存領域へ保存
            Sav_SNS_LFO[(int)Sav_StudioSetPara.SelectedPart, 1].LFOTempoSyncSw = true;
            // MIDI送受信処理
            SendSNSParaMIDIData("SNS_LFOTempoSyncSw", 1, Sav_StudioSetPara.SelectedPart, 1);

            // 一部変更フラグの判定
            if (PartialSelectFlag)
            {
                // Each linked partial's own ON handler sends 1 for that partial, so one click can
                // produce up to three sends.
                if (SNS_PartialSelBox2.IsChecked == true &&
                    SNS_PartialSelBox1.IsChecked == true)
                {
                    SNS_LFOTempoSyncSw1_OnRadioBtn.IsChecked = true;
                }
                if (SNS_PartialSelBox2.IsChecked == true &&
                    SNS_PartialSelBox3.IsChecked == true)
                {
                    SNS_LFOTempoSyncSw3_OnRadioBtn.IsChecked = true;
                }
            }
        }

        /// <summary>
        /// LFO3 Tempo SyncのOFFを操作されたときの処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SNS_LFOTempoSyncSw3_OffRadioBtn_Checked(object sender, RoutedEventArgs e)
        {
            // 情報の保存領域へ保存
            Sav_SNS_LFO[(int)Sav_StudioSetPara.SelectedPart, 2].LFOTempoSyncSw = false;

            // MIDI送受信処理
            SendSNSParaMIDIData("SNS_LFOTempoSyncSw", 0, Sav_StudioSetPara.SelectedPart, 2);

            // 一部変更フラグの判定
            if (PartialSelectFlag)
            {
                // Partial 3 uses column 2 and copies OFF to partials 1 and 2 under the same box
                // rule.
                if (SNS_PartialSelBox3.IsChecked == true &&
                    SNS_PartialSelBox1.IsChecked == true)
                {
                    SNS_LFOTempoSyncSw1_OffRadioBtn.IsChecked = true;
                }
                if (SNS_PartialSelBox3.IsChecked == true &&
                    SNS_PartialSelBox2.IsChecked == true)
                {
                    SNS_LFOTempoSyncSw2_OffRadioBtn.IsChecked = true;
                }
            }
        }

        /// <summary>
        /// LFO3 Tempo SyncのONを操作されたときの処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SNS_LFOTempoSyncSw3_OnRadioBtn_Checked(object sender, RoutedEventArgs e)
        {
            // 情報の保存領域へ保存
            Sav_SNS_LFO[(int)Sav_StudioSetPara.SelectedPart, 2].LFOTempoSyncSw = true;

            // MIDI送受信処理
            SendSNSParaMIDIData("SNS_LFOTempoSyncSw", 1, Sav_StudioSetPara.SelectedPart, 2);

            // 一部変更フラグの判定
            if (PartialSelectFlag)
            {
                // As with the other radio handlers, a button that is already on raises no Checked
                // event, so the mirroring cannot loop.
                if (SNS_PartialSelBox3.IsChecked == true &&
                    SNS_PartialSelBox1.IsChecked == true)
                {
                    SNS_LFOTempoSyncSw1_OnRadioBtn.IsChecked = true;
                }
                if (SNS_PartialSelBox3.IsChecked == true &&
                    SNS_PartialSelBox2.IsChecked == true)
                {
                    SNS_LFOTempoSyncSw2_OnRadioBtn.IsChecked = true;
                }
            }
        }


        /*-----------------------------------------------------------
        * SuperNATURALシンセサウンドTab LFO CTRL
        *-----------------------------------------------------------*/

        /// <summary>
        /// LFO Tempo Sync Note 1のコンボボックスを操作されたときの処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SNS_LFOTempoSyncNote1ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {

            // 情報の保存領域へ保存
            Sav_SNS_LFO[(int)Sav_StudioSetPara.SelectedPart, 0].LFOTempoSyncNote = (byte)SNS_LFOTempoSyncNote1ComboBox.SelectedIndex;

            // MIDI送受信処理
            SendSNSParaMIDIData("SNS_LFOTempoSyncNote", SNS_LFOTempoSyncNote1ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart, 0);

            // 一部変更フラグの判定
            if (PartialSelectFlag)
            {
                // As with shape, the saved byte and the value sent are the raw SelectedIndex. The
                // order of items in the tempo sync note combo box therefore fixes the number sent
                // for each note value.
                if (SNS_PartialSelBox1.IsChecked == true &&
                    SNS_PartialSelBox2.IsChecked == true)
                {
                    // Setting partial 2's index raises its SelectionChanged handler, which stores,
                    // sends and may copy on to partial 3 before the next test here.
                    SNS_LFOTempoSyncNote2ComboBox.SelectedIndex = SNS_LFOTempoSyncNote1ComboBox.SelectedIndex;
                }
                if (SNS_PartialSelBox1.IsChecked == true &&
                    SNS_PartialSelBox3.IsChecked == true)
                {
                    SNS_LFOTempoSyncNote3ComboBox.SelectedIndex = SNS_LFOTempoSyncNote1ComboBox.SelectedIndex;
                }
            }

        }

        /// <summary>
        /// LFO Tempo Sync Note 2のコンボボックスを操作されたときの処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SNS_LFOTempoSyncNote2ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // 情報の保存領域へ保存
            Sav_SNS_LFO[(int)Sav_StudioSetPara.SelectedPart, 1].LFOTempoSyncNote = (byte)SNS_LFOTempoSyncNote2ComboBox.SelectedIndex;

            // MIDI送受信処理
            SendSNSParaMIDIData("SNS_LFOTempoSyncNote", SNS_LFOTempoSyncNote2ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart, 1);

            // 一部変更フラグの判定
            if (PartialSelectFlag)
            {
                // The same box rule applies with partial 2 as the source. An index already equal
                // in the target box raises no event.
                if (SNS_PartialSelBox2.IsChecked == true &&
                    SNS_PartialSelBox1.IsChecked == true)
                {
                    SNS_LFOTempoSyncNote1ComboBox.SelectedIndex = SNS_LFOTempoSyncNote2ComboBox.SelectedIndex;
                }
                if (SNS_PartialSelBox2.IsChecked == true &&
                    SNS_PartialSelBox3.IsChecked == true)
                {
                    SNS_LFOTempoSyncNote3ComboBox.SelectedIndex = SNS_LFOTempoSyncNote2ComboBox.SelectedIndex;
                }
            }
        }

        /// <summary>
        /// LFO Tempo Sync Note 3のコンボボックスを操作されたときの処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SNS_LFOTempoSyncNote3ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // 情報の保存領域へ保存
            Sav_SNS_LFO[(int)Sav_StudioSetPara.SelectedPart, 2].LFOTempoSyncNote = (byte)SNS_LFOTempoSyncNote3ComboBox.SelectedIndex;

            // MIDI送受信処理
            SendSNSParaMIDIData("SNS_LFOTempoSyncNote", SNS_LFOTempoSyncNote3ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart, 2);

            // 一部変更フラグの判定
            if (PartialSelectFlag)
            {
                // Partial 3's note value mirrors to partials 1 and 2 through their own
                // SelectionChanged handlers.
                if (SNS_PartialSelBox3.IsChecked == true &&
                    SNS_PartialSelBox1.IsChecked == true)
                {
                    SNS_LFOTempoSyncNote1ComboBox.SelectedIndex = SNS_LFOTempoSyncNote3ComboBox.SelectedIndex;
                }
                if (SNS_PartialSelBox3.IsChecked == true &&
                    SNS_PartialSelBox2.IsChecked == true)
                {
                    SNS_LFOTempoSyncNote2ComboBox.SelectedIndex = SNS_LFOTempoSyncNote3ComboBox.SelectedIndex;
                }
            }
        }

        /*-----------------------------------------------------------
        * SuperNATURALシンセサウンドTab LFO CTRL LFO Fade Time
        *-----------------------------------------------------------*/

        /// <summary>
        /// LFO Fade Time 1のエディットボックスSlider操作時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SNS_LFOFadeTime1ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // Fade time follows the rate handlers: a truncated label, then an unconditional save
            // and send, then mirroring.
            SNS_LFOFadeTime1TextBlock.Text = ((int)SNS_LFOFadeTime1ScrollBar.Value).ToString();

            // 情報の保存領域へ保存
            Sav_SNS_LFO[(int)Sav_StudioSetPara.SelectedPart, 0].LFOFadeTime = (byte)SNS_LFOFadeTime1ScrollBar.Value;
            // MIDI送受信処理
            SendSNSParaMIDIData("SNS_LFOFadeTime", Sav_SNS_LFO[(int)Sav_StudioSetPara.SelectedPart, 0].LFOFadeTime, Sav_StudioSetPara.SelectedPart, 0);

            // 一部変更フラグの判定
            if (PartialSelectFlag)
            {
                // Setting partial 2's fade time bar raises its handler below. That handler may
                // copy to partial 3 before this method's second test runs.
                if (SNS_PartialSelBox1.IsChecked == true &&
                    SNS_PartialSelBox2.IsChecked == true)
                {
                    SNS_LFOFadeTime2ScrollBar.Value = SNS_LFOFadeTime1ScrollBar.Value;
                }
                if (SNS_PartialSelBox1.IsChecked == true &&
                    SNS_PartialSelBox3.IsChecked == true)
                {
                    // If partial 2's handler has already set partial 3 to this value, no
                    // ValueChanged is raised here.
                    SNS_LFOFadeTime3ScrollBar.Value = SNS_LFOFadeTime1ScrollBar.Value;
                }
            }
        }

        /// <summary>
        /// LFO Fade Time 2のエディットボックスSlider操作時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SNS_LFOFadeTime2ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // Partial 2's fade time is stored in column 1 and sent with partial index 1.
            SNS_LFOFadeTime2TextBlock.Text = ((int)SNS_LFOFadeTime2ScrollBar.Value).ToString();

            // 情報の保存領域へ保存
            Sav_SNS_LFO[(int)Sav_StudioSetPara.SelectedPart, 1].LFOFadeTime = (byte)SNS_LFOFadeTime2ScrollBar.Value;
            // MIDI送受信処理
            SendSNSParaMIDIData("SNS_LFOFadeTime", Sav_SNS_LFO[(int)Sav_StudioSetPara.SelectedPart, 1].LFOFadeTime, Sav_StudioSetPara.SelectedPart, 1);

            // 一部変更フラグの判定
            if (PartialSelectFlag)
            {
                // With boxes 1 and 2 checked, the copy to partial 1 runs partial 1's handler,
                // which finds partial 2 equal and raises nothing back.
                if (SNS_PartialSelBox2.IsChecked == true &&
                    SNS_PartialSelBox1.IsChecked == true)
                {
                    SNS_LFOFadeTime1ScrollBar.Value = SNS_LFOFadeTime2ScrollBar.Value;
                }
                if (SNS_PartialSelBox2.IsChecked == true &&
                    SNS_PartialSelBox3.IsChecked == true)
                {
                    SNS_LFOFadeTime3ScrollBar.Value = SNS_LFOFadeTime2ScrollBar.Value;
                }
            }
        }
    }
}
