/*
 * Event handlers for four partials, each with its own column of controls, that edit TVA envelope
 * values of the selected part: T4 velocity sensitivity, time keyfollow, and times 1 to 3. Each
 * handler follows the same path. It updates the control's label where there is one, writes the
 * value as a byte into Sav_PCMS_TVA[Sav_StudioSetPara.SelectedPart, partial], and passes the value
 * to SendPCMSParaMIDIData. The time handlers also redraw the envelope image. While
 * PartialSelectFlag is set, the new value is copied to the matching control of every other checked
 * partial, which re-enters that control's own handler.
 */
using System.Windows;
using System.Windows.Controls;
using System.Xml.XPath;
using System.Windows.Threading;

namespace Integra_7Editor
{
    /// <summary>
    /// MainWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Handles the T4 velocity sensitivity bar of the third partial, which is array index 2.
        /// The label always updates, but storing, sending and mirroring happen only while
        /// ParaDataSetFlag is false.
        /// </summary>
        private void PCMS_TVAEnvT4VSens3ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // The label shows the raw value offset by 63. For example, 70 gives "+7", 63 gives "0"
            // with no sign, and 50 gives "-13", which takes its minus sign from ToString.
            if ((int)PCMS_TVAEnvT4VSens3ScrollBar.Value > 63)
                PCMS_TVAEnvT4VSens3TextBlock.Text = "+" + ((int)PCMS_TVAEnvT4VSens3ScrollBar.Value - 63).ToString();
            else
                PCMS_TVAEnvT4VSens3TextBlock.Text = ((int)PCMS_TVAEnvT4VSens3ScrollBar.Value - 63).ToString();

