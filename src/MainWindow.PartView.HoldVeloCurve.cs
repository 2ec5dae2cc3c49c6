/*
 * These handlers keep the saved per-part parameters in step with the part view, one handler per
 * control for each of sixteen parts. Each handler writes the new value into Sav_PartPara and then
 * passes the parameter key, the value and the zero-based part index to SendMIDIData. The hold
 * handlers store true or false and send 1 or 0. The expression handlers shown only clear the flag
 * and send 0, and the velocity-curve handlers store and send the selected index. The mouse-enter
 * handlers move keyboard focus to the box under the pointer. The tone-type handler stores the
 * selected part's type, mirrors it, rebuilds the bank list while SetFlag is raised, chooses a bank
 * and ends with a program change.
 */
namespace Integra_7Editor {
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;

    public partial class MainWindow : Window {

        /// <summary>
        /// Mirrors Part_Tone_TypeComboBox. It is updated under ToneTypeSetFlag whenever the part's
        /// tone type changes.
        /// </summary>
        /// <summary>
        /// The type, bank and tone boxes together supply the three values used for the program
        /// change.
        /// </summary>

        private void PartView_Exp07CheckBox_Unchecked(object sender, RoutedEventArgs e) {
            // The box number is one above the array index and the part argument, so box 07 writes
            // Sav_PartPara[6] and sends part 6. The stored flag is cleared before the send, so the
            // saved copy already matches the 0 that goes out.
            this.Sav_PartPara[6].MIDI_RxExpression = false;
            this.SendMIDIData("PartPara_RxExpression", 0, 6);
        }

        /// <summary>
        /// Same pattern as the previous handler, one part further on: box 08 clears index 7 and
        /// sends 0 for part 7.
        /// </summary>
        private void PartView_Exp08CheckBox_Unchecked(object sender, RoutedEventArgs e) {
            this.Sav_PartPara[7].MIDI_RxExpression = false;
            this.SendMIDIData("PartPara_RxExpression", 0, 7);
        }

        private void PartView_Exp09CheckBox_Unchecked(object sender, RoutedEventArgs e) {
            this.Sav_PartPara[8].MIDI_RxExpression = false;
            this.SendMIDIData("PartPara_RxExpression", 0, 8);
        }

        private void PartView_Exp10CheckBox_Unchecked(object sender, RoutedEventArgs e) {
            this.Sav_PartPara[9].MIDI_RxExpression = false;
            this.SendMIDIData("PartPara_RxExpression", 0, 9);
        }

        private void PartView_Exp11CheckBox_Unchecked(object sender, RoutedEventArgs e) {
            this.Sav_PartPara[10].MIDI_RxExpression = false;
            this.SendMIDIData("PartPara_RxExpression", 0, 10);
        }

        private void PartView_Exp12CheckBox_Unchecked(object sender, RoutedEventArgs e) {
            this.Sav_PartPara[11].MIDI_RxExpression = false;
            this.SendMIDIData("PartPara_RxExpression", 0, 11);
        }

        private void PartView_Exp13CheckBox_Unchecked(object sender, RoutedEventArgs e) {
            this.Sav_PartPara[12].MIDI_RxExpression = false;
            this.SendMIDIData("PartPara_RxExpression", 0, 12);
        }

        private void PartView_Exp14CheckBox_Unchecked(object sender, RoutedEventArgs e) {
            this.Sav_PartPara[13].MIDI_RxExpression = false;
            this.SendMIDIData("PartPara_RxExpression", 0, 13);
        }

        private void PartView_Exp15CheckBox_Unchecked(object sender, RoutedEventArgs e) {
            this.Sav_PartPara[14].MIDI_RxExpression = false;
            this.SendMIDIData("PartPara_RxExpression", 0, 14);
        }

        /// <summary>
        /// Box 16 maps to index 15, the highest part index used here, so Sav_PartPara must hold at
        /// least sixteen entries.
        /// </summary>
        private void PartView_Exp16CheckBox_Unchecked(object sender, RoutedEventArgs e) {
            this.Sav_PartPara[15].MIDI_RxExpression = false;
            this.SendMIDIData("PartPara_RxExpression", 0, 15);
        }

