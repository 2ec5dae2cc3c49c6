/*
 * These handlers edit the PCM synth tone's per-partial TVA envelope level 3 and LFO waveform and
 * rate. Each edit is stored in the Sav_ arrays for the part in Sav_StudioSetPara.SelectedPart,
 * sent with SendPCMSParaMIDIData or SendPCMSLFOParaMIDIData, and copied to the other partials
 * whose select boxes are checked. Each copy works by setting the other control's Value or
 * SelectedIndex, which raises that control's own change handler, so it is stored and sent too.
 * Mouse-enter handlers give combo boxes focus, and wheel handlers step scroll bars. Radio buttons
 * switch the current LFO and reload the controls with PCMS_LFODataSet while the linking and
 * sending flags are off.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.ComponentModel;
using System.Windows.Threading;
using Microsoft.Win32;

namespace Integra_7Editor
{
    public partial class MainWindow : Window
    {

        // Patch Editor Tab 1 
        // PCM Synth Tone Editor ---------------------------------------------------
        // TVA Tab=2
        // ---------------------------------------------------
        private void PCMS_TVAEnvLvl3_2ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // The label always shows the whole-number part of the scroll bar, because the cast
            // drops the fraction (63.7 shows as "63"). It is refreshed even when ParaDataSetFlag
            // is set.
            PCMS_TVAEnvLvl3_2TextBlock.Text = ((int)PCMS_TVAEnvLvl3_2ScrollBar.Value).ToString("");
            // When ParaDataSetFlag is true, the handler only updates the label. Nothing is stored,
            // sent, redrawn or copied to other partials.
            if (ParaDataSetFlag == false)
            {

                // Control suffix _2 maps to partial index 1, so suffixes 1 to 4 use indices 0 to
                // 3. The value is stored as a byte in the selected part's TVA entry before it is
                // sent, so the send call reads the stored value.
                Sav_PCMS_TVA[Sav_StudioSetPara.SelectedPart, 1].TVAEnvLvl3 = (byte)PCMS_TVAEnvLvl3_2ScrollBar.Value;

                // Data send -

                SendPCMSParaMIDIData("PCMS_TVAEnvLvl3", Sav_PCMS_TVA[Sav_StudioSetPara.SelectedPart, 1].TVAEnvLvl3, Sav_StudioSetPara.SelectedPart, 1);

                // Rendering
                PCM_TVAEnvImageRendering(1);

                // partial set function.
                if (PartialSelectFlag == true)
                {
                    // Copying to other partials happens only when PartialSelectFlag is true and
                    // this partial's own box is checked. Each checked target scroll bar is then
                    // set to this value. That raises the target's ValueChanged, which stores,
                    // sends and redraws for that partial. The target's handler then tries to copy
                    // the value back, but the value is already equal. A WPF dependency property
                    // raises no change for an equal value, so the chain stops after one pass.
                    if (PCMS_PartialSelBox2.IsChecked == true)
                    {
                        if (PCMS_PartialSelBox1.IsChecked == true)
                        {
                            // Example: boxes 1 and 2 are checked and this bar moves to 80. Bar 1
                            // is set to 80, and its handler stores and sends 80 for partial index
                            // 0.
                            PCMS_TVAEnvLvl3_1ScrollBar.Value = PCMS_TVAEnvLvl3_2ScrollBar.Value;
                        }

                        // Each target has its own check, so any mix of checked partials receives
                        // the value. An unchecked partial keeps its old level.
                        if (PCMS_PartialSelBox3.IsChecked == true)
                        {
                            PCMS_TVAEnvLvl3_3ScrollBar.Value = PCMS_TVAEnvLvl3_2ScrollBar.Value;
                        }

                        if (PCMS_PartialSelBox4.IsChecked == true)
                        {
                            PCMS_TVAEnvLvl3_4ScrollBar.Value = PCMS_TVAEnvLvl3_2ScrollBar.Value;
                        }
                    }
                }


            }
        }

        /// <summary>
        /// This is the same handler for the third partial. It writes index 2 and copies only when
        /// box 3 is checked.
        /// </summary>
        private void PCMS_TVAEnvLvl3_3ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            PCMS_TVAEnvLvl3_3TextBlock.Text = ((int)PCMS_TVAEnvLvl3_3ScrollBar.Value).ToString("");
            if (ParaDataSetFlag == false)
            {

                // Partial index 2 here matches control suffix _3, and the index passed to
                // SendPCMSParaMIDIData and PCM_TVAEnvImageRendering is also 2.
                Sav_PCMS_TVA[Sav_StudioSetPara.SelectedPart, 2].TVAEnvLvl3 = (byte)PCMS_TVAEnvLvl3_3ScrollBar.Value;

                // Data send -
                SendPCMSParaMIDIData("PCMS_TVAEnvLvl3", Sav_PCMS_TVA[Sav_StudioSetPara.SelectedPart, 2].TVAEnvLvl3, Sav_StudioSetPara.SelectedPart, 2);

                // Rendering
                PCM_TVAEnvImageRendering(2);

                // partial set function.
                if (PartialSelectFlag == true)
                {
                    // This gate tests box 3, the box for this partial, not the box of a target. A
                    // target that is checked while box 3 is unchecked still receives nothing.
                    if (PCMS_PartialSelBox3.IsChecked == true)
                    {
                        if (PCMS_PartialSelBox1.IsChecked == true)
                        {
                            PCMS_TVAEnvLvl3_1ScrollBar.Value = PCMS_TVAEnvLvl3_3ScrollBar.Value;
                        }

                        if (PCMS_PartialSelBox2.IsChecked == true)
                        {
                            PCMS_TVAEnvLvl3_2ScrollBar.Value = PCMS_TVAEnvLvl3_3ScrollBar.Value;
                        }

                        if (PCMS_PartialSelBox4.IsChecked == true)
                        {
                            PCMS_TVAEnvLvl3_4ScrollBar.Value = PCMS_TVAEnvLvl3_3ScrollBar.Value;
                        }
                    }
                }


            }
        }

        /// <summary>
        /// This is the same handler for the fourth partial, at index 3. Its copy step is gated on
        /// box 4.
        /// </summary>
        private void PCMS_TVAEnvLvl3_4ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            PCMS_TVAEnvLvl3_4TextBlock.Text = ((int)PCMS_TVAEnvLvl3_4ScrollBar.Value).ToString("");
            if (ParaDataSetFlag == false)
            {

                // This stores at partial index 3 of the selected part. The next lines send and
                // redraw the same index.
                Sav_PCMS_TVA[Sav_StudioSetPara.SelectedPart, 3].TVAEnvLvl3 = (byte)PCMS_TVAEnvLvl3_4ScrollBar.Value;


                // Data send -
                SendPCMSParaMIDIData("PCMS_TVAEnvLvl3", Sav_PCMS_TVA[Sav_StudioSetPara.SelectedPart, 3].TVAEnvLvl3, Sav_StudioSetPara.SelectedPart, 3);

                // Rendering
                PCM_TVAEnvImageRendering(3);

                // partial set function.
                if (PartialSelectFlag == true)
                {
                    // With box 4 checked, partials 1 to 3 follow only if their own boxes are
                    // checked. Each copy raises that partial's handler, which stores and sends the
                    // value there.
                    if (PCMS_PartialSelBox4.IsChecked == true)
                    {
                        if (PCMS_PartialSelBox1.IsChecked == true)
                        {
                            PCMS_TVAEnvLvl3_1ScrollBar.Value = PCMS_TVAEnvLvl3_4ScrollBar.Value;
                        }

                        if (PCMS_PartialSelBox2.IsChecked == true)
                        {
                            PCMS_TVAEnvLvl3_2ScrollBar.Value = PCMS_TVAEnvLvl3_4ScrollBar.Value;
                        }

                        if (PCMS_PartialSelBox3.IsChecked == true)
                        {
                            PCMS_TVAEnvLvl3_3ScrollBar.Value = PCMS_TVAEnvLvl3_4ScrollBar.Value;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// This gives the combo box keyboard focus as soon as the pointer enters it. Keyboard input
        /// then goes to the box under the mouse without a click. The other mouse-enter handlers
        /// below do the same for their own boxes.
        /// </summary>
        private void PCMS_LFOWaveform1ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PCMS_LFOWaveform1ComboBox.Focus();
        }
        /// <summary>
        /// This does the same for the second partial's waveform box.
        /// </summary>
        private void PCMS_LFOWaveform2ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PCMS_LFOWaveform2ComboBox.Focus();
        }
        private void PCMS_LFOWaveform3ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PCMS_LFOWaveform3ComboBox.Focus();
        }
        private void PCMS_LFOWaveform4ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PCMS_LFOWaveform4ComboBox.Focus();
        }

        /// <summary>
        /// These are focus-on-hover handlers for the four LFO rate boxes, one per partial.
        /// </summary>
        private void PCMS_LFORate1ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PCMS_LFORate1ComboBox.Focus();
        }
        private void PCMS_LFORate2ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PCMS_LFORate2ComboBox.Focus();
        }
        private void PCMS_LFORate3ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PCMS_LFORate3ComboBox.Focus();
        }
        private void PCMS_LFORate4ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PCMS_LFORate4ComboBox.Focus();
        }

        /// <summary>
        /// These are focus-on-hover handlers for the four LFO offset boxes.
        /// </summary>
        private void PCMS_LFOOffset1ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PCMS_LFOOffset1ComboBox.Focus();
        }
        private void PCMS_LFOOffset2ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PCMS_LFOOffset2ComboBox.Focus();
        }
        private void PCMS_LFOOffset3ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PCMS_LFOOffset3ComboBox.Focus();
        }
        private void PCMS_LFOOffset4ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PCMS_LFOOffset4ComboBox.Focus();
        }


        /// <summary>
        /// These are focus-on-hover handlers for the four LFO delay time key follow boxes.
        /// </summary>
        private void PCMS_LFODelayTimeKF1ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PCMS_LFODelayTimeKF1ComboBox.Focus();
        }
        private void PCMS_LFODelayTimeKF2ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PCMS_LFODelayTimeKF2ComboBox.Focus();
        }
        private void PCMS_LFODelayTimeKF3ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PCMS_LFODelayTimeKF3ComboBox.Focus();
        }
        private void PCMS_LFODelayTimeKF4ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PCMS_LFODelayTimeKF4ComboBox.Focus();
        }

        /// <summary>
        /// These are focus-on-hover handlers for the four LFO fade mode boxes.
        /// </summary>
        private void PCMS_LFOFadeMode1ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PCMS_LFOFadeMode1ComboBox.Focus();
        }
        private void PCMS_LFOFadeMode2ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PCMS_LFOFadeMode2ComboBox.Focus();
        }
        private void PCMS_LFOFadeMode3ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PCMS_LFOFadeMode3ComboBox.Focus();

        }
        private void PCMS_LFOFadeMode4ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PCMS_LFOFadeMode4ComboBox.Focus();
        }



        // Mouse Scroll Event

        private void PCMS_LFORateDetune1ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            // e.Delta is an int, so e.Delta / 120 is integer division. One standard notch forward
            // (+120) lowers the value by 1, and a notch back (-120) raises it by 1. A fast scroll
            // of +240 steps by 2. A fine delta below 120, such as +60, gives 0 and changes
            // nothing. ScrollBar clamps Value to its Minimum and Maximum. Setting Value raises the
            // bar's ValueChanged handler, so a wheel step is handled like a drag.
            PCMS_LFORateDetune1ScrollBar.Value = PCMS_LFORateDetune1ScrollBar.Value - e.Delta / 120;
        }
        private void PCMS_LFORateDetune2ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            // This uses the same wheel stepping for the second partial's rate detune bar: one
            // notch changes the value by one, and the direction is reversed from the delta's sign.
            PCMS_LFORateDetune2ScrollBar.Value = PCMS_LFORateDetune2ScrollBar.Value - e.Delta / 120;
        }
        private void PCMS_LFORateDetune3ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_LFORateDetune3ScrollBar.Value = PCMS_LFORateDetune3ScrollBar.Value - e.Delta / 120;
        }
        private void PCMS_LFORateDetune4ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_LFORateDetune4ScrollBar.Value = PCMS_LFORateDetune4ScrollBar.Value - e.Delta / 120;
        }

        /// <summary>
        /// These are the wheel handlers for the four LFO delay time bars. They use the same
        /// integer-division step of one unit per 120 delta.
        /// </summary>
        private void PCMS_LFODelayTime1ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_LFODelayTime1ScrollBar.Value = PCMS_LFODelayTime1ScrollBar.Value - e.Delta / 120;
        }
        private void PCMS_LFODelayTime2ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_LFODelayTime2ScrollBar.Value = PCMS_LFODelayTime2ScrollBar.Value - e.Delta / 120;
        }
        private void PCMS_LFODelayTime3ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_LFODelayTime3ScrollBar.Value = PCMS_LFODelayTime3ScrollBar.Value - e.Delta / 120;
        }
        private void PCMS_LFODelayTime4ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_LFODelayTime4ScrollBar.Value = PCMS_LFODelayTime4ScrollBar.Value - e.Delta / 120;
        }

        /// <summary>
        /// These are the wheel handlers for the four LFO fade time bars. A forward notch lowers the
        /// value, as with the bars above.
        /// </summary>
        private void PCMS_LFOFadeTime1ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_LFOFadeTime1ScrollBar.Value = PCMS_LFOFadeTime1ScrollBar.Value - e.Delta / 120;
        }
        private void PCMS_LFOFadeTime2ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_LFOFadeTime2ScrollBar.Value = PCMS_LFOFadeTime2ScrollBar.Value - e.Delta / 120;
        }
        private void PCMS_LFOFadeTime3ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_LFOFadeTime3ScrollBar.Value = PCMS_LFOFadeTime3ScrollBar.Value - e.Delta / 120;
        }
        private void PCMS_LFOFadeTime4ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_LFOFadeTime4ScrollBar.Value = PCMS_LFOFadeTime4ScrollBar.Value - e.Delta / 120;
        }



        // PCMS LFO

        private void PCMS_LFOPitchDepth1ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            // These are the wheel handlers for the four LFO pitch depth bars. A delta of -360
            // raises the value by 3, up to the bar's Maximum.
            PCMS_LFOPitchDepth1ScrollBar.Value = PCMS_LFOPitchDepth1ScrollBar.Value - e.Delta / 120;
        }
        private void PCMS_LFOPitchDepth2ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_LFOPitchDepth2ScrollBar.Value = PCMS_LFOPitchDepth2ScrollBar.Value - e.Delta / 120;
        }
        private void PCMS_LFOPitchDepth3ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_LFOPitchDepth3ScrollBar.Value = PCMS_LFOPitchDepth3ScrollBar.Value - e.Delta / 120;
        }
        private void PCMS_LFOPitchDepth4ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_LFOPitchDepth4ScrollBar.Value = PCMS_LFOPitchDepth4ScrollBar.Value - e.Delta / 120;
        }

        /// <summary>
        /// These are the wheel handlers for the four LFO TVF depth bars, with the same
        /// one-step-per-notch rule.
        /// </summary>
        private void PCMS_LFOTVFDepth1ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_LFOTVFDepth1ScrollBar.Value = PCMS_LFOTVFDepth1ScrollBar.Value - e.Delta / 120;
        }
        private void PCMS_LFOTVFDepth2ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_LFOTVFDepth2ScrollBar.Value = PCMS_LFOTVFDepth2ScrollBar.Value - e.Delta / 120;
        }
        private void PCMS_LFOTVFDepth3ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_LFOTVFDepth3ScrollBar.Value = PCMS_LFOTVFDepth3ScrollBar.Value - e.Delta / 120;
        }
        private void PCMS_LFOTVFDepth4ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_LFOTVFDepth4ScrollBar.Value = PCMS_LFOTVFDepth4ScrollBar.Value - e.Delta / 120;
        }

        /// <summary>
        /// These are the wheel handlers for the four LFO TVA depth bars, with the same
        /// one-step-per-notch rule.
        /// </summary>
        private void PCMS_LFOTVADepth1ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_LFOTVADepth1ScrollBar.Value = PCMS_LFOTVADepth1ScrollBar.Value - e.Delta / 120;
        }
        private void PCMS_LFOTVADepth2ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_LFOTVADepth2ScrollBar.Value = PCMS_LFOTVADepth2ScrollBar.Value - e.Delta / 120;
        }
        private void PCMS_LFOTVADepth3ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_LFOTVADepth3ScrollBar.Value = PCMS_LFOTVADepth3ScrollBar.Value - e.Delta / 120;
        }
        private void PCMS_LFOTVADepth4ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_LFOTVADepth4ScrollBar.Value = PCMS_LFOTVADepth4ScrollBar.Value - e.Delta / 120;
        }

        /// <summary>
        /// These are the wheel handlers for the four LFO pan depth bars, the last wheel group. They
        /// use the same one-step-per-notch rule.
        /// </summary>
        private void PCMS_LFOPanDepth1ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_LFOPanDepth1ScrollBar.Value = PCMS_LFOPanDepth1ScrollBar.Value - e.Delta / 120;
        }
        private void PCMS_LFOPanDepth2ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_LFOPanDepth2ScrollBar.Value = PCMS_LFOPanDepth2ScrollBar.Value - e.Delta / 120;
        }
        private void PCMS_LFOPanDepth3ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_LFOPanDepth3ScrollBar.Value = PCMS_LFOPanDepth3ScrollBar.Value - e.Delta / 120;
        }
        private void PCMS_LFOPanDepth4ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_LFOPanDepth4ScrollBar.Value = PCMS_LFOPanDepth4ScrollBar.Value - e.Delta / 120;
        }


        /// <summary>
        /// LFO_Current is the third index into Sav_PCMS_LFO, so setting it to 0 makes every LFO
        /// handler below read and write the first LFO slot for the selected part.
        /// </summary>
        private void PCMS_LFO1RadioBtn_Checked(object sender, RoutedEventArgs e)
        {
            Sav_PCMS_Common[Sav_StudioSetPara.SelectedPart].LFO_Current = 0;
            PCMS_LFOGroupBox.Header = "LFO 1 Parameter";           
            // Both flags are cleared before the reload. The combo-box handlers test
            // PartialSelectFlag, so refilling one partial's controls does not copy its value onto
            // other partials. After the loop both flags are set to true, whatever they were
            // before.
            PartialSelectFlag = false;         
            MIDISendFlag = false;
            // s runs from 0 to 3, once per partial. It is passed as both the second and the fourth
            // argument of PCMS_LFODataSet, with the chosen LFO index between them.
            for (int s = 0; s < 4; s++)
            {
                PCMS_LFODataSet(Sav_StudioSetPara.SelectedPart, s, Sav_PCMS_Common[Sav_StudioSetPara.SelectedPart].LFO_Current, s);

            }
            MIDISendFlag = true;
            PartialSelectFlag = true;
        }

        /// <summary>
        /// This is the LFO 2 counterpart. LFO_Current = 1 points the handlers at the second slot of
        /// Sav_PCMS_LFO's third index, and the header text is changed to match.
        /// </summary>
        private void PCMS_LFO2RadioBtn_Checked(object sender, RoutedEventArgs e)
        {
            Sav_PCMS_Common[Sav_StudioSetPara.SelectedPart].LFO_Current = 1;
            PCMS_LFOGroupBox.Header = "LFO 2 Parameter";
            // The same order is kept as for LFO 1: clear both flags, reload all four partials,
            // then set both flags back on.
            PartialSelectFlag = false;                 
            MIDISendFlag = false;
            for (int s = 0; s < 4; s++)
            {
                PCMS_LFODataSet(Sav_StudioSetPara.SelectedPart, s, Sav_PCMS_Common[Sav_StudioSetPara.SelectedPart].LFO_Current, s);

            }
            MIDISendFlag = true;
            PartialSelectFlag = true;
        }


        // LFO 1
        private void PCMS_LFOWaveform1ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // This has no ParaDataSetFlag check, unlike the TVA handlers. The selection is stored
            // and sent on every change, including changes made by PCMS_LFODataSet or by copying
            // from another partial. The index goes into the current LFO slot. If SelectedIndex is
            // -1 (no item), the unchecked byte cast stores 255, while the send receives -1 as an
            // int.
            Sav_PCMS_LFO[Sav_StudioSetPara.SelectedPart, 0, Sav_PCMS_Common[Sav_StudioSetPara.SelectedPart].LFO_Current].Waveform = (byte)PCMS_LFOWaveform1ComboBox.SelectedIndex;
            //Data sending The selected number is sent.
            SendPCMSLFOParaMIDIData("PCMS_LFOWaveform", PCMS_LFOWaveform1ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart, 0, Sav_PCMS_Common[Sav_StudioSetPara.SelectedPart].LFO_Current);
            // ◆ Partial Setting and linkage function



            if (PartialSelectFlag == true)
            {
                // The source is partial 1. Copying requires PartialSelectFlag and box 1.
                if (PCMS_PartialSelBox1.IsChecked == true)
                {
                    if (PCMS_PartialSelBox2.IsChecked == true)
                    { 
                      // Setting SelectedIndex on a target raises its SelectionChanged only when
                      // the index actually changes. The target's handler stores and sends the
                      // value for its partial. Its copy back to this box finds an equal index, so
                      // the chain ends.
                      PCMS_LFOWaveform2ComboBox.SelectedIndex = PCMS_LFOWaveform1ComboBox.SelectedIndex; 
                    }
                    
                    if (PCMS_PartialSelBox3.IsChecked == true)
                    {
                        PCMS_LFOWaveform3ComboBox.SelectedIndex = PCMS_LFOWaveform1ComboBox.SelectedIndex;
                    }
                    
                    if (PCMS_PartialSelBox4.IsChecked == true)
                    {
                        PCMS_LFOWaveform4ComboBox.SelectedIndex = PCMS_LFOWaveform1ComboBox.SelectedIndex;
                    }

                }
            }

        }
        /// <summary>
        /// This is the waveform handler for the second partial, at index 1. Its structure is the
        /// same as partial 1's handler.
        /// </summary>
        private void PCMS_LFOWaveform2ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e) 
        {
            // This writes partial index 1 under the currently selected LFO. Switching the radio
            // button changes which slot this writes.
            Sav_PCMS_LFO[Sav_StudioSetPara.SelectedPart, 1, Sav_PCMS_Common[Sav_StudioSetPara.SelectedPart].LFO_Current].Waveform = (byte)PCMS_LFOWaveform2ComboBox.SelectedIndex;
            //Data sending The selected number is sent.
            SendPCMSLFOParaMIDIData("PCMS_LFOWaveform", PCMS_LFOWaveform2ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart, 1, Sav_PCMS_Common[Sav_StudioSetPara.SelectedPart].LFO_Current);
            // ◆ Partial Setting and linkage function



            if (PartialSelectFlag == true)
            {
                // This is gated on box 2, for the editing partial. Boxes 1, 3 and 4 each decide
                // separately whether their partial follows.
                if (PCMS_PartialSelBox2.IsChecked == true)
                {
                    if (PCMS_PartialSelBox1.IsChecked == true)
                    {
                        PCMS_LFOWaveform1ComboBox.SelectedIndex = PCMS_LFOWaveform2ComboBox.SelectedIndex;
                    }

                    if (PCMS_PartialSelBox3.IsChecked == true)
                    {
                        PCMS_LFOWaveform3ComboBox.SelectedIndex = PCMS_LFOWaveform2ComboBox.SelectedIndex;
                    }

                    if (PCMS_PartialSelBox4.IsChecked == true)
                    {
                        PCMS_LFOWaveform4ComboBox.SelectedIndex = PCMS_LFOWaveform2ComboBox.SelectedIndex;
                    }

                }
            }

        }
        /// <summary>
        /// This is the waveform handler for the third partial, at index 2.
        /// </summary>
        private void PCMS_LFOWaveform3ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // This stores for partial index 2 and the current LFO, then sends the raw
            // SelectedIndex rather than the stored byte.
            Sav_PCMS_LFO[Sav_StudioSetPara.SelectedPart, 2, Sav_PCMS_Common[Sav_StudioSetPara.SelectedPart].LFO_Current].Waveform = (byte)PCMS_LFOWaveform3ComboBox.SelectedIndex;
            //Data sending The selected number is sent.
            SendPCMSLFOParaMIDIData("PCMS_LFOWaveform", PCMS_LFOWaveform3ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart, 2, Sav_PCMS_Common[Sav_StudioSetPara.SelectedPart].LFO_Current);
            // ◆ Partial Setting and linkage function



            if (PartialSelectFlag == true)
            {
                // Example: boxes 1, 3 and 4 are checked and this box selects 2. Boxes 1 and 4 are
                // set to 2, and each one's handler stores and sends 2 for its own partial.
                if (PCMS_PartialSelBox3.IsChecked == true)
                {
                    if (PCMS_PartialSelBox1.IsChecked == true)
                    {
                        PCMS_LFOWaveform1ComboBox.SelectedIndex = PCMS_LFOWaveform3ComboBox.SelectedIndex;
                    }

                    if (PCMS_PartialSelBox2.IsChecked == true)
                    {
                        PCMS_LFOWaveform2ComboBox.SelectedIndex = PCMS_LFOWaveform3ComboBox.SelectedIndex;
                    }

                    if (PCMS_PartialSelBox4.IsChecked == true)
                    {
                        PCMS_LFOWaveform4ComboBox.SelectedIndex = PCMS_LFOWaveform3ComboBox.SelectedIndex;
                    }

                }
            }

        }
        /// <summary>
        /// This is the waveform handler for the fourth partial, at index 3.
        /// </summary>
        private void PCMS_LFOWaveform4ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e) 
        {
            // This stores for partial index 3, then sends under the name "PCMS_LFOWaveform"
            // together with the part, the partial and the LFO index.
            Sav_PCMS_LFO[Sav_StudioSetPara.SelectedPart, 3, Sav_PCMS_Common[Sav_StudioSetPara.SelectedPart].LFO_Current].Waveform = (byte)PCMS_LFOWaveform4ComboBox.SelectedIndex;
            //Data sending The selected number is sent.
            SendPCMSLFOParaMIDIData("PCMS_LFOWaveform", PCMS_LFOWaveform4ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart, 3, Sav_PCMS_Common[Sav_StudioSetPara.SelectedPart].LFO_Current);
            // ◆ Partial Setting and linkage function



            if (PartialSelectFlag == true)
            {
                // This is gated on box 4. Partials 1 to 3 receive the index only if they are
                // checked too.
                if (PCMS_PartialSelBox4.IsChecked == true)
                {
                    if (PCMS_PartialSelBox1.IsChecked == true)
                    {
                        PCMS_LFOWaveform1ComboBox.SelectedIndex = PCMS_LFOWaveform4ComboBox.SelectedIndex;
                    }

                    if (PCMS_PartialSelBox2.IsChecked == true)
                    {
                        PCMS_LFOWaveform2ComboBox.SelectedIndex = PCMS_LFOWaveform4ComboBox.SelectedIndex;
                    }

                    if (PCMS_PartialSelBox3.IsChecked == true)
                    {
                        PCMS_LFOWaveform3ComboBox.SelectedIndex = PCMS_LFOWaveform4ComboBox.SelectedIndex;
                    }

                }
            }


        }

        /// <summary>
        /// This is the rate handler for the first partial. It follows the same store, send and copy
        /// order as the waveform handlers, with the Rate field and the "PCMS_LFORate" name.
        /// </summary>
        private void PCMS_LFORate1ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Rate is stored as the selected list position cast to byte, in the current LFO slot
            // for partial index 0.
            Sav_PCMS_LFO[Sav_StudioSetPara.SelectedPart, 0, Sav_PCMS_Common[Sav_StudioSetPara.SelectedPart].LFO_Current].Rate = (byte)PCMS_LFORate1ComboBox.SelectedIndex;
            //Data sending The selected number is sent.
            SendPCMSLFOParaMIDIData("PCMS_LFORate", PCMS_LFORate1ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart, 0, Sav_PCMS_Common[Sav_StudioSetPara.SelectedPart].LFO_Current);
            // ◆ Partial Setting and linkage function



            if (PartialSelectFlag == true)
            {
                // Copying from partial 1 needs both PartialSelectFlag and box 1. During an LFO
                // switch the flag is false, so the reload does not spread values.
                if (PCMS_PartialSelBox1.IsChecked == true)
                {
                    if (PCMS_PartialSelBox2.IsChecked == true)
                    {
                       // This assignment raises Rate box 2's SelectionChanged if the index
                       // differs, which stores and sends the rate for partial index 1.
                       PCMS_LFORate2ComboBox.SelectedIndex = PCMS_LFORate1ComboBox.SelectedIndex;
                    }
                    if (PCMS_PartialSelBox3.IsChecked == true)
                    {
                        PCMS_LFORate3ComboBox.SelectedIndex = PCMS_LFORate1ComboBox.SelectedIndex;
                    }
                    
                    if (PCMS_PartialSelBox4.IsChecked == true)
                    {
                        PCMS_LFORate4ComboBox.SelectedIndex = PCMS_LFORate1ComboBox.SelectedIndex;
                    }
                   

                }
            }

        }
        /// <summary>
        /// This is the rate handler for the second partial, at index 1.
        /// </summary>
        private void PCMS_LFORate2ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // This writes Rate for partial index 1 and the current LFO. The send call passes the
            // same partial and LFO indices.
            Sav_PCMS_LFO[Sav_StudioSetPara.SelectedPart, 1, Sav_PCMS_Common[Sav_StudioSetPara.SelectedPart].LFO_Current].Rate = (byte)PCMS_LFORate2ComboBox.SelectedIndex;
            //Data sending The selected number is sent.
            SendPCMSLFOParaMIDIData("PCMS_LFORate", PCMS_LFORate2ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart, 1, Sav_PCMS_Common[Sav_StudioSetPara.SelectedPart].LFO_Current);
            // ◆ Partial Setting and linkage function



            if (PartialSelectFlag == true)
            {
                // This is gated on box 2. Boxes 1, 3 and 4 receive the rate index independently.
                if (PCMS_PartialSelBox2.IsChecked == true)
                {
                    if (PCMS_PartialSelBox1.IsChecked == true)
                    {
                        PCMS_LFORate1ComboBox.SelectedIndex = PCMS_LFORate2ComboBox.SelectedIndex;
                    }

                    if (PCMS_PartialSelBox3.IsChecked == true)
                    {
                        PCMS_LFORate3ComboBox.SelectedIndex = PCMS_LFORate2ComboBox.SelectedIndex;
                    }
                    if (PCMS_PartialSelBox4.IsChecked == true)
                    {
                        PCMS_LFORate4ComboBox.SelectedIndex = PCMS_LFORate2ComboBox.SelectedIndex;
                    }

                }
            }
        }
        /// <summary>
        /// This is the rate handler for the third partial, at index 2.
        /// </summary>
        private void PCMS_LFORate3ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e) 
        {
            // This stores the rate for partial index 2. Because nothing checks ParaDataSetFlag, a
            // value loaded into the box is also stored and sent.
            Sav_PCMS_LFO[Sav_StudioSetPara.SelectedPart, 2, Sav_PCMS_Common[Sav_StudioSetPara.SelectedPart].LFO_Current].Rate = (byte)PCMS_LFORate3ComboBox.SelectedIndex;
            //Data sending The selected number is sent.
            SendPCMSLFOParaMIDIData("PCMS_LFORate", PCMS_LFORate3ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart, 2, Sav_PCMS_Common[Sav_StudioSetPara.SelectedPart].LFO_Current);
            // ◆ Partial Setting and linkage function



            if (PartialSelectFlag == true)
            {
                // With box 3 checked, each other checked partial gets the same rate index. An
                // unchecked partial keeps its own rate.
                if (PCMS_PartialSelBox3.IsChecked == true)
                {
                    if (PCMS_PartialSelBox1.IsChecked == true)
                    {
                        PCMS_LFORate1ComboBox.SelectedIndex = PCMS_LFORate3ComboBox.SelectedIndex;
                    }
                    if (PCMS_PartialSelBox2.IsChecked == true)
                    {
                        PCMS_LFORate2ComboBox.SelectedIndex = PCMS_LFORate3ComboBox.SelectedIndex;
                    }
                    if (PCMS_PartialSelBox4.IsChecked == true)
                    {
                        PCMS_LFORate4ComboBox.SelectedIndex = PCMS_LFORate3ComboBox.SelectedIndex;
                    }

                }
            }
        }




    }
}
