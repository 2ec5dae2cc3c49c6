/*
 * Event handlers for the part view's per-part combo boxes, covering low, mid and high EQ gain and
 * key fade lower. Each control name carries a two-digit part number starting at 01, which maps to
 * a zero-based index into Sav_PartPara, so box 09 is index 8. A selection handler copies the box's
 * SelectedIndex into the matching Sav_PartPara field and then passes the same index to
 * SendMIDIData, along with a parameter key string and the part index. Mouse-enter handlers only
 * move keyboard focus to the box under the pointer. Key fade lower handlers also redraw the part's
 * key range picture from its four stored keyboard values, after storing and before sending.
 */
using System.IO.Compression;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media.Effects;

namespace Integra_7Editor
{
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Low EQ box 09 maps to part index 8, one less than the number in its name. Every
        /// selection handler in this file keeps that offset, so a box that is renamed or rewired in
        /// XAML must keep the same pairing.
        /// </summary>
        private void PartView_EQLow09ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The stored gain is the list position itself, with no offset or lookup table. The
            // order of the box's items therefore decides the value, and inserting or reordering
            // items shifts every value that is saved and sent.
            Sav_PartPara[8].EQ_LowGain = (byte)PartView_EQLow09ComboBox.SelectedIndex;
            // The string key picks which parameter SendMIDIData handles, the middle argument is
            // the value as an int, and the last is the zero-based part. SendMIDIData gets the int
            // SelectedIndex, not the byte just stored.
            SendMIDIData("PartPara_EQLowGain", PartView_EQLow09ComboBox.SelectedIndex, 8);
        }

        /// <summary>
        /// Part index 9, with the same two steps as the box 09 handler: save into Sav_PartPara,
        /// then send.
        /// </summary>
        private void PartView_EQLow10ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // When nothing is selected, SelectedIndex is -1. Under C#'s default unchecked
            // arithmetic the byte cast stores 255, while SendMIDIData still receives -1.
            Sav_PartPara[9].EQ_LowGain = (byte)PartView_EQLow10ComboBox.SelectedIndex;
            SendMIDIData("PartPara_EQLowGain", PartView_EQLow10ComboBox.SelectedIndex, 9);
        }

        /// <summary>
        /// Part index 10. Only the array index and the literal part argument differ between these
        /// handlers, and the two must be changed together.
        /// </summary>
        private void PartView_EQLow11ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[10].EQ_LowGain = (byte)PartView_EQLow11ComboBox.SelectedIndex;
            SendMIDIData("PartPara_EQLowGain", PartView_EQLow11ComboBox.SelectedIndex, 10);
        }

        /// <summary>
        /// Part index 11. The array index on the first line and the last SendMIDIData argument are
        /// separate literals that have to agree, otherwise the saved value and the sent value would
        /// refer to different parts.
        /// </summary>
        private void PartView_EQLow12ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[11].EQ_LowGain = (byte)PartView_EQLow12ComboBox.SelectedIndex;
            SendMIDIData("PartPara_EQLowGain", PartView_EQLow12ComboBox.SelectedIndex, 11);
        }

        /// <summary>
        /// Part index 12, stored in EQ_LowGain and sent under the low gain key.
        /// </summary>
        private void PartView_EQLow13ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[12].EQ_LowGain = (byte)PartView_EQLow13ComboBox.SelectedIndex;
            SendMIDIData("PartPara_EQLowGain", PartView_EQLow13ComboBox.SelectedIndex, 12);
        }

        /// <summary>
        /// SelectionChanged is raised for any change of selection, whether from the user or from
        /// code setting SelectedIndex. Filling these boxes from code therefore also writes
        /// Sav_PartPara and calls SendMIDIData.
        /// </summary>
        private void PartView_EQLow14ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[13].EQ_LowGain = (byte)PartView_EQLow14ComboBox.SelectedIndex;
            SendMIDIData("PartPara_EQLowGain", PartView_EQLow14ComboBox.SelectedIndex, 13);
        }

        /// <summary>
        /// Part index 14, the second-to-last low EQ box.
        /// </summary>
        private void PartView_EQLow15ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[14].EQ_LowGain = (byte)PartView_EQLow15ComboBox.SelectedIndex;
            SendMIDIData("PartPara_EQLowGain", PartView_EQLow15ComboBox.SelectedIndex, 14);
        }

        /// <summary>
        /// Low EQ box 16 maps to index 15, the highest part index used in this file.
        /// </summary>
        private void PartView_EQLow16ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[15].EQ_LowGain = (byte)PartView_EQLow16ComboBox.SelectedIndex;
            SendMIDIData("PartPara_EQLowGain", PartView_EQLow16ComboBox.SelectedIndex, 15);
        }
        /// <summary>
        /// Focusing the mid EQ box on hover lets keyboard input such as the arrow keys change its
        /// selection without a click first. Any change made that way goes through the matching
        /// SelectionChanged handler below and is stored and sent.
        /// </summary>
        private void PartView_EQMid01ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PartView_EQMid01ComboBox.Focus();
        }

        /// <summary>
        /// Hover changes no parameter state, only which control has keyboard focus.
        /// </summary>
        private void PartView_EQMid02ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PartView_EQMid02ComboBox.Focus();
        }

        private void PartView_EQMid03ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PartView_EQMid03ComboBox.Focus();
        }

        private void PartView_EQMid04ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PartView_EQMid04ComboBox.Focus();
        }

        private void PartView_EQMid05ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PartView_EQMid05ComboBox.Focus();
        }

        private void PartView_EQMid06ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PartView_EQMid06ComboBox.Focus();
        }

        private void PartView_EQMid07ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PartView_EQMid07ComboBox.Focus();
        }

        private void PartView_EQMid08ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PartView_EQMid08ComboBox.Focus();
        }

        /// <summary>
        /// In WPF, Focus() returns false and leaves focus unchanged when the control cannot take
        /// focus, for example when it is disabled. The result is ignored here, so hovering over
        /// such a box does nothing.
        /// </summary>
        private void PartView_EQMid09ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PartView_EQMid09ComboBox.Focus();
        }

        private void PartView_EQMid10ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PartView_EQMid10ComboBox.Focus();
        }

        private void PartView_EQMid11ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PartView_EQMid11ComboBox.Focus();
        }

        private void PartView_EQMid12ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PartView_EQMid12ComboBox.Focus();
        }

        private void PartView_EQMid13ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PartView_EQMid13ComboBox.Focus();
        }

        private void PartView_EQMid14ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PartView_EQMid14ComboBox.Focus();
        }

        private void PartView_EQMid15ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PartView_EQMid15ComboBox.Focus();
        }

        /// <summary>
        /// Last mid EQ hover handler; each one focuses only its own box, named directly rather than
        /// taken from sender.
        /// </summary>
        private void PartView_EQMid16ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PartView_EQMid16ComboBox.Focus();
        }

        /// <summary>
        /// Mid gain for part index 0. It follows the same store-then-send order as the low gain
        /// handlers, but writes EQ_MidGain and uses the "PartPara_EQMidGain" key.
        /// </summary>
        private void PartView_EQMid01ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Example: choosing the fifth item gives SelectedIndex 4, so EQ_MidGain becomes 4 and
            // SendMIDIData receives 4 for part 0.
            Sav_PartPara[0].EQ_MidGain = (byte)PartView_EQMid01ComboBox.SelectedIndex;
            SendMIDIData("PartPara_EQMidGain", PartView_EQMid01ComboBox.SelectedIndex, 0);
        }

        /// <summary>
        /// Part index 1; box 02 of the mid row.
        /// </summary>
        private void PartView_EQMid02ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[1].EQ_MidGain = (byte)PartView_EQMid02ComboBox.SelectedIndex;
            SendMIDIData("PartPara_EQMidGain", PartView_EQMid02ComboBox.SelectedIndex, 1);
        }

        private void PartView_EQMid03ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[2].EQ_MidGain = (byte)PartView_EQMid03ComboBox.SelectedIndex;
            SendMIDIData("PartPara_EQMidGain", PartView_EQMid03ComboBox.SelectedIndex, 2);
        }

        private void PartView_EQMid04ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[3].EQ_MidGain = (byte)PartView_EQMid04ComboBox.SelectedIndex;
            SendMIDIData("PartPara_EQMidGain", PartView_EQMid04ComboBox.SelectedIndex, 3);
        }

        /// <summary>
        /// Part index 4; the mid box numbered 05.
        /// </summary>
        private void PartView_EQMid05ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[4].EQ_MidGain = (byte)PartView_EQMid05ComboBox.SelectedIndex;
            SendMIDIData("PartPara_EQMidGain", PartView_EQMid05ComboBox.SelectedIndex, 4);
        }

        private void PartView_EQMid06ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[5].EQ_MidGain = (byte)PartView_EQMid06ComboBox.SelectedIndex;
            SendMIDIData("PartPara_EQMidGain", PartView_EQMid06ComboBox.SelectedIndex, 5);
        }

        private void PartView_EQMid07ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[6].EQ_MidGain = (byte)PartView_EQMid07ComboBox.SelectedIndex;
            SendMIDIData("PartPara_EQMidGain", PartView_EQMid07ComboBox.SelectedIndex, 6);
        }

        private void PartView_EQMid08ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[7].EQ_MidGain = (byte)PartView_EQMid08ComboBox.SelectedIndex;
            SendMIDIData("PartPara_EQMidGain", PartView_EQMid08ComboBox.SelectedIndex, 7);
        }

        /// <summary>
        /// Mid box 09 writes Sav_PartPara[8], matching low box 09 in the row above, so all three EQ
        /// rows line up by part.
        /// </summary>
        private void PartView_EQMid09ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[8].EQ_MidGain = (byte)PartView_EQMid09ComboBox.SelectedIndex;
            SendMIDIData("PartPara_EQMidGain", PartView_EQMid09ComboBox.SelectedIndex, 8);
        }

        private void PartView_EQMid10ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[9].EQ_MidGain = (byte)PartView_EQMid10ComboBox.SelectedIndex;
            SendMIDIData("PartPara_EQMidGain", PartView_EQMid10ComboBox.SelectedIndex, 9);
        }

        private void PartView_EQMid11ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[10].EQ_MidGain = (byte)PartView_EQMid11ComboBox.SelectedIndex;
            SendMIDIData("PartPara_EQMidGain", PartView_EQMid11ComboBox.SelectedIndex, 10);
        }

        private void PartView_EQMid12ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[11].EQ_MidGain = (byte)PartView_EQMid12ComboBox.SelectedIndex;
            SendMIDIData("PartPara_EQMidGain", PartView_EQMid12ComboBox.SelectedIndex, 11);
        }

        /// <summary>
        /// Part index 12; the mid row follows the same offset of one as the low row.
        /// </summary>
        private void PartView_EQMid13ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[12].EQ_MidGain = (byte)PartView_EQMid13ComboBox.SelectedIndex;
            SendMIDIData("PartPara_EQMidGain", PartView_EQMid13ComboBox.SelectedIndex, 12);
        }

        private void PartView_EQMid14ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[13].EQ_MidGain = (byte)PartView_EQMid14ComboBox.SelectedIndex;
            SendMIDIData("PartPara_EQMidGain", PartView_EQMid14ComboBox.SelectedIndex, 13);
        }

        private void PartView_EQMid15ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[14].EQ_MidGain = (byte)PartView_EQMid15ComboBox.SelectedIndex;
            SendMIDIData("PartPara_EQMidGain", PartView_EQMid15ComboBox.SelectedIndex, 14);
        }

        /// <summary>
        /// Mid box 16 maps to part index 15, the last element these handlers touch.
        /// </summary>
        private void PartView_EQMid16ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[15].EQ_MidGain = (byte)PartView_EQMid16ComboBox.SelectedIndex;
            SendMIDIData("PartPara_EQMidGain", PartView_EQMid16ComboBox.SelectedIndex, 15);
        }
        /// <summary>
        /// Hover focus for the high EQ row, the same as the mid row. Keyboard selection changes
        /// then reach the high gain handlers below.
        /// </summary>
        private void PartView_EQHigh01ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PartView_EQHigh01ComboBox.Focus();
        }

        private void PartView_EQHigh02ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PartView_EQHigh02ComboBox.Focus();
        }

        private void PartView_EQHigh03ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PartView_EQHigh03ComboBox.Focus();
        }

        private void PartView_EQHigh04ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PartView_EQHigh04ComboBox.Focus();
        }

        private void PartView_EQHigh05ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PartView_EQHigh05ComboBox.Focus();
        }

        private void PartView_EQHigh06ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PartView_EQHigh06ComboBox.Focus();
        }

        private void PartView_EQHigh07ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PartView_EQHigh07ComboBox.Focus();
        }

        private void PartView_EQHigh08ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PartView_EQHigh08ComboBox.Focus();
        }

        /// <summary>
        /// High box 09; focus only, no value is read or written.
        /// </summary>
        private void PartView_EQHigh09ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PartView_EQHigh09ComboBox.Focus();
        }

        private void PartView_EQHigh10ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PartView_EQHigh10ComboBox.Focus();
        }

        private void PartView_EQHigh11ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PartView_EQHigh11ComboBox.Focus();
        }

        private void PartView_EQHigh12ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PartView_EQHigh12ComboBox.Focus();
        }

        private void PartView_EQHigh13ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PartView_EQHigh13ComboBox.Focus();
        }

        private void PartView_EQHigh14ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PartView_EQHigh14ComboBox.Focus();
        }

        private void PartView_EQHigh15ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PartView_EQHigh15ComboBox.Focus();
        }

        /// <summary>
        /// Last high EQ hover handler.
        /// </summary>
        private void PartView_EQHigh16ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PartView_EQHigh16ComboBox.Focus();
        }

        /// <summary>
        /// High gain for part index 0, written to EQ_HighGain and sent under "PartPara_EQHighGain".
        /// The value is the bare list position, as in the low and mid rows.
        /// </summary>
        private void PartView_EQHigh01ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // A selection of -1 from a cleared box would be stored as 255 by this cast, the same
            // as in the other EQ rows.
            Sav_PartPara[0].EQ_HighGain = (byte)PartView_EQHigh01ComboBox.SelectedIndex;
            SendMIDIData("PartPara_EQHighGain", PartView_EQHigh01ComboBox.SelectedIndex, 0);
        }

        private void PartView_EQHigh02ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[1].EQ_HighGain = (byte)PartView_EQHigh02ComboBox.SelectedIndex;
            SendMIDIData("PartPara_EQHighGain", PartView_EQHigh02ComboBox.SelectedIndex, 1);
        }

        private void PartView_EQHigh03ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[2].EQ_HighGain = (byte)PartView_EQHigh03ComboBox.SelectedIndex;
            SendMIDIData("PartPara_EQHighGain", PartView_EQHigh03ComboBox.SelectedIndex, 2);
        }

        private void PartView_EQHigh04ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[3].EQ_HighGain = (byte)PartView_EQHigh04ComboBox.SelectedIndex;
            SendMIDIData("PartPara_EQHighGain", PartView_EQHigh04ComboBox.SelectedIndex, 3);
        }

        /// <summary>
        /// Part index 4; the high box numbered 05.
        /// </summary>
        private void PartView_EQHigh05ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[4].EQ_HighGain = (byte)PartView_EQHigh05ComboBox.SelectedIndex;
            SendMIDIData("PartPara_EQHighGain", PartView_EQHigh05ComboBox.SelectedIndex, 4);
        }

        private void PartView_EQHigh06ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[5].EQ_HighGain = (byte)PartView_EQHigh06ComboBox.SelectedIndex;
            SendMIDIData("PartPara_EQHighGain", PartView_EQHigh06ComboBox.SelectedIndex, 5);
        }

        private void PartView_EQHigh07ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[6].EQ_HighGain = (byte)PartView_EQHigh07ComboBox.SelectedIndex;
            SendMIDIData("PartPara_EQHighGain", PartView_EQHigh07ComboBox.SelectedIndex, 6);
        }

        private void PartView_EQHigh08ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[7].EQ_HighGain = (byte)PartView_EQHigh08ComboBox.SelectedIndex;
            SendMIDIData("PartPara_EQHighGain", PartView_EQHigh08ComboBox.SelectedIndex, 7);
        }

        /// <summary>
        /// High box 09 maps to index 8, the same part as low box 09 and mid box 09.
        /// </summary>
        private void PartView_EQHigh09ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[8].EQ_HighGain = (byte)PartView_EQHigh09ComboBox.SelectedIndex;
            SendMIDIData("PartPara_EQHighGain", PartView_EQHigh09ComboBox.SelectedIndex, 8);
        }

        private void PartView_EQHigh10ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[9].EQ_HighGain = (byte)PartView_EQHigh10ComboBox.SelectedIndex;
            SendMIDIData("PartPara_EQHighGain", PartView_EQHigh10ComboBox.SelectedIndex, 9);
        }

        private void PartView_EQHigh11ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[10].EQ_HighGain = (byte)PartView_EQHigh11ComboBox.SelectedIndex;
            SendMIDIData("PartPara_EQHighGain", PartView_EQHigh11ComboBox.SelectedIndex, 10);
        }

        private void PartView_EQHigh12ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[11].EQ_HighGain = (byte)PartView_EQHigh12ComboBox.SelectedIndex;
            SendMIDIData("PartPara_EQHighGain", PartView_EQHigh12ComboBox.SelectedIndex, 11);
        }

        /// <summary>
        /// Part index 12.
        /// </summary>
        private void PartView_EQHigh13ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[12].EQ_HighGain = (byte)PartView_EQHigh13ComboBox.SelectedIndex;
            SendMIDIData("PartPara_EQHighGain", PartView_EQHigh13ComboBox.SelectedIndex, 12);
        }

        private void PartView_EQHigh14ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[13].EQ_HighGain = (byte)PartView_EQHigh14ComboBox.SelectedIndex;
            SendMIDIData("PartPara_EQHighGain", PartView_EQHigh14ComboBox.SelectedIndex, 13);
        }

        private void PartView_EQHigh15ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[14].EQ_HighGain = (byte)PartView_EQHigh15ComboBox.SelectedIndex;
            SendMIDIData("PartPara_EQHighGain", PartView_EQHigh15ComboBox.SelectedIndex, 14);
        }

        /// <summary>
        /// High box 16, part index 15. Its last SendMIDIData argument, 15, must stay equal to the
        /// Sav_PartPara index above it.
        /// </summary>
        private void PartView_EQHigh16ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[15].EQ_HighGain = (byte)PartView_EQHigh16ComboBox.SelectedIndex;
            SendMIDIData("PartPara_EQHighGain", PartView_EQHigh16ComboBox.SelectedIndex, 15);
        }
        /// <summary>
        /// Hover focus for the key fade lower row, so keyboard input reaches this box's selection
        /// handler without a click.
        /// </summary>
        private void PartView_KeyFadeLower01ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PartView_KeyFadeLower01ComboBox.Focus();
        }

        private void PartView_KeyFadeLower02ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PartView_KeyFadeLower02ComboBox.Focus();
        }

        private void PartView_KeyFadeLower03ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PartView_KeyFadeLower03ComboBox.Focus();
        }

        private void PartView_KeyFadeLower04ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PartView_KeyFadeLower04ComboBox.Focus();
        }

        private void PartView_KeyFadeLower05ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PartView_KeyFadeLower05ComboBox.Focus();
        }

        private void PartView_KeyFadeLower06ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PartView_KeyFadeLower06ComboBox.Focus();
        }

        private void PartView_KeyFadeLower07ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PartView_KeyFadeLower07ComboBox.Focus();
        }

        /// <summary>
        /// Key fade lower box 08; focus only.
        /// </summary>
        private void PartView_KeyFadeLower08ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PartView_KeyFadeLower08ComboBox.Focus();
        }

        private void PartView_KeyFadeLower09ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PartView_KeyFadeLower09ComboBox.Focus();
        }

        private void PartView_KeyFadeLower10ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PartView_KeyFadeLower10ComboBox.Focus();
        }

        private void PartView_KeyFadeLower11ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PartView_KeyFadeLower11ComboBox.Focus();
        }

        private void PartView_KeyFadeLower12ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PartView_KeyFadeLower12ComboBox.Focus();
        }

        private void PartView_KeyFadeLower13ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PartView_KeyFadeLower13ComboBox.Focus();
        }

        private void PartView_KeyFadeLower14ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PartView_KeyFadeLower14ComboBox.Focus();
        }

        private void PartView_KeyFadeLower15ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PartView_KeyFadeLower15ComboBox.Focus();
        }

        /// <summary>
        /// Last key fade lower hover handler.
        /// </summary>
        private void PartView_KeyFadeLower16ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PartView_KeyFadeLower16ComboBox.Focus();
        }

        /// <summary>
        /// Key fade lower for part index 0, in three steps: store the value, redraw the key range
        /// picture from the stored values, then send the value. The redraw sits between the two
        /// other steps because it reads the value the first step just stored.
        /// </summary>
        private void PartView_KeyFadeLower01ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Storing first matters because the next call reads Keyboard_KeyFadeLower back out of
            // Sav_PartPara. Done after the redraw, the picture would show the previous fade value.
            Sav_PartPara[0].Keyboard_KeyFadeLower = (byte)PartView_KeyFadeLower01ComboBox.SelectedIndex;
            // Arguments go in the order part index, fade lower, range lower, range upper, fade
            // upper. Only the fade lower value comes from this box; the other three are whatever
            // Sav_PartPara already holds for the part.
            KeyRangeImageRendering(0, Sav_PartPara[0].Keyboard_KeyFadeLower, Sav_PartPara[0].Keyboard_KeyRangeLower, Sav_PartPara[0].Keyboard_KeyRangeUpper, Sav_PartPara[0].Keyboard_KeyFadeUpper);
            // Sent under "PartPara_KeyFadeLower" with the same int index that was stored as a byte
            // two lines up.
            SendMIDIData("PartPara_KeyFadeLower", PartView_KeyFadeLower01ComboBox.SelectedIndex, 0);
        }

        /// <summary>
        /// Part index 1. Each keyboard argument is read from Sav_PartPara[1], so all four values
        /// passed to the redraw belong to the same part.
        /// </summary>
        private void PartView_KeyFadeLower02ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[1].Keyboard_KeyFadeLower = (byte)PartView_KeyFadeLower02ComboBox.SelectedIndex;
            KeyRangeImageRendering(1, Sav_PartPara[1].Keyboard_KeyFadeLower, Sav_PartPara[1].Keyboard_KeyRangeLower, Sav_PartPara[1].Keyboard_KeyRangeUpper, Sav_PartPara[1].Keyboard_KeyFadeUpper);
            SendMIDIData("PartPara_KeyFadeLower", PartView_KeyFadeLower02ComboBox.SelectedIndex, 1);
        }

        private void PartView_KeyFadeLower03ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[2].Keyboard_KeyFadeLower = (byte)PartView_KeyFadeLower03ComboBox.SelectedIndex;
            KeyRangeImageRendering(2, Sav_PartPara[2].Keyboard_KeyFadeLower, Sav_PartPara[2].Keyboard_KeyRangeLower, Sav_PartPara[2].Keyboard_KeyRangeUpper, Sav_PartPara[2].Keyboard_KeyFadeUpper);
            SendMIDIData("PartPara_KeyFadeLower", PartView_KeyFadeLower03ComboBox.SelectedIndex, 2);
        }

        /// <summary>
        /// Part index 3; the same store, redraw, send sequence.
        /// </summary>
        private void PartView_KeyFadeLower04ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[3].Keyboard_KeyFadeLower = (byte)PartView_KeyFadeLower04ComboBox.SelectedIndex;
            KeyRangeImageRendering(3, Sav_PartPara[3].Keyboard_KeyFadeLower, Sav_PartPara[3].Keyboard_KeyRangeLower, Sav_PartPara[3].Keyboard_KeyRangeUpper, Sav_PartPara[3].Keyboard_KeyFadeUpper);
            SendMIDIData("PartPara_KeyFadeLower", PartView_KeyFadeLower04ComboBox.SelectedIndex, 3);
        }

        private void PartView_KeyFadeLower05ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[4].Keyboard_KeyFadeLower = (byte)PartView_KeyFadeLower05ComboBox.SelectedIndex;
            KeyRangeImageRendering(4, Sav_PartPara[4].Keyboard_KeyFadeLower, Sav_PartPara[4].Keyboard_KeyRangeLower, Sav_PartPara[4].Keyboard_KeyRangeUpper, Sav_PartPara[4].Keyboard_KeyFadeUpper);
            SendMIDIData("PartPara_KeyFadeLower", PartView_KeyFadeLower05ComboBox.SelectedIndex, 4);
        }

        /// <summary>
        /// Part index 5. A new key fade lower handler has to change the index in all six places
        /// where it appears, not only in the first.
        /// </summary>
        private void PartView_KeyFadeLower06ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[5].Keyboard_KeyFadeLower = (byte)PartView_KeyFadeLower06ComboBox.SelectedIndex;
            KeyRangeImageRendering(5, Sav_PartPara[5].Keyboard_KeyFadeLower, Sav_PartPara[5].Keyboard_KeyRangeLower, Sav_PartPara[5].Keyboard_KeyRangeUpper, Sav_PartPara[5].Keyboard_KeyFadeUpper);
            SendMIDIData("PartPara_KeyFadeLower", PartView_KeyFadeLower06ComboBox.SelectedIndex, 5);
        }

        private void PartView_KeyFadeLower07ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[6].Keyboard_KeyFadeLower = (byte)PartView_KeyFadeLower07ComboBox.SelectedIndex;
            KeyRangeImageRendering(6, Sav_PartPara[6].Keyboard_KeyFadeLower, Sav_PartPara[6].Keyboard_KeyRangeLower, Sav_PartPara[6].Keyboard_KeyRangeUpper, Sav_PartPara[6].Keyboard_KeyFadeUpper);
            SendMIDIData("PartPara_KeyFadeLower", PartView_KeyFadeLower07ComboBox.SelectedIndex, 6);
        }

        private void PartView_KeyFadeLower08ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[7].Keyboard_KeyFadeLower = (byte)PartView_KeyFadeLower08ComboBox.SelectedIndex;
            KeyRangeImageRendering(7, Sav_PartPara[7].Keyboard_KeyFadeLower, Sav_PartPara[7].Keyboard_KeyRangeLower, Sav_PartPara[7].Keyboard_KeyRangeUpper, Sav_PartPara[7].Keyboard_KeyFadeUpper);
            SendMIDIData("PartPara_KeyFadeLower", PartView_KeyFadeLower08ComboBox.SelectedIndex, 7);
        }

        /// <summary>
        /// Key fade lower box 09 maps to index 8, the same part as EQ boxes 09.
        /// </summary>
        private void PartView_KeyFadeLower09ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[8].Keyboard_KeyFadeLower = (byte)PartView_KeyFadeLower09ComboBox.SelectedIndex;
            KeyRangeImageRendering(8, Sav_PartPara[8].Keyboard_KeyFadeLower, Sav_PartPara[8].Keyboard_KeyRangeLower, Sav_PartPara[8].Keyboard_KeyRangeUpper, Sav_PartPara[8].Keyboard_KeyFadeUpper);
            SendMIDIData("PartPara_KeyFadeLower", PartView_KeyFadeLower09ComboBox.SelectedIndex, 8);
        }

        /// <summary>
        /// Part index 9, the last key fade lower selection handler here.
        /// </summary>
        private void PartView_KeyFadeLower10ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[9].Keyboard_KeyFadeLower = (byte)PartView_KeyFadeLower10ComboBox.SelectedIndex;
            // Example: choosing the third item stores 2 in Keyboard_KeyFadeLower for part 9. The
            // redraw then receives 9, 2 and part 9's stored range lower, range upper and fade
            // upper values, in that order.
            KeyRangeImageRendering(9, Sav_PartPara[9].Keyboard_KeyFadeLower, Sav_PartPara[9].Keyboard_KeyRangeLower, Sav_PartPara[9].Keyboard_KeyRangeUpper, Sav_PartPara[9].Keyboard_KeyFadeUpper);
            // The same value, 2, is then passed to SendMIDIData for part 9.
            SendMIDIData("PartPara_KeyFadeLower", PartView_KeyFadeLower10ComboBox.SelectedIndex, 9);
        }
    }
}
