/*
 * These handlers edit the level 2, 3 and 4 filter envelope settings of four partials, one scroll
 * bar per setting and partial, and add mouse-enter focus and mouse-wheel stepping for other
 * partial controls. Each ValueChanged handler updates its label first. Unless ParaDataSetFlag is
 * set, it then stores the value as a byte in Sav_PCMS_TVF for the selected part, sends it with
 * SendPCMSParaMIDIData, and redraws that partial's envelope. When PartialSelectFlag is set, it
 * also copies the value to the matching scroll bars of the other checked partials, which raises
 * their own ValueChanged events and repeats the same steps for each of them.
 */
using System.Timers;
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Threading;


namespace Integra_7Editor
{
    public partial class MainWindow
    {
        /// <summary>
        /// Partial 3, level 2. The partial number in a control's name maps to index number minus
        /// one in the second dimension of Sav_PCMS_TVF, so partial 3 uses index 2. The first
        /// dimension is always Sav_StudioSetPara.SelectedPart, so the edit goes to whichever part
        /// is selected when the event fires.
        /// </summary>
        private void PCMS_TVFEnvLvl2_3ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // The label is refreshed even while ParaDataSetFlag is set, so it stays in step with
            // the bar in every case. The int cast drops the fractional part: a Value of 37.6 shows
            // "37".
            PCMS_TVFEnvLvl2_3TextBlock.Text = ((int)PCMS_TVFEnvLvl2_3ScrollBar.Value).ToString();
            // When the flag is set, only the label changes. Code that sets the bar from stored
            // values can set this flag to refresh the display without writing the value back,
            // sending MIDI or redrawing.
            if (!ParaDataSetFlag)
            {
                // The byte cast also truncates, so 37.6 is stored as 37, matching the label.
                Sav_PCMS_TVF[Sav_StudioSetPara.SelectedPart, 2].TVFEnvLvl2 = (byte)PCMS_TVFEnvLvl2_3ScrollBar.Value;
                // The value sent is read back from the array after the store, so the device
                // receives the same byte that was saved. The parameter name string and the partial
                // index 2 tell the sender which setting and partial to address.
                SendPCMSParaMIDIData("PCMS_TVFEnvLvl2", Sav_PCMS_TVF[Sav_StudioSetPara.SelectedPart, 2].TVFEnvLvl2, Sav_StudioSetPara.SelectedPart, 2);
                // The redraw comes after the store and uses the same partial index as the store
                // and the send.
                PCM_TVFEnvImageRendering(2);

                // Linked editing. Setting another bar's Value raises that bar's ValueChanged
                // event, so its handler stores and sends its own copy and may copy the value back
                // to this bar. WPF raises ValueChanged only when Value actually changes, and the
                // returning value equals this bar's current value, so the chain stops after one
                // round.
                if (PartialSelectFlag == true)
                {
                    // Each copy needs both this partial's box and the target partial's box to be
                    // checked. If box 3 itself is unchecked, nothing is copied, even when the
                    // other boxes are checked.
                    if ((PCMS_PartialSelBox3.IsChecked == true) && (PCMS_PartialSelBox1.IsChecked == true)) { PCMS_TVFEnvLvl2_1ScrollBar.Value = PCMS_TVFEnvLvl2_3ScrollBar.Value; }
                    if ((PCMS_PartialSelBox3.IsChecked == true) && (PCMS_PartialSelBox2.IsChecked == true)) { PCMS_TVFEnvLvl2_2ScrollBar.Value = PCMS_TVFEnvLvl2_3ScrollBar.Value; }
                    if ((PCMS_PartialSelBox3.IsChecked == true) && (PCMS_PartialSelBox4.IsChecked == true)) { PCMS_TVFEnvLvl2_4ScrollBar.Value = PCMS_TVFEnvLvl2_3ScrollBar.Value; }
                }
            }
        }

