/*
 * Copies stored per-part parameter records into the editor's WPF controls so that the panels show
 * the part chosen by PartNum. Each method reads one saved array at that index (Sav_PartPara,
 * Sav_SNA_Common, Sav_SNA_Inst, Sav_SNS_Common, Sav_SNS_OSC or Sav_SNS_Pitch) and writes scroll
 * bar values, combo box indices, check boxes and radio buttons, casting numeric fields straight to
 * SelectedIndex. Writing to a control raises its change event, so SetFlag is raised around some
 * writes to keep the handlers from storing values that are only partly loaded. The SNS partial
 * methods take a Dest of 0 to 2 that picks one of three columns of controls, and a separate
 * Partial that picks the record to show in that column. SNS_InitBtnClickFlag, when true, stops the
 * tone name and the shared pitch fields from being written.
 */
using System.IO.Ports;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Win32;

namespace Integra_7Editor
{
    public partial class MainWindow : Window, System.IDisposable
    {
        /// <summary>
        /// Loads one part's settings into the part panel. Every group is first made visible and
        /// then hidden again for index 16, so the layout always matches the part being shown. Index
        /// 16 lies outside the 0 to 15 range that the voice reserve loop sums, and only the level
        /// and the two send levels are loaded for it. Every other index gets the full set of tone,
        /// level, EQ, keyboard, pitch, offset, scale and MIDI values.
        /// </summary>
        private void PartParaDataSet(int PartNum)
        {
            //メニュー設定
            Part_ToneGroupBox.Visibility = Visibility.Visible;
            // Showing every group first matters when moving from index 16 to a normal part,
            // because otherwise the groups that index 16 hid would stay hidden.
            Part_EQGroupBox.Visibility = Visibility.Visible;
            Part_KeyGroupBox.Visibility = Visibility.Visible;
            Part_PitchGroupBox.Visibility = Visibility.Visible;
            Part_OffsetGroupBox.Visibility = Visibility.Visible;
            Part_ScaleGroupBox.Visibility = Visibility.Visible;
            Part_MIDIGroupBox.Visibility = Visibility.Visible;

            Part_LevelCh_PanLabel.Visibility = Visibility.Visible;
            Part_LevelCh_PanScrollBar.Visibility = Visibility.Visible;
            Part_LevelCh_PanTextBlock.Visibility = Visibility.Visible;

            Part_LevelCh_OutputAssignLabel.Visibility = Visibility.Visible;
            Part_LevelCh_OutputAssignComboBox.Visibility = Visibility.Visible;

            Part_LevelCh_RxSwLabel.Visibility = Visibility.Visible;
            Part_LevelCh_RxSwOnRadioButton.Visibility = Visibility.Visible;
            Part_LevelCh_RxSwOffRadioButton.Visibility = Visibility.Visible;

            Part_LevelCh_RxChLabel.Visibility = Visibility.Visible;
            Part_LevelCh_RxChComboBox.Visibility = Visibility.Visible;

            Part_LevelCh_MonoPolyLabel.Visibility = Visibility.Visible;
            Part_LevelCh_MonoPolyComboBox.Visibility = Visibility.Visible;

            Part_LevelCh_LegatoSwLabel.Visibility = Visibility.Visible;
            Part_LevelCh_LegatoSwComboBox.Visibility = Visibility.Visible;

            Part_LevelCh_VoiceReserveLabel.Visibility = Visibility.Visible;
            Part_LevelCh_VoiceReserveScrollBar.Visibility = Visibility.Visible;
            Part_LevelCh_VoiceReserveTextBlock.Visibility = Visibility.Visible;

            // These three values are loaded for every index, including 16, because they are the
            // only controls that stay visible for it.
            Part_LevelCh_LevelScrollBar.Value = Sav_PartPara[PartNum].LevelCh_Level;
            Part_LevelCh_ChoSendLvlScrollBar.Value = Sav_PartPara[PartNum].LevelCh_ChoSendLvl;
            Part_LevelCh_RevSendLvlScrollBar.Value = Sav_PartPara[PartNum].LevelCh_RevSendLvl;

            // For index 16 the controls are only hidden, not loaded, so the hidden controls keep
            // whatever the previously shown part put in them.
            if (PartNum == 16)
            {
                Part_ToneGroupBox.Visibility = Visibility.Hidden;
                Part_EQGroupBox.Visibility = Visibility.Hidden;
                Part_KeyGroupBox.Visibility = Visibility.Hidden;
                Part_PitchGroupBox.Visibility = Visibility.Hidden;
                Part_OffsetGroupBox.Visibility = Visibility.Hidden;
                Part_ScaleGroupBox.Visibility = Visibility.Hidden;
                Part_MIDIGroupBox.Visibility = Visibility.Hidden;

                Part_LevelCh_PanLabel.Visibility = Visibility.Hidden;
                Part_LevelCh_PanScrollBar.Visibility = Visibility.Hidden;
                Part_LevelCh_PanTextBlock.Visibility = Visibility.Hidden;

                Part_LevelCh_OutputAssignLabel.Visibility = Visibility.Hidden;
                Part_LevelCh_OutputAssignComboBox.Visibility = Visibility.Hidden;

                Part_LevelCh_RxSwLabel.Visibility = Visibility.Hidden;
                Part_LevelCh_RxSwOnRadioButton.Visibility = Visibility.Hidden;
                Part_LevelCh_RxSwOffRadioButton.Visibility = Visibility.Hidden;

                Part_LevelCh_RxChLabel.Visibility = Visibility.Hidden;
                Part_LevelCh_RxChComboBox.Visibility = Visibility.Hidden;

                Part_LevelCh_MonoPolyLabel.Visibility = Visibility.Hidden;
                Part_LevelCh_MonoPolyComboBox.Visibility = Visibility.Hidden;

                Part_LevelCh_LegatoSwLabel.Visibility = Visibility.Hidden;
                Part_LevelCh_LegatoSwComboBox.Visibility = Visibility.Hidden;

                Part_LevelCh_VoiceReserveLabel.Visibility = Visibility.Hidden;
                Part_LevelCh_VoiceReserveScrollBar.Visibility = Visibility.Hidden;
                Part_LevelCh_VoiceReserveTextBlock.Visibility = Visibility.Hidden;
            }
            else
            {
                // Each combo index is the stored field cast to int, so the stored value has to
                // match the position of the item in the combo box's list.
                Part_Tone_TypeComboBox.SelectedIndex = (int)Sav_PartPara[PartNum].Tone_Type;
                Part_Tone_BankComboBox.SelectedIndex = (int)Sav_PartPara[PartNum].Tone_Bank;
                Part_Tone_ToneComboBox.SelectedIndex = (int)Sav_PartPara[PartNum].Tone_Tone;

                Part_LevelCh_PanScrollBar.Value = Sav_PartPara[PartNum].LevelCh_Pan;

                Part_LevelCh_OutputAssignComboBox.SelectedIndex = (int)Sav_PartPara[PartNum].LevelCh_OutputAssign;

                // Only the radio button that matches the stored switch is set true, and the other
                // button of the pair is not written here.
                if (Sav_PartPara[PartNum].LevelCh_RxSw == false)
                {
                    Part_LevelCh_RxSwOffRadioButton.IsChecked = true;
                }
                else
                {
                    Part_LevelCh_RxSwOnRadioButton.IsChecked = true;
                }
                Part_LevelCh_RxChComboBox.SelectedIndex = (int)Sav_PartPara[PartNum].LevelCh_RxCh;

                Part_LevelCh_MonoPolyComboBox.SelectedIndex = (int)Sav_PartPara[PartNum].LevelCh_MonoPoly;

                Part_LevelCh_LegatoSwComboBox.SelectedIndex = (int)Sav_PartPara[PartNum].LevelCh_LegatoSw;

                // Computes how many voices this part may reserve: 64 minus the reserves of the
                // other fifteen parts 0 to 15. For example, if the others reserve 10 and 20, tmp
                // is 34, so a stored 40 becomes 34 and a stored 20 stays 20. If the others already
                // take all 64, tmp is 0 and this part's reserve is forced to 0. The clamp writes
                // back into Sav_PartPara, so it changes the saved data as well as the display.
                int tmp = 64;
                for (int i = 0; i < 16; i++)
                {
                    if (i != PartNum) tmp -= Sav_PartPara[i].LevelCh_VoiceReserve;
                }
                if (tmp == 0) Sav_PartPara[PartNum].LevelCh_VoiceReserve = 0;
                else if (Sav_PartPara[PartNum].LevelCh_VoiceReserve >= tmp) Sav_PartPara[PartNum].LevelCh_VoiceReserve = (byte)tmp;

                // Lowering Maximum below the current Value makes the scroll bar coerce Value down
                // and raise its change event. SetFlag is held true here, as it is for the scale
                // boxes, so the handler does not store that coerced value into the part.
                SetFlag = true;
                Part_LevelCh_VoiceReserveScrollBar.Maximum = tmp;
                SetFlag = false;

                // The value is set after the maximum has become this part's limit. It is already
                // no greater than tmp, so the scroll bar does not coerce it to the previous part's
                // limit, and the handler stores the value unchanged.
                Part_LevelCh_VoiceReserveScrollBar.Value = Sav_PartPara[PartNum].LevelCh_VoiceReserve;
                // The text block is written here directly. 64 shows as FULL, which can only happen
                // when every other part reserves 0 voices. Any smaller reserve shows as its
                // number.
                if (Sav_PartPara[PartNum].LevelCh_VoiceReserve == 64)
                {
                    Part_LevelCh_VoiceReserveTextBlock.Text = "FULL";
                }
                else
                {
                    Part_LevelCh_VoiceReserveTextBlock.Text = Sav_PartPara[PartNum].LevelCh_VoiceReserve.ToString();
                }

                // EQ_Sw is a bool, and IsChecked accepts it as a nullable bool, so the check box
                // is always either checked or unchecked, never indeterminate.
                Part_EQ_SwCheckBox.IsChecked = Sav_PartPara[PartNum].EQ_Sw;
                Part_EQ_LowFreqComboBox.SelectedIndex = (int)Sav_PartPara[PartNum].EQ_LowFreq;
                Part_EQ_LowGainComboBox.SelectedIndex = (int)Sav_PartPara[PartNum].EQ_LowGain;
                Part_EQ_MidFreqComboBox.SelectedIndex = (int)Sav_PartPara[PartNum].EQ_MidFreq;
                Part_EQ_MidGainComboBox.SelectedIndex = (int)Sav_PartPara[PartNum].EQ_MidGain;
                Part_EQ_MidQComboBox.SelectedIndex = (int)Sav_PartPara[PartNum].EQ_MidQ;
                Part_EQ_HighFreqComboBox.SelectedIndex = (int)Sav_PartPara[PartNum].EQ_HighFreq;
                Part_EQ_HighGainComboBox.SelectedIndex = (int)Sav_PartPara[PartNum].EQ_HighGain;

                // Key ranges go into combo boxes and the fades and velocity limits go into scroll
                // bars, each copied as stored. Nothing here compares the lower bounds with the
                // upper ones.
                Part_Keyboard_KeyFadeUpperScrollBar.Value = Sav_PartPara[PartNum].Keyboard_KeyFadeUpper;
                Part_Keyboard_KeyRangeUpperComboBox.SelectedIndex = (int)Sav_PartPara[PartNum].Keyboard_KeyRangeUpper;
                Part_Keyboard_KeyRangeLowerComboBox.SelectedIndex = (int)Sav_PartPara[PartNum].Keyboard_KeyRangeLower;
                Part_Keyboard_KeyFadeLowerScrollBar.Value = Sav_PartPara[PartNum].Keyboard_KeyFadeLower;
                Part_Keyboard_VeloFadeUpperScrollBar.Value = Sav_PartPara[PartNum].Keyboard_VeloFadeUpper;
                Part_Keyboard_VeloRangeUpperScrollBar.Value = Sav_PartPara[PartNum].Keyboard_VeloRangeUpper;
                Part_Keyboard_VeloRangeLowerScrollBar.Value = Sav_PartPara[PartNum].Keyboard_VeloRangeLower;
                Part_Keyboard_VeloFadeLowerScrollBar.Value = Sav_PartPara[PartNum].Keyboard_VeloFadeLower;
                Part_Keyboard_VeloSensOffsetScrollBar.Value = Sav_PartPara[PartNum].Keyboard_VeloSensOffset;

                // The pitch fields are copied as combo indices, so the portamento switch and time
                // go into combo boxes here, not radio buttons as on the SNS panel.
                Part_Pitch_OctShiftComboBox.SelectedIndex = (int)Sav_PartPara[PartNum].Pitch_OctShift;
                Part_Pitch_CoarseTuneComboBox.SelectedIndex = (int)Sav_PartPara[PartNum].Pitch_CoarseTune;
                Part_Pitch_FineTuneComboBox.SelectedIndex = (int)Sav_PartPara[PartNum].Pitch_FineTune;
                Part_Pitch_BendRangeComboBox.SelectedIndex = (int)Sav_PartPara[PartNum].Pitch_BendRange;
                Part_Pitch_PortaSwComboBox.SelectedIndex = (int)Sav_PartPara[PartNum].Pitch_PortaSw;
                Part_Pitch_PortaTimeComboBox.SelectedIndex = (int)Sav_PartPara[PartNum].Pitch_PortaTime;

                // Offsets are copied straight into scroll bar values, so each stored number has to
                // lie within its bar's Minimum and Maximum as set elsewhere.
                Part_Offset_CutoffScrollBar.Value = Sav_PartPara[PartNum].Offset_Cutoff;
                Part_Offset_ResoScrollBar.Value = Sav_PartPara[PartNum].Offset_Reso;
                Part_Offset_AttackScrollBar.Value = Sav_PartPara[PartNum].Offset_Attack;
                Part_Offset_DecayScrollBar.Value = Sav_PartPara[PartNum].Offset_Decay;
                Part_Offset_ReleaseScrollBar.Value = Sav_PartPara[PartNum].Offset_Release;
                Part_Offset_VibRateScrollBar.Value = Sav_PartPara[PartNum].Offset_VibRate;
                Part_Offset_VibDepthScrollBar.Value = Sav_PartPara[PartNum].Offset_VibDepth;
                Part_Offset_VibDelayScrollBar.Value = Sav_PartPara[PartNum].Offset_VibDelay;

                // The type is set before the key and before the test below, which reads the type
                // from the combo box rather than from the record. When the type index is anything
                // but 0, the twelve per-note tune boxes are not written here and keep their
                // earlier contents.
                Part_Scale_TypeComboBox.SelectedIndex = (int)Sav_PartPara[PartNum].Scale_Type;
                Part_Scale_KeyComboBox.SelectedIndex = (int)Sav_PartPara[PartNum].Scale_Key;
                if (Part_Scale_TypeComboBox.SelectedIndex == 0)
                {
                    // SetFlag is held true while the boxes change, as in KeyScaleDataSet, so their
                    // handlers do not store the boxes not yet loaded into this part.
                    SetFlag = true;
                    Part_Scale_TuneCComboBox.SelectedIndex = (int)Sav_PartPara[PartNum].Scale_TuneC;
                    Part_Scale_TuneCSharpComboBox.SelectedIndex = (int)Sav_PartPara[PartNum].Scale_TuneCSharp;
                    Part_Scale_TuneDComboBox.SelectedIndex = (int)Sav_PartPara[PartNum].Scale_TuneD;
                    Part_Scale_TuneEFlatComboBox.SelectedIndex = (int)Sav_PartPara[PartNum].Scale_TuneEFlat;
                    Part_Scale_TuneEComboBox.SelectedIndex = (int)Sav_PartPara[PartNum].Scale_TuneE;
                    Part_Scale_TuneFComboBox.SelectedIndex = (int)Sav_PartPara[PartNum].Scale_TuneF;
                    Part_Scale_TuneFSharpComboBox.SelectedIndex = (int)Sav_PartPara[PartNum].Scale_TuneFSharp;
                    Part_Scale_TuneGComboBox.SelectedIndex = (int)Sav_PartPara[PartNum].Scale_TuneG;
                    Part_Scale_TuneGSharpComboBox.SelectedIndex = (int)Sav_PartPara[PartNum].Scale_TuneGSharp;
                    Part_Scale_TuneAComboBox.SelectedIndex = (int)Sav_PartPara[PartNum].Scale_TuneA;
                    Part_Scale_TuneBFlatComboBox.SelectedIndex = (int)Sav_PartPara[PartNum].Scale_TuneBFlat;
                    Part_Scale_TuneBComboBox.SelectedIndex = (int)Sav_PartPara[PartNum].Scale_TuneB;
                    SetFlag = false;
                }

                // The receive switches are bools copied into check boxes, and the velocity curve
                // is the only combo box in the MIDI group.
                Part_MIDI_RxProgChangeCheckBox.IsChecked = Sav_PartPara[PartNum].MIDI_RxProgChange;
                Part_MIDI_RxBankSelCheckBox.IsChecked = Sav_PartPara[PartNum].MIDI_RxBankSel;
                Part_MIDI_RxPitchBendCheckBox.IsChecked = Sav_PartPara[PartNum].MIDI_RxPitchBend;
                Part_MIDI_RxPolyKeyPressCheckBox.IsChecked = Sav_PartPara[PartNum].MIDI_RxPolyKeyPress;
                Part_MIDI_RxChPressCheckBox.IsChecked = Sav_PartPara[PartNum].MIDI_RxChPress;
                Part_MIDI_RxModulationCheckBox.IsChecked = Sav_PartPara[PartNum].MIDI_RxModulation;
                Part_MIDI_RxVolumeCheckBox.IsChecked = Sav_PartPara[PartNum].MIDI_RxVolume;
                Part_MIDI_RxPanCheckBox.IsChecked = Sav_PartPara[PartNum].MIDI_RxPan;
                Part_MIDI_RxExpressionCheckBox.IsChecked = Sav_PartPara[PartNum].MIDI_RxExpression;
                Part_MIDI_RxHold_1CheckBox.IsChecked = Sav_PartPara[PartNum].MIDI_RxHold_1;
                Part_MIDI_VeloCurveComboBox.SelectedIndex = (int)Sav_PartPara[PartNum].MIDI_VeloCurve;
            }
        }
        /// <summary>
        /// Loads the SNA common record for the part into the SNA panel: name, category, phrase,
        /// level, mono/poly, octave shift and the offset and vibrato scroll bars. No flag guards
        /// the name here, unlike the SNS version below, so the text box is always overwritten.
        /// </summary>
        private void SNA_CommonDataSet(int PartNum)
        {
            SNA_ToneNameTextBox.Text = Sav_SNA_Common[PartNum].ToneName;

            SNA_ToneCategoryComboBox.SelectedIndex = (int)Sav_SNA_Common[PartNum].ToneCategory;

            SNA_PhraseNumComboBox.SelectedIndex = (int)Sav_SNA_Common[PartNum].PhraseNum;
            SNA_PhraseOctShiftComboBox.SelectedIndex = (int)Sav_SNA_Common[PartNum].PhraseOctShift;

            SNA_ToneLvlScrollBar.Value = Sav_SNA_Common[PartNum].ToneLvl;

            // In this record false selects Mono and true selects Poly, the opposite mapping from
            // the SNS common record's MonoPoly below.
            if (Sav_SNA_Common[PartNum].MonoPoly == false)
            {
                SNA_MonoRadioBtn.IsChecked = true;
            }
            else
            {
                SNA_PolyRadioBtn.IsChecked = true;
            }

            SNA_OctShiftComboBox.SelectedIndex = (int)Sav_SNA_Common[PartNum].OctShift;

            // The offset and vibrato values go straight into scroll bar values, with no range
            // check made here.
            SNA_CutoffOffsetScrollBar.Value = Sav_SNA_Common[PartNum].CutoffOffset;
            SNA_ResoOffsetScrollBar.Value = Sav_SNA_Common[PartNum].ResonanceOffset;
            SNA_AttackOffsetScrollBar.Value = Sav_SNA_Common[PartNum].AttackOffset;
            SNA_ReleaseOffsetScrollBar.Value = Sav_SNA_Common[PartNum].ReleaseOffset;
            SNA_PortaTimeOffsetScrollBar.Value = Sav_SNA_Common[PartNum].PortaTimeOffset;
            SNA_VibRateScrollBar.Value = Sav_SNA_Common[PartNum].VibratoRate;
            SNA_VibDepthScrollBar.Value = Sav_SNA_Common[PartNum].VibratoDepth;
            SNA_VibDelayScrollBar.Value = Sav_SNA_Common[PartNum].VibratoDelay;
        }

