/*
 * Handles the part view's per-part pitch combo boxes (octave shift, coarse tune, fine tune and
 * bend range), plus hover handlers for the cutoff boxes. A selection change casts the box's
 * SelectedIndex to Byte and stores it in the matching Pitch_ field of Sav_PartPara. It then passes
 * a parameter-name string, the value and a zero-based part index to SendMIDIData. In every handler
 * here, box number N maps to Sav_PartPara[N - 1] and part argument N - 1, so box 09 updates
 * element 8 and sends part 8. The list position itself is the stored value, so reordering a box's
 * items changes what gets stored and sent. The MouseEnter handlers only move keyboard focus onto
 * the box under the pointer.
 */
using Microsoft.Win32;
using System;
using System.IO.Compression;
using System.Security.Cryptography;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace Integra_7Editor
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Octave box 09 drives array element 8 and part 8. The selected list position goes into
        /// Pitch_OctShift with no offset or lookup: item 0 stores 0 and item 3 stores 3.
        /// </summary>
        private void PartView_Octave09ComboBox_SelectionChanged(System.Object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Update memory bank and send SysEx.
            Sav_PartPara[8].Pitch_OctShift = (Byte)PartView_Octave09ComboBox.SelectedIndex;
            // The value is read back from Sav_PartPara rather than from the box, so the assignment
            // above must run first. Swapping the two lines would send the octave value that was
            // stored before this change.
            SendMIDIData("PartPara_OctShift", Sav_PartPara[8].Pitch_OctShift, 8);
        }
        /// <summary>
        /// Box 10 writes element 9 and sends part 9. The number in the control name is one higher
        /// than both the array subscript and the SendMIDIData part argument.
        /// </summary>
        private void PartView_Octave10ComboBox_SelectionChanged(System.Object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Update memory bank and send SysEx.
            Sav_PartPara[9].Pitch_OctShift = (Byte)PartView_Octave10ComboBox.SelectedIndex;
            // The third argument is the zero-based part index and matches the Sav_PartPara
            // subscript on the line above. Keep the two in step when copying this handler for
            // another part.
            SendMIDIData("PartPara_OctShift", Sav_PartPara[9].Pitch_OctShift, 9);
        }
        /// <summary>
        /// Box 11 maps to element 10. WPF raises SelectionChanged for a SelectedIndex set from code
        /// as well as by the user. Filling this box programmatically therefore also rewrites
        /// Sav_PartPara[10] and sends the value.
        /// </summary>
        private void PartView_Octave11ComboBox_SelectionChanged(System.Object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Update memory bank and send SysEx.
            Sav_PartPara[10].Pitch_OctShift = (Byte)PartView_Octave11ComboBox.SelectedIndex;
            // The parameter name is the same "PartPara_OctShift" string for all the octave boxes;
            // only the value and the part argument change from handler to handler.
            SendMIDIData("PartPara_OctShift", Sav_PartPara[10].Pitch_OctShift, 10);
        }
        /// <summary>
        /// Box 12 maps to element 11. With no selection, SelectedIndex is -1, and the Byte cast in
        /// the default unchecked context turns it into 255 before it is stored.
        /// </summary>
        private void PartView_Octave12ComboBox_SelectionChanged(System.Object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Update memory bank and send SysEx.
            Sav_PartPara[11].Pitch_OctShift = (Byte)PartView_Octave12ComboBox.SelectedIndex;
            SendMIDIData("PartPara_OctShift", Sav_PartPara[11].Pitch_OctShift, 11);
        }
        /// <summary>
        /// Box 13 stores into Sav_PartPara[12].Pitch_OctShift and sends part 12. A selection at
        /// list position 2 gives SendMIDIData("PartPara_OctShift", 2, 12).
        /// </summary>
        private void PartView_Octave13ComboBox_SelectionChanged(System.Object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Update memory bank and send SysEx.
            Sav_PartPara[12].Pitch_OctShift = (Byte)PartView_Octave13ComboBox.SelectedIndex;
            SendMIDIData("PartPara_OctShift", Sav_PartPara[12].Pitch_OctShift, 12);
        }
        /// <summary>
        /// Box 14 maps to element 13 and part 13, following the same store-then-send order as the
        /// handlers above.
        /// </summary>
        private void PartView_Octave14ComboBox_SelectionChanged(System.Object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Update memory bank and send SysEx.
            Sav_PartPara[13].Pitch_OctShift = (Byte)PartView_Octave14ComboBox.SelectedIndex;
            SendMIDIData("PartPara_OctShift", Sav_PartPara[13].Pitch_OctShift, 13);
        }
        /// <summary>
        /// Box 15 maps to element 14 and part 14. The sent value comes from the array, so it is the
        /// truncated Byte rather than the raw int index.
        /// </summary>
        private void PartView_Octave15ComboBox_SelectionChanged(System.Object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Update memory bank and send SysEx.
            Sav_PartPara[14].Pitch_OctShift = (Byte)PartView_Octave15ComboBox.SelectedIndex;
            SendMIDIData("PartPara_OctShift", Sav_PartPara[14].Pitch_OctShift, 14);
        }
        /// <summary>
        /// Box 16 maps to element 15 and part 15, the highest array index this file writes.
        /// </summary>
        private void PartView_Octave16ComboBox_SelectionChanged(System.Object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Update memory bank and send SysEx.
            Sav_PartPara[15].Pitch_OctShift = (Byte)PartView_Octave16ComboBox.SelectedIndex;
            SendMIDIData("PartPara_OctShift", Sav_PartPara[15].Pitch_OctShift, 15);
        }
        #region PartView_Coarse01ComboBox
        /// <summary>
        /// Hover handler for coarse box 01. Calling Focus() when the pointer enters gives this box
        /// keyboard focus without a click, so keyboard input goes to it and leaves whichever
        /// control held focus before.
        /// </summary>
        private void PartView_Coarse01ComboBox_MouseEnter(System.Object sender, System.Windows.Input.MouseEventArgs e)
        {
            PartView_Coarse01ComboBox.Focus();
        }
        /// <summary>
        /// These MouseEnter handlers change no stored data and send nothing. Only the
        /// SelectionChanged handlers further down write Sav_PartPara and call SendMIDIData.
        /// </summary>
        private void PartView_Coarse02ComboBox_MouseEnter(System.Object sender, System.Windows.Input.MouseEventArgs e)
        {
            PartView_Coarse02ComboBox.Focus();
        }

        /// <summary>
        /// Coarse box 03 takes focus on hover. If focus moves elsewhere, the hovered box still
        /// keeps its current selection.
        /// </summary>
        private void PartView_Coarse03ComboBox_MouseEnter(System.Object sender, System.Windows.Input.MouseEventArgs e)
        {
            PartView_Coarse03ComboBox.Focus();
        }

        private void PartView_Coarse04ComboBox_MouseEnter(System.Object sender, System.Windows.Input.MouseEventArgs e)
        {
            PartView_Coarse04ComboBox.Focus();
        }

        /// <summary>
        /// Focus for coarse box 05 on hover. The handler ignores its sender and names its box
        /// directly, so each box needs its own handler wired to it.
        /// </summary>
        private void PartView_Coarse05ComboBox_MouseEnter(System.Object sender, System.Windows.Input.MouseEventArgs e)
        {
            PartView_Coarse05ComboBox.Focus();
        }

        private void PartView_Coarse06ComboBox_MouseEnter(System.Object sender, System.Windows.Input.MouseEventArgs e)
        {
            PartView_Coarse06ComboBox.Focus();
        }

        /// <summary>
        /// Coarse box 07 hover focus. Because the box is named directly, wiring this handler to
        /// another box would focus box 07 instead of the hovered one.
        /// </summary>
        private void PartView_Coarse07ComboBox_MouseEnter(System.Object sender, System.Windows.Input.MouseEventArgs e)
        {
            PartView_Coarse07ComboBox.Focus();
        }

        private void PartView_Coarse08ComboBox_MouseEnter(System.Object sender, System.Windows.Input.MouseEventArgs e)
        {
            PartView_Coarse08ComboBox.Focus();
        }

        /// <summary>
        /// Focus for coarse box 09 on hover, the same as the boxes above.
        /// </summary>
        private void PartView_Coarse09ComboBox_MouseEnter(System.Object sender, System.Windows.Input.MouseEventArgs e)
        {
            PartView_Coarse09ComboBox.Focus();
        }

        private void PartView_Coarse10ComboBox_MouseEnter(System.Object sender, System.Windows.Input.MouseEventArgs e)
        {
            PartView_Coarse10ComboBox.Focus();
        }

        /// <summary>
        /// Focus for coarse box 11 on hover.
        /// </summary>
        private void PartView_Coarse11ComboBox_MouseEnter(System.Object sender, System.Windows.Input.MouseEventArgs e)
        {
            PartView_Coarse11ComboBox.Focus();
        }

        private void PartView_Coarse12ComboBox_MouseEnter(System.Object sender, System.Windows.Input.MouseEventArgs e)
        {
            PartView_Coarse12ComboBox.Focus();
        }

        /// <summary>
        /// Focus for coarse box 13 on hover.
        /// </summary>
        private void PartView_Coarse13ComboBox_MouseEnter(System.Object sender, System.Windows.Input.MouseEventArgs e)
        {
            PartView_Coarse13ComboBox.Focus();
        }

        private void PartView_Coarse14ComboBox_MouseEnter(System.Object sender, System.Windows.Input.MouseEventArgs e)
        {
            PartView_Coarse14ComboBox.Focus();
        }

        /// <summary>
        /// Focus for coarse box 15 on hover.
        /// </summary>
        private void PartView_Coarse15ComboBox_MouseEnter(System.Object sender, System.Windows.Input.MouseEventArgs e)
        {
            PartView_Coarse15ComboBox.Focus();
        }

        /// <summary>
        /// Focus for coarse box 16 on hover, the last of the coarse hover handlers.
        /// </summary>
        private void PartView_Coarse16ComboBox_MouseEnter(System.Object sender, System.Windows.Input.MouseEventArgs e)
        {
            PartView_Coarse16ComboBox.Focus();
        }
        /// <summary>
        /// Coarse box 01 maps to Sav_PartPara[0].Pitch_CoarseTune and part 0. Choosing the fifth
        /// item (index 4) stores 4 and sends ("PartPara_CoarseTune", 4, 0). The index is stored as
        /// is, so the box's item order defines the coarse values.
        /// </summary>
        private void PartView_Coarse01ComboBox_SelectionChanged(System.Object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Update memory bank and send SysEx.
            Sav_PartPara[0].Pitch_CoarseTune = (Byte)PartView_Coarse01ComboBox.SelectedIndex;
            // SendMIDIData reads from the array, so the stored byte and the sent value always
            // match. This relies on the assignment above running before this line.
            SendMIDIData("PartPara_CoarseTune", Sav_PartPara[0].Pitch_CoarseTune, 0);
        }
        /// <summary>
        /// Coarse box 02 maps to element 1 and part 1.
        /// </summary>
        private void PartView_Coarse02ComboBox_SelectionChanged(System.Object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Update memory bank and send SysEx.
            Sav_PartPara[1].Pitch_CoarseTune = (Byte)PartView_Coarse02ComboBox.SelectedIndex;
            SendMIDIData("PartPara_CoarseTune", Sav_PartPara[1].Pitch_CoarseTune, 1);
        }
        /// <summary>
        /// Coarse box 03 maps to element 2 and part 2.
        /// </summary>
        private void PartView_Coarse03ComboBox_SelectionChanged(System.Object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Update memory bank and send SysEx.
            Sav_PartPara[2].Pitch_CoarseTune = (Byte)PartView_Coarse03ComboBox.SelectedIndex;
            SendMIDIData("PartPara_CoarseTune", Sav_PartPara[2].Pitch_CoarseTune, 2);
        }
        /// <summary>
        /// Coarse box 04 maps to element 3 and part 3.
        /// </summary>
        private void PartView_Coarse04ComboBox_SelectionChanged(System.Object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Update memory bank and send SysEx.
            Sav_PartPara[3].Pitch_CoarseTune = (Byte)PartView_Coarse04ComboBox.SelectedIndex;
            SendMIDIData("PartPara_CoarseTune", Sav_PartPara[3].Pitch_CoarseTune, 3);
        }
        /// <summary>
        /// Coarse box 05: selecting index 3 sets Sav_PartPara[4].Pitch_CoarseTune to 3, then calls
        /// SendMIDIData("PartPara_CoarseTune", 3, 4).
        /// </summary>
        private void PartView_Coarse05ComboBox_SelectionChanged(System.Object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Update memory bank and send SysEx.
            Sav_PartPara[4].Pitch_CoarseTune = (Byte)PartView_Coarse05ComboBox.SelectedIndex;
            SendMIDIData("PartPara_CoarseTune", Sav_PartPara[4].Pitch_CoarseTune, 4);
        }
        /// <summary>
        /// Coarse box 06 maps to element 5 and part 5. A selection set from code while loading
        /// values also passes through here and is sent.
        /// </summary>
        private void PartView_Coarse06ComboBox_SelectionChanged(System.Object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Update memory bank and send SysEx.
            Sav_PartPara[5].Pitch_CoarseTune = (Byte)PartView_Coarse06ComboBox.SelectedIndex;
            SendMIDIData("PartPara_CoarseTune", Sav_PartPara[5].Pitch_CoarseTune, 5);
        }
        private void PartView_Coarse07ComboBox_SelectionChanged(System.Object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Update memory bank and send SysEx.
            Sav_PartPara[6].Pitch_CoarseTune = (Byte)PartView_Coarse07ComboBox.SelectedIndex;
            SendMIDIData("PartPara_CoarseTune", Sav_PartPara[6].Pitch_CoarseTune, 6);
        }
        /// <summary>
        /// Coarse box 08 maps to element 7 and part 7.
        /// </summary>
        private void PartView_Coarse08ComboBox_SelectionChanged(System.Object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Update memory bank and send SysEx.
            Sav_PartPara[7].Pitch_CoarseTune = (Byte)PartView_Coarse08ComboBox.SelectedIndex;
            SendMIDIData("PartPara_CoarseTune", Sav_PartPara[7].Pitch_CoarseTune, 7);
        }
        /// <summary>
        /// Coarse box 09 maps to element 8 and part 8. It writes the same array element that octave
        /// box 09 writes, but a different field.
        /// </summary>
        private void PartView_Coarse09ComboBox_SelectionChanged(System.Object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Update memory bank and send SysEx.
            Sav_PartPara[8].Pitch_CoarseTune = (Byte)PartView_Coarse09ComboBox.SelectedIndex;
            SendMIDIData("PartPara_CoarseTune", Sav_PartPara[8].Pitch_CoarseTune, 8);
        }
        private void PartView_Coarse10ComboBox_SelectionChanged(System.Object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Update memory bank and send SysEx.
            Sav_PartPara[9].Pitch_CoarseTune = (Byte)PartView_Coarse10ComboBox.SelectedIndex;
            SendMIDIData("PartPara_CoarseTune", Sav_PartPara[9].Pitch_CoarseTune, 9);
        }
        /// <summary>
        /// Coarse box 11 maps to element 10 and part 10.
        /// </summary>
        private void PartView_Coarse11ComboBox_SelectionChanged(System.Object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Update memory bank and send SysEx.
            Sav_PartPara[10].Pitch_CoarseTune = (Byte)PartView_Coarse11ComboBox.SelectedIndex;
            SendMIDIData("PartPara_CoarseTune", Sav_PartPara[10].Pitch_CoarseTune, 10);
        }
        private void PartView_Coarse12ComboBox_SelectionChanged(System.Object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Update memory bank and send SysEx.
            Sav_PartPara[11].Pitch_CoarseTune = (Byte)PartView_Coarse12ComboBox.SelectedIndex;
            SendMIDIData("PartPara_CoarseTune", Sav_PartPara[11].Pitch_CoarseTune, 11);
        }
        /// <summary>
        /// Coarse box 13 maps to element 12 and part 12.
        /// </summary>
        private void PartView_Coarse13ComboBox_SelectionChanged(System.Object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Update memory bank and send SysEx.
            Sav_PartPara[12].Pitch_CoarseTune = (Byte)PartView_Coarse13ComboBox.SelectedIndex;
            SendMIDIData("PartPara_CoarseTune", Sav_PartPara[12].Pitch_CoarseTune, 12);
        }
        private void PartView_Coarse14ComboBox_SelectionChanged(System.Object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Update memory bank and send SysEx.
            Sav_PartPara[13].Pitch_CoarseTune = (Byte)PartView_Coarse14ComboBox.SelectedIndex;
            SendMIDIData("PartPara_CoarseTune", Sav_PartPara[13].Pitch_CoarseTune, 13);
        }
        /// <summary>
        /// Coarse box 15 maps to element 14 and part 14.
        /// </summary>
        private void PartView_Coarse15ComboBox_SelectionChanged(System.Object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Update memory bank and send SysEx.
            Sav_PartPara[14].Pitch_CoarseTune = (Byte)PartView_Coarse15ComboBox.SelectedIndex;
            SendMIDIData("PartPara_CoarseTune", Sav_PartPara[14].Pitch_CoarseTune, 14);
        }
        /// <summary>
        /// Coarse box 16 maps to element 15 and part 15. Its -1 no-selection case is stored and
        /// sent as 255 after the Byte cast.
        /// </summary>
        private void PartView_Coarse16ComboBox_SelectionChanged(System.Object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Update memory bank and send SysEx.
            Sav_PartPara[15].Pitch_CoarseTune = (Byte)PartView_Coarse16ComboBox.SelectedIndex;
            SendMIDIData("PartPara_CoarseTune", Sav_PartPara[15].Pitch_CoarseTune, 15);
        }
        #endregion
        #region PartView_Fine01ComboBox
        /// <summary>
        /// Hover focus for fine box 01. This follows the coarse pattern: focus only, with no data
        /// change.
        /// </summary>
        private void PartView_Fine01ComboBox_MouseEnter(System.Object sender, System.Windows.Input.MouseEventArgs e)
        {
            PartView_Fine01ComboBox.Focus();
        }

        private void PartView_Fine02ComboBox_MouseEnter(System.Object sender, System.Windows.Input.MouseEventArgs e)
        {
            PartView_Fine02ComboBox.Focus();
        }

        private void PartView_Fine03ComboBox_MouseEnter(System.Object sender, System.Windows.Input.MouseEventArgs e)
        {
            PartView_Fine03ComboBox.Focus();
        }

        /// <summary>
        /// Focus for fine box 04 on hover.
        /// </summary>
        private void PartView_Fine04ComboBox_MouseEnter(System.Object sender, System.Windows.Input.MouseEventArgs e)
        {
            PartView_Fine04ComboBox.Focus();
        }

        private void PartView_Fine05ComboBox_MouseEnter(System.Object sender, System.Windows.Input.MouseEventArgs e)
        {
            PartView_Fine05ComboBox.Focus();
        }

        private void PartView_Fine06ComboBox_MouseEnter(System.Object sender, System.Windows.Input.MouseEventArgs e)
        {
            PartView_Fine06ComboBox.Focus();
        }

        /// <summary>
        /// Focus for fine box 07 on hover.
        /// </summary>
        private void PartView_Fine07ComboBox_MouseEnter(System.Object sender, System.Windows.Input.MouseEventArgs e)
        {
            PartView_Fine07ComboBox.Focus();
        }

        private void PartView_Fine08ComboBox_MouseEnter(System.Object sender, System.Windows.Input.MouseEventArgs e)
        {
            PartView_Fine08ComboBox.Focus();
        }

        private void PartView_Fine09ComboBox_MouseEnter(System.Object sender, System.Windows.Input.MouseEventArgs e)
        {
            PartView_Fine09ComboBox.Focus();
        }

        /// <summary>
        /// Focus for fine box 10 on hover.
        /// </summary>
        private void PartView_Fine10ComboBox_MouseEnter(System.Object sender, System.Windows.Input.MouseEventArgs e)
        {
            PartView_Fine10ComboBox.Focus();
        }

        private void PartView_Fine11ComboBox_MouseEnter(System.Object sender, System.Windows.Input.MouseEventArgs e)
        {
            PartView_Fine11ComboBox.Focus();
        }

        private void PartView_Fine12ComboBox_MouseEnter(System.Object sender, System.Windows.Input.MouseEventArgs e)
        {
            PartView_Fine12ComboBox.Focus();
        }

        /// <summary>
        /// Focus for fine box 13 on hover.
        /// </summary>
        private void PartView_Fine13ComboBox_MouseEnter(System.Object sender, System.Windows.Input.MouseEventArgs e)
        {
            PartView_Fine13ComboBox.Focus();
        }

        private void PartView_Fine14ComboBox_MouseEnter(System.Object sender, System.Windows.Input.MouseEventArgs e)
        {
            PartView_Fine14ComboBox.Focus();
        }

        private void PartView_Fine15ComboBox_MouseEnter(System.Object sender, System.Windows.Input.MouseEventArgs e)
        {
            PartView_Fine15ComboBox.Focus();
        }

        /// <summary>
        /// Focus for fine box 16 on hover.
        /// </summary>
        private void PartView_Fine16ComboBox_MouseEnter(System.Object sender, System.Windows.Input.MouseEventArgs e)
        {
            PartView_Fine16ComboBox.Focus();
        }
        /// <summary>
        /// Fine box 01 maps to Sav_PartPara[0].Pitch_FineTune and part 0. The raw list position is
        /// stored, so item 0 is value 0, and any centre or offset is carried entirely by the order
        /// of the box's items.
        /// </summary>
        private void PartView_Fine01ComboBox_SelectionChanged(System.Object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Update memory bank and send SysEx.
            Sav_PartPara[0].Pitch_FineTune = (Byte)PartView_Fine01ComboBox.SelectedIndex;
            // This sends the stored byte, under the parameter name "PartPara_FineTune".
            SendMIDIData("PartPara_FineTune", Sav_PartPara[0].Pitch_FineTune, 0);
        }
        private void PartView_Fine02ComboBox_SelectionChanged(System.Object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Update memory bank and send SysEx.
            Sav_PartPara[1].Pitch_FineTune = (Byte)PartView_Fine02ComboBox.SelectedIndex;
            SendMIDIData("PartPara_FineTune", Sav_PartPara[1].Pitch_FineTune, 1);
        }
        /// <summary>
        /// Fine box 03 maps to element 2 and part 2. Selecting index 10 sends ("PartPara_FineTune",
        /// 10, 2).
        /// </summary>
        private void PartView_Fine03ComboBox_SelectionChanged(System.Object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Update memory bank and send SysEx.
            Sav_PartPara[2].Pitch_FineTune = (Byte)PartView_Fine03ComboBox.SelectedIndex;
            SendMIDIData("PartPara_FineTune", Sav_PartPara[2].Pitch_FineTune, 2);
        }
        private void PartView_Fine04ComboBox_SelectionChanged(System.Object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Update memory bank and send SysEx.
            Sav_PartPara[3].Pitch_FineTune = (Byte)PartView_Fine04ComboBox.SelectedIndex;
            SendMIDIData("PartPara_FineTune", Sav_PartPara[3].Pitch_FineTune, 3);
        }
        /// <summary>
        /// Fine box 05 maps to element 4 and part 4.
        /// </summary>
        private void PartView_Fine05ComboBox_SelectionChanged(System.Object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Update memory bank and send SysEx.
            Sav_PartPara[4].Pitch_FineTune = (Byte)PartView_Fine05ComboBox.SelectedIndex;
            SendMIDIData("PartPara_FineTune", Sav_PartPara[4].Pitch_FineTune, 4);
        }
        private void PartView_Fine06ComboBox_SelectionChanged(System.Object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Update memory bank and send SysEx.
            Sav_PartPara[5].Pitch_FineTune = (Byte)PartView_Fine06ComboBox.SelectedIndex;
            SendMIDIData("PartPara_FineTune", Sav_PartPara[5].Pitch_FineTune, 5);
        }
        /// <summary>
        /// Fine box 07 maps to element 6 and part 6.
        /// </summary>
        private void PartView_Fine07ComboBox_SelectionChanged(System.Object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Update memory bank and send SysEx.
            Sav_PartPara[6].Pitch_FineTune = (Byte)PartView_Fine07ComboBox.SelectedIndex;
            SendMIDIData("PartPara_FineTune", Sav_PartPara[6].Pitch_FineTune, 6);
        }
        private void PartView_Fine08ComboBox_SelectionChanged(System.Object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Update memory bank and send SysEx.
            Sav_PartPara[7].Pitch_FineTune = (Byte)PartView_Fine08ComboBox.SelectedIndex;
            SendMIDIData("PartPara_FineTune", Sav_PartPara[7].Pitch_FineTune, 7);
        }
        /// <summary>
        /// Fine box 09 maps to element 8 and part 8.
        /// </summary>
        private void PartView_Fine09ComboBox_SelectionChanged(System.Object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Update memory bank and send SysEx.
            Sav_PartPara[8].Pitch_FineTune = (Byte)PartView_Fine09ComboBox.SelectedIndex;
            SendMIDIData("PartPara_FineTune", Sav_PartPara[8].Pitch_FineTune, 8);
        }
        private void PartView_Fine10ComboBox_SelectionChanged(System.Object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Update memory bank and send SysEx.
            Sav_PartPara[9].Pitch_FineTune = (Byte)PartView_Fine10ComboBox.SelectedIndex;
            SendMIDIData("PartPara_FineTune", Sav_PartPara[9].Pitch_FineTune, 9);
        }
        /// <summary>
        /// Fine box 11 maps to element 10 and part 10.
        /// </summary>
        private void PartView_Fine11ComboBox_SelectionChanged(System.Object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Update memory bank and send SysEx.
            Sav_PartPara[10].Pitch_FineTune = (Byte)PartView_Fine11ComboBox.SelectedIndex;
            SendMIDIData("PartPara_FineTune", Sav_PartPara[10].Pitch_FineTune, 10);
        }
        private void PartView_Fine12ComboBox_SelectionChanged(System.Object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Update memory bank and send SysEx.
            Sav_PartPara[11].Pitch_FineTune = (Byte)PartView_Fine12ComboBox.SelectedIndex;
            SendMIDIData("PartPara_FineTune", Sav_PartPara[11].Pitch_FineTune, 11);
        }
        /// <summary>
        /// Fine box 13 maps to element 12 and part 12.
        /// </summary>
        private void PartView_Fine13ComboBox_SelectionChanged(System.Object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Update memory bank and send SysEx.
            Sav_PartPara[12].Pitch_FineTune = (Byte)PartView_Fine13ComboBox.SelectedIndex;
            SendMIDIData("PartPara_FineTune", Sav_PartPara[12].Pitch_FineTune, 12);
        }
        private void PartView_Fine14ComboBox_SelectionChanged(System.Object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Update memory bank and send SysEx.
            Sav_PartPara[13].Pitch_FineTune = (Byte)PartView_Fine14ComboBox.SelectedIndex;
            SendMIDIData("PartPara_FineTune", Sav_PartPara[13].Pitch_FineTune, 13);
        }
        /// <summary>
        /// Fine box 15 maps to element 14 and part 14.
        /// </summary>
        private void PartView_Fine15ComboBox_SelectionChanged(System.Object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Update memory bank and send SysEx.
            Sav_PartPara[14].Pitch_FineTune = (Byte)PartView_Fine15ComboBox.SelectedIndex;
            SendMIDIData("PartPara_FineTune", Sav_PartPara[14].Pitch_FineTune, 14);
        }
        /// <summary>
        /// Fine box 16 maps to element 15 and part 15. The store must come before the send, because
        /// the send reads Pitch_FineTune back from the array.
        /// </summary>
        private void PartView_Fine16ComboBox_SelectionChanged(System.Object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Update memory bank and send SysEx.
            Sav_PartPara[15].Pitch_FineTune = (Byte)PartView_Fine16ComboBox.SelectedIndex;
            SendMIDIData("PartPara_FineTune", Sav_PartPara[15].Pitch_FineTune, 15);
        }
        #endregion
        #region PartView_BendRange01ComboBox
        /// <summary>
        /// Hover focus for bend-range box 01.
        /// </summary>
        private void PartView_BendRange01ComboBox_MouseEnter(System.Object sender, System.Windows.Input.MouseEventArgs e)
        {
            PartView_BendRange01ComboBox.Focus();
        }

        private void PartView_BendRange02ComboBox_MouseEnter(System.Object sender, System.Windows.Input.MouseEventArgs e)
        {
            PartView_BendRange02ComboBox.Focus();
        }

        private void PartView_BendRange03ComboBox_MouseEnter(System.Object sender, System.Windows.Input.MouseEventArgs e)
        {
            PartView_BendRange03ComboBox.Focus();
        }

        private void PartView_BendRange04ComboBox_MouseEnter(System.Object sender, System.Windows.Input.MouseEventArgs e)
        {
            PartView_BendRange04ComboBox.Focus();
        }

        /// <summary>
        /// Focus for bend-range box 05 on hover.
        /// </summary>
        private void PartView_BendRange05ComboBox_MouseEnter(System.Object sender, System.Windows.Input.MouseEventArgs e)
        {
            PartView_BendRange05ComboBox.Focus();
        }

        private void PartView_BendRange06ComboBox_MouseEnter(System.Object sender, System.Windows.Input.MouseEventArgs e)
        {
            PartView_BendRange06ComboBox.Focus();
        }

        private void PartView_BendRange07ComboBox_MouseEnter(System.Object sender, System.Windows.Input.MouseEventArgs e)
        {
            PartView_BendRange07ComboBox.Focus();
        }

        private void PartView_BendRange08ComboBox_MouseEnter(System.Object sender, System.Windows.Input.MouseEventArgs e)
        {
            PartView_BendRange08ComboBox.Focus();
        }

        /// <summary>
        /// Focus for bend-range box 09 on hover.
        /// </summary>
        private void PartView_BendRange09ComboBox_MouseEnter(System.Object sender, System.Windows.Input.MouseEventArgs e)
        {
            PartView_BendRange09ComboBox.Focus();
        }

        private void PartView_BendRange10ComboBox_MouseEnter(System.Object sender, System.Windows.Input.MouseEventArgs e)
        {
            PartView_BendRange10ComboBox.Focus();
        }

        private void PartView_BendRange11ComboBox_MouseEnter(System.Object sender, System.Windows.Input.MouseEventArgs e)
        {
            PartView_BendRange11ComboBox.Focus();
        }

        private void PartView_BendRange12ComboBox_MouseEnter(System.Object sender, System.Windows.Input.MouseEventArgs e)
        {
            PartView_BendRange12ComboBox.Focus();
        }

        /// <summary>
        /// Focus for bend-range box 13 on hover.
        /// </summary>
        private void PartView_BendRange13ComboBox_MouseEnter(System.Object sender, System.Windows.Input.MouseEventArgs e)
        {
            PartView_BendRange13ComboBox.Focus();
        }

        private void PartView_BendRange14ComboBox_MouseEnter(System.Object sender, System.Windows.Input.MouseEventArgs e)
        {
            PartView_BendRange14ComboBox.Focus();
        }

        private void PartView_BendRange15ComboBox_MouseEnter(System.Object sender, System.Windows.Input.MouseEventArgs e)
        {
            PartView_BendRange15ComboBox.Focus();
        }

        /// <summary>
        /// Focus for bend-range box 16 on hover.
        /// </summary>
        private void PartView_BendRange16ComboBox_MouseEnter(System.Object sender, System.Windows.Input.MouseEventArgs e)
        {
            PartView_BendRange16ComboBox.Focus();
        }
        /// <summary>
        /// Bend-range box 01 maps to element 0 and part 0. Unlike the other groups, this handler
        /// sends the box's int SelectedIndex rather than reading Pitch_BendRange back, so the send
        /// does not depend on the store running first. For index 0 to 255 the stored and sent
        /// values are equal. With no selection, 255 is stored while -1 is passed.
        /// </summary>
        private void PartView_BendRange01ComboBox_SelectionChanged(System.Object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Update memory bank and send SysEx.
            Sav_PartPara[0].Pitch_BendRange = (Byte)PartView_BendRange01ComboBox.SelectedIndex;
            // The value argument here is an int taken from the control, whereas the octave, coarse
            // and fine handlers pass the Byte field.
            SendMIDIData("PartPara_BendRange", PartView_BendRange01ComboBox.SelectedIndex, 0);
        }
        private void PartView_BendRange02ComboBox_SelectionChanged(System.Object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Update memory bank and send SysEx.
            Sav_PartPara[1].Pitch_BendRange = (Byte)PartView_BendRange02ComboBox.SelectedIndex;
            // Box 02 sends part 1. Selecting index 12 stores 12 in Sav_PartPara[1].Pitch_BendRange
            // and sends ("PartPara_BendRange", 12, 1).
            SendMIDIData("PartPara_BendRange", PartView_BendRange02ComboBox.SelectedIndex, 1);
        }
        private void PartView_BendRange03ComboBox_SelectionChanged(System.Object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Update memory bank and send SysEx.
            Sav_PartPara[2].Pitch_BendRange = (Byte)PartView_BendRange03ComboBox.SelectedIndex;
            SendMIDIData("PartPara_BendRange", PartView_BendRange03ComboBox.SelectedIndex, 2);
        }
        private void PartView_BendRange04ComboBox_SelectionChanged(System.Object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Update memory bank and send SysEx.
            Sav_PartPara[3].Pitch_BendRange = (Byte)PartView_BendRange04ComboBox.SelectedIndex;
            // Box 04 sends part 3, reading the value from the control.
            SendMIDIData("PartPara_BendRange", PartView_BendRange04ComboBox.SelectedIndex, 3);
        }
        private void PartView_BendRange05ComboBox_SelectionChanged(System.Object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Update memory bank and send SysEx.
            Sav_PartPara[4].Pitch_BendRange = (Byte)PartView_BendRange05ComboBox.SelectedIndex;
            SendMIDIData("PartPara_BendRange", PartView_BendRange05ComboBox.SelectedIndex, 4);
        }
        private void PartView_BendRange06ComboBox_SelectionChanged(System.Object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Update memory bank and send SysEx.
            Sav_PartPara[5].Pitch_BendRange = (Byte)PartView_BendRange06ComboBox.SelectedIndex;
            // Box 06 sends part 5, reading the value from the control.
            SendMIDIData("PartPara_BendRange", PartView_BendRange06ComboBox.SelectedIndex, 5);
        }
        private void PartView_BendRange07ComboBox_SelectionChanged(System.Object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Update memory bank and send SysEx.
            Sav_PartPara[6].Pitch_BendRange = (Byte)PartView_BendRange07ComboBox.SelectedIndex;
            SendMIDIData("PartPara_BendRange", PartView_BendRange07ComboBox.SelectedIndex, 6);
        }
        private void PartView_BendRange08ComboBox_SelectionChanged(System.Object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Update memory bank and send SysEx.
            Sav_PartPara[7].Pitch_BendRange = (Byte)PartView_BendRange08ComboBox.SelectedIndex;
            // Box 08 sends part 7, reading the value from the control.
            SendMIDIData("PartPara_BendRange", PartView_BendRange08ComboBox.SelectedIndex, 7);
        }
        private void PartView_BendRange09ComboBox_SelectionChanged(System.Object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Update memory bank and send SysEx.
            Sav_PartPara[8].Pitch_BendRange = (Byte)PartView_BendRange09ComboBox.SelectedIndex;
            SendMIDIData("PartPara_BendRange", PartView_BendRange09ComboBox.SelectedIndex, 8);
        }
        private void PartView_BendRange10ComboBox_SelectionChanged(System.Object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Update memory bank and send SysEx.
            Sav_PartPara[9].Pitch_BendRange = (Byte)PartView_BendRange10ComboBox.SelectedIndex;
            // Box 10 sends part 9, reading the value from the control.
            SendMIDIData("PartPara_BendRange", PartView_BendRange10ComboBox.SelectedIndex, 9);
        }
        private void PartView_BendRange11ComboBox_SelectionChanged(System.Object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Update memory bank and send SysEx.
            Sav_PartPara[10].Pitch_BendRange = (Byte)PartView_BendRange11ComboBox.SelectedIndex;
            SendMIDIData("PartPara_BendRange", PartView_BendRange11ComboBox.SelectedIndex, 10);
        }
        private void PartView_BendRange12ComboBox_SelectionChanged(System.Object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Update memory bank and send SysEx.
            Sav_PartPara[11].Pitch_BendRange = (Byte)PartView_BendRange12ComboBox.SelectedIndex;
            // Box 12 sends part 11, reading the value from the control.
            SendMIDIData("PartPara_BendRange", PartView_BendRange12ComboBox.SelectedIndex, 11);
        }
        private void PartView_BendRange13ComboBox_SelectionChanged(System.Object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Update memory bank and send SysEx.
            Sav_PartPara[12].Pitch_BendRange = (Byte)PartView_BendRange13ComboBox.SelectedIndex;
            SendMIDIData("PartPara_BendRange", PartView_BendRange13ComboBox.SelectedIndex, 12);
        }
        private void PartView_BendRange14ComboBox_SelectionChanged(System.Object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Update memory bank and send SysEx.
            Sav_PartPara[13].Pitch_BendRange = (Byte)PartView_BendRange14ComboBox.SelectedIndex;
            // Box 14 sends part 13, reading the value from the control.
            SendMIDIData("PartPara_BendRange", PartView_BendRange14ComboBox.SelectedIndex, 13);
        }
        private void PartView_BendRange15ComboBox_SelectionChanged(System.Object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Update memory bank and send SysEx.
            Sav_PartPara[14].Pitch_BendRange = (Byte)PartView_BendRange15ComboBox.SelectedIndex;
            SendMIDIData("PartPara_BendRange", PartView_BendRange15ComboBox.SelectedIndex, 14);
        }
        /// <summary>
        /// Bend-range box 16 maps to element 15 and part 15. Its SelectionChanged fires for changes
        /// made from code as well, so loading a value here also sends it.
        /// </summary>
        private void PartView_BendRange16ComboBox_SelectionChanged(System.Object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Update memory bank and send SysEx.
            Sav_PartPara[15].Pitch_BendRange = (Byte)PartView_BendRange16ComboBox.SelectedIndex;
            SendMIDIData("PartPara_BendRange", PartView_BendRange16ComboBox.SelectedIndex, 15);
        }
        #endregion
        #region PartView_Cutoff01ComboBox
        /// <summary>
        /// Cutoff hover handlers only move focus. Nothing in this region stores a cutoff value or
        /// calls SendMIDIData.
        /// </summary>
        private void PartView_Cutoff01ComboBox_MouseEnter(System.Object sender, System.Windows.Input.MouseEventArgs e)
        {
            PartView_Cutoff01ComboBox.Focus();
        }
        /// <summary>
        /// Focus for cutoff box 02 on hover.
        /// </summary>
        private void PartView_Cutoff02ComboBox_MouseEnter(System.Object sender, System.Windows.Input.MouseEventArgs e)
        {
            PartView_Cutoff02ComboBox.Focus();
        }

        private void PartView_Cutoff03ComboBox_MouseEnter(System.Object sender, System.Windows.Input.MouseEventArgs e)
        {
            PartView_Cutoff03ComboBox.Focus();
        }

        private void PartView_Cutoff04ComboBox_MouseEnter(System.Object sender, System.Windows.Input.MouseEventArgs e)
        {
            PartView_Cutoff04ComboBox.Focus();
        }

        /// <summary>
        /// Focus for cutoff box 05 on hover.
        /// </summary>
        private void PartView_Cutoff05ComboBox_MouseEnter(System.Object sender, System.Windows.Input.MouseEventArgs e)
        {
            PartView_Cutoff05ComboBox.Focus();
        }

        private void PartView_Cutoff06ComboBox_MouseEnter(System.Object sender, System.Windows.Input.MouseEventArgs e)
        {
            PartView_Cutoff06ComboBox.Focus();
        }

        private void PartView_Cutoff07ComboBox_MouseEnter(System.Object sender, System.Windows.Input.MouseEventArgs e)
        {
            PartView_Cutoff07ComboBox.Focus();
        }

        /// <summary>
        /// Focus for cutoff box 08 on hover.
        /// </summary>
        private void PartView_Cutoff08ComboBox_MouseEnter(System.Object sender, System.Windows.Input.MouseEventArgs e)
        {
            PartView_Cutoff08ComboBox.Focus();
        }

        private void PartView_Cutoff09ComboBox_MouseEnter(System.Object sender, System.Windows.Input.MouseEventArgs e)
        {
            PartView_Cutoff09ComboBox.Focus();
        }

        private void PartView_Cutoff10ComboBox_MouseEnter(System.Object sender, System.Windows.Input.MouseEventArgs e)
        {
            PartView_Cutoff10ComboBox.Focus();
        }

        /// <summary>
        /// Focus for cutoff box 11 on hover.
        /// </summary>
        private void PartView_Cutoff11ComboBox_MouseEnter(System.Object sender, System.Windows.Input.MouseEventArgs e)
        {
            PartView_Cutoff11ComboBox.Focus();
        }

        private void PartView_Cutoff12ComboBox_MouseEnter(System.Object sender, System.Windows.Input.MouseEventArgs e)
        {
            PartView_Cutoff12ComboBox.Focus();
        }

        private void PartView_Cutoff13ComboBox_MouseEnter(System.Object sender, System.Windows.Input.MouseEventArgs e)
        {
            PartView_Cutoff13ComboBox.Focus();
        }

        /// <summary>
        /// Focus for cutoff box 14 on hover. Like the others, it names its box directly and ignores
        /// the sender argument.
        /// </summary>
        private void PartView_Cutoff14ComboBox_MouseEnter(System.Object sender, System.Windows.Input.MouseEventArgs e)
        {
            PartView_Cutoff14ComboBox.Focus();
        }
        #endregion
    }
}
