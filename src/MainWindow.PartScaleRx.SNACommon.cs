/*
 * Event handlers for the main window's part scale tuning, its MIDI receive switches and velocity
 * curve, and the common settings of the SN-A tone. These settings cover name, category, phrase,
 * level, mono/poly, octave shift, controller offsets, and the bank and instrument lists. Most
 * handlers read the control, write the value into a saved per-part record indexed by
 * Sav_StudioSetPara.SelectedPart, then call SendMIDIData (or SendNameMIDIData for the name) with a
 * parameter key, the value and the part. The scale tune handlers are the exception: they write no
 * saved record, call KeyScaleCustomDataSet first, and act only while SetFlag is false. The bank
 * handler is gated by BankComboBoxInitFlag, raises SNA_SetFlag while it rebuilds the instrument
 * list, and uses ParaDataSetFlag to decide whether to pick the first instrument.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Xml.Serialization;
using System.Windows.Interop;

namespace Integra_7Editor
{
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Keyboard Scaling C TuneComboBox完全選択リスト
        /// </summary>
        private void Part_Scale_TuneCComboBox_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // SetFlag gates everything. While it is set, a selection change made by code neither
            // recomputes the custom scale nor transmits, so only changes made with the flag
            // cleared reach the device.
            if (!SetFlag)
            {
                // KeyScaleCustomDataSet is called before sending, so anything it derives from the
                // tune combo boxes is already current when the C value goes out. This handler
                // writes nothing into Sav_PartPara itself.
                KeyScaleCustomDataSet();
                // The raw SelectedIndex goes out unconverted for the currently selected part. When
                // nothing is selected, that index is -1.
                SendMIDIData("PartPara_ScaleTuneC", Part_Scale_TuneCComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart);
            }
        }

        /// <summary>
        /// Keyboard Scaling C# TuneComboBox完全選択リスト
        /// </summary>
        private void Part_Scale_TuneCSharpComboBox_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // This uses the same SetFlag gate as the C handler. Without it, filling the tune combo
            // boxes from stored data would send every step back to the device.
            if (!SetFlag)
            {
                // The custom scale data is refreshed before the send here too, keeping the order
                // refresh-then-transmit for every tune step.
                KeyScaleCustomDataSet();
                // The key string contains a literal '#' for the sharp. Keys must match whatever
                // SendMIDIData looks up, character for character.
                SendMIDIData("PartPara_ScaleTuneC#", Part_Scale_TuneCSharpComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart);
            }
        }

        /// <summary>
        /// Keyboard Scaling D TuneComboBox完全選択リスト
        /// </summary>
        private void Part_Scale_TuneDComboBox_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // This handler is skipped while SetFlag is set, exactly like the other tune handlers.
            if (!SetFlag)
            {
                KeyScaleCustomDataSet();
                // The value sent is the combo box index, not a cent or pitch figure. Any mapping
                // from index to tuning is outside this handler.
                SendMIDIData("PartPara_ScaleTuneD", Part_Scale_TuneDComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart);
            }
        }

        /// <summary>
        /// Keyboard Scaling E♭ TuneComboBox完全選択リスト
        /// </summary>
        private void Part_Scale_TuneEFlatComboBox_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // The E flat step follows the same gated pattern.
            if (!SetFlag)
            {
                KeyScaleCustomDataSet();
                // Flats are spelled with a lowercase 'b' in the key ("Eb"), unlike the '♭' in the
                // summary.
                SendMIDIData("PartPara_ScaleTuneEb", Part_Scale_TuneEFlatComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart);
            }
        }

        /// <summary>
        /// Keyboard Scaling E TuneComboBox完全選択リスト
        /// </summary>
        private void Part_Scale_TuneEComboBox_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // This is the E step, gated by SetFlag.
            if (!SetFlag)
            {
                // The refresh runs only on the path that also sends, so a code-driven change
                // leaves the custom scale data untouched.
                KeyScaleCustomDataSet();
                SendMIDIData("PartPara_ScaleTuneE", Part_Scale_TuneEComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart);
            }
        }

        /// <summary>
        /// Keyboard Scaling F TuneComboBox完全選択リスト
        /// </summary>
        private void Part_Scale_TuneFComboBox_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // The F step follows the same pattern.
            if (!SetFlag)
            {
                KeyScaleCustomDataSet();
                // The selected part is passed unchanged; the tune value applies to that part only.
                SendMIDIData("PartPara_ScaleTuneF", Part_Scale_TuneFComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart);
            }
        }

        /// <summary>
        /// Keyboard Scaling F# TuneComboBox完全選択リスト
        /// </summary>
        private void Part_Scale_TuneFSharpComboBox_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // The F sharp step follows the same pattern.
            if (!SetFlag)
            {
                KeyScaleCustomDataSet();
                // As with C#, the sharp is a literal '#' in the key.
                SendMIDIData("PartPara_ScaleTuneF#", Part_Scale_TuneFSharpComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart);
            }
        }

        /// <summary>
        /// Keyboard Scaling G TuneComboBox完全選択リスト
        /// </summary>
        private void Part_Scale_TuneGComboBox_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // The G step follows the same pattern.
            if (!SetFlag)
            {
                KeyScaleCustomDataSet();
                // Only the selected index is transmitted; the combo box text is not read.
                SendMIDIData("PartPara_ScaleTuneG", Part_Scale_TuneGComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart);
            }
        }

        /// <summary>
        /// Keyboard Scaling G# TuneComboBox完全選択リスト
        /// </summary>
        private void Part_Scale_TuneGSharpComboBox_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // The G sharp step follows the same pattern.
            if (!SetFlag)
            {
                KeyScaleCustomDataSet();
                // The sharp key uses '#', matching the C# and F# handlers.
                SendMIDIData("PartPara_ScaleTuneG#", Part_Scale_TuneGSharpComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart);
            }
        }

        /// <summary>
        /// Keyboard Scaling A TuneComboBox完全選択リスト
        /// </summary>
        private void Part_Scale_TuneAComboBox_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // The A step follows the same pattern.
            if (!SetFlag)
            {
                KeyScaleCustomDataSet();
                // The A step is sent like the others. No special handling for a reference pitch
                // appears here.
                SendMIDIData("PartPara_ScaleTuneA", Part_Scale_TuneAComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart);
            }
        }

        /// <summary>
        /// Keyboard Scaling B♭ TuneComboBox完全選択リスト
        /// </summary>
        private void Part_Scale_TuneBFlatComboBox_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // The B flat step follows the same pattern.
            if (!SetFlag)
            {
                KeyScaleCustomDataSet();
                // The key uses "Bb", matching the "Eb" spelling.
                SendMIDIData("PartPara_ScaleTuneBb", Part_Scale_TuneBFlatComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart);
            }
        }

        /// <summary>
        /// Keyboard Scaling B TuneComboBox完全選択リスト
        /// </summary>
        private void Part_Scale_TuneBComboBox_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // This is the B step, the last of the twelve tune handlers, and is gated like the
            // rest.
            if (!SetFlag)
            {
                KeyScaleCustomDataSet();
                // The B step is sent like the others.
                SendMIDIData("PartPara_ScaleTuneB", Part_Scale_TuneBComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart);
            }
        }

        /// <summary>
        /// Rx. Prog Change有効
        /// </summary>
        private void Part_MIDI_RxProgChangeCheckBox_Checked(object sender, System.Windows.RoutedEventArgs e)
        {
            // The part number is cast to byte to index the saved part array. The flag is written
            // before sending so the saved record and the device agree after the call.
            Sav_PartPara[(byte)Sav_StudioSetPara.SelectedPart].MIDI_RxProgChange = true;
            // Checked sends 1 and Unchecked sends 0. There is no SetFlag gate, so setting
            // IsChecked from code also stores and transmits.
            SendMIDIData("PartPara_RxProgChange", 1, Sav_StudioSetPara.SelectedPart);
        }

        /// <summary>
        /// Rx. Prog Change無効
        /// </summary>
        private void Part_MIDI_RxProgChangeCheckBox_Unchecked(object sender, System.Windows.RoutedEventArgs e)
        {
            // Unchecked clears the same field that Checked sets, so the saved flag always follows
            // the box's last checked state.
            Sav_PartPara[(byte)Sav_StudioSetPara.SelectedPart].MIDI_RxProgChange = false;
            // The value 0 is sent under the same key as the Checked handler.
            SendMIDIData("PartPara_RxProgChange", 0, Sav_StudioSetPara.SelectedPart);
        }

        /// <summary>
        /// Rx. Bank Select有効
        /// </summary>
        private void Part_MIDI_RxBankSelCheckBox_Checked(object sender, System.Windows.RoutedEventArgs e)
        {
            // The bank select receive flag is stored per part in the same way.
            Sav_PartPara[(byte)Sav_StudioSetPara.SelectedPart].MIDI_RxBankSel = true;
            // The bank select switch is sent as 1.
            SendMIDIData("PartPara_RxBankSel", 1, Sav_StudioSetPara.SelectedPart);
        }

        /// <summary>
        /// Rx. Bank Select無効
        /// </summary>
        private void Part_MIDI_RxBankSelCheckBox_Unchecked(object sender, System.Windows.RoutedEventArgs e)
        {
            // The bank select flag is cleared for the selected part.
            Sav_PartPara[(byte)Sav_StudioSetPara.SelectedPart].MIDI_RxBankSel = false;
            SendMIDIData("PartPara_RxBankSel", 0, Sav_StudioSetPara.SelectedPart);
        }

        /// <summary>
        /// Rx. Pitch Bend有効
        /// </summary>
        private void Part_MIDI_RxPitchBendCheckBox_Checked(object sender, System.Windows.RoutedEventArgs e)
        {
            // The pitch bend receive flag is set on the selected part's record.
            Sav_PartPara[(byte)Sav_StudioSetPara.SelectedPart].MIDI_RxPitchBend = true;
            SendMIDIData("PartPara_RxPitchBend", 1, Sav_StudioSetPara.SelectedPart);
        }

        /// <summary>
        /// Rx. Pitch Bend無効
        /// </summary>
        private void Part_MIDI_RxPitchBendCheckBox_Unchecked(object sender, System.Windows.RoutedEventArgs e)
        {
            // The pitch bend receive flag is cleared; 0 is sent next.
            Sav_PartPara[(byte)Sav_StudioSetPara.SelectedPart].MIDI_RxPitchBend = false;
            SendMIDIData("PartPara_RxPitchBend", 0, Sav_StudioSetPara.SelectedPart);
        }

        /// <summary>
        /// Rx. Poly Key Press有効
        /// </summary>
        private void Part_MIDI_RxPolyKeyPressCheckBox_Checked(object sender, System.Windows.RoutedEventArgs e)
        {
            // The poly key pressure receive flag is set for the selected part.
            Sav_PartPara[(byte)Sav_StudioSetPara.SelectedPart].MIDI_RxPolyKeyPress = true;
            SendMIDIData("PartPara_RxPolyKeyPress", 1, Sav_StudioSetPara.SelectedPart);
        }

        /// <summary>
        /// Rx. Poly Key Press無効
        /// </summary>
        private void Part_MIDI_RxPolyKeyPressCheckBox_Unchecked(object sender, System.Windows.RoutedEventArgs e)
        {
            // The poly key pressure receive flag is cleared for the selected part.
            Sav_PartPara[(byte)Sav_StudioSetPara.SelectedPart].MIDI_RxPolyKeyPress = false;
            SendMIDIData("PartPara_RxPolyKeyPress", 0, Sav_StudioSetPara.SelectedPart);
        }

        /// <summary>
        /// Rx. Ch Press有効
        /// </summary>
        private void Part_MIDI_RxChPressCheckBox_Checked(object sender, System.Windows.RoutedEventArgs e)
        {
            // The channel pressure receive flag is set for the selected part.
            Sav_PartPara[(byte)Sav_StudioSetPara.SelectedPart].MIDI_RxChPress = true;
            SendMIDIData("PartPara_RxChPress", 1, Sav_StudioSetPara.SelectedPart);
        }

        /// <summary>
        /// Rx. Ch Press無効
        /// </summary>
        private void Part_MIDI_RxChPressCheckBox_Unchecked(object sender, System.Windows.RoutedEventArgs e)
        {
            // The channel pressure receive flag is cleared for the selected part.
            Sav_PartPara[(byte)Sav_StudioSetPara.SelectedPart].MIDI_RxChPress = false;
            SendMIDIData("PartPara_RxChPress", 0, Sav_StudioSetPara.SelectedPart);
        }

        /// <summary>
        /// Rx. Modulation有効
        /// </summary>
        private void Part_MIDI_RxModulationCheckBox_Checked(object sender, System.Windows.RoutedEventArgs e)
        {
            // The modulation receive flag is set for the selected part.
            Sav_PartPara[(byte)Sav_StudioSetPara.SelectedPart].MIDI_RxModulation = true;
            SendMIDIData("PartPara_RxModulation", 1, Sav_StudioSetPara.SelectedPart);
        }

        /// <summary>
        /// Rx. Modulation無効
        /// </summary>
        private void Part_MIDI_RxModulationCheckBox_Unchecked(object sender, System.Windows.RoutedEventArgs e)
        {
            // The modulation receive flag is cleared for the selected part.
            Sav_PartPara[(byte)Sav_StudioSetPara.SelectedPart].MIDI_RxModulation = false;
            SendMIDIData("PartPara_RxModulation", 0, Sav_StudioSetPara.SelectedPart);
        }

        /// <summary>
        /// Rx. Volume有効
        /// </summary>
        private void Part_MIDI_RxVolumeCheckBox_Checked(object sender, System.Windows.RoutedEventArgs e)
        {
            // The volume receive flag is set for the selected part.
            Sav_PartPara[(byte)Sav_StudioSetPara.SelectedPart].MIDI_RxVolume = true;
            SendMIDIData("PartPara_RxVolume", 1, Sav_StudioSetPara.SelectedPart);
        }

        /// <summary>
        /// Rx. Volume無効
        /// </summary>
        private void Part_MIDI_RxVolumeCheckBox_Unchecked(object sender, System.Windows.RoutedEventArgs e)
        {
            // The volume receive flag is cleared for the selected part.
            Sav_PartPara[(byte)Sav_StudioSetPara.SelectedPart].MIDI_RxVolume = false;
            SendMIDIData("PartPara_RxVolume", 0, Sav_StudioSetPara.SelectedPart);
        }

        /// <summary>
        /// Rx. Pan有効
        /// </summary>
        private void Part_MIDI_RxPanCheckBox_Checked(object sender, System.Windows.RoutedEventArgs e)
        {
            // The pan receive flag is set for the selected part.
            Sav_PartPara[(byte)Sav_StudioSetPara.SelectedPart].MIDI_RxPan = true;
            SendMIDIData("PartPara_RxPan", 1, Sav_StudioSetPara.SelectedPart);
        }

        /// <summary>
        /// Rx. Pan無効
        /// </summary>
        private void Part_MIDI_RxPanCheckBox_Unchecked(object sender, System.Windows.RoutedEventArgs e)
        {
            // The pan receive flag is cleared for the selected part.
            Sav_PartPara[(byte)Sav_StudioSetPara.SelectedPart].MIDI_RxPan = false;
            SendMIDIData("PartPara_RxPan", 0, Sav_StudioSetPara.SelectedPart);
        }

        /// <summary>
        /// Rx. Expression有効
        /// </summary>
        private void Part_MIDI_RxExpressionCheckBox_Checked(object sender, System.Windows.RoutedEventArgs e)
        {
            // The expression receive flag is set for the selected part.
            Sav_PartPara[(byte)Sav_StudioSetPara.SelectedPart].MIDI_RxExpression = true;
            SendMIDIData("PartPara_RxExpression", 1, Sav_StudioSetPara.SelectedPart);
        }

        /// <summary>
        /// Rx. Expression無効
        /// </summary>
        private void Part_MIDI_RxExpressionCheckBox_Unchecked(object sender, System.Windows.RoutedEventArgs e)
        {
            // The expression receive flag is cleared for the selected part.
            Sav_PartPara[(byte)Sav_StudioSetPara.SelectedPart].MIDI_RxExpression = false;
            SendMIDIData("PartPara_RxExpression", 0, Sav_StudioSetPara.SelectedPart);
        }

        /// <summary>
        /// Rx. Hold-1有効
        /// </summary>
        private void Part_MIDI_RxHold_1CheckBox_Checked(object sender, System.Windows.RoutedEventArgs e)
        {
            // The field is MIDI_RxHold_1, while the key sent on the next line is "PartPara_RxHold"
            // without the suffix.
            Sav_PartPara[(byte)Sav_StudioSetPara.SelectedPart].MIDI_RxHold_1 = true;
            SendMIDIData("PartPara_RxHold", 1, Sav_StudioSetPara.SelectedPart);
        }

        /// <summary>
        /// Rx. Hold-1無効
        /// </summary>
        private void Part_MIDI_RxHold_1CheckBox_Unchecked(object sender, System.Windows.RoutedEventArgs e)
        {
            // Clearing Hold-1 sends 0 under the same "PartPara_RxHold" key.
            Sav_PartPara[(byte)Sav_StudioSetPara.SelectedPart].MIDI_RxHold_1 = false;
            SendMIDIData("PartPara_RxHold", 0, Sav_StudioSetPara.SelectedPart);
        }

        /// <summary>
        /// Velocity Curve ComboBoxのフォーカス
        /// </summary>
        private void Part_MIDI_VeloCurveComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // Keyboard focus moves to the combo box as soon as the pointer enters it, so input
            // aimed at the focused control reaches it without a click.
            Part_MIDI_VeloCurveComboBox.Focus();
        }

        /// <summary>
        /// Velocity Curve
        /// </summary>
        private void Part_MIDI_VeloCurveComboBox_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // SelectedIndex is cast to byte for storage. An index of -1 (no selection) becomes 255
            // in an unchecked cast, while the int -1 is what gets sent.
            Sav_PartPara[(byte)Sav_StudioSetPara.SelectedPart].MIDI_VeloCurve = (byte)Part_MIDI_VeloCurveComboBox.SelectedIndex;
            // There is no SetFlag gate here; any selection change, including one made by code, is
            // stored and transmitted.
            SendMIDIData("PartPara_VeloCurve", Part_MIDI_VeloCurveComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart);
        }

        /// <summary>
        /// [SN-A]ToneCategoryのCombboBoxのフォーカス
        /// </summary>
        private void SNA_ToneCategoryComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // The hover-to-focus pattern is applied to the tone category list.
            SNA_ToneCategoryComboBox.Focus();
        }

        /// <summary>
        /// [SN-A]ToneName
        /// </summary>
        private void SNA_ToneNameTextBox_GotFocus(object sender, System.Windows.RoutedEventArgs e)
        {
            // If the input method is on when the name box gains focus, it is switched off so typed
            // characters go straight into the box without composition.
            if (System.Windows.Input.InputMethod.Current.ImeState == System.Windows.Input.InputMethodState.On)
            {
                // Only the IME state is changed; the text and caret are left as they are.
                System.Windows.Input.InputMethod.Current.ImeState = InputMethodState.Off;
            }
        }

        /// <summary>
        /// [SN-A]ToneName
        /// </summary>
        private void SNA_ToneNameTextBox_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            // This check is repeated on every text change because the IME can be turned back on
            // after the box already has focus.
            if (System.Windows.Input.InputMethod.Current.ImeState == System.Windows.Input.InputMethodState.On)
            {
                System.Windows.Input.InputMethod.Current.ImeState = InputMethodState.Off;
            }

            // The whole current text becomes the saved tone name of the selected part. No length
            // or character check happens here.
            Sav_SNA_Common[(byte)Sav_StudioSetPara.SelectedPart].ToneName = SNA_ToneNameTextBox.Text;
            // The full name is sent on each change, so typing a five-letter name transmits five
            // times, once per keystroke, while a paste transmits once.
            SendNameMIDIData("SNA", SNA_ToneNameTextBox.Text, Sav_StudioSetPara.SelectedPart, 0);
        }

        /// <summary>
        /// [SN-A]Tone Category ComboBox
        /// </summary>
        private void SNA_ToneCategoryComboBox_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // The category index is stored as a byte, so the stored number is the list position.
            Sav_SNA_Common[(byte)Sav_StudioSetPara.SelectedPart].ToneCategory = (byte)SNA_ToneCategoryComboBox.SelectedIndex;
            // The category is sent as the raw SelectedIndex for the selected part.
            SendMIDIData("SNA_ToneCategory", SNA_ToneCategoryComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart);
        }

        /// <summary>
        /// [SN-A]Phrase Num ComboBoxのフォーカス
        /// </summary>
        private void SNA_PhraseNumComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // The hover-to-focus pattern is applied to the phrase number list.
            SNA_PhraseNumComboBox.Focus();
        }

        /// <summary>
        /// [SN-A]Phrase Num
        /// </summary>
        private void SNA_PhraseNumComboBox_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // The phrase number is the list position cast to byte.
            Sav_SNA_Common[(byte)Sav_StudioSetPara.SelectedPart].PhraseNum = (byte)SNA_PhraseNumComboBox.SelectedIndex;
            // The int SelectedIndex is sent here, whereas the octave shift handlers send the
            // stored byte.
            SendMIDIData("SNA_PhraseNum", SNA_PhraseNumComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart);
        }

        /// <summary>
        /// [SN-A]Phrase Oct Shift ComboBoxのフォーカス
        /// </summary>
        private void SNA_PhraseOctShiftComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // The hover-to-focus pattern is applied to the phrase octave shift list.
            SNA_PhraseOctShiftComboBox.Focus();
        }

        /// <summary>
        /// [SN-A]Phrase Oct Shift
        /// </summary>
        private void SNA_PhraseOctShiftComboBox_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // The list position is stored as the shift value. Any centring of that value is not
            // done in this handler.
            Sav_SNA_Common[(byte)Sav_StudioSetPara.SelectedPart].PhraseOctShift = (byte)SNA_PhraseOctShiftComboBox.SelectedIndex;
            // The stored byte, not SelectedIndex, is what gets sent, so an index of -1 would go
            // out as 255.
            SendMIDIData("SNA_PhraseOctShift", Sav_SNA_Common[(byte)Sav_StudioSetPara.SelectedPart].PhraseOctShift, Sav_StudioSetPara.SelectedPart);
        }

        /// <summary>
        /// [SN-A]Tone Level
        /// </summary>
        private void SNA_ToneLvlScrollBar_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double> e)
        {
            // The label shows the scroll value truncated to an integer; for example, 100.7 shows
            // "100".
            SNA_ToneLvlTextBlock.Text = ((int)SNA_ToneLvlScrollBar.Value).ToString();
            // The same truncation is applied for storage, so the text and the stored level agree;
            // 100.7 stores 100.
            Sav_SNA_Common[(byte)Sav_StudioSetPara.SelectedPart].ToneLvl = (byte)SNA_ToneLvlScrollBar.Value;
            // The stored byte is sent. ValueChanged fires for code-driven changes too, so loading
            // a value also transmits it.
            SendMIDIData("SNA_ToneLvl", Sav_SNA_Common[(byte)Sav_StudioSetPara.SelectedPart].ToneLvl, Sav_StudioSetPara.SelectedPart);
        }

        /// <summary>
        /// [SN-A]Tone Level MouseWheel
        /// </summary>
        private void SNA_ToneLvlScrollBar_MouseWheel(object sender, System.Windows.Input.MouseWheelEventArgs e)
        {
            // The wheel delta is integer-divided by 120. One forward notch (+120) lowers the value
            // by 1 and one backward notch raises it by 1, while a delta under 120 gives 0 and no
            // change. The new value is kept within the bar's Minimum and Maximum and raises
            // ValueChanged, which stores and sends.
            SNA_ToneLvlScrollBar.Value -= e.Delta / 120;
        }

        /// <summary>
        /// [SN-A]Mono/Poly Mono
        /// </summary>
        private void SNA_MonoRadioBtn_Checked(object sender, System.Windows.RoutedEventArgs e)
        {
            // Mono is stored as false and sent as 0.
            Sav_SNA_Common[(byte)Sav_StudioSetPara.SelectedPart].MonoPoly = false;
            // Only Checked is handled. In a radio group, checking Poly unchecks Mono without a
            // separate store or send.
            SendMIDIData("SNA_MonoPoly", 0, Sav_StudioSetPara.SelectedPart);
        }

        /// <summary>
        /// [SN-A]Mono/Poly Poly
        /// </summary>
        private void SNA_PolyRadioBtn_Checked(object sender, System.Windows.RoutedEventArgs e)
        {
            // Poly is stored as true and sent as 1.
            Sav_SNA_Common[(byte)Sav_StudioSetPara.SelectedPart].MonoPoly = true;
            SendMIDIData("SNA_MonoPoly", 1, Sav_StudioSetPara.SelectedPart);
        }

        /// <summary>
        /// [SN-A]Oct Shift ComboBoxのフォーカス
        /// </summary>
        private void SNA_OctShiftComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // The hover-to-focus pattern is applied to the octave shift list.
            SNA_OctShiftComboBox.Focus();
        }

        /// <summary>
        /// [SN-A]Oct Shift
        /// </summary>
        private void SNA_OctShiftComboBox_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // The position in the octave list is stored as a byte.
            Sav_SNA_Common[(byte)Sav_StudioSetPara.SelectedPart].OctShift = (byte)SNA_OctShiftComboBox.SelectedIndex;
            // The stored byte is sent, so the raw list position is what the device receives.
            SendMIDIData("SNA_OctShift", Sav_SNA_Common[(byte)Sav_StudioSetPara.SelectedPart].OctShift, Sav_StudioSetPara.SelectedPart);
        }

        /// <summary>
        /// [SN-A]Controllers Cutoff Offset
        /// </summary>
        private void SNA_CutoffOffsetScrollBar_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double> e)
        {
            // The scroll value is shown relative to 64. Values above 64 get a leading "+", 64
            // shows "0", and lower values are already negative: 70 gives "+6" and 58 gives "-6".
            if ((int)SNA_CutoffOffsetScrollBar.Value > 64)
            {
                SNA_CutoffOffsetTextBlock.Text = "+" + (((int)SNA_CutoffOffsetScrollBar.Value) - 64).ToString();
            }
            else
            {
                // This branch covers 64 and below. The subtraction yields 0 or a negative number
                // whose minus sign comes from ToString.
                SNA_CutoffOffsetTextBlock.Text = (((int)SNA_CutoffOffsetScrollBar.Value) - 64).ToString();
            }
            // The raw, unshifted value is stored; the minus-64 shift exists only in the label
            // text, so 70 is stored as 70.
            Sav_SNA_Common[(byte)Sav_StudioSetPara.SelectedPart].CutoffOffset = (byte)SNA_CutoffOffsetScrollBar.Value;
            // The stored raw byte is sent, so the device receives the value before the display
            // shift.
            SendMIDIData("SNA_CutoffOffset", Sav_SNA_Common[(byte)Sav_StudioSetPara.SelectedPart].CutoffOffset, Sav_StudioSetPara.SelectedPart);
        }

        /// <summary>
        /// [SN-A]Controllers Cutoff Offset MouseWheel
        /// </summary>
        private void SNA_CutoffOffsetScrollBar_MouseWheel(object sender, System.Windows.Input.MouseWheelEventArgs e)
        {
            // This is the same wheel rule as the level bar: one forward notch lowers the value by
            // 1. The resulting ValueChanged updates the label, saves the value and sends it.
            SNA_CutoffOffsetScrollBar.Value -= e.Delta / 120;
        }

        /// <summary>
        /// [SN-A]Controllers Resonance Offset
        /// </summary>
        private void SNA_ResoOffsetScrollBar_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double> e)
        {
            // The label uses the same centre of 64; for example, 80 shows "+16".
            if ((int)SNA_ResoOffsetScrollBar.Value > 64)
            {
                SNA_ResoOffsetTextBlock.Text = "+" + (((int)SNA_ResoOffsetScrollBar.Value) - 64).ToString();
            }
            else
            {
                // At 64 this branch shows "0"; at 40 it shows "-24".
                SNA_ResoOffsetTextBlock.Text = (((int)SNA_ResoOffsetScrollBar.Value) - 64).ToString();
            }
            // The raw value is stored as the resonance offset. The shifted number in the label is
            // not saved.
            Sav_SNA_Common[(byte)Sav_StudioSetPara.SelectedPart].ResonanceOffset = (byte)SNA_ResoOffsetScrollBar.Value;
            // The resonance offset goes out as the stored byte.
            SendMIDIData("SNA_ResoOffset", Sav_SNA_Common[(byte)Sav_StudioSetPara.SelectedPart].ResonanceOffset, Sav_StudioSetPara.SelectedPart);
        }

        /// <summary>
        /// [SN-A]Controllers Resonance Offset MouseWheel
        /// </summary>
        private void SNA_ResoOffsetScrollBar_MouseWheel(object sender, System.Windows.Input.MouseWheelEventArgs e)
        {
            // The wheel steps the resonance bar by whole units in the same direction as the other
            // bars.
            SNA_ResoOffsetScrollBar.Value -= e.Delta / 120;
        }

        /// <summary>
        /// [SN-A]Controllers Attack Offset
        /// </summary>
        private void SNA_AttackOffsetScrollBar_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double> e)
        {
            // The attack offset label is centred on 64; 65 shows "+1".
            if ((int)SNA_AttackOffsetScrollBar.Value > 64)
            {
                SNA_AttackOffsetTextBlock.Text = "+" + (((int)SNA_AttackOffsetScrollBar.Value) - 64).ToString();
            }
            else
            {
                // 63 shows "-1" through this branch.
                SNA_AttackOffsetTextBlock.Text = (((int)SNA_AttackOffsetScrollBar.Value) - 64).ToString();
            }
            // The raw attack value is stored; the label offset is not applied.
            Sav_SNA_Common[(byte)Sav_StudioSetPara.SelectedPart].AttackOffset = (byte)SNA_AttackOffsetScrollBar.Value;
            // The attack offset goes out as the stored raw byte for the selected part.
            SendMIDIData("SNA_AttackOffset", Sav_SNA_Common[(byte)Sav_StudioSetPara.SelectedPart].AttackOffset, Sav_StudioSetPara.SelectedPart);
        }

        /// <summary>
        /// [SN-A]Controllers Attack Offset MouseWheel
        /// </summary>
        private void SNA_AttackOffsetScrollBar_MouseWheel(object sender, System.Windows.Input.MouseWheelEventArgs e)
        {
            // Each full wheel notch changes the attack bar by one step.
            SNA_AttackOffsetScrollBar.Value -= e.Delta / 120;
        }

        /// <summary>
        /// [SN-A]Controllers Release Offset
        /// </summary>
        private void SNA_ReleaseOffsetScrollBar_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double> e)
        {
            // The release offset uses the same display rule; 127 would show "+63".
            if ((int)SNA_ReleaseOffsetScrollBar.Value > 64)
            {
                SNA_ReleaseOffsetTextBlock.Text = "+" + (((int)SNA_ReleaseOffsetScrollBar.Value) - 64).ToString();
            }
            else
            {
                // 0 would show "-64" through this branch.
                SNA_ReleaseOffsetTextBlock.Text = (((int)SNA_ReleaseOffsetScrollBar.Value) - 64).ToString();
            }
            // The raw release value is stored for the selected part.
            Sav_SNA_Common[(byte)Sav_StudioSetPara.SelectedPart].ReleaseOffset = (byte)SNA_ReleaseOffsetScrollBar.Value;
            // The release offset is sent as the stored byte.
            SendMIDIData("SNA_ReleaseOffset", Sav_SNA_Common[(byte)Sav_StudioSetPara.SelectedPart].ReleaseOffset, Sav_StudioSetPara.SelectedPart);
        }

        /// <summary>
        /// [SN-A]Controllers Release Offset MouseWheel
        /// </summary>
        private void SNA_ReleaseOffsetScrollBar_MouseWheel(object sender, System.Windows.Input.MouseWheelEventArgs e)
        {
            // Each full wheel notch changes the release bar by one step; partial deltas are lost
            // to integer division.
            SNA_ReleaseOffsetScrollBar.Value -= e.Delta / 120;
        }

        /// <summary>
        /// [SN-A]Controllers Portamento Time Offset
        /// </summary>
        private void SNA_PortaTimeOffsetScrollBar_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double> e)
        {
            // The portamento time offset is displayed relative to 64, like the other offsets.
            if ((int)SNA_PortaTimeOffsetScrollBar.Value > 64)
            {
                SNA_PortaTimeOffsetTextBlock.Text = "+" + (((int)SNA_PortaTimeOffsetScrollBar.Value) - 64).ToString();
            }
            else
            {
                // Values of 64 and below show without a plus sign.
                SNA_PortaTimeOffsetTextBlock.Text = (((int)SNA_PortaTimeOffsetScrollBar.Value) - 64).ToString();
            }
            // The raw portamento time value is stored.
            Sav_SNA_Common[(byte)Sav_StudioSetPara.SelectedPart].PortaTimeOffset = (byte)SNA_PortaTimeOffsetScrollBar.Value;
            // The portamento time offset goes out as the stored byte.
            SendMIDIData("SNA_PortaTimeOffset", Sav_SNA_Common[(byte)Sav_StudioSetPara.SelectedPart].PortaTimeOffset, Sav_StudioSetPara.SelectedPart);
        }

        /// <summary>
        /// [SN-A]Controllers Portamento Time Offset MouseWheel
        /// </summary>
        private void SNA_PortaTimeOffsetScrollBar_MouseWheel(object sender, System.Windows.Input.MouseWheelEventArgs e)
        {
            // Each full wheel notch changes the portamento bar by one step.
            SNA_PortaTimeOffsetScrollBar.Value -= e.Delta / 120;
        }

        /// <summary>
        /// [SN-A]Controllers Vibrato Rate
        /// </summary>
        private void SNA_VibRateScrollBar_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double> e)
        {
            // Vibrato rate is shown as an offset around 64 in the same way.
            if ((int)SNA_VibRateScrollBar.Value > 64)
            {
                SNA_VibRateTextBlock.Text = "+" + (((int)SNA_VibRateScrollBar.Value) - 64).ToString();
            }
            else
            {
                // Values of 64 and below show as 0 or negative.
                SNA_VibRateTextBlock.Text = (((int)SNA_VibRateScrollBar.Value) - 64).ToString();
            }
            // The raw vibrato rate is stored per part.
            Sav_SNA_Common[(byte)Sav_StudioSetPara.SelectedPart].VibratoRate = (byte)SNA_VibRateScrollBar.Value;
            // The vibrato rate is sent as the stored byte.
            SendMIDIData("SNA_VibRate", Sav_SNA_Common[(byte)Sav_StudioSetPara.SelectedPart].VibratoRate, Sav_StudioSetPara.SelectedPart);
        }

        /// <summary>
        /// [SN-A]Controllers Vibrato Rate MouseWheel
        /// </summary>
        private void SNA_VibRateScrollBar_MouseWheel(object sender, System.Windows.Input.MouseWheelEventArgs e)
        {
            // Each full wheel notch changes the vibrato rate bar by one step.
            SNA_VibRateScrollBar.Value -= e.Delta / 120;
        }

        /// <summary>
        /// [SN-A]Controllers Vibrato Depth
        /// </summary>
        private void SNA_VibDepthScrollBar_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double> e)
        {
            // Vibrato depth is shown as an offset around 64.
            if ((int)SNA_VibDepthScrollBar.Value > 64)
            {
                SNA_VibDepthTextBlock.Text = "+" + (((int)SNA_VibDepthScrollBar.Value) - 64).ToString();
            }
            else
            {
                // Values of 64 and below show as 0 or negative.
                SNA_VibDepthTextBlock.Text = (((int)SNA_VibDepthScrollBar.Value) - 64).ToString();
            }
            // The raw vibrato depth is stored per part.
            Sav_SNA_Common[(byte)Sav_StudioSetPara.SelectedPart].VibratoDepth = (byte)SNA_VibDepthScrollBar.Value;
            // The vibrato depth is sent as the stored byte.
            SendMIDIData("SNA_VibDepth", Sav_SNA_Common[(byte)Sav_StudioSetPara.SelectedPart].VibratoDepth, Sav_StudioSetPara.SelectedPart);
        }

        /// <summary>
        /// [SN-A]Controllers Vibrato Depth MouseWheel
        /// </summary>
        private void SNA_VibDepthScrollBar_MouseWheel(object sender, System.Windows.Input.MouseWheelEventArgs e)
        {
            // Each full wheel notch changes the vibrato depth bar by one step.
            SNA_VibDepthScrollBar.Value -= e.Delta / 120;
        }

        /// <summary>
        /// [SN-A]Controllers Vibrato Delay
        /// </summary>
        private void SNA_VibDelayScrollBar_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double> e)
        {
            // Vibrato delay is shown as an offset around 64.
            if ((int)SNA_VibDelayScrollBar.Value > 64)
            {
                SNA_VibDelayTextBlock.Text = "+" + (((int)SNA_VibDelayScrollBar.Value) - 64).ToString();
            }
            else
            {
                // Values of 64 and below show as 0 or negative.
                SNA_VibDelayTextBlock.Text = (((int)SNA_VibDelayScrollBar.Value) - 64).ToString();
            }
            // The raw vibrato delay is stored per part.
            Sav_SNA_Common[(byte)Sav_StudioSetPara.SelectedPart].VibratoDelay = (byte)SNA_VibDelayScrollBar.Value;
            // The vibrato delay is sent as the stored byte.
            SendMIDIData("SNA_VibDelay", Sav_SNA_Common[(byte)Sav_StudioSetPara.SelectedPart].VibratoDelay, Sav_StudioSetPara.SelectedPart);
        }

        /// <summary>
        /// [SN-A]Controllers Vibrato Delay MouseWheel
        /// </summary>
        private void SNA_VibDelayScrollBar_MouseWheel(object sender, System.Windows.Input.MouseWheelEventArgs e)
        {
            // Each full wheel notch changes the vibrato delay bar by one step.
            SNA_VibDelayScrollBar.Value -= e.Delta / 120;
        }

        /// <summary>
        /// [SN-A]音色→BankのフォーカスEnter
        /// </summary>
        private void SNA_BankComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // The hover-to-focus pattern is applied to the bank list, whose selection rebuilds the
            // instrument list below.
            SNA_BankComboBox.Focus();
        }

        /// <summary>
        /// [SN-A]音色→InndexのフォーカスEnter
        /// </summary>
        private void SNA_InstComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // The hover-to-focus pattern is applied to the instrument list that the bank handler
            // fills.
            SNA_InstComboBox.Focus();
        }

        /// <summary>
        /// [SN-A]音色→Para01のフォーカスEnter
        /// </summary>
        private void SNA_Para01ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // Each of the twenty-two parameter combo boxes takes focus on hover in the same way.
            SNA_Para01ComboBox.Focus();
        }

        /// <summary>
        /// [SN-A]音色→Para02のフォーカスEnter
        /// </summary>
        private void SNA_Para02ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            SNA_Para02ComboBox.Focus();
        }

        /// <summary>
        /// [SN-A]音色→Para03のフォーカスEnter
        /// </summary>
        private void SNA_Para03ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            SNA_Para03ComboBox.Focus();
        }

        /// <summary>
        /// [SN-A]音色→Para04のフォーカスEnter
        /// </summary>
        private void SNA_Para04ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            SNA_Para04ComboBox.Focus();
        }

        /// <summary>
        /// [SN-A]音色→Para05のフォーカスEnter
        /// </summary>
        private void SNA_Para05ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            SNA_Para05ComboBox.Focus();
        }

        /// <summary>
        /// [SN-A]音色→Para06のフォーカスEnter
        /// </summary>
        private void SNA_Para06ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // The parameter combo box takes focus on hover, like the others.
            SNA_Para06ComboBox.Focus();
        }

        /// <summary>
        /// [SN-A]音色→Para07のフォーカスEnter
        /// </summary>
        private void SNA_Para07ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            SNA_Para07ComboBox.Focus();
        }

        /// <summary>
        /// [SN-A]音色→Para08のフォーカスEnter
        /// </summary>
        private void SNA_Para08ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            SNA_Para08ComboBox.Focus();
        }

        /// <summary>
        /// [SN-A]音色→Para09のフォーカスEnter
        /// </summary>
        private void SNA_Para09ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            SNA_Para09ComboBox.Focus();
        }

        /// <summary>
        /// [SN-A]音色→Para10のフォーカスEnter
        /// </summary>
        private void SNA_Para10ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            SNA_Para10ComboBox.Focus();
        }

        /// <summary>
        /// [SN-A]音色→Para11のフォーカスEnter
        /// </summary>
        private void SNA_Para11ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // The parameter combo box takes focus on hover, like the others.
            SNA_Para11ComboBox.Focus();
        }

        /// <summary>
        /// [SN-A]音色→Para12のフォーカスEnter
        /// </summary>
        private void SNA_Para12ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            SNA_Para12ComboBox.Focus();
        }

        /// <summary>
        /// [SN-A]音色→Para13のフォーカスEnter
        /// </summary>
        private void SNA_Para13ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            SNA_Para13ComboBox.Focus();
        }

        /// <summary>
        /// [SN-A]音色→Para14のフォーカスEnter
        /// </summary>
        private void SNA_Para14ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            SNA_Para14ComboBox.Focus();
        }

        /// <summary>
        /// [SN-A]音色→Para15のフォーカスEnter
        /// </summary>
        private void SNA_Para15ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            SNA_Para15ComboBox.Focus();
        }

        /// <summary>
        /// [SN-A]音色→Para16のフォーカスEnter
        /// </summary>
        private void SNA_Para16ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // The parameter combo box takes focus on hover, like the others.
            SNA_Para16ComboBox.Focus();
        }

        /// <summary>
        /// [SN-A]音色→Para17のフォーカスEnter
        /// </summary>
        private void SNA_Para17ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            SNA_Para17ComboBox.Focus();
        }

        /// <summary>
        /// [SN-A]音色→Para18のフォーカスEnter
        /// </summary>
        private void SNA_Para18ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            SNA_Para18ComboBox.Focus();
        }

        /// <summary>
        /// [SN-A]音色→Para19のフォーカスEnter
        /// </summary>
        private void SNA_Para19ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            SNA_Para19ComboBox.Focus();
        }

        /// <summary>
        /// [SN-A]音色→Para20のフォーカスEnter
        /// </summary>
        private void SNA_Para20ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            SNA_Para20ComboBox.Focus();
        }

        /// <summary>
        /// [SN-A]音色→Para21のフォーカスEnter
        /// </summary>
        private void SNA_Para21ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // The parameter combo box takes focus on hover, like the others.
            SNA_Para21ComboBox.Focus();
        }

        /// <summary>
        /// [SN-A]音色→Para22のフォーカスEnter
        /// </summary>
        private void SNA_Para22ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // This is the last parameter combo box; it takes focus on hover like the others.
            SNA_Para22ComboBox.Focus();
        }

        /// <summary>
        /// [SN-A]ComboBox Bank(INT)選択リスト
        /// </summary>
        private void SNA_BankComboBox_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // While BankComboBoxInitFlag is set, the handler does nothing, so filling the bank
            // list from code leaves the instrument list and the saved bank untouched.
            if (!BankComboBoxInitFlag)
            {
                // SNA_SetFlag stays raised while the instrument list is emptied and refilled, and
                // is lowered before the bank is saved.
                SNA_SetFlag = true;
                // This defaults to 0, so a bank prefix that matches no case below falls back to
                // the first tone table.
                int tdataint = 0;

                // Clearing the items also drops the instrument list's current selection.
                SNA_InstComboBox.Items.Clear();//Instリスト初期化

                // Only the first five characters of the selected bank text decide the table. A
                // selected value shorter than five characters would make Substring throw.
                string tdata = SNA_BankComboBox.SelectedValue.ToString().Substring(0, 5);

                // The prefix maps to a tone table index: "INT: " gives 0 and "ExSN1" to "ExSN5"
                // give 1 to 5. For example, "ExSN3…" selects table 3.
                switch (tdata)
                {
                    case "INT: ":
                        tdataint = 0; break;
                    case "ExSN1":
                        tdataint = 1; break;
                    case "ExSN2":
                        tdataint = 2; break;
                    case "ExSN3":
                        tdataint = 3; break;
                    case "ExSN4":
                        tdataint = 4; break;
                    case "ExSN5":
                        tdataint = 5; break;
                }

                // Every entry of the chosen table is copied into the instrument list in table
                // order, so list position equals table position.
                for (int cnt1 = 0; cnt1 < SNToneTable[tdataint].Count(); cnt1++)
                {
                    SNA_InstComboBox.Items.Add(SNToneTable[tdataint][cnt1]);
                }

                // The flag is lowered only after the list is fully rebuilt.
                SNA_SetFlag = false;

                // The bank's list position is saved, not the five-character prefix used to pick
                // the table.
                Sav_SNA_Inst[(byte)Sav_StudioSetPara.SelectedPart].InstBank = (byte)SNA_BankComboBox.SelectedIndex;

                // With ParaDataSetFlag cleared, the first instrument is selected. With it set, the
                // selection is left for the code that is loading parameters.
                if (!ParaDataSetFlag)
                {
                    // Selecting index 0 raises the instrument list's own SelectionChanged after
                    // SNA_SetFlag has already been lowered.
                    SNA_InstComboBox.SelectedIndex = 0;
                }
            }
        }
    }
}
