/*
 * Handles the mixer's per-part combo boxes for pan, chorus send, reverb send and output
 * assignment. Each SelectionChanged handler copies its box's SelectedIndex into one field of the
 * matching Sav_PartPara entry, then passes that same index, a parameter key string and the entry's
 * array index to SendMIDIData, so the held copy and the sent value always agree. Each MouseEnter
 * handler moves keyboard focus to the box under the pointer. Box number N maps to array slot N-1,
 * and the two EX boxes map to slot 16, so Sav_PartPara needs at least 17 entries.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Integra_7Editor
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window, IDisposable
    {
        // **************************************************
        #region >>> Part >>> Mixer Pan/Matrix Section <<<
        private void PartView_Pan03ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The stored value is the item position, not a decoded parameter value. The cast to
            // byte keeps only the low eight bits, so a position of 300 would be stored as 44 while
            // the full 300 still goes to SendMIDIData. When nothing is selected, SelectedIndex is
            // -1, and in the default unchecked context the cast stores that as 255.
            Sav_PartPara[2].LevelCh_Pan = (byte)PartView_Pan03ComboBox.SelectedIndex;
            // The save comes before the send, and both read the same SelectedIndex, so the held
            // parameter set already holds the change when SendMIDIData runs. The third argument,
            // 2, must stay equal to the Sav_PartPara subscript above, or the saved field and the
            // sent message would name different parts.
            SendMIDIData("PartPara_Pan", PartView_Pan03ComboBox.SelectedIndex, 2);
        }


        /// <summary>
        /// Follows the same pattern as the other pan handlers, with box 04 going to slot 3. The
        /// sender and event arguments are ignored because the handler reads its own named box
        /// directly.
        /// </summary>
        private void PartView_Pan04ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // WPF raises SelectionChanged for changes made in code as well as for clicks. So when
            // values are loaded by setting this box's SelectedIndex, slot 3 is rewritten and
            // SendMIDIData is called again.
            Sav_PartPara[3].LevelCh_Pan = (byte)PartView_Pan04ComboBox.SelectedIndex;
            // Part index 3 pairs with box 04. If a box is renumbered, change the array subscript
            // and this argument together so they stay in step.
            SendMIDIData("PartPara_Pan", PartView_Pan04ComboBox.SelectedIndex, 3);
        }


        private void PartView_Pan05ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Example: choosing the eleventh item in box 05 gives SelectedIndex 10.
            // Sav_PartPara[4].LevelCh_Pan becomes 10, and SendMIDIData receives ("PartPara_Pan",
            // 10, 4).
            Sav_PartPara[4].LevelCh_Pan = (byte)PartView_Pan05ComboBox.SelectedIndex;
            SendMIDIData("PartPara_Pan", PartView_Pan05ComboBox.SelectedIndex, 4);
        }


        private void PartView_Pan06ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Only LevelCh_Pan of slot 5 changes here. The chorus, reverb and output fields of the
            // same entry belong to their own handlers further down.
            Sav_PartPara[5].LevelCh_Pan = (byte)PartView_Pan06ComboBox.SelectedIndex;
            SendMIDIData("PartPara_Pan", PartView_Pan06ComboBox.SelectedIndex, 5);
        }


        private void PartView_Pan07ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Box 07 maps to slot 6 by the same fixed offset of one. The offset is written into
            // each handler by hand, not computed from the control.
            Sav_PartPara[6].LevelCh_Pan = (byte)PartView_Pan07ComboBox.SelectedIndex;
            SendMIDIData("PartPara_Pan", PartView_Pan07ComboBox.SelectedIndex, 6);
        }


        private void PartView_Pan08ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Slot 7 belongs to box 08. A wrong subscript here would not throw but would silently
            // change another part's saved pan.
            Sav_PartPara[7].LevelCh_Pan = (byte)PartView_Pan08ComboBox.SelectedIndex;
            SendMIDIData("PartPara_Pan", PartView_Pan08ComboBox.SelectedIndex, 7);
        }


        private void PartView_Pan09ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Box 09 writes slot 8. The key "PartPara_Pan" is the same for every pan box, so the
            // part index argument alone tells the pan parts apart.
            Sav_PartPara[8].LevelCh_Pan = (byte)PartView_Pan09ComboBox.SelectedIndex;
            SendMIDIData("PartPara_Pan", PartView_Pan09ComboBox.SelectedIndex, 8);
        }


        private void PartView_Pan10ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[9].LevelCh_Pan = (byte)PartView_Pan10ComboBox.SelectedIndex;
            SendMIDIData("PartPara_Pan", PartView_Pan10ComboBox.SelectedIndex, 9);
        }


        private void PartView_Pan11ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The boxes from 11 upward continue the same offset: box 11 writes slot 10, and each
            // later box writes one slot higher.
            Sav_PartPara[10].LevelCh_Pan = (byte)PartView_Pan11ComboBox.SelectedIndex;
            SendMIDIData("PartPara_Pan", PartView_Pan11ComboBox.SelectedIndex, 10);
        }


        private void PartView_Pan12ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[11].LevelCh_Pan = (byte)PartView_Pan12ComboBox.SelectedIndex;
            SendMIDIData("PartPara_Pan", PartView_Pan12ComboBox.SelectedIndex, 11);
        }


        private void PartView_Pan13ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Box 13 writes slot 12 and sends 12 as the part index, following the N-1 rule.
            Sav_PartPara[12].LevelCh_Pan = (byte)PartView_Pan13ComboBox.SelectedIndex;
            SendMIDIData("PartPara_Pan", PartView_Pan13ComboBox.SelectedIndex, 12);
        }


        private void PartView_Pan14ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[13].LevelCh_Pan = (byte)PartView_Pan14ComboBox.SelectedIndex;
            SendMIDIData("PartPara_Pan", PartView_Pan14ComboBox.SelectedIndex, 13);
        }


        private void PartView_Pan15ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Box 15 writes slot 14. Every pan handler passes the integer SelectedIndex to
            // SendMIDIData rather than the byte just stored, so the two can differ only when the
            // index falls outside 0 to 255.
            Sav_PartPara[14].LevelCh_Pan = (byte)PartView_Pan15ComboBox.SelectedIndex;
            SendMIDIData("PartPara_Pan", PartView_Pan15ComboBox.SelectedIndex, 14);
        }


        private void PartView_Pan16ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Box 16 writes slot 15, the highest slot any pan handler in this file touches. No pan
            // handler here writes LevelCh_Pan of slot 16.
            Sav_PartPara[15].LevelCh_Pan = (byte)PartView_Pan16ComboBox.SelectedIndex;
            SendMIDIData("PartPara_Pan", PartView_Pan16ComboBox.SelectedIndex, 15);
        }


        private void PartView_Chorus01ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            // Focusing on hover lets the box take keyboard input, such as the arrow keys that step
            // its selection and so fire its SelectionChanged handler, without a click first. The
            // bool returned by Focus is not checked.
            PartView_Chorus01ComboBox.Focus();
        }


        private void PartView_Chorus02ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            // Each chorus box has its own hover handler instead of one shared handler that uses
            // sender. A new box therefore needs a new handler wired to its own name.
            PartView_Chorus02ComboBox.Focus();
        }


        private void PartView_Chorus03ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PartView_Chorus03ComboBox.Focus();
        }


        private void PartView_Chorus04ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PartView_Chorus04ComboBox.Focus();
        }


        private void PartView_Chorus05ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PartView_Chorus05ComboBox.Focus();
        }


        private void PartView_Chorus06ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PartView_Chorus06ComboBox.Focus();
        }


        private void PartView_Chorus07ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            // Hover focus for box 07 behaves the same as for every other box. Nothing is saved or
            // sent until the selection actually changes.
            PartView_Chorus07ComboBox.Focus();
        }


        private void PartView_Chorus08ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PartView_Chorus08ComboBox.Focus();
        }


        private void PartView_Chorus09ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PartView_Chorus09ComboBox.Focus();
        }


        private void PartView_Chorus10ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PartView_Chorus10ComboBox.Focus();
        }


        private void PartView_Chorus11ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PartView_Chorus11ComboBox.Focus();
        }


        private void PartView_Chorus12ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PartView_Chorus12ComboBox.Focus();
        }


        private void PartView_Chorus13ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PartView_Chorus13ComboBox.Focus();
        }


        private void PartView_Chorus14ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PartView_Chorus14ComboBox.Focus();
        }


        private void PartView_Chorus15ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PartView_Chorus15ComboBox.Focus();
        }


        private void PartView_Chorus16ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PartView_Chorus16ComboBox.Focus();
        }


        private void PartView_ChorusEXComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            // The EX chorus box is focused in the same way. Its selection handler below writes
            // slot 16 rather than one of slots 0 to 15.
            PartView_ChorusEXComboBox.Focus();
        }


        private void PartView_Chorus01ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Chorus send uses the same write-then-send order as pan, but stores into
            // LevelCh_ChoSendLvl and sends under the key "PartPara_ChoSendLvl". Box 01 maps to
            // slot 0, the first entry.
            Sav_PartPara[0].LevelCh_ChoSendLvl = (byte)PartView_Chorus01ComboBox.SelectedIndex;
            // Example: picking the first item gives SelectedIndex 0, which stores 0 and sends
            // ("PartPara_ChoSendLvl", 0, 0). Here part 0 is the first entry, not an empty or unset
            // value.
            SendMIDIData("PartPara_ChoSendLvl", PartView_Chorus01ComboBox.SelectedIndex, 0);
        }


        private void PartView_Chorus02ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[1].LevelCh_ChoSendLvl = (byte)PartView_Chorus02ComboBox.SelectedIndex;
            SendMIDIData("PartPara_ChoSendLvl", PartView_Chorus02ComboBox.SelectedIndex, 1);
        }


        private void PartView_Chorus03ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Each chorus handler touches only LevelCh_ChoSendLvl, leaving the pan, reverb and
            // output fields of the same entry as they were.
            Sav_PartPara[2].LevelCh_ChoSendLvl = (byte)PartView_Chorus03ComboBox.SelectedIndex;
            SendMIDIData("PartPara_ChoSendLvl", PartView_Chorus03ComboBox.SelectedIndex, 2);
        }


        private void PartView_Chorus04ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[3].LevelCh_ChoSendLvl = (byte)PartView_Chorus04ComboBox.SelectedIndex;
            SendMIDIData("PartPara_ChoSendLvl", PartView_Chorus04ComboBox.SelectedIndex, 3);
        }


        private void PartView_Chorus05ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[4].LevelCh_ChoSendLvl = (byte)PartView_Chorus05ComboBox.SelectedIndex;
            SendMIDIData("PartPara_ChoSendLvl", PartView_Chorus05ComboBox.SelectedIndex, 4);
        }


        private void PartView_Chorus06ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[5].LevelCh_ChoSendLvl = (byte)PartView_Chorus06ComboBox.SelectedIndex;
            SendMIDIData("PartPara_ChoSendLvl", PartView_Chorus06ComboBox.SelectedIndex, 5);
        }


        private void PartView_Chorus07ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Box 07 writes slot 6, the same slot that pan box 07 uses, so the same Sav_PartPara
            // entry holds both of that part's settings.
            Sav_PartPara[6].LevelCh_ChoSendLvl = (byte)PartView_Chorus07ComboBox.SelectedIndex;
            SendMIDIData("PartPara_ChoSendLvl", PartView_Chorus07ComboBox.SelectedIndex, 6);
        }


        private void PartView_Chorus08ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[7].LevelCh_ChoSendLvl = (byte)PartView_Chorus08ComboBox.SelectedIndex;
            SendMIDIData("PartPara_ChoSendLvl", PartView_Chorus08ComboBox.SelectedIndex, 7);
        }


        private void PartView_Chorus09ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[8].LevelCh_ChoSendLvl = (byte)PartView_Chorus09ComboBox.SelectedIndex;
            SendMIDIData("PartPara_ChoSendLvl", PartView_Chorus09ComboBox.SelectedIndex, 8);
        }


        private void PartView_Chorus10ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[9].LevelCh_ChoSendLvl = (byte)PartView_Chorus10ComboBox.SelectedIndex;
            SendMIDIData("PartPara_ChoSendLvl", PartView_Chorus10ComboBox.SelectedIndex, 9);
        }


        private void PartView_Chorus11ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Box 11 writes slot 10. The send is made on every selection change, even if the level
            // set is the same as the one already on the device.
            Sav_PartPara[10].LevelCh_ChoSendLvl = (byte)PartView_Chorus11ComboBox.SelectedIndex;
            SendMIDIData("PartPara_ChoSendLvl", PartView_Chorus11ComboBox.SelectedIndex, 10);
        }


        private void PartView_Chorus12ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[11].LevelCh_ChoSendLvl = (byte)PartView_Chorus12ComboBox.SelectedIndex;
            SendMIDIData("PartPara_ChoSendLvl", PartView_Chorus12ComboBox.SelectedIndex, 11);
        }


        private void PartView_Chorus13ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[12].LevelCh_ChoSendLvl = (byte)PartView_Chorus13ComboBox.SelectedIndex;
            SendMIDIData("PartPara_ChoSendLvl", PartView_Chorus13ComboBox.SelectedIndex, 12);
        }


        private void PartView_Chorus14ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[13].LevelCh_ChoSendLvl = (byte)PartView_Chorus14ComboBox.SelectedIndex;
            SendMIDIData("PartPara_ChoSendLvl", PartView_Chorus14ComboBox.SelectedIndex, 13);
        }


        private void PartView_Chorus15ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[14].LevelCh_ChoSendLvl = (byte)PartView_Chorus15ComboBox.SelectedIndex;
            SendMIDIData("PartPara_ChoSendLvl", PartView_Chorus15ComboBox.SelectedIndex, 14);
        }


        private void PartView_Chorus16ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Box 16 writes slot 15. Together with the EX box, the chorus handlers cover all 17
            // slots, 0 to 16.
            Sav_PartPara[15].LevelCh_ChoSendLvl = (byte)PartView_Chorus16ComboBox.SelectedIndex;
            SendMIDIData("PartPara_ChoSendLvl", PartView_Chorus16ComboBox.SelectedIndex, 15);
        }


        private void PartView_ChorusEXComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The EX box uses slot 16, one past the sixteen numbered parts. Sav_PartPara must have
            // at least 17 entries, or this line throws IndexOutOfRangeException.
            Sav_PartPara[16].LevelCh_ChoSendLvl = (byte)PartView_ChorusEXComboBox.SelectedIndex;
            // The value 16 goes through the same third argument used for parts 0 to 15. This
            // handler does nothing else to mark it as the EX entry.
            SendMIDIData("PartPara_ChoSendLvl", PartView_ChorusEXComboBox.SelectedIndex, 16);
        }


        private void PartView_Reverb01ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            // The reverb boxes get the same hover-focus behavior as the chorus boxes. Moving the
            // pointer along the row shifts keyboard focus from box to box.
            PartView_Reverb01ComboBox.Focus();
        }


        private void PartView_Reverb02ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PartView_Reverb02ComboBox.Focus();
        }


        private void PartView_Reverb03ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PartView_Reverb03ComboBox.Focus();
        }


        private void PartView_Reverb04ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PartView_Reverb04ComboBox.Focus();
        }


        private void PartView_Reverb05ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PartView_Reverb05ComboBox.Focus();
        }


        private void PartView_Reverb06ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PartView_Reverb06ComboBox.Focus();
        }


        private void PartView_Reverb07ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PartView_Reverb07ComboBox.Focus();
        }


        private void PartView_Reverb08ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PartView_Reverb08ComboBox.Focus();
        }


        private void PartView_Reverb09ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PartView_Reverb09ComboBox.Focus();
        }


        private void PartView_Reverb10ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PartView_Reverb10ComboBox.Focus();
        }


        private void PartView_Reverb11ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PartView_Reverb11ComboBox.Focus();
        }


        private void PartView_Reverb12ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PartView_Reverb12ComboBox.Focus();
        }


        private void PartView_Reverb13ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PartView_Reverb13ComboBox.Focus();
        }


        private void PartView_Reverb14ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PartView_Reverb14ComboBox.Focus();
        }


        private void PartView_Reverb15ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PartView_Reverb15ComboBox.Focus();
        }


        private void PartView_Reverb16ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PartView_Reverb16ComboBox.Focus();
        }


        private void PartView_ReverbEXComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            // The EX reverb box is focused like the numbered boxes. Its selection handler writes
            // slot 16.
            PartView_ReverbEXComboBox.Focus();
        }


        private void PartView_Reverb01ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Reverb send stores into LevelCh_RevSendLvl under the key "PartPara_RevSendLvl".
            // Apart from the field and the key, each reverb handler matches the chorus handler for
            // the same box.
            Sav_PartPara[0].LevelCh_RevSendLvl = (byte)PartView_Reverb01ComboBox.SelectedIndex;
            SendMIDIData("PartPara_RevSendLvl", PartView_Reverb01ComboBox.SelectedIndex, 0);
        }


        private void PartView_Reverb02ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[1].LevelCh_RevSendLvl = (byte)PartView_Reverb02ComboBox.SelectedIndex;
            SendMIDIData("PartPara_RevSendLvl", PartView_Reverb02ComboBox.SelectedIndex, 1);
        }


        private void PartView_Reverb03ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Example: box 03 set to its sixth item writes 5 to Sav_PartPara[2].LevelCh_RevSendLvl
            // and sends ("PartPara_RevSendLvl", 5, 2).
            Sav_PartPara[2].LevelCh_RevSendLvl = (byte)PartView_Reverb03ComboBox.SelectedIndex;
            SendMIDIData("PartPara_RevSendLvl", PartView_Reverb03ComboBox.SelectedIndex, 2);
        }


        private void PartView_Reverb04ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[3].LevelCh_RevSendLvl = (byte)PartView_Reverb04ComboBox.SelectedIndex;
            SendMIDIData("PartPara_RevSendLvl", PartView_Reverb04ComboBox.SelectedIndex, 3);
        }


        private void PartView_Reverb05ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[4].LevelCh_RevSendLvl = (byte)PartView_Reverb05ComboBox.SelectedIndex;
            SendMIDIData("PartPara_RevSendLvl", PartView_Reverb05ComboBox.SelectedIndex, 4);
        }


        private void PartView_Reverb06ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[5].LevelCh_RevSendLvl = (byte)PartView_Reverb06ComboBox.SelectedIndex;
            SendMIDIData("PartPara_RevSendLvl", PartView_Reverb06ComboBox.SelectedIndex, 5);
        }


        private void PartView_Reverb07ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[6].LevelCh_RevSendLvl = (byte)PartView_Reverb07ComboBox.SelectedIndex;
            SendMIDIData("PartPara_RevSendLvl", PartView_Reverb07ComboBox.SelectedIndex, 6);
        }


        private void PartView_Reverb08ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[7].LevelCh_RevSendLvl = (byte)PartView_Reverb08ComboBox.SelectedIndex;
            SendMIDIData("PartPara_RevSendLvl", PartView_Reverb08ComboBox.SelectedIndex, 7);
        }


        private void PartView_Reverb09ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Box 09 writes slot 8. The cast and the send read SelectedIndex separately, but both
            // reads happen on the UI thread inside one event, so they see the same value.
            Sav_PartPara[8].LevelCh_RevSendLvl = (byte)PartView_Reverb09ComboBox.SelectedIndex;
            SendMIDIData("PartPara_RevSendLvl", PartView_Reverb09ComboBox.SelectedIndex, 8);
        }


        private void PartView_Reverb10ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[9].LevelCh_RevSendLvl = (byte)PartView_Reverb10ComboBox.SelectedIndex;
            SendMIDIData("PartPara_RevSendLvl", PartView_Reverb10ComboBox.SelectedIndex, 9);
        }


        private void PartView_Reverb11ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[10].LevelCh_RevSendLvl = (byte)PartView_Reverb11ComboBox.SelectedIndex;
            SendMIDIData("PartPara_RevSendLvl", PartView_Reverb11ComboBox.SelectedIndex, 10);
        }


        private void PartView_Reverb12ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[11].LevelCh_RevSendLvl = (byte)PartView_Reverb12ComboBox.SelectedIndex;
            SendMIDIData("PartPara_RevSendLvl", PartView_Reverb12ComboBox.SelectedIndex, 11);
        }


        private void PartView_Reverb13ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[12].LevelCh_RevSendLvl = (byte)PartView_Reverb13ComboBox.SelectedIndex;
            SendMIDIData("PartPara_RevSendLvl", PartView_Reverb13ComboBox.SelectedIndex, 12);
        }


        private void PartView_Reverb14ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Box 14 writes slot 13 and passes 13 as the part index, following the N-1 rule.
            Sav_PartPara[13].LevelCh_RevSendLvl = (byte)PartView_Reverb14ComboBox.SelectedIndex;
            SendMIDIData("PartPara_RevSendLvl", PartView_Reverb14ComboBox.SelectedIndex, 13);
        }


        private void PartView_Reverb15ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[14].LevelCh_RevSendLvl = (byte)PartView_Reverb15ComboBox.SelectedIndex;
            SendMIDIData("PartPara_RevSendLvl", PartView_Reverb15ComboBox.SelectedIndex, 14);
        }


        private void PartView_Reverb16ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[15].LevelCh_RevSendLvl = (byte)PartView_Reverb16ComboBox.SelectedIndex;
            SendMIDIData("PartPara_RevSendLvl", PartView_Reverb16ComboBox.SelectedIndex, 15);
        }


        private void PartView_ReverbEXComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // This is slot 16 again, matching the chorus EX box, so the two EX boxes update the
            // same Sav_PartPara entry in different fields.
            Sav_PartPara[16].LevelCh_RevSendLvl = (byte)PartView_ReverbEXComboBox.SelectedIndex;
            SendMIDIData("PartPara_RevSendLvl", PartView_ReverbEXComboBox.SelectedIndex, 16);
        }


        private void PartView_Output01ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            // The output boxes get the same hover focus as the send boxes. Focus moves on entry
            // only, and nothing here handles the pointer leaving.
            PartView_Output01ComboBox.Focus();
        }


        private void PartView_Output02ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PartView_Output02ComboBox.Focus();
        }


        private void PartView_Output03ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PartView_Output03ComboBox.Focus();
        }


        private void PartView_Output04ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PartView_Output04ComboBox.Focus();
        }


        private void PartView_Output05ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PartView_Output05ComboBox.Focus();
        }


        private void PartView_Output06ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PartView_Output06ComboBox.Focus();
        }


        private void PartView_Output07ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PartView_Output07ComboBox.Focus();
        }


        private void PartView_Output08ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PartView_Output08ComboBox.Focus();
        }


        private void PartView_Output09ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PartView_Output09ComboBox.Focus();
        }


        private void PartView_Output10ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PartView_Output10ComboBox.Focus();
        }


        private void PartView_Output11ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PartView_Output11ComboBox.Focus();
        }


        private void PartView_Output12ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PartView_Output12ComboBox.Focus();
        }


        private void PartView_Output13ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PartView_Output13ComboBox.Focus();
        }


        private void PartView_Output14ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PartView_Output14ComboBox.Focus();
        }


        private void PartView_Output15ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PartView_Output15ComboBox.Focus();
        }


        private void PartView_Output16ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PartView_Output16ComboBox.Focus();
        }


        private void PartView_Output01ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Output assignment passes the key "PartPara_OutAssign", which is spelled differently
            // from the field LevelCh_OutputAssign. The key is a literal, not built from the field
            // name, so renaming one leaves the other unchanged.
            Sav_PartPara[0].LevelCh_OutputAssign = (byte)PartView_Output01ComboBox.SelectedIndex;
            // Example: box 01 set to item index 2 stores 2 in Sav_PartPara[0].LevelCh_OutputAssign
            // and sends ("PartPara_OutAssign", 2, 0).
            SendMIDIData("PartPara_OutAssign", PartView_Output01ComboBox.SelectedIndex, 0);
        }


        private void PartView_Output02ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[1].LevelCh_OutputAssign = (byte)PartView_Output02ComboBox.SelectedIndex;
            SendMIDIData("PartPara_OutAssign", PartView_Output02ComboBox.SelectedIndex, 1);
        }


        private void PartView_Output03ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Box 03 writes slot 2. The stored byte is the item's position, so reordering the
            // box's items changes which assignment each stored number means.
            Sav_PartPara[2].LevelCh_OutputAssign = (byte)PartView_Output03ComboBox.SelectedIndex;
            SendMIDIData("PartPara_OutAssign", PartView_Output03ComboBox.SelectedIndex, 2);
        }


        private void PartView_Output04ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[3].LevelCh_OutputAssign = (byte)PartView_Output04ComboBox.SelectedIndex;
            SendMIDIData("PartPara_OutAssign", PartView_Output04ComboBox.SelectedIndex, 3);
        }


        private void PartView_Output05ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[4].LevelCh_OutputAssign = (byte)PartView_Output05ComboBox.SelectedIndex;
            SendMIDIData("PartPara_OutAssign", PartView_Output05ComboBox.SelectedIndex, 4);
        }


        private void PartView_Output06ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[5].LevelCh_OutputAssign = (byte)PartView_Output06ComboBox.SelectedIndex;
            SendMIDIData("PartPara_OutAssign", PartView_Output06ComboBox.SelectedIndex, 5);
        }


        private void PartView_Output07ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[6].LevelCh_OutputAssign = (byte)PartView_Output07ComboBox.SelectedIndex;
            SendMIDIData("PartPara_OutAssign", PartView_Output07ComboBox.SelectedIndex, 6);
        }


        private void PartView_Output08ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Box 08 writes slot 7, which is shared with pan box 08 and with chorus and reverb
            // boxes 08.
            Sav_PartPara[7].LevelCh_OutputAssign = (byte)PartView_Output08ComboBox.SelectedIndex;
            SendMIDIData("PartPara_OutAssign", PartView_Output08ComboBox.SelectedIndex, 7);
        }


        private void PartView_Output09ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[8].LevelCh_OutputAssign = (byte)PartView_Output09ComboBox.SelectedIndex;
            SendMIDIData("PartPara_OutAssign", PartView_Output09ComboBox.SelectedIndex, 8);
        }


        private void PartView_Output10ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[9].LevelCh_OutputAssign = (byte)PartView_Output10ComboBox.SelectedIndex;
            SendMIDIData("PartPara_OutAssign", PartView_Output10ComboBox.SelectedIndex, 9);
        }


        private void PartView_Output11ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[10].LevelCh_OutputAssign = (byte)PartView_Output11ComboBox.SelectedIndex;
            SendMIDIData("PartPara_OutAssign", PartView_Output11ComboBox.SelectedIndex, 10);
        }


        private void PartView_Output12ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[11].LevelCh_OutputAssign = (byte)PartView_Output12ComboBox.SelectedIndex;
            // Box 12 writes slot 11 and passes 11 as the part index, keeping the N-1 mapping used
            // throughout.
            SendMIDIData("PartPara_OutAssign", PartView_Output12ComboBox.SelectedIndex, 11);
        }
        #endregion
        // **************************************************
    }
}
