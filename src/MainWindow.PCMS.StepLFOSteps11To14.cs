/*
 * Event handlers for the sliders of step LFO steps 11 to 14 on the four partials, where each
 * slider suffix _1 to _4 maps to partial index 0 to 3 and to PCMS_PartialSelBox1 to 4. Each
 * handler shows the slider position as a signed offset from 36. Unless ParaDataSetFlag is set, it
 * then writes the raw byte into Sav_PCMS_StepLFO at the selected part and partial, sends it
 * through SendPCMSStepLFOMIDIData and redraws that partial's step image. When PartialSelectFlag is
 * set, the handler also copies the value onto the same step's slider on every other partial whose
 * selection box is checked, but only if this partial's box is checked too.
 */
using System.IO.Ports;
using System.Windows;
using Microsoft.Win32;
using System.Windows.Controls;
using System.Windows.Media.Effects;
namespace Integra_7Editor
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Handles step 11 of partial index 1, the second partial. It updates the label, and unless
        /// ParaDataSetFlag is set, it stores, sends, redraws and links this step to the other
        /// selected partials.
        /// </summary>
        private void PCMS_StepLFOStep11_2ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // The slider position is stored unsigned with 36 as the centre. The label shows value
            // minus 36, so 40 shows "+4", 36 shows "0" and 30 shows "-6". The cast to int
            // truncates any fractional position before the comparison.
            if ((int)PCMS_StepLFOStep11_2ScrollBar.Value > 36)
            {
                // A plus sign is added by hand only above the centre, because ToString already
                // puts a minus sign on negative offsets and leaves zero unsigned.
                PCMS_StepLFOStep11_2TextBlock.Text = "+" + ((int)PCMS_StepLFOStep11_2ScrollBar.Value - 36).ToString();
            }
            else
            {
                PCMS_StepLFOStep11_2TextBlock.Text = ((int)PCMS_StepLFOStep11_2ScrollBar.Value - 36).ToString();
            }

            // While ParaDataSetFlag is true, only the label changes. Nothing is written to
            // Sav_PCMS_StepLFO, nothing is sent and nothing is linked.
            if (ParaDataSetFlag == false)
            {
                // The stored byte is the raw slider position, not the displayed offset. A label of
                // "+4" is therefore saved as 40.
                Sav_PCMS_StepLFO[Sav_StudioSetPara.SelectedPart, 1].Step11 = (byte)PCMS_StepLFOStep11_2ScrollBar.Value;
                // The value is read back from the array just written, so the byte sent is exactly
                // the byte saved. The parameter name, part and partial index tell the sender which
                // step, part and partial the value belongs to.
                SendPCMSStepLFOMIDIData("PCMS_LFOStep11", Sav_PCMS_StepLFO[Sav_StudioSetPara.SelectedPart, 1].Step11, Sav_StudioSetPara.SelectedPart, 1);
                // The redraw comes after the store, so a render that reads the saved array for
                // partial 1 sees the new step value.
                PCMS_StepLFOImageRendering(1);

                // Linking runs only when PartialSelectFlag is set. Even then, each copy needs both
                // this partial's box and the target partial's box to be checked.
                if (PartialSelectFlag == true)
                {
                    // Setting another slider's Value raises its ValueChanged only when the value
                    // actually differs. If that slider routes to its handler in this file, the
                    // handler stores and sends for its own partial. Its attempt to copy back finds
                    // equal values, so the chain stops after one round.
                    if (PCMS_PartialSelBox2.IsChecked == true && PCMS_PartialSelBox1.IsChecked == true)
                        PCMS_StepLFOStep11_1ScrollBar.Value = PCMS_StepLFOStep11_2ScrollBar.Value;

                    if (PCMS_PartialSelBox2.IsChecked == true && PCMS_PartialSelBox3.IsChecked == true)
                        PCMS_StepLFOStep11_3ScrollBar.Value = PCMS_StepLFOStep11_2ScrollBar.Value;

                    if (PCMS_PartialSelBox2.IsChecked == true && PCMS_PartialSelBox4.IsChecked == true)
                        PCMS_StepLFOStep11_4ScrollBar.Value = PCMS_StepLFOStep11_2ScrollBar.Value;
                }
            }
        }

        /// <summary>
        /// Handles step 11 of partial index 2, the third partial, in the same way as the partial 1
        /// handler above.
        /// </summary>
        private void PCMS_StepLFOStep11_3ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // The 36-centred display rule applies here too. A value of 36 falls into the else
            // branch and shows as "0".
            if ((int)PCMS_StepLFOStep11_3ScrollBar.Value > 36)
            {
                PCMS_StepLFOStep11_3TextBlock.Text = "+" + ((int)PCMS_StepLFOStep11_3ScrollBar.Value - 36).ToString();
            }
            else
            {
                PCMS_StepLFOStep11_3TextBlock.Text = ((int)PCMS_StepLFOStep11_3ScrollBar.Value - 36).ToString();
            }

            if (ParaDataSetFlag == false)
            {
                // The saved and sent value stays the raw slider byte. For example, a label of
                // "-12" is stored as 24.
                Sav_PCMS_StepLFO[Sav_StudioSetPara.SelectedPart, 2].Step11 = (byte)PCMS_StepLFOStep11_3ScrollBar.Value;
                SendPCMSStepLFOMIDIData("PCMS_LFOStep11", Sav_PCMS_StepLFO[Sav_StudioSetPara.SelectedPart, 2].Step11, Sav_StudioSetPara.SelectedPart, 2);
                PCMS_StepLFOImageRendering(2);

                // With PCMS_PartialSelBox3 unchecked, none of the three copies below runs, even
                // when other boxes are checked.
                if (PartialSelectFlag == true)
                {
                    // Each linked slider is set from this slider's current Value, not from the
                    // stored byte, so any fractional position is copied unchanged.
                    if (PCMS_PartialSelBox3.IsChecked == true && PCMS_PartialSelBox1.IsChecked == true)
                        PCMS_StepLFOStep11_1ScrollBar.Value = PCMS_StepLFOStep11_3ScrollBar.Value;

                    if (PCMS_PartialSelBox3.IsChecked == true && PCMS_PartialSelBox2.IsChecked == true)
                        PCMS_StepLFOStep11_2ScrollBar.Value = PCMS_StepLFOStep11_3ScrollBar.Value;

                    if (PCMS_PartialSelBox3.IsChecked == true && PCMS_PartialSelBox4.IsChecked == true)
                        PCMS_StepLFOStep11_4ScrollBar.Value = PCMS_StepLFOStep11_3ScrollBar.Value;
                }
            }
        }

        /// <summary>
        /// Handles step 11 of partial index 3, the fourth partial, which is linked through
        /// PCMS_PartialSelBox4.
        /// </summary>
        private void PCMS_StepLFOStep11_4ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if ((int)PCMS_StepLFOStep11_4ScrollBar.Value > 36)
            {
                PCMS_StepLFOStep11_4TextBlock.Text = "+" + ((int)PCMS_StepLFOStep11_4ScrollBar.Value - 36).ToString();
            }
            else
            {
                PCMS_StepLFOStep11_4TextBlock.Text = ((int)PCMS_StepLFOStep11_4ScrollBar.Value - 36).ToString();
            }

            if (ParaDataSetFlag == false)
            {
                // Index 3 here must match the partial index passed to the sender and to the image
                // redraw just below. Otherwise the saved, sent and drawn partials would differ.
                Sav_PCMS_StepLFO[Sav_StudioSetPara.SelectedPart, 3].Step11 = (byte)PCMS_StepLFOStep11_4ScrollBar.Value;
                SendPCMSStepLFOMIDIData("PCMS_LFOStep11", Sav_PCMS_StepLFO[Sav_StudioSetPara.SelectedPart, 3].Step11, Sav_StudioSetPara.SelectedPart, 3);
                PCMS_StepLFOImageRendering(3);

                // Copies go to partials 1, 2 and 3 (indices 0 to 2). Each target is gated by its
                // own box together with PCMS_PartialSelBox4.
                if (PartialSelectFlag == true)
                {
                    if (PCMS_PartialSelBox4.IsChecked == true && PCMS_PartialSelBox1.IsChecked == true)
                        PCMS_StepLFOStep11_1ScrollBar.Value = PCMS_StepLFOStep11_4ScrollBar.Value;

                    if (PCMS_PartialSelBox4.IsChecked == true && PCMS_PartialSelBox2.IsChecked == true)
                        PCMS_StepLFOStep11_2ScrollBar.Value = PCMS_StepLFOStep11_4ScrollBar.Value;

                    if (PCMS_PartialSelBox4.IsChecked == true && PCMS_PartialSelBox3.IsChecked == true)
                        PCMS_StepLFOStep11_3ScrollBar.Value = PCMS_StepLFOStep11_4ScrollBar.Value;
                }
            }
        }

        /// <summary>
        /// Handles step 12 of partial index 0, the first partial. The same steps are applied to the
        /// Step12 field and the "PCMS_LFOStep12" parameter.
        /// </summary>
        private void PCMS_StepLFOStep12_1ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // The centre is still 36. A slider at 0 displays "-36", and a slider at 72 would
            // display "+36".
            if ((int)PCMS_StepLFOStep12_1ScrollBar.Value > 36)
            {
                PCMS_StepLFOStep12_1TextBlock.Text = "+" + ((int)PCMS_StepLFOStep12_1ScrollBar.Value - 36).ToString();
            }
            else
            {
                PCMS_StepLFOStep12_1TextBlock.Text = ((int)PCMS_StepLFOStep12_1ScrollBar.Value - 36).ToString();
            }

            // All of the store, send, render and link work below is skipped while ParaDataSetFlag
            // is true.
            if (ParaDataSetFlag == false)
            {
                // The Step12 field of partial 0 receives the raw slider position for the currently
                // selected part.
                Sav_PCMS_StepLFO[Sav_StudioSetPara.SelectedPart, 0].Step12 = (byte)PCMS_StepLFOStep12_1ScrollBar.Value;
                SendPCMSStepLFOMIDIData("PCMS_LFOStep12", Sav_PCMS_StepLFO[Sav_StudioSetPara.SelectedPart, 0].Step12, Sav_StudioSetPara.SelectedPart, 0);
                PCMS_StepLFOImageRendering(0);

                // When linking is on, this partial's box must be checked for any copy to happen.
                if (PartialSelectFlag == true)
                {
                    // With partials 1 and 2 both checked, partial 2's slider is set to this value.
                    // That slider's own handler then stores and sends the value under index 1.
                    if (PCMS_PartialSelBox1.IsChecked == true && PCMS_PartialSelBox2.IsChecked == true)
                        PCMS_StepLFOStep12_2ScrollBar.Value = PCMS_StepLFOStep12_1ScrollBar.Value;


                    if (PCMS_PartialSelBox1.IsChecked == true && PCMS_PartialSelBox3.IsChecked == true)
                        PCMS_StepLFOStep12_3ScrollBar.Value = PCMS_StepLFOStep12_1ScrollBar.Value;

                    if (PCMS_PartialSelBox1.IsChecked == true && PCMS_PartialSelBox4.IsChecked == true)
                        PCMS_StepLFOStep12_4ScrollBar.Value = PCMS_StepLFOStep12_1ScrollBar.Value;
                }
            }
        }

        /// <summary>
        /// Handles step 12 of partial index 1 and links it through PCMS_PartialSelBox2.
        /// </summary>
        private void PCMS_StepLFOStep12_2ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if ((int)PCMS_StepLFOStep12_2ScrollBar.Value > 36)
            {
                PCMS_StepLFOStep12_2TextBlock.Text = "+" + ((int)PCMS_StepLFOStep12_2ScrollBar.Value - 36).ToString();
            }
            else
            {
                PCMS_StepLFOStep12_2TextBlock.Text = ((int)PCMS_StepLFOStep12_2ScrollBar.Value - 36).ToString();
            }

            if (ParaDataSetFlag == false)
            {
                // The slider value is stored as a byte in the Step12 entry for partial index 1 of
                // the selected part.
                Sav_PCMS_StepLFO[Sav_StudioSetPara.SelectedPart, 1].Step12 = (byte)PCMS_StepLFOStep12_2ScrollBar.Value;
                SendPCMSStepLFOMIDIData("PCMS_LFOStep12", Sav_PCMS_StepLFO[Sav_StudioSetPara.SelectedPart, 1].Step12, Sav_StudioSetPara.SelectedPart, 1);
                PCMS_StepLFOImageRendering(1);

                // Copies run in the order partial 1, then 3, then 4. Any handler they trigger runs
                // before the next copy.
                if (PartialSelectFlag == true)
                {
                    if (PCMS_PartialSelBox2.IsChecked == true && PCMS_PartialSelBox1.IsChecked == true)
                        PCMS_StepLFOStep12_1ScrollBar.Value = PCMS_StepLFOStep12_2ScrollBar.Value;

                    if (PCMS_PartialSelBox2.IsChecked == true && PCMS_PartialSelBox3.IsChecked == true)
                        PCMS_StepLFOStep12_3ScrollBar.Value = PCMS_StepLFOStep12_2ScrollBar.Value;

                    if (PCMS_PartialSelBox2.IsChecked == true && PCMS_PartialSelBox4.IsChecked == true)
                        PCMS_StepLFOStep12_4ScrollBar.Value = PCMS_StepLFOStep12_2ScrollBar.Value;
                }
            }
        }

        /// <summary>
        /// Handles step 12 of partial index 2. Its label, store, send and redraw all use partial
        /// index 2 consistently.
        /// </summary>
        private void PCMS_StepLFOStep12_3ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if ((int)PCMS_StepLFOStep12_3ScrollBar.Value > 36)
            {
                PCMS_StepLFOStep12_3TextBlock.Text = "+" + ((int)PCMS_StepLFOStep12_3ScrollBar.Value - 36).ToString();
            }
            else
            {
                PCMS_StepLFOStep12_3TextBlock.Text = ((int)PCMS_StepLFOStep12_3ScrollBar.Value - 36).ToString();
            }

            if (ParaDataSetFlag == false)
            {
                // The Step12 byte for partial index 2 is written before the send call reads it
                // back.
                Sav_PCMS_StepLFO[Sav_StudioSetPara.SelectedPart, 2].Step12 = (byte)PCMS_StepLFOStep12_3ScrollBar.Value;
                SendPCMSStepLFOMIDIData("PCMS_LFOStep12", Sav_PCMS_StepLFO[Sav_StudioSetPara.SelectedPart, 2].Step12, Sav_StudioSetPara.SelectedPart, 2);
                PCMS_StepLFOImageRendering(2);

                // The copies go only to the partials whose boxes are checked alongside
                // PCMS_PartialSelBox3.
                if (PartialSelectFlag == true)
                {
                    if (PCMS_PartialSelBox3.IsChecked == true && PCMS_PartialSelBox1.IsChecked == true)
                        PCMS_StepLFOStep12_1ScrollBar.Value = PCMS_StepLFOStep12_3ScrollBar.Value;

                    if (PCMS_PartialSelBox3.IsChecked == true && PCMS_PartialSelBox2.IsChecked == true)
                        PCMS_StepLFOStep12_2ScrollBar.Value = PCMS_StepLFOStep12_3ScrollBar.Value;

                    if (PCMS_PartialSelBox3.IsChecked == true && PCMS_PartialSelBox4.IsChecked == true)
                        PCMS_StepLFOStep12_4ScrollBar.Value = PCMS_StepLFOStep12_3ScrollBar.Value;
                }
            }
        }

        /// <summary>
        /// Handles step 12 of partial index 3, the last of the four step 12 sliders.
        /// </summary>
        private void PCMS_StepLFOStep12_4ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if ((int)PCMS_StepLFOStep12_4ScrollBar.Value > 36)
            {
                PCMS_StepLFOStep12_4TextBlock.Text = "+" + ((int)PCMS_StepLFOStep12_4ScrollBar.Value - 36).ToString();
            }
            else
            {
                PCMS_StepLFOStep12_4TextBlock.Text = ((int)PCMS_StepLFOStep12_4ScrollBar.Value - 36).ToString();
            }

            if (ParaDataSetFlag == false)
            {
                // For partial index 3, the raw slider byte is written into Step12 of the selected
                // part before the send.
                Sav_PCMS_StepLFO[Sav_StudioSetPara.SelectedPart, 3].Step12 = (byte)PCMS_StepLFOStep12_4ScrollBar.Value;
                SendPCMSStepLFOMIDIData("PCMS_LFOStep12", Sav_PCMS_StepLFO[Sav_StudioSetPara.SelectedPart, 3].Step12, Sav_StudioSetPara.SelectedPart, 3);
                PCMS_StepLFOImageRendering(3);

                // If every box is checked, one move here sets all three other step 12 sliders to
                // the same raw value.
                if (PartialSelectFlag == true)
                {
                    if (PCMS_PartialSelBox4.IsChecked == true && PCMS_PartialSelBox1.IsChecked == true)
                        PCMS_StepLFOStep12_1ScrollBar.Value = PCMS_StepLFOStep12_4ScrollBar.Value;

                    if (PCMS_PartialSelBox4.IsChecked == true && PCMS_PartialSelBox2.IsChecked == true)
                        PCMS_StepLFOStep12_2ScrollBar.Value = PCMS_StepLFOStep12_4ScrollBar.Value;

                    if (PCMS_PartialSelBox4.IsChecked == true && PCMS_PartialSelBox3.IsChecked == true)
                        PCMS_StepLFOStep12_3ScrollBar.Value = PCMS_StepLFOStep12_4ScrollBar.Value;
                }
            }
        }

        /// <summary>
        /// Handles step 13 of partial index 0 and writes the Step13 field with the "PCMS_LFOStep13"
        /// parameter name.
        /// </summary>
        private void PCMS_StepLFOStep13_1ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if ((int)PCMS_StepLFOStep13_1ScrollBar.Value > 36)
            {
                PCMS_StepLFOStep13_1TextBlock.Text = "+" + ((int)PCMS_StepLFOStep13_1ScrollBar.Value - 36).ToString();
            }
            else
            {
                PCMS_StepLFOStep13_1TextBlock.Text = ((int)PCMS_StepLFOStep13_1ScrollBar.Value - 36).ToString();
            }

            if (ParaDataSetFlag == false)
            {
                // Uses the part chosen in Sav_StudioSetPara.SelectedPart at the moment of the
                // event. Changing the part later does not move this stored value.
                Sav_PCMS_StepLFO[Sav_StudioSetPara.SelectedPart, 0].Step13 = (byte)PCMS_StepLFOStep13_1ScrollBar.Value;
                SendPCMSStepLFOMIDIData("PCMS_LFOStep13", Sav_PCMS_StepLFO[Sav_StudioSetPara.SelectedPart, 0].Step13, Sav_StudioSetPara.SelectedPart, 0);
                PCMS_StepLFOImageRendering(0);

                // Copies the value to partials 2 to 4 only when PCMS_PartialSelBox1 is checked
                // together with each target's box.
                if (PartialSelectFlag == true)
                {
                    if (PCMS_PartialSelBox1.IsChecked == true && PCMS_PartialSelBox2.IsChecked == true)
                        PCMS_StepLFOStep13_2ScrollBar.Value = PCMS_StepLFOStep13_1ScrollBar.Value;


                    if (PCMS_PartialSelBox1.IsChecked == true && PCMS_PartialSelBox3.IsChecked == true)
                        PCMS_StepLFOStep13_3ScrollBar.Value = PCMS_StepLFOStep13_1ScrollBar.Value;

                    if (PCMS_PartialSelBox1.IsChecked == true && PCMS_PartialSelBox4.IsChecked == true)
                        PCMS_StepLFOStep13_4ScrollBar.Value = PCMS_StepLFOStep13_1ScrollBar.Value;
                }
            }
        }

        /// <summary>
        /// Handles step 13 of partial index 1, the second partial.
        /// </summary>
        private void PCMS_StepLFOStep13_2ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if ((int)PCMS_StepLFOStep13_2ScrollBar.Value > 36)
            {
                PCMS_StepLFOStep13_2TextBlock.Text = "+" + ((int)PCMS_StepLFOStep13_2ScrollBar.Value - 36).ToString();
            }
            else
            {
                PCMS_StepLFOStep13_2TextBlock.Text = ((int)PCMS_StepLFOStep13_2ScrollBar.Value - 36).ToString();
            }

            if (ParaDataSetFlag == false)
            {
                // The Step13 byte for partial index 1 matches the value sent and rendered just
                // below.
                Sav_PCMS_StepLFO[Sav_StudioSetPara.SelectedPart, 1].Step13 = (byte)PCMS_StepLFOStep13_2ScrollBar.Value;
                SendPCMSStepLFOMIDIData("PCMS_LFOStep13", Sav_PCMS_StepLFO[Sav_StudioSetPara.SelectedPart, 1].Step13, Sav_StudioSetPara.SelectedPart, 1);
                PCMS_StepLFOImageRendering(1);

                if (PartialSelectFlag == true)
                {
                    if (PCMS_PartialSelBox2.IsChecked == true && PCMS_PartialSelBox1.IsChecked == true)
                        PCMS_StepLFOStep13_1ScrollBar.Value = PCMS_StepLFOStep13_2ScrollBar.Value;

                    if (PCMS_PartialSelBox2.IsChecked == true && PCMS_PartialSelBox3.IsChecked == true)
                        PCMS_StepLFOStep13_3ScrollBar.Value = PCMS_StepLFOStep13_2ScrollBar.Value;

                    if (PCMS_PartialSelBox2.IsChecked == true && PCMS_PartialSelBox4.IsChecked == true)
                        PCMS_StepLFOStep13_4ScrollBar.Value = PCMS_StepLFOStep13_2ScrollBar.Value;
                }
            }
        }

        /// <summary>
        /// Handles step 13 of partial index 2, linked through PCMS_PartialSelBox3.
        /// </summary>
        private void PCMS_StepLFOStep13_3ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if ((int)PCMS_StepLFOStep13_3ScrollBar.Value > 36)
            {
                PCMS_StepLFOStep13_3TextBlock.Text = "+" + ((int)PCMS_StepLFOStep13_3ScrollBar.Value - 36).ToString();
            }
            else
            {
                PCMS_StepLFOStep13_3TextBlock.Text = ((int)PCMS_StepLFOStep13_3ScrollBar.Value - 36).ToString();
            }

            if (ParaDataSetFlag == false)
            {
                // Partial index 2 receives the raw slider byte. For example, "+10" on the label is
                // stored as 46.
                Sav_PCMS_StepLFO[Sav_StudioSetPara.SelectedPart, 2].Step13 = (byte)PCMS_StepLFOStep13_3ScrollBar.Value;
                SendPCMSStepLFOMIDIData("PCMS_LFOStep13", Sav_PCMS_StepLFO[Sav_StudioSetPara.SelectedPart, 2].Step13, Sav_StudioSetPara.SelectedPart, 2);
                PCMS_StepLFOImageRendering(2);

                if (PartialSelectFlag == true)
                {
                    if (PCMS_PartialSelBox3.IsChecked == true && PCMS_PartialSelBox1.IsChecked == true)
                        PCMS_StepLFOStep13_1ScrollBar.Value = PCMS_StepLFOStep13_3ScrollBar.Value;

                    if (PCMS_PartialSelBox3.IsChecked == true && PCMS_PartialSelBox2.IsChecked == true)
                        PCMS_StepLFOStep13_2ScrollBar.Value = PCMS_StepLFOStep13_3ScrollBar.Value;

                    if (PCMS_PartialSelBox3.IsChecked == true && PCMS_PartialSelBox4.IsChecked == true)
                        PCMS_StepLFOStep13_4ScrollBar.Value = PCMS_StepLFOStep13_3ScrollBar.Value;
                }
            }
        }

        /// <summary>
        /// Handles step 13 of partial index 3 and follows the same sequence as the other step
        /// handlers.
        /// </summary>
        private void PCMS_StepLFOStep13_4ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if ((int)PCMS_StepLFOStep13_4ScrollBar.Value > 36)
            {
                PCMS_StepLFOStep13_4TextBlock.Text = "+" + ((int)PCMS_StepLFOStep13_4ScrollBar.Value - 36).ToString();
            }
            else
            {
                PCMS_StepLFOStep13_4TextBlock.Text = ((int)PCMS_StepLFOStep13_4ScrollBar.Value - 36).ToString();
            }

            if (ParaDataSetFlag == false)
            {
                // The Step13 byte of partial index 3 is set before the send and the redraw that
                // use it.
                Sav_PCMS_StepLFO[Sav_StudioSetPara.SelectedPart, 3].Step13 = (byte)PCMS_StepLFOStep13_4ScrollBar.Value;
                SendPCMSStepLFOMIDIData("PCMS_LFOStep13", Sav_PCMS_StepLFO[Sav_StudioSetPara.SelectedPart, 3].Step13, Sav_StudioSetPara.SelectedPart, 3);
                PCMS_StepLFOImageRendering(3);

                if (PartialSelectFlag == true)
                {
                    if (PCMS_PartialSelBox4.IsChecked == true && PCMS_PartialSelBox1.IsChecked == true)
                        PCMS_StepLFOStep13_1ScrollBar.Value = PCMS_StepLFOStep13_4ScrollBar.Value;

                    if (PCMS_PartialSelBox4.IsChecked == true && PCMS_PartialSelBox2.IsChecked == true)
                        PCMS_StepLFOStep13_2ScrollBar.Value = PCMS_StepLFOStep13_4ScrollBar.Value;

                    if (PCMS_PartialSelBox4.IsChecked == true && PCMS_PartialSelBox3.IsChecked == true)
                        PCMS_StepLFOStep13_3ScrollBar.Value = PCMS_StepLFOStep13_4ScrollBar.Value;
                }
            }
        }

        /// <summary>
        /// Handles step 14 of partial index 0 and writes the Step14 field with the "PCMS_LFOStep14"
        /// parameter name.
        /// </summary>
        private void PCMS_StepLFOStep14_1ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if ((int)PCMS_StepLFOStep14_1ScrollBar.Value > 36)
            {
                PCMS_StepLFOStep14_1TextBlock.Text = "+" + ((int)PCMS_StepLFOStep14_1ScrollBar.Value - 36).ToString();
            }
            else
            {
                PCMS_StepLFOStep14_1TextBlock.Text = ((int)PCMS_StepLFOStep14_1ScrollBar.Value - 36).ToString();
            }

            if (ParaDataSetFlag == false)
            {
                // The stored Step14 value for partial 0 is the unshifted slider position, with 36
                // meaning no offset.
                Sav_PCMS_StepLFO[Sav_StudioSetPara.SelectedPart, 0].Step14 = (byte)PCMS_StepLFOStep14_1ScrollBar.Value;
                SendPCMSStepLFOMIDIData("PCMS_LFOStep14", Sav_PCMS_StepLFO[Sav_StudioSetPara.SelectedPart, 0].Step14, Sav_StudioSetPara.SelectedPart, 0);
                PCMS_StepLFOImageRendering(0);

                // Linking from partial 1 requires PCMS_PartialSelBox1 to be checked as well as the
                // target partial's box.
                if (PartialSelectFlag == true)
                {
                    if (PCMS_PartialSelBox1.IsChecked == true && PCMS_PartialSelBox2.IsChecked == true)
                        PCMS_StepLFOStep14_2ScrollBar.Value = PCMS_StepLFOStep14_1ScrollBar.Value;


                    if (PCMS_PartialSelBox1.IsChecked == true && PCMS_PartialSelBox3.IsChecked == true)
                        PCMS_StepLFOStep14_3ScrollBar.Value = PCMS_StepLFOStep14_1ScrollBar.Value;

                    if (PCMS_PartialSelBox1.IsChecked == true && PCMS_PartialSelBox4.IsChecked == true)
                        PCMS_StepLFOStep14_4ScrollBar.Value = PCMS_StepLFOStep14_1ScrollBar.Value;
                }
            }
        }

        /// <summary>
        /// Handles step 14 of partial index 1, linked through PCMS_PartialSelBox2.
        /// </summary>
        private void PCMS_StepLFOStep14_2ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if ((int)PCMS_StepLFOStep14_2ScrollBar.Value > 36)
            {
                PCMS_StepLFOStep14_2TextBlock.Text = "+" + ((int)PCMS_StepLFOStep14_2ScrollBar.Value - 36).ToString();
            }
            else
            {
                PCMS_StepLFOStep14_2TextBlock.Text = ((int)PCMS_StepLFOStep14_2ScrollBar.Value - 36).ToString();
            }

            if (ParaDataSetFlag == false)
            {
                // The Step14 byte for partial index 1 is written before the send reads it back.
                Sav_PCMS_StepLFO[Sav_StudioSetPara.SelectedPart, 1].Step14 = (byte)PCMS_StepLFOStep14_2ScrollBar.Value;
                SendPCMSStepLFOMIDIData("PCMS_LFOStep14", Sav_PCMS_StepLFO[Sav_StudioSetPara.SelectedPart, 1].Step14, Sav_StudioSetPara.SelectedPart, 1);
                PCMS_StepLFOImageRendering(1);

                if (PartialSelectFlag == true)
                {
                    if (PCMS_PartialSelBox2.IsChecked == true && PCMS_PartialSelBox1.IsChecked == true)
                        PCMS_StepLFOStep14_1ScrollBar.Value = PCMS_StepLFOStep14_2ScrollBar.Value;

                    if (PCMS_PartialSelBox2.IsChecked == true && PCMS_PartialSelBox3.IsChecked == true)
                        PCMS_StepLFOStep14_3ScrollBar.Value = PCMS_StepLFOStep14_2ScrollBar.Value;

                    if (PCMS_PartialSelBox2.IsChecked == true && PCMS_PartialSelBox4.IsChecked == true)
                        PCMS_StepLFOStep14_4ScrollBar.Value = PCMS_StepLFOStep14_2ScrollBar.Value;
                }
            }
        }

        /// <summary>
        /// Handles step 14 of partial index 2, the third partial.
        /// </summary>
        private void PCMS_StepLFOStep14_3ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if ((int)PCMS_StepLFOStep14_3ScrollBar.Value > 36)
            {
                PCMS_StepLFOStep14_3TextBlock.Text = "+" + ((int)PCMS_StepLFOStep14_3ScrollBar.Value - 36).ToString();
            }
            else
            {
                PCMS_StepLFOStep14_3TextBlock.Text = ((int)PCMS_StepLFOStep14_3ScrollBar.Value - 36).ToString();
            }

            if (ParaDataSetFlag == false)
            {
                // For partial index 2, the stored, sent and redrawn values all come from the same
                // raw slider byte.
                Sav_PCMS_StepLFO[Sav_StudioSetPara.SelectedPart, 2].Step14 = (byte)PCMS_StepLFOStep14_3ScrollBar.Value;
                SendPCMSStepLFOMIDIData("PCMS_LFOStep14", Sav_PCMS_StepLFO[Sav_StudioSetPara.SelectedPart, 2].Step14, Sav_StudioSetPara.SelectedPart, 2);
                PCMS_StepLFOImageRendering(2);

                // Copies go to partials 1, 2 and 4 only when PCMS_PartialSelBox3 is checked
                // together with each target's box.
                if (PartialSelectFlag == true)
                {
                    if (PCMS_PartialSelBox3.IsChecked == true && PCMS_PartialSelBox1.IsChecked == true)
                        PCMS_StepLFOStep14_1ScrollBar.Value = PCMS_StepLFOStep14_3ScrollBar.Value;

                    if (PCMS_PartialSelBox3.IsChecked == true && PCMS_PartialSelBox2.IsChecked == true)
                        PCMS_StepLFOStep14_2ScrollBar.Value = PCMS_StepLFOStep14_3ScrollBar.Value;

                    // The last copy targets partial 4. If its value already matches, no
                    // ValueChanged is raised and nothing further happens.
                    if (PCMS_PartialSelBox3.IsChecked == true && PCMS_PartialSelBox4.IsChecked == true)
                        PCMS_StepLFOStep14_4ScrollBar.Value = PCMS_StepLFOStep14_3ScrollBar.Value;
                }
            }
        }
    }
}
