/*
 * Handles edits on a part editor's pitch and filter controls and keeps a per-part, per-partial
 * settings store and the connected instrument in step with them. Each pitch envelope level scroll
 * bar shows its value as a signed offset from 63. When ParaDataSetFlag is false it also stores the
 * raw value in Sav_PCMS_Pitch, sends it through SendPCMSParaMIDIData, redraws that partial's
 * envelope picture and copies the value to linked partials. The bend range combo boxes write
 * per-part common settings. The filter handlers only move keyboard focus on hover or step a scroll
 * bar's value by mouse wheel notches.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Media.Animation;

namespace Integra_7Editor
{
    public partial class MainWindow : Window, IDisposable, IComponentConnector
    {
        /// <summary>
        /// Handles the level 3 bar of partial 4. Partial numbers in control names run 1 to 4, while
        /// the second index of Sav_PCMS_Pitch runs 0 to 3, so this handler stores and sends under
        /// partial index 3.
        /// </summary>
        private void PCMS_PitchEnvLvl3_4ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // The label shows the raw value minus 63, with a plus sign added only above 63. For
            // example, 70 shows "+7". The value is cast to int first, so a fractional value such
            // as 63.9 counts as 63.
            if ((int)PCMS_PitchEnvLvl3_4ScrollBar.Value > 63)
            {
                PCMS_PitchEnvLvl3_4TextBlock.Text = "+" + ((int)PCMS_PitchEnvLvl3_4ScrollBar.Value - 63).ToString();
            }
            else
            {
                // Here the value is 63 or less, so ToString supplies any minus sign itself. For
                // example, 63 shows "0" and 50 shows "-13".
                PCMS_PitchEnvLvl3_4TextBlock.Text = ((int)PCMS_PitchEnvLvl3_4ScrollBar.Value - 63).ToString();
            }
            // When ParaDataSetFlag is true, only the label is refreshed. Nothing is stored, sent,
            // redrawn or linked, so values written into the controls from elsewhere do not echo
            // back out as edits.
            if (ParaDataSetFlag == false)
            {
                // The raw scroll bar value is stored, not the displayed offset, and the byte cast
                // drops any fraction. The row comes from the selected part, so edits always land
                // on the part currently chosen in Sav_StudioSetPara.
                Sav_PCMS_Pitch[(int)Sav_StudioSetPara.SelectedPart, 3].PitchEnvLvl3 = (byte)PCMS_PitchEnvLvl3_4ScrollBar.Value;
                // The value sent is read back from the array slot just written. The name string,
                // part and partial index together tell SendPCMSParaMIDIData which parameter this
                // is.
                SendPCMSParaMIDIData("PCMS_PitchEnvLvl3", Sav_PCMS_Pitch[(int)Sav_StudioSetPara.SelectedPart, 3].PitchEnvLvl3, Sav_StudioSetPara.SelectedPart, 3);
                // This is called after the store and send, with the same partial index 3 the value
                // was written under.
                PCM_PitchEnvImageRendering(3);

                //Partial Link Function
                if (PartialSelectFlag == true)
                {
                    // A copy to another partial happens only when both this partial's box and the
                    // target's box are checked. Each pair is tested on its own. For example, with
                    // boxes 4, 1 and 3 checked, bars 1 and 3 take the value and bar 2 stays as it
                    // was.
                    if ((PCMS_PartialSelBox4.IsChecked == true) &&
                        (PCMS_PartialSelBox1.IsChecked == true))
                    {
                        // Assigning Value raises bar 1's own ValueChanged handler, which stores
                        // and sends for partial 1 and then tries to copy back to this bar. The
                        // value is already equal, so WPF raises no further change, and the chain
                        // stops there.
                        PCMS_PitchEnvLvl3_1ScrollBar.Value = PCMS_PitchEnvLvl3_4ScrollBar.Value;
                    }
                    if ((PCMS_PartialSelBox4.IsChecked == true) &&
                        (PCMS_PartialSelBox2.IsChecked == true))
                    {
                        PCMS_PitchEnvLvl3_2ScrollBar.Value = PCMS_PitchEnvLvl3_4ScrollBar.Value;
                    }
                    if ((PCMS_PartialSelBox4.IsChecked == true) &&
                        (PCMS_PartialSelBox3.IsChecked == true))
                    {
                        PCMS_PitchEnvLvl3_3ScrollBar.Value = PCMS_PitchEnvLvl3_4ScrollBar.Value;
                    }
                }
            }
        }

        //------- Pitch Env Level 4 -------

        private void PCMS_PitchEnvLvl4_1ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if ((int)PCMS_PitchEnvLvl4_1ScrollBar.Value > 63)
            {
                PCMS_PitchEnvLvl4_1TextBlock.Text = "+" + ((int)PCMS_PitchEnvLvl4_1ScrollBar.Value - 63).ToString();
            }
            else
            {
                PCMS_PitchEnvLvl4_1TextBlock.Text = ((int)PCMS_PitchEnvLvl4_1ScrollBar.Value - 63).ToString();
            }
            // The same loading guard applies. While ParaDataSetFlag is true, a level 4 change only
            // updates the label.
            if (ParaDataSetFlag == false)
            {
                // Index 0 here is partial 1. The array's two indexes are the selected part and
                // then the partial.
                Sav_PCMS_Pitch[(int)Sav_StudioSetPara.SelectedPart, 0].PitchEnvLvl4 = (byte)PCMS_PitchEnvLvl4_1ScrollBar.Value;
                SendPCMSParaMIDIData("PCMS_PitchEnvLvl4", Sav_PCMS_Pitch[(int)Sav_StudioSetPara.SelectedPart, 0].PitchEnvLvl4, Sav_StudioSetPara.SelectedPart, 0);
                PCM_PitchEnvImageRendering(0);

                //Partial Link Function
                if (PartialSelectFlag == true)
                {
                    // Copies go out from partial 1 to 2, 3 and 4 in that order, and each
                    // assignment runs the target bar's handler to completion before the next test.
                    if ((PCMS_PartialSelBox1.IsChecked == true) &&
                        (PCMS_PartialSelBox2.IsChecked == true))
                    {
                        PCMS_PitchEnvLvl4_2ScrollBar.Value = PCMS_PitchEnvLvl4_1ScrollBar.Value;
                    }
                    if ((PCMS_PartialSelBox1.IsChecked == true) &&
                        (PCMS_PartialSelBox3.IsChecked == true))
                    {
                        PCMS_PitchEnvLvl4_3ScrollBar.Value = PCMS_PitchEnvLvl4_1ScrollBar.Value;
                    }
                    if ((PCMS_PartialSelBox1.IsChecked == true) &&
                        (PCMS_PartialSelBox4.IsChecked == true))
                    {
                        PCMS_PitchEnvLvl4_4ScrollBar.Value = PCMS_PitchEnvLvl4_1ScrollBar.Value;
                    }
                }
            }
        }

        /// <summary>
        /// Handles the level 4 bar of partial 2 and stores and sends under partial index 1.
        /// </summary>
        private void PCMS_PitchEnvLvl4_2ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if ((int)PCMS_PitchEnvLvl4_2ScrollBar.Value > 63)
            {
                PCMS_PitchEnvLvl4_2TextBlock.Text = "+" + ((int)PCMS_PitchEnvLvl4_2ScrollBar.Value - 63).ToString();
            }
            else
            {
                PCMS_PitchEnvLvl4_2TextBlock.Text = ((int)PCMS_PitchEnvLvl4_2ScrollBar.Value - 63).ToString();
            }
            if (ParaDataSetFlag == false)
            {
                Sav_PCMS_Pitch[(int)Sav_StudioSetPara.SelectedPart, 1].PitchEnvLvl4 = (byte)PCMS_PitchEnvLvl4_2ScrollBar.Value;
                SendPCMSParaMIDIData("PCMS_PitchEnvLvl4", Sav_PCMS_Pitch[(int)Sav_StudioSetPara.SelectedPart, 1].PitchEnvLvl4, Sav_StudioSetPara.SelectedPart, 1);
                PCM_PitchEnvImageRendering(1);

                //Partial Link Function
                if (PartialSelectFlag == true)
                {
                    // Because the copies nest, later ones often find nothing to change. For
                    // example, with boxes 1 to 3 all checked, setting bar 1 runs its handler,
                    // which already copies the value on to bar 3. When this handler then reaches
                    // bar 3, the value is equal and no event fires.
                    if ((PCMS_PartialSelBox2.IsChecked == true) &&
                        (PCMS_PartialSelBox1.IsChecked == true))
                    {
                        PCMS_PitchEnvLvl4_1ScrollBar.Value = PCMS_PitchEnvLvl4_2ScrollBar.Value;
                    }
                    if ((PCMS_PartialSelBox2.IsChecked == true) &&
                        (PCMS_PartialSelBox3.IsChecked == true))
                    {
                        PCMS_PitchEnvLvl4_3ScrollBar.Value = PCMS_PitchEnvLvl4_2ScrollBar.Value;
                    }
                    if ((PCMS_PartialSelBox2.IsChecked == true) &&
                        (PCMS_PartialSelBox4.IsChecked == true))
                    {
                        PCMS_PitchEnvLvl4_4ScrollBar.Value = PCMS_PitchEnvLvl4_2ScrollBar.Value;
                    }
                }
            }
        }

        /// <summary>
        /// Handles the level 4 bar of partial 3 and stores and sends under partial index 2.
        /// </summary>
        private void PCMS_PitchEnvLvl4_3ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if ((int)PCMS_PitchEnvLvl4_3ScrollBar.Value > 63)
            {
                PCMS_PitchEnvLvl4_3TextBlock.Text = "+" + ((int)PCMS_PitchEnvLvl4_3ScrollBar.Value - 63).ToString();
            }
            else
            {
                PCMS_PitchEnvLvl4_3TextBlock.Text = ((int)PCMS_PitchEnvLvl4_3ScrollBar.Value - 63).ToString();
            }
            if (ParaDataSetFlag == false)
            {
                Sav_PCMS_Pitch[(int)Sav_StudioSetPara.SelectedPart, 2].PitchEnvLvl4 = (byte)PCMS_PitchEnvLvl4_3ScrollBar.Value;
                SendPCMSParaMIDIData("PCMS_PitchEnvLvl4", Sav_PCMS_Pitch[(int)Sav_StudioSetPara.SelectedPart, 2].PitchEnvLvl4, Sav_StudioSetPara.SelectedPart, 2);
                PCM_PitchEnvImageRendering(2);

                //Partial Link Function
                if (PartialSelectFlag == true)
                {
                    // The copy targets here are 1, 2 and 4. The source bar itself is never a
                    // target.
                    if ((PCMS_PartialSelBox3.IsChecked == true) &&
                        (PCMS_PartialSelBox1.IsChecked == true))
                    {
                        PCMS_PitchEnvLvl4_1ScrollBar.Value = PCMS_PitchEnvLvl4_3ScrollBar.Value;
                    }
                    if ((PCMS_PartialSelBox3.IsChecked == true) &&
                        (PCMS_PartialSelBox2.IsChecked == true))
                    {
                        PCMS_PitchEnvLvl4_2ScrollBar.Value = PCMS_PitchEnvLvl4_3ScrollBar.Value;
                    }
                    if ((PCMS_PartialSelBox3.IsChecked == true) &&
                        (PCMS_PartialSelBox4.IsChecked == true))
                    {
                        PCMS_PitchEnvLvl4_4ScrollBar.Value = PCMS_PitchEnvLvl4_3ScrollBar.Value;
                    }
                }
            }
        }

        /// <summary>
        /// Handles the level 4 bar of partial 4 and stores and sends under partial index 3.
        /// </summary>
        private void PCMS_PitchEnvLvl4_4ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if ((int)PCMS_PitchEnvLvl4_4ScrollBar.Value > 63)
            {
                PCMS_PitchEnvLvl4_4TextBlock.Text = "+" + ((int)PCMS_PitchEnvLvl4_4ScrollBar.Value - 63).ToString();
            }
            else
            {
                PCMS_PitchEnvLvl4_4TextBlock.Text = ((int)PCMS_PitchEnvLvl4_4ScrollBar.Value - 63).ToString();
            }
            if (ParaDataSetFlag == false)
            {
                Sav_PCMS_Pitch[(int)Sav_StudioSetPara.SelectedPart, 3].PitchEnvLvl4 = (byte)PCMS_PitchEnvLvl4_4ScrollBar.Value;
                SendPCMSParaMIDIData("PCMS_PitchEnvLvl4", Sav_PCMS_Pitch[(int)Sav_StudioSetPara.SelectedPart, 3].PitchEnvLvl4, Sav_StudioSetPara.SelectedPart, 3);
                PCM_PitchEnvImageRendering(3);

                //Partial Link Function
                if (PartialSelectFlag == true)
                {
                    // Each copy needs box 4 checked as well as the target's box. With only box 4
                    // checked, the change stays on partial 4.
                    if ((PCMS_PartialSelBox4.IsChecked == true) &&
                        (PCMS_PartialSelBox1.IsChecked == true))
                    {
                        PCMS_PitchEnvLvl4_1ScrollBar.Value = PCMS_PitchEnvLvl4_4ScrollBar.Value;
                    }
                    if ((PCMS_PartialSelBox4.IsChecked == true) &&
                        (PCMS_PartialSelBox2.IsChecked == true))
                    {
                        PCMS_PitchEnvLvl4_2ScrollBar.Value = PCMS_PitchEnvLvl4_4ScrollBar.Value;
                    }
                    if ((PCMS_PartialSelBox4.IsChecked == true) &&
                        (PCMS_PartialSelBox3.IsChecked == true))
                    {
                        PCMS_PitchEnvLvl4_3ScrollBar.Value = PCMS_PitchEnvLvl4_4ScrollBar.Value;
                    }
                }
            }
        }

        /// <summary>
        /// The combo box's SelectedIndex is stored and sent as the value, so the order of its items
        /// defines the numbers. For example, picking the sixth item sends 5. The value lives in
        /// Sav_PCMS_Common per part and goes through SendMIDIData with no partial index, so no
        /// partial linking applies.
        /// </summary>
        private void PCMS_PitchBendRangeUpComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (ParaDataSetFlag == false)
            {
                Sav_PCMS_Common[(int)Sav_StudioSetPara.SelectedPart].Pitch_BendRangeUp = (byte)PCMS_PitchBendRangeUpComboBox.SelectedIndex;
                SendMIDIData("PCMS_PitchBendRangeUp", Sav_PCMS_Common[(int)Sav_StudioSetPara.SelectedPart].Pitch_BendRangeUp, Sav_StudioSetPara.SelectedPart);
            }
        }

        /// <summary>
        /// This mirrors the bend range up handler and writes Pitch_BendRangeDown for the selected
        /// part, again only when ParaDataSetFlag is false.
        /// </summary>
        private void PCMS_PitchBendRangeDownComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (ParaDataSetFlag == false)
            {
                Sav_PCMS_Common[(int)Sav_StudioSetPara.SelectedPart].Pitch_BendRangeDown = (byte)PCMS_PitchBendRangeDownComboBox.SelectedIndex;
                SendMIDIData("PCMS_PitchBendRangeDown", Sav_PCMS_Common[(int)Sav_StudioSetPara.SelectedPart].Pitch_BendRangeDown, Sav_StudioSetPara.SelectedPart);
            }
        }

        //------- TVF -------

        private void PCMS_FilterType1ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            // Gives the combo box keyboard focus as soon as the pointer is over it, so key presses
            // reach it without a click first. The stored value is not touched here.
            PCMS_FilterType1ComboBox.Focus();
        }

        private void PCMS_FilterType2ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PCMS_FilterType2ComboBox.Focus();
        }

        private void PCMS_FilterType3ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PCMS_FilterType3ComboBox.Focus();
        }

        private void PCMS_FilterType4ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PCMS_FilterType4ComboBox.Focus();
        }

        /// <summary>
        /// The same hover-focus rule is applied one by one to each partial's combo box in every
        /// group that follows.
        /// </summary>
        private void PCMS_CutoffKF1ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PCMS_CutoffKF1ComboBox.Focus();
        }

        private void PCMS_CutoffKF2ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PCMS_CutoffKF2ComboBox.Focus();
        }

        private void PCMS_CutoffKF3ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PCMS_CutoffKF3ComboBox.Focus();
        }

        private void PCMS_CutoffKF4ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PCMS_CutoffKF4ComboBox.Focus();
        }

        private void PCMS_CutoffVCurve1ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PCMS_CutoffVCurve1ComboBox.Focus();
        }

        private void PCMS_CutoffVCurve2ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PCMS_CutoffVCurve2ComboBox.Focus();
        }

        private void PCMS_CutoffVCurve3ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PCMS_CutoffVCurve3ComboBox.Focus();
        }

        private void PCMS_CutoffVCurve4ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PCMS_CutoffVCurve4ComboBox.Focus();
        }

        /// <summary>
        /// There is one handler per partial 1 to 4, and each one focuses only its own box.
        /// </summary>
        private void PCMS_TVFEnvVCurve1ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PCMS_TVFEnvVCurve1ComboBox.Focus();
        }

        private void PCMS_TVFEnvVCurve2ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PCMS_TVFEnvVCurve2ComboBox.Focus();
        }

        private void PCMS_TVFEnvVCurve3ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PCMS_TVFEnvVCurve3ComboBox.Focus();
        }

        private void PCMS_TVFEnvVCurve4ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PCMS_TVFEnvVCurve4ComboBox.Focus();
        }

        private void PCMS_TVFEnvTimeKF1ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PCMS_TVFEnvTimeKF1ComboBox.Focus();
        }

        private void PCMS_TVFEnvTimeKF2ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PCMS_TVFEnvTimeKF2ComboBox.Focus();
        }

        private void PCMS_TVFEnvTimeKF3ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PCMS_TVFEnvTimeKF3ComboBox.Focus();
        }

        private void PCMS_TVFEnvTimeKF4ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PCMS_TVFEnvTimeKF4ComboBox.Focus();
        }

        /// <summary>
        /// Each wheel notch moves the bar by one step against the wheel direction. Delta is divided
        /// by 120 in integer arithmetic. For example, a Delta of 120 lowers Value by 1, 360 lowers
        /// it by 3, and 60 gives 0, so nothing moves.
        /// </summary>
        private void PCMS_CutoffFreq1ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            // Changing Value raises the bar's ValueChanged event just as dragging would. e.Handled
            // is left false, so the wheel event keeps routing up to parent elements afterwards.
            PCMS_CutoffFreq1ScrollBar.Value -= e.Delta / 120;
        }

        private void PCMS_CutoffFreq2ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_CutoffFreq2ScrollBar.Value -= e.Delta / 120;
        }

        private void PCMS_CutoffFreq3ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_CutoffFreq3ScrollBar.Value -= e.Delta / 120;
        }

        private void PCMS_CutoffFreq4ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_CutoffFreq4ScrollBar.Value -= e.Delta / 120;
        }

        /// <summary>
        /// Turning the wheel the other way gives a negative Delta. For example, -120 makes this
        /// line add 1 to Value.
        /// </summary>
        private void PCMS_Resonance1ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_Resonance1ScrollBar.Value -= e.Delta / 120;
        }

        private void PCMS_Resonance2ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_Resonance2ScrollBar.Value -= e.Delta / 120;
        }

        private void PCMS_Resonance3ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_Resonance3ScrollBar.Value -= e.Delta / 120;
        }

        private void PCMS_Resonance4ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_Resonance4ScrollBar.Value -= e.Delta / 120;
        }

        /// <summary>
        /// RangeBase coerces the result into the bar's Minimum to Maximum range. Turning past an
        /// end therefore leaves Value at that limit rather than going out of range.
        /// </summary>
        private void PCMS_CutoffVSens1ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_CutoffVSens1ScrollBar.Value -= e.Delta / 120;
        }

        private void PCMS_CutoffVSens2ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_CutoffVSens2ScrollBar.Value -= e.Delta / 120;
        }

        private void PCMS_CutoffVSens3ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_CutoffVSens3ScrollBar.Value -= e.Delta / 120;
        }

        private void PCMS_CutoffVSens4ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_CutoffVSens4ScrollBar.Value -= e.Delta / 120;
        }

        private void PCMS_ResonanceVSens1ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_ResonanceVSens1ScrollBar.Value -= e.Delta / 120;
        }

        private void PCMS_ResonanceVSens2ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_ResonanceVSens2ScrollBar.Value -= e.Delta / 120;
        }

        private void PCMS_ResonanceVSens3ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_ResonanceVSens3ScrollBar.Value -= e.Delta / 120;
        }

        private void PCMS_ResonanceVSens4ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_ResonanceVSens4ScrollBar.Value -= e.Delta / 120;
        }

        /// <summary>
        /// Delta is an int, so the division always truncates toward zero before the subtraction.
        /// For example, a Delta of -180 moves Value by only 1.
        /// </summary>
        private void PCMS_TVFEnvDepth1ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_TVFEnvDepth1ScrollBar.Value -= e.Delta / 120;
        }

        private void PCMS_TVFEnvDepth2ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_TVFEnvDepth2ScrollBar.Value -= e.Delta / 120;
        }

        private void PCMS_TVFEnvDepth3ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_TVFEnvDepth3ScrollBar.Value -= e.Delta / 120;
        }

        private void PCMS_TVFEnvDepth4ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_TVFEnvDepth4ScrollBar.Value -= e.Delta / 120;
        }

        private void PCMS_TVFEnvVSens1ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_TVFEnvVSens1ScrollBar.Value -= e.Delta / 120;
        }

        private void PCMS_TVFEnvVSens2ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_TVFEnvVSens2ScrollBar.Value -= e.Delta / 120;
        }

        private void PCMS_TVFEnvVSens3ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_TVFEnvVSens3ScrollBar.Value -= e.Delta / 120;
        }

        private void PCMS_TVFEnvVSens4ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_TVFEnvVSens4ScrollBar.Value -= e.Delta / 120;
        }

        private void PCMS_TVFEnvT1VSens1ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_TVFEnvT1VSens1ScrollBar.Value -= e.Delta / 120;
        }

        private void PCMS_TVFEnvT1VSens2ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_TVFEnvT1VSens2ScrollBar.Value -= e.Delta / 120;
        }

        private void PCMS_TVFEnvT1VSens3ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_TVFEnvT1VSens3ScrollBar.Value -= e.Delta / 120;
        }

        private void PCMS_TVFEnvT1VSens4ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_TVFEnvT1VSens4ScrollBar.Value -= e.Delta / 120;
        }

        private void PCMS_TVFEnvT4VSens1ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_TVFEnvT4VSens1ScrollBar.Value -= e.Delta / 120;
        }

        private void PCMS_TVFEnvT4VSens2ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_TVFEnvT4VSens2ScrollBar.Value -= e.Delta / 120;
        }

        private void PCMS_TVFEnvT4VSens3ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_TVFEnvT4VSens3ScrollBar.Value -= e.Delta / 120;
        }

        private void PCMS_TVFEnvT4VSens4ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_TVFEnvT4VSens4ScrollBar.Value -= e.Delta / 120;
        }

        /// <summary>
        /// These handlers only move Value and never store or send anything themselves. Any storing
        /// or sending is left to whatever is attached to ValueChanged, which this assignment
        /// raises.
        /// </summary>
        private void PCMS_TVFEnvLvl0_1ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_TVFEnvLvl0_1ScrollBar.Value -= e.Delta / 120;
        }

        private void PCMS_TVFEnvLvl0_2ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_TVFEnvLvl0_2ScrollBar.Value -= e.Delta / 120;
        }

        private void PCMS_TVFEnvLvl0_3ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_TVFEnvLvl0_3ScrollBar.Value -= e.Delta / 120;
        }

        private void PCMS_TVFEnvLvl0_4ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_TVFEnvLvl0_4ScrollBar.Value -= e.Delta / 120;
        }

        /// <summary>
        /// The envelope time bars follow the same one-step-per-notch rule as the level bars, one
        /// handler per partial 1 to 4.
        /// </summary>
        private void PCMS_TVFEnvTime1_1ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_TVFEnvTime1_1ScrollBar.Value -= e.Delta / 120;
        }

        private void PCMS_TVFEnvTime1_2ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_TVFEnvTime1_2ScrollBar.Value -= e.Delta / 120;
        }

        private void PCMS_TVFEnvTime1_3ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_TVFEnvTime1_3ScrollBar.Value -= e.Delta / 120;
        }

        private void PCMS_TVFEnvTime1_4ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_TVFEnvTime1_4ScrollBar.Value -= e.Delta / 120;
        }

        private void PCMS_TVFEnvLvl1_1ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_TVFEnvLvl1_1ScrollBar.Value -= e.Delta / 120;
        }

        private void PCMS_TVFEnvLvl1_2ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_TVFEnvLvl1_2ScrollBar.Value -= e.Delta / 120;
        }

        private void PCMS_TVFEnvLvl1_3ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_TVFEnvLvl1_3ScrollBar.Value -= e.Delta / 120;
        }

        private void PCMS_TVFEnvLvl1_4ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_TVFEnvLvl1_4ScrollBar.Value -= e.Delta / 120;
        }

        private void PCMS_TVFEnvTime2_1ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_TVFEnvTime2_1ScrollBar.Value -= e.Delta / 120;
        }

        private void PCMS_TVFEnvTime2_2ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_TVFEnvTime2_2ScrollBar.Value -= e.Delta / 120;
        }

        private void PCMS_TVFEnvTime2_3ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_TVFEnvTime2_3ScrollBar.Value -= e.Delta / 120;
        }

        private void PCMS_TVFEnvTime2_4ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_TVFEnvTime2_4ScrollBar.Value -= e.Delta / 120;
        }

        /// <summary>
        /// When Value already sits at Minimum and the wheel keeps moving up, coercion leaves it
        /// unchanged, so ValueChanged is not raised again.
        /// </summary>
        private void PCMS_TVFEnvLvl2_1ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_TVFEnvLvl2_1ScrollBar.Value -= e.Delta / 120;
        }

        private void PCMS_TVFEnvLvl2_2ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_TVFEnvLvl2_2ScrollBar.Value -= e.Delta / 120;
        }

        private void PCMS_TVFEnvLvl2_3ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_TVFEnvLvl2_3ScrollBar.Value -= e.Delta / 120;
        }

        private void PCMS_TVFEnvLvl2_4ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_TVFEnvLvl2_4ScrollBar.Value -= e.Delta / 120;
        }

        private void PCMS_TVFEnvTime3_1ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_TVFEnvTime3_1ScrollBar.Value -= e.Delta / 120;
        }

        private void PCMS_TVFEnvTime3_2ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_TVFEnvTime3_2ScrollBar.Value -= e.Delta / 120;
        }

        private void PCMS_TVFEnvTime3_3ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_TVFEnvTime3_3ScrollBar.Value -= e.Delta / 120;
        }

        private void PCMS_TVFEnvTime3_4ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_TVFEnvTime3_4ScrollBar.Value -= e.Delta / 120;
        }

        private void PCMS_TVFEnvLvl3_1ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_TVFEnvLvl3_1ScrollBar.Value -= e.Delta / 120;
        }

        private void PCMS_TVFEnvLvl3_2ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_TVFEnvLvl3_2ScrollBar.Value -= e.Delta / 120;
        }

        private void PCMS_TVFEnvLvl3_3ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_TVFEnvLvl3_3ScrollBar.Value -= e.Delta / 120;
        }

        private void PCMS_TVFEnvLvl3_4ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_TVFEnvLvl3_4ScrollBar.Value -= e.Delta / 120;
        }

        /// <summary>
        /// This handler steps only the partial 1 time bar. Each partial's bar has its own handler
        /// that changes no other bar.
        /// </summary>
        private void PCMS_TVFEnvTime4_1ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_TVFEnvTime4_1ScrollBar.Value -= e.Delta / 120;
        }

        private void PCMS_TVFEnvTime4_2ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            // This steps the partial 2 time bar by the same rule, one step per 120 of Delta with
            // any remainder dropped.
            PCMS_TVFEnvTime4_2ScrollBar.Value -= e.Delta / 120;
        }

    }
}
