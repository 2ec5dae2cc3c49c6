/*
 * Handles the scroll bars for the pitch envelope levels of the PCMS partials shown here: level 0
 * of partials 3 and 4, levels 1 and 2 of partials 1 to 4, and level 3 of partials 1 to 3. Each
 * handler shows the raw value minus 63 as a signed label. Unless ParaDataSetFlag is set, it then
 * stores the byte in Sav_PCMS_Pitch for the part in Sav_StudioSetPara.SelectedPart, sends it with
 * SendPCMSParaMIDIData and redraws that partial's envelope picture. When PartialSelectFlag is on
 * and the source partial's box is checked, the value is copied to the matching scroll bars of the
 * other checked partials, which runs their handlers in turn.
 */
using Microsoft.Win32;
using System;
using System.ComponentModel;
using System.Timers;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace Integra_7Editor
{
    // Integra-7 Sound Editor

    /// <summary>
    /// MainWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class MainWindow : Window, IDisposable

    {
        /// <summary>
        /// Level 0 of the third partial, which uses column 2 of Sav_PCMS_Pitch; columns 0 to 3
        /// stand for partials 1 to 4 throughout these handlers.
        /// </summary>
        private void PCMS_PitchEnvLvl0_3ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // Values above 63 get an explicit plus sign, so 70 shows "+7", while exactly 63 shows
            // "0" because the test is strictly greater.
            if (((int)PCMS_PitchEnvLvl0_3ScrollBar.Value) > 63)
            {
                PCMS_PitchEnvLvl0_3TextBlock.Text = "+" + (((int)PCMS_PitchEnvLvl0_3ScrollBar.Value) - 63).ToString();
            }
            else
            {
                // Values of 63 or less need no added sign: 50 - 63 gives -13, and int.ToString
                // already writes "-13".
                PCMS_PitchEnvLvl0_3TextBlock.Text = (((int)PCMS_PitchEnvLvl0_3ScrollBar.Value) - 63).ToString();
            }

            // While ParaDataSetFlag is true the handler stops after the label, leaving the stored
            // array, the device and the picture untouched.
            if (!ParaDataSetFlag)
            {
                // The double from the scroll bar is cast to int for the label but to byte here;
                // both casts drop any fraction, so 70.6 is stored as 70.
                Sav_PCMS_Pitch[(int)Sav_StudioSetPara.SelectedPart, 2].PitchEnvLvl0 = (byte)PCMS_PitchEnvLvl0_3ScrollBar.Value;
                // The array element is written first and then read back as the value to send, so
                // the device gets exactly the stored byte; the name string selects the parameter
                // and the last two arguments give the part and the partial column.
                SendPCMSParaMIDIData("PCMS_PitchEnvLvl0", Sav_PCMS_Pitch[(int)Sav_StudioSetPara.SelectedPart, 2].PitchEnvLvl0,
                Sav_StudioSetPara.SelectedPart, 2);

                // Runs after the store, so anything it reads from Sav_PCMS_Pitch for partial
                // column 2 already holds the new level.
                PCM_PitchEnvImageRendering(2);

                // Partial Select
                if (PartialSelectFlag)
                {
                    // Copying happens only when the partial being edited is itself among the
                    // checked ones; if box 3 is unchecked, a change here stays local even if other
                    // boxes are checked.
                    if (PCMS_PartialSelBox3.IsChecked == true)
                    {
                        if (PCMS_PartialSelBox1.IsChecked == true)
                        {
                            // Setting another scroll bar's Value raises that bar's own
                            // ValueChanged, so partial 1 is stored, sent and redrawn by its own
                            // handler. That handler copies the value back here, but the value is
                            // already equal, so WPF raises no further event and the chain ends.
                            PCMS_PitchEnvLvl0_1ScrollBar.Value = PCMS_PitchEnvLvl0_3ScrollBar.Value;
                        }

                        if (PCMS_PartialSelBox2.IsChecked == true)
                        {
                            PCMS_PitchEnvLvl0_2ScrollBar.Value = PCMS_PitchEnvLvl0_3ScrollBar.Value;
                        }

                        if (PCMS_PartialSelBox4.IsChecked == true)
                        {
                            PCMS_PitchEnvLvl0_4ScrollBar.Value = PCMS_PitchEnvLvl0_3ScrollBar.Value;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same steps for level 0 of the fourth partial, column 3 of Sav_PCMS_Pitch.
        /// </summary>
        private void PCMS_PitchEnvLvl0_4ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // Example: a raw value of 127 shows "+64", the top of the displayed range if the bar
            // reaches 127.
            if (((int)PCMS_PitchEnvLvl0_4ScrollBar.Value) > 63)
            {
                PCMS_PitchEnvLvl0_4TextBlock.Text = "+" + (((int)PCMS_PitchEnvLvl0_4ScrollBar.Value) - 63).ToString();
            }
            else
            {
                // A raw value of 0 shows "-63", the lowest label the subtraction can produce from
                // a non-negative value.
                PCMS_PitchEnvLvl0_4TextBlock.Text = (((int)PCMS_PitchEnvLvl0_4ScrollBar.Value) - 63).ToString();
            }

            // Skipping the rest while the flag is set also skips the Partial Select copies, so
            // filling controls in that state never spreads a value across partials.
            if (!ParaDataSetFlag)
            {
                // Column 3 selects the fourth partial for the part index held in
                // Sav_StudioSetPara.SelectedPart.
                Sav_PCMS_Pitch[(int)Sav_StudioSetPara.SelectedPart, 3].PitchEnvLvl0 = (byte)PCMS_PitchEnvLvl0_4ScrollBar.Value;
                // Sends under the same parameter name as the level 0 handler for partial 3; only
                // the partial argument, 3 here, tells them apart.
                SendPCMSParaMIDIData("PCMS_PitchEnvLvl0", Sav_PCMS_Pitch[(int)Sav_StudioSetPara.SelectedPart, 3].PitchEnvLvl0,
                Sav_StudioSetPara.SelectedPart, 3);

                // Redraws only partial column 3; the other partials are redrawn by their own
                // handlers if the copy below changes them.
                PCM_PitchEnvImageRendering(3);

                // Partial Select
                if (PartialSelectFlag)
                {
                    // Box 4 is the gate here, matching the partial being edited.
                    if (PCMS_PartialSelBox4.IsChecked == true)
                    {
                        if (PCMS_PartialSelBox1.IsChecked == true)
                        {
                            // Each copy is independent: with boxes 1, 3 and 4 checked, partials 1
                            // and 3 are updated and partial 2 is left as it was.
                            PCMS_PitchEnvLvl0_1ScrollBar.Value = PCMS_PitchEnvLvl0_4ScrollBar.Value;
                        }

                        if (PCMS_PartialSelBox2.IsChecked == true)
                        {
                            PCMS_PitchEnvLvl0_2ScrollBar.Value = PCMS_PitchEnvLvl0_4ScrollBar.Value;
                        }

                        if (PCMS_PartialSelBox3.IsChecked == true)
                        {
                            // Partial 3 is copied last here, so with all boxes checked its handler
                            // sends after those of partials 1 and 2.
                            PCMS_PitchEnvLvl0_3ScrollBar.Value = PCMS_PitchEnvLvl0_4ScrollBar.Value;
                        }
                    }
                }
            }
        }

        // Pitch Envelope Level1 ----------------------

        private void PCMS_PitchEnvLvl1_1ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // Level 1 of the first partial, column 0. It follows the same pattern as level 0 but
            // writes the PitchEnvLvl1 field and sends under its own parameter name.
            if (((int)PCMS_PitchEnvLvl1_1ScrollBar.Value) > 63)
            {
                PCMS_PitchEnvLvl1_1TextBlock.Text = "+" + (((int)PCMS_PitchEnvLvl1_1ScrollBar.Value) - 63).ToString();
            }
            else
            {
                // At 63 this branch gives "0", marking the centre position on the label.
                PCMS_PitchEnvLvl1_1TextBlock.Text = (((int)PCMS_PitchEnvLvl1_1ScrollBar.Value) - 63).ToString();
            }

            // When ParaDataSetFlag is false, each movement of the bar stores the value, sends it
            // and redraws, so dragging sends once per value change.
            if (!ParaDataSetFlag)
            {
                // Row index is the selected part cast to int; column 0 is the first partial.
                Sav_PCMS_Pitch[(int)Sav_StudioSetPara.SelectedPart, 0].PitchEnvLvl1 = (byte)PCMS_PitchEnvLvl1_1ScrollBar.Value;
                SendPCMSParaMIDIData("PCMS_PitchEnvLvl1", Sav_PCMS_Pitch[(int)Sav_StudioSetPara.SelectedPart, 0].PitchEnvLvl1,
                Sav_StudioSetPara.SelectedPart, 0);

                // The picture for partial column 0 is redrawn with the level just stored.
                PCM_PitchEnvImageRendering(0);

                // Partial Select
                if (PartialSelectFlag)
                {
                    // Box 1 must be checked before partials 2 to 4 can follow partial 1.
                    if (PCMS_PartialSelBox1.IsChecked == true)
                    {
                        if (PCMS_PartialSelBox2.IsChecked == true)
                        {
                            // Copying into partial 2 runs that handler, which checks box 2 and
                            // copies back to partial 1 and on to 3 and 4. Every bar already holds
                            // or then receives the same value, so each repeat assignment raises no
                            // event.
                            PCMS_PitchEnvLvl1_2ScrollBar.Value = PCMS_PitchEnvLvl1_1ScrollBar.Value;
                        }

                        if (PCMS_PartialSelBox3.IsChecked == true)
                        {
                            PCMS_PitchEnvLvl1_3ScrollBar.Value = PCMS_PitchEnvLvl1_1ScrollBar.Value;
                        }
                        if (PCMS_PartialSelBox4.IsChecked == true)
                        {
                            PCMS_PitchEnvLvl1_4ScrollBar.Value = PCMS_PitchEnvLvl1_1ScrollBar.Value;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Level 1 of the second partial, column 1 of Sav_PCMS_Pitch.
        /// </summary>
        private void PCMS_PitchEnvLvl1_2ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (((int)PCMS_PitchEnvLvl1_2ScrollBar.Value) > 63)
            {
                // Example: raw 64 gives 64 - 63 = 1, shown as "+1".
                PCMS_PitchEnvLvl1_2TextBlock.Text = "+" + (((int)PCMS_PitchEnvLvl1_2ScrollBar.Value) - 63).ToString();
            }
            else
            {
                PCMS_PitchEnvLvl1_2TextBlock.Text = (((int)PCMS_PitchEnvLvl1_2ScrollBar.Value) - 63).ToString();
            }

            // Label text is always updated, even while the flag is set, so the display stays in
            // step with the bar's position.
            if (!ParaDataSetFlag)
            {
                // Writes PitchEnvLvl1 for column 1; the fields for the other partials and levels
                // are untouched.
                Sav_PCMS_Pitch[(int)Sav_StudioSetPara.SelectedPart, 1].PitchEnvLvl1 = (byte)PCMS_PitchEnvLvl1_2ScrollBar.Value;
                SendPCMSParaMIDIData("PCMS_PitchEnvLvl1", Sav_PCMS_Pitch[(int)Sav_StudioSetPara.SelectedPart, 1].PitchEnvLvl1,
                Sav_StudioSetPara.SelectedPart, 1);

                // Column 1 is passed so only the second partial's envelope picture changes.
                PCM_PitchEnvImageRendering(1);

                // Partial Select
                if (PartialSelectFlag)
                {
                    // The partial copy is gated by box 2, the box of the partial being edited.
                    if (PCMS_PartialSelBox2.IsChecked == true)
                    {
                        if (PCMS_PartialSelBox1.IsChecked == true)
                        {
                            // Partial 1 is updated first; its handler sends before the copies to
                            // partials 3 and 4 below.
                            PCMS_PitchEnvLvl1_1ScrollBar.Value = PCMS_PitchEnvLvl1_2ScrollBar.Value;
                        }

                        if (PCMS_PartialSelBox3.IsChecked == true)
                        {
                            PCMS_PitchEnvLvl1_3ScrollBar.Value = PCMS_PitchEnvLvl1_2ScrollBar.Value;
                        }
                        if (PCMS_PartialSelBox4.IsChecked == true)
                        {
                            PCMS_PitchEnvLvl1_4ScrollBar.Value = PCMS_PitchEnvLvl1_2ScrollBar.Value;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Level 1 of the third partial, column 2.
        /// </summary>
        private void PCMS_PitchEnvLvl1_3ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // Truncation by the int cast means a fractional value such as 63.9 counts as 63 and
            // shows "0".
            if (((int)PCMS_PitchEnvLvl1_3ScrollBar.Value) > 63)
            {
                PCMS_PitchEnvLvl1_3TextBlock.Text = "+" + (((int)PCMS_PitchEnvLvl1_3ScrollBar.Value) - 63).ToString();
            }
            else
            {
                PCMS_PitchEnvLvl1_3TextBlock.Text = (((int)PCMS_PitchEnvLvl1_3ScrollBar.Value) - 63).ToString();
            }

            // All the work below depends on this flag being false.
            if (!ParaDataSetFlag)
            {
                // Stores into row SelectedPart and column 2; the value must fit a byte, since a
                // cast from double to byte gives no error for out-of-range values.
                Sav_PCMS_Pitch[(int)Sav_StudioSetPara.SelectedPart, 2].PitchEnvLvl1 = (byte)PCMS_PitchEnvLvl1_3ScrollBar.Value;
                SendPCMSParaMIDIData("PCMS_PitchEnvLvl1", Sav_PCMS_Pitch[(int)Sav_StudioSetPara.SelectedPart, 2].PitchEnvLvl1,
                Sav_StudioSetPara.SelectedPart, 2);

                // Called with column 2 so the third partial's picture reflects the stored level 1.
                PCM_PitchEnvImageRendering(2);

                // Partial Select
                if (PartialSelectFlag)
                {
                    // Only when box 3 is checked do the other checked partials follow this one.
                    if (PCMS_PartialSelBox3.IsChecked == true)
                    {
                        if (PCMS_PartialSelBox1.IsChecked == true)
                        {
                            // Each target bar runs its own handler, so the device receives one
                            // message per updated partial, not one for the whole group.
                            PCMS_PitchEnvLvl1_1ScrollBar.Value = PCMS_PitchEnvLvl1_3ScrollBar.Value;
                        }

                        if (PCMS_PartialSelBox2.IsChecked == true)
                        {
                            PCMS_PitchEnvLvl1_2ScrollBar.Value = PCMS_PitchEnvLvl1_3ScrollBar.Value;
                        }

                        if (PCMS_PartialSelBox4.IsChecked == true)
                        {
                            PCMS_PitchEnvLvl1_4ScrollBar.Value = PCMS_PitchEnvLvl1_3ScrollBar.Value;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Level 1 of the fourth partial, column 3.
        /// </summary>
        private void PCMS_PitchEnvLvl1_4ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (((int)PCMS_PitchEnvLvl1_4ScrollBar.Value) > 63)
            {
                // Example: raw 100 gives 37, shown as "+37".
                PCMS_PitchEnvLvl1_4TextBlock.Text = "+" + (((int)PCMS_PitchEnvLvl1_4ScrollBar.Value) - 63).ToString();
            }
            else
            {
                PCMS_PitchEnvLvl1_4TextBlock.Text = (((int)PCMS_PitchEnvLvl1_4ScrollBar.Value) - 63).ToString();
            }

            // With the flag set, nothing is sent and Sav_PCMS_Pitch is not changed.
            if (!ParaDataSetFlag)
            {
                // Column 3 holds the fourth partial's level 1.
                Sav_PCMS_Pitch[(int)Sav_StudioSetPara.SelectedPart, 3].PitchEnvLvl1 = (byte)PCMS_PitchEnvLvl1_4ScrollBar.Value;
                SendPCMSParaMIDIData("PCMS_PitchEnvLvl1", Sav_PCMS_Pitch[(int)Sav_StudioSetPara.SelectedPart, 3].PitchEnvLvl1,
                Sav_StudioSetPara.SelectedPart, 3);

                // Only the fourth partial's picture is redrawn here.
                PCM_PitchEnvImageRendering(3);

                // Partial Select
                if (PartialSelectFlag)
                {
                    // Box 4 gates copying from partial 4 to partials 1 to 3.
                    if (PCMS_PartialSelBox4.IsChecked == true)
                    {
                        if (PCMS_PartialSelBox1.IsChecked == true)
                        {
                            PCMS_PitchEnvLvl1_1ScrollBar.Value = PCMS_PitchEnvLvl1_4ScrollBar.Value;
                        }

                        if (PCMS_PartialSelBox2.IsChecked == true)
                        {
                            PCMS_PitchEnvLvl1_2ScrollBar.Value = PCMS_PitchEnvLvl1_4ScrollBar.Value;
                        }

                        if (PCMS_PartialSelBox3.IsChecked == true)
                        {
                            // With boxes 3 and 4 checked but not 1 or 2, only this copy runs.
                            PCMS_PitchEnvLvl1_3ScrollBar.Value = PCMS_PitchEnvLvl1_4ScrollBar.Value;
                        }
                    }
                }
            }
        }

        // Pitch Envelope Level2 ----------------------

        private void PCMS_PitchEnvLvl2_1ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // Level 2 of the first partial, column 0; the same steps write PitchEnvLvl2 and send
            // it under its own parameter name.
            if (((int)PCMS_PitchEnvLvl2_1ScrollBar.Value) > 63)
            {
                PCMS_PitchEnvLvl2_1TextBlock.Text = "+" + (((int)PCMS_PitchEnvLvl2_1ScrollBar.Value) - 63).ToString();
            }
            else
            {
                // Example: raw 10 gives -53, and ToString supplies the minus sign.
                PCMS_PitchEnvLvl2_1TextBlock.Text = (((int)PCMS_PitchEnvLvl2_1ScrollBar.Value) - 63).ToString();
            }

            // Only the label changes while ParaDataSetFlag is true.
            if (!ParaDataSetFlag)
            {
                // Stores level 2 for the first partial of the selected part.
                Sav_PCMS_Pitch[(int)Sav_StudioSetPara.SelectedPart, 0].PitchEnvLvl2 = (byte)PCMS_PitchEnvLvl2_1ScrollBar.Value;
                // The stored byte is read back from the array and sent with part and partial
                // column 0.
                SendPCMSParaMIDIData("PCMS_PitchEnvLvl2", Sav_PCMS_Pitch[(int)Sav_StudioSetPara.SelectedPart, 0].PitchEnvLvl2,
                Sav_StudioSetPara.SelectedPart, 0);

                PCM_PitchEnvImageRendering(0);

                // Partial Select
                if (PartialSelectFlag)
                {
                    // Box 1 must be checked for partial 1 to drive the others.
                    if (PCMS_PartialSelBox1.IsChecked == true)
                    {
                        if (PCMS_PartialSelBox2.IsChecked == true)
                        {
                            // The target handler runs with the same value and copies it back;
                            // since the value is unchanged, that assignment raises no event and
                            // there is no endless loop.
                            PCMS_PitchEnvLvl2_2ScrollBar.Value = PCMS_PitchEnvLvl2_1ScrollBar.Value;
                        }

                        if (PCMS_PartialSelBox3.IsChecked == true)
                        {
                            PCMS_PitchEnvLvl2_3ScrollBar.Value = PCMS_PitchEnvLvl2_1ScrollBar.Value;
                        }
                        if (PCMS_PartialSelBox4.IsChecked == true)
                        {
                            PCMS_PitchEnvLvl2_4ScrollBar.Value = PCMS_PitchEnvLvl2_1ScrollBar.Value;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Level 2 of the second partial, column 1.
        /// </summary>
        private void PCMS_PitchEnvLvl2_2ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (((int)PCMS_PitchEnvLvl2_2ScrollBar.Value) > 63)
            {
                // Raw 65 shows "+2".
                PCMS_PitchEnvLvl2_2TextBlock.Text = "+" + (((int)PCMS_PitchEnvLvl2_2ScrollBar.Value) - 63).ToString();
            }
            else
            {
                PCMS_PitchEnvLvl2_2TextBlock.Text = (((int)PCMS_PitchEnvLvl2_2ScrollBar.Value) - 63).ToString();
            }

            // Skips storing, sending, drawing and copying while the flag is set.
            if (!ParaDataSetFlag)
            {
                // Column 1 receives the truncated byte value.
                Sav_PCMS_Pitch[(int)Sav_StudioSetPara.SelectedPart, 1].PitchEnvLvl2 = (byte)PCMS_PitchEnvLvl2_2ScrollBar.Value;
                SendPCMSParaMIDIData("PCMS_PitchEnvLvl2", Sav_PCMS_Pitch[(int)Sav_StudioSetPara.SelectedPart, 1].PitchEnvLvl2,
                Sav_StudioSetPara.SelectedPart, 1);

                // The second partial's picture is redrawn after the store.
                PCM_PitchEnvImageRendering(1);

                // Partial Select
                if (PartialSelectFlag)
                {
                    // Box 2 gates the copy to the other checked partials.
                    if (PCMS_PartialSelBox2.IsChecked == true)
                    {
                        if (PCMS_PartialSelBox1.IsChecked == true)
                        {
                            PCMS_PitchEnvLvl2_1ScrollBar.Value = PCMS_PitchEnvLvl2_2ScrollBar.Value;
                        }

                        if (PCMS_PartialSelBox3.IsChecked == true)
                        {
                            PCMS_PitchEnvLvl2_3ScrollBar.Value = PCMS_PitchEnvLvl2_2ScrollBar.Value;
                        }
                        if (PCMS_PartialSelBox4.IsChecked == true)
                        {
                            PCMS_PitchEnvLvl2_4ScrollBar.Value = PCMS_PitchEnvLvl2_2ScrollBar.Value;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Level 2 of the third partial, column 2.
        /// </summary>
        private void PCMS_PitchEnvLvl2_3ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (((int)PCMS_PitchEnvLvl2_3ScrollBar.Value) > 63)
            {
                PCMS_PitchEnvLvl2_3TextBlock.Text = "+" + (((int)PCMS_PitchEnvLvl2_3ScrollBar.Value) - 63).ToString();
            }
            else
            {
                // Raw 62 shows "-1".
                PCMS_PitchEnvLvl2_3TextBlock.Text = (((int)PCMS_PitchEnvLvl2_3ScrollBar.Value) - 63).ToString();
            }

            if (!ParaDataSetFlag)
            {
                // Level 2 of column 2 for the selected part.
                Sav_PCMS_Pitch[(int)Sav_StudioSetPara.SelectedPart, 2].PitchEnvLvl2 = (byte)PCMS_PitchEnvLvl2_3ScrollBar.Value;
                SendPCMSParaMIDIData("PCMS_PitchEnvLvl2", Sav_PCMS_Pitch[(int)Sav_StudioSetPara.SelectedPart, 2].PitchEnvLvl2,
                Sav_StudioSetPara.SelectedPart, 2);

                // Third partial's envelope picture is redrawn.
                PCM_PitchEnvImageRendering(2);

                // Partial Select
                if (PartialSelectFlag)
                {
                    // Copies only if box 3, the source partial's box, is checked.
                    if (PCMS_PartialSelBox3.IsChecked == true)
                    {
                        if (PCMS_PartialSelBox1.IsChecked == true)
                        {
                            PCMS_PitchEnvLvl2_1ScrollBar.Value = PCMS_PitchEnvLvl2_3ScrollBar.Value;
                        }

                        if (PCMS_PartialSelBox2.IsChecked == true)
                        {
                            PCMS_PitchEnvLvl2_2ScrollBar.Value = PCMS_PitchEnvLvl2_3ScrollBar.Value;
                        }

                        if (PCMS_PartialSelBox4.IsChecked == true)
                        {
                            // The fourth partial follows last when box 4 is checked.
                            PCMS_PitchEnvLvl2_4ScrollBar.Value = PCMS_PitchEnvLvl2_3ScrollBar.Value;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Level 2 of the fourth partial, column 3.
        /// </summary>
        private void PCMS_PitchEnvLvl2_4ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (((int)PCMS_PitchEnvLvl2_4ScrollBar.Value) > 63)
            {
                PCMS_PitchEnvLvl2_4TextBlock.Text = "+" + (((int)PCMS_PitchEnvLvl2_4ScrollBar.Value) - 63).ToString();
            }
            else
            {
                PCMS_PitchEnvLvl2_4TextBlock.Text = (((int)PCMS_PitchEnvLvl2_4ScrollBar.Value) - 63).ToString();
            }

            if (!ParaDataSetFlag)
            {
                // Writes PitchEnvLvl2 of column 3 before sending.
                Sav_PCMS_Pitch[(int)Sav_StudioSetPara.SelectedPart, 3].PitchEnvLvl2 = (byte)PCMS_PitchEnvLvl2_4ScrollBar.Value;
                SendPCMSParaMIDIData("PCMS_PitchEnvLvl2", Sav_PCMS_Pitch[(int)Sav_StudioSetPara.SelectedPart, 3].PitchEnvLvl2,
                Sav_StudioSetPara.SelectedPart, 3);

                PCM_PitchEnvImageRendering(3);

                // Partial Select
                if (PartialSelectFlag)
                {
                    // Box 4 must be checked for the copy to partials 1 to 3.
                    if (PCMS_PartialSelBox4.IsChecked == true)
                    {
                        if (PCMS_PartialSelBox1.IsChecked == true)
                        {
                            PCMS_PitchEnvLvl2_1ScrollBar.Value = PCMS_PitchEnvLvl2_4ScrollBar.Value;
                        }

                        if (PCMS_PartialSelBox2.IsChecked == true)
                        {
                            PCMS_PitchEnvLvl2_2ScrollBar.Value = PCMS_PitchEnvLvl2_4ScrollBar.Value;
                        }

                        if (PCMS_PartialSelBox3.IsChecked == true)
                        {
                            PCMS_PitchEnvLvl2_3ScrollBar.Value = PCMS_PitchEnvLvl2_4ScrollBar.Value;
                        }
                    }
                }
            }
        }

        // Pitch Envelope Level3 ----------------------

        private void PCMS_PitchEnvLvl3_1ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // Level 3 of the first partial, column 0; it writes PitchEnvLvl3 and sends under that
            // parameter name.
            if (((int)PCMS_PitchEnvLvl3_1ScrollBar.Value) > 63)
            {
                // Raw 90 shows "+27".
                PCMS_PitchEnvLvl3_1TextBlock.Text = "+" + (((int)PCMS_PitchEnvLvl3_1ScrollBar.Value) - 63).ToString();
            }
            else
            {
                PCMS_PitchEnvLvl3_1TextBlock.Text = (((int)PCMS_PitchEnvLvl3_1ScrollBar.Value) - 63).ToString();
            }

            if (!ParaDataSetFlag)
            {
                // Level 3 for the first partial of the selected part.
                Sav_PCMS_Pitch[(int)Sav_StudioSetPara.SelectedPart, 0].PitchEnvLvl3 = (byte)PCMS_PitchEnvLvl3_1ScrollBar.Value;
                SendPCMSParaMIDIData("PCMS_PitchEnvLvl3", Sav_PCMS_Pitch[(int)Sav_StudioSetPara.SelectedPart, 0].PitchEnvLvl3,
                Sav_StudioSetPara.SelectedPart, 0);

                // Redraws column 0 after the store.
                PCM_PitchEnvImageRendering(0);

                // Partial Select
                if (PartialSelectFlag)
                {
                    // Box 1 gates the copy.
                    if (PCMS_PartialSelBox1.IsChecked == true)
                    {
                        if (PCMS_PartialSelBox2.IsChecked == true)
                        {
                            PCMS_PitchEnvLvl3_2ScrollBar.Value = PCMS_PitchEnvLvl3_1ScrollBar.Value;
                        }

                        if (PCMS_PartialSelBox3.IsChecked == true)
                        {
                            PCMS_PitchEnvLvl3_3ScrollBar.Value = PCMS_PitchEnvLvl3_1ScrollBar.Value;
                        }
                        if (PCMS_PartialSelBox4.IsChecked == true)
                        {
                            PCMS_PitchEnvLvl3_4ScrollBar.Value = PCMS_PitchEnvLvl3_1ScrollBar.Value;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Level 3 of the second partial, column 1.
        /// </summary>
        private void PCMS_PitchEnvLvl3_2ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (((int)PCMS_PitchEnvLvl3_2ScrollBar.Value) > 63)
            {
                PCMS_PitchEnvLvl3_2TextBlock.Text = "+" + (((int)PCMS_PitchEnvLvl3_2ScrollBar.Value) - 63).ToString();
            }
            else
            {
                PCMS_PitchEnvLvl3_2TextBlock.Text = (((int)PCMS_PitchEnvLvl3_2ScrollBar.Value) - 63).ToString();
            }

            if (!ParaDataSetFlag)
            {
                // Column 1 receives level 3.
                Sav_PCMS_Pitch[(int)Sav_StudioSetPara.SelectedPart, 1].PitchEnvLvl3 = (byte)PCMS_PitchEnvLvl3_2ScrollBar.Value;
                SendPCMSParaMIDIData("PCMS_PitchEnvLvl3", Sav_PCMS_Pitch[(int)Sav_StudioSetPara.SelectedPart, 1].PitchEnvLvl3,
                Sav_StudioSetPara.SelectedPart, 1);

                PCM_PitchEnvImageRendering(1);

                // Partial Select
                if (PartialSelectFlag)
                {
                    // Box 2 gates the copy to the other checked partials.
                    if (PCMS_PartialSelBox2.IsChecked == true)
                    {
                        if (PCMS_PartialSelBox1.IsChecked == true)
                        {
                            PCMS_PitchEnvLvl3_1ScrollBar.Value = PCMS_PitchEnvLvl3_2ScrollBar.Value;
                        }

                        if (PCMS_PartialSelBox3.IsChecked == true)
                        {
                            PCMS_PitchEnvLvl3_3ScrollBar.Value = PCMS_PitchEnvLvl3_2ScrollBar.Value;
                        }
                        if (PCMS_PartialSelBox4.IsChecked == true)
                        {
                            PCMS_PitchEnvLvl3_4ScrollBar.Value = PCMS_PitchEnvLvl3_2ScrollBar.Value;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Level 3 of the third partial, column 2.
        /// </summary>
        private void PCMS_PitchEnvLvl3_3ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (((int)PCMS_PitchEnvLvl3_3ScrollBar.Value) > 63)
            {
                PCMS_PitchEnvLvl3_3TextBlock.Text = "+" + (((int)PCMS_PitchEnvLvl3_3ScrollBar.Value) - 63).ToString();
            }
            else
            {
                PCMS_PitchEnvLvl3_3TextBlock.Text = (((int)PCMS_PitchEnvLvl3_3ScrollBar.Value) - 63).ToString();
            }

            if (!ParaDataSetFlag)
            {
                // Column 2 receives level 3 before it is sent.
                Sav_PCMS_Pitch[(int)Sav_StudioSetPara.SelectedPart, 2].PitchEnvLvl3 = (byte)PCMS_PitchEnvLvl3_3ScrollBar.Value;
                SendPCMSParaMIDIData("PCMS_PitchEnvLvl3", Sav_PCMS_Pitch[(int)Sav_StudioSetPara.SelectedPart, 2].PitchEnvLvl3,
                Sav_StudioSetPara.SelectedPart, 2);

                // The third partial's picture is redrawn.
                PCM_PitchEnvImageRendering(2);

                // Partial Select
                if (PartialSelectFlag)
                {
                    // Box 3 gates the copy; each checked target then runs its own handler, which
                    // sends and redraws for that partial.
                    if (PCMS_PartialSelBox3.IsChecked == true)
                    {
                        if (PCMS_PartialSelBox1.IsChecked == true)
                        {
                            PCMS_PitchEnvLvl3_1ScrollBar.Value = PCMS_PitchEnvLvl3_3ScrollBar.Value;
                        }

                        if (PCMS_PartialSelBox2.IsChecked == true)
                        {
                            PCMS_PitchEnvLvl3_2ScrollBar.Value = PCMS_PitchEnvLvl3_3ScrollBar.Value;
                        }

                        if (PCMS_PartialSelBox4.IsChecked == true)
                        {
                            PCMS_PitchEnvLvl3_4ScrollBar.Value = PCMS_PitchEnvLvl3_3ScrollBar.Value;
                        }
                    }
                }
            }
        }
    }
}