            // While ParaDataSetFlag is true, only the label changes. Nothing is written to
            // Sav_PCMS_TVA, sent, or mirrored, so setting the bar from stored data causes no echo.
            if (ParaDataSetFlag == false)
            {
                // The second index is the zero-based partial, so PCMS_PartialSelBox3 and the "3"
                // controls map to index 2. The cast to byte keeps the raw value, not the offset
                // shown in the label.
                Sav_PCMS_TVA[Sav_StudioSetPara.SelectedPart, 2].TVAEnvT4VSens = (byte)PCMS_TVAEnvT4VSens3ScrollBar.Value;
                // The parameter name string, the stored byte, the part and the partial index are
                // passed together, so the name must match the field being written.
                SendPCMSParaMIDIData("PCMS_TVAEnvT4VSens", Sav_PCMS_TVA[Sav_StudioSetPara.SelectedPart, 2].TVAEnvT4VSens, Sav_StudioSetPara.SelectedPart, 2);
                // Mirroring runs only when PartialSelectFlag is set and this partial's own box is
                // checked, together with the target partial's box.
                if (PartialSelectFlag == true)
                {
                    // Assigning the other bar raises its ValueChanged handler, which stores and
                    // sends for that partial and then tries to copy back. The copy-back sets an
                    // equal value, so WPF raises no further event and the chain ends.
                    if ((PCMS_PartialSelBox3.IsChecked == true) && (PCMS_PartialSelBox1.IsChecked == true))
                        PCMS_TVAEnvT4VSens1ScrollBar.Value = PCMS_TVAEnvT4VSens3ScrollBar.Value;
                    if ((PCMS_PartialSelBox3.IsChecked == true) && (PCMS_PartialSelBox2.IsChecked == true))
                        PCMS_TVAEnvT4VSens2ScrollBar.Value = PCMS_TVAEnvT4VSens3ScrollBar.Value;
                    if ((PCMS_PartialSelBox3.IsChecked == true) && (PCMS_PartialSelBox4.IsChecked == true))
                        PCMS_TVAEnvT4VSens4ScrollBar.Value = PCMS_TVAEnvT4VSens3ScrollBar.Value;
                }
            }
        }

        /// <summary>
        /// Same flow as the third-partial sensitivity handler, but for the fourth partial at array
        /// index 3, mirroring into bars 1 to 3.
        /// </summary>
        private void PCMS_TVAEnvT4VSens4ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // The same offset of 63 applies. A value of 127 shows "+64" and a value of 0 shows
            // "-63".
            if ((int)PCMS_TVAEnvT4VSens4ScrollBar.Value > 63)
                PCMS_TVAEnvT4VSens4TextBlock.Text = "+" + ((int)PCMS_TVAEnvT4VSens4ScrollBar.Value - 63).ToString();
            else
                PCMS_TVAEnvT4VSens4TextBlock.Text = ((int)PCMS_TVAEnvT4VSens4ScrollBar.Value - 63).ToString();

            if (ParaDataSetFlag == false)
            {
                // Index 3 is the fourth partial. The raw bar value is stored, not the signed label
                // value.
                Sav_PCMS_TVA[Sav_StudioSetPara.SelectedPart, 3].TVAEnvT4VSens = (byte)PCMS_TVAEnvT4VSens4ScrollBar.Value;
                SendPCMSParaMIDIData("PCMS_TVAEnvT4VSens", Sav_PCMS_TVA[Sav_StudioSetPara.SelectedPart, 3].TVAEnvT4VSens, Sav_StudioSetPara.SelectedPart, 3);
                if (PartialSelectFlag == true)
                {
                    // Each target's own handler then sends that partial's value, so one drag can
                    // produce up to four sends, one per checked partial.
                    if ((PCMS_PartialSelBox4.IsChecked == true) && (PCMS_PartialSelBox1.IsChecked == true))
                        PCMS_TVAEnvT4VSens1ScrollBar.Value = PCMS_TVAEnvT4VSens4ScrollBar.Value;
                    if ((PCMS_PartialSelBox4.IsChecked == true) && (PCMS_PartialSelBox2.IsChecked == true))
                        PCMS_TVAEnvT4VSens2ScrollBar.Value = PCMS_TVAEnvT4VSens4ScrollBar.Value;
                    if ((PCMS_PartialSelBox4.IsChecked == true) && (PCMS_PartialSelBox3.IsChecked == true))
                        PCMS_TVAEnvT4VSens3ScrollBar.Value = PCMS_TVAEnvT4VSens4ScrollBar.Value;
                }
            }
        }

        /// <summary>
        /// Handles the time keyfollow combo box of the first partial, index 0. It has no label to
        /// update and no envelope redraw; it only stores, sends and mirrors.
        /// </summary>
        private void PCMS_TVAEnvTimeKF1ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (ParaDataSetFlag == false)
            {
                // The stored value is the combo box's SelectedIndex, so the order of items in the
                // list defines the byte that is sent.
                Sav_PCMS_TVA[Sav_StudioSetPara.SelectedPart, 0].TVAEnvTimeKF = (byte)PCMS_TVAEnvTimeKF1ComboBox.SelectedIndex;
                SendPCMSParaMIDIData("PCMS_TVAEnvTimeKF", Sav_PCMS_TVA[Sav_StudioSetPara.SelectedPart, 0].TVAEnvTimeKF, Sav_StudioSetPara.SelectedPart, 0);
                // Setting SelectedIndex on another combo box raises its SelectionChanged handler.
                // That handler repeats the store and send for its own partial.
                if (PartialSelectFlag == true)
                {
                    // When the copy-back reaches a combo box already holding this index, no
                    // SelectionChanged is raised, which stops the handlers from calling each other
                    // endlessly.
                    if ((PCMS_PartialSelBox1.IsChecked == true) && (PCMS_PartialSelBox2.IsChecked == true))
                        PCMS_TVAEnvTimeKF2ComboBox.SelectedIndex = PCMS_TVAEnvTimeKF1ComboBox.SelectedIndex;
                    if ((PCMS_PartialSelBox1.IsChecked == true) && (PCMS_PartialSelBox3.IsChecked == true))
                        PCMS_TVAEnvTimeKF3ComboBox.SelectedIndex = PCMS_TVAEnvTimeKF1ComboBox.SelectedIndex;
                    if ((PCMS_PartialSelBox1.IsChecked == true) && (PCMS_PartialSelBox4.IsChecked == true))
                        PCMS_TVAEnvTimeKF4ComboBox.SelectedIndex = PCMS_TVAEnvTimeKF1ComboBox.SelectedIndex;
                }
            }
        }

        /// <summary>
        /// Time keyfollow for the second partial, index 1, mirroring into combo boxes 1, 3 and 4.
        /// </summary>
        private void PCMS_TVAEnvTimeKF2ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (ParaDataSetFlag == false)
            {
                // Stores the selected index as a byte for partial index 1 of the currently
                // selected part.
                Sav_PCMS_TVA[Sav_StudioSetPara.SelectedPart, 1].TVAEnvTimeKF = (byte)PCMS_TVAEnvTimeKF2ComboBox.SelectedIndex;
                SendPCMSParaMIDIData("PCMS_TVAEnvTimeKF", Sav_PCMS_TVA[Sav_StudioSetPara.SelectedPart, 1].TVAEnvTimeKF, Sav_StudioSetPara.SelectedPart, 1);
                if (PartialSelectFlag == true)
                {
                    // Both this partial's box and the target's box must be checked. If box 2 is
                    // unchecked, nothing is mirrored even when the others are checked.
                    if ((PCMS_PartialSelBox2.IsChecked == true) && (PCMS_PartialSelBox1.IsChecked == true))
                        PCMS_TVAEnvTimeKF1ComboBox.SelectedIndex = PCMS_TVAEnvTimeKF2ComboBox.SelectedIndex;
                    if ((PCMS_PartialSelBox2.IsChecked == true) && (PCMS_PartialSelBox3.IsChecked == true))
                        PCMS_TVAEnvTimeKF3ComboBox.SelectedIndex = PCMS_TVAEnvTimeKF2ComboBox.SelectedIndex;
                    if ((PCMS_PartialSelBox2.IsChecked == true) && (PCMS_PartialSelBox4.IsChecked == true))
                        PCMS_TVAEnvTimeKF4ComboBox.SelectedIndex = PCMS_TVAEnvTimeKF2ComboBox.SelectedIndex;
                }
            }
        }

        /// <summary>
        /// Time keyfollow for the third partial, index 2, mirroring into combo boxes 1, 2 and 4.
        /// </summary>
        private void PCMS_TVAEnvTimeKF3ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (ParaDataSetFlag == false)
            {
                // Stores the selected index for partial index 2. The send that follows reads the
                // value back from the array, not from the control.
                Sav_PCMS_TVA[Sav_StudioSetPara.SelectedPart, 2].TVAEnvTimeKF = (byte)PCMS_TVAEnvTimeKF3ComboBox.SelectedIndex;
                SendPCMSParaMIDIData("PCMS_TVAEnvTimeKF", Sav_PCMS_TVA[Sav_StudioSetPara.SelectedPart, 2].TVAEnvTimeKF, Sav_StudioSetPara.SelectedPart, 2);
                if (PartialSelectFlag == true)
                {
                    // Each condition is checked independently, so with boxes 1, 3 and 4 checked,
                    // both combo boxes 1 and 4 receive the index.
                    if ((PCMS_PartialSelBox3.IsChecked == true) && (PCMS_PartialSelBox1.IsChecked == true))
                        PCMS_TVAEnvTimeKF1ComboBox.SelectedIndex = PCMS_TVAEnvTimeKF3ComboBox.SelectedIndex;
                    if ((PCMS_PartialSelBox3.IsChecked == true) && (PCMS_PartialSelBox2.IsChecked == true))
                        PCMS_TVAEnvTimeKF2ComboBox.SelectedIndex = PCMS_TVAEnvTimeKF3ComboBox.SelectedIndex;
                    if ((PCMS_PartialSelBox3.IsChecked == true) && (PCMS_PartialSelBox4.IsChecked == true))
                        PCMS_TVAEnvTimeKF4ComboBox.SelectedIndex = PCMS_TVAEnvTimeKF3ComboBox.SelectedIndex;
                }
            }
        }

        /// <summary>
        /// Time keyfollow for the fourth partial, index 3, mirroring into combo boxes 1 to 3.
        /// </summary>
        private void PCMS_TVAEnvTimeKF4ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (ParaDataSetFlag == false)
            {
                // Stores the selected index for partial index 3 of the selected part.
                Sav_PCMS_TVA[Sav_StudioSetPara.SelectedPart, 3].TVAEnvTimeKF = (byte)PCMS_TVAEnvTimeKF4ComboBox.SelectedIndex;
                SendPCMSParaMIDIData("PCMS_TVAEnvTimeKF", Sav_PCMS_TVA[Sav_StudioSetPara.SelectedPart, 3].TVAEnvTimeKF, Sav_StudioSetPara.SelectedPart, 3);
                if (PartialSelectFlag == true)
                {
                    // Mirroring goes through the target controls, not through the array directly,
                    // so each mirrored partial is stored and sent by its own handler.
                    if ((PCMS_PartialSelBox4.IsChecked == true) && (PCMS_PartialSelBox1.IsChecked == true))
                        PCMS_TVAEnvTimeKF1ComboBox.SelectedIndex = PCMS_TVAEnvTimeKF4ComboBox.SelectedIndex;
                    if ((PCMS_PartialSelBox4.IsChecked == true) && (PCMS_PartialSelBox2.IsChecked == true))
                        PCMS_TVAEnvTimeKF2ComboBox.SelectedIndex = PCMS_TVAEnvTimeKF4ComboBox.SelectedIndex;
                    if ((PCMS_PartialSelBox4.IsChecked == true) && (PCMS_PartialSelBox3.IsChecked == true))
                        PCMS_TVAEnvTimeKF3ComboBox.SelectedIndex = PCMS_TVAEnvTimeKF4ComboBox.SelectedIndex;
                }
            }
        }

        /// <summary>
        /// Handles envelope time 1 of the first partial, index 0. Unlike the sensitivity bars, the
        /// label shows the bar value as is, with no offset.
        /// </summary>
        private void PCMS_TVAEnvTime1_1ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // The cast to int truncates any fractional scroll value toward zero. A value of 12.7
            // shows as "12", and the byte cast below also stores 12.
            PCMS_TVAEnvTime1_1TextBlock.Text = ((int)PCMS_TVAEnvTime1_1ScrollBar.Value).ToString();

            if (ParaDataSetFlag == false)
            {
                Sav_PCMS_TVA[Sav_StudioSetPara.SelectedPart, 0].TVAEnvTime1 = (byte)PCMS_TVAEnvTime1_1ScrollBar.Value;
                SendPCMSParaMIDIData("PCMS_TVAEnvTime1", Sav_PCMS_TVA[Sav_StudioSetPara.SelectedPart, 0].TVAEnvTime1, Sav_StudioSetPara.SelectedPart, 0);
                // The redraw for partial 0 comes after the store, so it runs once the new time
                // value is already in Sav_PCMS_TVA. It is skipped while ParaDataSetFlag is true.
                PCM_TVAEnvImageRendering(0);
                if (PartialSelectFlag == true)
                {
                    // A mirrored bar's handler redraws the envelope for its own partial, so every
                    // linked partial's image is refreshed as well.
                    if ((PCMS_PartialSelBox1.IsChecked == true) && (PCMS_PartialSelBox2.IsChecked == true))
                        PCMS_TVAEnvTime1_2ScrollBar.Value = PCMS_TVAEnvTime1_1ScrollBar.Value;
                    if ((PCMS_PartialSelBox1.IsChecked == true) && (PCMS_PartialSelBox3.IsChecked == true))
                        PCMS_TVAEnvTime1_3ScrollBar.Value = PCMS_TVAEnvTime1_1ScrollBar.Value;
                    if ((PCMS_PartialSelBox1.IsChecked == true) && (PCMS_PartialSelBox4.IsChecked == true))
                        PCMS_TVAEnvTime1_4ScrollBar.Value = PCMS_TVAEnvTime1_1ScrollBar.Value;
                }
            }
        }

        /// <summary>
        /// Envelope time 1 for the second partial, index 1, with the same label, store, send,
        /// redraw and mirror steps.
        /// </summary>
        private void PCMS_TVAEnvTime1_2ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            PCMS_TVAEnvTime1_2TextBlock.Text = ((int)PCMS_TVAEnvTime1_2ScrollBar.Value).ToString();

            if (ParaDataSetFlag == false)
            {
                Sav_PCMS_TVA[Sav_StudioSetPara.SelectedPart, 1].TVAEnvTime1 = (byte)PCMS_TVAEnvTime1_2ScrollBar.Value;
                SendPCMSParaMIDIData("PCMS_TVAEnvTime1", Sav_PCMS_TVA[Sav_StudioSetPara.SelectedPart, 1].TVAEnvTime1, Sav_StudioSetPara.SelectedPart, 1);
                // Redraws only partial 1's envelope. Other partials are redrawn through their own
                // handlers when mirroring changes their bars.
                PCM_TVAEnvImageRendering(1);
                if (PartialSelectFlag == true)
                {
                    // Copying back to bar 1 after bar 1 set this bar finds the values equal. No
                    // event fires, which ends the chain.
                    if ((PCMS_PartialSelBox2.IsChecked == true) && (PCMS_PartialSelBox1.IsChecked == true))
                        PCMS_TVAEnvTime1_1ScrollBar.Value = PCMS_TVAEnvTime1_2ScrollBar.Value;
                    if ((PCMS_PartialSelBox2.IsChecked == true) && (PCMS_PartialSelBox3.IsChecked == true))
                        PCMS_TVAEnvTime1_3ScrollBar.Value = PCMS_TVAEnvTime1_2ScrollBar.Value;
                    if ((PCMS_PartialSelBox2.IsChecked == true) && (PCMS_PartialSelBox4.IsChecked == true))
                        PCMS_TVAEnvTime1_4ScrollBar.Value = PCMS_TVAEnvTime1_2ScrollBar.Value;
                }
            }
        }

        /// <summary>
        /// Envelope time 1 for the third partial, index 2.
        /// </summary>
        private void PCMS_TVAEnvTime1_3ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            PCMS_TVAEnvTime1_3TextBlock.Text = ((int)PCMS_TVAEnvTime1_3ScrollBar.Value).ToString();

            if (ParaDataSetFlag == false)
            {
                Sav_PCMS_TVA[Sav_StudioSetPara.SelectedPart, 2].TVAEnvTime1 = (byte)PCMS_TVAEnvTime1_3ScrollBar.Value;
                SendPCMSParaMIDIData("PCMS_TVAEnvTime1", Sav_PCMS_TVA[Sav_StudioSetPara.SelectedPart, 2].TVAEnvTime1, Sav_StudioSetPara.SelectedPart, 2);
                // The envelope image for partial index 2 is redrawn after the value has been
                // stored and sent.
                PCM_TVAEnvImageRendering(2);
                if (PartialSelectFlag == true)
                {
                    // With boxes 1, 2 and 3 checked, moving bar 3 updates bars 1 and 2. Each of
                    // those then tries to copy into the remaining linked bars, which already
                    // match.
                    if ((PCMS_PartialSelBox3.IsChecked == true) && (PCMS_PartialSelBox1.IsChecked == true))
                        PCMS_TVAEnvTime1_1ScrollBar.Value = PCMS_TVAEnvTime1_3ScrollBar.Value;
                    if ((PCMS_PartialSelBox3.IsChecked == true) && (PCMS_PartialSelBox2.IsChecked == true))
                        PCMS_TVAEnvTime1_2ScrollBar.Value = PCMS_TVAEnvTime1_3ScrollBar.Value;
                    if ((PCMS_PartialSelBox3.IsChecked == true) && (PCMS_PartialSelBox4.IsChecked == true))
                        PCMS_TVAEnvTime1_4ScrollBar.Value = PCMS_TVAEnvTime1_3ScrollBar.Value;
                }
            }
        }

        /// <summary>
        /// Envelope time 1 for the fourth partial, index 3.
        /// </summary>
        private void PCMS_TVAEnvTime1_4ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            PCMS_TVAEnvTime1_4TextBlock.Text = ((int)PCMS_TVAEnvTime1_4ScrollBar.Value).ToString();

            if (ParaDataSetFlag == false)
            {
                Sav_PCMS_TVA[Sav_StudioSetPara.SelectedPart, 3].TVAEnvTime1 = (byte)PCMS_TVAEnvTime1_4ScrollBar.Value;
                SendPCMSParaMIDIData("PCMS_TVAEnvTime1", Sav_PCMS_TVA[Sav_StudioSetPara.SelectedPart, 3].TVAEnvTime1, Sav_StudioSetPara.SelectedPart, 3);
                // Redraws partial index 3 with its new time 1 value.
                PCM_TVAEnvImageRendering(3);
                if (PartialSelectFlag == true)
                {
                    // The copies go to bars 1 to 3 only when box 4 is checked, so an unchecked box
                    // 4 keeps this partial's edits local.
                    if ((PCMS_PartialSelBox4.IsChecked == true) && (PCMS_PartialSelBox1.IsChecked == true))
                        PCMS_TVAEnvTime1_1ScrollBar.Value = PCMS_TVAEnvTime1_4ScrollBar.Value;
                    if ((PCMS_PartialSelBox4.IsChecked == true) && (PCMS_PartialSelBox2.IsChecked == true))
                        PCMS_TVAEnvTime1_2ScrollBar.Value = PCMS_TVAEnvTime1_4ScrollBar.Value;
                    if ((PCMS_PartialSelBox4.IsChecked == true) && (PCMS_PartialSelBox3.IsChecked == true))
                        PCMS_TVAEnvTime1_3ScrollBar.Value = PCMS_TVAEnvTime1_4ScrollBar.Value;
                }
            }
        }

        /// <summary>
        /// Envelope time 2 for the first partial, index 0. It uses the same pattern as time 1 but
        /// writes the TVAEnvTime2 field and sends under "PCMS_TVAEnvTime2".
        /// </summary>
        private void PCMS_TVAEnvTime2_1ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            PCMS_TVAEnvTime2_1TextBlock.Text = ((int)PCMS_TVAEnvTime2_1ScrollBar.Value).ToString();

            if (ParaDataSetFlag == false)
            {
                Sav_PCMS_TVA[Sav_StudioSetPara.SelectedPart, 0].TVAEnvTime2 = (byte)PCMS_TVAEnvTime2_1ScrollBar.Value;
                SendPCMSParaMIDIData("PCMS_TVAEnvTime2", Sav_PCMS_TVA[Sav_StudioSetPara.SelectedPart, 0].TVAEnvTime2, Sav_StudioSetPara.SelectedPart, 0);
                // Time 2 changes the envelope shape too, so partial 0's image is redrawn here.
                PCM_TVAEnvImageRendering(0);
                if (PartialSelectFlag == true)
                {
                    if ((PCMS_PartialSelBox1.IsChecked == true) && (PCMS_PartialSelBox2.IsChecked == true))
                        PCMS_TVAEnvTime2_2ScrollBar.Value = PCMS_TVAEnvTime2_1ScrollBar.Value;
                    if ((PCMS_PartialSelBox1.IsChecked == true) && (PCMS_PartialSelBox3.IsChecked == true))
                        PCMS_TVAEnvTime2_3ScrollBar.Value = PCMS_TVAEnvTime2_1ScrollBar.Value;
                    if ((PCMS_PartialSelBox1.IsChecked == true) && (PCMS_PartialSelBox4.IsChecked == true))
                        PCMS_TVAEnvTime2_4ScrollBar.Value = PCMS_TVAEnvTime2_1ScrollBar.Value;
                }
            }
        }

        /// <summary>
        /// Envelope time 2 for the second partial, index 1.
        /// </summary>
        private void PCMS_TVAEnvTime2_2ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            PCMS_TVAEnvTime2_2TextBlock.Text = ((int)PCMS_TVAEnvTime2_2ScrollBar.Value).ToString();

            if (ParaDataSetFlag == false)
            {
                Sav_PCMS_TVA[Sav_StudioSetPara.SelectedPart, 1].TVAEnvTime2 = (byte)PCMS_TVAEnvTime2_2ScrollBar.Value;
                SendPCMSParaMIDIData("PCMS_TVAEnvTime2", Sav_PCMS_TVA[Sav_StudioSetPara.SelectedPart, 1].TVAEnvTime2, Sav_StudioSetPara.SelectedPart, 1);
                // Redraws partial index 1 after storing its time 2 value.
                PCM_TVAEnvImageRendering(1);
                if (PartialSelectFlag == true)
                {
                    if ((PCMS_PartialSelBox2.IsChecked == true) && (PCMS_PartialSelBox1.IsChecked == true))
                        PCMS_TVAEnvTime2_1ScrollBar.Value = PCMS_TVAEnvTime2_2ScrollBar.Value;
                    if ((PCMS_PartialSelBox2.IsChecked == true) && (PCMS_PartialSelBox3.IsChecked == true))
                        PCMS_TVAEnvTime2_3ScrollBar.Value = PCMS_TVAEnvTime2_2ScrollBar.Value;
                    if ((PCMS_PartialSelBox2.IsChecked == true) && (PCMS_PartialSelBox4.IsChecked == true))
                        PCMS_TVAEnvTime2_4ScrollBar.Value = PCMS_TVAEnvTime2_2ScrollBar.Value;
                }
            }
        }

        /// <summary>
        /// Envelope time 2 for the third partial, index 2.
        /// </summary>
        private void PCMS_TVAEnvTime2_3ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            PCMS_TVAEnvTime2_3TextBlock.Text = ((int)PCMS_TVAEnvTime2_3ScrollBar.Value).ToString();

            if (ParaDataSetFlag == false)
            {
                Sav_PCMS_TVA[Sav_StudioSetPara.SelectedPart, 2].TVAEnvTime2 = (byte)PCMS_TVAEnvTime2_3ScrollBar.Value;
                SendPCMSParaMIDIData("PCMS_TVAEnvTime2", Sav_PCMS_TVA[Sav_StudioSetPara.SelectedPart, 2].TVAEnvTime2, Sav_StudioSetPara.SelectedPart, 2);
                // Redraws partial index 2 after storing its time 2 value.
                PCM_TVAEnvImageRendering(2);
                if (PartialSelectFlag == true)
                {
                    if ((PCMS_PartialSelBox3.IsChecked == true) && (PCMS_PartialSelBox1.IsChecked == true))
                        PCMS_TVAEnvTime2_1ScrollBar.Value = PCMS_TVAEnvTime2_3ScrollBar.Value;
                    if ((PCMS_PartialSelBox3.IsChecked == true) && (PCMS_PartialSelBox2.IsChecked == true))
                        PCMS_TVAEnvTime2_2ScrollBar.Value = PCMS_TVAEnvTime2_3ScrollBar.Value;
                    if ((PCMS_PartialSelBox3.IsChecked == true) && (PCMS_PartialSelBox4.IsChecked == true))
                        PCMS_TVAEnvTime2_4ScrollBar.Value = PCMS_TVAEnvTime2_3ScrollBar.Value;
                }
            }
        }

        /// <summary>
        /// Envelope time 2 for the fourth partial, index 3, mirroring into time 2 bars 1 to 3.
        /// </summary>
        private void PCMS_TVAEnvTime2_4ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            PCMS_TVAEnvTime2_4TextBlock.Text = ((int)PCMS_TVAEnvTime2_4ScrollBar.Value).ToString();

            if (ParaDataSetFlag == false)
            {
                Sav_PCMS_TVA[Sav_StudioSetPara.SelectedPart, 3].TVAEnvTime2 = (byte)PCMS_TVAEnvTime2_4ScrollBar.Value;
                SendPCMSParaMIDIData("PCMS_TVAEnvTime2", Sav_PCMS_TVA[Sav_StudioSetPara.SelectedPart, 3].TVAEnvTime2, Sav_StudioSetPara.SelectedPart, 3);
                // Redraws partial index 3 after storing its time 2 value.
                PCM_TVAEnvImageRendering(3);
                if (PartialSelectFlag == true)
                {
                    if ((PCMS_PartialSelBox4.IsChecked == true) && (PCMS_PartialSelBox1.IsChecked == true))
                        PCMS_TVAEnvTime2_1ScrollBar.Value = PCMS_TVAEnvTime2_4ScrollBar.Value;
                    if ((PCMS_PartialSelBox4.IsChecked == true) && (PCMS_PartialSelBox2.IsChecked == true))
                        PCMS_TVAEnvTime2_2ScrollBar.Value = PCMS_TVAEnvTime2_4ScrollBar.Value;
                    if ((PCMS_PartialSelBox4.IsChecked == true) && (PCMS_PartialSelBox3.IsChecked == true))
                        PCMS_TVAEnvTime2_3ScrollBar.Value = PCMS_TVAEnvTime2_4ScrollBar.Value;
                }
            }
        }

        /// <summary>
        /// Envelope time 3 for the first partial, index 0. It writes TVAEnvTime3 and sends under
        /// "PCMS_TVAEnvTime3".
        /// </summary>
        private void PCMS_TVAEnvTime3_1ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            PCMS_TVAEnvTime3_1TextBlock.Text = ((int)PCMS_TVAEnvTime3_1ScrollBar.Value).ToString();

            if (ParaDataSetFlag == false)
            {
                Sav_PCMS_TVA[Sav_StudioSetPara.SelectedPart, 0].TVAEnvTime3 = (byte)PCMS_TVAEnvTime3_1ScrollBar.Value;
                SendPCMSParaMIDIData("PCMS_TVAEnvTime3", Sav_PCMS_TVA[Sav_StudioSetPara.SelectedPart, 0].TVAEnvTime3, Sav_StudioSetPara.SelectedPart, 0);
                // Redraws partial 0 so the envelope image reflects the new time 3 value.
                PCM_TVAEnvImageRendering(0);
                if (PartialSelectFlag == true)
                {
                    if ((PCMS_PartialSelBox1.IsChecked == true) && (PCMS_PartialSelBox2.IsChecked == true))
                        PCMS_TVAEnvTime3_2ScrollBar.Value = PCMS_TVAEnvTime3_1ScrollBar.Value;
                    if ((PCMS_PartialSelBox1.IsChecked == true) && (PCMS_PartialSelBox3.IsChecked == true))
                        PCMS_TVAEnvTime3_3ScrollBar.Value = PCMS_TVAEnvTime3_1ScrollBar.Value;
                    if ((PCMS_PartialSelBox1.IsChecked == true) && (PCMS_PartialSelBox4.IsChecked == true))
                        PCMS_TVAEnvTime3_4ScrollBar.Value = PCMS_TVAEnvTime3_1ScrollBar.Value;
                }
            }
        }

        /// <summary>
        /// Envelope time 3 for the second partial, index 1, mirroring into time 3 bars 1, 3 and 4.
        /// </summary>
        private void PCMS_TVAEnvTime3_2ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            PCMS_TVAEnvTime3_2TextBlock.Text = ((int)PCMS_TVAEnvTime3_2ScrollBar.Value).ToString();

            if (ParaDataSetFlag == false)
            {
                Sav_PCMS_TVA[Sav_StudioSetPara.SelectedPart, 1].TVAEnvTime3 = (byte)PCMS_TVAEnvTime3_2ScrollBar.Value;
                SendPCMSParaMIDIData("PCMS_TVAEnvTime3", Sav_PCMS_TVA[Sav_StudioSetPara.SelectedPart, 1].TVAEnvTime3, Sav_StudioSetPara.SelectedPart, 1);
                // Redraws partial index 1 after its time 3 value is stored and sent.
                PCM_TVAEnvImageRendering(1);
                if (PartialSelectFlag == true)
                {
                    // Setting bar 1 runs the first-partial time 3 handler. It stores, sends and
                    // redraws partial 0, then finds this bar already equal, so the chain stops.
                    if ((PCMS_PartialSelBox2.IsChecked == true) && (PCMS_PartialSelBox1.IsChecked == true))
                        PCMS_TVAEnvTime3_1ScrollBar.Value = PCMS_TVAEnvTime3_2ScrollBar.Value;
                    if ((PCMS_PartialSelBox2.IsChecked == true) && (PCMS_PartialSelBox3.IsChecked == true))
                        PCMS_TVAEnvTime3_3ScrollBar.Value = PCMS_TVAEnvTime3_2ScrollBar.Value;
                    // Bar 4's own time 3 handler then runs for partial index 3 and does its own
                    // store, send and redraw.
                    if ((PCMS_PartialSelBox2.IsChecked == true) && (PCMS_PartialSelBox4.IsChecked == true))
                        PCMS_TVAEnvTime3_4ScrollBar.Value = PCMS_TVAEnvTime3_2ScrollBar.Value;
                }
            }
        }
    }
}