        /// <summary>
        /// Checking a hold box stores true as a bool but sends the integer 1, because SendMIDIData
        /// takes a numeric value. The box number minus one gives both the array index and the part
        /// argument, here 0.
        /// </summary>
        private void PartView_Hold01CheckBox_Checked(object sender, RoutedEventArgs e) {
            this.Sav_PartPara[0].MIDI_RxHold_1 = true;
            this.SendMIDIData("PartPara_RxHold", 1, 0);
        }

        private void PartView_Hold02CheckBox_Checked(object sender, RoutedEventArgs e) {
            this.Sav_PartPara[1].MIDI_RxHold_1 = true;
            this.SendMIDIData("PartPara_RxHold", 1, 1);
        }

        private void PartView_Hold03CheckBox_Checked(object sender, RoutedEventArgs e) {
            this.Sav_PartPara[2].MIDI_RxHold_1 = true;
            this.SendMIDIData("PartPara_RxHold", 1, 2);
        }

        private void PartView_Hold04CheckBox_Checked(object sender, RoutedEventArgs e) {
            this.Sav_PartPara[3].MIDI_RxHold_1 = true;
            this.SendMIDIData("PartPara_RxHold", 1, 3);
        }

        private void PartView_Hold05CheckBox_Checked(object sender, RoutedEventArgs e) {
            this.Sav_PartPara[4].MIDI_RxHold_1 = true;
            this.SendMIDIData("PartPara_RxHold", 1, 4);
        }

        private void PartView_Hold06CheckBox_Checked(object sender, RoutedEventArgs e) {
            this.Sav_PartPara[5].MIDI_RxHold_1 = true;
            this.SendMIDIData("PartPara_RxHold", 1, 5);
        }

        /// <summary>
        /// Part 7 of the sixteen. Only the index and part argument change from one hold handler to
        /// the next, and both are always equal.
        /// </summary>
        private void PartView_Hold07CheckBox_Checked(object sender, RoutedEventArgs e) {
            this.Sav_PartPara[6].MIDI_RxHold_1 = true;
            this.SendMIDIData("PartPara_RxHold", 1, 6);
        }

        private void PartView_Hold08CheckBox_Checked(object sender, RoutedEventArgs e) {
            this.Sav_PartPara[7].MIDI_RxHold_1 = true;
            this.SendMIDIData("PartPara_RxHold", 1, 7);
        }

        private void PartView_Hold09CheckBox_Checked(object sender, RoutedEventArgs e) {
            this.Sav_PartPara[8].MIDI_RxHold_1 = true;
            this.SendMIDIData("PartPara_RxHold", 1, 8);
        }

        private void PartView_Hold10CheckBox_Checked(object sender, RoutedEventArgs e) {
            this.Sav_PartPara[9].MIDI_RxHold_1 = true;
            this.SendMIDIData("PartPara_RxHold", 1, 9);
        }

        private void PartView_Hold11CheckBox_Checked(object sender, RoutedEventArgs e) {
            this.Sav_PartPara[10].MIDI_RxHold_1 = true;
            this.SendMIDIData("PartPara_RxHold", 1, 10);
        }

        private void PartView_Hold12CheckBox_Checked(object sender, RoutedEventArgs e) {
            this.Sav_PartPara[11].MIDI_RxHold_1 = true;
            this.SendMIDIData("PartPara_RxHold", 1, 11);
        }

        private void PartView_Hold13CheckBox_Checked(object sender, RoutedEventArgs e) {
            this.Sav_PartPara[12].MIDI_RxHold_1 = true;
            this.SendMIDIData("PartPara_RxHold", 1, 12);
        }

        private void PartView_Hold14CheckBox_Checked(object sender, RoutedEventArgs e) {
            this.Sav_PartPara[13].MIDI_RxHold_1 = true;
            this.SendMIDIData("PartPara_RxHold", 1, 13);
        }

        private void PartView_Hold15CheckBox_Checked(object sender, RoutedEventArgs e) {
            this.Sav_PartPara[14].MIDI_RxHold_1 = true;
            this.SendMIDIData("PartPara_RxHold", 1, 14);
        }

        /// <summary>
        /// The last checked handler covers index 15. Any change to how hold is stored or sent has
        /// to be repeated in all sixteen checked handlers and all sixteen unchecked handlers.
        /// </summary>
        private void PartView_Hold16CheckBox_Checked(object sender, RoutedEventArgs e) {
            this.Sav_PartPara[15].MIDI_RxHold_1 = true;
            this.SendMIDIData("PartPara_RxHold", 1, 15);
        }

