/*
 * Handles per-part keyboard range settings in the main window. Each SelectionChanged handler reads
 * its ComboBox's SelectedIndex, stores it as a byte in the matching Sav_PartPara entry, redraws
 * that part's key-range picture through KeyRangeImageRendering, and passes the value to
 * SendMIDIData under a parameter name. The two-digit number in a control's name is one more than
 * the part index, so box 01 writes Sav_PartPara[0] and sends index 0. The range handlers keep
 * lower no greater than upper by moving the opposite ComboBox, which raises that box's own
 * SelectionChanged before the current handler draws and sends. The MouseEnter handlers give
 * keyboard focus to whichever box the pointer enters.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Integra_7Editor
{
    /// <summary>
    /// MainWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class MainWindow : Window
    {
        #region ■■■ [04b]キーフェードLower設定時のイベント ■■■
        /// <summary>
        /// Stores the lower fade for part index 10, then redraws with all four stored values of
        /// that part and sends only the changed one. Unlike the range handlers, nothing here
        /// compares the fade with the key range, so any index the box offers is accepted as is.
        /// </summary>
        private void PartView_KeyFadeLower11ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // SelectedIndex is -1 when the box has no selection; in the default unchecked context
            // the byte cast turns that into 255, while SendMIDIData below still receives the raw
            // -1.
            Sav_PartPara[10].Keyboard_KeyFadeLower = (byte)PartView_KeyFadeLower11ComboBox.SelectedIndex;
            // KeyRangeImageRendering reads the model rather than the controls, so the store above
            // has to happen first or the picture would show the previous fade. The arguments run
            // along the keyboard: lower fade, range lower, range upper, upper fade.
            KeyRangeImageRendering(10, Sav_PartPara[10].Keyboard_KeyFadeLower, Sav_PartPara[10].Keyboard_KeyRangeLower, Sav_PartPara[10].Keyboard_KeyRangeUpper, Sav_PartPara[10].Keyboard_KeyFadeUpper);

            //SYSEX-AREA-23データの送信
            SendMIDIData("PartPara_KeyFadeLower", PartView_KeyFadeLower11ComboBox.SelectedIndex, 10);
        }
        /// <summary>
        /// Same steps as the part 11 handler, for part index 11: store the lower fade, redraw from
        /// the stored values, send.
        /// </summary>
        private void PartView_KeyFadeLower12ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Box 12 maps to index 11; writing to a different index here would change and draw
            // another part than the one the user edited.
            Sav_PartPara[11].Keyboard_KeyFadeLower = (byte)PartView_KeyFadeLower12ComboBox.SelectedIndex;
            KeyRangeImageRendering(11, Sav_PartPara[11].Keyboard_KeyFadeLower, Sav_PartPara[11].Keyboard_KeyRangeLower, Sav_PartPara[11].Keyboard_KeyRangeUpper, Sav_PartPara[11].Keyboard_KeyFadeUpper);

            //SYSEX-AREA-23データの送信
            SendMIDIData("PartPara_KeyFadeLower", PartView_KeyFadeLower12ComboBox.SelectedIndex, 11);
        }
        /// <summary>
        /// Lower fade for part index 12, handled with the same store, redraw, send order as the
        /// handlers above.
        /// </summary>
        private void PartView_KeyFadeLower13ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[12].Keyboard_KeyFadeLower = (byte)PartView_KeyFadeLower13ComboBox.SelectedIndex;
            KeyRangeImageRendering(12, Sav_PartPara[12].Keyboard_KeyFadeLower, Sav_PartPara[12].Keyboard_KeyRangeLower, Sav_PartPara[12].Keyboard_KeyRangeUpper, Sav_PartPara[12].Keyboard_KeyFadeUpper);

            //SYSEX-AREA-23データの送信
            SendMIDIData("PartPara_KeyFadeLower", PartView_KeyFadeLower13ComboBox.SelectedIndex, 12);
        }
        /// <summary>
        /// Lower fade for part index 13; the store has to precede the redraw because the picture is
        /// built from Sav_PartPara.
        /// </summary>
        private void PartView_KeyFadeLower14ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[13].Keyboard_KeyFadeLower = (byte)PartView_KeyFadeLower14ComboBox.SelectedIndex;
            KeyRangeImageRendering(13, Sav_PartPara[13].Keyboard_KeyFadeLower, Sav_PartPara[13].Keyboard_KeyRangeLower, Sav_PartPara[13].Keyboard_KeyRangeUpper, Sav_PartPara[13].Keyboard_KeyFadeUpper);

            //SYSEX-AREA-23データの送信
            SendMIDIData("PartPara_KeyFadeLower", PartView_KeyFadeLower14ComboBox.SelectedIndex, 13);
        }
        /// <summary>
        /// Lower fade for part index 14, with no check against the range limits.
        /// </summary>
        private void PartView_KeyFadeLower15ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[14].Keyboard_KeyFadeLower = (byte)PartView_KeyFadeLower15ComboBox.SelectedIndex;
            KeyRangeImageRendering(14, Sav_PartPara[14].Keyboard_KeyFadeLower, Sav_PartPara[14].Keyboard_KeyRangeLower, Sav_PartPara[14].Keyboard_KeyRangeUpper, Sav_PartPara[14].Keyboard_KeyFadeUpper);

            //SYSEX-AREA-23データの送信
            SendMIDIData("PartPara_KeyFadeLower", PartView_KeyFadeLower15ComboBox.SelectedIndex, 14);
        }
        /// <summary>
        /// Lower fade for part index 15, the highest index in this group; box 16 maps to
        /// Sav_PartPara[15].
        /// </summary>
        private void PartView_KeyFadeLower16ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[15].Keyboard_KeyFadeLower = (byte)PartView_KeyFadeLower16ComboBox.SelectedIndex;
            KeyRangeImageRendering(15, Sav_PartPara[15].Keyboard_KeyFadeLower, Sav_PartPara[15].Keyboard_KeyRangeLower, Sav_PartPara[15].Keyboard_KeyRangeUpper, Sav_PartPara[15].Keyboard_KeyFadeUpper);

            //SYSEX-AREA-23データの送信
            SendMIDIData("PartPara_KeyFadeLower", PartView_KeyFadeLower16ComboBox.SelectedIndex, 15);
        }
        #endregion

        #region ■■■ [05b]キーレンジLower設定時のイベント ■■■
        /// <summary>
        /// Moves keyboard focus to the ComboBox as soon as the pointer enters it, so keys pressed
        /// next change this box without a click first. Focus is not handed back when the pointer
        /// leaves; it stays here until another control takes it.
        /// </summary>
        private void PartView_KeyRangeLower01ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PartView_KeyRangeLower01ComboBox.Focus();
        }
        /// <summary>
        /// Same focus-on-hover step for the lower range box of part index 1.
        /// </summary>
        private void PartView_KeyRangeLower02ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PartView_KeyRangeLower02ComboBox.Focus();
        }
        private void PartView_KeyRangeLower03ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PartView_KeyRangeLower03ComboBox.Focus();
        }
        private void PartView_KeyRangeLower04ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PartView_KeyRangeLower04ComboBox.Focus();
        }
        private void PartView_KeyRangeLower05ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PartView_KeyRangeLower05ComboBox.Focus();
        }
        private void PartView_KeyRangeLower06ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PartView_KeyRangeLower06ComboBox.Focus();
        }
        /// <summary>
        /// Focus-on-hover for the lower range box of part index 6; every handler in this group
        /// focuses only the box it is named after.
        /// </summary>
        private void PartView_KeyRangeLower07ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PartView_KeyRangeLower07ComboBox.Focus();
        }
        private void PartView_KeyRangeLower08ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PartView_KeyRangeLower08ComboBox.Focus();
        }
        private void PartView_KeyRangeLower09ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PartView_KeyRangeLower09ComboBox.Focus();
        }
        private void PartView_KeyRangeLower10ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PartView_KeyRangeLower10ComboBox.Focus();
        }
        private void PartView_KeyRangeLower11ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PartView_KeyRangeLower11ComboBox.Focus();
        }
        private void PartView_KeyRangeLower12ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PartView_KeyRangeLower12ComboBox.Focus();
        }
        private void PartView_KeyRangeLower13ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PartView_KeyRangeLower13ComboBox.Focus();
        }
        private void PartView_KeyRangeLower14ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PartView_KeyRangeLower14ComboBox.Focus();
        }
        private void PartView_KeyRangeLower15ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PartView_KeyRangeLower15ComboBox.Focus();
        }
        /// <summary>
        /// Focus-on-hover for the last lower range box, part index 15.
        /// </summary>
        private void PartView_KeyRangeLower16ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PartView_KeyRangeLower16ComboBox.Focus();
        }

        /// <summary>
        /// Stores the new lower key for part index 0 and, when it now lies above the upper key,
        /// drags the upper box up to the same index, so the part never ends with an inverted range.
        /// Only then does it redraw and send the lower value.
        /// </summary>
        private void PartView_KeyRangeLower01ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The model is written before the comparison below, because the check reads
            // Sav_PartPara rather than the ComboBoxes.
            Sav_PartPara[0].Keyboard_KeyRangeLower = (byte)PartView_KeyRangeLower01ComboBox.SelectedIndex;
            // The test is strict: equal lower and upper form a valid one-key range and are left
            // alone. Example: upper is 48 and the user picks lower 60; 60 > 48, so the upper box
            // is set to 60.
            if (Sav_PartPara[0].Keyboard_KeyRangeLower > Sav_PartPara[0].Keyboard_KeyRangeUpper)
            {
                // Setting SelectedIndex raises the upper box's SelectionChanged synchronously. If
                // PartView_KeyRangeUpper01ComboBox_SelectionChanged is attached, it stores 60 as
                // the upper key and sends it before this method goes on; there, 60 > 60 is false,
                // so it does not push back and the two handlers do not loop.
                PartView_KeyRangeUpper01ComboBox.SelectedIndex = PartView_KeyRangeLower01ComboBox.SelectedIndex;
            }
            // Drawing comes after the clamp so the picture uses the adjusted upper key rather than
            // the inverted pair.
            KeyRangeImageRendering(0, Sav_PartPara[0].Keyboard_KeyFadeLower, Sav_PartPara[0].Keyboard_KeyRangeLower, Sav_PartPara[0].Keyboard_KeyRangeUpper, Sav_PartPara[0].Keyboard_KeyFadeUpper);

            //SYSEX-AREA-23データの送信
            SendMIDIData("PartPara_KeyRangeLower", PartView_KeyRangeLower01ComboBox.SelectedIndex, 0);
        }
        /// <summary>
        /// Lower key for part index 1, with the same raise-upper-if-needed rule as part index 0.
        /// </summary>
        private void PartView_KeyRangeLower02ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[1].Keyboard_KeyRangeLower = (byte)PartView_KeyRangeLower02ComboBox.SelectedIndex;
            // Equal values pass; only a lower key strictly above the upper key moves the other
            // box.
            if (Sav_PartPara[1].Keyboard_KeyRangeLower > Sav_PartPara[1].Keyboard_KeyRangeUpper)
            {
                // The upper box takes the lower box's index, so afterwards lower equals upper.
                PartView_KeyRangeUpper02ComboBox.SelectedIndex = PartView_KeyRangeLower02ComboBox.SelectedIndex;
            }
            KeyRangeImageRendering(1, Sav_PartPara[1].Keyboard_KeyFadeLower, Sav_PartPara[1].Keyboard_KeyRangeLower, Sav_PartPara[1].Keyboard_KeyRangeUpper, Sav_PartPara[1].Keyboard_KeyFadeUpper);

            //SYSEX-AREA-23データの送信
            SendMIDIData("PartPara_KeyRangeLower", PartView_KeyRangeLower02ComboBox.SelectedIndex, 1);
        }
        /// <summary>
        /// Lower key for part index 2; the clamp runs before the redraw and the send.
        /// </summary>
        private void PartView_KeyRangeLower03ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[2].Keyboard_KeyRangeLower = (byte)PartView_KeyRangeLower03ComboBox.SelectedIndex;
            // Example: upper 30, new lower 31. 31 > 30, so the upper box goes to 31 and the range
            // becomes the single key 31.
            if (Sav_PartPara[2].Keyboard_KeyRangeLower > Sav_PartPara[2].Keyboard_KeyRangeUpper)
            {
                PartView_KeyRangeUpper03ComboBox.SelectedIndex = PartView_KeyRangeLower03ComboBox.SelectedIndex;
            }
            KeyRangeImageRendering(2, Sav_PartPara[2].Keyboard_KeyFadeLower, Sav_PartPara[2].Keyboard_KeyRangeLower, Sav_PartPara[2].Keyboard_KeyRangeUpper, Sav_PartPara[2].Keyboard_KeyFadeUpper);

            //SYSEX-AREA-23データの送信
            SendMIDIData("PartPara_KeyRangeLower", PartView_KeyRangeLower03ComboBox.SelectedIndex, 2);
        }
        /// <summary>
        /// Lower key for part index 3; the store, compare, clamp, draw, send order is the same in
        /// every handler of this group.
        /// </summary>
        private void PartView_KeyRangeLower04ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[3].Keyboard_KeyRangeLower = (byte)PartView_KeyRangeLower04ComboBox.SelectedIndex;
            if (Sav_PartPara[3].Keyboard_KeyRangeLower > Sav_PartPara[3].Keyboard_KeyRangeUpper)
            {
                PartView_KeyRangeUpper04ComboBox.SelectedIndex = PartView_KeyRangeLower04ComboBox.SelectedIndex;
            }
            KeyRangeImageRendering(3, Sav_PartPara[3].Keyboard_KeyFadeLower, Sav_PartPara[3].Keyboard_KeyRangeLower, Sav_PartPara[3].Keyboard_KeyRangeUpper, Sav_PartPara[3].Keyboard_KeyFadeUpper);

            //SYSEX-AREA-23データの送信
            SendMIDIData("PartPara_KeyRangeLower", PartView_KeyRangeLower04ComboBox.SelectedIndex, 3);
        }
        /// <summary>
        /// Lower key for part index 4; a lower key at or below the stored upper key leaves the
        /// upper box untouched.
        /// </summary>
        private void PartView_KeyRangeLower05ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[4].Keyboard_KeyRangeLower = (byte)PartView_KeyRangeLower05ComboBox.SelectedIndex;
            if (Sav_PartPara[4].Keyboard_KeyRangeLower > Sav_PartPara[4].Keyboard_KeyRangeUpper)
            {
                PartView_KeyRangeUpper05ComboBox.SelectedIndex = PartView_KeyRangeLower05ComboBox.SelectedIndex;
            }
            KeyRangeImageRendering(4, Sav_PartPara[4].Keyboard_KeyFadeLower, Sav_PartPara[4].Keyboard_KeyRangeLower, Sav_PartPara[4].Keyboard_KeyRangeUpper, Sav_PartPara[4].Keyboard_KeyFadeUpper);

            //SYSEX-AREA-23データの送信
            SendMIDIData("PartPara_KeyRangeLower", PartView_KeyRangeLower05ComboBox.SelectedIndex, 4);
        }
        /// <summary>
        /// Lower key for part index 5.
        /// </summary>
        private void PartView_KeyRangeLower06ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[5].Keyboard_KeyRangeLower = (byte)PartView_KeyRangeLower06ComboBox.SelectedIndex;
            // This comparison sees the upper value held in Sav_PartPara, which is kept in step by
            // the upper box's handler rather than by this method.
            if (Sav_PartPara[5].Keyboard_KeyRangeLower > Sav_PartPara[5].Keyboard_KeyRangeUpper)
            {
                PartView_KeyRangeUpper06ComboBox.SelectedIndex = PartView_KeyRangeLower06ComboBox.SelectedIndex;
            }
            KeyRangeImageRendering(5, Sav_PartPara[5].Keyboard_KeyFadeLower, Sav_PartPara[5].Keyboard_KeyRangeLower, Sav_PartPara[5].Keyboard_KeyRangeUpper, Sav_PartPara[5].Keyboard_KeyFadeUpper);

            //SYSEX-AREA-23データの送信
            SendMIDIData("PartPara_KeyRangeLower", PartView_KeyRangeLower06ComboBox.SelectedIndex, 5);
        }
        /// <summary>
        /// Lower key for part index 6.
        /// </summary>
        private void PartView_KeyRangeLower07ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[6].Keyboard_KeyRangeLower = (byte)PartView_KeyRangeLower07ComboBox.SelectedIndex;
            if (Sav_PartPara[6].Keyboard_KeyRangeLower > Sav_PartPara[6].Keyboard_KeyRangeUpper)
            {
                PartView_KeyRangeUpper07ComboBox.SelectedIndex = PartView_KeyRangeLower07ComboBox.SelectedIndex;
            }
            KeyRangeImageRendering(6, Sav_PartPara[6].Keyboard_KeyFadeLower, Sav_PartPara[6].Keyboard_KeyRangeLower, Sav_PartPara[6].Keyboard_KeyRangeUpper, Sav_PartPara[6].Keyboard_KeyFadeUpper);

            //SYSEX-AREA-23データの送信
            SendMIDIData("PartPara_KeyRangeLower", PartView_KeyRangeLower07ComboBox.SelectedIndex, 6);
        }
        /// <summary>
        /// Lower key for part index 7.
        /// </summary>
        private void PartView_KeyRangeLower08ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[7].Keyboard_KeyRangeLower = (byte)PartView_KeyRangeLower08ComboBox.SelectedIndex;
            if (Sav_PartPara[7].Keyboard_KeyRangeLower > Sav_PartPara[7].Keyboard_KeyRangeUpper)
            {
                PartView_KeyRangeUpper08ComboBox.SelectedIndex = PartView_KeyRangeLower08ComboBox.SelectedIndex;
            }
            KeyRangeImageRendering(7, Sav_PartPara[7].Keyboard_KeyFadeLower, Sav_PartPara[7].Keyboard_KeyRangeLower, Sav_PartPara[7].Keyboard_KeyRangeUpper, Sav_PartPara[7].Keyboard_KeyFadeUpper);

            //SYSEX-AREA-23データの送信
            SendMIDIData("PartPara_KeyRangeLower", PartView_KeyRangeLower08ComboBox.SelectedIndex, 7);
        }
        /// <summary>
        /// Lower key for part index 8; the control number 09 is one above the index.
        /// </summary>
        private void PartView_KeyRangeLower09ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[8].Keyboard_KeyRangeLower = (byte)PartView_KeyRangeLower09ComboBox.SelectedIndex;
            if (Sav_PartPara[8].Keyboard_KeyRangeLower > Sav_PartPara[8].Keyboard_KeyRangeUpper)
            {
                PartView_KeyRangeUpper09ComboBox.SelectedIndex = PartView_KeyRangeLower09ComboBox.SelectedIndex;
            }
            KeyRangeImageRendering(8, Sav_PartPara[8].Keyboard_KeyFadeLower, Sav_PartPara[8].Keyboard_KeyRangeLower, Sav_PartPara[8].Keyboard_KeyRangeUpper, Sav_PartPara[8].Keyboard_KeyFadeUpper);

            //SYSEX-AREA-23データの送信
            SendMIDIData("PartPara_KeyRangeLower", PartView_KeyRangeLower09ComboBox.SelectedIndex, 8);
        }
        /// <summary>
        /// Lower key for part index 9.
        /// </summary>
        private void PartView_KeyRangeLower10ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[9].Keyboard_KeyRangeLower = (byte)PartView_KeyRangeLower10ComboBox.SelectedIndex;
            if (Sav_PartPara[9].Keyboard_KeyRangeLower > Sav_PartPara[9].Keyboard_KeyRangeUpper)
            {
                PartView_KeyRangeUpper10ComboBox.SelectedIndex = PartView_KeyRangeLower10ComboBox.SelectedIndex;
            }
            KeyRangeImageRendering(9, Sav_PartPara[9].Keyboard_KeyFadeLower, Sav_PartPara[9].Keyboard_KeyRangeLower, Sav_PartPara[9].Keyboard_KeyRangeUpper, Sav_PartPara[9].Keyboard_KeyFadeUpper);

            //SYSEX-AREA-23データの送信
            SendMIDIData("PartPara_KeyRangeLower", PartView_KeyRangeLower10ComboBox.SelectedIndex, 9);
        }
        /// <summary>
        /// Lower key for part index 10; its redraw also reflects the lower fade set by the part 11
        /// fade handler, since both read the same Sav_PartPara entry.
        /// </summary>
        private void PartView_KeyRangeLower11ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[10].Keyboard_KeyRangeLower = (byte)PartView_KeyRangeLower11ComboBox.SelectedIndex;
            if (Sav_PartPara[10].Keyboard_KeyRangeLower > Sav_PartPara[10].Keyboard_KeyRangeUpper)
            {
                PartView_KeyRangeUpper11ComboBox.SelectedIndex = PartView_KeyRangeLower11ComboBox.SelectedIndex;
            }
            KeyRangeImageRendering(10, Sav_PartPara[10].Keyboard_KeyFadeLower, Sav_PartPara[10].Keyboard_KeyRangeLower, Sav_PartPara[10].Keyboard_KeyRangeUpper, Sav_PartPara[10].Keyboard_KeyFadeUpper);

            //SYSEX-AREA-23データの送信
            SendMIDIData("PartPara_KeyRangeLower", PartView_KeyRangeLower11ComboBox.SelectedIndex, 10);
        }
        /// <summary>
        /// Lower key for part index 11.
        /// </summary>
        private void PartView_KeyRangeLower12ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[11].Keyboard_KeyRangeLower = (byte)PartView_KeyRangeLower12ComboBox.SelectedIndex;
            if (Sav_PartPara[11].Keyboard_KeyRangeLower > Sav_PartPara[11].Keyboard_KeyRangeUpper)
            {
                PartView_KeyRangeUpper12ComboBox.SelectedIndex = PartView_KeyRangeLower12ComboBox.SelectedIndex;
            }
            KeyRangeImageRendering(11, Sav_PartPara[11].Keyboard_KeyFadeLower, Sav_PartPara[11].Keyboard_KeyRangeLower, Sav_PartPara[11].Keyboard_KeyRangeUpper, Sav_PartPara[11].Keyboard_KeyFadeUpper);

            //SYSEX-AREA-23データの送信
            SendMIDIData("PartPara_KeyRangeLower", PartView_KeyRangeLower12ComboBox.SelectedIndex, 11);
        }
        /// <summary>
        /// Lower key for part index 12.
        /// </summary>
        private void PartView_KeyRangeLower13ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[12].Keyboard_KeyRangeLower = (byte)PartView_KeyRangeLower13ComboBox.SelectedIndex;
            if (Sav_PartPara[12].Keyboard_KeyRangeLower > Sav_PartPara[12].Keyboard_KeyRangeUpper)
            {
                PartView_KeyRangeUpper13ComboBox.SelectedIndex = PartView_KeyRangeLower13ComboBox.SelectedIndex;
            }
            KeyRangeImageRendering(12, Sav_PartPara[12].Keyboard_KeyFadeLower, Sav_PartPara[12].Keyboard_KeyRangeLower, Sav_PartPara[12].Keyboard_KeyRangeUpper, Sav_PartPara[12].Keyboard_KeyFadeUpper);

            //SYSEX-AREA-23データの送信
            SendMIDIData("PartPara_KeyRangeLower", PartView_KeyRangeLower13ComboBox.SelectedIndex, 12);
        }
        /// <summary>
        /// Lower key for part index 13.
        /// </summary>
        private void PartView_KeyRangeLower14ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[13].Keyboard_KeyRangeLower = (byte)PartView_KeyRangeLower14ComboBox.SelectedIndex;
            if (Sav_PartPara[13].Keyboard_KeyRangeLower > Sav_PartPara[13].Keyboard_KeyRangeUpper)
            {
                PartView_KeyRangeUpper14ComboBox.SelectedIndex = PartView_KeyRangeLower14ComboBox.SelectedIndex;
            }
            KeyRangeImageRendering(13, Sav_PartPara[13].Keyboard_KeyFadeLower, Sav_PartPara[13].Keyboard_KeyRangeLower, Sav_PartPara[13].Keyboard_KeyRangeUpper, Sav_PartPara[13].Keyboard_KeyFadeUpper);

            //SYSEX-AREA-23データの送信
            SendMIDIData("PartPara_KeyRangeLower", PartView_KeyRangeLower14ComboBox.SelectedIndex, 13);
        }
        /// <summary>
        /// Lower key for part index 14.
        /// </summary>
        private void PartView_KeyRangeLower15ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[14].Keyboard_KeyRangeLower = (byte)PartView_KeyRangeLower15ComboBox.SelectedIndex;
            if (Sav_PartPara[14].Keyboard_KeyRangeLower > Sav_PartPara[14].Keyboard_KeyRangeUpper)
            {
                PartView_KeyRangeUpper15ComboBox.SelectedIndex = PartView_KeyRangeLower15ComboBox.SelectedIndex;
            }
            KeyRangeImageRendering(14, Sav_PartPara[14].Keyboard_KeyFadeLower, Sav_PartPara[14].Keyboard_KeyRangeLower, Sav_PartPara[14].Keyboard_KeyRangeUpper, Sav_PartPara[14].Keyboard_KeyFadeUpper);

            //SYSEX-AREA-23データの送信
            SendMIDIData("PartPara_KeyRangeLower", PartView_KeyRangeLower15ComboBox.SelectedIndex, 14);
        }
        /// <summary>
        /// Lower key for the last part, index 15, with the same clamp against that part's upper
        /// key.
        /// </summary>
        private void PartView_KeyRangeLower16ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[15].Keyboard_KeyRangeLower = (byte)PartView_KeyRangeLower16ComboBox.SelectedIndex;
            if (Sav_PartPara[15].Keyboard_KeyRangeLower > Sav_PartPara[15].Keyboard_KeyRangeUpper)
            {
                // As elsewhere, changing this index raises SelectionChanged on the upper box, so
                // whatever is wired there runs before the redraw below.
                PartView_KeyRangeUpper16ComboBox.SelectedIndex = PartView_KeyRangeLower16ComboBox.SelectedIndex;
            }
            KeyRangeImageRendering(15, Sav_PartPara[15].Keyboard_KeyFadeLower, Sav_PartPara[15].Keyboard_KeyRangeLower, Sav_PartPara[15].Keyboard_KeyRangeUpper, Sav_PartPara[15].Keyboard_KeyFadeUpper);

            //SYSEX-AREA-23データの送信
            SendMIDIData("PartPara_KeyRangeLower", PartView_KeyRangeLower16ComboBox.SelectedIndex, 15);
        }
        #endregion

        #region ■■■ [06b]キーレンジUpper設定時のイベント ■■■
        /// <summary>
        /// Focus-on-hover for the upper range box of part index 0, matching the lower range boxes.
        /// </summary>
        private void PartView_KeyRangeUpper01ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PartView_KeyRangeUpper01ComboBox.Focus();
        }
        private void PartView_KeyRangeUpper02ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PartView_KeyRangeUpper02ComboBox.Focus();
        }
        private void PartView_KeyRangeUpper03ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PartView_KeyRangeUpper03ComboBox.Focus();
        }
        private void PartView_KeyRangeUpper04ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PartView_KeyRangeUpper04ComboBox.Focus();
        }
        private void PartView_KeyRangeUpper05ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PartView_KeyRangeUpper05ComboBox.Focus();
        }
        /// <summary>
        /// Focus-on-hover for the upper range box of part index 5.
        /// </summary>
        private void PartView_KeyRangeUpper06ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PartView_KeyRangeUpper06ComboBox.Focus();
        }
        private void PartView_KeyRangeUpper07ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PartView_KeyRangeUpper07ComboBox.Focus();
        }
        private void PartView_KeyRangeUpper08ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PartView_KeyRangeUpper08ComboBox.Focus();
        }
        private void PartView_KeyRangeUpper09ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PartView_KeyRangeUpper09ComboBox.Focus();
        }
        private void PartView_KeyRangeUpper10ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PartView_KeyRangeUpper10ComboBox.Focus();
        }
        private void PartView_KeyRangeUpper11ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PartView_KeyRangeUpper11ComboBox.Focus();
        }
        private void PartView_KeyRangeUpper12ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PartView_KeyRangeUpper12ComboBox.Focus();
        }
        private void PartView_KeyRangeUpper13ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PartView_KeyRangeUpper13ComboBox.Focus();
        }
        private void PartView_KeyRangeUpper14ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PartView_KeyRangeUpper14ComboBox.Focus();
        }
        private void PartView_KeyRangeUpper15ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PartView_KeyRangeUpper15ComboBox.Focus();
        }
        /// <summary>
        /// Focus-on-hover for the last upper range box, part index 15.
        /// </summary>
        private void PartView_KeyRangeUpper16ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PartView_KeyRangeUpper16ComboBox.Focus();
        }

        /// <summary>
        /// Mirror of the lower handler: stores the new upper key for part index 0 and, when it has
        /// dropped below the lower key, pulls the lower box down to match before redrawing and
        /// sending the upper value.
        /// </summary>
        private void PartView_KeyRangeUpper01ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Written first because the comparison and the redraw both read the model.
            Sav_PartPara[0].Keyboard_KeyRangeUpper = (byte)PartView_KeyRangeUpper01ComboBox.SelectedIndex;
            // Same strict test as the lower handler, read from the upper side. Example: lower is
            // 52 and the user picks upper 40; 52 > 40, so the lower box is set to 40.
            if (Sav_PartPara[0].Keyboard_KeyRangeLower > Sav_PartPara[0].Keyboard_KeyRangeUpper)
            {
                // This raises the lower box's SelectionChanged;
                // PartView_KeyRangeLower01ComboBox_SelectionChanged, if attached, stores 40 as the
                // lower key and sends it. Its own check, 40 > 40, is false, so it leaves the upper
                // box alone and the recursion ends after one step.
                PartView_KeyRangeLower01ComboBox.SelectedIndex = PartView_KeyRangeUpper01ComboBox.SelectedIndex;
            }
            // Drawn after the clamp so both ends of the range shown are the adjusted ones.
            KeyRangeImageRendering(0, Sav_PartPara[0].Keyboard_KeyFadeLower, Sav_PartPara[0].Keyboard_KeyRangeLower, Sav_PartPara[0].Keyboard_KeyRangeUpper, Sav_PartPara[0].Keyboard_KeyFadeUpper);

            //SYSEX-AREA-23データの送信
            SendMIDIData("PartPara_KeyRangeUpper", PartView_KeyRangeUpper01ComboBox.SelectedIndex, 0);
        }
        /// <summary>
        /// Upper key for part index 1, lowering the lower box when the new upper key falls below
        /// it.
        /// </summary>
        private void PartView_KeyRangeUpper02ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[1].Keyboard_KeyRangeUpper = (byte)PartView_KeyRangeUpper02ComboBox.SelectedIndex;
            // A new upper key equal to the lower key is accepted without moving anything.
            if (Sav_PartPara[1].Keyboard_KeyRangeLower > Sav_PartPara[1].Keyboard_KeyRangeUpper)
            {
                PartView_KeyRangeLower02ComboBox.SelectedIndex = PartView_KeyRangeUpper02ComboBox.SelectedIndex;
            }
            KeyRangeImageRendering(1, Sav_PartPara[1].Keyboard_KeyFadeLower, Sav_PartPara[1].Keyboard_KeyRangeLower, Sav_PartPara[1].Keyboard_KeyRangeUpper, Sav_PartPara[1].Keyboard_KeyFadeUpper);

            //SYSEX-AREA-23データの送信
            SendMIDIData("PartPara_KeyRangeUpper", PartView_KeyRangeUpper02ComboBox.SelectedIndex, 1);
        }
        /// <summary>
        /// Upper key for part index 2; same store, clamp, draw, send order.
        /// </summary>
        private void PartView_KeyRangeUpper03ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[2].Keyboard_KeyRangeUpper = (byte)PartView_KeyRangeUpper03ComboBox.SelectedIndex;
            // Example: lower 70, new upper 65. 70 > 65, so the lower box is set to 65 and the part
            // covers that single key.
            if (Sav_PartPara[2].Keyboard_KeyRangeLower > Sav_PartPara[2].Keyboard_KeyRangeUpper)
            {
                PartView_KeyRangeLower03ComboBox.SelectedIndex = PartView_KeyRangeUpper03ComboBox.SelectedIndex;
            }
            KeyRangeImageRendering(2, Sav_PartPara[2].Keyboard_KeyFadeLower, Sav_PartPara[2].Keyboard_KeyRangeLower, Sav_PartPara[2].Keyboard_KeyRangeUpper, Sav_PartPara[2].Keyboard_KeyFadeUpper);

            //SYSEX-AREA-23データの送信
            SendMIDIData("PartPara_KeyRangeUpper", PartView_KeyRangeUpper03ComboBox.SelectedIndex, 2);
        }
        /// <summary>
        /// Upper key for part index 3.
        /// </summary>
        private void PartView_KeyRangeUpper04ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[3].Keyboard_KeyRangeUpper = (byte)PartView_KeyRangeUpper04ComboBox.SelectedIndex;
            if (Sav_PartPara[3].Keyboard_KeyRangeLower > Sav_PartPara[3].Keyboard_KeyRangeUpper)
            {
                PartView_KeyRangeLower04ComboBox.SelectedIndex = PartView_KeyRangeUpper04ComboBox.SelectedIndex;
            }
            KeyRangeImageRendering(3, Sav_PartPara[3].Keyboard_KeyFadeLower, Sav_PartPara[3].Keyboard_KeyRangeLower, Sav_PartPara[3].Keyboard_KeyRangeUpper, Sav_PartPara[3].Keyboard_KeyFadeUpper);

            //SYSEX-AREA-23データの送信
            SendMIDIData("PartPara_KeyRangeUpper", PartView_KeyRangeUpper04ComboBox.SelectedIndex, 3);
        }
        /// <summary>
        /// Upper key for part index 4, the last handler in this group; control 05 maps to
        /// Sav_PartPara[4] and to part index 4 in the send.
        /// </summary>
        private void PartView_KeyRangeUpper05ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[4].Keyboard_KeyRangeUpper = (byte)PartView_KeyRangeUpper05ComboBox.SelectedIndex;
            // Uses the lower key stored in Sav_PartPara, so the lower box's handler has to have
            // run for any earlier lower change before this check is meaningful.
            if (Sav_PartPara[4].Keyboard_KeyRangeLower > Sav_PartPara[4].Keyboard_KeyRangeUpper)
            {
                PartView_KeyRangeLower05ComboBox.SelectedIndex = PartView_KeyRangeUpper05ComboBox.SelectedIndex;
            }
            KeyRangeImageRendering(4, Sav_PartPara[4].Keyboard_KeyFadeLower, Sav_PartPara[4].Keyboard_KeyRangeLower, Sav_PartPara[4].Keyboard_KeyRangeUpper, Sav_PartPara[4].Keyboard_KeyFadeUpper);

            //SYSEX-AREA-23データの送信
            SendMIDIData("PartPara_KeyRangeUpper", PartView_KeyRangeUpper05ComboBox.SelectedIndex, 4);
        }

        #endregion
    }
}
