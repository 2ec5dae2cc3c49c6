/*
 * Event handlers for a filter-envelope editor page with four partials. Each handler reacts to a
 * scroll bar or combo box for one partial and writes its value as a byte into Sav_PCMS_TVF, at the
 * row given by Sav_StudioSetPara.SelectedPart and the column given by the partial number minus
 * one. It then passes that stored byte to SendPCMSParaMIDIData under a parameter name string.
 * Scroll-bar handlers refresh their text label first, and envelope-time handlers also call
 * PCM_TVFEnvImageRendering for the same column. While ParaDataSetFlag is set, no handler stores,
 * sends or copies anything. When PartialSelectFlag is set and the source partial's box is checked,
 * the value is copied into the matching controls of the other checked partials, whose own handlers
 * then store, send and copy in turn.
 */
using System.Windows;
using System.Windows.Controls;

namespace Integra_7Editor
{
    public partial class MainWindow
    {
        /// <summary>
        /// Velocity sensitivity for the fourth partial, so it writes column 3 of the selected
        /// part's row and copies only toward partials 1 to 3. The label is set before the
        /// ParaDataSetFlag check, so it follows the scroll bar even when nothing is stored or sent.
        /// </summary>
        private void PCMS_TVFEnvT4VSens4ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // The displayed value is the raw value minus 63, with a plus sign only above 63. For
            // example, 64 shows "+1", 63 shows "0" and 50 shows "-13". Only the label is offset;
            // the store below keeps the raw value unchanged.
            if ((int)PCMS_TVFEnvT4VSens4ScrollBar.Value > 63) PCMS_TVFEnvT4VSens4TextBlock.Text = "+" + ((int)PCMS_TVFEnvT4VSens4ScrollBar.Value - 63).ToString();
            else PCMS_TVFEnvT4VSens4TextBlock.Text = ((int)PCMS_TVFEnvT4VSens4ScrollBar.Value - 63).ToString();
            // While ParaDataSetFlag is set, only the label above changes. Code that assigns the
            // scroll bar can therefore refresh the display without writing the store or sending
            // anything.
            if (!ParaDataSetFlag)
            {
                // The first index is the part chosen in Sav_StudioSetPara and the second is the
                // zero-based partial, so partial 4 maps to 3.
                Sav_PCMS_TVF[Sav_StudioSetPara.SelectedPart, 3].TVFEnvT4VSens = (byte)PCMS_TVFEnvT4VSens4ScrollBar.Value;
                // The value sent is read back from the store rather than from the scroll bar, so
                // it is exactly the truncated byte written on the line above. The store therefore
                // has to happen first.
                SendPCMSParaMIDIData("PCMS_TVFEnvT4VSens", Sav_PCMS_TVF[Sav_StudioSetPara.SelectedPart, 3].TVFEnvT4VSens, Sav_StudioSetPara.SelectedPart, 3);
                // Copying happens only in this mode. Otherwise each partial's control stays
                // independent of the others.
                if (PartialSelectFlag == true)
                {
                    // Each copy needs both the source box (box 4 here) and the target box checked.
                    // Assigning the target scroll bar raises that partial's own ValueChanged
                    // handler, which stores and sends for its own column. WPF raises ValueChanged
                    // only when the value actually changes, so when the target tries to copy back
                    // to a control that already holds the same value, nothing fires and the chain
                    // stops.
                    if (PCMS_PartialSelBox4.IsChecked == true && PCMS_PartialSelBox1.IsChecked == true) PCMS_TVFEnvT4VSens1ScrollBar.Value = PCMS_TVFEnvT4VSens4ScrollBar.Value;
                    if (PCMS_PartialSelBox4.IsChecked == true && PCMS_PartialSelBox2.IsChecked == true) PCMS_TVFEnvT4VSens2ScrollBar.Value = PCMS_TVFEnvT4VSens4ScrollBar.Value;
                    if (PCMS_PartialSelBox4.IsChecked == true && PCMS_PartialSelBox3.IsChecked == true) PCMS_TVFEnvT4VSens3ScrollBar.Value = PCMS_TVFEnvT4VSens4ScrollBar.Value;
                }
            }
        }

