/*
 * Handles value changes on the step-value scroll bars of a step LFO. Each handler covers one step,
 * from seven to eleven, and one partial, where the suffix _1 to _4 maps to partial index 0 to 3
 * and to PCMS_PartialSelBox1 to 4. Every handler first shows the scroll bar value as a signed
 * offset from 36 in its paired text block. Unless ParaDataSetFlag is set, it then writes the raw
 * value into Sav_PCMS_StepLFO at the selected part and partial, sends it with
 * SendPCMSStepLFOMIDIData under the step's key, and redraws that partial with
 * PCMS_StepLFOImageRendering. When PartialSelectFlag is on and the source partial's box is ticked,
 * it copies the value to the same step's scroll bars on the other ticked partials, and their own
 * handlers then repeat the store, send and redraw.
 */
namespace Integra_7Editor
{
    public partial class MainWindow : System.Windows.Window
    {
        /// <summary>
        /// Step 7, partial 4: this uses index 3 of the partial dimension, is gated by
        /// PCMS_PartialSelBox4, and copies to partials 1 to 3.
        /// </summary>
        private void PCMS_StepLFOStep07_4ScrollBar_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double> e)
        {
            // The double Value is truncated to int before the comparison. Because 36 is displayed
            // as 0, only values above 36 get an explicit plus sign; for example, 41 gives "+5".
            if ((int)PCMS_StepLFOStep07_4ScrollBar.Value > (36))
            {
                PCMS_StepLFOStep07_4TextBlock.Text = "+" + ((int)PCMS_StepLFOStep07_4ScrollBar.Value - 36);
            }
            else
            {
                // Values of 36 or less fall here, and the minus sign comes from the number itself:
                // 36 gives "0" and 30 gives "-6".
                PCMS_StepLFOStep07_4TextBlock.Text = "" + ((int)PCMS_StepLFOStep07_4ScrollBar.Value - 36);
            }
            // The label is refreshed regardless of the flag. While ParaDataSetFlag is true,
            // nothing is stored, sent, redrawn or copied, so setting Value under that flag updates
            // only the display.
            if (ParaDataSetFlag == false)
            {
                // The stored value is the raw scroll position, not the offset shown in the label.
                // The byte cast drops any fraction, so 40.7 is stored as 40. The first index is
                // the selected part and the second is the partial.
                Sav_PCMS_StepLFO[(int)Sav_StudioSetPara.SelectedPart, 3].Step07 = (byte)PCMS_StepLFOStep07_4ScrollBar.Value;
                // The value sent is read back from the array, so the store on the line above must
                // come first. The part and partial index travel with the step key.
                SendPCMSStepLFOMIDIData("PCMS_LFOStep07", Sav_PCMS_StepLFO[(int)Sav_StudioSetPara.SelectedPart, 3].Step07, Sav_StudioSetPara.SelectedPart, 3);
                // The redraw runs after the store and the send, and only for partial index 3.
                PCMS_StepLFOImageRendering(3);
                // Copying happens only when partial linking is on and this partial's own box is
                // ticked. If box 4 is clear, this partial changes alone even when other boxes are
                // ticked.
                if (PartialSelectFlag == true)
                {
                    if (PCMS_PartialSelBox4.IsChecked == true)
                    {
                        if (PCMS_PartialSelBox1.IsChecked == true)
                        {
                            // Assigning Value on another scroll bar raises that bar's ValueChanged
                            // event. WPF raises it only when the value really changes, so if the
                            // target already holds this value, the assignment does nothing.
                            PCMS_StepLFOStep07_1ScrollBar.Value = PCMS_StepLFOStep07_4ScrollBar.Value;
                        }
                        if (PCMS_PartialSelBox2.IsChecked == true)
                        {
                            PCMS_StepLFOStep07_2ScrollBar.Value = PCMS_StepLFOStep07_4ScrollBar.Value;
                        }
                        if (PCMS_PartialSelBox3.IsChecked == true)
                        {
                            PCMS_StepLFOStep07_3ScrollBar.Value = PCMS_StepLFOStep07_4ScrollBar.Value;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Step 8, partial 1: this uses index 0, is gated by PCMS_PartialSelBox1, and copies to
        /// partials 2, 3 and 4.
        /// </summary>
        private void PCMS_StepLFOStep08_1ScrollBar_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double> e)
        {
            // Example: a Value of 36.9 truncates to 36 and shows "0", while 37 shows "+1".
            if ((int)PCMS_StepLFOStep08_1ScrollBar.Value > (36))
            {
                PCMS_StepLFOStep08_1TextBlock.Text = "+" + ((int)PCMS_StepLFOStep08_1ScrollBar.Value - 36);
            }
            else
            {
                PCMS_StepLFOStep08_1TextBlock.Text = "" + ((int)PCMS_StepLFOStep08_1ScrollBar.Value - 36);
            }
            // This guard stops the store, send, redraw and copying whenever ParaDataSetFlag is
            // true; only the label text above still changes.
            if (ParaDataSetFlag == false)
            {
                // The partial index is fixed at 0 here, so the selected part alone decides which
                // row of Sav_PCMS_StepLFO changes.
                Sav_PCMS_StepLFO[(int)Sav_StudioSetPara.SelectedPart, 0].Step08 = (byte)PCMS_StepLFOStep08_1ScrollBar.Value;
                // The step key "PCMS_LFOStep08" is shared by all four step-8 handlers, which
                // differ only in the partial argument.
                SendPCMSStepLFOMIDIData("PCMS_LFOStep08", Sav_PCMS_StepLFO[(int)Sav_StudioSetPara.SelectedPart, 0].Step08, Sav_StudioSetPara.SelectedPart, 0);
                PCMS_StepLFOImageRendering(0);
                if (PartialSelectFlag == true)
                {
                    // The source partial must itself be ticked; the target boxes are checked one
                    // by one below.
                    if (PCMS_PartialSelBox1.IsChecked == true)
                    {
                        if (PCMS_PartialSelBox2.IsChecked == true)
                        {
                            // Setting Step08_2 runs PCMS_StepLFOStep08_2ScrollBar_ValueChanged,
                            // which stores and sends for index 1. With boxes 1 and 2 both ticked,
                            // it copies back to this bar, but the value is already equal, so no
                            // further event fires and the chain ends. It may also set bars 3 and 4
                            // first, which makes the later assignments here no-ops.
                            PCMS_StepLFOStep08_2ScrollBar.Value = PCMS_StepLFOStep08_1ScrollBar.Value;
                        }
                        if (PCMS_PartialSelBox3.IsChecked == true)
                        {
                            PCMS_StepLFOStep08_3ScrollBar.Value = PCMS_StepLFOStep08_1ScrollBar.Value;
                        }
                        if (PCMS_PartialSelBox4.IsChecked == true)
                        {
                            PCMS_StepLFOStep08_4ScrollBar.Value = PCMS_StepLFOStep08_1ScrollBar.Value;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Step 8, partial 2: this uses index 1, is gated by PCMS_PartialSelBox2, and copies to
        /// partials 1, 3 and 4.
        /// </summary>
        private void PCMS_StepLFOStep08_2ScrollBar_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double> e)
        {
            if ((int)PCMS_StepLFOStep08_2ScrollBar.Value > (36))
            {
                // The text is the truncated value minus 36, prefixed with "+" only when positive;
                // for example, 48 shows "+12".
                PCMS_StepLFOStep08_2TextBlock.Text = "+" + ((int)PCMS_StepLFOStep08_2ScrollBar.Value - 36);
            }
            else
            {
                PCMS_StepLFOStep08_2TextBlock.Text = "" + ((int)PCMS_StepLFOStep08_2ScrollBar.Value - 36);
            }
            // With ParaDataSetFlag true, none of the following happens, including the copies to
            // linked partials.
            if (ParaDataSetFlag == false)
            {
                // Row [selected part, 1] holds partial 2's steps; a fraction in Value is discarded
                // by the byte cast.
                Sav_PCMS_StepLFO[(int)Sav_StudioSetPara.SelectedPart, 1].Step08 = (byte)PCMS_StepLFOStep08_2ScrollBar.Value;
                SendPCMSStepLFOMIDIData("PCMS_LFOStep08", Sav_PCMS_StepLFO[(int)Sav_StudioSetPara.SelectedPart, 1].Step08, Sav_StudioSetPara.SelectedPart, 1);
                // The redraw follows the store, so it runs after the new step 8 value for index 1
                // is in the array.
                PCMS_StepLFOImageRendering(1);
                if (PartialSelectFlag == true)
                {
                    // If box 2 is not ticked, the linked partials keep their own step 8 values.
                    if (PCMS_PartialSelBox2.IsChecked == true)
                    {
                        if (PCMS_PartialSelBox1.IsChecked == true)
                        {
                            // Assigning partial 1's bar triggers its handler, which stores into
                            // index 0 and sends. That handler's own copy to bars 2 to 4 finds
                            // equal or newly set values, so the remaining assignments here can be
                            // no-ops.
                            PCMS_StepLFOStep08_1ScrollBar.Value = PCMS_StepLFOStep08_2ScrollBar.Value;
                        }
                        if (PCMS_PartialSelBox3.IsChecked == true)
                        {
                            PCMS_StepLFOStep08_3ScrollBar.Value = PCMS_StepLFOStep08_2ScrollBar.Value;
                        }
                        if (PCMS_PartialSelBox4.IsChecked == true)
                        {
                            PCMS_StepLFOStep08_4ScrollBar.Value = PCMS_StepLFOStep08_2ScrollBar.Value;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Step 8, partial 3: this uses index 2, is gated by PCMS_PartialSelBox3, and copies to
        /// partials 1, 2 and 4.
        /// </summary>
        private void PCMS_StepLFOStep08_3ScrollBar_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double> e)
        {
            if ((int)PCMS_StepLFOStep08_3ScrollBar.Value > (36))
            {
                // Example: 36 shows "0" through the else branch, and 39 shows "+3" here.
                PCMS_StepLFOStep08_3TextBlock.Text = "+" + ((int)PCMS_StepLFOStep08_3ScrollBar.Value - 36);
            }
            else
            {
                PCMS_StepLFOStep08_3TextBlock.Text = "" + ((int)PCMS_StepLFOStep08_3ScrollBar.Value - 36);
            }
            // The display is always updated, but storage, MIDI output, redraw and linking wait on
            // ParaDataSetFlag being false.
            if (ParaDataSetFlag == false)
            {
                // The partial index is 2 for this bar; the part index comes from
                // Sav_StudioSetPara.SelectedPart at the moment of the change.
                Sav_PCMS_StepLFO[(int)Sav_StudioSetPara.SelectedPart, 2].Step08 = (byte)PCMS_StepLFOStep08_3ScrollBar.Value;
                // The same array element just written is passed as the value, keeping the sent
                // data equal to the stored data.
                SendPCMSStepLFOMIDIData("PCMS_LFOStep08", Sav_PCMS_StepLFO[(int)Sav_StudioSetPara.SelectedPart, 2].Step08, Sav_StudioSetPara.SelectedPart, 2);
                PCMS_StepLFOImageRendering(2);
                if (PartialSelectFlag == true)
                {
                    // Linking requires both PartialSelectFlag and box 3; each target is then
                    // updated only if its own box is ticked.
                    if (PCMS_PartialSelBox3.IsChecked == true)
                    {
                        if (PCMS_PartialSelBox1.IsChecked == true)
                        {
                            PCMS_StepLFOStep08_1ScrollBar.Value = PCMS_StepLFOStep08_3ScrollBar.Value;
                        }
                        if (PCMS_PartialSelBox2.IsChecked == true)
                        {
                            // Because ValueChanged fires only on a real change, the mutual copying
                            // between linked step-8 bars settles after each bar has taken the new
                            // value once.
                            PCMS_StepLFOStep08_2ScrollBar.Value = PCMS_StepLFOStep08_3ScrollBar.Value;
                        }
                        if (PCMS_PartialSelBox4.IsChecked == true)
                        {
                            PCMS_StepLFOStep08_4ScrollBar.Value = PCMS_StepLFOStep08_3ScrollBar.Value;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Step 8, partial 4: this uses index 3, is gated by PCMS_PartialSelBox4, and copies to
        /// partials 1, 2 and 3.
        /// </summary>
        private void PCMS_StepLFOStep08_4ScrollBar_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double> e)
        {
            if ((int)PCMS_StepLFOStep08_4ScrollBar.Value > (36))
            {
                // The int cast happens before the subtraction, so 37.5 is treated as 37 and shows
                // "+1".
                PCMS_StepLFOStep08_4TextBlock.Text = "+" + ((int)PCMS_StepLFOStep08_4ScrollBar.Value - 36);
            }
            else
            {
                PCMS_StepLFOStep08_4TextBlock.Text = "" + ((int)PCMS_StepLFOStep08_4ScrollBar.Value - 36);
            }
            if (ParaDataSetFlag == false)
            {
                // The index 3 row of the selected part receives the raw position; the offset text
                // above is display only.
                Sav_PCMS_StepLFO[(int)Sav_StudioSetPara.SelectedPart, 3].Step08 = (byte)PCMS_StepLFOStep08_4ScrollBar.Value;
                SendPCMSStepLFOMIDIData("PCMS_LFOStep08", Sav_PCMS_StepLFO[(int)Sav_StudioSetPara.SelectedPart, 3].Step08, Sav_StudioSetPara.SelectedPart, 3);
                PCMS_StepLFOImageRendering(3);
                if (PartialSelectFlag == true)
                {
                    // With box 4 clear, the early exit here means no other partial is touched.
                    if (PCMS_PartialSelBox4.IsChecked == true)
                    {
                        if (PCMS_PartialSelBox1.IsChecked == true)
                        {
                            // Each assignment runs the target step-8 handler for that partial, so
                            // the value is stored and sent once per linked partial, not just once
                            // for this one.
                            PCMS_StepLFOStep08_1ScrollBar.Value = PCMS_StepLFOStep08_4ScrollBar.Value;
                        }
                        if (PCMS_PartialSelBox2.IsChecked == true)
                        {
                            PCMS_StepLFOStep08_2ScrollBar.Value = PCMS_StepLFOStep08_4ScrollBar.Value;
                        }
                        if (PCMS_PartialSelBox3.IsChecked == true)
                        {
                            PCMS_StepLFOStep08_3ScrollBar.Value = PCMS_StepLFOStep08_4ScrollBar.Value;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Step 9, partial 1: this uses index 0, is gated by PCMS_PartialSelBox1, and copies to
        /// partials 2, 3 and 4.
        /// </summary>
        private void PCMS_StepLFOStep09_1ScrollBar_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double> e)
        {
            if ((int)PCMS_StepLFOStep09_1ScrollBar.Value > (36))
            {
                // Values above 36 show as positive offsets; for example, 50 shows "+14".
                PCMS_StepLFOStep09_1TextBlock.Text = "+" + ((int)PCMS_StepLFOStep09_1ScrollBar.Value - 36);
            }
            else
            {
                PCMS_StepLFOStep09_1TextBlock.Text = "" + ((int)PCMS_StepLFOStep09_1ScrollBar.Value - 36);
            }
            // Only the label text changes when ParaDataSetFlag is true.
            if (ParaDataSetFlag == false)
            {
                // This writes the Step09 field for partial index 0 of the selected part.
                Sav_PCMS_StepLFO[(int)Sav_StudioSetPara.SelectedPart, 0].Step09 = (byte)PCMS_StepLFOStep09_1ScrollBar.Value;
                SendPCMSStepLFOMIDIData("PCMS_LFOStep09", Sav_PCMS_StepLFO[(int)Sav_StudioSetPara.SelectedPart, 0].Step09, Sav_StudioSetPara.SelectedPart, 0);
                // The redraw is limited to partial index 0, even though linked partials may change
                // just below.
                PCMS_StepLFOImageRendering(0);
                if (PartialSelectFlag == true)
                {
                    if (PCMS_PartialSelBox1.IsChecked == true)
                    {
                        if (PCMS_PartialSelBox2.IsChecked == true)
                        {
                            // This runs PCMS_StepLFOStep09_2ScrollBar_ValueChanged, which handles
                            // index 1's store, send and redraw. Its copy back to this bar sees an
                            // unchanged value and raises nothing.
                            PCMS_StepLFOStep09_2ScrollBar.Value = PCMS_StepLFOStep09_1ScrollBar.Value;
                        }
                        if (PCMS_PartialSelBox3.IsChecked == true)
                        {
                            PCMS_StepLFOStep09_3ScrollBar.Value = PCMS_StepLFOStep09_1ScrollBar.Value;
                        }
                        if (PCMS_PartialSelBox4.IsChecked == true)
                        {
                            PCMS_StepLFOStep09_4ScrollBar.Value = PCMS_StepLFOStep09_1ScrollBar.Value;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Step 9, partial 2: this uses index 1, is gated by PCMS_PartialSelBox2, and copies to
        /// partials 1, 3 and 4.
        /// </summary>
        private void PCMS_StepLFOStep09_2ScrollBar_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double> e)
        {
            if ((int)PCMS_StepLFOStep09_2ScrollBar.Value > (36))
            {
                PCMS_StepLFOStep09_2TextBlock.Text = "+" + ((int)PCMS_StepLFOStep09_2ScrollBar.Value - 36);
            }
            else
            {
                // For 0, the lowest value the truncated int could hold if the bar starts at zero,
                // the text is "-36".
                PCMS_StepLFOStep09_2TextBlock.Text = "" + ((int)PCMS_StepLFOStep09_2ScrollBar.Value - 36);
            }
            if (ParaDataSetFlag == false)
            {
                // Stored as a byte from the raw position of partial 2's bar.
                Sav_PCMS_StepLFO[(int)Sav_StudioSetPara.SelectedPart, 1].Step09 = (byte)PCMS_StepLFOStep09_2ScrollBar.Value;
                SendPCMSStepLFOMIDIData("PCMS_LFOStep09", Sav_PCMS_StepLFO[(int)Sav_StudioSetPara.SelectedPart, 1].Step09, Sav_StudioSetPara.SelectedPart, 1);
                PCMS_StepLFOImageRendering(1);
                if (PartialSelectFlag == true)
                {
                    // Copies go out only when box 2 is ticked; the other partials' boxes only
                    // choose the targets.
                    if (PCMS_PartialSelBox2.IsChecked == true)
                    {
                        if (PCMS_PartialSelBox1.IsChecked == true)
                        {
                            // The handler for partial 1 then runs in turn and may itself reach
                            // bars 3 and 4 before this method does.
                            PCMS_StepLFOStep09_1ScrollBar.Value = PCMS_StepLFOStep09_2ScrollBar.Value;
                        }
                        if (PCMS_PartialSelBox3.IsChecked == true)
                        {
                            PCMS_StepLFOStep09_3ScrollBar.Value = PCMS_StepLFOStep09_2ScrollBar.Value;
                        }
                        if (PCMS_PartialSelBox4.IsChecked == true)
                        {
                            PCMS_StepLFOStep09_4ScrollBar.Value = PCMS_StepLFOStep09_2ScrollBar.Value;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Step 9, partial 3: this uses index 2, is gated by PCMS_PartialSelBox3, and copies to
        /// partials 1, 2 and 4.
        /// </summary>
        private void PCMS_StepLFOStep09_3ScrollBar_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double> e)
        {
            if ((int)PCMS_StepLFOStep09_3ScrollBar.Value > (36))
            {
                PCMS_StepLFOStep09_3TextBlock.Text = "+" + ((int)PCMS_StepLFOStep09_3ScrollBar.Value - 36);
            }
            else
            {
                PCMS_StepLFOStep09_3TextBlock.Text = "" + ((int)PCMS_StepLFOStep09_3ScrollBar.Value - 36);
            }
            // This guard is checked after the label update, so the text stays current even while
            // ParaDataSetFlag is set.
            if (ParaDataSetFlag == false)
            {
                // The index 2 row receives the new Step09 value.
                Sav_PCMS_StepLFO[(int)Sav_StudioSetPara.SelectedPart, 2].Step09 = (byte)PCMS_StepLFOStep09_3ScrollBar.Value;
                // The store must precede this call, because the value argument is read from the
                // array.
                SendPCMSStepLFOMIDIData("PCMS_LFOStep09", Sav_PCMS_StepLFO[(int)Sav_StudioSetPara.SelectedPart, 2].Step09, Sav_StudioSetPara.SelectedPart, 2);
                PCMS_StepLFOImageRendering(2);
                if (PartialSelectFlag == true)
                {
                    if (PCMS_PartialSelBox3.IsChecked == true)
                    {
                        if (PCMS_PartialSelBox1.IsChecked == true)
                        {
                            PCMS_StepLFOStep09_1ScrollBar.Value = PCMS_StepLFOStep09_3ScrollBar.Value;
                        }
                        if (PCMS_PartialSelBox2.IsChecked == true)
                        {
                            PCMS_StepLFOStep09_2ScrollBar.Value = PCMS_StepLFOStep09_3ScrollBar.Value;
                        }
                        if (PCMS_PartialSelBox4.IsChecked == true)
                        {
                            // Setting bar 4 runs the partial-4 step-9 handler; an equal value
                            // raises no event, which ends the chain.
                            PCMS_StepLFOStep09_4ScrollBar.Value = PCMS_StepLFOStep09_3ScrollBar.Value;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Step 9, partial 4: this uses index 3, is gated by PCMS_PartialSelBox4, and copies to
        /// partials 1, 2 and 3.
        /// </summary>
        private void PCMS_StepLFOStep09_4ScrollBar_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double> e)
        {
            if ((int)PCMS_StepLFOStep09_4ScrollBar.Value > (36))
            {
                // Example: 60 shows "+24".
                PCMS_StepLFOStep09_4TextBlock.Text = "+" + ((int)PCMS_StepLFOStep09_4ScrollBar.Value - 36);
            }
            else
            {
                PCMS_StepLFOStep09_4TextBlock.Text = "" + ((int)PCMS_StepLFOStep09_4ScrollBar.Value - 36);
            }
            if (ParaDataSetFlag == false)
            {
                // Row [selected part, 3] is written; changing the selected part beforehand
                // redirects where the value lands.
                Sav_PCMS_StepLFO[(int)Sav_StudioSetPara.SelectedPart, 3].Step09 = (byte)PCMS_StepLFOStep09_4ScrollBar.Value;
                SendPCMSStepLFOMIDIData("PCMS_LFOStep09", Sav_PCMS_StepLFO[(int)Sav_StudioSetPara.SelectedPart, 3].Step09, Sav_StudioSetPara.SelectedPart, 3);
                PCMS_StepLFOImageRendering(3);
                if (PartialSelectFlag == true)
                {
                    // A cleared box 4 keeps this change local to partial 4.
                    if (PCMS_PartialSelBox4.IsChecked == true)
                    {
                        if (PCMS_PartialSelBox1.IsChecked == true)
                        {
                            // Each linked bar's own handler does the store and send for its
                            // partial, so this method never writes other rows directly.
                            PCMS_StepLFOStep09_1ScrollBar.Value = PCMS_StepLFOStep09_4ScrollBar.Value;
                        }
                        if (PCMS_PartialSelBox2.IsChecked == true)
                        {
                            PCMS_StepLFOStep09_2ScrollBar.Value = PCMS_StepLFOStep09_4ScrollBar.Value;
                        }
                        if (PCMS_PartialSelBox3.IsChecked == true)
                        {
                            PCMS_StepLFOStep09_3ScrollBar.Value = PCMS_StepLFOStep09_4ScrollBar.Value;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Step 10, partial 1: this uses index 0, is gated by PCMS_PartialSelBox1, and copies to
        /// partials 2, 3 and 4.
        /// </summary>
        private void PCMS_StepLFOStep10_1ScrollBar_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double> e)
        {
            if ((int)PCMS_StepLFOStep10_1ScrollBar.Value > (36))
            {
                // Only values above 36 reach this branch; for example, 46 shows "+10".
                PCMS_StepLFOStep10_1TextBlock.Text = "+" + ((int)PCMS_StepLFOStep10_1ScrollBar.Value - 36);
            }
            else
            {
                PCMS_StepLFOStep10_1TextBlock.Text = "" + ((int)PCMS_StepLFOStep10_1ScrollBar.Value - 36);
            }
            if (ParaDataSetFlag == false)
            {
                // The Step10 field of partial index 0 for the selected part takes the raw
                // position.
                Sav_PCMS_StepLFO[(int)Sav_StudioSetPara.SelectedPart, 0].Step10 = (byte)PCMS_StepLFOStep10_1ScrollBar.Value;
                // The key "PCMS_LFOStep10" together with partial 0 identifies the value being
                // sent.
                SendPCMSStepLFOMIDIData("PCMS_LFOStep10", Sav_PCMS_StepLFO[(int)Sav_StudioSetPara.SelectedPart, 0].Step10, Sav_StudioSetPara.SelectedPart, 0);
                PCMS_StepLFOImageRendering(0);
                if (PartialSelectFlag == true)
                {
                    if (PCMS_PartialSelBox1.IsChecked == true)
                    {
                        if (PCMS_PartialSelBox2.IsChecked == true)
                        {
                            // This assignment runs the partial-2 step-10 handler, which stores,
                            // sends and redraws index 1 and may copy onward.
                            PCMS_StepLFOStep10_2ScrollBar.Value = PCMS_StepLFOStep10_1ScrollBar.Value;
                        }
                        if (PCMS_PartialSelBox3.IsChecked == true)
                        {
                            PCMS_StepLFOStep10_3ScrollBar.Value = PCMS_StepLFOStep10_1ScrollBar.Value;
                        }
                        if (PCMS_PartialSelBox4.IsChecked == true)
                        {
                            PCMS_StepLFOStep10_4ScrollBar.Value = PCMS_StepLFOStep10_1ScrollBar.Value;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Step 10, partial 2: this uses index 1, is gated by PCMS_PartialSelBox2, and copies to
        /// partials 1, 3 and 4.
        /// </summary>
        private void PCMS_StepLFOStep10_2ScrollBar_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double> e)
        {
            if ((int)PCMS_StepLFOStep10_2ScrollBar.Value > (36))
            {
                PCMS_StepLFOStep10_2TextBlock.Text = "+" + ((int)PCMS_StepLFOStep10_2ScrollBar.Value - 36);
            }
            else
            {
                // For 20, the text is "-16".
                PCMS_StepLFOStep10_2TextBlock.Text = "" + ((int)PCMS_StepLFOStep10_2ScrollBar.Value - 36);
            }
            if (ParaDataSetFlag == false)
            {
                // Index 1 is written here, and the send that follows reads this same element.
                Sav_PCMS_StepLFO[(int)Sav_StudioSetPara.SelectedPart, 1].Step10 = (byte)PCMS_StepLFOStep10_2ScrollBar.Value;
                SendPCMSStepLFOMIDIData("PCMS_LFOStep10", Sav_PCMS_StepLFO[(int)Sav_StudioSetPara.SelectedPart, 1].Step10, Sav_StudioSetPara.SelectedPart, 1);
                PCMS_StepLFOImageRendering(1);
                if (PartialSelectFlag == true)
                {
                    if (PCMS_PartialSelBox2.IsChecked == true)
                    {
                        if (PCMS_PartialSelBox1.IsChecked == true)
                        {
                            // Because this partial's box is ticked, the target handler's copy back
                            // finds this value unchanged and stops.
                            PCMS_StepLFOStep10_1ScrollBar.Value = PCMS_StepLFOStep10_2ScrollBar.Value;
                        }
                        if (PCMS_PartialSelBox3.IsChecked == true)
                        {
                            PCMS_StepLFOStep10_3ScrollBar.Value = PCMS_StepLFOStep10_2ScrollBar.Value;
                        }
                        if (PCMS_PartialSelBox4.IsChecked == true)
                        {
                            PCMS_StepLFOStep10_4ScrollBar.Value = PCMS_StepLFOStep10_2ScrollBar.Value;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Step 10, partial 3: this uses index 2, is gated by PCMS_PartialSelBox3, and copies to
        /// partials 1, 2 and 4.
        /// </summary>
        private void PCMS_StepLFOStep10_3ScrollBar_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double> e)
        {
            if ((int)PCMS_StepLFOStep10_3ScrollBar.Value > (36))
            {
                PCMS_StepLFOStep10_3TextBlock.Text = "+" + ((int)PCMS_StepLFOStep10_3ScrollBar.Value - 36);
            }
            else
            {
                PCMS_StepLFOStep10_3TextBlock.Text = "" + ((int)PCMS_StepLFOStep10_3ScrollBar.Value - 36);
            }
            // A true ParaDataSetFlag also blocks the copies below, so linked bars do not follow
            // during such updates.
            if (ParaDataSetFlag == false)
            {
                // Index 2 of the selected part gets the truncated raw value.
                Sav_PCMS_StepLFO[(int)Sav_StudioSetPara.SelectedPart, 2].Step10 = (byte)PCMS_StepLFOStep10_3ScrollBar.Value;
                SendPCMSStepLFOMIDIData("PCMS_LFOStep10", Sav_PCMS_StepLFO[(int)Sav_StudioSetPara.SelectedPart, 2].Step10, Sav_StudioSetPara.SelectedPart, 2);
                // The redraw covers partial index 2 only; each linked partial's handler redraws
                // its own partial.
                PCMS_StepLFOImageRendering(2);
                if (PartialSelectFlag == true)
                {
                    if (PCMS_PartialSelBox3.IsChecked == true)
                    {
                        if (PCMS_PartialSelBox1.IsChecked == true)
                        {
                            PCMS_StepLFOStep10_1ScrollBar.Value = PCMS_StepLFOStep10_3ScrollBar.Value;
                        }
                        if (PCMS_PartialSelBox2.IsChecked == true)
                        {
                            PCMS_StepLFOStep10_2ScrollBar.Value = PCMS_StepLFOStep10_3ScrollBar.Value;
                        }
                        if (PCMS_PartialSelBox4.IsChecked == true)
                        {
                            PCMS_StepLFOStep10_4ScrollBar.Value = PCMS_StepLFOStep10_3ScrollBar.Value;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Step 10, partial 4: this uses index 3, is gated by PCMS_PartialSelBox4, and copies to
        /// partials 1, 2 and 3.
        /// </summary>
        private void PCMS_StepLFOStep10_4ScrollBar_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double> e)
        {
            if ((int)PCMS_StepLFOStep10_4ScrollBar.Value > (36))
            {
                PCMS_StepLFOStep10_4TextBlock.Text = "+" + ((int)PCMS_StepLFOStep10_4ScrollBar.Value - 36);
            }
            else
            {
                PCMS_StepLFOStep10_4TextBlock.Text = "" + ((int)PCMS_StepLFOStep10_4ScrollBar.Value - 36);
            }
            if (ParaDataSetFlag == false)
            {
                // Index 3 of the selected part receives the byte value.
                Sav_PCMS_StepLFO[(int)Sav_StudioSetPara.SelectedPart, 3].Step10 = (byte)PCMS_StepLFOStep10_4ScrollBar.Value;
                SendPCMSStepLFOMIDIData("PCMS_LFOStep10", Sav_PCMS_StepLFO[(int)Sav_StudioSetPara.SelectedPart, 3].Step10, Sav_StudioSetPara.SelectedPart, 3);
                PCMS_StepLFOImageRendering(3);
                if (PartialSelectFlag == true)
                {
                    // Only a ticked box 4 lets this change spread to other partials.
                    if (PCMS_PartialSelBox4.IsChecked == true)
                    {
                        if (PCMS_PartialSelBox1.IsChecked == true)
                        {
                            PCMS_StepLFOStep10_1ScrollBar.Value = PCMS_StepLFOStep10_4ScrollBar.Value;
                        }
                        if (PCMS_PartialSelBox2.IsChecked == true)
                        {
                            PCMS_StepLFOStep10_2ScrollBar.Value = PCMS_StepLFOStep10_4ScrollBar.Value;
                        }
                        if (PCMS_PartialSelBox3.IsChecked == true)
                        {
                            PCMS_StepLFOStep10_3ScrollBar.Value = PCMS_StepLFOStep10_4ScrollBar.Value;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Step 11, partial 1: this uses index 0, is gated by PCMS_PartialSelBox1, and copies to
        /// partials 2, 3 and 4.
        /// </summary>
        private void PCMS_StepLFOStep11_1ScrollBar_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double> e)
        {
            // The same offset display as the other steps: 36 shows "0", 37 shows "+1" and 35 shows
            // "-1".
            if ((int)PCMS_StepLFOStep11_1ScrollBar.Value > (36))
            {
                PCMS_StepLFOStep11_1TextBlock.Text = "+" + ((int)PCMS_StepLFOStep11_1ScrollBar.Value - 36);
            }
            else
            {
                PCMS_StepLFOStep11_1TextBlock.Text = "" + ((int)PCMS_StepLFOStep11_1ScrollBar.Value - 36);
            }
            if (ParaDataSetFlag == false)
            {
                // The Step11 field of partial index 0 is written before the send, which reads it
                // back.
                Sav_PCMS_StepLFO[(int)Sav_StudioSetPara.SelectedPart, 0].Step11 = (byte)PCMS_StepLFOStep11_1ScrollBar.Value;
                // The key "PCMS_LFOStep11" selects step 11, and partial 0 is passed with it.
                SendPCMSStepLFOMIDIData("PCMS_LFOStep11", Sav_PCMS_StepLFO[(int)Sav_StudioSetPara.SelectedPart, 0].Step11, Sav_StudioSetPara.SelectedPart, 0);
                PCMS_StepLFOImageRendering(0);
                if (PartialSelectFlag == true)
                {
                    if (PCMS_PartialSelBox1.IsChecked == true)
                    {
                        if (PCMS_PartialSelBox2.IsChecked == true)
                        {
                            // Assigning partial 2's step-11 bar raises its ValueChanged event only
                            // if its value differs from this one.
                            PCMS_StepLFOStep11_2ScrollBar.Value = PCMS_StepLFOStep11_1ScrollBar.Value;
                        }
                        if (PCMS_PartialSelBox3.IsChecked == true)
                        {
                            PCMS_StepLFOStep11_3ScrollBar.Value = PCMS_StepLFOStep11_1ScrollBar.Value;
                        }
                        if (PCMS_PartialSelBox4.IsChecked == true)
                        {
                            PCMS_StepLFOStep11_4ScrollBar.Value = PCMS_StepLFOStep11_1ScrollBar.Value;
                        }
                    }
                }
            }
        }
    }
}