        /// <summary>
        /// The unchecked counterpart stores false and sends 0. Together, each Checked and Unchecked
        /// pair keeps MIDI_RxHold_1 equal to the box's state for every toggle. Both events also
        /// fire when code sets IsChecked, and no guard flag is tested here, so that case sends as
        /// well.
        /// </summary>
        private void PartView_Hold01CheckBox_Unchecked(object sender, RoutedEventArgs e) {
            this.Sav_PartPara[0].MIDI_RxHold_1 = false;
            this.SendMIDIData("PartPara_RxHold", 0, 0);
        }

        private void PartView_Hold02CheckBox_Unchecked(object sender, RoutedEventArgs e) {
            this.Sav_PartPara[1].MIDI_RxHold_1 = false;
            this.SendMIDIData("PartPara_RxHold", 0, 1);
        }

        private void PartView_Hold03CheckBox_Unchecked(object sender, RoutedEventArgs e) {
            this.Sav_PartPara[2].MIDI_RxHold_1 = false;
            this.SendMIDIData("PartPara_RxHold", 0, 2);
        }

        private void PartView_Hold04CheckBox_Unchecked(object sender, RoutedEventArgs e) {
            this.Sav_PartPara[3].MIDI_RxHold_1 = false;
            this.SendMIDIData("PartPara_RxHold", 0, 3);
        }

        private void PartView_Hold05CheckBox_Unchecked(object sender, RoutedEventArgs e) {
            this.Sav_PartPara[4].MIDI_RxHold_1 = false;
            this.SendMIDIData("PartPara_RxHold", 0, 4);
        }

        private void PartView_Hold06CheckBox_Unchecked(object sender, RoutedEventArgs e) {
            this.Sav_PartPara[5].MIDI_RxHold_1 = false;
            this.SendMIDIData("PartPara_RxHold", 0, 5);
        }

        private void PartView_Hold07CheckBox_Unchecked(object sender, RoutedEventArgs e) {
            this.Sav_PartPara[6].MIDI_RxHold_1 = false;
            this.SendMIDIData("PartPara_RxHold", 0, 6);
        }

        private void PartView_Hold08CheckBox_Unchecked(object sender, RoutedEventArgs e) {
            this.Sav_PartPara[7].MIDI_RxHold_1 = false;
            this.SendMIDIData("PartPara_RxHold", 0, 7);
        }

        /// <summary>
        /// Box 09 clears index 8 and sends 0 for part 8.
        /// </summary>
        private void PartView_Hold09CheckBox_Unchecked(object sender, RoutedEventArgs e) {
            this.Sav_PartPara[8].MIDI_RxHold_1 = false;
            this.SendMIDIData("PartPara_RxHold", 0, 8);
        }

        private void PartView_Hold10CheckBox_Unchecked(object sender, RoutedEventArgs e) {
            this.Sav_PartPara[9].MIDI_RxHold_1 = false;
            this.SendMIDIData("PartPara_RxHold", 0, 9);
        }

        private void PartView_Hold11CheckBox_Unchecked(object sender, RoutedEventArgs e) {
            this.Sav_PartPara[10].MIDI_RxHold_1 = false;
            this.SendMIDIData("PartPara_RxHold", 0, 10);
        }

        private void PartView_Hold12CheckBox_Unchecked(object sender, RoutedEventArgs e) {
            this.Sav_PartPara[11].MIDI_RxHold_1 = false;
            this.SendMIDIData("PartPara_RxHold", 0, 11);
        }

        private void PartView_Hold13CheckBox_Unchecked(object sender, RoutedEventArgs e) {
            this.Sav_PartPara[12].MIDI_RxHold_1 = false;
            this.SendMIDIData("PartPara_RxHold", 0, 12);
        }

        private void PartView_Hold14CheckBox_Unchecked(object sender, RoutedEventArgs e) {
            this.Sav_PartPara[13].MIDI_RxHold_1 = false;
            this.SendMIDIData("PartPara_RxHold", 0, 13);
        }

