/*
 * Keeps the pitch-envelope time and level-0 scroll bars of the four partials in step with the
 * stored partial data and the instrument. Each ValueChanged handler first writes the bar's value
 * into its label. Then, unless ParaDataSetFlag is set, it stores the value as a byte in
 * Sav_PCMS_Pitch at the selected part and its own partial column, sends it through
 * SendPCMSParaMIDIData, and calls PCM_PitchEnvImageRendering for that column. Last, when
 * PartialSelectFlag is set and the source partial's box is checked, it copies the value to each
 * other partial whose box is also checked. Those copies raise the target bars' own handlers, so
 * the store, send and redraw repeat for each linked partial.
 */
using System.Windows;
namespace Integra_7Editor
{
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Handles the Time1 bar of the fourth partial, which maps to column 3 of Sav_PCMS_Pitch.
        /// In this file the bar suffix _1 to _4 always maps to column 0 to 3.
        /// </summary>
        private void PCMS_PitchEnvTime1_4ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // The label is refreshed even while ParaDataSetFlag is set, so a bar moved by code
            // still shows its number. The int cast drops any fraction, so a value of 12.7 shows as
            // 12.
            PCMS_PitchEnvTime1_4TextBlock.Text = ((int)PCMS_PitchEnvTime1_4ScrollBar.Value).ToString();
            // With ParaDataSetFlag set, only the label changes: nothing is stored, sent, redrawn
            // or copied to other partials.
            if (!ParaDataSetFlag)
            {
                // SelectedPart is cast to int only for the array index. The byte cast truncates
                // the same way as the label's int cast, so 12.7 is stored as 12 and the label and
                // stored value agree.
                Sav_PCMS_Pitch[(int)Sav_StudioSetPara.SelectedPart, 3].PitchEnvTime1 = (byte)PCMS_PitchEnvTime1_4ScrollBar.Value;
                // The value sent is read back from the array, so the store above must come first.
                // The part is passed uncast, and the column 3 used for the store is repeated as
                // the last argument.
                SendPCMSParaMIDIData("PCMS_PitchEnvTime1", Sav_PCMS_Pitch[(int)Sav_StudioSetPara.SelectedPart, 3].PitchEnvTime1, Sav_StudioSetPara.SelectedPart, 3);
                // The redraw is told only the partial column and runs after the array already
                // holds the new value.
                PCM_PitchEnvImageRendering(3);
                // Copying needs three conditions at once: PartialSelectFlag, this partial's own
                // box 4, and the target's box. If box 4 is unchecked, no other bar follows, even
                // when boxes 1 to 3 are all checked.
                if (PartialSelectFlag && PCMS_PartialSelBox4.IsChecked == true && PCMS_PartialSelBox1.IsChecked == true)
                {
                    // Assigning Value raises the target bar's ValueChanged handler, which stores
                    // and sends for column 0. WPF raises that event only when the value actually
                    // changes, so when the target copies the same value back here, the chain
                    // stops.
                    PCMS_PitchEnvTime1_1ScrollBar.Value = PCMS_PitchEnvTime1_4ScrollBar.Value;
                }
                if (PartialSelectFlag && PCMS_PartialSelBox4.IsChecked == true && PCMS_PartialSelBox2.IsChecked == true)
                {
                    PCMS_PitchEnvTime1_2ScrollBar.Value = PCMS_PitchEnvTime1_4ScrollBar.Value;
                }
                if (PartialSelectFlag && PCMS_PartialSelBox4.IsChecked == true && PCMS_PartialSelBox3.IsChecked == true)
                {
                    PCMS_PitchEnvTime1_3ScrollBar.Value = PCMS_PitchEnvTime1_4ScrollBar.Value;
                }
            }
        }

        /// <summary>
        /// Handles Time2 for partial 1 (column 0). The Time2, Time3 and Time4 handlers below repeat
        /// this shape, and only the field name, the key string, the bar names and the column
        /// change.
        /// </summary>
        private void PCMS_PitchEnvTime2_1ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            PCMS_PitchEnvTime2_1TextBlock.Text = ((int)PCMS_PitchEnvTime2_1ScrollBar.Value).ToString();
            if (!ParaDataSetFlag)
            {
                // The PitchEnvTime2 field written here and the "PCMS_PitchEnvTime2" key sent next
                // name the same parameter. A copied handler must keep the field and the key
                // paired, or the instrument receives a different parameter than the one stored.
                Sav_PCMS_Pitch[(int)Sav_StudioSetPara.SelectedPart, 0].PitchEnvTime2 = (byte)PCMS_PitchEnvTime2_1ScrollBar.Value;
                SendPCMSParaMIDIData("PCMS_PitchEnvTime2", Sav_PCMS_Pitch[(int)Sav_StudioSetPara.SelectedPart, 0].PitchEnvTime2, Sav_StudioSetPara.SelectedPart, 0);
                PCM_PitchEnvImageRendering(0);
                // Trace with boxes 1, 2 and 3 checked and this bar moved to 40. Bar 2 is set to 40
                // and its handler runs at once, storing and sending for column 1, and it sets bar
                // 3 to 40 in turn. When control returns here, bar 3 already holds 40, so the
                // assignment below raises no further event.
                if (PartialSelectFlag && PCMS_PartialSelBox1.IsChecked == true && PCMS_PartialSelBox2.IsChecked == true)
                {
                    PCMS_PitchEnvTime2_2ScrollBar.Value = PCMS_PitchEnvTime2_1ScrollBar.Value;
                }
                if (PartialSelectFlag && PCMS_PartialSelBox1.IsChecked == true && PCMS_PartialSelBox3.IsChecked == true)
                {
                    PCMS_PitchEnvTime2_3ScrollBar.Value = PCMS_PitchEnvTime2_1ScrollBar.Value;
                }
                if (PartialSelectFlag && PCMS_PartialSelBox1.IsChecked == true && PCMS_PartialSelBox4.IsChecked == true)
                {
                    PCMS_PitchEnvTime2_4ScrollBar.Value = PCMS_PitchEnvTime2_1ScrollBar.Value;
                }
            }
        }

        /// <summary>
        /// Handles Time2 for partial 2 (column 1). Its copy checks skip its own bar and try
        /// partials 1, 3 and 4 in that order.
        /// </summary>
        private void PCMS_PitchEnvTime2_2ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            PCMS_PitchEnvTime2_2TextBlock.Text = ((int)PCMS_PitchEnvTime2_2ScrollBar.Value).ToString();
            if (!ParaDataSetFlag)
            {
                // Only column 1 of the selected part's row changes; the other columns of that row
                // are left as they were.
                Sav_PCMS_Pitch[(int)Sav_StudioSetPara.SelectedPart, 1].PitchEnvTime2 = (byte)PCMS_PitchEnvTime2_2ScrollBar.Value;
                SendPCMSParaMIDIData("PCMS_PitchEnvTime2", Sav_PCMS_Pitch[(int)Sav_StudioSetPara.SelectedPart, 1].PitchEnvTime2, Sav_StudioSetPara.SelectedPart, 1);
                PCM_PitchEnvImageRendering(1);
                // The source box here is PartialSelBox2. When a handler is copied for a new
                // partial, both the own-box check and each target box must change with it.
                if (PartialSelectFlag && PCMS_PartialSelBox2.IsChecked == true && PCMS_PartialSelBox1.IsChecked == true)
                {
                    PCMS_PitchEnvTime2_1ScrollBar.Value = PCMS_PitchEnvTime2_2ScrollBar.Value;
                }
                if (PartialSelectFlag && PCMS_PartialSelBox2.IsChecked == true && PCMS_PartialSelBox3.IsChecked == true)
                {
                    PCMS_PitchEnvTime2_3ScrollBar.Value = PCMS_PitchEnvTime2_2ScrollBar.Value;
                }
                if (PartialSelectFlag && PCMS_PartialSelBox2.IsChecked == true && PCMS_PartialSelBox4.IsChecked == true)
                {
                    PCMS_PitchEnvTime2_4ScrollBar.Value = PCMS_PitchEnvTime2_2ScrollBar.Value;
                }
            }
        }

        /// <summary>
        /// Handles Time2 for partial 3 (column 2), with partials 1, 2 and 4 as copy targets.
        /// </summary>
        private void PCMS_PitchEnvTime2_3ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            PCMS_PitchEnvTime2_3TextBlock.Text = ((int)PCMS_PitchEnvTime2_3ScrollBar.Value).ToString();
            if (!ParaDataSetFlag)
            {
                // Column 2 is used both for the store and for the send and redraw below, so all
                // three stay aligned with partial 3.
                Sav_PCMS_Pitch[(int)Sav_StudioSetPara.SelectedPart, 2].PitchEnvTime2 = (byte)PCMS_PitchEnvTime2_3ScrollBar.Value;
                SendPCMSParaMIDIData("PCMS_PitchEnvTime2", Sav_PCMS_Pitch[(int)Sav_StudioSetPara.SelectedPart, 2].PitchEnvTime2, Sav_StudioSetPara.SelectedPart, 2);
                PCM_PitchEnvImageRendering(2);
                // Each target handler copies onward with its own box as the source. A chain of
                // checked boxes therefore settles once every linked bar holds the value, because
                // setting a bar to the value it already has raises no event.
                if (PartialSelectFlag && PCMS_PartialSelBox3.IsChecked == true && PCMS_PartialSelBox1.IsChecked == true)
                {
                    PCMS_PitchEnvTime2_1ScrollBar.Value = PCMS_PitchEnvTime2_3ScrollBar.Value;
                }
                if (PartialSelectFlag && PCMS_PartialSelBox3.IsChecked == true && PCMS_PartialSelBox2.IsChecked == true)
                {
                    PCMS_PitchEnvTime2_2ScrollBar.Value = PCMS_PitchEnvTime2_3ScrollBar.Value;
                }
                if (PartialSelectFlag && PCMS_PartialSelBox3.IsChecked == true && PCMS_PartialSelBox4.IsChecked == true)
                {
                    PCMS_PitchEnvTime2_4ScrollBar.Value = PCMS_PitchEnvTime2_3ScrollBar.Value;
                }
            }
        }

        /// <summary>
        /// Handles Time2 for partial 4 (column 3), with partials 1 to 3 as copy targets.
        /// </summary>
        private void PCMS_PitchEnvTime2_4ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            PCMS_PitchEnvTime2_4TextBlock.Text = ((int)PCMS_PitchEnvTime2_4ScrollBar.Value).ToString();
            if (!ParaDataSetFlag)
            {
                // The value goes into column 3 of the selected part before the send, which reads
                // it back from the array.
                Sav_PCMS_Pitch[(int)Sav_StudioSetPara.SelectedPart, 3].PitchEnvTime2 = (byte)PCMS_PitchEnvTime2_4ScrollBar.Value;
                SendPCMSParaMIDIData("PCMS_PitchEnvTime2", Sav_PCMS_Pitch[(int)Sav_StudioSetPara.SelectedPart, 3].PitchEnvTime2, Sav_StudioSetPara.SelectedPart, 3);
                PCM_PitchEnvImageRendering(3);
                // As in the other handlers, an unchecked box 4 stops all copying from this bar,
                // whatever the state of the other boxes.
                if (PartialSelectFlag && PCMS_PartialSelBox4.IsChecked == true && PCMS_PartialSelBox1.IsChecked == true)
                {
                    PCMS_PitchEnvTime2_1ScrollBar.Value = PCMS_PitchEnvTime2_4ScrollBar.Value;
                }
                if (PartialSelectFlag && PCMS_PartialSelBox4.IsChecked == true && PCMS_PartialSelBox2.IsChecked == true)
                {
                    PCMS_PitchEnvTime2_2ScrollBar.Value = PCMS_PitchEnvTime2_4ScrollBar.Value;
                }
                if (PartialSelectFlag && PCMS_PartialSelBox4.IsChecked == true && PCMS_PartialSelBox3.IsChecked == true)
                {
                    PCMS_PitchEnvTime2_3ScrollBar.Value = PCMS_PitchEnvTime2_4ScrollBar.Value;
                }
            }
        }

        /// <summary>
        /// Handles Time3 for partial 1 (column 0). Time3 has its own field, PitchEnvTime3, and its
        /// own key, "PCMS_PitchEnvTime3".
        /// </summary>
        private void PCMS_PitchEnvTime3_1ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            PCMS_PitchEnvTime3_1TextBlock.Text = ((int)PCMS_PitchEnvTime3_1ScrollBar.Value).ToString();
            if (!ParaDataSetFlag)
            {
                // Only PitchEnvTime3 changes; the Time2 and Time4 fields of the same entry are
                // left untouched.
                Sav_PCMS_Pitch[(int)Sav_StudioSetPara.SelectedPart, 0].PitchEnvTime3 = (byte)PCMS_PitchEnvTime3_1ScrollBar.Value;
                SendPCMSParaMIDIData("PCMS_PitchEnvTime3", Sav_PCMS_Pitch[(int)Sav_StudioSetPara.SelectedPart, 0].PitchEnvTime3, Sav_StudioSetPara.SelectedPart, 0);
                PCM_PitchEnvImageRendering(0);
                // Copies reach only the Time3 bars of the other partials; the Time2 and Time4 bars
                // never follow a Time3 change.
                if (PartialSelectFlag && PCMS_PartialSelBox1.IsChecked == true && PCMS_PartialSelBox2.IsChecked == true)
                {
                    PCMS_PitchEnvTime3_2ScrollBar.Value = PCMS_PitchEnvTime3_1ScrollBar.Value;
                }
                if (PartialSelectFlag && PCMS_PartialSelBox1.IsChecked == true && PCMS_PartialSelBox3.IsChecked == true)
                {
                    PCMS_PitchEnvTime3_3ScrollBar.Value = PCMS_PitchEnvTime3_1ScrollBar.Value;
                }
                if (PartialSelectFlag && PCMS_PartialSelBox1.IsChecked == true && PCMS_PartialSelBox4.IsChecked == true)
                {
                    PCMS_PitchEnvTime3_4ScrollBar.Value = PCMS_PitchEnvTime3_1ScrollBar.Value;
                }
            }
        }

        /// <summary>
        /// Handles Time3 for partial 2 (column 1), with partials 1, 3 and 4 as copy targets.
        /// </summary>
        private void PCMS_PitchEnvTime3_2ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            PCMS_PitchEnvTime3_2TextBlock.Text = ((int)PCMS_PitchEnvTime3_2ScrollBar.Value).ToString();
            if (!ParaDataSetFlag)
            {
                // The store and the send below both use column 1, so the instrument and the array
                // receive the same byte.
                Sav_PCMS_Pitch[(int)Sav_StudioSetPara.SelectedPart, 1].PitchEnvTime3 = (byte)PCMS_PitchEnvTime3_2ScrollBar.Value;
                SendPCMSParaMIDIData("PCMS_PitchEnvTime3", Sav_PCMS_Pitch[(int)Sav_StudioSetPara.SelectedPart, 1].PitchEnvTime3, Sav_StudioSetPara.SelectedPart, 1);
                PCM_PitchEnvImageRendering(1);
                // With box 2 unchecked, this bar moves alone, even if partials 1, 3 and 4 are
                // linked among themselves.
                if (PartialSelectFlag && PCMS_PartialSelBox2.IsChecked == true && PCMS_PartialSelBox1.IsChecked == true)
                {
                    PCMS_PitchEnvTime3_1ScrollBar.Value = PCMS_PitchEnvTime3_2ScrollBar.Value;
                }
                if (PartialSelectFlag && PCMS_PartialSelBox2.IsChecked == true && PCMS_PartialSelBox3.IsChecked == true)
                {
                    PCMS_PitchEnvTime3_3ScrollBar.Value = PCMS_PitchEnvTime3_2ScrollBar.Value;
                }
                if (PartialSelectFlag && PCMS_PartialSelBox2.IsChecked == true && PCMS_PartialSelBox4.IsChecked == true)
                {
                    PCMS_PitchEnvTime3_4ScrollBar.Value = PCMS_PitchEnvTime3_2ScrollBar.Value;
                }
            }
        }

        /// <summary>
        /// Handles Time3 for partial 3 (column 2), with partials 1, 2 and 4 as copy targets.
        /// </summary>
        private void PCMS_PitchEnvTime3_3ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            PCMS_PitchEnvTime3_3TextBlock.Text = ((int)PCMS_PitchEnvTime3_3ScrollBar.Value).ToString();
            if (!ParaDataSetFlag)
            {
                // The truncating byte cast matches the label, so a value of 25.9 is stored and
                // sent as 25.
                Sav_PCMS_Pitch[(int)Sav_StudioSetPara.SelectedPart, 2].PitchEnvTime3 = (byte)PCMS_PitchEnvTime3_3ScrollBar.Value;
                SendPCMSParaMIDIData("PCMS_PitchEnvTime3", Sav_PCMS_Pitch[(int)Sav_StudioSetPara.SelectedPart, 2].PitchEnvTime3, Sav_StudioSetPara.SelectedPart, 2);
                PCM_PitchEnvImageRendering(2);
                // Each copied value raises a full store, send and redraw for the target column, so
                // one move with all four boxes checked produces four sends.
                if (PartialSelectFlag && PCMS_PartialSelBox3.IsChecked == true && PCMS_PartialSelBox1.IsChecked == true)
                {
                    PCMS_PitchEnvTime3_1ScrollBar.Value = PCMS_PitchEnvTime3_3ScrollBar.Value;
                }
                if (PartialSelectFlag && PCMS_PartialSelBox3.IsChecked == true && PCMS_PartialSelBox2.IsChecked == true)
                {
                    PCMS_PitchEnvTime3_2ScrollBar.Value = PCMS_PitchEnvTime3_3ScrollBar.Value;
                }
                if (PartialSelectFlag && PCMS_PartialSelBox3.IsChecked == true && PCMS_PartialSelBox4.IsChecked == true)
                {
                    PCMS_PitchEnvTime3_4ScrollBar.Value = PCMS_PitchEnvTime3_3ScrollBar.Value;
                }
            }
        }

        /// <summary>
        /// Handles Time3 for partial 4 (column 3), with partials 1 to 3 as copy targets.
        /// </summary>
        private void PCMS_PitchEnvTime3_4ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            PCMS_PitchEnvTime3_4TextBlock.Text = ((int)PCMS_PitchEnvTime3_4ScrollBar.Value).ToString();
            if (!ParaDataSetFlag)
            {
                Sav_PCMS_Pitch[(int)Sav_StudioSetPara.SelectedPart, 3].PitchEnvTime3 = (byte)PCMS_PitchEnvTime3_4ScrollBar.Value;
                SendPCMSParaMIDIData("PCMS_PitchEnvTime3", Sav_PCMS_Pitch[(int)Sav_StudioSetPara.SelectedPart, 3].PitchEnvTime3, Sav_StudioSetPara.SelectedPart, 3);
                PCM_PitchEnvImageRendering(3);
                // Copy targets are tried in order 1, 2, 3. An earlier target's handler may already
                // have set a later bar, and then the later assignment raises no event.
                if (PartialSelectFlag && PCMS_PartialSelBox4.IsChecked == true && PCMS_PartialSelBox1.IsChecked == true)
                {
                    PCMS_PitchEnvTime3_1ScrollBar.Value = PCMS_PitchEnvTime3_4ScrollBar.Value;
                }
                if (PartialSelectFlag && PCMS_PartialSelBox4.IsChecked == true && PCMS_PartialSelBox2.IsChecked == true)
                {
                    PCMS_PitchEnvTime3_2ScrollBar.Value = PCMS_PitchEnvTime3_4ScrollBar.Value;
                }
                if (PartialSelectFlag && PCMS_PartialSelBox4.IsChecked == true && PCMS_PartialSelBox3.IsChecked == true)
                {
                    PCMS_PitchEnvTime3_3ScrollBar.Value = PCMS_PitchEnvTime3_4ScrollBar.Value;
                }
            }
        }

        /// <summary>
        /// Handles Time4 for partial 1 (column 0), stored in PitchEnvTime4 and sent under
        /// "PCMS_PitchEnvTime4".
        /// </summary>
        private void PCMS_PitchEnvTime4_1ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            PCMS_PitchEnvTime4_1TextBlock.Text = ((int)PCMS_PitchEnvTime4_1ScrollBar.Value).ToString();
            if (!ParaDataSetFlag)
            {
                // Column 0 of the selected part receives the new Time4 value before it is sent and
                // redrawn.
                Sav_PCMS_Pitch[(int)Sav_StudioSetPara.SelectedPart, 0].PitchEnvTime4 = (byte)PCMS_PitchEnvTime4_1ScrollBar.Value;
                SendPCMSParaMIDIData("PCMS_PitchEnvTime4", Sav_PCMS_Pitch[(int)Sav_StudioSetPara.SelectedPart, 0].PitchEnvTime4, Sav_StudioSetPara.SelectedPart, 0);
                PCM_PitchEnvImageRendering(0);
                // Copies go to the Time4 bars of partials 2, 3 and 4, each only when its own box
                // is checked together with box 1.
                if (PartialSelectFlag && PCMS_PartialSelBox1.IsChecked == true && PCMS_PartialSelBox2.IsChecked == true)
                {
                    PCMS_PitchEnvTime4_2ScrollBar.Value = PCMS_PitchEnvTime4_1ScrollBar.Value;
                }
                if (PartialSelectFlag && PCMS_PartialSelBox1.IsChecked == true && PCMS_PartialSelBox3.IsChecked == true)
                {
                    PCMS_PitchEnvTime4_3ScrollBar.Value = PCMS_PitchEnvTime4_1ScrollBar.Value;
                }
                if (PartialSelectFlag && PCMS_PartialSelBox1.IsChecked == true && PCMS_PartialSelBox4.IsChecked == true)
                {
                    PCMS_PitchEnvTime4_4ScrollBar.Value = PCMS_PitchEnvTime4_1ScrollBar.Value;
                }
            }
        }

        /// <summary>
        /// Handles Time4 for partial 2 (column 1), with partials 1, 3 and 4 as copy targets.
        /// </summary>
        private void PCMS_PitchEnvTime4_2ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            PCMS_PitchEnvTime4_2TextBlock.Text = ((int)PCMS_PitchEnvTime4_2ScrollBar.Value).ToString();
            if (!ParaDataSetFlag)
            {
                Sav_PCMS_Pitch[(int)Sav_StudioSetPara.SelectedPart, 1].PitchEnvTime4 = (byte)PCMS_PitchEnvTime4_2ScrollBar.Value;
                SendPCMSParaMIDIData("PCMS_PitchEnvTime4", Sav_PCMS_Pitch[(int)Sav_StudioSetPara.SelectedPart, 1].PitchEnvTime4, Sav_StudioSetPara.SelectedPart, 1);
                PCM_PitchEnvImageRendering(1);
                // The source box is PartialSelBox2, and bar 2 is never a target of its own
                // handler.
                if (PartialSelectFlag && PCMS_PartialSelBox2.IsChecked == true && PCMS_PartialSelBox1.IsChecked == true)
                {
                    PCMS_PitchEnvTime4_1ScrollBar.Value = PCMS_PitchEnvTime4_2ScrollBar.Value;
                }
                if (PartialSelectFlag && PCMS_PartialSelBox2.IsChecked == true && PCMS_PartialSelBox3.IsChecked == true)
                {
                    PCMS_PitchEnvTime4_3ScrollBar.Value = PCMS_PitchEnvTime4_2ScrollBar.Value;
                }
                if (PartialSelectFlag && PCMS_PartialSelBox2.IsChecked == true && PCMS_PartialSelBox4.IsChecked == true)
                {
                    PCMS_PitchEnvTime4_4ScrollBar.Value = PCMS_PitchEnvTime4_2ScrollBar.Value;
                }
            }
        }

        /// <summary>
        /// Handles Time4 for partial 3 (column 2), with partials 1, 2 and 4 as copy targets.
        /// </summary>
        private void PCMS_PitchEnvTime4_3ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            PCMS_PitchEnvTime4_3TextBlock.Text = ((int)PCMS_PitchEnvTime4_3ScrollBar.Value).ToString();
            if (!ParaDataSetFlag)
            {
                // Column 2 matches the argument passed to the send and the redraw below.
                Sav_PCMS_Pitch[(int)Sav_StudioSetPara.SelectedPart, 2].PitchEnvTime4 = (byte)PCMS_PitchEnvTime4_3ScrollBar.Value;
                SendPCMSParaMIDIData("PCMS_PitchEnvTime4", Sav_PCMS_Pitch[(int)Sav_StudioSetPara.SelectedPart, 2].PitchEnvTime4, Sav_StudioSetPara.SelectedPart, 2);
                PCM_PitchEnvImageRendering(2);
                if (PartialSelectFlag && PCMS_PartialSelBox3.IsChecked == true && PCMS_PartialSelBox1.IsChecked == true)
                {
                    PCMS_PitchEnvTime4_1ScrollBar.Value = PCMS_PitchEnvTime4_3ScrollBar.Value;
                }
                if (PartialSelectFlag && PCMS_PartialSelBox3.IsChecked == true && PCMS_PartialSelBox2.IsChecked == true)
                {
                    PCMS_PitchEnvTime4_2ScrollBar.Value = PCMS_PitchEnvTime4_3ScrollBar.Value;
                }
                if (PartialSelectFlag && PCMS_PartialSelBox3.IsChecked == true && PCMS_PartialSelBox4.IsChecked == true)
                {
                    PCMS_PitchEnvTime4_4ScrollBar.Value = PCMS_PitchEnvTime4_3ScrollBar.Value;
                }
            }
        }

        /// <summary>
        /// Handles Time4 for partial 4 (column 3), with partials 1 to 3 as copy targets.
        /// </summary>
        private void PCMS_PitchEnvTime4_4ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            PCMS_PitchEnvTime4_4TextBlock.Text = ((int)PCMS_PitchEnvTime4_4ScrollBar.Value).ToString();
            if (!ParaDataSetFlag)
            {
                Sav_PCMS_Pitch[(int)Sav_StudioSetPara.SelectedPart, 3].PitchEnvTime4 = (byte)PCMS_PitchEnvTime4_4ScrollBar.Value;
                SendPCMSParaMIDIData("PCMS_PitchEnvTime4", Sav_PCMS_Pitch[(int)Sav_StudioSetPara.SelectedPart, 3].PitchEnvTime4, Sav_StudioSetPara.SelectedPart, 3);
                PCM_PitchEnvImageRendering(3);
                // An unchecked box 4 stops every copy from this bar.
                if (PartialSelectFlag && PCMS_PartialSelBox4.IsChecked == true && PCMS_PartialSelBox1.IsChecked == true)
                {
                    PCMS_PitchEnvTime4_1ScrollBar.Value = PCMS_PitchEnvTime4_4ScrollBar.Value;
                }
                if (PartialSelectFlag && PCMS_PartialSelBox4.IsChecked == true && PCMS_PartialSelBox2.IsChecked == true)
                {
                    PCMS_PitchEnvTime4_2ScrollBar.Value = PCMS_PitchEnvTime4_4ScrollBar.Value;
                }
                if (PartialSelectFlag && PCMS_PartialSelBox4.IsChecked == true && PCMS_PartialSelBox3.IsChecked == true)
                {
                    PCMS_PitchEnvTime4_3ScrollBar.Value = PCMS_PitchEnvTime4_4ScrollBar.Value;
                }
            }
        }

        /// <summary>
        /// Handles the level-0 bar of partial 1 (column 0). Unlike the time bars, its label shows a
        /// signed offset from 63, while the raw bar value is what gets stored and sent.
        /// </summary>
        private void PCMS_PitchEnvLvl0_1ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // Values above 63 get an explicit plus sign, because ToString adds only a minus. For
            // example, 70 shows "+7", 63 shows "0" and 50 shows "-13".
            if ((int)PCMS_PitchEnvLvl0_1ScrollBar.Value > 63)
            {
                PCMS_PitchEnvLvl0_1TextBlock.Text = "+" + ((int)PCMS_PitchEnvLvl0_1ScrollBar.Value - 63).ToString();
            }
            else
            {
                // Here the value is 63 or less, so the offset is zero or negative and ToString
                // supplies any sign itself.
                PCMS_PitchEnvLvl0_1TextBlock.Text = ((int)PCMS_PitchEnvLvl0_1ScrollBar.Value - 63).ToString();
            }
            // The label above is formatted before this check, so the signed display stays current
            // even while ParaDataSetFlag blocks the store and the send.
            if (!ParaDataSetFlag)
            {
                // The raw bar value goes into PitchEnvLvl0, not the offset shown in the label: a
                // label of "+7" stores 70.
                Sav_PCMS_Pitch[(int)Sav_StudioSetPara.SelectedPart, 0].PitchEnvLvl0 = (byte)PCMS_PitchEnvLvl0_1ScrollBar.Value;
                // The sent value is the same raw byte read back from the array, so the offset of
                // 63 exists only in the label text.
                SendPCMSParaMIDIData("PCMS_PitchEnvLvl0", Sav_PCMS_Pitch[(int)Sav_StudioSetPara.SelectedPart, 0].PitchEnvLvl0, Sav_StudioSetPara.SelectedPart, 0);
                PCM_PitchEnvImageRendering(0);
                // Level 0 copies like the time bars and passes the raw value on. Each linked label
                // then computes the same signed offset.
                if (PartialSelectFlag && PCMS_PartialSelBox1.IsChecked == true && PCMS_PartialSelBox2.IsChecked == true)
                {
                    PCMS_PitchEnvLvl0_2ScrollBar.Value = PCMS_PitchEnvLvl0_1ScrollBar.Value;
                }
                if (PartialSelectFlag && PCMS_PartialSelBox1.IsChecked == true && PCMS_PartialSelBox3.IsChecked == true)
                {
                    PCMS_PitchEnvLvl0_3ScrollBar.Value = PCMS_PitchEnvLvl0_1ScrollBar.Value;
                }
                if (PartialSelectFlag && PCMS_PartialSelBox1.IsChecked == true && PCMS_PartialSelBox4.IsChecked == true)
                {
                    PCMS_PitchEnvLvl0_4ScrollBar.Value = PCMS_PitchEnvLvl0_1ScrollBar.Value;
                }
            }
        }

        /// <summary>
        /// Handles the level-0 bar of partial 2 (column 1), with the same signed label and partials
        /// 1, 3 and 4 as copy targets.
        /// </summary>
        private void PCMS_PitchEnvLvl0_2ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // The same split at 63 applies: 64 shows "+1" and 0 shows "-63".
            if ((int)PCMS_PitchEnvLvl0_2ScrollBar.Value > 63)
            {
                PCMS_PitchEnvLvl0_2TextBlock.Text = "+" + ((int)PCMS_PitchEnvLvl0_2ScrollBar.Value - 63).ToString();
            }
            else
            {
                PCMS_PitchEnvLvl0_2TextBlock.Text = ((int)PCMS_PitchEnvLvl0_2ScrollBar.Value - 63).ToString();
            }
            if (!ParaDataSetFlag)
            {
                // The raw value is stored in column 1; any change to the label offset must leave
                // this stored value unchanged.
                Sav_PCMS_Pitch[(int)Sav_StudioSetPara.SelectedPart, 1].PitchEnvLvl0 = (byte)PCMS_PitchEnvLvl0_2ScrollBar.Value;
                SendPCMSParaMIDIData("PCMS_PitchEnvLvl0", Sav_PCMS_Pitch[(int)Sav_StudioSetPara.SelectedPart, 1].PitchEnvLvl0, Sav_StudioSetPara.SelectedPart, 1);
                PCM_PitchEnvImageRendering(1);
                // Box 2 must be checked for any copy. Setting bar 1 here runs partial 1's level-0
                // handler, which may then copy on to bars 3 and 4 itself.
                if (PartialSelectFlag && PCMS_PartialSelBox2.IsChecked == true && PCMS_PartialSelBox1.IsChecked == true)
                {
                    PCMS_PitchEnvLvl0_1ScrollBar.Value = PCMS_PitchEnvLvl0_2ScrollBar.Value;
                }
                if (PartialSelectFlag && PCMS_PartialSelBox2.IsChecked == true && PCMS_PartialSelBox3.IsChecked == true)
                {
                    PCMS_PitchEnvLvl0_3ScrollBar.Value = PCMS_PitchEnvLvl0_2ScrollBar.Value;
                }
                if (PartialSelectFlag && PCMS_PartialSelBox2.IsChecked == true && PCMS_PartialSelBox4.IsChecked == true)
                {
                    PCMS_PitchEnvLvl0_4ScrollBar.Value = PCMS_PitchEnvLvl0_2ScrollBar.Value;
                }
            }
        }
    }
}
