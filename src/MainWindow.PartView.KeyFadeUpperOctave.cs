/*
 * Keeps each part's upper key range, upper key fade and octave shift in step across three places:
 * the combo boxes, the stored part settings in Sav_PartPara, and the connected device. Each
 * SelectionChanged handler first writes the combo box's SelectedIndex as a byte into that part's
 * Sav_PartPara entry. The range and fade handlers then redraw the part's key-range picture from
 * the four stored range values. Every handler ends by passing a parameter name, the value and the
 * zero-based part index to SendMIDIData. Storing comes first because the range check and the
 * drawing read Sav_PartPara, not the combo boxes. The MouseEnter handlers only move keyboard focus
 * to the combo box under the pointer.
 */
using Microsoft.Win32;
using System;
using System.Windows;
using System.Windows.Ink;
using System.Windows.Controls;
using System.Windows.Input;


namespace Integra_7Editor
{
    public partial class MainWindow : Window, IDisposable
    {
        /// <summary>
        /// Handles the upper key range for part 6, which is array and part index 5. The handlers
        /// below for parts 7 to 16 repeat these steps with their own index, always one less than
        /// the two-digit number in the control name. When the new upper key is below the stored
        /// lower key, the lower combo box is pulled down to match, so the stored range never ends
        /// up inverted.
        /// </summary>
        private void PartView_KeyRangeUpper06ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The item position in the combo box is the stored value, so item 0 stores 0. In C#'s
            // default unchecked context, a SelectedIndex of -1 (no item selected) would become 255
            // after the byte cast.
            Sav_PartPara[5].Keyboard_KeyRangeUpper = (byte)PartView_KeyRangeUpper06ComboBox.SelectedIndex;

            // The comparison is strict, so equal lower and upper keys are allowed and leave the
            // lower box alone. For example, with lower 60 and a new upper of 48, 60 > 48 is true
            // and the lower box is set to index 48; a new upper of 60 changes nothing.
            if (Sav_PartPara[5].Keyboard_KeyRangeLower > Sav_PartPara[5].Keyboard_KeyRangeUpper)
            {
                // Setting SelectedIndex makes WPF raise the lower combo box's own SelectionChanged
                // event when the index actually changes. This method itself writes nothing to
                // Keyboard_KeyRangeLower.
                PartView_KeyRangeLower06ComboBox.SelectedIndex = PartView_KeyRangeUpper06ComboBox.SelectedIndex;
            }

            // All four values are read back from Sav_PartPara in the order fade lower, range
            // lower, range upper, fade upper. The picture therefore shows the stored state after
            // the adjustment above, not what the combo boxes display.
            KeyRangeImageRendering(5, Sav_PartPara[5].Keyboard_KeyFadeLower, Sav_PartPara[5].Keyboard_KeyRangeLower, Sav_PartPara[5].Keyboard_KeyRangeUpper, Sav_PartPara[5].Keyboard_KeyFadeUpper);

            // The MIDI send comes last, after local state and drawing are updated. It passes
            // SelectedIndex rather than the stored byte; for indexes 0 to 255 these are the same
            // number.
            SendMIDIData("PartPara_KeyRangeUpper", PartView_KeyRangeUpper06ComboBox.SelectedIndex, 5);
        }

        /// <summary>
        /// Part 7, index 6: the same store, adjust, redraw and send sequence as for part 6.
        /// </summary>
        private void PartView_KeyRangeUpper07ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[6].Keyboard_KeyRangeUpper = (byte)PartView_KeyRangeUpper07ComboBox.SelectedIndex;

            // Uses the upper value just stored on the line above, so the check always compares
            // against the new selection.
            if (Sav_PartPara[6].Keyboard_KeyRangeLower > Sav_PartPara[6].Keyboard_KeyRangeUpper)
            {
                PartView_KeyRangeLower07ComboBox.SelectedIndex = PartView_KeyRangeUpper07ComboBox.SelectedIndex;
            }

            KeyRangeImageRendering(6, Sav_PartPara[6].Keyboard_KeyFadeLower, Sav_PartPara[6].Keyboard_KeyRangeLower, Sav_PartPara[6].Keyboard_KeyRangeUpper, Sav_PartPara[6].Keyboard_KeyFadeUpper);