        /// <summary>
        /// Key-follow selector for partial 1. The stored number is the combo box's SelectedIndex,
        /// so the order of its items decides which byte reaches the store and SendPCMSParaMIDIData.
        /// There is no label to refresh, so while ParaDataSetFlag is set this handler does nothing
        /// at all.
        /// </summary>
        private void PCMS_TVFEnvTimeKF1ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (!ParaDataSetFlag)
            {
                // Column 0 is partial 1; the same field in columns 1 to 3 belongs to partials 2 to
                // 4.
                Sav_PCMS_TVF[Sav_StudioSetPara.SelectedPart, 0].TVFEnvTimeKF = (byte)PCMS_TVFEnvTimeKF1ComboBox.SelectedIndex;
                SendPCMSParaMIDIData("PCMS_TVFEnvTimeKF", Sav_PCMS_TVF[Sav_StudioSetPara.SelectedPart, 0].TVFEnvTimeKF, Sav_StudioSetPara.SelectedPart, 0);
                if (PartialSelectFlag == true)
                {
                    // Setting SelectedIndex on another partial's combo box raises its
                    // SelectionChanged handler only if the index differs. Example: boxes 1 and 2
                    // are checked and index 3 is chosen here. Combo 2 becomes 3, its handler
                    // writes 3 into column 1 and then tries to copy back to combo 1, which already
                    // holds 3, so the chain ends.
                    if (PCMS_PartialSelBox1.IsChecked == true && PCMS_PartialSelBox2.IsChecked == true) PCMS_TVFEnvTimeKF2ComboBox.SelectedIndex = PCMS_TVFEnvTimeKF1ComboBox.SelectedIndex;
                    if (PCMS_PartialSelBox1.IsChecked == true && PCMS_PartialSelBox3.IsChecked == true) PCMS_TVFEnvTimeKF3ComboBox.SelectedIndex = PCMS_TVFEnvTimeKF1ComboBox.SelectedIndex;
                    if (PCMS_PartialSelBox1.IsChecked == true && PCMS_PartialSelBox4.IsChecked == true) PCMS_TVFEnvTimeKF4ComboBox.SelectedIndex = PCMS_TVFEnvTimeKF1ComboBox.SelectedIndex;
                }
            }
        }

        /// <summary>
        /// Same steps as the partial 1 handler, applied to column 1 and copying from partial 2
        /// toward partials 1, 3 and 4.
        /// </summary>
        private void PCMS_TVFEnvTimeKF2ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (!ParaDataSetFlag)
            {
                Sav_PCMS_TVF[Sav_StudioSetPara.SelectedPart, 1].TVFEnvTimeKF = (byte)PCMS_TVFEnvTimeKF2ComboBox.SelectedIndex;
                SendPCMSParaMIDIData("PCMS_TVFEnvTimeKF", Sav_PCMS_TVF[Sav_StudioSetPara.SelectedPart, 1].TVFEnvTimeKF, Sav_StudioSetPara.SelectedPart, 1);
                if (PartialSelectFlag == true)
                {
                    // The source box here is box 2. If it is unchecked, no copy is made even when
                    // other boxes are checked.
                    if (PCMS_PartialSelBox2.IsChecked == true && PCMS_PartialSelBox1.IsChecked == true) PCMS_TVFEnvTimeKF1ComboBox.SelectedIndex = PCMS_TVFEnvTimeKF2ComboBox.SelectedIndex;
                    if (PCMS_PartialSelBox2.IsChecked == true && PCMS_PartialSelBox3.IsChecked == true) PCMS_TVFEnvTimeKF3ComboBox.SelectedIndex = PCMS_TVFEnvTimeKF2ComboBox.SelectedIndex;
                    if (PCMS_PartialSelBox2.IsChecked == true && PCMS_PartialSelBox4.IsChecked == true) PCMS_TVFEnvTimeKF4ComboBox.SelectedIndex = PCMS_TVFEnvTimeKF2ComboBox.SelectedIndex;
                }
            }
        }

        /// <summary>
        /// Partial 3 counterpart: it writes column 2 and copies toward partials 1, 2 and 4.
        /// </summary>
        private void PCMS_TVFEnvTimeKF3ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (!ParaDataSetFlag)
            {
                Sav_PCMS_TVF[Sav_StudioSetPara.SelectedPart, 2].TVFEnvTimeKF = (byte)PCMS_TVFEnvTimeKF3ComboBox.SelectedIndex;
                SendPCMSParaMIDIData("PCMS_TVFEnvTimeKF", Sav_PCMS_TVF[Sav_StudioSetPara.SelectedPart, 2].TVFEnvTimeKF, Sav_StudioSetPara.SelectedPart, 2);
                if (PartialSelectFlag == true)
                {
                    if (PCMS_PartialSelBox3.IsChecked == true && PCMS_PartialSelBox1.IsChecked == true) PCMS_TVFEnvTimeKF1ComboBox.SelectedIndex = PCMS_TVFEnvTimeKF3ComboBox.SelectedIndex;
                    if (PCMS_PartialSelBox3.IsChecked == true && PCMS_PartialSelBox2.IsChecked == true) PCMS_TVFEnvTimeKF2ComboBox.SelectedIndex = PCMS_TVFEnvTimeKF3ComboBox.SelectedIndex;
                    if (PCMS_PartialSelBox3.IsChecked == true && PCMS_PartialSelBox4.IsChecked == true) PCMS_TVFEnvTimeKF4ComboBox.SelectedIndex = PCMS_TVFEnvTimeKF3ComboBox.SelectedIndex;
                }
            }
        }

        /// <summary>
        /// Partial 4 counterpart: it writes column 3 and copies toward partials 1 to 3.
        /// </summary>
        private void PCMS_TVFEnvTimeKF4ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (!ParaDataSetFlag)
            {
                Sav_PCMS_TVF[Sav_StudioSetPara.SelectedPart, 3].TVFEnvTimeKF = (byte)PCMS_TVFEnvTimeKF4ComboBox.SelectedIndex;
                SendPCMSParaMIDIData("PCMS_TVFEnvTimeKF", Sav_PCMS_TVF[Sav_StudioSetPara.SelectedPart, 3].TVFEnvTimeKF, Sav_StudioSetPara.SelectedPart, 3);
                if (PartialSelectFlag == true)
                {
                    // The copies run in order 1, 2, 3. WPF events are raised synchronously, so
                    // each assignment may run a full handler, including that handler's own copies,
                    // before the next line here executes.
                    if (PCMS_PartialSelBox4.IsChecked == true && PCMS_PartialSelBox1.IsChecked == true) PCMS_TVFEnvTimeKF1ComboBox.SelectedIndex = PCMS_TVFEnvTimeKF4ComboBox.SelectedIndex;
                    if (PCMS_PartialSelBox4.IsChecked == true && PCMS_PartialSelBox2.IsChecked == true) PCMS_TVFEnvTimeKF2ComboBox.SelectedIndex = PCMS_TVFEnvTimeKF4ComboBox.SelectedIndex;
                    if (PCMS_PartialSelBox4.IsChecked == true && PCMS_PartialSelBox3.IsChecked == true) PCMS_TVFEnvTimeKF3ComboBox.SelectedIndex = PCMS_TVFEnvTimeKF4ComboBox.SelectedIndex;
                }
            }
        }

        /// <summary>
        /// First envelope time for partial 1. Unlike the sensitivity label, this text shows the
        /// plain truncated value with no offset.
        /// </summary>
        private void PCMS_TVFEnvTime1_1ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            PCMS_TVFEnvTime1_1TextBlock.Text = ((int)PCMS_TVFEnvTime1_1ScrollBar.Value).ToString();
            // The label above is refreshed before this check, so it tracks the scroll bar even
            // when the store and send are skipped.
            if (!ParaDataSetFlag)
            {
                // The fraction is dropped by the byte cast, and the label above truncates the
                // same way, so the shown and stored values agree.
                Sav_PCMS_TVF[Sav_StudioSetPara.SelectedPart, 0].TVFEnvTime1 = (byte)PCMS_TVFEnvTime1_1ScrollBar.Value;
                SendPCMSParaMIDIData("PCMS_TVFEnvTime1", Sav_PCMS_TVF[Sav_StudioSetPara.SelectedPart, 0].TVFEnvTime1, Sav_StudioSetPara.SelectedPart, 0);
                // Redraws the envelope picture for index 0 after the store and send. Only the
                // envelope-time handlers make this call; the key-follow and sensitivity handlers
                // do not.
                PCM_TVFEnvImageRendering(0);
                if (PartialSelectFlag == true)
                {
                    // Example: boxes 1, 3 and 4 are checked and this bar moves to 40. Bar 1_3 is
                    // set to 40, and its handler stores, sends and redraws for index 2, then sets
                    // bar 1_4, whose handler does the same for index 3. By the time the partial 4
                    // line here runs, bar 1_4 already holds 40, so assigning it raises no further
                    // event.
                    if (PCMS_PartialSelBox1.IsChecked == true && PCMS_PartialSelBox2.IsChecked == true) PCMS_TVFEnvTime1_2ScrollBar.Value = PCMS_TVFEnvTime1_1ScrollBar.Value;
                    if (PCMS_PartialSelBox1.IsChecked == true && PCMS_PartialSelBox3.IsChecked == true) PCMS_TVFEnvTime1_3ScrollBar.Value = PCMS_TVFEnvTime1_1ScrollBar.Value;
                    if (PCMS_PartialSelBox1.IsChecked == true && PCMS_PartialSelBox4.IsChecked == true) PCMS_TVFEnvTime1_4ScrollBar.Value = PCMS_TVFEnvTime1_1ScrollBar.Value;
                }
            }
        }

        /// <summary>
        /// Partial 2 version of the first envelope time, using column 1 and render index 1.
        /// </summary>
        private void PCMS_TVFEnvTime1_2ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            PCMS_TVFEnvTime1_2TextBlock.Text = ((int)PCMS_TVFEnvTime1_2ScrollBar.Value).ToString();
            if (!ParaDataSetFlag)
            {
                Sav_PCMS_TVF[Sav_StudioSetPara.SelectedPart, 1].TVFEnvTime1 = (byte)PCMS_TVFEnvTime1_2ScrollBar.Value;
                SendPCMSParaMIDIData("PCMS_TVFEnvTime1", Sav_PCMS_TVF[Sav_StudioSetPara.SelectedPart, 1].TVFEnvTime1, Sav_StudioSetPara.SelectedPart, 1);
                // The render index always matches the column just written on the lines above.
                PCM_TVFEnvImageRendering(1);
                if (PartialSelectFlag == true)
                {
                    if (PCMS_PartialSelBox2.IsChecked == true && PCMS_PartialSelBox1.IsChecked == true) PCMS_TVFEnvTime1_1ScrollBar.Value = PCMS_TVFEnvTime1_2ScrollBar.Value;
                    if (PCMS_PartialSelBox2.IsChecked == true && PCMS_PartialSelBox3.IsChecked == true) PCMS_TVFEnvTime1_3ScrollBar.Value = PCMS_TVFEnvTime1_2ScrollBar.Value;
                    if (PCMS_PartialSelBox2.IsChecked == true && PCMS_PartialSelBox4.IsChecked == true) PCMS_TVFEnvTime1_4ScrollBar.Value = PCMS_TVFEnvTime1_2ScrollBar.Value;
                }
            }
        }

        /// <summary>
        /// Partial 3 version, using column 2 and render index 2.
        /// </summary>
        private void PCMS_TVFEnvTime1_3ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            PCMS_TVFEnvTime1_3TextBlock.Text = ((int)PCMS_TVFEnvTime1_3ScrollBar.Value).ToString();
            if (!ParaDataSetFlag)
            {
                Sav_PCMS_TVF[Sav_StudioSetPara.SelectedPart, 2].TVFEnvTime1 = (byte)PCMS_TVFEnvTime1_3ScrollBar.Value;
                SendPCMSParaMIDIData("PCMS_TVFEnvTime1", Sav_PCMS_TVF[Sav_StudioSetPara.SelectedPart, 2].TVFEnvTime1, Sav_StudioSetPara.SelectedPart, 2);
                PCM_TVFEnvImageRendering(2);
                if (PartialSelectFlag == true)
                {
                    if (PCMS_PartialSelBox3.IsChecked == true && PCMS_PartialSelBox1.IsChecked == true) PCMS_TVFEnvTime1_1ScrollBar.Value = PCMS_TVFEnvTime1_3ScrollBar.Value;
                    if (PCMS_PartialSelBox3.IsChecked == true && PCMS_PartialSelBox2.IsChecked == true) PCMS_TVFEnvTime1_2ScrollBar.Value = PCMS_TVFEnvTime1_3ScrollBar.Value;
                    if (PCMS_PartialSelBox3.IsChecked == true && PCMS_PartialSelBox4.IsChecked == true) PCMS_TVFEnvTime1_4ScrollBar.Value = PCMS_TVFEnvTime1_3ScrollBar.Value;
                }
            }
        }

        /// <summary>
        /// Partial 4 version, using column 3 and render index 3.
        /// </summary>
        private void PCMS_TVFEnvTime1_4ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            PCMS_TVFEnvTime1_4TextBlock.Text = ((int)PCMS_TVFEnvTime1_4ScrollBar.Value).ToString();
            if (!ParaDataSetFlag)
            {
                Sav_PCMS_TVF[Sav_StudioSetPara.SelectedPart, 3].TVFEnvTime1 = (byte)PCMS_TVFEnvTime1_4ScrollBar.Value;
                SendPCMSParaMIDIData("PCMS_TVFEnvTime1", Sav_PCMS_TVF[Sav_StudioSetPara.SelectedPart, 3].TVFEnvTime1, Sav_StudioSetPara.SelectedPart, 3);
                PCM_TVFEnvImageRendering(3);
                if (PartialSelectFlag == true)
                {
                    if (PCMS_PartialSelBox4.IsChecked == true && PCMS_PartialSelBox1.IsChecked == true) PCMS_TVFEnvTime1_1ScrollBar.Value = PCMS_TVFEnvTime1_4ScrollBar.Value;
                    if (PCMS_PartialSelBox4.IsChecked == true && PCMS_PartialSelBox2.IsChecked == true) PCMS_TVFEnvTime1_2ScrollBar.Value = PCMS_TVFEnvTime1_4ScrollBar.Value;
                    if (PCMS_PartialSelBox4.IsChecked == true && PCMS_PartialSelBox3.IsChecked == true) PCMS_TVFEnvTime1_3ScrollBar.Value = PCMS_TVFEnvTime1_4ScrollBar.Value;
                }
            }
        }

        /// <summary>
        /// Second envelope time. These handlers follow the same pattern as the first time but write
        /// the TVFEnvTime2 field and send under their own parameter name.
        /// </summary>
        private void PCMS_TVFEnvTime2_1ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            PCMS_TVFEnvTime2_1TextBlock.Text = ((int)PCMS_TVFEnvTime2_1ScrollBar.Value).ToString();
            if (!ParaDataSetFlag)
            {
                // Each envelope time has its own field, so moving this bar leaves TVFEnvTime1 and
                // TVFEnvTime3 of the same partial unchanged.
                Sav_PCMS_TVF[Sav_StudioSetPara.SelectedPart, 0].TVFEnvTime2 = (byte)PCMS_TVFEnvTime2_1ScrollBar.Value;
                SendPCMSParaMIDIData("PCMS_TVFEnvTime2", Sav_PCMS_TVF[Sav_StudioSetPara.SelectedPart, 0].TVFEnvTime2, Sav_StudioSetPara.SelectedPart, 0);
                PCM_TVFEnvImageRendering(0);
                if (PartialSelectFlag == true)
                {
                    if (PCMS_PartialSelBox1.IsChecked == true && PCMS_PartialSelBox2.IsChecked == true) PCMS_TVFEnvTime2_2ScrollBar.Value = PCMS_TVFEnvTime2_1ScrollBar.Value;
                    if (PCMS_PartialSelBox1.IsChecked == true && PCMS_PartialSelBox3.IsChecked == true) PCMS_TVFEnvTime2_3ScrollBar.Value = PCMS_TVFEnvTime2_1ScrollBar.Value;
                    if (PCMS_PartialSelBox1.IsChecked == true && PCMS_PartialSelBox4.IsChecked == true) PCMS_TVFEnvTime2_4ScrollBar.Value = PCMS_TVFEnvTime2_1ScrollBar.Value;            
                }
            }
        }

        /// <summary>
        /// Partial 2 version of the second envelope time, using column 1 and render index 1.
        /// </summary>
        private void PCMS_TVFEnvTime2_2ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            PCMS_TVFEnvTime2_2TextBlock.Text = ((int)PCMS_TVFEnvTime2_2ScrollBar.Value).ToString();
            if (!ParaDataSetFlag)
            {
                Sav_PCMS_TVF[Sav_StudioSetPara.SelectedPart, 1].TVFEnvTime2 = (byte)PCMS_TVFEnvTime2_2ScrollBar.Value;
                SendPCMSParaMIDIData("PCMS_TVFEnvTime2", Sav_PCMS_TVF[Sav_StudioSetPara.SelectedPart, 1].TVFEnvTime2, Sav_StudioSetPara.SelectedPart, 1);
                PCM_TVFEnvImageRendering(1);
                if (PartialSelectFlag == true)
                {
                    if (PCMS_PartialSelBox2.IsChecked == true && PCMS_PartialSelBox1.IsChecked == true) PCMS_TVFEnvTime2_1ScrollBar.Value = PCMS_TVFEnvTime2_2ScrollBar.Value;
                    if (PCMS_PartialSelBox2.IsChecked == true && PCMS_PartialSelBox3.IsChecked == true) PCMS_TVFEnvTime2_3ScrollBar.Value = PCMS_TVFEnvTime2_2ScrollBar.Value;
                    if (PCMS_PartialSelBox2.IsChecked == true && PCMS_PartialSelBox4.IsChecked == true) PCMS_TVFEnvTime2_4ScrollBar.Value = PCMS_TVFEnvTime2_2ScrollBar.Value;
                }
            }
        }

        /// <summary>
        /// Partial 3 version of the second envelope time, using column 2 and render index 2.
        /// </summary>
        private void PCMS_TVFEnvTime2_3ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            PCMS_TVFEnvTime2_3TextBlock.Text = ((int)PCMS_TVFEnvTime2_3ScrollBar.Value).ToString();
            if (!ParaDataSetFlag)
            {
                Sav_PCMS_TVF[Sav_StudioSetPara.SelectedPart, 2].TVFEnvTime2 = (byte)PCMS_TVFEnvTime2_3ScrollBar.Value;
                SendPCMSParaMIDIData("PCMS_TVFEnvTime2", Sav_PCMS_TVF[Sav_StudioSetPara.SelectedPart, 2].TVFEnvTime2, Sav_StudioSetPara.SelectedPart, 2);
                PCM_TVFEnvImageRendering(2);
                if (PartialSelectFlag == true)
                {
                    if (PCMS_PartialSelBox3.IsChecked == true && PCMS_PartialSelBox1.IsChecked == true) PCMS_TVFEnvTime2_1ScrollBar.Value = PCMS_TVFEnvTime2_3ScrollBar.Value;
                    if (PCMS_PartialSelBox3.IsChecked == true && PCMS_PartialSelBox2.IsChecked == true) PCMS_TVFEnvTime2_2ScrollBar.Value = PCMS_TVFEnvTime2_3ScrollBar.Value;
                    if (PCMS_PartialSelBox3.IsChecked == true && PCMS_PartialSelBox4.IsChecked == true) PCMS_TVFEnvTime2_4ScrollBar.Value = PCMS_TVFEnvTime2_3ScrollBar.Value;
                }
            }
        }

        /// <summary>
        /// Partial 4 version of the second envelope time, using column 3 and render index 3.
        /// </summary>
        private void PCMS_TVFEnvTime2_4ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            PCMS_TVFEnvTime2_4TextBlock.Text = ((int)PCMS_TVFEnvTime2_4ScrollBar.Value).ToString();
            if (!ParaDataSetFlag)
            {
                Sav_PCMS_TVF[Sav_StudioSetPara.SelectedPart, 3].TVFEnvTime2 = (byte)PCMS_TVFEnvTime2_4ScrollBar.Value;
                SendPCMSParaMIDIData("PCMS_TVFEnvTime2", Sav_PCMS_TVF[Sav_StudioSetPara.SelectedPart, 3].TVFEnvTime2, Sav_StudioSetPara.SelectedPart, 3);
                PCM_TVFEnvImageRendering(3);
                if (PartialSelectFlag == true)
                {
                    if (PCMS_PartialSelBox4.IsChecked == true && PCMS_PartialSelBox1.IsChecked == true) PCMS_TVFEnvTime2_1ScrollBar.Value = PCMS_TVFEnvTime2_4ScrollBar.Value;
                    if (PCMS_PartialSelBox4.IsChecked == true && PCMS_PartialSelBox2.IsChecked == true) PCMS_TVFEnvTime2_2ScrollBar.Value = PCMS_TVFEnvTime2_4ScrollBar.Value;
                    if (PCMS_PartialSelBox4.IsChecked == true && PCMS_PartialSelBox3.IsChecked == true) PCMS_TVFEnvTime2_3ScrollBar.Value = PCMS_TVFEnvTime2_4ScrollBar.Value;
                }
            }
        }

        /// <summary>
        /// Third envelope time for partial 1, writing TVFEnvTime3 in column 0 and redrawing index
        /// 0.
        /// </summary>
        private void PCMS_TVFEnvTime3_1ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            PCMS_TVFEnvTime3_1TextBlock.Text = ((int)PCMS_TVFEnvTime3_1ScrollBar.Value).ToString();
            if (!ParaDataSetFlag)
            {
                Sav_PCMS_TVF[Sav_StudioSetPara.SelectedPart, 0].TVFEnvTime3 = (byte)PCMS_TVFEnvTime3_1ScrollBar.Value;
                SendPCMSParaMIDIData("PCMS_TVFEnvTime3", Sav_PCMS_TVF[Sav_StudioSetPara.SelectedPart, 0].TVFEnvTime3, Sav_StudioSetPara.SelectedPart, 0);
                PCM_TVFEnvImageRendering(0);
                if (PartialSelectFlag == true)
                {
                    if (PCMS_PartialSelBox1.IsChecked == true && PCMS_PartialSelBox2.IsChecked == true) PCMS_TVFEnvTime3_2ScrollBar.Value = PCMS_TVFEnvTime3_1ScrollBar.Value;
                    if (PCMS_PartialSelBox1.IsChecked == true && PCMS_PartialSelBox3.IsChecked == true) PCMS_TVFEnvTime3_3ScrollBar.Value = PCMS_TVFEnvTime3_1ScrollBar.Value;
                    if (PCMS_PartialSelBox1.IsChecked == true && PCMS_PartialSelBox4.IsChecked == true) PCMS_TVFEnvTime3_4ScrollBar.Value = PCMS_TVFEnvTime3_1ScrollBar.Value;
                }
            }
        }

        /// <summary>
        /// Partial 2 version of the third envelope time, using column 1 and render index 1.
        /// </summary>
        private void PCMS_TVFEnvTime3_2ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            PCMS_TVFEnvTime3_2TextBlock.Text = ((int)PCMS_TVFEnvTime3_2ScrollBar.Value).ToString();
            if (!ParaDataSetFlag)
            {
                Sav_PCMS_TVF[Sav_StudioSetPara.SelectedPart, 1].TVFEnvTime3 = (byte)PCMS_TVFEnvTime3_2ScrollBar.Value;
                SendPCMSParaMIDIData("PCMS_TVFEnvTime3", Sav_PCMS_TVF[Sav_StudioSetPara.SelectedPart, 1].TVFEnvTime3, Sav_StudioSetPara.SelectedPart, 1);
                PCM_TVFEnvImageRendering(1);
                if (PartialSelectFlag == true)
                {
                    if (PCMS_PartialSelBox2.IsChecked == true && PCMS_PartialSelBox1.IsChecked == true) PCMS_TVFEnvTime3_1ScrollBar.Value = PCMS_TVFEnvTime3_2ScrollBar.Value;
                    if (PCMS_PartialSelBox2.IsChecked == true && PCMS_PartialSelBox3.IsChecked == true) PCMS_TVFEnvTime3_3ScrollBar.Value = PCMS_TVFEnvTime3_2ScrollBar.Value;
                    if (PCMS_PartialSelBox2.IsChecked == true && PCMS_PartialSelBox4.IsChecked == true) PCMS_TVFEnvTime3_4ScrollBar.Value = PCMS_TVFEnvTime3_2ScrollBar.Value;            
                }
            }
        }

        /// <summary>
        /// Partial 3 version of the third envelope time, using column 2 and render index 2.
        /// </summary>
        private void PCMS_TVFEnvTime3_3ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            PCMS_TVFEnvTime3_3TextBlock.Text = ((int)PCMS_TVFEnvTime3_3ScrollBar.Value).ToString();
            if (!ParaDataSetFlag)
            {
                Sav_PCMS_TVF[Sav_StudioSetPara.SelectedPart, 2].TVFEnvTime3 = (byte)PCMS_TVFEnvTime3_3ScrollBar.Value;
                SendPCMSParaMIDIData("PCMS_TVFEnvTime3", Sav_PCMS_TVF[Sav_StudioSetPara.SelectedPart, 2].TVFEnvTime3, Sav_StudioSetPara.SelectedPart, 2);
                // The redraw uses index 2 even when this handler was triggered by a copy from
                // another partial, so every copied partial redraws its own picture.
                PCM_TVFEnvImageRendering(2);
                if (PartialSelectFlag == true)
                {
                    if (PCMS_PartialSelBox3.IsChecked == true && PCMS_PartialSelBox1.IsChecked == true) PCMS_TVFEnvTime3_1ScrollBar.Value = PCMS_TVFEnvTime3_3ScrollBar.Value;
                    if (PCMS_PartialSelBox3.IsChecked == true && PCMS_PartialSelBox2.IsChecked == true) PCMS_TVFEnvTime3_2ScrollBar.Value = PCMS_TVFEnvTime3_3ScrollBar.Value;
                    // A copy toward partial 4 is made only when box 4 is checked as well as box 3.
                    if (PCMS_PartialSelBox3.IsChecked == true && PCMS_PartialSelBox4.IsChecked == true) PCMS_TVFEnvTime3_4ScrollBar.Value = PCMS_TVFEnvTime3_3ScrollBar.Value;            
                }
            }
        }
    }
}
