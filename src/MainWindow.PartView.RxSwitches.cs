/*
 * Keeps the per-part MIDI receive switches in step between the part view's check boxes, the saved
 * part parameters and the outgoing MIDI data. Each handler is wired to one check box event and
 * runs two steps in a fixed order. First it writes the new bool into the matching field of
 * Sav_PartPara at a zero-based part index. Then it calls SendMIDIData with the parameter name, 1
 * for a checked box or 0 for an unchecked one, and the same index. The only state these handlers
 * share is Sav_PartPara, which must hold at least sixteen entries because indexes up to 15 are
 * used.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace Integra_7Editor
{
    public partial class MainWindow : Window, IDisposable
    {
        // PartView - PC
        private void PartView_PC05CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            // Check box 05 maps to index 4. The two-digit number in the handler name is the part
            // number, and subtracting one gives the array slot, so 05 gives 4 and 16 gives 15. The
            // saved field is written before the send, so if SendMIDIData throws, the saved copy
            // already holds false even though the call did not finish.
            Sav_PartPara[4].MIDI_RxProgChange = false;
            // The first argument names the same setting as the field just written, the second is
            // the bool as 0 or 1, and the third repeats the index. All three must change together
            // when a handler is copied for another part, or the saved value and the sent value
            // will describe different parts.
            SendMIDIData("PartPara_RxProgChange", 0, 4);
        }
        private void PartView_PC06CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            // Part 6 uses index 5. WPF raises Unchecked only when IsChecked actually changes, so
            // clicking a box that is already clear does not resend. Any code that sets IsChecked
            // from true to false also runs this handler and sends the value.
            Sav_PartPara[5].MIDI_RxProgChange = false;
            // The 0 sent here is a literal and is not read back from the field. The field and the
            // sent value agree only because both are hard-coded to match in the same handler.
            SendMIDIData("PartPara_RxProgChange", 0, 5);
        }
        private void PartView_PC07CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            // Part 7 uses index 6. If the check box is three-state, moving it to the null state
            // raises Indeterminate instead of Unchecked, so this handler would not run and the
            // saved flag would keep its last value.
            Sav_PartPara[6].MIDI_RxProgChange = false;
            SendMIDIData("PartPara_RxProgChange", 0, 6);
        }
        private void PartView_PC08CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            // Part 8 uses index 7. The handler ignores sender and e, so the part it acts on comes
            // only from the literals in its body, not from which control raised the event.
            Sav_PartPara[7].MIDI_RxProgChange = false;
            SendMIDIData("PartPara_RxProgChange", 0, 7);
        }
        private void PartView_PC09CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            // Part 9 uses index 8. Wiring this method to another part's check box in XAML would
            // silently update part 9 instead.
            Sav_PartPara[8].MIDI_RxProgChange = false;
            SendMIDIData("PartPara_RxProgChange", 0, 8);
        }
        private void PartView_PC10CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            // Part 10 uses index 9. The index is written as 9 in both lines, so the two-digit name
            // 10 and the slot 9 differ by one here as everywhere else.
            Sav_PartPara[9].MIDI_RxProgChange = false;
            SendMIDIData("PartPara_RxProgChange", 0, 9);
        }
        private void PartView_PC11CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            // Part 11 uses index 10. The handler returns nothing and reports no failure, so an
            // exception from the array access or from SendMIDIData propagates to the WPF event
            // dispatch.
            Sav_PartPara[10].MIDI_RxProgChange = false;
            SendMIDIData("PartPara_RxProgChange", 0, 10);
        }
        private void PartView_PC12CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            // Part 12 uses index 11. If Sav_PartPara is null or has fewer than 12 entries, the
            // assignment throws before any send. The collection must therefore be filled before
            // these check boxes can raise events.
            Sav_PartPara[11].MIDI_RxProgChange = false;
            SendMIDIData("PartPara_RxProgChange", 0, 11);
        }
        private void PartView_PC13CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            // Part 13 uses index 12. Only the program change receive flag is touched, and the
            // part's other receive flags keep their values.
            Sav_PartPara[12].MIDI_RxProgChange = false;
            SendMIDIData("PartPara_RxProgChange", 0, 12);
        }
        private void PartView_PC14CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            // Part 14 uses index 13.
            Sav_PartPara[13].MIDI_RxProgChange = false;
            SendMIDIData("PartPara_RxProgChange", 0, 13);
        }
        private void PartView_PC15CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            // Part 15 uses index 14.
            Sav_PartPara[14].MIDI_RxProgChange = false;
            SendMIDIData("PartPara_RxProgChange", 0, 14);
        }
        private void PartView_PC16CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            // Part 16 uses index 15, the highest index any handler here uses.
            Sav_PartPara[15].MIDI_RxProgChange = false;
            SendMIDIData("PartPara_RxProgChange", 0, 15);
        }

        // PartView - BS
        private void PartView_BS01CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // Bank select receive for part 1 turns on: index 0 gets true and the send carries 1.
            // Every Checked handler here pairs true with 1, and every Unchecked handler pairs
            // false with 0, so any handler can be checked by reading just those two literals.
            Sav_PartPara[0].MIDI_RxBankSel = true;
            // For example, ticking box BS01 leads to SendMIDIData("PartPara_RxBankSel", 1, 0).
            // Ticking BS16 leads to the same name with 1 and 15.
            SendMIDIData("PartPara_RxBankSel", 1, 0);
        }
        private void PartView_BS02CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // Part 2 uses index 1. The order matches the other handlers: the saved copy is set
            // first, so it already holds true when the send starts.
            Sav_PartPara[1].MIDI_RxBankSel = true;
            SendMIDIData("PartPara_RxBankSel", 1, 1);
        }
        private void PartView_BS03CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // Part 3 uses index 2.
            Sav_PartPara[2].MIDI_RxBankSel = true;
            SendMIDIData("PartPara_RxBankSel", 1, 2);
        }
        private void PartView_BS04CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // Part 4 uses index 3.
            Sav_PartPara[3].MIDI_RxBankSel = true;
            SendMIDIData("PartPara_RxBankSel", 1, 3);
        }
        private void PartView_BS05CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // Part 5 uses index 4. Only MIDI_RxBankSel changes, and the part's program change flag
            // is set by its own handlers.
            Sav_PartPara[4].MIDI_RxBankSel = true;
            SendMIDIData("PartPara_RxBankSel", 1, 4);
        }
        private void PartView_BS06CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // Part 6 uses index 5.
            Sav_PartPara[5].MIDI_RxBankSel = true;
            SendMIDIData("PartPara_RxBankSel", 1, 5);
        }
        private void PartView_BS07CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // Part 7 uses index 6.
            Sav_PartPara[6].MIDI_RxBankSel = true;
            SendMIDIData("PartPara_RxBankSel", 1, 6);
        }
        private void PartView_BS08CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // Part 8 uses index 7.
            Sav_PartPara[7].MIDI_RxBankSel = true;
            SendMIDIData("PartPara_RxBankSel", 1, 7);
        }
        private void PartView_BS09CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // Part 9 uses index 8.
            Sav_PartPara[8].MIDI_RxBankSel = true;
            SendMIDIData("PartPara_RxBankSel", 1, 8);
        }
        private void PartView_BS10CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // Part 10 uses index 9.
            Sav_PartPara[9].MIDI_RxBankSel = true;
            SendMIDIData("PartPara_RxBankSel", 1, 9);
        }
        private void PartView_BS11CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // Part 11 uses index 10.
            Sav_PartPara[10].MIDI_RxBankSel = true;
            SendMIDIData("PartPara_RxBankSel", 1, 10);
        }
        private void PartView_BS12CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // Part 12 uses index 11.
            Sav_PartPara[11].MIDI_RxBankSel = true;
            SendMIDIData("PartPara_RxBankSel", 1, 11);
        }
        private void PartView_BS13CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // Part 13 uses index 12.
            Sav_PartPara[12].MIDI_RxBankSel = true;
            SendMIDIData("PartPara_RxBankSel", 1, 12);
        }
        private void PartView_BS14CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // Part 14 uses index 13.
            Sav_PartPara[13].MIDI_RxBankSel = true;
            SendMIDIData("PartPara_RxBankSel", 1, 13);
        }
        private void PartView_BS15CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // Part 15 uses index 14.
            Sav_PartPara[14].MIDI_RxBankSel = true;
            SendMIDIData("PartPara_RxBankSel", 1, 14);
        }
        private void PartView_BS16CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // Part 16 uses index 15, the last slot Sav_PartPara must provide.
            Sav_PartPara[15].MIDI_RxBankSel = true;
            SendMIDIData("PartPara_RxBankSel", 1, 15);
        }
        private void PartView_BS01CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            // This mirrors the BS01 Checked handler: it uses the same field, the same parameter
            // name and index 0, and only the bool and the 0/1 value flip. Ticking and then
            // clearing the box sends 1 and then 0. If neither call throws, the saved field is left
            // equal to the last value sent.
            Sav_PartPara[0].MIDI_RxBankSel = false;
            SendMIDIData("PartPara_RxBankSel", 0, 0);
        }
        private void PartView_BS02CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            // Part 2 uses index 1, matching PartView_BS02CheckBox_Checked.
            Sav_PartPara[1].MIDI_RxBankSel = false;
            SendMIDIData("PartPara_RxBankSel", 0, 1);
        }
        private void PartView_BS03CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            // Part 3 uses index 2.
            Sav_PartPara[2].MIDI_RxBankSel = false;
            SendMIDIData("PartPara_RxBankSel", 0, 2);
        }
        private void PartView_BS04CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            // Part 4 uses index 3.
            Sav_PartPara[3].MIDI_RxBankSel = false;
            SendMIDIData("PartPara_RxBankSel", 0, 3);
        }
        private void PartView_BS05CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            // Part 5 uses index 4.
            Sav_PartPara[4].MIDI_RxBankSel = false;
            SendMIDIData("PartPara_RxBankSel", 0, 4);
        }
        private void PartView_BS06CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            // Part 6 uses index 5.
            Sav_PartPara[5].MIDI_RxBankSel = false;
            SendMIDIData("PartPara_RxBankSel", 0, 5);
        }
        private void PartView_BS07CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            // Part 7 uses index 6.
            Sav_PartPara[6].MIDI_RxBankSel = false;
            SendMIDIData("PartPara_RxBankSel", 0, 6);
        }
        private void PartView_BS08CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            // Part 8 uses index 7.
            Sav_PartPara[7].MIDI_RxBankSel = false;
            SendMIDIData("PartPara_RxBankSel", 0, 7);
        }
        private void PartView_BS09CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            // Part 9 uses index 8.
            Sav_PartPara[8].MIDI_RxBankSel = false;
            SendMIDIData("PartPara_RxBankSel", 0, 8);
        }
        private void PartView_BS10CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            // Part 10 uses index 9.
            Sav_PartPara[9].MIDI_RxBankSel = false;
            SendMIDIData("PartPara_RxBankSel", 0, 9);
        }
        private void PartView_BS11CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            // Part 11 uses index 10.
            Sav_PartPara[10].MIDI_RxBankSel = false;
            SendMIDIData("PartPara_RxBankSel", 0, 10);
        }
        private void PartView_BS12CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            // Part 12 uses index 11.
            Sav_PartPara[11].MIDI_RxBankSel = false;
            SendMIDIData("PartPara_RxBankSel", 0, 11);
        }
        private void PartView_BS13CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            // Part 13 uses index 12.
            Sav_PartPara[12].MIDI_RxBankSel = false;
            SendMIDIData("PartPara_RxBankSel", 0, 12);
        }
        private void PartView_BS14CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            // Part 14 uses index 13.
            Sav_PartPara[13].MIDI_RxBankSel = false;
            SendMIDIData("PartPara_RxBankSel", 0, 13);
        }
        private void PartView_BS15CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            // Part 15 uses index 14.
            Sav_PartPara[14].MIDI_RxBankSel = false;
            SendMIDIData("PartPara_RxBankSel", 0, 14);
        }
        private void PartView_BS16CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            // Part 16 uses index 15. A later change to BS16's Checked handler must be matched
            // here, or ticking and clearing the box would write different parts.
            Sav_PartPara[15].MIDI_RxBankSel = false;
            SendMIDIData("PartPara_RxBankSel", 0, 15);
        }

        // PartView - PB
        private void PartView_PB01CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // Pitch bend receive for part 1 turns on, following the same steps as bank select.
            // Only the field MIDI_RxPitchBend and the name "PartPara_RxPitchBend" differ. Ticking
            // PB01 therefore stores true at index 0 and sends ("PartPara_RxPitchBend", 1, 0).
            Sav_PartPara[0].MIDI_RxPitchBend = true;
            // The parameter name and the field share the suffix RxPitchBend. Keeping that pairing
            // is what ties the saved flag to the value sent for it.
            SendMIDIData("PartPara_RxPitchBend", 1, 0);
        }
        private void PartView_PB02CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // Part 2 uses index 1.
            Sav_PartPara[1].MIDI_RxPitchBend = true;
            SendMIDIData("PartPara_RxPitchBend", 1, 1);
        }
        private void PartView_PB03CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // Part 3 uses index 2.
            Sav_PartPara[2].MIDI_RxPitchBend = true;
            SendMIDIData("PartPara_RxPitchBend", 1, 2);
        }
        private void PartView_PB04CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // Part 4 uses index 3.
            Sav_PartPara[3].MIDI_RxPitchBend = true;
            SendMIDIData("PartPara_RxPitchBend", 1, 3);
        }
        private void PartView_PB05CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // Part 5 uses index 4.
            Sav_PartPara[4].MIDI_RxPitchBend = true;
            SendMIDIData("PartPara_RxPitchBend", 1, 4);
        }
        private void PartView_PB06CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // Part 6 uses index 5.
            Sav_PartPara[5].MIDI_RxPitchBend = true;
            SendMIDIData("PartPara_RxPitchBend", 1, 5);
        }
        private void PartView_PB07CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // Part 7 uses index 6.
            Sav_PartPara[6].MIDI_RxPitchBend = true;
            SendMIDIData("PartPara_RxPitchBend", 1, 6);
        }
        private void PartView_PB08CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // Part 8 uses index 7.
            Sav_PartPara[7].MIDI_RxPitchBend = true;
            SendMIDIData("PartPara_RxPitchBend", 1, 7);
        }
        private void PartView_PB09CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // Part 9 uses index 8.
            Sav_PartPara[8].MIDI_RxPitchBend = true;
            SendMIDIData("PartPara_RxPitchBend", 1, 8);
        }
        private void PartView_PB10CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // Part 10 uses index 9.
            Sav_PartPara[9].MIDI_RxPitchBend = true;
            SendMIDIData("PartPara_RxPitchBend", 1, 9);
        }
        private void PartView_PB11CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // Part 11 uses index 10.
            Sav_PartPara[10].MIDI_RxPitchBend = true;
            SendMIDIData("PartPara_RxPitchBend", 1, 10);
        }
        private void PartView_PB12CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // Part 12 uses index 11.
            Sav_PartPara[11].MIDI_RxPitchBend = true;
            SendMIDIData("PartPara_RxPitchBend", 1, 11);
        }
        private void PartView_PB13CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // Part 13 uses index 12.
            Sav_PartPara[12].MIDI_RxPitchBend = true;
            SendMIDIData("PartPara_RxPitchBend", 1, 12);
        }
        private void PartView_PB14CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // Part 14 uses index 13.
            Sav_PartPara[13].MIDI_RxPitchBend = true;
            SendMIDIData("PartPara_RxPitchBend", 1, 13);
        }
        private void PartView_PB15CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // Part 15 uses index 14.
            Sav_PartPara[14].MIDI_RxPitchBend = true;
            SendMIDIData("PartPara_RxPitchBend", 1, 14);
        }
        private void PartView_PB16CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // Part 16 uses index 15.
            Sav_PartPara[15].MIDI_RxPitchBend = true;
            SendMIDIData("PartPara_RxPitchBend", 1, 15);
        }
        private void PartView_PB01CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            // Clearing PB01 stores false at index 0 and sends ("PartPara_RxPitchBend", 0, 0). Here
            // the value and the index happen to both be 0, so the two arguments are easy to swap
            // by mistake. The second is the switch value and the third is the part.
            Sav_PartPara[0].MIDI_RxPitchBend = false;
            SendMIDIData("PartPara_RxPitchBend", 0, 0);
        }
        private void PartView_PB02CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            // Part 2 uses index 1.
            Sav_PartPara[1].MIDI_RxPitchBend = false;
            SendMIDIData("PartPara_RxPitchBend", 0, 1);
        }
        private void PartView_PB03CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            // Part 3 uses index 2.
            Sav_PartPara[2].MIDI_RxPitchBend = false;
            SendMIDIData("PartPara_RxPitchBend", 0, 2);
        }
        private void PartView_PB04CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            // Part 4 uses index 3.
            Sav_PartPara[3].MIDI_RxPitchBend = false;
            SendMIDIData("PartPara_RxPitchBend", 0, 3);
        }
        private void PartView_PB05CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            // Part 5 uses index 4.
            Sav_PartPara[4].MIDI_RxPitchBend = false;
            SendMIDIData("PartPara_RxPitchBend", 0, 4);
        }
        private void PartView_PB06CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            // Part 6 uses index 5.
            Sav_PartPara[5].MIDI_RxPitchBend = false;
            SendMIDIData("PartPara_RxPitchBend", 0, 5);
        }
        private void PartView_PB07CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            // Part 7 uses index 6.
            Sav_PartPara[6].MIDI_RxPitchBend = false;
            SendMIDIData("PartPara_RxPitchBend", 0, 6);
        }
        private void PartView_PB08CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            // Part 8 uses index 7.
            Sav_PartPara[7].MIDI_RxPitchBend = false;
            SendMIDIData("PartPara_RxPitchBend", 0, 7);
        }
        private void PartView_PB09CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            // Part 9 uses index 8.
            Sav_PartPara[8].MIDI_RxPitchBend = false;
            SendMIDIData("PartPara_RxPitchBend", 0, 8);
        }
        private void PartView_PB10CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            // Part 10 uses index 9.
            Sav_PartPara[9].MIDI_RxPitchBend = false;
            SendMIDIData("PartPara_RxPitchBend", 0, 9);
        }
        private void PartView_PB11CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            // Part 11 uses index 10.
            Sav_PartPara[10].MIDI_RxPitchBend = false;
            SendMIDIData("PartPara_RxPitchBend", 0, 10);
        }
        private void PartView_PB12CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            // Part 12 uses index 11.
            Sav_PartPara[11].MIDI_RxPitchBend = false;
            SendMIDIData("PartPara_RxPitchBend", 0, 11);
        }
        private void PartView_PB13CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            // Part 13 uses index 12.
            Sav_PartPara[12].MIDI_RxPitchBend = false;
            SendMIDIData("PartPara_RxPitchBend", 0, 12);
        }
        private void PartView_PB14CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            // Part 14 uses index 13.
            Sav_PartPara[13].MIDI_RxPitchBend = false;
            SendMIDIData("PartPara_RxPitchBend", 0, 13);
        }
        private void PartView_PB15CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            // Part 15 uses index 14.
            Sav_PartPara[14].MIDI_RxPitchBend = false;
            SendMIDIData("PartPara_RxPitchBend", 0, 14);
        }
        private void PartView_PB16CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            // Part 16 uses index 15.
            Sav_PartPara[15].MIDI_RxPitchBend = false;
            SendMIDIData("PartPara_RxPitchBend", 0, 15);
        }

        // PartView - PA
        private void PartView_PA01CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // Poly key pressure receive for part 1 turns on: index 0 gets true on
            // MIDI_RxPolyKeyPress and the send uses "PartPara_RxPolyKeyPress" with 1. The steps
            // and the index rule are the same as in the sections above.
            Sav_PartPara[0].MIDI_RxPolyKeyPress = true;
            SendMIDIData("PartPara_RxPolyKeyPress", 1, 0);
        }
        private void PartView_PA02CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // Part 2 uses index 1.
            Sav_PartPara[1].MIDI_RxPolyKeyPress = true;
            SendMIDIData("PartPara_RxPolyKeyPress", 1, 1);
        }
        private void PartView_PA03CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // Part 3 uses index 2.
            Sav_PartPara[2].MIDI_RxPolyKeyPress = true;
            SendMIDIData("PartPara_RxPolyKeyPress", 1, 2);
        }
        private void PartView_PA04CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // Part 4 uses index 3.
            Sav_PartPara[3].MIDI_RxPolyKeyPress = true;
            SendMIDIData("PartPara_RxPolyKeyPress", 1, 3);
        }
        private void PartView_PA05CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // Part 5 uses index 4.
            Sav_PartPara[4].MIDI_RxPolyKeyPress = true;
            SendMIDIData("PartPara_RxPolyKeyPress", 1, 4);
        }
        private void PartView_PA06CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // Part 6 uses index 5.
            Sav_PartPara[5].MIDI_RxPolyKeyPress = true;
            SendMIDIData("PartPara_RxPolyKeyPress", 1, 5);
        }
        private void PartView_PA07CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // Part 7 uses index 6.
            Sav_PartPara[6].MIDI_RxPolyKeyPress = true;
            SendMIDIData("PartPara_RxPolyKeyPress", 1, 6);
        }
        private void PartView_PA08CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // Part 8 uses index 7.
            Sav_PartPara[7].MIDI_RxPolyKeyPress = true;
            SendMIDIData("PartPara_RxPolyKeyPress", 1, 7);
        }
        private void PartView_PA09CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // Part 9 uses index 8.
            Sav_PartPara[8].MIDI_RxPolyKeyPress = true;
            SendMIDIData("PartPara_RxPolyKeyPress", 1, 8);
        }
        private void PartView_PA10CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // Part 10 uses index 9.
            Sav_PartPara[9].MIDI_RxPolyKeyPress = true;
            SendMIDIData("PartPara_RxPolyKeyPress", 1, 9);
        }
        private void PartView_PA11CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // Part 11 uses index 10.
            Sav_PartPara[10].MIDI_RxPolyKeyPress = true;
            SendMIDIData("PartPara_RxPolyKeyPress", 1, 10);
        }
        private void PartView_PA12CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // Part 12 uses index 11.
            Sav_PartPara[11].MIDI_RxPolyKeyPress = true;
            SendMIDIData("PartPara_RxPolyKeyPress", 1, 11);
        }
        private void PartView_PA13CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // Part 13 uses index 12.
            Sav_PartPara[12].MIDI_RxPolyKeyPress = true;
            SendMIDIData("PartPara_RxPolyKeyPress", 1, 12);
        }
        private void PartView_PA14CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // Part 14 uses index 13.
            Sav_PartPara[13].MIDI_RxPolyKeyPress = true;
            SendMIDIData("PartPara_RxPolyKeyPress", 1, 13);
        }
        private void PartView_PA15CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // Part 15 uses index 14.
            Sav_PartPara[14].MIDI_RxPolyKeyPress = true;
            SendMIDIData("PartPara_RxPolyKeyPress", 1, 14);
        }
        private void PartView_PA16CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // Part 16 uses index 15.
            Sav_PartPara[15].MIDI_RxPolyKeyPress = true;
            SendMIDIData("PartPara_RxPolyKeyPress", 1, 15);
        }
        private void PartView_PA01CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            // Clearing PA01 stores false at index 0 and sends 0 for the same parameter name.
            // Paired with PA01 Checked, this gives the part its two states.
            Sav_PartPara[0].MIDI_RxPolyKeyPress = false;
            SendMIDIData("PartPara_RxPolyKeyPress", 0, 0);
        }
        private void PartView_PA02CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            // Part 2 uses index 1.
            Sav_PartPara[1].MIDI_RxPolyKeyPress = false;
            SendMIDIData("PartPara_RxPolyKeyPress", 0, 1);
        }
        private void PartView_PA03CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            // Part 3 uses index 2.
            Sav_PartPara[2].MIDI_RxPolyKeyPress = false;
            SendMIDIData("PartPara_RxPolyKeyPress", 0, 2);
        }
        private void PartView_PA04CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            // Part 4 uses index 3.
            Sav_PartPara[3].MIDI_RxPolyKeyPress = false;
            SendMIDIData("PartPara_RxPolyKeyPress", 0, 3);
        }
        private void PartView_PA05CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            // Part 5 uses index 4.
            Sav_PartPara[4].MIDI_RxPolyKeyPress = false;
            SendMIDIData("PartPara_RxPolyKeyPress", 0, 4);
        }
        private void PartView_PA06CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            // Part 6 uses index 5.
            Sav_PartPara[5].MIDI_RxPolyKeyPress = false;
            SendMIDIData("PartPara_RxPolyKeyPress", 0, 5);
        }
        private void PartView_PA07CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            // Part 7 uses index 6.
            Sav_PartPara[6].MIDI_RxPolyKeyPress = false;
            SendMIDIData("PartPara_RxPolyKeyPress", 0, 6);
        }
        private void PartView_PA08CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            // Part 8 uses index 7.
            Sav_PartPara[7].MIDI_RxPolyKeyPress = false;
            SendMIDIData("PartPara_RxPolyKeyPress", 0, 7);
        }
        private void PartView_PA09CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            // Part 9 uses index 8.
            Sav_PartPara[8].MIDI_RxPolyKeyPress = false;
            SendMIDIData("PartPara_RxPolyKeyPress", 0, 8);
        }
        private void PartView_PA10CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            // Part 10 uses index 9.
            Sav_PartPara[9].MIDI_RxPolyKeyPress = false;
            SendMIDIData("PartPara_RxPolyKeyPress", 0, 9);
        }
        private void PartView_PA11CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            // Part 11 uses index 10.
            Sav_PartPara[10].MIDI_RxPolyKeyPress = false;
            SendMIDIData("PartPara_RxPolyKeyPress", 0, 10);
        }
        private void PartView_PA12CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            // Part 12 uses index 11.
            Sav_PartPara[11].MIDI_RxPolyKeyPress = false;
            SendMIDIData("PartPara_RxPolyKeyPress", 0, 11);
        }
        private void PartView_PA13CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            // Part 13 uses index 12.
            Sav_PartPara[12].MIDI_RxPolyKeyPress = false;
            SendMIDIData("PartPara_RxPolyKeyPress", 0, 12);
        }
        private void PartView_PA14CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            // Part 14 uses index 13.
            Sav_PartPara[13].MIDI_RxPolyKeyPress = false;
            SendMIDIData("PartPara_RxPolyKeyPress", 0, 13);
        }
        private void PartView_PA15CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            // Part 15 uses index 14.
            Sav_PartPara[14].MIDI_RxPolyKeyPress = false;
            SendMIDIData("PartPara_RxPolyKeyPress", 0, 14);
        }
        private void PartView_PA16CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            // Part 16 uses index 15.
            Sav_PartPara[15].MIDI_RxPolyKeyPress = false;
            SendMIDIData("PartPara_RxPolyKeyPress", 0, 15);
        }

        // PartView - CA
        private void PartView_CA01CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // Channel pressure receive for part 1 turns on: index 0 gets true on MIDI_RxChPress
            // and the send uses "PartPara_RxChPress" with 1.
            Sav_PartPara[0].MIDI_RxChPress = true;
            SendMIDIData("PartPara_RxChPress", 1, 0);
        }
        private void PartView_CA02CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // Part 2 uses index 1.
            Sav_PartPara[1].MIDI_RxChPress = true;
            SendMIDIData("PartPara_RxChPress", 1, 1);
        }
        private void PartView_CA03CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // Part 3 uses index 2.
            Sav_PartPara[2].MIDI_RxChPress = true;
            SendMIDIData("PartPara_RxChPress", 1, 2);
        }
        private void PartView_CA04CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // Part 4 uses index 3.
            Sav_PartPara[3].MIDI_RxChPress = true;
            SendMIDIData("PartPara_RxChPress", 1, 3);
        }
        private void PartView_CA05CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // Part 5 uses index 4.
            Sav_PartPara[4].MIDI_RxChPress = true;
            SendMIDIData("PartPara_RxChPress", 1, 4);
        }
        private void PartView_CA06CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // Part 6 uses index 5.
            Sav_PartPara[5].MIDI_RxChPress = true;
            SendMIDIData("PartPara_RxChPress", 1, 5);
        }
        private void PartView_CA07CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // Part 7 uses index 6.
            Sav_PartPara[6].MIDI_RxChPress = true;
            SendMIDIData("PartPara_RxChPress", 1, 6);
        }
        private void PartView_CA08CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // Part 8 uses index 7.
            Sav_PartPara[7].MIDI_RxChPress = true;
            SendMIDIData("PartPara_RxChPress", 1, 7);
        }
        private void PartView_CA09CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // Part 9 uses index 8.
            Sav_PartPara[8].MIDI_RxChPress = true;
            SendMIDIData("PartPara_RxChPress", 1, 8);
        }
        private void PartView_CA10CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // Part 10 uses index 9.
            Sav_PartPara[9].MIDI_RxChPress = true;
            SendMIDIData("PartPara_RxChPress", 1, 9);
        }
        private void PartView_CA11CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // Part 11 uses index 10.
            Sav_PartPara[10].MIDI_RxChPress = true;
            SendMIDIData("PartPara_RxChPress", 1, 10);
        }
        private void PartView_CA12CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // Part 12 uses index 11.
            Sav_PartPara[11].MIDI_RxChPress = true;
            SendMIDIData("PartPara_RxChPress", 1, 11);
        }
        private void PartView_CA13CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // Part 13 uses index 12.
            Sav_PartPara[12].MIDI_RxChPress = true;
            SendMIDIData("PartPara_RxChPress", 1, 12);
        }
        private void PartView_CA14CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // Part 14 uses index 13.
            Sav_PartPara[13].MIDI_RxChPress = true;
            SendMIDIData("PartPara_RxChPress", 1, 13);
        }
        private void PartView_CA15CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // Part 15 uses index 14.
            Sav_PartPara[14].MIDI_RxChPress = true;
            SendMIDIData("PartPara_RxChPress", 1, 14);
        }
        private void PartView_CA16CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // Part 16 uses index 15.
            Sav_PartPara[15].MIDI_RxChPress = true;
            SendMIDIData("PartPara_RxChPress", 1, 15);
        }
        private void PartView_CA01CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            // Clearing CA01 stores false at index 0 and sends ("PartPara_RxChPress", 0, 0), the
            // reverse of the CA01 Checked handler.
            Sav_PartPara[0].MIDI_RxChPress = false;
            SendMIDIData("PartPara_RxChPress", 0, 0);
        }
        private void PartView_CA02CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            // Part 2 uses index 1.
            Sav_PartPara[1].MIDI_RxChPress = false;
            SendMIDIData("PartPara_RxChPress", 0, 1);
        }
        private void PartView_CA03CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            // Part 3 uses index 2. Like every handler here, it changes one flag of one part and
            // sends exactly one value.
            Sav_PartPara[2].MIDI_RxChPress = false;
            SendMIDIData("PartPara_RxChPress", 0, 2);
        }
    }
}
