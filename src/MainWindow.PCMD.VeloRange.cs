/*
 * Keeps four numbered columns of velocity scroll bars (1 to 4, stored at third index 0 to 3 of
 * Sav_PCMD_Wave_WMT) in step with the CurrentPartial of the selected part. Each handler runs the
 * same steps: refresh its label, store the truncated value, redraw through
 * VeloRangeImageRendering, and hand the value to SendPCMDParaMIDIData. When PartialSelectFlag is
 * on, it then copies the value to the matching scroll bars of the other checked columns. Copying
 * assigns scroll bar Value, so the target's own handler runs and does its own storing, drawing and
 * sending. The range handlers also keep VeloRangeLower no greater than VeloRangeUpper by moving
 * the opposite scroll bar.
 */
using System;
using System.IO.Ports;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Win32;

namespace Integra_7Editor
{
    public partial class MainWindow : Window, IDisposable
    {

        /// <summary>
        /// Column 1 fade upper handler. The label shows the raw value with no offset, unlike the
        /// range handlers below, which add one for display.
        /// </summary>
        private void PCMD_VeloFadeUpper1ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // Both the label and the stored byte truncate the double toward zero, so they always
            // agree. For example, a value of 63.7 shows "63" and stores 63.
            PCMD_VeloFadeUpper1TextBlock.Text = ((int)PCMD_VeloFadeUpper1ScrollBar.Value).ToString();
            // The element is addressed by selected part, that part's CurrentPartial, and column
            // index 0. The store must come before the redraw, which reads all four velocity fields
            // back from this same element.
            Sav_PCMD_Wave_WMT[(int)Sav_StudioSetPara.SelectedPart, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial, 0].VeloFadeUpper = (byte)PCMD_VeloFadeUpper1ScrollBar.Value;
            // The first argument 20 picks column 1's drawing target; columns 2 to 4 use 21, 22 and
            // 23. The four values always go in the order fade lower, range lower, range upper,
            // fade upper, whichever field changed.
            VeloRangeImageRendering(20,
                                    Sav_PCMD_Wave_WMT[(int)Sav_StudioSetPara.SelectedPart, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial, 0].VeloFadeLower,
                                    Sav_PCMD_Wave_WMT[(int)Sav_StudioSetPara.SelectedPart, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial, 0].VeloRangeLower,
                                    Sav_PCMD_Wave_WMT[(int)Sav_StudioSetPara.SelectedPart, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial, 0].VeloRangeUpper,
                                    Sav_PCMD_Wave_WMT[(int)Sav_StudioSetPara.SelectedPart, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial, 0].VeloFadeUpper);
            // The parameter name string plus column index 0 identify what is handed on.
            // SelectedPart is passed uncast here, while the arrays above are indexed with its int
            // cast.
            SendPCMDParaMIDIData("PCMD_VeloFadeUpper", (int)PCMD_VeloFadeUpper1ScrollBar.Value, Sav_StudioSetPara.SelectedPart, 0, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial);
            // Linking applies only when PartialSelectFlag is true and this column's own checkbox
            // is checked. An unchecked source column never pushes its value to others.
            if (PartialSelectFlag == true)
            {
                if (PCMD_PartialSelBox1.IsChecked == true && PCMD_PartialSelBox2.IsChecked == true)
                {
                    // Assigning Value raises the target's ValueChanged, so column 2 stores,
                    // redraws and sends on its own. A WPF scroll bar raises ValueChanged only when
                    // the value actually changes, and that ends the echo. Example with boxes 1, 2
                    // and 3 checked: column 1 sets 2. Column 2's copy back to 1 is equal and fires
                    // nothing, and column 2 sets 3. Column 1's later assignment to 3 then finds
                    // the same value and raises nothing.
                    PCMD_VeloFadeUpper2ScrollBar.Value = PCMD_VeloFadeUpper1ScrollBar.Value;
                }
                if (PCMD_PartialSelBox1.IsChecked == true && PCMD_PartialSelBox3.IsChecked == true)
                {
                    PCMD_VeloFadeUpper3ScrollBar.Value = PCMD_VeloFadeUpper1ScrollBar.Value;
                }
                if (PCMD_PartialSelBox1.IsChecked == true && PCMD_PartialSelBox4.IsChecked == true)
                {
                    PCMD_VeloFadeUpper4ScrollBar.Value = PCMD_VeloFadeUpper1ScrollBar.Value;
                }
            }
        }
        /// <summary>
        /// Same steps as column 1, using column index 1 and drawing target 21; its links go to
        /// columns 1, 3 and 4.
        /// </summary>
        private void PCMD_VeloFadeUpper2ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            PCMD_VeloFadeUpper2TextBlock.Text = ((int)PCMD_VeloFadeUpper2ScrollBar.Value).ToString();
            Sav_PCMD_Wave_WMT[(int)Sav_StudioSetPara.SelectedPart, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial, 1].VeloFadeUpper = (byte)PCMD_VeloFadeUpper2ScrollBar.Value;
            VeloRangeImageRendering(21,
                                    Sav_PCMD_Wave_WMT[(int)Sav_StudioSetPara.SelectedPart, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial, 1].VeloFadeLower,
                                    Sav_PCMD_Wave_WMT[(int)Sav_StudioSetPara.SelectedPart, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial, 1].VeloRangeLower,
                                    Sav_PCMD_Wave_WMT[(int)Sav_StudioSetPara.SelectedPart, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial, 1].VeloRangeUpper,
                                    Sav_PCMD_Wave_WMT[(int)Sav_StudioSetPara.SelectedPart, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial, 1].VeloFadeUpper);
            SendPCMDParaMIDIData("PCMD_VeloFadeUpper", (int)PCMD_VeloFadeUpper2ScrollBar.Value, Sav_StudioSetPara.SelectedPart, 1, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial);
            // Each link needs checkbox 2 plus the target's checkbox. With only boxes 2 and 4
            // checked, only column 4 follows.
            if (PartialSelectFlag == true)
            {
                if (PCMD_PartialSelBox2.IsChecked == true && PCMD_PartialSelBox1.IsChecked == true)
                {
                    PCMD_VeloFadeUpper1ScrollBar.Value = PCMD_VeloFadeUpper2ScrollBar.Value;
                }
                if (PCMD_PartialSelBox2.IsChecked == true && PCMD_PartialSelBox3.IsChecked == true)
                {
                    PCMD_VeloFadeUpper3ScrollBar.Value = PCMD_VeloFadeUpper2ScrollBar.Value;
                }
                if (PCMD_PartialSelBox2.IsChecked == true && PCMD_PartialSelBox4.IsChecked == true)
                {
                    PCMD_VeloFadeUpper4ScrollBar.Value = PCMD_VeloFadeUpper2ScrollBar.Value;
                }
            }
        }
        /// <summary>
        /// Column index 2 and drawing target 22, linked to columns 1, 2 and 4.
        /// </summary>
        private void PCMD_VeloFadeUpper3ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            PCMD_VeloFadeUpper3TextBlock.Text = ((int)PCMD_VeloFadeUpper3ScrollBar.Value).ToString();
            Sav_PCMD_Wave_WMT[(int)Sav_StudioSetPara.SelectedPart, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial, 2].VeloFadeUpper = (byte)PCMD_VeloFadeUpper3ScrollBar.Value;
            VeloRangeImageRendering(22,
                                    Sav_PCMD_Wave_WMT[(int)Sav_StudioSetPara.SelectedPart, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial, 2].VeloFadeLower,
                                    Sav_PCMD_Wave_WMT[(int)Sav_StudioSetPara.SelectedPart, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial, 2].VeloRangeLower,
                                    Sav_PCMD_Wave_WMT[(int)Sav_StudioSetPara.SelectedPart, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial, 2].VeloRangeUpper,
                                    Sav_PCMD_Wave_WMT[(int)Sav_StudioSetPara.SelectedPart, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial, 2].VeloFadeUpper);
            SendPCMDParaMIDIData("PCMD_VeloFadeUpper", (int)PCMD_VeloFadeUpper3ScrollBar.Value, Sav_StudioSetPara.SelectedPart, 2, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial);
            // Copied values re-enter the targets' handlers. When those handlers mirror back here
            // the value is unchanged, so this handler does not run a second time.
            if (PartialSelectFlag == true)
            {
                if (PCMD_PartialSelBox3.IsChecked == true && PCMD_PartialSelBox1.IsChecked == true)
                {
                    PCMD_VeloFadeUpper1ScrollBar.Value = PCMD_VeloFadeUpper3ScrollBar.Value;
                }
                if (PCMD_PartialSelBox3.IsChecked == true && PCMD_PartialSelBox2.IsChecked == true)
                {
                    PCMD_VeloFadeUpper2ScrollBar.Value = PCMD_VeloFadeUpper3ScrollBar.Value;
                }
                if (PCMD_PartialSelBox3.IsChecked == true && PCMD_PartialSelBox4.IsChecked == true)
                {
                    PCMD_VeloFadeUpper4ScrollBar.Value = PCMD_VeloFadeUpper3ScrollBar.Value;
                }
            }
        }
        /// <summary>
        /// Column index 3 and drawing target 23, linked to columns 1, 2 and 3.
        /// </summary>
        private void PCMD_VeloFadeUpper4ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            PCMD_VeloFadeUpper4TextBlock.Text = ((int)PCMD_VeloFadeUpper4ScrollBar.Value).ToString();
            Sav_PCMD_Wave_WMT[(int)Sav_StudioSetPara.SelectedPart, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial, 3].VeloFadeUpper = (byte)PCMD_VeloFadeUpper4ScrollBar.Value;
            VeloRangeImageRendering(23,
                                    Sav_PCMD_Wave_WMT[(int)Sav_StudioSetPara.SelectedPart, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial, 3].VeloFadeLower,
                                    Sav_PCMD_Wave_WMT[(int)Sav_StudioSetPara.SelectedPart, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial, 3].VeloRangeLower,
                                    Sav_PCMD_Wave_WMT[(int)Sav_StudioSetPara.SelectedPart, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial, 3].VeloRangeUpper,
                                    Sav_PCMD_Wave_WMT[(int)Sav_StudioSetPara.SelectedPart, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial, 3].VeloFadeUpper);
            SendPCMDParaMIDIData("PCMD_VeloFadeUpper", (int)PCMD_VeloFadeUpper4ScrollBar.Value, Sav_StudioSetPara.SelectedPart, 3, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial);
            // Linking is symmetric across all four fade upper handlers. Whichever checked column
            // the user moves, every other checked column ends on the same value.
            if (PartialSelectFlag == true)
            {
                if (PCMD_PartialSelBox4.IsChecked == true && PCMD_PartialSelBox1.IsChecked == true)
                {
                    PCMD_VeloFadeUpper1ScrollBar.Value = PCMD_VeloFadeUpper4ScrollBar.Value;
                }
                if (PCMD_PartialSelBox4.IsChecked == true && PCMD_PartialSelBox2.IsChecked == true)
                {
                    PCMD_VeloFadeUpper2ScrollBar.Value = PCMD_VeloFadeUpper4ScrollBar.Value;
                }
                if (PCMD_PartialSelBox4.IsChecked == true && PCMD_PartialSelBox3.IsChecked == true)
                {
                    PCMD_VeloFadeUpper3ScrollBar.Value = PCMD_VeloFadeUpper4ScrollBar.Value;
                }
            }
        }
        /// <summary>
        /// Column 1 range upper handler. Besides the common steps, it keeps this column's range
        /// lower from exceeding range upper by pulling the lower scroll bar down.
        /// </summary>
        private void PCMD_VeloRangeUpper1ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            PCMD_VeloRangeUpper1TextBlock.Text = ((int)PCMD_VeloRangeUpper1ScrollBar.Value + 1).ToString();    //"+1"は表示用のオフセット
            // Stored first so that the comparison below sees the new upper value together with the
            // current lower value.
            Sav_PCMD_Wave_WMT[(int)Sav_StudioSetPara.SelectedPart, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial, 0].VeloRangeUpper = (byte)PCMD_VeloRangeUpper1ScrollBar.Value;
            // Example: lower is 80 and the user drags upper to 60. Since 80 > 60, the lower scroll
            // bar is set to 60. Equal values pass unchanged.
            if (Sav_PCMD_Wave_WMT[(int)Sav_StudioSetPara.SelectedPart, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial, 0].VeloRangeLower > Sav_PCMD_Wave_WMT[(int)Sav_StudioSetPara.SelectedPart, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial, 0].VeloRangeUpper)
            {
                // This sets the scroll bar, not the field, so the lower handler runs at once. It
                // stores 60, finds lower not above upper, redraws, sends PCMD_VeloRangeLower and
                // mirrors lower to linked columns. The lower message therefore goes out before
                // this handler's upper message, and the redraw below already sees the clamped
                // lower.
                PCMD_VeloRangeLower1ScrollBar.Value = (int)PCMD_VeloRangeUpper1ScrollBar.Value;
            }
            // Redraws even when the lower handler has just drawn, so the graphic ends with the
            // final pair of values.
            VeloRangeImageRendering(20,
                                    Sav_PCMD_Wave_WMT[(int)Sav_StudioSetPara.SelectedPart, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial, 0].VeloFadeLower,
                                    Sav_PCMD_Wave_WMT[(int)Sav_StudioSetPara.SelectedPart, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial, 0].VeloRangeLower,
                                    Sav_PCMD_Wave_WMT[(int)Sav_StudioSetPara.SelectedPart, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial, 0].VeloRangeUpper,
                                    Sav_PCMD_Wave_WMT[(int)Sav_StudioSetPara.SelectedPart, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial, 0].VeloFadeUpper);
            // Sent after any clamped lower value has already been handed on.
            SendPCMDParaMIDIData("PCMD_VeloRangeUpper", (int)PCMD_VeloRangeUpper1ScrollBar.Value, Sav_StudioSetPara.SelectedPart, 0, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial);
            // Each mirrored column runs its own range upper handler, so its lower bar is clamped
            // separately against the copied upper value.
            if (PartialSelectFlag == true)
            {
                if (PCMD_PartialSelBox1.IsChecked == true && PCMD_PartialSelBox2.IsChecked == true)
                {
                    PCMD_VeloRangeUpper2ScrollBar.Value = PCMD_VeloRangeUpper1ScrollBar.Value;
                }
                if (PCMD_PartialSelBox1.IsChecked == true && PCMD_PartialSelBox3.IsChecked == true)
                {
                    PCMD_VeloRangeUpper3ScrollBar.Value = PCMD_VeloRangeUpper1ScrollBar.Value;
                }
                if (PCMD_PartialSelBox1.IsChecked == true && PCMD_PartialSelBox4.IsChecked == true)
                {
                    PCMD_VeloRangeUpper4ScrollBar.Value = PCMD_VeloRangeUpper1ScrollBar.Value;
                }
            }
        }
        /// <summary>
        /// Column index 1 version of the range upper handler, with drawing target 21.
        /// </summary>
        private void PCMD_VeloRangeUpper2ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            PCMD_VeloRangeUpper2TextBlock.Text = ((int)PCMD_VeloRangeUpper2ScrollBar.Value + 1).ToString();
            Sav_PCMD_Wave_WMT[(int)Sav_StudioSetPara.SelectedPart, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial, 1].VeloRangeUpper = (byte)PCMD_VeloRangeUpper2ScrollBar.Value;
            // The clamp compares the stored fields of column index 1, not scroll bar values, so it
            // depends on the store just above.
            if (Sav_PCMD_Wave_WMT[(int)Sav_StudioSetPara.SelectedPart, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial, 1].VeloRangeLower > Sav_PCMD_Wave_WMT[(int)Sav_StudioSetPara.SelectedPart, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial, 1].VeloRangeUpper)
            {
                // Runs PCMD_VeloRangeLower2ScrollBar's handler, which sends the lowered value
                // before this handler sends the upper one.
                PCMD_VeloRangeLower2ScrollBar.Value = (int)PCMD_VeloRangeUpper2ScrollBar.Value;
            }
            VeloRangeImageRendering(21,
                                    Sav_PCMD_Wave_WMT[(int)Sav_StudioSetPara.SelectedPart, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial, 1].VeloFadeLower,
                                    Sav_PCMD_Wave_WMT[(int)Sav_StudioSetPara.SelectedPart, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial, 1].VeloRangeLower,
                                    Sav_PCMD_Wave_WMT[(int)Sav_StudioSetPara.SelectedPart, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial, 1].VeloRangeUpper,
                                    Sav_PCMD_Wave_WMT[(int)Sav_StudioSetPara.SelectedPart, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial, 1].VeloFadeUpper);
            SendPCMDParaMIDIData("PCMD_VeloRangeUpper", (int)PCMD_VeloRangeUpper2ScrollBar.Value, Sav_StudioSetPara.SelectedPart, 1, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial);
            if (PartialSelectFlag == true)
            {
                if (PCMD_PartialSelBox2.IsChecked == true && PCMD_PartialSelBox1.IsChecked == true)
                {
                    PCMD_VeloRangeUpper1ScrollBar.Value = PCMD_VeloRangeUpper2ScrollBar.Value;
                }
                if (PCMD_PartialSelBox2.IsChecked == true && PCMD_PartialSelBox3.IsChecked == true)
                {
                    PCMD_VeloRangeUpper3ScrollBar.Value = PCMD_VeloRangeUpper2ScrollBar.Value;
                }
                if (PCMD_PartialSelBox2.IsChecked == true && PCMD_PartialSelBox4.IsChecked == true)
                {
                    PCMD_VeloRangeUpper4ScrollBar.Value = PCMD_VeloRangeUpper2ScrollBar.Value;
                }
            }
        }
        /// <summary>
        /// Column index 2 version, with drawing target 22.
        /// </summary>
        private void PCMD_VeloRangeUpper3ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            PCMD_VeloRangeUpper3TextBlock.Text = ((int)PCMD_VeloRangeUpper3ScrollBar.Value + 1).ToString();
            Sav_PCMD_Wave_WMT[(int)Sav_StudioSetPara.SelectedPart, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial, 2].VeloRangeUpper = (byte)PCMD_VeloRangeUpper3ScrollBar.Value;
            // Equal lower and upper values are allowed; only a lower value strictly above the
            // upper value triggers the clamp.
            if (Sav_PCMD_Wave_WMT[(int)Sav_StudioSetPara.SelectedPart, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial, 2].VeloRangeLower > Sav_PCMD_Wave_WMT[(int)Sav_StudioSetPara.SelectedPart, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial, 2].VeloRangeUpper)
            {
                PCMD_VeloRangeLower3ScrollBar.Value = (int)PCMD_VeloRangeUpper3ScrollBar.Value;
            }
            VeloRangeImageRendering(22,
                                    Sav_PCMD_Wave_WMT[(int)Sav_StudioSetPara.SelectedPart, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial, 2].VeloFadeLower,
                                    Sav_PCMD_Wave_WMT[(int)Sav_StudioSetPara.SelectedPart, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial, 2].VeloRangeLower,
                                    Sav_PCMD_Wave_WMT[(int)Sav_StudioSetPara.SelectedPart, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial, 2].VeloRangeUpper,
                                    Sav_PCMD_Wave_WMT[(int)Sav_StudioSetPara.SelectedPart, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial, 2].VeloFadeUpper);
            SendPCMDParaMIDIData("PCMD_VeloRangeUpper", (int)PCMD_VeloRangeUpper3ScrollBar.Value, Sav_StudioSetPara.SelectedPart, 2, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial);
            if (PartialSelectFlag == true)
            {
                if (PCMD_PartialSelBox3.IsChecked == true && PCMD_PartialSelBox1.IsChecked == true)
                {
                    PCMD_VeloRangeUpper1ScrollBar.Value = PCMD_VeloRangeUpper3ScrollBar.Value;
                }
                if (PCMD_PartialSelBox3.IsChecked == true && PCMD_PartialSelBox2.IsChecked == true)
                {
                    PCMD_VeloRangeUpper2ScrollBar.Value = PCMD_VeloRangeUpper3ScrollBar.Value;
                }
                if (PCMD_PartialSelBox3.IsChecked == true && PCMD_PartialSelBox4.IsChecked == true)
                {
                    PCMD_VeloRangeUpper4ScrollBar.Value = PCMD_VeloRangeUpper3ScrollBar.Value;
                }
            }
        }
        /// <summary>
        /// Column index 3 version, with drawing target 23.
        /// </summary>
        private void PCMD_VeloRangeUpper4ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            PCMD_VeloRangeUpper4TextBlock.Text = ((int)PCMD_VeloRangeUpper4ScrollBar.Value + 1).ToString();
            Sav_PCMD_Wave_WMT[(int)Sav_StudioSetPara.SelectedPart, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial, 3].VeloRangeUpper = (byte)PCMD_VeloRangeUpper4ScrollBar.Value;
            if (Sav_PCMD_Wave_WMT[(int)Sav_StudioSetPara.SelectedPart, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial, 3].VeloRangeLower > Sav_PCMD_Wave_WMT[(int)Sav_StudioSetPara.SelectedPart, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial, 3].VeloRangeUpper)
            {
                // Moves column 4's lower bar down to the new upper value. Its handler stores and
                // sends that value before the redraw below.
                PCMD_VeloRangeLower4ScrollBar.Value = (int)PCMD_VeloRangeUpper4ScrollBar.Value;
            }
            VeloRangeImageRendering(23,
                                    Sav_PCMD_Wave_WMT[(int)Sav_StudioSetPara.SelectedPart, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial, 3].VeloFadeLower,
                                    Sav_PCMD_Wave_WMT[(int)Sav_StudioSetPara.SelectedPart, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial, 3].VeloRangeLower,
                                    Sav_PCMD_Wave_WMT[(int)Sav_StudioSetPara.SelectedPart, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial, 3].VeloRangeUpper,
                                    Sav_PCMD_Wave_WMT[(int)Sav_StudioSetPara.SelectedPart, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial, 3].VeloFadeUpper);
            SendPCMDParaMIDIData("PCMD_VeloRangeUpper", (int)PCMD_VeloRangeUpper4ScrollBar.Value, Sav_StudioSetPara.SelectedPart, 3, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial);
            if (PartialSelectFlag == true)
            {
                if (PCMD_PartialSelBox4.IsChecked == true && PCMD_PartialSelBox1.IsChecked == true)
                {
                    PCMD_VeloRangeUpper1ScrollBar.Value = PCMD_VeloRangeUpper4ScrollBar.Value;
                }
                if (PCMD_PartialSelBox4.IsChecked == true && PCMD_PartialSelBox2.IsChecked == true)
                {
                    PCMD_VeloRangeUpper2ScrollBar.Value = PCMD_VeloRangeUpper4ScrollBar.Value;
                }
                if (PCMD_PartialSelBox4.IsChecked == true && PCMD_PartialSelBox3.IsChecked == true)
                {
                    PCMD_VeloRangeUpper3ScrollBar.Value = PCMD_VeloRangeUpper4ScrollBar.Value;
                }
            }
        }
        /// <summary>
        /// Column 1 range lower handler, the mirror image of the upper handler. When the new lower
        /// value exceeds upper, it raises the upper bar instead.
        /// </summary>
        private void PCMD_VeloRangeLower1ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // Uses the same display offset as the upper label, so a stored 0 reads "1" and 126
            // reads "127".
            PCMD_VeloRangeLower1TextBlock.Text = ((int)PCMD_VeloRangeLower1ScrollBar.Value + 1).ToString();
            // Stored before the check so that the comparison uses the new lower value.
            Sav_PCMD_Wave_WMT[(int)Sav_StudioSetPara.SelectedPart, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial, 0].VeloRangeLower = (byte)PCMD_VeloRangeLower1ScrollBar.Value;
            // Example: upper is 40 and the user drags lower to 70. Since 70 > 40, the upper bar is
            // set to 70.
            if (Sav_PCMD_Wave_WMT[(int)Sav_StudioSetPara.SelectedPart, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial, 0].VeloRangeLower > Sav_PCMD_Wave_WMT[(int)Sav_StudioSetPara.SelectedPart, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial, 0].VeloRangeUpper)
            {
                // That assignment runs the column 1 range upper handler. It stores 70, finds 70 >
                // 70 false and so does not call back here. It then redraws, sends
                // PCMD_VeloRangeUpper and mirrors upper to linked columns. The two handlers
                // therefore stop after one round trip.
                PCMD_VeloRangeUpper1ScrollBar.Value = (int)PCMD_VeloRangeLower1ScrollBar.Value;
            }
            // Redraws after any clamp, so the graphic shows the raised upper value.
            VeloRangeImageRendering(20,
                                    Sav_PCMD_Wave_WMT[(int)Sav_StudioSetPara.SelectedPart, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial, 0].VeloFadeLower,
                                    Sav_PCMD_Wave_WMT[(int)Sav_StudioSetPara.SelectedPart, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial, 0].VeloRangeLower,
                                    Sav_PCMD_Wave_WMT[(int)Sav_StudioSetPara.SelectedPart, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial, 0].VeloRangeUpper,
                                    Sav_PCMD_Wave_WMT[(int)Sav_StudioSetPara.SelectedPart, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial, 0].VeloFadeUpper);
            // When a clamp happened, the upper message has already been sent, so it precedes this
            // lower message.
            SendPCMDParaMIDIData("PCMD_VeloRangeLower", (int)PCMD_VeloRangeLower1ScrollBar.Value, Sav_StudioSetPara.SelectedPart, 0, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial);
            // Lower values are mirrored to checked columns as in the other handlers. Each target
            // then applies its own clamp against its own upper value.
            if (PartialSelectFlag == true)
            {
                if (PCMD_PartialSelBox1.IsChecked == true && PCMD_PartialSelBox2.IsChecked == true)
                {
                    // Column 2's lower handler runs and may raise column 2's upper bar if the
                    // copied lower value exceeds it.
                    PCMD_VeloRangeLower2ScrollBar.Value = PCMD_VeloRangeLower1ScrollBar.Value;
                }
                if (PCMD_PartialSelBox1.IsChecked == true && PCMD_PartialSelBox3.IsChecked == true)
                {
                    PCMD_VeloRangeLower3ScrollBar.Value = PCMD_VeloRangeLower1ScrollBar.Value;
                }
                if (PCMD_PartialSelBox1.IsChecked == true && PCMD_PartialSelBox4.IsChecked == true)
                {
                    PCMD_VeloRangeLower4ScrollBar.Value = PCMD_VeloRangeLower1ScrollBar.Value;
                }
            }
        }
    }
}