        /// <summary>
        /// Partial 4, level 2, index 3. The steps are the same as for partial 3, and the copy
        /// targets are partials 1 to 3.
        /// </summary>
        private void PCMS_TVFEnvLvl2_4ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            PCMS_TVFEnvLvl2_4TextBlock.Text = ((int)PCMS_TVFEnvLvl2_4ScrollBar.Value).ToString();
            if (!ParaDataSetFlag)
            {
                // With index 3 and part P selected, the value lands in Sav_PCMS_TVF[P,
                // 3].TVFEnvLvl2.
                Sav_PCMS_TVF[Sav_StudioSetPara.SelectedPart, 3].TVFEnvLvl2 = (byte)PCMS_TVFEnvLvl2_4ScrollBar.Value;
                SendPCMSParaMIDIData("PCMS_TVFEnvLvl2", Sav_PCMS_TVF[Sav_StudioSetPara.SelectedPart, 3].TVFEnvLvl2, Sav_StudioSetPara.SelectedPart, 3);
                PCM_TVFEnvImageRendering(3);

                // Copies are made in the order partial 1, 2, 3. Each assignment runs the target's
                // handler to completion before the next line runs.
                if (PartialSelectFlag == true)
                {
                    if ((PCMS_PartialSelBox4.IsChecked == true) && (PCMS_PartialSelBox1.IsChecked == true)) { PCMS_TVFEnvLvl2_1ScrollBar.Value = PCMS_TVFEnvLvl2_4ScrollBar.Value; }
                    if ((PCMS_PartialSelBox4.IsChecked == true) && (PCMS_PartialSelBox2.IsChecked == true)) { PCMS_TVFEnvLvl2_2ScrollBar.Value = PCMS_TVFEnvLvl2_4ScrollBar.Value; }
                    if ((PCMS_PartialSelBox4.IsChecked == true) && (PCMS_PartialSelBox3.IsChecked == true)) { PCMS_TVFEnvLvl2_3ScrollBar.Value = PCMS_TVFEnvLvl2_4ScrollBar.Value; }
                }
            }
        }

        /// <summary>
        /// Partial 1, level 3, index 0. It follows the same pattern as the level 2 handlers, but
        /// writes the TVFEnvLvl3 field and sends under the "PCMS_TVFEnvLvl3" name.
        /// </summary>
        private void PCMS_TVFEnvLvl3_1ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // The label text comes from the truncated value, so 100.9 is shown as "100".
            PCMS_TVFEnvLvl3_1TextBlock.Text = ((int)PCMS_TVFEnvLvl3_1ScrollBar.Value).ToString();
            if (!ParaDataSetFlag)
            {
                Sav_PCMS_TVF[Sav_StudioSetPara.SelectedPart, 0].TVFEnvLvl3 = (byte)PCMS_TVFEnvLvl3_1ScrollBar.Value;
                // The name string must match the field being written. The send uses the level 3
                // name and the level 3 field of the same partial.
                SendPCMSParaMIDIData("PCMS_TVFEnvLvl3", Sav_PCMS_TVF[Sav_StudioSetPara.SelectedPart, 0].TVFEnvLvl3, Sav_StudioSetPara.SelectedPart, 0);
                PCM_TVFEnvImageRendering(0);

                // Copies go to partials 2, 3 and 4, each only when both box 1 and that partial's
                // box are checked.
                if (PartialSelectFlag == true)
                {
                    if ((PCMS_PartialSelBox1.IsChecked == true) && (PCMS_PartialSelBox2.IsChecked == true)) { PCMS_TVFEnvLvl3_2ScrollBar.Value = PCMS_TVFEnvLvl3_1ScrollBar.Value; }
                    if ((PCMS_PartialSelBox1.IsChecked == true) && (PCMS_PartialSelBox3.IsChecked == true)) { PCMS_TVFEnvLvl3_3ScrollBar.Value = PCMS_TVFEnvLvl3_1ScrollBar.Value; }
                    if ((PCMS_PartialSelBox1.IsChecked == true) && (PCMS_PartialSelBox4.IsChecked == true)) { PCMS_TVFEnvLvl3_4ScrollBar.Value = PCMS_TVFEnvLvl3_1ScrollBar.Value; }
                }
            }
        }

        /// <summary>
        /// Partial 2, level 3, index 1.
        /// </summary>
        private void PCMS_TVFEnvLvl3_2ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            PCMS_TVFEnvLvl3_2TextBlock.Text = ((int)PCMS_TVFEnvLvl3_2ScrollBar.Value).ToString();
            if (!ParaDataSetFlag)
            {
                // The store happens before the send and the redraw, so both see the new value.
                Sav_PCMS_TVF[Sav_StudioSetPara.SelectedPart, 1].TVFEnvLvl3 = (byte)PCMS_TVFEnvLvl3_2ScrollBar.Value;
                SendPCMSParaMIDIData("PCMS_TVFEnvLvl3", Sav_PCMS_TVF[Sav_StudioSetPara.SelectedPart, 1].TVFEnvLvl3, Sav_StudioSetPara.SelectedPart, 1);
                PCM_TVFEnvImageRendering(1);

                // With boxes 1, 2 and 4 checked and box 3 unchecked, moving this bar sets the
                // partial 1 and partial 4 bars, and partial 3 keeps its value.
                if (PartialSelectFlag == true)
                {
                    if ((PCMS_PartialSelBox2.IsChecked == true) && (PCMS_PartialSelBox1.IsChecked == true)) { PCMS_TVFEnvLvl3_1ScrollBar.Value = PCMS_TVFEnvLvl3_2ScrollBar.Value; }
                    if ((PCMS_PartialSelBox2.IsChecked == true) && (PCMS_PartialSelBox3.IsChecked == true)) { PCMS_TVFEnvLvl3_3ScrollBar.Value = PCMS_TVFEnvLvl3_2ScrollBar.Value; }
                    if ((PCMS_PartialSelBox2.IsChecked == true) && (PCMS_PartialSelBox4.IsChecked == true)) { PCMS_TVFEnvLvl3_4ScrollBar.Value = PCMS_TVFEnvLvl3_2ScrollBar.Value; }
                }
            }
        }

        /// <summary>
        /// Partial 3, level 3, index 2.
        /// </summary>
        private void PCMS_TVFEnvLvl3_3ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            PCMS_TVFEnvLvl3_3TextBlock.Text = ((int)PCMS_TVFEnvLvl3_3ScrollBar.Value).ToString();
            if (!ParaDataSetFlag)
            {
                // Index 2 selects the third partial's entry for the current part.
                Sav_PCMS_TVF[Sav_StudioSetPara.SelectedPart, 2].TVFEnvLvl3 = (byte)PCMS_TVFEnvLvl3_3ScrollBar.Value;
                SendPCMSParaMIDIData("PCMS_TVFEnvLvl3", Sav_PCMS_TVF[Sav_StudioSetPara.SelectedPart, 2].TVFEnvLvl3, Sav_StudioSetPara.SelectedPart, 2);
                PCM_TVFEnvImageRendering(2);

                // Skipped entirely when PartialSelectFlag is false, whatever the checkboxes show.
                if (PartialSelectFlag == true)
                {
                    if ((PCMS_PartialSelBox3.IsChecked == true) && (PCMS_PartialSelBox1.IsChecked == true)) { PCMS_TVFEnvLvl3_1ScrollBar.Value = PCMS_TVFEnvLvl3_3ScrollBar.Value; }
                    if ((PCMS_PartialSelBox3.IsChecked == true) && (PCMS_PartialSelBox2.IsChecked == true)) { PCMS_TVFEnvLvl3_2ScrollBar.Value = PCMS_TVFEnvLvl3_3ScrollBar.Value; }
                    if ((PCMS_PartialSelBox3.IsChecked == true) && (PCMS_PartialSelBox4.IsChecked == true)) { PCMS_TVFEnvLvl3_4ScrollBar.Value = PCMS_TVFEnvLvl3_3ScrollBar.Value; }
                }
            }
        }

        /// <summary>
        /// Partial 4, level 3, index 3.
        /// </summary>
        private void PCMS_TVFEnvLvl3_4ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            PCMS_TVFEnvLvl3_4TextBlock.Text = ((int)PCMS_TVFEnvLvl3_4ScrollBar.Value).ToString();
            if (!ParaDataSetFlag)
            {
                // The value from the bar is truncated to a byte before storing, as in the other
                // handlers.
                Sav_PCMS_TVF[Sav_StudioSetPara.SelectedPart, 3].TVFEnvLvl3 = (byte)PCMS_TVFEnvLvl3_4ScrollBar.Value;
                SendPCMSParaMIDIData("PCMS_TVFEnvLvl3", Sav_PCMS_TVF[Sav_StudioSetPara.SelectedPart, 3].TVFEnvLvl3, Sav_StudioSetPara.SelectedPart, 3);
                PCM_TVFEnvImageRendering(3);

                // The copy targets are partials 1, 2 and 3. Each target's own handler then checks
                // its pairs again, but the value it would copy back is already in place, so
                // nothing further fires.
                if (PartialSelectFlag == true)
                {
                    if ((PCMS_PartialSelBox4.IsChecked == true) && (PCMS_PartialSelBox1.IsChecked == true)) { PCMS_TVFEnvLvl3_1ScrollBar.Value = PCMS_TVFEnvLvl3_4ScrollBar.Value; }
                    if ((PCMS_PartialSelBox4.IsChecked == true) && (PCMS_PartialSelBox2.IsChecked == true)) { PCMS_TVFEnvLvl3_2ScrollBar.Value = PCMS_TVFEnvLvl3_4ScrollBar.Value; }
                    if ((PCMS_PartialSelBox4.IsChecked == true) && (PCMS_PartialSelBox3.IsChecked == true)) { PCMS_TVFEnvLvl3_3ScrollBar.Value = PCMS_TVFEnvLvl3_4ScrollBar.Value; }
                }
            }
        }

        /// <summary>
        /// Partial 1, level 4, index 0. It writes TVFEnvLvl4 and sends under the "PCMS_TVFEnvLvl4"
        /// name, with otherwise the same flow as the level 2 and level 3 handlers.
        /// </summary>
        private void PCMS_TVFEnvLvl4_1ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            PCMS_TVFEnvLvl4_1TextBlock.Text = ((int)PCMS_TVFEnvLvl4_1ScrollBar.Value).ToString();
            if (!ParaDataSetFlag)
            {
                // This is the level 4 field of partial 1 for the selected part.
                Sav_PCMS_TVF[Sav_StudioSetPara.SelectedPart, 0].TVFEnvLvl4 = (byte)PCMS_TVFEnvLvl4_1ScrollBar.Value;
                SendPCMSParaMIDIData("PCMS_TVFEnvLvl4", Sav_PCMS_TVF[Sav_StudioSetPara.SelectedPart, 0].TVFEnvLvl4, Sav_StudioSetPara.SelectedPart, 0);
                PCM_TVFEnvImageRendering(0);

                // Box 1 must be checked for any copy from this bar to happen.
                if (PartialSelectFlag == true)
                {
                    if ((PCMS_PartialSelBox1.IsChecked == true) && (PCMS_PartialSelBox2.IsChecked == true)) { PCMS_TVFEnvLvl4_2ScrollBar.Value = PCMS_TVFEnvLvl4_1ScrollBar.Value; }
                    if ((PCMS_PartialSelBox1.IsChecked == true) && (PCMS_PartialSelBox3.IsChecked == true)) { PCMS_TVFEnvLvl4_3ScrollBar.Value = PCMS_TVFEnvLvl4_1ScrollBar.Value; }
                    if ((PCMS_PartialSelBox1.IsChecked == true) && (PCMS_PartialSelBox4.IsChecked == true)) { PCMS_TVFEnvLvl4_4ScrollBar.Value = PCMS_TVFEnvLvl4_1ScrollBar.Value; }
                }
            }
        }

        /// <summary>
        /// Partial 2, level 4, index 1.
        /// </summary>
        private void PCMS_TVFEnvLvl4_2ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            PCMS_TVFEnvLvl4_2TextBlock.Text = ((int)PCMS_TVFEnvLvl4_2ScrollBar.Value).ToString();
            if (!ParaDataSetFlag)
            {
                // The index 1 entry of the selected part receives the truncated value.
                Sav_PCMS_TVF[Sav_StudioSetPara.SelectedPart, 1].TVFEnvLvl4 = (byte)PCMS_TVFEnvLvl4_2ScrollBar.Value;
                SendPCMSParaMIDIData("PCMS_TVFEnvLvl4", Sav_PCMS_TVF[Sav_StudioSetPara.SelectedPart, 1].TVFEnvLvl4, Sav_StudioSetPara.SelectedPart, 1);
                PCM_TVFEnvImageRendering(1);

                // With box 2 checked and boxes 1, 3 and 4 checked too, all three other level 4
                // bars take this bar's value.
                if (PartialSelectFlag == true)
                {
                    if ((PCMS_PartialSelBox2.IsChecked == true) && (PCMS_PartialSelBox1.IsChecked == true)) { PCMS_TVFEnvLvl4_1ScrollBar.Value = PCMS_TVFEnvLvl4_2ScrollBar.Value; }
                    if ((PCMS_PartialSelBox2.IsChecked == true) && (PCMS_PartialSelBox3.IsChecked == true)) { PCMS_TVFEnvLvl4_3ScrollBar.Value = PCMS_TVFEnvLvl4_2ScrollBar.Value; }
                    if ((PCMS_PartialSelBox2.IsChecked == true) && (PCMS_PartialSelBox4.IsChecked == true)) { PCMS_TVFEnvLvl4_4ScrollBar.Value = PCMS_TVFEnvLvl4_2ScrollBar.Value; }
                }
            }
        }

        /// <summary>
        /// Partial 3, level 4, index 2.
        /// </summary>
        private void PCMS_TVFEnvLvl4_3ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            PCMS_TVFEnvLvl4_3TextBlock.Text = ((int)PCMS_TVFEnvLvl4_3ScrollBar.Value).ToString();
            if (!ParaDataSetFlag)
            {
                // The store, send and redraw all use index 2, so they refer to the same partial.
                Sav_PCMS_TVF[Sav_StudioSetPara.SelectedPart, 2].TVFEnvLvl4 = (byte)PCMS_TVFEnvLvl4_3ScrollBar.Value;
                SendPCMSParaMIDIData("PCMS_TVFEnvLvl4", Sav_PCMS_TVF[Sav_StudioSetPara.SelectedPart, 2].TVFEnvLvl4, Sav_StudioSetPara.SelectedPart, 2);
                PCM_TVFEnvImageRendering(2);

                // The targets are partials 1, 2 and 4. The target bars clamp the copied value to
                // their own Minimum and Maximum.
                if (PartialSelectFlag == true)
                {
                    if ((PCMS_PartialSelBox3.IsChecked == true) && (PCMS_PartialSelBox1.IsChecked == true)) { PCMS_TVFEnvLvl4_1ScrollBar.Value = PCMS_TVFEnvLvl4_3ScrollBar.Value; }
                    if ((PCMS_PartialSelBox3.IsChecked == true) && (PCMS_PartialSelBox2.IsChecked == true)) { PCMS_TVFEnvLvl4_2ScrollBar.Value = PCMS_TVFEnvLvl4_3ScrollBar.Value; }
                    if ((PCMS_PartialSelBox3.IsChecked == true) && (PCMS_PartialSelBox4.IsChecked == true)) { PCMS_TVFEnvLvl4_4ScrollBar.Value = PCMS_TVFEnvLvl4_3ScrollBar.Value; }
                }
            }
        }

        /// <summary>
        /// Partial 4, level 4, index 3.
        /// </summary>
        private void PCMS_TVFEnvLvl4_4ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            PCMS_TVFEnvLvl4_4TextBlock.Text = ((int)PCMS_TVFEnvLvl4_4ScrollBar.Value).ToString();
            if (!ParaDataSetFlag)
            {
                // The level 4 field of the fourth partial for the selected part.
                Sav_PCMS_TVF[Sav_StudioSetPara.SelectedPart, 3].TVFEnvLvl4 = (byte)PCMS_TVFEnvLvl4_4ScrollBar.Value;
                SendPCMSParaMIDIData("PCMS_TVFEnvLvl4", Sav_PCMS_TVF[Sav_StudioSetPara.SelectedPart, 3].TVFEnvLvl4, Sav_StudioSetPara.SelectedPart, 3);
                PCM_TVFEnvImageRendering(3);

                // The guards require box 4 plus the target's box. With box 4 unchecked, this bar
                // is edited alone.
                if (PartialSelectFlag == true)
                {
                    if ((PCMS_PartialSelBox4.IsChecked == true) && (PCMS_PartialSelBox1.IsChecked == true)) { PCMS_TVFEnvLvl4_1ScrollBar.Value = PCMS_TVFEnvLvl4_4ScrollBar.Value; }
                    if ((PCMS_PartialSelBox4.IsChecked == true) && (PCMS_PartialSelBox2.IsChecked == true)) { PCMS_TVFEnvLvl4_2ScrollBar.Value = PCMS_TVFEnvLvl4_4ScrollBar.Value; }
                    if ((PCMS_PartialSelBox4.IsChecked == true) && (PCMS_PartialSelBox3.IsChecked == true)) { PCMS_TVFEnvLvl4_3ScrollBar.Value = PCMS_TVFEnvLvl4_4ScrollBar.Value; }
                }
            }
        }

        /// <summary>
        /// Moving the pointer over a combo box gives it keyboard focus, so keyboard input goes to
        /// that box without a click first. The bool result of Focus is ignored, so a box that
        /// cannot take focus simply keeps the old focus.
        /// </summary>
        private void PCMS_LvlVCurve1ComboBox_MouseEnter(object sender, MouseEventArgs e) { PCMS_LvlVCurve1ComboBox.Focus(); }
        private void PCMS_LvlVCurve2ComboBox_MouseEnter(object sender, MouseEventArgs e) { PCMS_LvlVCurve2ComboBox.Focus(); }
        private void PCMS_LvlVCurve3ComboBox_MouseEnter(object sender, MouseEventArgs e) { PCMS_LvlVCurve3ComboBox.Focus(); }
        private void PCMS_LvlVCurve4ComboBox_MouseEnter(object sender, MouseEventArgs e) { PCMS_LvlVCurve4ComboBox.Focus(); }

        /// <summary>
        /// The same focus-on-hover handling, applied to the bias combo boxes of partials 1 to 4.
        /// </summary>
        private void PCMS_BiasLvl1ComboBox_MouseEnter(object sender, MouseEventArgs e) { PCMS_BiasLvl1ComboBox.Focus(); }
        private void PCMS_BiasLvl2ComboBox_MouseEnter(object sender, MouseEventArgs e) { PCMS_BiasLvl2ComboBox.Focus(); }
        private void PCMS_BiasLvl3ComboBox_MouseEnter(object sender, MouseEventArgs e) { PCMS_BiasLvl3ComboBox.Focus(); }
        private void PCMS_BiasLvl4ComboBox_MouseEnter(object sender, MouseEventArgs e) { PCMS_BiasLvl4ComboBox.Focus(); }
        private void PCMS_BiasPosition1ComboBox_MouseEnter(object sender, MouseEventArgs e) { PCMS_BiasPosition1ComboBox.Focus(); }
        private void PCMS_BiasPosition2ComboBox_MouseEnter(object sender, MouseEventArgs e) { PCMS_BiasPosition2ComboBox.Focus(); }
        private void PCMS_BiasPosition3ComboBox_MouseEnter(object sender, MouseEventArgs e) { PCMS_BiasPosition3ComboBox.Focus(); }
        private void PCMS_BiasPosition4ComboBox_MouseEnter(object sender, MouseEventArgs e) { PCMS_BiasPosition4ComboBox.Focus(); }
        private void PCMS_BiasDirection1ComboBox_MouseEnter(object sender, MouseEventArgs e) { PCMS_BiasDirection1ComboBox.Focus(); }
        private void PCMS_BiasDirection2ComboBox_MouseEnter(object sender, MouseEventArgs e) { PCMS_BiasDirection2ComboBox.Focus(); }
        private void PCMS_BiasDirection3ComboBox_MouseEnter(object sender, MouseEventArgs e) { PCMS_BiasDirection3ComboBox.Focus(); }
        private void PCMS_BiasDirection4ComboBox_MouseEnter(object sender, MouseEventArgs e) { PCMS_BiasDirection4ComboBox.Focus(); }

        /// <summary>
        /// Focus-on-hover for the pan combo boxes of the four partials.
        /// </summary>
        private void PCMS_PanKF1ComboBox_MouseEnter(object sender, MouseEventArgs e) { PCMS_PanKF1ComboBox.Focus(); }
        private void PCMS_PanKF2ComboBox_MouseEnter(object sender, MouseEventArgs e) { PCMS_PanKF2ComboBox.Focus(); }
        private void PCMS_PanKF3ComboBox_MouseEnter(object sender, MouseEventArgs e) { PCMS_PanKF3ComboBox.Focus(); }
        private void PCMS_PanKF4ComboBox_MouseEnter(object sender, MouseEventArgs e) { PCMS_PanKF4ComboBox.Focus(); }

        /// <summary>
        /// Focus-on-hover for the amplitude envelope time combo boxes of the four partials.
        /// </summary>
        private void PCMS_TVAEnvTimeKF1ComboBox_MouseEnter(object sender, MouseEventArgs e) { PCMS_TVAEnvTimeKF1ComboBox.Focus(); }
        private void PCMS_TVAEnvTimeKF2ComboBox_MouseEnter(object sender, MouseEventArgs e) { PCMS_TVAEnvTimeKF2ComboBox.Focus(); }
        private void PCMS_TVAEnvTimeKF3ComboBox_MouseEnter(object sender, MouseEventArgs e) { PCMS_TVAEnvTimeKF3ComboBox.Focus(); }
        private void PCMS_TVAEnvTimeKF4ComboBox_MouseEnter(object sender, MouseEventArgs e) { PCMS_TVAEnvTimeKF4ComboBox.Focus(); }

        /// <summary>
        /// One wheel notch reports Delta as 120 or -120, and integer division turns that into a
        /// step of 1. The subtraction makes a forward roll (positive Delta) lower Value by 1, while
        /// a backward roll of two notches (-240) raises it by 2. Any Delta below 120 in size gives
        /// 0 and leaves Value unchanged. WPF coerces Value into the bar's Minimum..Maximum range,
        /// so stepping past an end stops there.
        /// </summary>
        private void PCMS_PartialLvl1ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e) { PCMS_PartialLvl1ScrollBar.Value -= e.Delta / 120; }
        private void PCMS_PartialLvl2ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e) { PCMS_PartialLvl2ScrollBar.Value -= e.Delta / 120; }
        private void PCMS_PartialLvl3ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e) { PCMS_PartialLvl3ScrollBar.Value -= e.Delta / 120; }
        private void PCMS_PartialLvl4ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e) { PCMS_PartialLvl4ScrollBar.Value -= e.Delta / 120; }

        /// <summary>
        /// The same wheel stepping, applied to the velocity sensitivity and pan-related bars.
        /// Changing Value raises the bar's ValueChanged event, so a wheel step follows the same
        /// path as a drag for whatever handler is wired to that event.
        /// </summary>
        private void PCMS_LvlVSens1ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e) { PCMS_LvlVSens1ScrollBar.Value -= e.Delta / 120; }
        private void PCMS_LvlVSens2ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e) { PCMS_LvlVSens2ScrollBar.Value -= e.Delta / 120; }
        private void PCMS_LvlVSens3ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e) { PCMS_LvlVSens3ScrollBar.Value -= e.Delta / 120; }
        private void PCMS_LvlVSens4ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e) { PCMS_LvlVSens4ScrollBar.Value -= e.Delta / 120; }
        private void PCMS_PartialPan1ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e) { PCMS_PartialPan1ScrollBar.Value -= e.Delta / 120; }
        private void PCMS_PartialPan2ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e) { PCMS_PartialPan2ScrollBar.Value -= e.Delta / 120; }
        private void PCMS_PartialPan3ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e) { PCMS_PartialPan3ScrollBar.Value -= e.Delta / 120; }
        private void PCMS_PartialPan4ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e) { PCMS_PartialPan4ScrollBar.Value -= e.Delta / 120; }
        private void PCMS_RandomPanDepth1ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e) { PCMS_RandomPanDepth1ScrollBar.Value -= e.Delta / 120; }
        private void PCMS_RandomPanDepth2ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e) { PCMS_RandomPanDepth2ScrollBar.Value -= e.Delta / 120; }
        private void PCMS_RandomPanDepth3ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e) { PCMS_RandomPanDepth3ScrollBar.Value -= e.Delta / 120; }
        private void PCMS_RandomPanDepth4ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e) { PCMS_RandomPanDepth4ScrollBar.Value -= e.Delta / 120; }
        private void PCMS_AlternatePanDepth1ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e) { PCMS_AlternatePanDepth1ScrollBar.Value -= e.Delta / 120; }
        private void PCMS_AlternatePanDepth2ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e) { PCMS_AlternatePanDepth2ScrollBar.Value -= e.Delta / 120; }
        private void PCMS_AlternatePanDepth3ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e) { PCMS_AlternatePanDepth3ScrollBar.Value -= e.Delta / 120; }
        private void PCMS_AlternatePanDepth4ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e) { PCMS_AlternatePanDepth4ScrollBar.Value -= e.Delta / 120; }

        /// <summary>
        /// The same wheel stepping for the amplitude envelope velocity sensitivity bars, one step
        /// per notch and clamped to each bar's range.
        /// </summary>
        private void PCMS_TVAEnvT1VSens1ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e) { PCMS_TVAEnvT1VSens1ScrollBar.Value -= e.Delta / 120; }
        private void PCMS_TVAEnvT1VSens2ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e) { PCMS_TVAEnvT1VSens2ScrollBar.Value -= e.Delta / 120; }
        private void PCMS_TVAEnvT1VSens3ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e) { PCMS_TVAEnvT1VSens3ScrollBar.Value -= e.Delta / 120; }
        private void PCMS_TVAEnvT1VSens4ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e) { PCMS_TVAEnvT1VSens4ScrollBar.Value -= e.Delta / 120; }
        private void PCMS_TVAEnvT4VSens1ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e) { PCMS_TVAEnvT4VSens1ScrollBar.Value -= e.Delta / 120; }
        private void PCMS_TVAEnvT4VSens2ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e) { PCMS_TVAEnvT4VSens2ScrollBar.Value -= e.Delta / 120; }
        private void PCMS_TVAEnvT4VSens3ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e) { PCMS_TVAEnvT4VSens3ScrollBar.Value -= e.Delta / 120; }
        private void PCMS_TVAEnvT4VSens4ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e) { PCMS_TVAEnvT4VSens4ScrollBar.Value -= e.Delta / 120; }
        /// <summary>
        /// Wheel stepping for the amplitude envelope time bar of partial 1, using the same Delta /
        /// 120 step and sign as the handlers above.
        /// </summary>
        private void PCMS_TVAEnvTime1_1ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e) { PCMS_TVAEnvTime1_1ScrollBar.Value -= e.Delta / 120; }

    }
}