        private void PartView_Hold15CheckBox_Unchecked(object sender, RoutedEventArgs e) {
            this.Sav_PartPara[14].MIDI_RxHold_1 = false;
            this.SendMIDIData("PartPara_RxHold", 0, 14);
        }

        /// <summary>
        /// Unchecking box 16 clears index 15 and sends 0 for part 15.
        /// </summary>
        private void PartView_Hold16CheckBox_Unchecked(object sender, RoutedEventArgs e) {
            this.Sav_PartPara[15].MIDI_RxHold_1 = false;
            this.SendMIDIData("PartPara_RxHold", 0, 15);
        }

        /// <summary>
        /// When the pointer enters this box, keyboard focus moves to it without a click. It changes
        /// no stored value and sends nothing.
        /// </summary>
        private void PartView_VeloCrv01ComboBox_MouseEnter(object sender, MouseEventArgs e) {
            this.PartView_VeloCrv01ComboBox.Focus();
        }

        private void PartView_VeloCrv02ComboBox_MouseEnter(object sender, MouseEventArgs e) {
            this.PartView_VeloCrv02ComboBox.Focus();
        }

        private void PartView_VeloCrv03ComboBox_MouseEnter(object sender, MouseEventArgs e) {
            this.PartView_VeloCrv03ComboBox.Focus();
        }

        private void PartView_VeloCrv04ComboBox_MouseEnter(object sender, MouseEventArgs e) {
            this.PartView_VeloCrv04ComboBox.Focus();
        }

        private void PartView_VeloCrv05ComboBox_MouseEnter(object sender, MouseEventArgs e) {
            this.PartView_VeloCrv05ComboBox.Focus();
        }

        private void PartView_VeloCrv06ComboBox_MouseEnter(object sender, MouseEventArgs e) {
            this.PartView_VeloCrv06ComboBox.Focus();
        }

        private void PartView_VeloCrv07ComboBox_MouseEnter(object sender, MouseEventArgs e) {
            this.PartView_VeloCrv07ComboBox.Focus();
        }

        private void PartView_VeloCrv08ComboBox_MouseEnter(object sender, MouseEventArgs e) {
            this.PartView_VeloCrv08ComboBox.Focus();
        }

        /// <summary>
        /// Same focus-on-hover behaviour for the box of part 9.
        /// </summary>
        private void PartView_VeloCrv09ComboBox_MouseEnter(object sender, MouseEventArgs e) {
            this.PartView_VeloCrv09ComboBox.Focus();
        }

        private void PartView_VeloCrv10ComboBox_MouseEnter(object sender, MouseEventArgs e) {
            this.PartView_VeloCrv10ComboBox.Focus();
        }

        private void PartView_VeloCrv11ComboBox_MouseEnter(object sender, MouseEventArgs e) {
            this.PartView_VeloCrv11ComboBox.Focus();
        }

        private void PartView_VeloCrv12ComboBox_MouseEnter(object sender, MouseEventArgs e) {
            this.PartView_VeloCrv12ComboBox.Focus();
        }

        private void PartView_VeloCrv13ComboBox_MouseEnter(object sender, MouseEventArgs e) {
            this.PartView_VeloCrv13ComboBox.Focus();
        }

        private void PartView_VeloCrv14ComboBox_MouseEnter(object sender, MouseEventArgs e) {
            this.PartView_VeloCrv14ComboBox.Focus();
        }

        private void PartView_VeloCrv15ComboBox_MouseEnter(object sender, MouseEventArgs e) {
            this.PartView_VeloCrv15ComboBox.Focus();
        }

        /// <summary>
        /// Last of the sixteen velocity-curve hover handlers.
        /// </summary>
        private void PartView_VeloCrv16ComboBox_MouseEnter(object sender, MouseEventArgs e) {
            this.PartView_VeloCrv16ComboBox.Focus();
        }

        /// <summary>
        /// The selected position is used directly as the curve value, so the order of the combo box
        /// items defines the values: the third item stores and sends 2. With no selection,
        /// SelectedIndex is -1. The byte cast then stores 255 in an unchecked context, while
        /// SendMIDIData receives -1. This handler also runs when code changes the selection.
        /// </summary>
        private void PartView_VeloCrv01ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e) {
            this.Sav_PartPara[0].MIDI_VeloCurve = (byte)this.PartView_VeloCrv01ComboBox.SelectedIndex;
            this.SendMIDIData("PartPara_VeloCurve", this.PartView_VeloCrv01ComboBox.SelectedIndex, 0);
        }

