/*
 * Keeps the stored wave settings for the four partials of the selected part in step with the
 * on-screen controls, and sends each change out through SendPCMSParaMIDIData. Each value handler
 * writes its control's value into Sav_PCMS_Wave at [SelectedPart, partial index 0 to 3], then
 * sends that stored byte. Only after that, and only while PartialSelectFlag is set, does it copy
 * the value to the matching controls of the other ticked partials. Those copies go through the
 * controls themselves, so any handlers those controls raise update the other partials. The
 * remaining handlers focus combo boxes when the pointer enters them and step the key fade scroll
 * bars by wheel notches.
 */
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using System.Windows.Threading;
using System.Windows.Media.Media3D;
using System.Windows.Interop;
using System.Windows.Ink;
using Microsoft.Win32;
using System.Security.Policy;

namespace Integra_7Editor
{
    /// <summary>
    /// MainWindow.xaml の相互作用ロジック
    /// </summary>

    public partial class MainWindow : Window
    {
        /// <summary>
        /// Handles a new FXM colour pick for the first partial (array column 0) of the part named
        /// by Sav_StudioSetPara.SelectedPart. The combo box index itself is the stored value, so
        /// the item order in the list must match the parameter's value order. With no selection,
        /// SelectedIndex is -1, and the default unchecked cast turns that into 255.
        /// </summary>
        private void PCMS_FXMColor1ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Part 1
            Sav_PCMS_Wave[(int)Sav_StudioSetPara.SelectedPart, 0].FXMColor = (byte)PCMS_FXMColor1ComboBox.SelectedIndex;
            // The send reads the value back from Sav_PCMS_Wave, so the store above must come
            // first. If the two steps were swapped, the previous value would be sent.
            SendPCMSParaMIDIData("PCMS_FXMColor",Sav_PCMS_Wave[(int)Sav_StudioSetPara.SelectedPart, 0].FXMColor, Sav_StudioSetPara.SelectedPart, 0);
            // Partial Mode?
            if (PartialSelectFlag)
            {//Partial Mode
                // A copy happens only when the edited partial's own box and the target's box are
                // both ticked. Editing an unticked partial copies nothing, even if every other box
                // is ticked.
                if (PCMS_PartialSelBox1.IsChecked == true && PCMS_PartialSelBox2.IsChecked == true)
                {
                    // Setting SelectedIndex raises SelectionChanged on the target combo box only
                    // when the index actually changes. So a handler attached there runs, stores
                    // and sends its own partial, and may copy back. Because the copied value then
                    // equals the current one, no further event fires and the chain stops.
                    PCMS_FXMColor2ComboBox.SelectedIndex = PCMS_FXMColor1ComboBox.SelectedIndex;
                }
                // The three checks are independent, so with partials 1, 2 and 4 ticked, both 2 and
                // 4 receive the value while 3 is left alone.
                if (PCMS_PartialSelBox1.IsChecked == true && PCMS_PartialSelBox3.IsChecked == true)
                {
                    PCMS_FXMColor3ComboBox.SelectedIndex = PCMS_FXMColor1ComboBox.SelectedIndex;
                }
                if (PCMS_PartialSelBox1.IsChecked == true && PCMS_PartialSelBox4.IsChecked == true)
                {
                    PCMS_FXMColor4ComboBox.SelectedIndex = PCMS_FXMColor1ComboBox.SelectedIndex;
                }
            }
        }
        /// <summary>
        /// Mirror of the first-partial handler for the second partial, using array column 1. It
        /// copies to partials 1, 3 and 4 when their boxes share a tick with box 2.
        /// </summary>
        private void PCMS_FXMColor2ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Part 2
            Sav_PCMS_Wave[(int)Sav_StudioSetPara.SelectedPart, 1].FXMColor = (byte)PCMS_FXMColor2ComboBox.SelectedIndex;
            // The last argument, 1, is the partial index the send call receives. It must stay
            // equal to the column used in Sav_PCMS_Wave above, or the wrong partial is addressed.
            SendPCMSParaMIDIData("PCMS_FXMColor", Sav_PCMS_Wave[(int)Sav_StudioSetPara.SelectedPart, 1].FXMColor, Sav_StudioSetPara.SelectedPart, 1);
            // Partial Mode?
            if (PartialSelectFlag)
            {//Partial Mode
                // Copying back to partial 1 can re-enter the partial 1 handler. That handler then
                // tries to copy to 2, but finds the same index already set and raises nothing.
                if (PCMS_PartialSelBox2.IsChecked == true && PCMS_PartialSelBox1.IsChecked == true)
                {
                    PCMS_FXMColor1ComboBox.SelectedIndex = PCMS_FXMColor2ComboBox.SelectedIndex;
                }
                if (PCMS_PartialSelBox2.IsChecked == true && PCMS_PartialSelBox3.IsChecked ==true)
                {
                    PCMS_FXMColor3ComboBox.SelectedIndex = PCMS_FXMColor2ComboBox.SelectedIndex;
                }
                if (PCMS_PartialSelBox2.IsChecked == true && PCMS_PartialSelBox4.IsChecked == true)
                {
                    PCMS_FXMColor4ComboBox.SelectedIndex = PCMS_FXMColor2ComboBox.SelectedIndex;
                }
            }
        }
        /// <summary>
        /// Same flow for the third partial (column 2). Its value is mirrored into partials 1, 2 and
        /// 4 when box 3 and the target box are both ticked.
        /// </summary>
        private void PCMS_FXMColor3ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Part 3
            Sav_PCMS_Wave[(int)Sav_StudioSetPara.SelectedPart, 2].FXMColor = (byte)PCMS_FXMColor3ComboBox.SelectedIndex;
            // Sent with partial index 2 to match the stored column.
            SendPCMSParaMIDIData("PCMS_FXMColor", Sav_PCMS_Wave[(int)Sav_StudioSetPara.SelectedPart, 2].FXMColor, Sav_StudioSetPara.SelectedPart, 2);
            // Partial Mode?
            if (PartialSelectFlag)
            {//Partial Mode
                // Each target gets the source combo box's current SelectedIndex, not the byte
                // stored above. The two are equal unless the index was -1.
                if (PCMS_PartialSelBox3.IsChecked == true && PCMS_PartialSelBox1.IsChecked == true)
                {
                    PCMS_FXMColor1ComboBox.SelectedIndex = PCMS_FXMColor3ComboBox.SelectedIndex;
                }
                if (PCMS_PartialSelBox3.IsChecked == true && PCMS_PartialSelBox2.IsChecked == true)
                {
                    PCMS_FXMColor2ComboBox.SelectedIndex = PCMS_FXMColor3ComboBox.SelectedIndex;
                }
                if (PCMS_PartialSelBox3.IsChecked == true && PCMS_PartialSelBox4.IsChecked == true)
                {
                    PCMS_FXMColor4ComboBox.SelectedIndex = PCMS_FXMColor3ComboBox.SelectedIndex;
                }
            }
        }
        /// <summary>
        /// Same flow for the fourth partial (column 3). It copies to partials 1 to 3 under the same
        /// paired-tick rule.
        /// </summary>
        private void PCMS_FXMColor4ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Part 4
            Sav_PCMS_Wave[(int)Sav_StudioSetPara.SelectedPart, 3].FXMColor = (byte)PCMS_FXMColor4ComboBox.SelectedIndex;
            // Partial index 3, the highest column this file writes in Sav_PCMS_Wave's second
            // dimension.
            SendPCMSParaMIDIData("PCMS_FXMColor", Sav_PCMS_Wave[(int)Sav_StudioSetPara.SelectedPart, 3].FXMColor, Sav_StudioSetPara.SelectedPart, 3);
            // Partial Mode?
            if (PartialSelectFlag)
            {//Partial Mode
                // The order of these three copies sets which partials' handlers run first. Each
                // partial's send still carries the same value.
                if (PCMS_PartialSelBox4.IsChecked == true && PCMS_PartialSelBox1.IsChecked == true)
                {
                    PCMS_FXMColor1ComboBox.SelectedIndex = PCMS_FXMColor4ComboBox.SelectedIndex;
                }
                if (PCMS_PartialSelBox4.IsChecked == true && PCMS_PartialSelBox2.IsChecked == true)
                {
                    PCMS_FXMColor2ComboBox.SelectedIndex = PCMS_FXMColor4ComboBox.SelectedIndex;
                }
                if (PCMS_PartialSelBox4.IsChecked == true && PCMS_PartialSelBox3.IsChecked == true)
                {
                    PCMS_FXMColor3ComboBox.SelectedIndex = PCMS_FXMColor4ComboBox.SelectedIndex;
                }
            }
        }
        /// <summary>
        /// Handles the first partial's FXM depth scroll bar. The double Value is truncated, not
        /// rounded, for both display and storage: a Value of 63.7 shows "63" and stores 63. The
        /// text block is refreshed before anything else, so the label follows the bar even when a
        /// copy from another partial moved it.
        /// </summary>
        private void PCMS_FXMDepth1ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // Part 1
            PCMS_FXMDepth1TextBlock.Text = ((int)PCMS_FXMDepth1ScrollBar.Value).ToString();
            // The (byte) cast keeps the whole-number part. This relies on the scroll bar's range
            // fitting into 0 to 255.
            Sav_PCMS_Wave[(int)Sav_StudioSetPara.SelectedPart, 0].FXMDepth = (byte)PCMS_FXMDepth1ScrollBar.Value;
            // As with the colour handlers, the send uses the value just stored for column 0, so
            // the store has to come first.
            SendPCMSParaMIDIData("PCMS_FXMDepth", Sav_PCMS_Wave[(int)Sav_StudioSetPara.SelectedPart, 0].FXMDepth, Sav_StudioSetPara.SelectedPart, 0);
            // Partial Mode?
            if (PartialSelectFlag)
            {//Partial Mode
                // Same rule as for the colour lists: only pairs where box 1 and the target box are
                // both ticked are linked.
                if (PCMS_PartialSelBox1.IsChecked == true && PCMS_PartialSelBox2.IsChecked == true)
                {
                    // Assigning Value raises ValueChanged on the target bar when the number
                    // differs, which runs any handler attached there. The full double is copied,
                    // so the target ends up with the same truncated byte.
                    PCMS_FXMDepth2ScrollBar.Value = PCMS_FXMDepth1ScrollBar.Value;
                }
                if (PCMS_PartialSelBox1.IsChecked == true && PCMS_PartialSelBox3.IsChecked == true)
                {
                    PCMS_FXMDepth3ScrollBar.Value = PCMS_FXMDepth1ScrollBar.Value;
                }
                if (PCMS_PartialSelBox1.IsChecked == true && PCMS_PartialSelBox4.IsChecked == true)
                {
                    PCMS_FXMDepth4ScrollBar.Value = PCMS_FXMDepth1ScrollBar.Value;
                }
            }
        }
        /// <summary>
        /// Second partial's depth handler (column 1). It updates its label, stores and sends, then
        /// mirrors the value to partials 1, 3 and 4 under the paired-tick rule.
        /// </summary>
        private void PCMS_FXMDepth2ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // Part 2
            PCMS_FXMDepth2TextBlock.Text = ((int)PCMS_FXMDepth2ScrollBar.Value).ToString();
            // A Value of 0.9 stores as 0, the same as 0.0, because the cast truncates.
            Sav_PCMS_Wave[(int)Sav_StudioSetPara.SelectedPart, 1].FXMDepth = (byte)PCMS_FXMDepth2ScrollBar.Value;
            SendPCMSParaMIDIData("PCMS_FXMDepth", Sav_PCMS_Wave[(int)Sav_StudioSetPara.SelectedPart, 1].FXMDepth, Sav_StudioSetPara.SelectedPart, 1);
            // Partial Mode?
            if (PartialSelectFlag)
            {//Partial Mode
                // When partial 1 then copies back to this bar, the value is unchanged, so no
                // second ValueChanged is raised.
                if (PCMS_PartialSelBox2.IsChecked == true && PCMS_PartialSelBox1.IsChecked == true)
                {
                    PCMS_FXMDepth1ScrollBar.Value = PCMS_FXMDepth2ScrollBar.Value;
                }
                if (PCMS_PartialSelBox2.IsChecked == true && PCMS_PartialSelBox3.IsChecked == true)
                {
                    PCMS_FXMDepth3ScrollBar.Value = PCMS_FXMDepth2ScrollBar.Value;
                }
                if (PCMS_PartialSelBox2.IsChecked == true && PCMS_PartialSelBox4.IsChecked == true)
                {
                    PCMS_FXMDepth4ScrollBar.Value = PCMS_FXMDepth2ScrollBar.Value;
                }
            }
        }
        /// <summary>
        /// Third partial's depth handler (column 2), with copies to partials 1, 2 and 4.
        /// </summary>
        private void PCMS_FXMDepth3ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // Part 3
            PCMS_FXMDepth3TextBlock.Text = ((int)PCMS_FXMDepth3ScrollBar.Value).ToString();
            // Stored in column 2 and sent with partial index 2 on the next line.
            Sav_PCMS_Wave[(int)Sav_StudioSetPara.SelectedPart, 2].FXMDepth = (byte)PCMS_FXMDepth3ScrollBar.Value;
            SendPCMSParaMIDIData("PCMS_FXMDepth", Sav_PCMS_Wave[(int)Sav_StudioSetPara.SelectedPart, 2].FXMDepth, Sav_StudioSetPara.SelectedPart, 2);
            // Partial Mode?
            if (PartialSelectFlag)
            {//Partial Mode
                // A copy here can set off the first partial's handler, which refreshes
                // PCMS_FXMDepth1TextBlock for that bar.
                if (PCMS_PartialSelBox3.IsChecked == true && PCMS_PartialSelBox1.IsChecked == true)
                {
                    PCMS_FXMDepth1ScrollBar.Value = PCMS_FXMDepth3ScrollBar.Value;
                }
                if (PCMS_PartialSelBox3.IsChecked == true && PCMS_PartialSelBox2.IsChecked == true)
                {
                    PCMS_FXMDepth2ScrollBar.Value = PCMS_FXMDepth3ScrollBar.Value;
                }
                if (PCMS_PartialSelBox3.IsChecked == true && PCMS_PartialSelBox4.IsChecked == true)
                {
                    PCMS_FXMDepth4ScrollBar.Value = PCMS_FXMDepth3ScrollBar.Value;
                }
            }
        }
        /// <summary>
        /// Fourth partial's depth handler (column 3), with copies to partials 1 to 3.
        /// </summary>
        private void PCMS_FXMDepth4ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // Part 4
            PCMS_FXMDepth4TextBlock.Text = ((int)PCMS_FXMDepth4ScrollBar.Value).ToString();
            // The label above and this stored byte both come from the same truncated Value.
            Sav_PCMS_Wave[(int)Sav_StudioSetPara.SelectedPart, 3].FXMDepth = (byte)PCMS_FXMDepth4ScrollBar.Value;
            SendPCMSParaMIDIData("PCMS_FXMDepth", Sav_PCMS_Wave[(int)Sav_StudioSetPara.SelectedPart, 3].FXMDepth, Sav_StudioSetPara.SelectedPart, 3);
            // Partial Mode?
            if (PartialSelectFlag)
            {//Partial Mode
                // With all four boxes ticked, one drag here ends with all four bars, labels and
                // stored bytes equal.
                if (PCMS_PartialSelBox4.IsChecked == true && PCMS_PartialSelBox1.IsChecked == true)
                {
                    PCMS_FXMDepth1ScrollBar.Value = PCMS_FXMDepth4ScrollBar.Value;
                }
                if (PCMS_PartialSelBox4.IsChecked == true && PCMS_PartialSelBox2.IsChecked == true)
                {
                    PCMS_FXMDepth2ScrollBar.Value = PCMS_FXMDepth4ScrollBar.Value;
                }
                if (PCMS_PartialSelBox4.IsChecked == true && PCMS_PartialSelBox3.IsChecked == true)
                {
                    PCMS_FXMDepth3ScrollBar.Value = PCMS_FXMDepth4ScrollBar.Value;
                }
            }
        }
        /// <summary>
        /// Handles the partial delay mode pick for the first partial (column 0). As with the colour
        /// lists, the combo box index is the stored and sent value, and -1 becomes 255.
        /// </summary>
        private void PCMS_PartialDelayMode1ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Part 1
            Sav_PCMS_Wave[(int)Sav_StudioSetPara.SelectedPart, 0].PartialDelayMode = (byte)PCMS_PartialDelayMode1ComboBox.SelectedIndex;
            // The parameter name string picks what SendPCMSParaMIDIData sends. It is the same for
            // all four partials, which differ only in the partial index argument.
            SendPCMSParaMIDIData("PCMS_PartialDelayMode", Sav_PCMS_Wave[(int)Sav_StudioSetPara.SelectedPart, 0].PartialDelayMode, Sav_StudioSetPara.SelectedPart, 0);
            // Partial Mode?
            if (PartialSelectFlag)
            {//Partial Mode
                // The copy rule is the same as for the colour and depth controls: it applies only
                // under PartialSelectFlag and only for pairs ticked together with box 1.
                if (PCMS_PartialSelBox1.IsChecked == true && PCMS_PartialSelBox2.IsChecked == true)
                {
                    // Changing this index can run the second list's own handler, which stores and
                    // sends partial 2's mode.
                    PCMS_PartialDelayMode2ComboBox.SelectedIndex = PCMS_PartialDelayMode1ComboBox.SelectedIndex;
                }
                if (PCMS_PartialSelBox1.IsChecked == true && PCMS_PartialSelBox3.IsChecked == true)
                {
                    PCMS_PartialDelayMode3ComboBox.SelectedIndex = PCMS_PartialDelayMode1ComboBox.SelectedIndex;
                }
                if (PCMS_PartialSelBox1.IsChecked == true && PCMS_PartialSelBox4.IsChecked == true)
                {
                    PCMS_PartialDelayMode4ComboBox.SelectedIndex = PCMS_PartialDelayMode1ComboBox.SelectedIndex;
                }
            }
        }
        /// <summary>
        /// Delay mode handler for the second partial (column 1), mirroring to partials 1, 3 and 4.
        /// </summary>
        private void PCMS_PartialDelayMode2ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Part 2
            Sav_PCMS_Wave[(int)Sav_StudioSetPara.SelectedPart, 1].PartialDelayMode = (byte)PCMS_PartialDelayMode2ComboBox.SelectedIndex;
            // Partial index 1 here matches column 1 above.
            SendPCMSParaMIDIData("PCMS_PartialDelayMode", Sav_PCMS_Wave[(int)Sav_StudioSetPara.SelectedPart, 1].PartialDelayMode, Sav_StudioSetPara.SelectedPart, 1);
            // Partial Mode?
            if (PartialSelectFlag)
            {//Partial Mode
                // A copy to partial 1 that leaves its index unchanged raises no event there.
                if (PCMS_PartialSelBox2.IsChecked == true && PCMS_PartialSelBox1.IsChecked == true)
                {
                    PCMS_PartialDelayMode1ComboBox.SelectedIndex = PCMS_PartialDelayMode2ComboBox.SelectedIndex;
                }
                if (PCMS_PartialSelBox2.IsChecked == true && PCMS_PartialSelBox3.IsChecked == true)
                {
                    PCMS_PartialDelayMode3ComboBox.SelectedIndex = PCMS_PartialDelayMode2ComboBox.SelectedIndex;
                }
                if (PCMS_PartialSelBox2.IsChecked == true && PCMS_PartialSelBox4.IsChecked == true)
                {
                    PCMS_PartialDelayMode4ComboBox.SelectedIndex = PCMS_PartialDelayMode2ComboBox.SelectedIndex;
                }
            }
        }
        /// <summary>
        /// Delay mode handler for the third partial (column 2), mirroring to partials 1, 2 and 4.
        /// </summary>
        private void PCMS_PartialDelayMode3ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Part 3
            Sav_PCMS_Wave[(int)Sav_StudioSetPara.SelectedPart, 2].PartialDelayMode = (byte)PCMS_PartialDelayMode3ComboBox.SelectedIndex;
            // Sent as partial index 2.
            SendPCMSParaMIDIData("PCMS_PartialDelayMode", Sav_PCMS_Wave[(int)Sav_StudioSetPara.SelectedPart, 2].PartialDelayMode, Sav_StudioSetPara.SelectedPart, 2);
            // Partial Mode?
            if (PartialSelectFlag)
            {//Partial Mode
                // Only partials whose boxes are ticked along with box 3 receive the new mode.
                if (PCMS_PartialSelBox3.IsChecked == true && PCMS_PartialSelBox1.IsChecked == true)
                {
                    PCMS_PartialDelayMode1ComboBox.SelectedIndex = PCMS_PartialDelayMode3ComboBox.SelectedIndex;
                }
                if (PCMS_PartialSelBox3.IsChecked == true && PCMS_PartialSelBox2.IsChecked == true)
                {
                    PCMS_PartialDelayMode2ComboBox.SelectedIndex = PCMS_PartialDelayMode3ComboBox.SelectedIndex;
                }
                if (PCMS_PartialSelBox3.IsChecked == true && PCMS_PartialSelBox4.IsChecked == true)
                {
                    PCMS_PartialDelayMode4ComboBox.SelectedIndex = PCMS_PartialDelayMode3ComboBox.SelectedIndex;
                }
            }
        }
        /// <summary>
        /// Delay mode handler for the fourth partial (column 3), mirroring to partials 1 to 3.
        /// </summary>
        private void PCMS_PartialDelayMode4ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            //Part 4
            Sav_PCMS_Wave[(int)Sav_StudioSetPara.SelectedPart, 3].PartialDelayMode = (byte)PCMS_PartialDelayMode4ComboBox.SelectedIndex;
            // Sent as partial index 3.
            SendPCMSParaMIDIData("PCMS_PartialDelayMode", Sav_PCMS_Wave[(int)Sav_StudioSetPara.SelectedPart, 3].PartialDelayMode, Sav_StudioSetPara.SelectedPart, 3);
            // Partial Mode?
            if (PartialSelectFlag)
            {//Partial Mode
                // Each of the three targets is checked on its own, so any mix of ticked boxes is
                // handled.
                if (PCMS_PartialSelBox4.IsChecked == true && PCMS_PartialSelBox1.IsChecked == true)
                {
                    PCMS_PartialDelayMode1ComboBox.SelectedIndex = PCMS_PartialDelayMode4ComboBox.SelectedIndex;
                }
                if (PCMS_PartialSelBox4.IsChecked == true && PCMS_PartialSelBox2.IsChecked == true)
                {
                    PCMS_PartialDelayMode2ComboBox.SelectedIndex = PCMS_PartialDelayMode4ComboBox.SelectedIndex;
                }
                if (PCMS_PartialSelBox4.IsChecked == true && PCMS_PartialSelBox3.IsChecked == true)
                {
                    PCMS_PartialDelayMode3ComboBox.SelectedIndex = PCMS_PartialDelayMode4ComboBox.SelectedIndex;
                }
            }
        }
        /// <summary>
        /// Handles the partial delay time list for the first partial (column 0). The list position,
        /// not the item's text, is the number stored and sent, so index 10 sends 10 whatever that
        /// item displays.
        /// </summary>
        private void PCMS_PartialDelayTime1ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            //Part 1
            Sav_PCMS_Wave[(int)Sav_StudioSetPara.SelectedPart, 0].PartialDelayTime = (byte)PCMS_PartialDelayTime1ComboBox.SelectedIndex;
            // The store must come before this send, because the send reads the stored byte back.
            SendPCMSParaMIDIData("PCMS_PartialDelayTime", Sav_PCMS_Wave[(int)Sav_StudioSetPara.SelectedPart, 0].PartialDelayTime, Sav_StudioSetPara.SelectedPart, 0);
            // Partial Mode?
            if (PartialSelectFlag)
            {//Partial Mode
                // Same paired-tick rule as the other controls, here linking box 1 to boxes 2 to 4.
                if (PCMS_PartialSelBox1.IsChecked == true && PCMS_PartialSelBox2.IsChecked == true)
                {
                    // If the index changes, this raises partial 2's delay time handler, which
                    // sends its own update.
                    PCMS_PartialDelayTime2ComboBox.SelectedIndex = PCMS_PartialDelayTime1ComboBox.SelectedIndex;
                }
                if (PCMS_PartialSelBox1.IsChecked == true && PCMS_PartialSelBox3.IsChecked == true)
                {
                    PCMS_PartialDelayTime3ComboBox.SelectedIndex = PCMS_PartialDelayTime1ComboBox.SelectedIndex;
                }
                if (PCMS_PartialSelBox1.IsChecked == true && PCMS_PartialSelBox4.IsChecked == true)
                {
                    PCMS_PartialDelayTime4ComboBox.SelectedIndex = PCMS_PartialDelayTime1ComboBox.SelectedIndex;
                }
            }
        }
        /// <summary>
        /// Delay time handler for the second partial (column 1), mirroring to partials 1, 3 and 4.
        /// </summary>
        private void PCMS_PartialDelayTime2ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            //Part 2
            Sav_PCMS_Wave[(int)Sav_StudioSetPara.SelectedPart, 1].PartialDelayTime = (byte)PCMS_PartialDelayTime2ComboBox.SelectedIndex;
            // Partial index 1 matches the stored column.
            SendPCMSParaMIDIData("PCMS_PartialDelayTime", Sav_PCMS_Wave[(int)Sav_StudioSetPara.SelectedPart, 1].PartialDelayTime, Sav_StudioSetPara.SelectedPart, 1);
            // Partial Mode?
            if (PartialSelectFlag)
            {//Partial Mode
                // Nothing is copied unless box 2 itself is ticked.
                if (PCMS_PartialSelBox2.IsChecked == true && PCMS_PartialSelBox1.IsChecked == true)
                {
                    PCMS_PartialDelayTime1ComboBox.SelectedIndex = PCMS_PartialDelayTime2ComboBox.SelectedIndex;
                }
                if (PCMS_PartialSelBox2.IsChecked == true && PCMS_PartialSelBox3.IsChecked == true)
                {
                    PCMS_PartialDelayTime3ComboBox.SelectedIndex = PCMS_PartialDelayTime2ComboBox.SelectedIndex;
                }
                if (PCMS_PartialSelBox2.IsChecked == true && PCMS_PartialSelBox4.IsChecked == true)
                {
                    PCMS_PartialDelayTime4ComboBox.SelectedIndex = PCMS_PartialDelayTime2ComboBox.SelectedIndex;
                }
            }
        }
        /// <summary>
        /// Delay time handler for the third partial (column 2), mirroring to partials 1, 2 and 4.
        /// </summary>
        private void PCMS_PartialDelayTime3ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            //Part 3
            Sav_PCMS_Wave[(int)Sav_StudioSetPara.SelectedPart, 2].PartialDelayTime = (byte)PCMS_PartialDelayTime3ComboBox.SelectedIndex;
            // Sent as partial index 2.
            SendPCMSParaMIDIData("PCMS_PartialDelayTime", Sav_PCMS_Wave[(int)Sav_StudioSetPara.SelectedPart, 2].PartialDelayTime, Sav_StudioSetPara.SelectedPart, 2);
            // Partial Mode?
            if (PartialSelectFlag)
            {//Partial Mode
                // A target already holding this index raises no event, which keeps the mutual
                // copying from looping.
                if (PCMS_PartialSelBox3.IsChecked == true && PCMS_PartialSelBox1.IsChecked == true)
                {
                    PCMS_PartialDelayTime1ComboBox.SelectedIndex = PCMS_PartialDelayTime3ComboBox.SelectedIndex;
                }
                if (PCMS_PartialSelBox3.IsChecked == true && PCMS_PartialSelBox2.IsChecked == true)
                {
                    PCMS_PartialDelayTime2ComboBox.SelectedIndex = PCMS_PartialDelayTime3ComboBox.SelectedIndex;
                }
                if (PCMS_PartialSelBox3.IsChecked == true && PCMS_PartialSelBox4.IsChecked == true)
                {
                    PCMS_PartialDelayTime4ComboBox.SelectedIndex = PCMS_PartialDelayTime3ComboBox.SelectedIndex;
                }
            }
        }
        /// <summary>
        /// Delay time handler for the fourth partial (column 3), mirroring to partials 1 to 3.
        /// </summary>
        private void PCMS_PartialDelayTime4ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            //Part 4
            Sav_PCMS_Wave[(int)Sav_StudioSetPara.SelectedPart, 3].PartialDelayTime = (byte)PCMS_PartialDelayTime4ComboBox.SelectedIndex;
            // Sent as partial index 3.
            SendPCMSParaMIDIData("PCMS_PartialDelayTime", Sav_PCMS_Wave[(int)Sav_StudioSetPara.SelectedPart, 3].PartialDelayTime, Sav_StudioSetPara.SelectedPart, 3);
            // Partial Mode?
            if (PartialSelectFlag)
            {//Partial Mode
                // Copies are made in order to partials 1, 2 and 3, each only when it is ticked
                // together with box 4.
                if (PCMS_PartialSelBox4.IsChecked == true && PCMS_PartialSelBox1.IsChecked == true)
                {
                    PCMS_PartialDelayTime1ComboBox.SelectedIndex = PCMS_PartialDelayTime4ComboBox.SelectedIndex;
                }
                if (PCMS_PartialSelBox4.IsChecked == true && PCMS_PartialSelBox2.IsChecked == true)
                {
                    PCMS_PartialDelayTime2ComboBox.SelectedIndex = PCMS_PartialDelayTime4ComboBox.SelectedIndex;
                }
                if (PCMS_PartialSelBox4.IsChecked == true && PCMS_PartialSelBox3.IsChecked == true)
                {
                    PCMS_PartialDelayTime3ComboBox.SelectedIndex = PCMS_PartialDelayTime4ComboBox.SelectedIndex;
                }
            }
        }

        //---------------------------------------------------------------------------------------
        // Wheel対応コントロール
        //---------------------------------------------------------------------------------------
        private void PCMS_StructureType12ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // Gives the combo box keyboard focus as soon as the pointer enters it, so it is
            // focused without a click. The result of Focus is ignored, so if the control cannot
            // take focus, nothing else happens.
            PCMS_StructureType12ComboBox.Focus();
        }
        /// <summary>
        /// Same pointer-entry focus for the second structure type list.
        /// </summary>
        private void PCMS_StructureType34ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            PCMS_StructureType34ComboBox.Focus();
        }
        /// <summary>
        /// Same pointer-entry focus for the first booster list.
        /// </summary>
        private void PCMS_Booster12ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            PCMS_Booster12ComboBox.Focus();
        }
        private void PCMS_Booster34ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            PCMS_Booster34ComboBox.Focus();
        }
        /// <summary>
        /// The upper and lower key range lists of all four partials each get this same
        /// pointer-entry focus handler.
        /// </summary>
        private void PCMS_KeyRangeUpper1ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            PCMS_KeyRangeUpper1ComboBox.Focus();
        }
        private void PCMS_KeyRangeUpper2ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            PCMS_KeyRangeUpper2ComboBox.Focus();
        }
        private void PCMS_KeyRangeUpper3ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            PCMS_KeyRangeUpper3ComboBox.Focus();
        }
        private void PCMS_KeyRangeUpper4ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            PCMS_KeyRangeUpper4ComboBox.Focus();
        }
        /// <summary>
        /// Lower key range lists follow the same pattern as the upper ones above.
        /// </summary>
        private void PCMS_KeyRangeLower1ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            PCMS_KeyRangeLower1ComboBox.Focus();
        }
        private void PCMS_KeyRangeLower2ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            PCMS_KeyRangeLower2ComboBox.Focus();
        }
        private void PCMS_KeyRangeLower3ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            PCMS_KeyRangeLower3ComboBox.Focus();
        }
        private void PCMS_KeyRangeLower4ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            PCMS_KeyRangeLower4ComboBox.Focus();
        }
        /// <summary>
        /// Pointer-entry focus for the single velocity control list, which has no per-partial
        /// copies.
        /// </summary>
        private void PCMS_PMTVeloCtrlComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            PCMS_PMTVeloCtrlComboBox.Focus();
        }
        /// <summary>
        /// Moves the scroll bar one step for each full wheel notch. Delta is an int, so the
        /// division by 120 is integer division: a standard notch of +120 gives 1, and one of -120
        /// gives -1.
        /// </summary>
        private void PCMS_KeyFadeUpper1ScrollBar_MouseWheel(object sender, System.Windows.Input.MouseWheelEventArgs e)
        {
            // Subtracting the notch count makes wheel-up (positive Delta) lower the value and
            // wheel-down raise it. A Delta smaller than 120, such as 60 from a fine-step wheel,
            // divides to 0 and changes nothing. The scroll bar keeps Value within its Minimum and
            // Maximum.
            PCMS_KeyFadeUpper1ScrollBar.Value -= (e.Delta / 120);
        }
        /// <summary>
        /// Same wheel stepping for the second partial's upper key fade bar.
        /// </summary>
        private void PCMS_KeyFadeUpper2ScrollBar_MouseWheel(object sender, System.Windows.Input.MouseWheelEventArgs e)
        {
            PCMS_KeyFadeUpper2ScrollBar.Value -= (e.Delta / 120);
        }
        private void PCMS_KeyFadeUpper3ScrollBar_MouseWheel(object sender, System.Windows.Input.MouseWheelEventArgs e)
        {
            PCMS_KeyFadeUpper3ScrollBar.Value -= (e.Delta / 120);
        }
        private void PCMS_KeyFadeUpper4ScrollBar_MouseWheel(object sender, System.Windows.Input.MouseWheelEventArgs e)
        {
            PCMS_KeyFadeUpper4ScrollBar.Value -= (e.Delta / 120);
        }
        /// <summary>
        /// Lower key fade bars use the same rule: one step per 120 units of Delta, with the
        /// direction reversed.
        /// </summary>
        private void PCMS_KeyFadeLower1ScrollBar_MouseWheel(object sender, System.Windows.Input.MouseWheelEventArgs e)
        {
            PCMS_KeyFadeLower1ScrollBar.Value -= (e.Delta / 120);
        }
        private void PCMS_KeyFadeLower2ScrollBar_MouseWheel(object sender, System.Windows.Input.MouseWheelEventArgs e)
        {
            PCMS_KeyFadeLower2ScrollBar.Value -= (e.Delta / 120);
        }
        private void PCMS_KeyFadeLower3ScrollBar_MouseWheel(object sender, System.Windows.Input.MouseWheelEventArgs e)
        {
            PCMS_KeyFadeLower3ScrollBar.Value -= (e.Delta / 120);
        }
        private void PCMS_KeyFadeLower4ScrollBar_MouseWheel(object sender, System.Windows.Input.MouseWheelEventArgs e)
        {
            // A changed Value raises the bar's ValueChanged event, so any handler attached there
            // sees wheel steps just as it sees drags.
            PCMS_KeyFadeLower4ScrollBar.Value -= (e.Delta / 120);
        }
    }
}