        /// <summary>
        /// Loads the SNA instrument record. Bank and instrument come first, then the twenty-two
        /// generic parameter boxes Para01 to Para22, each from the field of the same number.
        /// </summary>
        private void SNA_InstDataSet(int PartNum)
        {
            SNA_BankComboBox.SelectedIndex = (int)Sav_SNA_Inst[PartNum].InstBank;
            SNA_InstComboBox.SelectedIndex = (int)Sav_SNA_Inst[PartNum].Inst;
            SNA_Para01ComboBox.SelectedIndex = (int)Sav_SNA_Inst[PartNum].Para01;
            SNA_Para02ComboBox.SelectedIndex = (int)Sav_SNA_Inst[PartNum].Para02;
            SNA_Para03ComboBox.SelectedIndex = (int)Sav_SNA_Inst[PartNum].Para03;
            SNA_Para04ComboBox.SelectedIndex = (int)Sav_SNA_Inst[PartNum].Para04;
            SNA_Para05ComboBox.SelectedIndex = (int)Sav_SNA_Inst[PartNum].Para05;
            SNA_Para06ComboBox.SelectedIndex = (int)Sav_SNA_Inst[PartNum].Para06;
            SNA_Para07ComboBox.SelectedIndex = (int)Sav_SNA_Inst[PartNum].Para07;
            SNA_Para08ComboBox.SelectedIndex = (int)Sav_SNA_Inst[PartNum].Para08;
            SNA_Para09ComboBox.SelectedIndex = (int)Sav_SNA_Inst[PartNum].Para09;
            SNA_Para10ComboBox.SelectedIndex = (int)Sav_SNA_Inst[PartNum].Para10;
            SNA_Para11ComboBox.SelectedIndex = (int)Sav_SNA_Inst[PartNum].Para11;
            SNA_Para12ComboBox.SelectedIndex = (int)Sav_SNA_Inst[PartNum].Para12;
            SNA_Para13ComboBox.SelectedIndex = (int)Sav_SNA_Inst[PartNum].Para13;
            SNA_Para14ComboBox.SelectedIndex = (int)Sav_SNA_Inst[PartNum].Para14;
            SNA_Para15ComboBox.SelectedIndex = (int)Sav_SNA_Inst[PartNum].Para15;
            SNA_Para16ComboBox.SelectedIndex = (int)Sav_SNA_Inst[PartNum].Para16;
            SNA_Para17ComboBox.SelectedIndex = (int)Sav_SNA_Inst[PartNum].Para17;
            SNA_Para18ComboBox.SelectedIndex = (int)Sav_SNA_Inst[PartNum].Para18;
            SNA_Para19ComboBox.SelectedIndex = (int)Sav_SNA_Inst[PartNum].Para19;
            SNA_Para20ComboBox.SelectedIndex = (int)Sav_SNA_Inst[PartNum].Para20;
            SNA_Para21ComboBox.SelectedIndex = (int)Sav_SNA_Inst[PartNum].Para21;
            SNA_Para22ComboBox.SelectedIndex = (int)Sav_SNA_Inst[PartNum].Para22;
        }

