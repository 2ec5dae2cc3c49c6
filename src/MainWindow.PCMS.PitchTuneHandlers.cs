/*
 * Handles the pitch controls of the PCM synth partial editor: mouse-wheel stepping for the pitch
 * envelope scroll bars, focus-on-hover for the pitch bend range combo boxes, and the value-change
 * handlers for partial coarse tune, fine tune and random pitch depth. Each value-change handler
 * refreshes its label if it has one. Unless ParaDataSetFlag is set, it writes the raw control
 * value into Sav_PCMS_Pitch at the selected part and the partial's index, and passes it to
 * SendPCMSParaMIDIData. Then, when PartialSelectFlag is on, it copies the value to the controls of
 * the other checked partials. Those copies raise the same kind of handler again, so one edit
 * stores and sends every linked partial in turn.
 */
using System;
using System.Diagnostics.Eventing.Reader;
using System.Runtime.InteropServices.ComTypes;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using Microsoft.Win32;

// ################################# 音色エディタメインルーチン ###########################

namespace Integra_7Editor
{
    public partial class MainWindow : Window
    {
        // ************************** PCM Synthのパラメータ(Pitch) *************************

        // ---------- PCMS Partial ----------
        // マウスホイール Pitch Env Velocity Sens
        private void PCMS_PitchEnvVSens2ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            // e.Delta is an int, so integer division by 120 turns one standard wheel notch into a
            // step of 1. A notch away from the user (Delta 120) lowers Value by 1, a notch toward
            // the user (Delta -120) raises it by 1, and a fast spin reported as 240 moves it by 2.
            // A Delta smaller than 120 in size, as some fine-grained wheels send, divides to 0 and
            // leaves the value unchanged. WPF coerces Value into the bar's Minimum to Maximum
            // range, so stepping past either end stops at that end.
            PCMS_PitchEnvVSens2ScrollBar.Value -= e.Delta / 120;
        }
        /// <summary>
        /// Same one-step-per-notch rule as above. The digit in each handler name picks the partial
        /// column, and each handler touches only its own scroll bar.
        /// </summary>
        private void PCMS_PitchEnvVSens3ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_PitchEnvVSens3ScrollBar.Value -= e.Delta / 120;
        }
        /// <summary>
        /// Handler for partial 4's velocity sensitivity bar, stepping it by the same rule as the
        /// two before it.
        /// </summary>
        private void PCMS_PitchEnvVSens4ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_PitchEnvVSens4ScrollBar.Value -= e.Delta / 120;
        }

        // マウスホイール Pitch Env Time Velocity Sens
        private void PCMS_PitchEnvT1VSens1ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            // The time velocity sensitivity bars for T1 and T4 follow the same wheel rule. These
            // handlers only move the bar, so any stored value or MIDI output comes from whatever
            // handles that bar's own value change.
            PCMS_PitchEnvT1VSens1ScrollBar.Value -= e.Delta / 120;
        }
        private void PCMS_PitchEnvT1VSens2ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_PitchEnvT1VSens2ScrollBar.Value -= e.Delta / 120;
        }
        private void PCMS_PitchEnvT1VSens3ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_PitchEnvT1VSens3ScrollBar.Value -= e.Delta / 120;
        }
        private void PCMS_PitchEnvT1VSens4ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_PitchEnvT1VSens4ScrollBar.Value -= e.Delta / 120;
        }
        /// <summary>
        /// T4 bars for partials 1 to 4, each stepped by whole notches only.
        /// </summary>
        private void PCMS_PitchEnvT4VSens1ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_PitchEnvT4VSens1ScrollBar.Value -= e.Delta / 120;
        }
        private void PCMS_PitchEnvT4VSens2ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_PitchEnvT4VSens2ScrollBar.Value -= e.Delta / 120;
        }
        private void PCMS_PitchEnvT4VSens3ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_PitchEnvT4VSens3ScrollBar.Value -= e.Delta / 120;
        }
        private void PCMS_PitchEnvT4VSens4ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_PitchEnvT4VSens4ScrollBar.Value -= e.Delta / 120;
        }

        // マウスホイール Pitch Env Lvl0
        private void PCMS_PitchEnvLvl0_1ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            // Levels 0 to 4 and times 1 to 4 each have one bar per partial, numbered _1 to _4
            // after the stage name, and all are stepped the same way.
            PCMS_PitchEnvLvl0_1ScrollBar.Value -= e.Delta / 120;
        }
        private void PCMS_PitchEnvLvl0_2ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_PitchEnvLvl0_2ScrollBar.Value -= e.Delta / 120;
        }
        private void PCMS_PitchEnvLvl0_3ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_PitchEnvLvl0_3ScrollBar.Value -= e.Delta / 120;
        }
        private void PCMS_PitchEnvLvl0_4ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_PitchEnvLvl0_4ScrollBar.Value -= e.Delta / 120;
        }
        // マウスホイール Pitch Env Lvl1
        private void PCMS_PitchEnvLvl1_1ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            // Level 1 bars, one per partial, using the same Delta / 120 step.
            PCMS_PitchEnvLvl1_1ScrollBar.Value -= e.Delta / 120;
        }
        private void PCMS_PitchEnvLvl1_2ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_PitchEnvLvl1_2ScrollBar.Value -= e.Delta / 120;
        }
        private void PCMS_PitchEnvLvl1_3ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_PitchEnvLvl1_3ScrollBar.Value -= e.Delta / 120;
        }
        private void PCMS_PitchEnvLvl1_4ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_PitchEnvLvl1_4ScrollBar.Value -= e.Delta / 120;
        }
        // マウスホイール Pitch Env Time1
        private void PCMS_PitchEnvTime1_1ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            // Time 1 bars. Because the step is subtracted, wheeling away from the user lowers the
            // value here too.
            PCMS_PitchEnvTime1_1ScrollBar.Value -= e.Delta / 120;
        }
        private void PCMS_PitchEnvTime1_2ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_PitchEnvTime1_2ScrollBar.Value -= e.Delta / 120;
        }
        private void PCMS_PitchEnvTime1_3ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_PitchEnvTime1_3ScrollBar.Value -= e.Delta / 120;
        }
        private void PCMS_PitchEnvTime1_4ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_PitchEnvTime1_4ScrollBar.Value -= e.Delta / 120;
        }
        // マウスホイール Pitch Env Lvl2
        private void PCMS_PitchEnvLvl2_1ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            // Level 2 bars, same stepping and clamping as the other envelope bars.
            PCMS_PitchEnvLvl2_1ScrollBar.Value -= e.Delta / 120;
        }
        private void PCMS_PitchEnvLvl2_2ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_PitchEnvLvl2_2ScrollBar.Value -= e.Delta / 120;
        }
        private void PCMS_PitchEnvLvl2_3ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_PitchEnvLvl2_3ScrollBar.Value -= e.Delta / 120;
        }
        private void PCMS_PitchEnvLvl2_4ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_PitchEnvLvl2_4ScrollBar.Value -= e.Delta / 120;
        }
        // マウスホイール Pitch Env Time2
        private void PCMS_PitchEnvTime2_1ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            // Time 2 bars, one handler per partial.
            PCMS_PitchEnvTime2_1ScrollBar.Value -= e.Delta / 120;
        }
        private void PCMS_PitchEnvTime2_2ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_PitchEnvTime2_2ScrollBar.Value -= e.Delta / 120;
        }
        private void PCMS_PitchEnvTime2_3ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_PitchEnvTime2_3ScrollBar.Value -= e.Delta / 120;
        }
        private void PCMS_PitchEnvTime2_4ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_PitchEnvTime2_4ScrollBar.Value -= e.Delta / 120;
        }
        // マウスホイール Pitch Env Lvl3
        private void PCMS_PitchEnvLvl3_1ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            // Level 3 bars, same rule.
            PCMS_PitchEnvLvl3_1ScrollBar.Value -= e.Delta / 120;
        }
        private void PCMS_PitchEnvLvl3_2ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_PitchEnvLvl3_2ScrollBar.Value -= e.Delta / 120;
        }
        private void PCMS_PitchEnvLvl3_3ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_PitchEnvLvl3_3ScrollBar.Value -= e.Delta / 120;
        }
        private void PCMS_PitchEnvLvl3_4ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_PitchEnvLvl3_4ScrollBar.Value -= e.Delta / 120;
        }
        // マウスホイール Pitch Env Time3
        private void PCMS_PitchEnvTime3_1ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            // Time 3 bars, same rule.
            PCMS_PitchEnvTime3_1ScrollBar.Value -= e.Delta / 120;
        }
        private void PCMS_PitchEnvTime3_2ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_PitchEnvTime3_2ScrollBar.Value -= e.Delta / 120;
        }
        private void PCMS_PitchEnvTime3_3ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_PitchEnvTime3_3ScrollBar.Value -= e.Delta / 120;
        }
        private void PCMS_PitchEnvTime3_4ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_PitchEnvTime3_4ScrollBar.Value -= e.Delta / 120;
        }
        // マウスホイール Pitch Env Lvl4
        private void PCMS_PitchEnvLvl4_1ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            // Level 4 bars, same rule.
            PCMS_PitchEnvLvl4_1ScrollBar.Value -= e.Delta / 120;
        }
        private void PCMS_PitchEnvLvl4_2ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_PitchEnvLvl4_2ScrollBar.Value -= e.Delta / 120;
        }
        private void PCMS_PitchEnvLvl4_3ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_PitchEnvLvl4_3ScrollBar.Value -= e.Delta / 120;
        }
        private void PCMS_PitchEnvLvl4_4ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_PitchEnvLvl4_4ScrollBar.Value -= e.Delta / 120;
        }
        // マウスホイール Pitch Env Time4
        private void PCMS_PitchEnvTime4_1ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            // Each handler names its bar directly instead of reading sender, so it only moves the
            // intended bar when it is wired to that bar's own MouseWheel event.
            PCMS_PitchEnvTime4_1ScrollBar.Value -= e.Delta / 120;
        }
        private void PCMS_PitchEnvTime4_2ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_PitchEnvTime4_2ScrollBar.Value -= e.Delta / 120;
        }
        private void PCMS_PitchEnvTime4_3ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_PitchEnvTime4_3ScrollBar.Value -= e.Delta / 120;
        }
        private void PCMS_PitchEnvTime4_4ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_PitchEnvTime4_4ScrollBar.Value -= e.Delta / 120;
        }
        // Pitch Bend Depth マウスカーソルでフォーカスを当てるイベント
        private void PCMS_PitchBendRangeDownComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            // Focus is taken as soon as the pointer enters, so the combo box receives keyboard
            // input without first being clicked.
            PCMS_PitchBendRangeDownComboBox.Focus();
        }
        private void PCMS_PitchBendRangeUpComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            // Same hover-to-focus behaviour for the upward bend range box.
            PCMS_PitchBendRangeUpComboBox.Focus();
        }


        // Partial Coarse Tune（セミトーン単位で全体のpitchを調整する。±48まで可能）
        private void PCMS_PartialCoarseTune1ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // The bar holds the raw parameter value, with 48 meaning zero. Raw 60 shows "+12", raw
            // 48 shows "0" and raw 36 shows "-12". Only values above 48 need the explicit "+",
            // because ToString already prints the minus sign for negative offsets.
            if ((int)PCMS_PartialCoarseTune1ScrollBar.Value > 48)
            {
                PCMS_PartialCoarseTune1TextBlock.Text = "+" + ((int)PCMS_PartialCoarseTune1ScrollBar.Value - 48).ToString();
            }
            else
            {
                PCMS_PartialCoarseTune1TextBlock.Text = ((int)PCMS_PartialCoarseTune1ScrollBar.Value - 48).ToString();
            }
            // While ParaDataSetFlag is set, only the label is refreshed. Nothing is written to
            // Sav_PCMS_Pitch, sent, or copied to other partials, so setting the bar from code
            // under that flag does not echo back out.
            if (!ParaDataSetFlag)
            {
                // The raw bar value, not the signed offset, is stored, and the byte cast drops any
                // fraction. The row is Sav_StudioSetPara.SelectedPart, and column 0 is partial 1;
                // the handlers for partials 2 to 4 use columns 1 to 3.
                Sav_PCMS_Pitch[Sav_StudioSetPara.SelectedPart, 0].PartialCoarseTune = (byte)PCMS_PartialCoarseTune1ScrollBar.Value;
                // MIDI送信
                SendPCMSParaMIDIData("PCMS_PartialCoarseTune", Sav_PCMS_Pitch[Sav_StudioSetPara.SelectedPart, 0].PartialCoarseTune, Sav_StudioSetPara.SelectedPart, 0);
                // Linking needs both PartialSelectFlag and the source partial's own box to be
                // checked. If box 1 is unchecked, editing partial 1 changes only partial 1, even
                // when other boxes are checked.
                if (PartialSelectFlag == true)
                {
                    if (PCMS_PartialSelBox1.IsChecked == true && PCMS_PartialSelBox2.IsChecked == true)
                    {
                        // Setting another bar's Value raises that bar's ValueChanged, which stores
                        // and sends partial 2's value and then tries to copy back. WPF raises
                        // ValueChanged only when the value actually changes, so copies to bars
                        // that already match are silent and the chain ends. Example with boxes 1,
                        // 2 and 4 checked and partial 1 moved to 60: partial 2's handler stores
                        // and sends 60 and sets bar 4, whose handler stores and sends 60. When
                        // control returns here, bar 4 already holds 60 and nothing more fires.
                        PCMS_PartialCoarseTune2ScrollBar.Value = PCMS_PartialCoarseTune1ScrollBar.Value;
                    }
                    if (PCMS_PartialSelBox1.IsChecked == true && PCMS_PartialSelBox3.IsChecked == true)
                    {
                        // Partial 3 is updated only if its box is checked alongside box 1.
                        PCMS_PartialCoarseTune3ScrollBar.Value = PCMS_PartialCoarseTune1ScrollBar.Value;
                    }
                    if (PCMS_PartialSelBox1.IsChecked == true && PCMS_PartialSelBox4.IsChecked == true)
                    {
                        // This runs after any cascade started by the copy to partial 2, so bar 4
                        // may already match, in which case no event is raised.
                        PCMS_PartialCoarseTune4ScrollBar.Value = PCMS_PartialCoarseTune1ScrollBar.Value;
                    }
                }
            }
        }
        /// <summary>
        /// Partial 2's coarse tune works the same way as partial 1's, but writes column 1 and links
        /// out to partials 1, 3 and 4.
        /// </summary>
        private void PCMS_PartialCoarseTune2ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if ((int)PCMS_PartialCoarseTune2ScrollBar.Value > 48)
            {
                PCMS_PartialCoarseTune2TextBlock.Text = "+" + ((int)PCMS_PartialCoarseTune2ScrollBar.Value - 48).ToString();
            }
            else
            {
                PCMS_PartialCoarseTune2TextBlock.Text = ((int)PCMS_PartialCoarseTune2ScrollBar.Value- 48).ToString();
            }
            if (!ParaDataSetFlag)
            {
                // Column 1 of the selected part's row holds partial 2.
                Sav_PCMS_Pitch[Sav_StudioSetPara.SelectedPart, 1].PartialCoarseTune = (byte)PCMS_PartialCoarseTune2ScrollBar.Value;
                // MIDI送信
                SendPCMSParaMIDIData("PCMS_PartialCoarseTune", Sav_PCMS_Pitch[Sav_StudioSetPara.SelectedPart, 1].PartialCoarseTune, Sav_StudioSetPara.SelectedPart, 1);
                if (PartialSelectFlag == true)
                {
                    if (PCMS_PartialSelBox2.IsChecked == true && PCMS_PartialSelBox1.IsChecked == true)
                    {
                        // Copying back to partial 1 matters when partial 2 is the one being
                        // edited. When this handler was reached from partial 1's copy, the values
                        // already match and the assignment raises nothing.
                        PCMS_PartialCoarseTune1ScrollBar.Value = PCMS_PartialCoarseTune2ScrollBar.Value;
                    }
                    if (PCMS_PartialSelBox2.IsChecked == true && PCMS_PartialSelBox3.IsChecked == true)
                    {
                        PCMS_PartialCoarseTune3ScrollBar.Value = PCMS_PartialCoarseTune2ScrollBar.Value;
                    }
                    if (PCMS_PartialSelBox2.IsChecked == true && PCMS_PartialSelBox4.IsChecked == true)
                    {
                        PCMS_PartialCoarseTune4ScrollBar.Value = PCMS_PartialCoarseTune2ScrollBar.Value;
                    }
                }
            }
        }
        /// <summary>
        /// Partial 3's coarse tune writes column 2 and links to partials 1, 2 and 4 under the same
        /// checkbox rule.
        /// </summary>
        private void PCMS_PartialCoarseTune3ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if ((int)PCMS_PartialCoarseTune3ScrollBar.Value > 48)
            {
                PCMS_PartialCoarseTune3TextBlock.Text = "+" + ((int)PCMS_PartialCoarseTune3ScrollBar.Value - 48).ToString();
            }
            else
            {
                PCMS_PartialCoarseTune3TextBlock.Text = ((int)PCMS_PartialCoarseTune3ScrollBar.Value - 48).ToString();
            }
            if (!ParaDataSetFlag)
            {
                // Column 2 of the selected part's row holds partial 3.
                Sav_PCMS_Pitch[Sav_StudioSetPara.SelectedPart, 2].PartialCoarseTune = (byte)PCMS_PartialCoarseTune3ScrollBar.Value;
                // MIDI送信
                SendPCMSParaMIDIData("PCMS_PartialCoarseTune", Sav_PCMS_Pitch[Sav_StudioSetPara.SelectedPart, 2].PartialCoarseTune, Sav_StudioSetPara.SelectedPart, 2);
                if (PartialSelectFlag == true)
                {
                    if (PCMS_PartialSelBox3.IsChecked == true && PCMS_PartialSelBox1.IsChecked == true)
                    {
                        PCMS_PartialCoarseTune1ScrollBar.Value = PCMS_PartialCoarseTune3ScrollBar.Value;
                    }
                    if (PCMS_PartialSelBox3.IsChecked == true && PCMS_PartialSelBox2.IsChecked == true)
                    {
                        PCMS_PartialCoarseTune2ScrollBar.Value = PCMS_PartialCoarseTune3ScrollBar.Value;
                    }
                    if (PCMS_PartialSelBox3.IsChecked == true && PCMS_PartialSelBox4.IsChecked == true)
                    {
                        PCMS_PartialCoarseTune4ScrollBar.Value = PCMS_PartialCoarseTune3ScrollBar.Value;
                    }
                }
            }
        }
        /// <summary>
        /// Partial 4's coarse tune writes column 3, so the pitch array must provide four partial
        /// columns for the selected part.
        /// </summary>
        private void PCMS_PartialCoarseTune4ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if ((int)PCMS_PartialCoarseTune4ScrollBar.Value > 48)
            {
                PCMS_PartialCoarseTune4TextBlock.Text = "+" + ((int)PCMS_PartialCoarseTune4ScrollBar.Value - 48).ToString();
            }
            else
            {
                PCMS_PartialCoarseTune4TextBlock.Text = ((int)PCMS_PartialCoarseTune4ScrollBar.Value - 48).ToString();
            }
            if (!ParaDataSetFlag)
            {
                Sav_PCMS_Pitch[Sav_StudioSetPara.SelectedPart, 3].PartialCoarseTune = (byte)PCMS_PartialCoarseTune4ScrollBar.Value;
                // MIDI送信
                SendPCMSParaMIDIData("PCMS_PartialCoarseTune", Sav_PCMS_Pitch[Sav_StudioSetPara.SelectedPart, 3].PartialCoarseTune, Sav_StudioSetPara.SelectedPart, 3);
                // Linking checks box 4 before each target, so an unchecked partial 4 never pushes
                // its value to the others.
                if (PartialSelectFlag == true)
                {
                    if (PCMS_PartialSelBox4.IsChecked == true && PCMS_PartialSelBox1.IsChecked == true)
                    {
                        PCMS_PartialCoarseTune1ScrollBar.Value = PCMS_PartialCoarseTune4ScrollBar.Value;
                    }
                    if (PCMS_PartialSelBox4.IsChecked == true && PCMS_PartialSelBox2.IsChecked == true)
                    {
                        PCMS_PartialCoarseTune2ScrollBar.Value = PCMS_PartialCoarseTune4ScrollBar.Value;
                    }
                    if (PCMS_PartialSelBox4.IsChecked == true && PCMS_PartialSelBox3.IsChecked == true)
                    {
                        PCMS_PartialCoarseTune3ScrollBar.Value = PCMS_PartialCoarseTune4ScrollBar.Value;
                    }
                }
            }
        }
        // Partial Fine Tune（全体のpitchを±50の範囲で微調整する）
        private void PCMS_PartialFineTune1ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // Fine tune uses 50 as zero, so subtracting 50 gives the signed offset. Raw 75 shows
            // "+25", raw 50 shows "0" and raw 20 shows "-30".
            if ((int)PCMS_PartialFineTune1ScrollBar.Value > 50)
            {
                PCMS_PartialFineTune1TextBlock.Text = "+" + ((int)PCMS_PartialFineTune1ScrollBar.Value - 50).ToString();
            }
            else
            {
                PCMS_PartialFineTune1TextBlock.Text = ((int)PCMS_PartialFineTune1ScrollBar.Value - 50).ToString();
            }
            if (!ParaDataSetFlag)
            {
                // Stored as the raw value, as with coarse tune. SendPCMSParaMIDIData receives the
                // parameter key string, that raw value, the part and the 0-based partial index.
                Sav_PCMS_Pitch[Sav_StudioSetPara.SelectedPart, 0].PartialFineTune = (byte)PCMS_PartialFineTune1ScrollBar.Value;
                // MIDI送信
                SendPCMSParaMIDIData("PCMS_PartialFineTune", Sav_PCMS_Pitch[Sav_StudioSetPara.SelectedPart, 0].PartialFineTune, Sav_StudioSetPara.SelectedPart, 0);
                // The same linking and cascade as coarse tune apply here. Each linked fine-tune
                // bar is stored and sent once, because re-assigning an equal value raises no
                // event.
                if (PartialSelectFlag == true)
                {
                    if (PCMS_PartialSelBox1.IsChecked == true && PCMS_PartialSelBox2.IsChecked == true)
                    {
                        PCMS_PartialFineTune2ScrollBar.Value = PCMS_PartialFineTune1ScrollBar.Value;
                    }
                    if (PCMS_PartialSelBox1.IsChecked == true && PCMS_PartialSelBox3.IsChecked == true)
                    {
                        PCMS_PartialFineTune3ScrollBar.Value = PCMS_PartialFineTune1ScrollBar.Value;
                    }
                    if (PCMS_PartialSelBox1.IsChecked == true && PCMS_PartialSelBox4.IsChecked == true)
                    {
                        PCMS_PartialFineTune4ScrollBar.Value = PCMS_PartialFineTune1ScrollBar.Value;
                    }
                }
            }
        }
        /// <summary>
        /// Partial 2's fine tune writes column 1 and links to partials 1, 3 and 4.
        /// </summary>
        private void PCMS_PartialFineTune2ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if ((int)PCMS_PartialFineTune2ScrollBar.Value > 50)
            {
                PCMS_PartialFineTune2TextBlock.Text = "+" + ((int)PCMS_PartialFineTune2ScrollBar.Value - 50).ToString();
            }
            else
            {
                PCMS_PartialFineTune2TextBlock.Text = ((int)PCMS_PartialFineTune2ScrollBar.Value - 50).ToString();
            }
            if (!ParaDataSetFlag)
            {
                // The key string is the same for all four partials, so only the last argument
                // tells them apart.
                Sav_PCMS_Pitch[Sav_StudioSetPara.SelectedPart, 1].PartialFineTune = (byte)PCMS_PartialFineTune2ScrollBar.Value;
                // MIDI送信
                SendPCMSParaMIDIData("PCMS_PartialFineTune", Sav_PCMS_Pitch[Sav_StudioSetPara.SelectedPart, 1].PartialFineTune, Sav_StudioSetPara.SelectedPart, 1);
                if (PartialSelectFlag == true)
                {
                    if (PCMS_PartialSelBox2.IsChecked == true && PCMS_PartialSelBox1.IsChecked == true)
                    {
                        PCMS_PartialFineTune1ScrollBar.Value = PCMS_PartialFineTune2ScrollBar.Value;
                    }
                    if (PCMS_PartialSelBox2.IsChecked == true && PCMS_PartialSelBox3.IsChecked == true)
                    {
                        PCMS_PartialFineTune3ScrollBar.Value = PCMS_PartialFineTune2ScrollBar.Value;
                    }
                    if (PCMS_PartialSelBox2.IsChecked == true && PCMS_PartialSelBox4.IsChecked == true)
                    {
                        PCMS_PartialFineTune4ScrollBar.Value = PCMS_PartialFineTune2ScrollBar.Value;
                    }
                }
            }
        }
        /// <summary>
        /// Partial 3's fine tune writes column 2 and links to partials 1, 2 and 4.
        /// </summary>
        private void PCMS_PartialFineTune3ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if ((int)PCMS_PartialFineTune3ScrollBar.Value > 50)
            {
                PCMS_PartialFineTune3TextBlock.Text = "+" + ((int)PCMS_PartialFineTune3ScrollBar.Value - 50).ToString();
            }
            else
            {
                PCMS_PartialFineTune3TextBlock.Text = ((int)PCMS_PartialFineTune3ScrollBar.Value - 50).ToString();
            }
            if (!ParaDataSetFlag)
            {
                Sav_PCMS_Pitch[Sav_StudioSetPara.SelectedPart, 2].PartialFineTune = (byte)PCMS_PartialFineTune3ScrollBar.Value;
                // MIDI送信
                SendPCMSParaMIDIData("PCMS_PartialFineTune", Sav_PCMS_Pitch[Sav_StudioSetPara.SelectedPart, 2].PartialFineTune, Sav_StudioSetPara.SelectedPart, 2);
                if (PartialSelectFlag == true)
                {
                    if (PCMS_PartialSelBox3.IsChecked == true && PCMS_PartialSelBox1.IsChecked == true)
                    {
                        PCMS_PartialFineTune1ScrollBar.Value = PCMS_PartialFineTune3ScrollBar.Value;
                    }
                    if (PCMS_PartialSelBox3.IsChecked == true && PCMS_PartialSelBox2.IsChecked == true)
                    {
                        PCMS_PartialFineTune2ScrollBar.Value = PCMS_PartialFineTune3ScrollBar.Value;
                    }
                    if (PCMS_PartialSelBox3.IsChecked == true && PCMS_PartialSelBox4.IsChecked == true)
                    {
                        PCMS_PartialFineTune4ScrollBar.Value = PCMS_PartialFineTune3ScrollBar.Value;
                    }
                }
            }
        }
        /// <summary>
        /// Partial 4's fine tune writes column 3 and links to partials 1, 2 and 3.
        /// </summary>
        private void PCMS_PartialFineTune4ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if ((int)PCMS_PartialFineTune4ScrollBar.Value > 50)
            {
                PCMS_PartialFineTune4TextBlock.Text = "+" + ((int)PCMS_PartialFineTune4ScrollBar.Value - 50).ToString();
            }
            else
            {
                PCMS_PartialFineTune4TextBlock.Text = ((int)PCMS_PartialFineTune4ScrollBar.Value - 50).ToString();
            }
            if (!ParaDataSetFlag)
            {
                // Column 3 of the selected part's row holds partial 4.
                Sav_PCMS_Pitch[Sav_StudioSetPara.SelectedPart, 3].PartialFineTune = (byte)PCMS_PartialFineTune4ScrollBar.Value;
                // MIDI送信
                SendPCMSParaMIDIData("PCMS_PartialFineTune", Sav_PCMS_Pitch[Sav_StudioSetPara.SelectedPart, 3].PartialFineTune, Sav_StudioSetPara.SelectedPart, 3);
                if (PartialSelectFlag == true)
                {
                    if (PCMS_PartialSelBox4.IsChecked == true && PCMS_PartialSelBox1.IsChecked == true)
                    {
                        PCMS_PartialFineTune1ScrollBar.Value = PCMS_PartialFineTune4ScrollBar.Value;
                    }
                    if (PCMS_PartialSelBox4.IsChecked == true && PCMS_PartialSelBox2.IsChecked == true)
                    {
                        PCMS_PartialFineTune2ScrollBar.Value = PCMS_PartialFineTune4ScrollBar.Value;
                    }
                    if (PCMS_PartialSelBox4.IsChecked == true && PCMS_PartialSelBox3.IsChecked == true)
                    {
                        PCMS_PartialFineTune3ScrollBar.Value = PCMS_PartialFineTune4ScrollBar.Value;
                    }
                }
            }
        }
        // PCM Random Pitch Depth
        private void PCMS_RandomPitchDepth1ComboBox_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // There is no label to refresh here. With ParaDataSetFlag set, a selection change only
            // updates the combo box's own display.
            if (!ParaDataSetFlag)
            {
                // The combo box's SelectedIndex is itself the stored value, so the order of the
                // items fixes which raw value each choice sends. Reordering or inserting items
                // changes what is stored and sent.
                Sav_PCMS_Pitch[Sav_StudioSetPara.SelectedPart, 0].RandomPitchDepth = (byte)this.PCMS_RandomPitchDepth1ComboBox.SelectedIndex;
                // MIDI送信
                SendPCMSParaMIDIData("PCMS_RandomPitchDepth", Sav_PCMS_Pitch[Sav_StudioSetPara.SelectedPart, 0].RandomPitchDepth
                    , Sav_StudioSetPara.SelectedPart, 0);
                // Linking follows the same rule as the tune bars: both PartialSelectFlag and box 1
                // must be checked.
                if (PartialSelectFlag == true)
                {
                    if (PCMS_PartialSelBox1.IsChecked == true && PCMS_PartialSelBox2.IsChecked == true)
                    {
                        // Assigning SelectedIndex raises SelectionChanged on the target box only
                        // when the index differs, so boxes that already match stay silent.
                        PCMS_RandomPitchDepth2ComboBox.SelectedIndex = PCMS_RandomPitchDepth1ComboBox.SelectedIndex;
                    }
                    if (PCMS_PartialSelBox1.IsChecked == true && PCMS_PartialSelBox3.IsChecked == true)
                    {
                        // Partial 3's combo box takes partial 1's index only when boxes 1 and 3
                        // are both checked.
                        PCMS_RandomPitchDepth3ComboBox.SelectedIndex = PCMS_RandomPitchDepth1ComboBox.SelectedIndex;
                    }
                    if (PCMS_PartialSelBox1.IsChecked == true && PCMS_PartialSelBox4.IsChecked == true)
                    {
                        // This is the last link copy. When no other boxes are checked, only
                        // partial 1's value was stored and sent.
                        PCMS_RandomPitchDepth4ComboBox.SelectedIndex = PCMS_RandomPitchDepth1ComboBox.SelectedIndex;
                    }
                }
            }
        }
    }
}