            // The last argument 6 picks the part on the device side and must match the
            // Sav_PartPara index used above, or the stored and sent settings drift apart.
            SendMIDIData("PartPara_KeyRangeUpper", PartView_KeyRangeUpper07ComboBox.SelectedIndex, 6);

        }

        /// <summary>
        /// Part 8, index 7. It keeps the same rule that a new upper key below the stored lower key
        /// drags the lower combo box down with it.
        /// </summary>
        private void PartView_KeyRangeUpper08ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[7].Keyboard_KeyRangeUpper = (byte)PartView_KeyRangeUpper08ComboBox.SelectedIndex;

            if (Sav_PartPara[7].Keyboard_KeyRangeLower > Sav_PartPara[7].Keyboard_KeyRangeUpper)
            {
                // Both boxes end on the same index here, so after this step lower equals upper,
                // which the strict check above accepts.
                PartView_KeyRangeLower08ComboBox.SelectedIndex = PartView_KeyRangeUpper08ComboBox.SelectedIndex;
            }

            KeyRangeImageRendering(7, Sav_PartPara[7].Keyboard_KeyFadeLower, Sav_PartPara[7].Keyboard_KeyRangeLower, Sav_PartPara[7].Keyboard_KeyRangeUpper, Sav_PartPara[7].Keyboard_KeyFadeUpper);

            SendMIDIData("PartPara_KeyRangeUpper", PartView_KeyRangeUpper08ComboBox.SelectedIndex, 7);

        }

        /// <summary>
        /// Part 9, index 8: the same four steps in the same order.
        /// </summary>
        private void PartView_KeyRangeUpper09ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[8].Keyboard_KeyRangeUpper = (byte)PartView_KeyRangeUpper09ComboBox.SelectedIndex;

            // Example: lower 36 with a new upper of 35 adjusts the lower box to 35; a new upper of
            // 36 or more leaves it untouched.
            if (Sav_PartPara[8].Keyboard_KeyRangeLower > Sav_PartPara[8].Keyboard_KeyRangeUpper)
            {
                PartView_KeyRangeLower09ComboBox.SelectedIndex = PartView_KeyRangeUpper09ComboBox.SelectedIndex;
            }

            KeyRangeImageRendering(8, Sav_PartPara[8].Keyboard_KeyFadeLower, Sav_PartPara[8].Keyboard_KeyRangeLower, Sav_PartPara[8].Keyboard_KeyRangeUpper, Sav_PartPara[8].Keyboard_KeyFadeUpper);

            SendMIDIData("PartPara_KeyRangeUpper", PartView_KeyRangeUpper09ComboBox.SelectedIndex, 8);

        }

        /// <summary>
        /// Part 10, index 9.
        /// </summary>
        private void PartView_KeyRangeUpper10ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[9].Keyboard_KeyRangeUpper = (byte)PartView_KeyRangeUpper10ComboBox.SelectedIndex;

            if (Sav_PartPara[9].Keyboard_KeyRangeLower > Sav_PartPara[9].Keyboard_KeyRangeUpper)
            {
                PartView_KeyRangeLower10ComboBox.SelectedIndex = PartView_KeyRangeUpper10ComboBox.SelectedIndex;
            }

            // The redraw runs whether or not the lower box was adjusted, because the upper value
            // itself always changed.
            KeyRangeImageRendering(9, Sav_PartPara[9].Keyboard_KeyFadeLower, Sav_PartPara[9].Keyboard_KeyRangeLower, Sav_PartPara[9].Keyboard_KeyRangeUpper, Sav_PartPara[9].Keyboard_KeyFadeUpper);

            SendMIDIData("PartPara_KeyRangeUpper", PartView_KeyRangeUpper10ComboBox.SelectedIndex, 9);

        }

        /// <summary>
        /// Part 11, index 10.
        /// </summary>
        private void PartView_KeyRangeUpper11ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[10].Keyboard_KeyRangeUpper = (byte)PartView_KeyRangeUpper11ComboBox.SelectedIndex;

            if (Sav_PartPara[10].Keyboard_KeyRangeLower > Sav_PartPara[10].Keyboard_KeyRangeUpper)
            {
                // Changing the lower box here runs its SelectionChanged handler before control
                // returns to the redraw below.
                PartView_KeyRangeLower11ComboBox.SelectedIndex = PartView_KeyRangeUpper11ComboBox.SelectedIndex;
            }

            KeyRangeImageRendering(10, Sav_PartPara[10].Keyboard_KeyFadeLower, Sav_PartPara[10].Keyboard_KeyRangeLower, Sav_PartPara[10].Keyboard_KeyRangeUpper, Sav_PartPara[10].Keyboard_KeyFadeUpper);

            SendMIDIData("PartPara_KeyRangeUpper", PartView_KeyRangeUpper11ComboBox.SelectedIndex, 10);
        }

        /// <summary>
        /// Part 12, index 11.
        /// </summary>
        private void PartView_KeyRangeUpper12ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[11].Keyboard_KeyRangeUpper = (byte)PartView_KeyRangeUpper12ComboBox.SelectedIndex;

            if (Sav_PartPara[11].Keyboard_KeyRangeLower > Sav_PartPara[11].Keyboard_KeyRangeUpper)
            {
                PartView_KeyRangeLower12ComboBox.SelectedIndex = PartView_KeyRangeUpper12ComboBox.SelectedIndex;
            }

            KeyRangeImageRendering(11, Sav_PartPara[11].Keyboard_KeyFadeLower, Sav_PartPara[11].Keyboard_KeyRangeLower, Sav_PartPara[11].Keyboard_KeyRangeUpper, Sav_PartPara[11].Keyboard_KeyFadeUpper);

            // SendMIDIData is always called with the parameter name "PartPara_KeyRangeUpper"; only
            // the value and part index vary between these handlers.
            SendMIDIData("PartPara_KeyRangeUpper", PartView_KeyRangeUpper12ComboBox.SelectedIndex, 11);

        }

        /// <summary>
        /// Part 13, index 12.
        /// </summary>
        private void PartView_KeyRangeUpper13ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[12].Keyboard_KeyRangeUpper = (byte)PartView_KeyRangeUpper13ComboBox.SelectedIndex;

            if (Sav_PartPara[12].Keyboard_KeyRangeLower > Sav_PartPara[12].Keyboard_KeyRangeUpper)
            {
                PartView_KeyRangeLower13ComboBox.SelectedIndex = PartView_KeyRangeUpper13ComboBox.SelectedIndex;
            }

            KeyRangeImageRendering(12, Sav_PartPara[12].Keyboard_KeyFadeLower, Sav_PartPara[12].Keyboard_KeyRangeLower, Sav_PartPara[12].Keyboard_KeyRangeUpper, Sav_PartPara[12].Keyboard_KeyFadeUpper);

            SendMIDIData("PartPara_KeyRangeUpper", PartView_KeyRangeUpper13ComboBox.SelectedIndex, 12);

        }

        /// <summary>
        /// Part 14, index 13.
        /// </summary>
        private void PartView_KeyRangeUpper14ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[13].Keyboard_KeyRangeUpper = (byte)PartView_KeyRangeUpper14ComboBox.SelectedIndex;

            if (Sav_PartPara[13].Keyboard_KeyRangeLower > Sav_PartPara[13].Keyboard_KeyRangeUpper)
            {
                PartView_KeyRangeLower14ComboBox.SelectedIndex = PartView_KeyRangeUpper14ComboBox.SelectedIndex;
            }

            KeyRangeImageRendering(13, Sav_PartPara[13].Keyboard_KeyFadeLower, Sav_PartPara[13].Keyboard_KeyRangeLower, Sav_PartPara[13].Keyboard_KeyRangeUpper, Sav_PartPara[13].Keyboard_KeyFadeUpper);

            SendMIDIData("PartPara_KeyRangeUpper", PartView_KeyRangeUpper14ComboBox.SelectedIndex, 13);
        }

        /// <summary>
        /// Part 15, index 14.
        /// </summary>
        private void PartView_KeyRangeUpper15ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[14].Keyboard_KeyRangeUpper = (byte)PartView_KeyRangeUpper15ComboBox.SelectedIndex;

            if (Sav_PartPara[14].Keyboard_KeyRangeLower > Sav_PartPara[14].Keyboard_KeyRangeUpper)
            {
                PartView_KeyRangeLower15ComboBox.SelectedIndex = PartView_KeyRangeUpper15ComboBox.SelectedIndex;
            }

            KeyRangeImageRendering(14, Sav_PartPara[14].Keyboard_KeyFadeLower, Sav_PartPara[14].Keyboard_KeyRangeLower, Sav_PartPara[14].Keyboard_KeyRangeUpper, Sav_PartPara[14].Keyboard_KeyFadeUpper);

            SendMIDIData("PartPara_KeyRangeUpper", PartView_KeyRangeUpper15ComboBox.SelectedIndex, 14);

        }

        /// <summary>
        /// Part 16, index 15, the highest index any handler here uses, so Sav_PartPara needs at
        /// least 16 entries.
        /// </summary>
        private void PartView_KeyRangeUpper16ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[15].Keyboard_KeyRangeUpper = (byte)PartView_KeyRangeUpper16ComboBox.SelectedIndex;

            if (Sav_PartPara[15].Keyboard_KeyRangeLower > Sav_PartPara[15].Keyboard_KeyRangeUpper)
            {
                // This keeps the same rule as for every other part: the lower limit is never left
                // above the upper limit after an upper change.
                PartView_KeyRangeLower16ComboBox.SelectedIndex = PartView_KeyRangeUpper16ComboBox.SelectedIndex;
            }

            KeyRangeImageRendering(15, Sav_PartPara[15].Keyboard_KeyFadeLower, Sav_PartPara[15].Keyboard_KeyRangeLower, Sav_PartPara[15].Keyboard_KeyRangeUpper, Sav_PartPara[15].Keyboard_KeyFadeUpper);

            SendMIDIData("PartPara_KeyRangeUpper", PartView_KeyRangeUpper16ComboBox.SelectedIndex, 15);
        }
        /// <summary>
        /// Hovering gives this combo box keyboard focus without a click, so arrow keys and other
        /// keyboard input reach it at once. The other fifteen upper-fade MouseEnter handlers do the
        /// same for their own boxes.
        /// </summary>
        private void PartView_KeyFadeUpper01ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // The bool returned by Focus is ignored; if focus cannot move, nothing else happens.
            PartView_KeyFadeUpper01ComboBox.Focus();
        }

        private void PartView_KeyFadeUpper02ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            PartView_KeyFadeUpper02ComboBox.Focus();
        }

        private void PartView_KeyFadeUpper03ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            PartView_KeyFadeUpper03ComboBox.Focus();
        }

        private void PartView_KeyFadeUpper04ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            PartView_KeyFadeUpper04ComboBox.Focus();
        }

        private void PartView_KeyFadeUpper05ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            PartView_KeyFadeUpper05ComboBox.Focus();
        }

        private void PartView_KeyFadeUpper06ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            PartView_KeyFadeUpper06ComboBox.Focus();
        }

        private void PartView_KeyFadeUpper07ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            PartView_KeyFadeUpper07ComboBox.Focus();
        }

        private void PartView_KeyFadeUpper08ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            PartView_KeyFadeUpper08ComboBox.Focus();
        }

        private void PartView_KeyFadeUpper09ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            PartView_KeyFadeUpper09ComboBox.Focus();
        }

        private void PartView_KeyFadeUpper10ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            PartView_KeyFadeUpper10ComboBox.Focus();
        }

        private void PartView_KeyFadeUpper11ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            PartView_KeyFadeUpper11ComboBox.Focus();
        }

        private void PartView_KeyFadeUpper12ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            PartView_KeyFadeUpper12ComboBox.Focus();
        }

        private void PartView_KeyFadeUpper13ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            PartView_KeyFadeUpper13ComboBox.Focus();
        }

        private void PartView_KeyFadeUpper14ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            PartView_KeyFadeUpper14ComboBox.Focus();
        }

        private void PartView_KeyFadeUpper15ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            PartView_KeyFadeUpper15ComboBox.Focus();
        }

        /// <summary>
        /// Same hover-to-focus behaviour for part 16's upper fade box.
        /// </summary>
        private void PartView_KeyFadeUpper16ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            PartView_KeyFadeUpper16ComboBox.Focus();
        }

        /// <summary>
        /// Upper key fade for part 1, index 0. Unlike the upper range handlers, nothing is checked
        /// against another value: the fade is stored, the picture is redrawn with it, and it is
        /// sent.
        /// </summary>
        private void PartView_KeyFadeUpper01ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The fade is stored before the redraw because KeyRangeImageRendering receives
            // Keyboard_KeyFadeUpper from Sav_PartPara, not from the combo box.
            Sav_PartPara[0].Keyboard_KeyFadeUpper = (byte)PartView_KeyFadeUpper01ComboBox.SelectedIndex;

            // The other three arguments are read unchanged from storage, so only the upper fade
            // part of the picture changes.
            KeyRangeImageRendering(0, Sav_PartPara[0].Keyboard_KeyFadeLower, Sav_PartPara[0].Keyboard_KeyRangeLower, Sav_PartPara[0].Keyboard_KeyRangeUpper, Sav_PartPara[0].Keyboard_KeyFadeUpper);

            // "PartPara_KeyFadeUpper" together with part index 0 tells SendMIDIData which
            // parameter and part to update.
            SendMIDIData("PartPara_KeyFadeUpper", PartView_KeyFadeUpper01ComboBox.SelectedIndex, 0);
        }

        /// <summary>
        /// Part 2, index 1; the same store, redraw and send steps. Each upper-fade handler through
        /// part 16 follows this pattern.
        /// </summary>
        private void PartView_KeyFadeUpper02ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[1].Keyboard_KeyFadeUpper = (byte)PartView_KeyFadeUpper02ComboBox.SelectedIndex;

            KeyRangeImageRendering(1, Sav_PartPara[1].Keyboard_KeyFadeLower, Sav_PartPara[1].Keyboard_KeyRangeLower, Sav_PartPara[1].Keyboard_KeyRangeUpper, Sav_PartPara[1].Keyboard_KeyFadeUpper);

            SendMIDIData("PartPara_KeyFadeUpper", PartView_KeyFadeUpper02ComboBox.SelectedIndex, 1);
        }

        /// <summary>
        /// Part 3, index 2.
        /// </summary>
        private void PartView_KeyFadeUpper03ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[2].Keyboard_KeyFadeUpper = (byte)PartView_KeyFadeUpper03ComboBox.SelectedIndex;

            KeyRangeImageRendering(2, Sav_PartPara[2].Keyboard_KeyFadeLower, Sav_PartPara[2].Keyboard_KeyRangeLower, Sav_PartPara[2].Keyboard_KeyRangeUpper, Sav_PartPara[2].Keyboard_KeyFadeUpper);

            SendMIDIData("PartPara_KeyFadeUpper", PartView_KeyFadeUpper03ComboBox.SelectedIndex, 2);
        }

        /// <summary>
        /// Part 4, index 3.
        /// </summary>
        private void PartView_KeyFadeUpper04ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[3].Keyboard_KeyFadeUpper = (byte)PartView_KeyFadeUpper04ComboBox.SelectedIndex;

            KeyRangeImageRendering(3, Sav_PartPara[3].Keyboard_KeyFadeLower, Sav_PartPara[3].Keyboard_KeyRangeLower, Sav_PartPara[3].Keyboard_KeyRangeUpper, Sav_PartPara[3].Keyboard_KeyFadeUpper);

            SendMIDIData("PartPara_KeyFadeUpper", PartView_KeyFadeUpper04ComboBox.SelectedIndex, 3);
        }

        /// <summary>
        /// Part 5, index 4.
        /// </summary>
        private void PartView_KeyFadeUpper05ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[4].Keyboard_KeyFadeUpper = (byte)PartView_KeyFadeUpper05ComboBox.SelectedIndex;

            KeyRangeImageRendering(4, Sav_PartPara[4].Keyboard_KeyFadeLower, Sav_PartPara[4].Keyboard_KeyRangeLower, Sav_PartPara[4].Keyboard_KeyRangeUpper, Sav_PartPara[4].Keyboard_KeyFadeUpper);

            SendMIDIData("PartPara_KeyFadeUpper", PartView_KeyFadeUpper05ComboBox.SelectedIndex, 4);
        }

        /// <summary>
        /// Part 6, index 5. This shares Sav_PartPara[5] with the upper range handler above, so
        /// either handler's redraw uses the latest value from the other.
        /// </summary>
        private void PartView_KeyFadeUpper06ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[5].Keyboard_KeyFadeUpper = (byte)PartView_KeyFadeUpper06ComboBox.SelectedIndex;

            KeyRangeImageRendering(5, Sav_PartPara[5].Keyboard_KeyFadeLower, Sav_PartPara[5].Keyboard_KeyRangeLower, Sav_PartPara[5].Keyboard_KeyRangeUpper, Sav_PartPara[5].Keyboard_KeyFadeUpper);

            SendMIDIData("PartPara_KeyFadeUpper", PartView_KeyFadeUpper06ComboBox.SelectedIndex, 5);
        }

        /// <summary>
        /// Part 7, index 6.
        /// </summary>
        private void PartView_KeyFadeUpper07ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[6].Keyboard_KeyFadeUpper = (byte)PartView_KeyFadeUpper07ComboBox.SelectedIndex;

            KeyRangeImageRendering(6, Sav_PartPara[6].Keyboard_KeyFadeLower, Sav_PartPara[6].Keyboard_KeyRangeLower, Sav_PartPara[6].Keyboard_KeyRangeUpper, Sav_PartPara[6].Keyboard_KeyFadeUpper);

            SendMIDIData("PartPara_KeyFadeUpper", PartView_KeyFadeUpper07ComboBox.SelectedIndex, 6);
        }

        /// <summary>
        /// Part 8, index 7.
        /// </summary>
        private void PartView_KeyFadeUpper08ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[7].Keyboard_KeyFadeUpper = (byte)PartView_KeyFadeUpper08ComboBox.SelectedIndex;

            KeyRangeImageRendering(7, Sav_PartPara[7].Keyboard_KeyFadeLower, Sav_PartPara[7].Keyboard_KeyRangeLower, Sav_PartPara[7].Keyboard_KeyRangeUpper, Sav_PartPara[7].Keyboard_KeyFadeUpper);

            SendMIDIData("PartPara_KeyFadeUpper", PartView_KeyFadeUpper08ComboBox.SelectedIndex, 7);
        }

        /// <summary>
        /// Part 9, index 8.
        /// </summary>
        private void PartView_KeyFadeUpper09ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[8].Keyboard_KeyFadeUpper = (byte)PartView_KeyFadeUpper09ComboBox.SelectedIndex;

            KeyRangeImageRendering(8, Sav_PartPara[8].Keyboard_KeyFadeLower, Sav_PartPara[8].Keyboard_KeyRangeLower, Sav_PartPara[8].Keyboard_KeyRangeUpper, Sav_PartPara[8].Keyboard_KeyFadeUpper);

            SendMIDIData("PartPara_KeyFadeUpper", PartView_KeyFadeUpper09ComboBox.SelectedIndex, 8);
        }

        /// <summary>
        /// Part 10, index 9.
        /// </summary>
        private void PartView_KeyFadeUpper10ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[9].Keyboard_KeyFadeUpper = (byte)PartView_KeyFadeUpper10ComboBox.SelectedIndex;

            KeyRangeImageRendering(9, Sav_PartPara[9].Keyboard_KeyFadeLower, Sav_PartPara[9].Keyboard_KeyRangeLower, Sav_PartPara[9].Keyboard_KeyRangeUpper, Sav_PartPara[9].Keyboard_KeyFadeUpper);

            SendMIDIData("PartPara_KeyFadeUpper", PartView_KeyFadeUpper10ComboBox.SelectedIndex, 9);
        }

        /// <summary>
        /// Part 11, index 10.
        /// </summary>
        private void PartView_KeyFadeUpper11ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[10].Keyboard_KeyFadeUpper = (byte)PartView_KeyFadeUpper11ComboBox.SelectedIndex;

            KeyRangeImageRendering(10, Sav_PartPara[10].Keyboard_KeyFadeLower, Sav_PartPara[10].Keyboard_KeyRangeLower, Sav_PartPara[10].Keyboard_KeyRangeUpper, Sav_PartPara[10].Keyboard_KeyFadeUpper);

            SendMIDIData("PartPara_KeyFadeUpper", PartView_KeyFadeUpper11ComboBox.SelectedIndex, 10);
        }

        /// <summary>
        /// Part 12, index 11.
        /// </summary>
        private void PartView_KeyFadeUpper12ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[11].Keyboard_KeyFadeUpper = (byte)PartView_KeyFadeUpper12ComboBox.SelectedIndex;

            KeyRangeImageRendering(11, Sav_PartPara[11].Keyboard_KeyFadeLower, Sav_PartPara[11].Keyboard_KeyRangeLower, Sav_PartPara[11].Keyboard_KeyRangeUpper, Sav_PartPara[11].Keyboard_KeyFadeUpper);

            SendMIDIData("PartPara_KeyFadeUpper", PartView_KeyFadeUpper12ComboBox.SelectedIndex, 11);
        }

        /// <summary>
        /// Part 13, index 12.
        /// </summary>
        private void PartView_KeyFadeUpper13ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[12].Keyboard_KeyFadeUpper = (byte)PartView_KeyFadeUpper13ComboBox.SelectedIndex;

            KeyRangeImageRendering(12, Sav_PartPara[12].Keyboard_KeyFadeLower, Sav_PartPara[12].Keyboard_KeyRangeLower, Sav_PartPara[12].Keyboard_KeyRangeUpper, Sav_PartPara[12].Keyboard_KeyFadeUpper);

            SendMIDIData("PartPara_KeyFadeUpper", PartView_KeyFadeUpper13ComboBox.SelectedIndex, 12);
        }

        /// <summary>
        /// Part 14, index 13.
        /// </summary>
        private void PartView_KeyFadeUpper14ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[13].Keyboard_KeyFadeUpper = (byte)PartView_KeyFadeUpper14ComboBox.SelectedIndex;

            KeyRangeImageRendering(13, Sav_PartPara[13].Keyboard_KeyFadeLower, Sav_PartPara[13].Keyboard_KeyRangeLower, Sav_PartPara[13].Keyboard_KeyRangeUpper, Sav_PartPara[13].Keyboard_KeyFadeUpper);

            SendMIDIData("PartPara_KeyFadeUpper", PartView_KeyFadeUpper14ComboBox.SelectedIndex, 13);
        }

        /// <summary>
        /// Part 15, index 14.
        /// </summary>
        private void PartView_KeyFadeUpper15ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[14].Keyboard_KeyFadeUpper = (byte)PartView_KeyFadeUpper15ComboBox.SelectedIndex;

            KeyRangeImageRendering(14, Sav_PartPara[14].Keyboard_KeyFadeLower, Sav_PartPara[14].Keyboard_KeyRangeLower, Sav_PartPara[14].Keyboard_KeyRangeUpper, Sav_PartPara[14].Keyboard_KeyFadeUpper);

            SendMIDIData("PartPara_KeyFadeUpper", PartView_KeyFadeUpper15ComboBox.SelectedIndex, 14);
        }

        /// <summary>
        /// Part 16, index 15: the last upper-fade handler, with the same steps as part 1.
        /// </summary>
        private void PartView_KeyFadeUpper16ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[15].Keyboard_KeyFadeUpper = (byte)PartView_KeyFadeUpper16ComboBox.SelectedIndex;

            KeyRangeImageRendering(15, Sav_PartPara[15].Keyboard_KeyFadeLower, Sav_PartPara[15].Keyboard_KeyRangeLower, Sav_PartPara[15].Keyboard_KeyRangeUpper, Sav_PartPara[15].Keyboard_KeyFadeUpper);

            // As in every fade handler, the combo index rather than the stored byte is sent; both
            // hold the same number.
            SendMIDIData("PartPara_KeyFadeUpper", PartView_KeyFadeUpper16ComboBox.SelectedIndex, 15);
        }
        /// <summary>
        /// Hovering over the octave box for part 1 gives it keyboard focus. The MouseEnter handlers
        /// for octave boxes 02 to 16 below do the same for their own boxes.
        /// </summary>
        private void PartView_Octave01ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            PartView_Octave01ComboBox.Focus();
        }

        private void PartView_Octave02ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            PartView_Octave02ComboBox.Focus();
        }

        private void PartView_Octave03ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            PartView_Octave03ComboBox.Focus();
        }

        private void PartView_Octave04ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            PartView_Octave04ComboBox.Focus();
        }

        private void PartView_Octave05ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            PartView_Octave05ComboBox.Focus();
        }

        private void PartView_Octave06ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            PartView_Octave06ComboBox.Focus();
        }

        private void PartView_Octave07ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            PartView_Octave07ComboBox.Focus();
        }

        private void PartView_Octave08ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            PartView_Octave08ComboBox.Focus();
        }

        private void PartView_Octave09ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            PartView_Octave09ComboBox.Focus();
        }

        private void PartView_Octave10ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            PartView_Octave10ComboBox.Focus();
        }

        private void PartView_Octave11ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            PartView_Octave11ComboBox.Focus();
        }

        private void PartView_Octave12ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            PartView_Octave12ComboBox.Focus();
        }

        private void PartView_Octave13ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            PartView_Octave13ComboBox.Focus();
        }

        private void PartView_Octave14ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            PartView_Octave14ComboBox.Focus();
        }

        private void PartView_Octave15ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            PartView_Octave15ComboBox.Focus();
        }

        /// <summary>
        /// Focus moves on hover only; clicking or selecting is still needed to change the value.
        /// </summary>
        private void PartView_Octave16ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            PartView_Octave16ComboBox.Focus();
        }
        /// <summary>
        /// Octave shift for part 1, index 0. Octave shift plays no part in the key-range picture,
        /// so there is no redraw, only store then send.
        /// </summary>
        private void PartView_Octave01ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The item position becomes the stored shift value, so combo item order sets the
            // number written here.
            Sav_PartPara[0].Pitch_OctShift = (byte)PartView_Octave01ComboBox.SelectedIndex;

            // Unlike the range and fade handlers, this passes the stored byte rather than
            // SelectedIndex, so the sent value is exactly what was just written to
            // Sav_PartPara[0].
            SendMIDIData("PartPara_OctShift", Sav_PartPara[0].Pitch_OctShift, 0);
        }

        /// <summary>
        /// Part 2, index 1: the same store-then-send pair.
        /// </summary>
        private void PartView_Octave02ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[1].Pitch_OctShift = (byte)PartView_Octave02ComboBox.SelectedIndex;

            SendMIDIData("PartPara_OctShift", Sav_PartPara[1].Pitch_OctShift, 1);
        }

        private void PartView_Octave03ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[2].Pitch_OctShift = (byte)PartView_Octave03ComboBox.SelectedIndex;

            SendMIDIData("PartPara_OctShift", Sav_PartPara[2].Pitch_OctShift, 2);
        }

        /// <summary>
        /// Part 4, index 3.
        /// </summary>
        private void PartView_Octave04ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[3].Pitch_OctShift = (byte)PartView_Octave04ComboBox.SelectedIndex;

            SendMIDIData("PartPara_OctShift", Sav_PartPara[3].Pitch_OctShift, 3);
        }

        private void PartView_Octave05ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[4].Pitch_OctShift = (byte)PartView_Octave05ComboBox.SelectedIndex;

            SendMIDIData("PartPara_OctShift", Sav_PartPara[4].Pitch_OctShift, 4);
        }

        /// <summary>
        /// Part 6, index 5.
        /// </summary>
        private void PartView_Octave06ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[5].Pitch_OctShift = (byte)PartView_Octave06ComboBox.SelectedIndex;

            SendMIDIData("PartPara_OctShift", Sav_PartPara[5].Pitch_OctShift, 5);
        }

        private void PartView_Octave07ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[6].Pitch_OctShift = (byte)PartView_Octave07ComboBox.SelectedIndex;

            SendMIDIData("PartPara_OctShift", Sav_PartPara[6].Pitch_OctShift, 6);
        }

        /// <summary>
        /// Part 8, index 7: writes Pitch_OctShift and sends it with part index 7.
        /// </summary>
        private void PartView_Octave08ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[7].Pitch_OctShift = (byte)PartView_Octave08ComboBox.SelectedIndex;

            // The part index 7 passed here must match the Sav_PartPara index on the line above so
            // the stored and sent values describe the same part.
            SendMIDIData("PartPara_OctShift", Sav_PartPara[7].Pitch_OctShift, 7);
        }
    }
}