        /// <summary>
        /// Loads the SNS common record. The tone name is skipped while SNS_InitBtnClickFlag is
        /// true, so the text box keeps its current text, but every other field is always written.
        /// </summary>
        private void SNS_CommonDataSet(int PartNum)
        {
            if (SNS_InitBtnClickFlag == false) SNS_ToneNameTextBox.Text = Sav_SNS_Common[PartNum].ToneName;

            SNS_ToneCategoryComboBox.SelectedIndex = (int)Sav_SNS_Common[PartNum].ToneCategory;

            SNS_PhraseNumComboBox.SelectedIndex = (int)Sav_SNS_Common[PartNum].PhraseNum;
            SNS_PhraseOctShiftComboBox.SelectedIndex = (int)Sav_SNS_Common[PartNum].PhraseOctShift;

            SNS_ToneLvlScrollBar.Value = Sav_SNS_Common[PartNum].ToneLvl;

            // Each on/off setting is shown by checking one of two radio buttons: false checks the
            // Off button and true checks the On button.
            if (Sav_SNS_Common[PartNum].RingSw == false)
            {
                SNS_RingSwOffRadioBtn.IsChecked = true;
            }
            else
            {
                SNS_RingSwOnRadioBtn.IsChecked = true;
            }

            // Wave shape and analog feel are scroll bar values, while unison size below is a combo
            // index.
            SNS_WaveShapeScrollBar.Value = Sav_SNS_Common[PartNum].WaveShape;
            SNS_AnalogFeelScrollBar.Value = Sav_SNS_Common[PartNum].AnalogFeel;

            if (Sav_SNS_Common[PartNum].UnisonSw == false)
            {
                SNS_UnisonSwOffRadioBtn.IsChecked = true;
            }
            else
            {
                SNS_UnisonSwOnRadioBtn.IsChecked = true;
            }

            SNS_UnisonSizeComboBox.SelectedIndex = (int)Sav_SNS_Common[PartNum].UnisonSize;

            // Here false checks Poly and true checks Mono, the reverse of the SNA common record
            // above.
            if (Sav_SNS_Common[PartNum].MonoPoly == false)
            {
                SNS_PolyRadioBtn.IsChecked = true;
            }
            else
            {
                SNS_MonoRadioBtn.IsChecked = true;
            }

            if (Sav_SNS_Common[PartNum].LegatoSw == false)
            {
                SNS_LegatoSwOffRadioBtn.IsChecked = true;
            }
            else
            {
                SNS_LegatoSwOnRadioBtn.IsChecked = true;
            }

            // The portamento switch, time and mode come from the common record, so they are shared
            // by all partials.
            if (Sav_SNS_Common[PartNum].PortaSw == false)
            {
                SNS_PortaSwOffRadioBtn.IsChecked = true;
            }
            else
            {
                SNS_PortaSwOnRadioBtn.IsChecked = true;
            }

            SNS_PortaTimeScrollBar.Value = Sav_SNS_Common[PartNum].PortaTime;

            // For portamento mode, false selects Normal and true selects Legato.
            if (Sav_SNS_Common[PartNum].PortaMode == false)
            {
                SNS_PortaModeNormalRadioBtn.IsChecked = true;
            }
            else
            {
                SNS_PortaModeLegatoRadioBtn.IsChecked = true;
            }
        }