        /// <summary>
        /// Box 02 writes index 1 and sends part 1. The stored byte and the sent value come from the
        /// same SelectedIndex read twice, so they agree.
        /// </summary>
        private void PartView_VeloCrv02ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e) {
            this.Sav_PartPara[1].MIDI_VeloCurve = (byte)this.PartView_VeloCrv02ComboBox.SelectedIndex;
            this.SendMIDIData("PartPara_VeloCurve", this.PartView_VeloCrv02ComboBox.SelectedIndex, 1);
        }

        private void PartView_VeloCrv03ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e) {
            this.Sav_PartPara[2].MIDI_VeloCurve = (byte)this.PartView_VeloCrv03ComboBox.SelectedIndex;
            this.SendMIDIData("PartPara_VeloCurve", this.PartView_VeloCrv03ComboBox.SelectedIndex, 2);
        }

        private void PartView_VeloCrv04ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e) {
            this.Sav_PartPara[3].MIDI_VeloCurve = (byte)this.PartView_VeloCrv04ComboBox.SelectedIndex;
            this.SendMIDIData("PartPara_VeloCurve", this.PartView_VeloCrv04ComboBox.SelectedIndex, 3);
        }

        private void PartView_VeloCrv05ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e) {
            this.Sav_PartPara[4].MIDI_VeloCurve = (byte)this.PartView_VeloCrv05ComboBox.SelectedIndex;
            this.SendMIDIData("PartPara_VeloCurve", this.PartView_VeloCrv05ComboBox.SelectedIndex, 4);
        }

        private void PartView_VeloCrv06ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e) {
            this.Sav_PartPara[5].MIDI_VeloCurve = (byte)this.PartView_VeloCrv06ComboBox.SelectedIndex;
            this.SendMIDIData("PartPara_VeloCurve", this.PartView_VeloCrv06ComboBox.SelectedIndex, 5);
        }

        private void PartView_VeloCrv07ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e) {
            this.Sav_PartPara[6].MIDI_VeloCurve = (byte)this.PartView_VeloCrv07ComboBox.SelectedIndex;
            this.SendMIDIData("PartPara_VeloCurve", this.PartView_VeloCrv07ComboBox.SelectedIndex, 6);
        }

        private void PartView_VeloCrv08ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e) {
            this.Sav_PartPara[7].MIDI_VeloCurve = (byte)this.PartView_VeloCrv08ComboBox.SelectedIndex;
            this.SendMIDIData("PartPara_VeloCurve", this.PartView_VeloCrv08ComboBox.SelectedIndex, 7);
        }

        /// <summary>
        /// Box 09 maps to index 8 and part 8.
        /// </summary>
        private void PartView_VeloCrv09ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e) {
            this.Sav_PartPara[8].MIDI_VeloCurve = (byte)this.PartView_VeloCrv09ComboBox.SelectedIndex;
            this.SendMIDIData("PartPara_VeloCurve", this.PartView_VeloCrv09ComboBox.SelectedIndex, 8);
        }

        private void PartView_VeloCrv10ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e) {
            this.Sav_PartPara[9].MIDI_VeloCurve = (byte)this.PartView_VeloCrv10ComboBox.SelectedIndex;
            this.SendMIDIData("PartPara_VeloCurve", this.PartView_VeloCrv10ComboBox.SelectedIndex, 9);
        }

        private void PartView_VeloCrv11ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e) {
            this.Sav_PartPara[10].MIDI_VeloCurve = (byte)this.PartView_VeloCrv11ComboBox.SelectedIndex;
            this.SendMIDIData("PartPara_VeloCurve", this.PartView_VeloCrv11ComboBox.SelectedIndex, 10);
        }

        private void PartView_VeloCrv12ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e) {
            this.Sav_PartPara[11].MIDI_VeloCurve = (byte)this.PartView_VeloCrv12ComboBox.SelectedIndex;
            this.SendMIDIData("PartPara_VeloCurve", this.PartView_VeloCrv12ComboBox.SelectedIndex, 11);
        }

        private void PartView_VeloCrv13ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e) {
            this.Sav_PartPara[12].MIDI_VeloCurve = (byte)this.PartView_VeloCrv13ComboBox.SelectedIndex;
            this.SendMIDIData("PartPara_VeloCurve", this.PartView_VeloCrv13ComboBox.SelectedIndex, 12);
        }

        private void PartView_VeloCrv14ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e) {
            this.Sav_PartPara[13].MIDI_VeloCurve = (byte)this.PartView_VeloCrv14ComboBox.SelectedIndex;
            this.SendMIDIData("PartPara_VeloCurve", this.PartView_VeloCrv14ComboBox.SelectedIndex, 13);
        }

        private void PartView_VeloCrv15ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e) {
            this.Sav_PartPara[14].MIDI_VeloCurve = (byte)this.PartView_VeloCrv15ComboBox.SelectedIndex;
            this.SendMIDIData("PartPara_VeloCurve", this.PartView_VeloCrv15ComboBox.SelectedIndex, 14);
        }

        /// <summary>
        /// The highest velocity-curve box writes index 15.
        /// </summary>
        private void PartView_VeloCrv16ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e) {
            this.Sav_PartPara[15].MIDI_VeloCurve = (byte)this.PartView_VeloCrv16ComboBox.SelectedIndex;
            this.SendMIDIData("PartPara_VeloCurve", this.PartView_VeloCrv16ComboBox.SelectedIndex, 15);
        }

        /// <summary>
        /// Hover focus for the three tone boxes works the same way as for the per-part boxes above.
        /// </summary>
        private void Part_Tone_TypeComboBox_MouseEnter(object sender, MouseEventArgs e) {
            this.Part_Tone_TypeComboBox.Focus();
        }

        private void Part_Tone_BankComboBox_MouseEnter(object sender, MouseEventArgs e) {
            this.Part_Tone_BankComboBox.Focus();
        }

        private void Part_Tone_ToneComboBox_MouseEnter(object sender, MouseEventArgs e) {
            this.Part_Tone_ToneComboBox.Focus();
        }

        /// <summary>
        /// Rebuilds the bank list for the currently selected part from its Tone_Type and the four
        /// VSlot strings. Preset and User always take indexes 0 and 1, and GM2 is added at index 2
        /// only for types above 2. Expansion banks follow in the fixed order ExSN1 to ExSN6, SRX01
        /// to SRX12, then ExPCM, whatever slot they sit in. For example, with type 3, VSlot[0]
        /// starting "SRX03" and VSlot[1] starting "SRX01", the list is Preset, User, GM2, then the
        /// SRX01 entry, then the SRX03 entry. No item is selected at the end.
        /// </summary>
        private void Part_Tone_BankSetup() {
            // SetFlag stays raised for the whole rebuild. Clearing the items drops the current
            // selection, and the following adds change the bank box while the flag is set.
            SetFlag = true;
            this.Part_Tone_BankComboBox.Items.Clear();
            this.Part_Tone_BankComboBox.Items.Add("Preset");
            this.Part_Tone_BankComboBox.Items.Add("User");
            // Because GM2 is conditional, bank index 2 means GM2 only for types 3 and above. For
            // types 0 to 2, index 2 is either the first expansion entry or absent.
            if (this.Sav_PartPara[(int)this.Sav_StudioSetPara.SelectedPart].Tone_Type > 2)
                this.Part_Tone_BankComboBox.Items.Add("GM2");
            // Each loop tests four slots, so VSlot needs at least four strings of five or more
            // characters. A shorter or null entry makes Substring or the call itself throw. A slot
            // whose prefix matches no test in a loop adds nothing there.
            for (int index = 0; index <= 3; ++index) {
                // Each prefix pairs with a type test. ExSN1 is added only for type 0 and ExSN6
                // only for type 2. SRX01 is added for any type above 2.
                if (VSlot[index].Substring(0, 5) == "ExSN1" && this.Sav_PartPara[(int)this.Sav_StudioSetPara.SelectedPart].Tone_Type == 0) {
                    this.Part_Tone_BankComboBox.Items.Add(VSlot[index]);
                }
                if (VSlot[index].Substring(0, 5) == "ExSN6" && this.Sav_PartPara[(int)this.Sav_StudioSetPara.SelectedPart].Tone_Type == 2) {
                    this.Part_Tone_BankComboBox.Items.Add((object)VSlot[index]);
                }
                if (VSlot[index].Substring(0, 5) == "SRX01" && this.Sav_PartPara[(int)this.Sav_StudioSetPara.SelectedPart].Tone_Type > 2) {
                    this.Part_Tone_BankComboBox.Items.Add((object)VSlot[index]);
                }
            }
            // The type tests are not uniform. SRX02, SRX04 and SRX10 to SRX12 need type exactly 3,
            // while SRX01, SRX03, SRX05 to SRX09 and ExPCM accept any type above 2. With type 4,
            // an SRX02 slot is skipped but an SRX03 slot is listed.
            for (int index = 0; index <= 3; ++index) {
                if (VSlot[index].Substring(0, 5) == "ExSN2" && this.Sav_PartPara[(int)this.Sav_StudioSetPara.SelectedPart].Tone_Type == 0) {
                    this.Part_Tone_BankComboBox.Items.Add(VSlot[index]);
                }
                if (VSlot[index].Substring(0, 5) == "SRX02" && this.Sav_PartPara[(int)this.Sav_StudioSetPara.SelectedPart].Tone_Type == 3) {
                    this.Part_Tone_BankComboBox.Items.Add((object)VSlot[index]);
                }
            }
            for (int index = 0; index <= 3; ++index) {
                if (VSlot[index].Substring(0, 5) == "ExSN3" && this.Sav_PartPara[(int)this.Sav_StudioSetPara.SelectedPart].Tone_Type == 0) {
                    this.Part_Tone_BankComboBox.Items.Add(VSlot[index]);
                }
                if (VSlot[index].Substring(0, 5) == "SRX03" && this.Sav_PartPara[(int)this.Sav_StudioSetPara.SelectedPart].Tone_Type > 2) {
                    this.Part_Tone_BankComboBox.Items.Add((object)VSlot[index]);
                }
            }
            // ExSN4 for type 0 and SRX04 for type exactly 3. One pass over the slots per prefix
            // group keeps the group order fixed.
            for (int index = 0; index <= 3; ++index) {
                if (VSlot[index].Substring(0, 5) == "ExSN4" && this.Sav_PartPara[(int)this.Sav_StudioSetPara.SelectedPart].Tone_Type == 0) {
                    this.Part_Tone_BankComboBox.Items.Add(VSlot[index]);
                }
                if (VSlot[index].Substring(0, 5) == "SRX04" && this.Sav_PartPara[(int)this.Sav_StudioSetPara.SelectedPart].Tone_Type == 3) {
                    this.Part_Tone_BankComboBox.Items.Add((object)VSlot[index]);
                }
            }
            for (int index = 0; index <= 3; ++index) {
                if (VSlot[index].Substring(0, 5) == "ExSN5" && this.Sav_PartPara[(int)this.Sav_StudioSetPara.SelectedPart].Tone_Type == 0) {
                    this.Part_Tone_BankComboBox.Items.Add(VSlot[index]);
                }
                if (VSlot[index].Substring(0, 5) == "SRX05" && this.Sav_PartPara[(int)this.Sav_StudioSetPara.SelectedPart].Tone_Type > 2) {
                    this.Part_Tone_BankComboBox.Items.Add((object)VSlot[index]);
                }
            }
            // From here on, each loop checks a single SRX prefix.
            for (int index = 0; index <= 3; ++index) {
                if (VSlot[index].Substring(0, 5) == "SRX06" && this.Sav_PartPara[(int)this.Sav_StudioSetPara.SelectedPart].Tone_Type > 2) {
                    this.Part_Tone_BankComboBox.Items.Add((object)VSlot[index]);
                }
            }
            for (int index = 0; index <= 3; ++index) {
                if (VSlot[index].Substring(0, 5) == "SRX07" && this.Sav_PartPara[(int)this.Sav_StudioSetPara.SelectedPart].Tone_Type > 2) {
                    this.Part_Tone_BankComboBox.Items.Add((object)VSlot[index]);
                }
            }
            for (int index = 0; index <= 3; ++index) {
                if (VSlot[index].Substring(0, 5) == "SRX08" && this.Sav_PartPara[(int)this.Sav_StudioSetPara.SelectedPart].Tone_Type > 2) {
                    this.Part_Tone_BankComboBox.Items.Add((object)VSlot[index]);
                }
            }
            for (int index = 0; index <= 3; ++index) {
                if (VSlot[index].Substring(0, 5) == "SRX09" && this.Sav_PartPara[(int)this.Sav_StudioSetPara.SelectedPart].Tone_Type > 2) {
                    this.Part_Tone_BankComboBox.Items.Add((object)VSlot[index]);
                }
            }
            // SRX10, like SRX11 and SRX12 below, is listed only when the type equals 3.
            for (int index = 0; index <= 3; ++index) {
                if (VSlot[index].Substring(0, 5) == "SRX10" && this.Sav_PartPara[(int)this.Sav_StudioSetPara.SelectedPart].Tone_Type == 3) {
                    this.Part_Tone_BankComboBox.Items.Add((object)VSlot[index]);
                }
            }
            for (int index = 0; index <= 3; ++index) {
                if (VSlot[index].Substring(0, 5) == "SRX11" && this.Sav_PartPara[(int)this.Sav_StudioSetPara.SelectedPart].Tone_Type == 3) {
                    this.Part_Tone_BankComboBox.Items.Add((object)VSlot[index]);
                }
            }
            for (int index = 0; index <= 3; ++index) {
                if (VSlot[index].Substring(0, 5) == "SRX12" && this.Sav_PartPara[(int)this.Sav_StudioSetPara.SelectedPart].Tone_Type == 3) {
                    this.Part_Tone_BankComboBox.Items.Add((object)VSlot[index]);
                }
            }
            // ExPCM is appended last and needs a type above 2, so it always follows GM2 and any
            // SRX entries.
            for (int index = 0; index <= 3; ++index) {
                if (VSlot[index].Substring(0, 5) == "ExPCM" && this.Sav_PartPara[(int)this.Sav_StudioSetPara.SelectedPart].Tone_Type > 2) {
                    this.Part_Tone_BankComboBox.Items.Add((object)VSlot[index]);
                }
            }
            // The flag is lowered only after every item is added. The caller must then choose a
            // selection, because the rebuilt list has none.
            SetFlag = false;
        }

        /// <summary>
        /// The order of steps matters here: store the type, mirror it, rebuild the banks, select a
        /// bank, enable the editor tabs, then send the program change built from the boxes.
        /// </summary>
        private void Part_Tone_TypeComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e) {
            // The type is stored before the rebuild, because Part_Tone_BankSetup reads Tone_Type
            // of the selected part. Doing it later would build the list for the old type.
            this.Sav_PartPara[(int)this.Sav_StudioSetPara.SelectedPart].Tone_Type = (byte)this.Part_Tone_TypeComboBox.SelectedIndex;
            // ToneTypeSetFlag brackets only this assignment. Anything that changes
            // ToneTypeComboBox under the flag sees the change as a mirror from this box.
            ToneTypeSetFlag = true;
            this.ToneTypeComboBox.SelectedIndex = this.Part_Tone_TypeComboBox.SelectedIndex;
            ToneTypeSetFlag = false;
            this.Part_Tone_BankSetup();
            // Only a stored Tone_Bank of 1 selects User. Every other value falls back to Preset,
            // so a stored bank of 2 (GM2 or an expansion entry) shows as index 0 after a type
            // change.
            if (this.Sav_PartPara[(int)this.Sav_StudioSetPara.SelectedPart].Tone_Bank == 1) {
                this.Part_Tone_BankComboBox.SelectedIndex = 1;
            } else {
                this.Part_Tone_BankComboBox.SelectedIndex = 0;
            }
            // VoiceEditorTabEnable runs after the type and bank are in place, and before the
            // program change is sent.
            this.VoiceEditorTabEnable();
            // The bank is passed as text: the items are strings, so SelectedValue is the item
            // itself, here "Preset" or "User" because the bank was just set to index 0 or 1. The
            // tone index is read as it stands, because this handler does not rebuild the tone box.
            ProgChange(this.Part_Tone_TypeComboBox.SelectedIndex, this.Part_Tone_BankComboBox.SelectedValue.ToString(), this.Part_Tone_ToneComboBox.SelectedIndex, this.Sav_StudioSetPara.SelectedPart);
        }
    }
}