        /// <summary>
        /// Shows one partial's on/off switch. Partial picks the record from the second dimension of
        /// Sav_SNS_OSC, and Dest picks which of the three check boxes gets it. For example, Partial
        /// 2 with Dest 0 puts the third partial's switch into the first check box. A Dest outside 0
        /// to 2 writes nothing.
        /// </summary>
        private void SNS_PartialSwDataSet(int PartNum, int Partial, int Dest)
        {
            switch (Dest)
            {
                case 0:
                    SNS_PartialSw1CheckBox.IsChecked = Sav_SNS_OSC[PartNum, Partial].PartialSw;
                    break;
                case 1:
                    SNS_PartialSw2CheckBox.IsChecked = Sav_SNS_OSC[PartNum, Partial].PartialSw;
                    break;
                case 2:
                    SNS_PartialSw3CheckBox.IsChecked = Sav_SNS_OSC[PartNum, Partial].PartialSw;
                    break;
            }
        }

        /// <summary>
        /// Uses the same Partial/Dest split as the switch method: the oscillator fields of
        /// Sav_SNS_OSC[PartNum, Partial] fill the combo boxes and scroll bars of the column chosen
        /// by Dest, and any other Dest writes nothing.
        /// </summary>
        private void SNS_OSCDataSet(int PartNum, int Partial, int Dest)
        {
            switch (Dest)
            {
                case 0:
                    SNS_WaveVariation1ComboBox.SelectedIndex = (int)Sav_SNS_OSC[PartNum, Partial].WaveVariation;
                    SNS_WaveNum1ComboBox.SelectedIndex = (int)Sav_SNS_OSC[PartNum, Partial].WaveNum;
                    SNS_WaveGain1ComboBox.SelectedIndex = (int)Sav_SNS_OSC[PartNum, Partial].WaveGain;
                    SNS_Wave1ComboBox.SelectedIndex = (int)Sav_SNS_OSC[PartNum, Partial].Wave;
                    SNS_PWMDepth1ScrollBar.Value = Sav_SNS_OSC[PartNum, Partial].PWMDepth;
                    SNS_PulseWidth1ScrollBar.Value = Sav_SNS_OSC[PartNum, Partial].PulseWidth;
                    SNS_PulseWidthShift1ScrollBar.Value = Sav_SNS_OSC[PartNum, Partial].PulseWidthShift;
                    SNS_SuperSawDetune1ScrollBar.Value = Sav_SNS_OSC[PartNum, Partial].SuperSawDetune;
                    break;
                case 1:
                    SNS_WaveVariation2ComboBox.SelectedIndex = (int)Sav_SNS_OSC[PartNum, Partial].WaveVariation;
                    SNS_WaveNum2ComboBox.SelectedIndex = (int)Sav_SNS_OSC[PartNum, Partial].WaveNum;
                    SNS_WaveGain2ComboBox.SelectedIndex = (int)Sav_SNS_OSC[PartNum, Partial].WaveGain;
                    SNS_Wave2ComboBox.SelectedIndex = (int)Sav_SNS_OSC[PartNum, Partial].Wave;
                    SNS_PWMDepth2ScrollBar.Value = Sav_SNS_OSC[PartNum, Partial].PWMDepth;
                    SNS_PulseWidth2ScrollBar.Value = Sav_SNS_OSC[PartNum, Partial].PulseWidth;
                    SNS_PulseWidthShift2ScrollBar.Value = Sav_SNS_OSC[PartNum, Partial].PulseWidthShift;
                    SNS_SuperSawDetune2ScrollBar.Value = Sav_SNS_OSC[PartNum, Partial].SuperSawDetune;
                    break;
                case 2:
                    SNS_WaveVariation3ComboBox.SelectedIndex = (int)Sav_SNS_OSC[PartNum, Partial].WaveVariation;
                    SNS_WaveNum3ComboBox.SelectedIndex = (int)Sav_SNS_OSC[PartNum, Partial].WaveNum;
                    SNS_WaveGain3ComboBox.SelectedIndex = (int)Sav_SNS_OSC[PartNum, Partial].WaveGain;
                    SNS_Wave3ComboBox.SelectedIndex = (int)Sav_SNS_OSC[PartNum, Partial].Wave;
                    SNS_PWMDepth3ScrollBar.Value = Sav_SNS_OSC[PartNum, Partial].PWMDepth;
                    SNS_PulseWidth3ScrollBar.Value = Sav_SNS_OSC[PartNum, Partial].PulseWidth;
                    SNS_PulseWidthShift3ScrollBar.Value = Sav_SNS_OSC[PartNum, Partial].PulseWidthShift;
                    SNS_SuperSawDetune3ScrollBar.Value = Sav_SNS_OSC[PartNum, Partial].SuperSawDetune;
                    break;
            }
        }

        /// <summary>
        /// Fills the pitch column chosen by Dest from Sav_SNS_Pitch[PartNum, Partial], then loads
        /// the three shared pitch settings from the common record.
        /// </summary>
        private void SNS_PitchDataSet(int PartNum, int Partial, int Dest)
        {
            switch (Dest)
            {
                case 0:
                    SNS_OSCPitch1ScrollBar.Value = Sav_SNS_Pitch[PartNum, Partial].OSCPitch;
                    SNS_OSCDetune1ScrollBar.Value = Sav_SNS_Pitch[PartNum, Partial].OSCDetune;
                    SNS_PitchEnvAtkTime1ScrollBar.Value = Sav_SNS_Pitch[PartNum, Partial].PitchEnvAtkTime;
                    SNS_PitchEnvDecayTime1ScrollBar.Value = Sav_SNS_Pitch[PartNum, Partial].PitchEnvDecayTime;
                    SNS_PitchEnvDepth1ScrollBar.Value = Sav_SNS_Pitch[PartNum, Partial].PitchEnvDepth;
                    break;
                case 1:
                    SNS_OSCPitch2ScrollBar.Value = Sav_SNS_Pitch[PartNum, Partial].OSCPitch;
                    SNS_OSCDetune2ScrollBar.Value = Sav_SNS_Pitch[PartNum, Partial].OSCDetune;
                    SNS_PitchEnvAtkTime2ScrollBar.Value = Sav_SNS_Pitch[PartNum, Partial].PitchEnvAtkTime;
                    SNS_PitchEnvDecayTime2ScrollBar.Value = Sav_SNS_Pitch[PartNum, Partial].PitchEnvDecayTime;
                    SNS_PitchEnvDepth2ScrollBar.Value = Sav_SNS_Pitch[PartNum, Partial].PitchEnvDepth;
                    break;
                case 2:
                    SNS_OSCPitch3ScrollBar.Value = Sav_SNS_Pitch[PartNum, Partial].OSCPitch;
                    SNS_OSCDetune3ScrollBar.Value = Sav_SNS_Pitch[PartNum, Partial].OSCDetune;
                    SNS_PitchEnvAtkTime3ScrollBar.Value = Sav_SNS_Pitch[PartNum, Partial].PitchEnvAtkTime;
                    SNS_PitchEnvDecayTime3ScrollBar.Value = Sav_SNS_Pitch[PartNum, Partial].PitchEnvDecayTime;
                    SNS_PitchEnvDepth3ScrollBar.Value = Sav_SNS_Pitch[PartNum, Partial].PitchEnvDepth;
                    break;
            }

            // These three boxes come from Sav_SNS_Common, not from the partial, so every call for
            // the same part writes the same values whatever Partial or Dest is. Like the tone
            // name, they are skipped while SNS_InitBtnClickFlag is true.
            if (SNS_InitBtnClickFlag == false)
            {
                SNS_OctShiftComboBox.SelectedIndex = (int)Sav_SNS_Common[PartNum].OctShift;
                SNS_PitchBendRangeDownComboBox.SelectedIndex = (int)Sav_SNS_Common[PartNum].PitchBendRangeDown;
                SNS_PitchBendRangeUpComboBox.SelectedIndex = (int)Sav_SNS_Common[PartNum].PitchBendRangeUp;
            }
        }
    }
}
