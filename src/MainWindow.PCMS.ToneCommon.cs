/*
 * Event handlers for a tone-editing screen. Each value handler reads a control, stores the value
 * for the part chosen by Sav_StudioSetPara.SelectedPart, and sends that same value to the MIDI
 * helper. Settings that apply to the whole tone go into Sav_PCMS_Common[part]. Per-partial
 * settings go into Sav_PCMS_Wave[part, partial], where partial is 0 to 3. Other handlers give
 * keyboard focus to combo boxes under the pointer and change how the mouse wheel moves the FXM
 * depth scroll bars. The wave group handler rebuilds the left and right wave lists from WaveTable,
 * restores the saved choices, sends the selection, and can copy the group to other selected
 * partials.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using static System.Net.Mime.MediaTypeNames;
using static System.String;

namespace Integra_7Editor
{
    /// <summary>
    /// MainWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class MainWindow
    {
        ////////////////////////////////
        // Performance Common Setting //
        ////////////////////////////////


        // トーン Pan Pot
        private void PCMS_TonePanScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // The scroll bar's double Value is cut to an int before ConvertPanType formats it, so
            // a fractional value shows the same text as the whole number below it.
            PCMS_TonePanTextBlock.Text = ConvertPanType((int)PCMS_TonePanScrollBar.Value);
            // The stored byte is the raw scroll bar position, not the formatted text. It is
            // re-read from the array on the next line, so the sent value always matches the saved
            // one.
            Sav_PCMS_Common[(int)Sav_StudioSetPara.SelectedPart].TonePan = (byte)PCMS_TonePanScrollBar.Value;
            // The part index goes with the value so that SendMIDIData can address the parameter
            // for the part currently being edited.
            SendMIDIData("PCMS_TonePan", Sav_PCMS_Common[(int)Sav_StudioSetPara.SelectedPart].TonePan, Sav_StudioSetPara.SelectedPart);
        }

        // トーン Priority Last
        private void PCMS_PriorityLastRadioBtn_Checked(object sender, RoutedEventArgs e)
        {
            // Last and Loudest are two radio buttons, and only their Checked events are handled.
            // Selecting one stores the bool and sends it as 0 or 1. Here Last is false and sends
            // 0.
            Sav_PCMS_Common[(int)Sav_StudioSetPara.SelectedPart].TonePriority = false;
            SendMIDIData("PCMS_TonePriority", 0, Sav_StudioSetPara.SelectedPart);
        }

        // トーン Priority Loudest
        private void PCMS_PriorityLoudestRadioBtn_Checked(object sender, RoutedEventArgs e)
        {
            // Loudest is the true state of the same TonePriority flag and is sent as 1. Together
            // with the Last handler it covers both states.
            Sav_PCMS_Common[(int)Sav_StudioSetPara.SelectedPart].TonePriority = true;
            SendMIDIData("PCMS_TonePriority", 1, Sav_StudioSetPara.SelectedPart);
        }

        // Oct Shift
        private void PCMS_OctShiftComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The combo box's SelectedIndex is saved and sent as-is, so the order of the items in
            // the list decides the value each entry stands for.
            Sav_PCMS_Common[(int)Sav_StudioSetPara.SelectedPart].OctShift = (byte)PCMS_OctShiftComboBox.SelectedIndex;
            SendMIDIData("PCMS_OctShift", Sav_PCMS_Common[(int)Sav_StudioSetPara.SelectedPart].OctShift, Sav_StudioSetPara.SelectedPart);
        }


        // トーン Coarse Tune
        private void PCMS_CoarseTuneScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // The raw value is centred on 48, and only values above the centre get a plus sign.
            // For example, 60 shows "+12", 48 shows "0", and 40 shows "-8", which already carries
            // its minus sign from ToString.
            if ((int)PCMS_CoarseTuneScrollBar.Value > 48)
            {
                PCMS_CoarseTuneTextBlock.Text = "+" + ((int)PCMS_CoarseTuneScrollBar.Value - 48).ToString();
            }
            else
            {
                PCMS_CoarseTuneTextBlock.Text = ((int)PCMS_CoarseTuneScrollBar.Value - 48).ToString();
            }
            // The saved and sent value is the raw position (for example 60), not the signed number
            // shown in the text block.
            Sav_PCMS_Common[(int)Sav_StudioSetPara.SelectedPart].ToneCoarseTune = (byte)PCMS_CoarseTuneScrollBar.Value;
            SendMIDIData("PCMS_ToneCoarseTune", Sav_PCMS_Common[(int)Sav_StudioSetPara.SelectedPart].ToneCoarseTune, Sav_StudioSetPara.SelectedPart);
        }

        // トーン Fine Tune
        private void PCMS_FineTuneScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // Fine tune uses 50 as its centre. For example, 53 shows "+3", 50 shows "0", and 45
            // shows "-5".
            if ((int)PCMS_FineTuneScrollBar.Value > 50)
            {
                PCMS_FineTuneTextBlock.Text = "+" + ((int)PCMS_FineTuneScrollBar.Value - 50).ToString();
            }
            else
            {
                PCMS_FineTuneTextBlock.Text = ((int)PCMS_FineTuneScrollBar.Value - 50).ToString();
            }
            // As with coarse tune, the uncentred raw value is what gets stored and sent.
            Sav_PCMS_Common[(int)Sav_StudioSetPara.SelectedPart].ToneFineTune = (byte)PCMS_FineTuneScrollBar.Value;
            SendMIDIData("PCMS_ToneFineTune", Sav_PCMS_Common[(int)Sav_StudioSetPara.SelectedPart].ToneFineTune, Sav_StudioSetPara.SelectedPart);
        }

        // トーン Stretch Tune
        private void PCMS_StretchTuneDepthComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PCMS_Common[(int)Sav_StudioSetPara.SelectedPart].StretchTuneDepth = (byte)PCMS_StretchTuneDepthComboBox.SelectedIndex;
            SendMIDIData("PCMS_StretchTuneDepth", Sav_PCMS_Common[(int)Sav_StudioSetPara.SelectedPart].StretchTuneDepth, Sav_StudioSetPara.SelectedPart);
        }


        // トーン Analog Feel
        private void PCMS_AnalogFeelScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // Analog Feel has no centre offset: the text block shows the truncated raw value, and
            // the same number is stored and sent.
            PCMS_AnalogFeelTextBlock.Text = ((int)PCMS_AnalogFeelScrollBar.Value).ToString();
            Sav_PCMS_Common[(int)Sav_StudioSetPara.SelectedPart].AnalogFeel = (byte)PCMS_AnalogFeelScrollBar.Value;
            SendMIDIData("PCMS_AnalogFeel", Sav_PCMS_Common[(int)Sav_StudioSetPara.SelectedPart].AnalogFeel, Sav_StudioSetPara.SelectedPart);
        }

        // トーン Cutoff Offset
        private void PCMS_CutoffOffsetScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // These offset controls display relative to 63. For example, 64 shows "+1", 63 shows
            // "0", and 0 shows "-63". The resonance, attack, release and velocity sensitivity
            // handlers below follow the same pattern.
            if ((int)PCMS_CutoffOffsetScrollBar.Value > 63)
            {
                PCMS_CutoffOffsetTextBlock.Text = "+" + ((int)PCMS_CutoffOffsetScrollBar.Value - 63).ToString();
            }
            else
            {
                PCMS_CutoffOffsetTextBlock.Text = ((int)PCMS_CutoffOffsetScrollBar.Value - 63).ToString();
            }
            // The raw byte is stored and passed to SendMIDIData under the "PCMS_CutoffOffset" key.
            Sav_PCMS_Common[(int)Sav_StudioSetPara.SelectedPart].CutoffOffset = (byte)PCMS_CutoffOffsetScrollBar.Value;
            SendMIDIData("PCMS_CutoffOffset", Sav_PCMS_Common[(int)Sav_StudioSetPara.SelectedPart].CutoffOffset, Sav_StudioSetPara.SelectedPart);
        }

        // トーン Rezonance Offset
        private void PCMS_ResonanceOffsetScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // Same display rule as cutoff, with the centre at 63. For example, 70 shows "+7".
            if ((int)PCMS_ResonanceOffsetScrollBar.Value > 63)
            {
                PCMS_ResonanceOffsetTextBlock.Text = "+" + ((int)PCMS_ResonanceOffsetScrollBar.Value - 63).ToString();
            }
            else
            {
                PCMS_ResonanceOffsetTextBlock.Text = ((int)PCMS_ResonanceOffsetScrollBar.Value - 63).ToString();
            }
            Sav_PCMS_Common[(int)Sav_StudioSetPara.SelectedPart].ResonanceOffset = (byte)PCMS_ResonanceOffsetScrollBar.Value;
            // The key passed here is "PCMS_ResoOffset", which is spelled differently from the
            // ResonanceOffset field it sends.
            SendMIDIData("PCMS_ResoOffset", Sav_PCMS_Common[(int)Sav_StudioSetPara.SelectedPart].ResonanceOffset, Sav_StudioSetPara.SelectedPart);
        }

        // トーン AttackTime Offset
        private void PCMS_AttackTimeOffsetScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // Same centre-63 display. For example, 50 shows "-13".
            if ((int)PCMS_AttackTimeOffsetScrollBar.Value > 63)
            {
                PCMS_AttackTimeOffsetTextBlock.Text = "+" + ((int)PCMS_AttackTimeOffsetScrollBar.Value - 63).ToString();
            }
            else
            {
                PCMS_AttackTimeOffsetTextBlock.Text = ((int)PCMS_AttackTimeOffsetScrollBar.Value - 63).ToString();
            }
            Sav_PCMS_Common[(int)Sav_StudioSetPara.SelectedPart].AttackTimeOffset = (byte)PCMS_AttackTimeOffsetScrollBar.Value;
            SendMIDIData("PCMS_AttackTimeOffset", Sav_PCMS_Common[(int)Sav_StudioSetPara.SelectedPart].AttackTimeOffset, Sav_StudioSetPara.SelectedPart);
        }

        // トーン ReleaseTime Offset
        private void PCMS_ReleaseTimeOffsetScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // Same centre-63 display. For example, 127 shows "+64".
            if ((int)PCMS_ReleaseTimeOffsetScrollBar.Value > 63)
            {
                PCMS_ReleaseTimeOffsetTextBlock.Text = "+" + ((int)PCMS_ReleaseTimeOffsetScrollBar.Value - 63).ToString();
            }
            else
            {
                PCMS_ReleaseTimeOffsetTextBlock.Text = ((int)PCMS_ReleaseTimeOffsetScrollBar.Value - 63).ToString();
            }
            Sav_PCMS_Common[(int)Sav_StudioSetPara.SelectedPart].ReleaseTimeOffset = (byte)PCMS_ReleaseTimeOffsetScrollBar.Value;
            SendMIDIData("PCMS_ReleaseTimeOffset", Sav_PCMS_Common[(int)Sav_StudioSetPara.SelectedPart].ReleaseTimeOffset, Sav_StudioSetPara.SelectedPart);
        }

        // トーン VelocitySens Offset
        private void PCMS_VelocitySensOffsetScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // Same centre-63 display. The value is sent under the shorter key
            // "PCMS_VeloSensOffset".
            if ((int)PCMS_VelocitySensOffsetScrollBar.Value > 63)
            {
                PCMS_VelocitySensOffsetTextBlock.Text = "+" + ((int)PCMS_VelocitySensOffsetScrollBar.Value - 63).ToString();
            }
            else
            {
                PCMS_VelocitySensOffsetTextBlock.Text = ((int)PCMS_VelocitySensOffsetScrollBar.Value - 63).ToString();
            }
            Sav_PCMS_Common[(int)Sav_StudioSetPara.SelectedPart].VelocitySensOffset = (byte)PCMS_VelocitySensOffsetScrollBar.Value;
            SendMIDIData("PCMS_VeloSensOffset", Sav_PCMS_Common[(int)Sav_StudioSetPara.SelectedPart].VelocitySensOffset, Sav_StudioSetPara.SelectedPart);
        }

        // トーン MONO
        private void PCMS_MonoRadioBtn_Checked(object sender, RoutedEventArgs e)
        {
            // Mono and Poly are a radio pair sharing one MonoPoly bool. Mono is false and sends 0;
            // the Poly handler below stores true and sends 1.
            Sav_PCMS_Common[(int)Sav_StudioSetPara.SelectedPart].MonoPoly = false;
            SendMIDIData("PCMS_MonoPoly", 0, Sav_StudioSetPara.SelectedPart);
        }

        // トーン POLY
        private void PCMS_PolyRadioBtn_Checked(object sender, RoutedEventArgs e)
        {
            Sav_PCMS_Common[(int)Sav_StudioSetPara.SelectedPart].MonoPoly = true;
            SendMIDIData("PCMS_MonoPoly", 1, Sav_StudioSetPara.SelectedPart);
        }


        // LEGATO SW OFF
        private void PCMS_LegatoSwOffRadioBtn_Checked(object sender, RoutedEventArgs e)
        {
            // Legato switch Off and On are a radio pair. Each one writes LegatoSw and sends 0 or 1
            // to match.
            Sav_PCMS_Common[(int)Sav_StudioSetPara.SelectedPart].LegatoSw = false;
            SendMIDIData("PCMS_LegatoSw", 0, Sav_StudioSetPara.SelectedPart);
        }

        // LEGATO SW ON
        private void PCMS_LegatoSwOnRadioBtn_Checked(object sender, RoutedEventArgs e)
        {
            Sav_PCMS_Common[(int)Sav_StudioSetPara.SelectedPart].LegatoSw = true;
            SendMIDIData("PCMS_LegatoSw", 1, Sav_StudioSetPara.SelectedPart);
        }
        // LEGATO RETRIGGER OFF
        private void PCMS_LegatoRetriggerOffRadioBtn_Checked(object sender, RoutedEventArgs e)
        {
            // Retrigger Off and On are handled the same way as the legato switch: false sends 0
            // and true sends 1.
            Sav_PCMS_Common[(int)Sav_StudioSetPara.SelectedPart].LegatoRetrigger = false;
            SendMIDIData("PCMS_LegatoRetrigger", 0, Sav_StudioSetPara.SelectedPart);
        }

        // LEGATO RETRIGGER ON
        private void PCMS_LegatoRetriggerOnRadioBtn_Checked(object sender, RoutedEventArgs e)
        {
            Sav_PCMS_Common[(int)Sav_StudioSetPara.SelectedPart].LegatoRetrigger = true;
            SendMIDIData("PCMS_LegatoRetrigger", 1, Sav_StudioSetPara.SelectedPart);
        }

        // PORTAMENTO SW OFF
        private void PCMS_PortaSwOffRadioBtn_Checked(object sender, RoutedEventArgs e)
        {
            // The portamento switch, mode, type and start pairs below all follow the same rule:
            // the first button of each pair stores false and sends 0, and the second stores true
            // and sends 1.
            Sav_PCMS_Common[(int)Sav_StudioSetPara.SelectedPart].PortaSw = false;
            SendMIDIData("PCMS_PortaSw", 0, Sav_StudioSetPara.SelectedPart);
        }

        // PORTAMENTO SW ON
        private void PCMS_PortaSwOnRadioBtn_Checked(object sender, RoutedEventArgs e)
        {
            Sav_PCMS_Common[(int)Sav_StudioSetPara.SelectedPart].PortaSw = true;
            SendMIDIData("PCMS_PortaSw", 1, Sav_StudioSetPara.SelectedPart);
        }

        // PORTAMENTO MODE NORMAL
        private void PCMS_PortaModeNormalRadioBtn_Checked(object sender, RoutedEventArgs e)
        {
            // Normal is the false state of PortaMode, and Legato is the true state.
            Sav_PCMS_Common[(int)Sav_StudioSetPara.SelectedPart].PortaMode = false;
            SendMIDIData("PCMS_PortaMode", 0, Sav_StudioSetPara.SelectedPart);
        }

        // PORTAMENTO MODE LEGATO
        private void PCMS_PortaModeLegatoRadioBtn_Checked(object sender, RoutedEventArgs e)
        {
            Sav_PCMS_Common[(int)Sav_StudioSetPara.SelectedPart].PortaMode = true;
            SendMIDIData("PCMS_PortaMode", 1, Sav_StudioSetPara.SelectedPart);
        }

        // PORTAMENTO TYPE RATE
        private void PCMS_PortaTypeRateRadioBtn_Checked(object sender, RoutedEventArgs e)
        {
            // Rate is the false state of PortaType, and Time is the true state.
            Sav_PCMS_Common[(int)Sav_StudioSetPara.SelectedPart].PortaType = false;
            SendMIDIData("PCMS_PortaType", 0, Sav_StudioSetPara.SelectedPart);
        }

        // PORTAMENTO TYPE TIME
        private void PCMS_PortaTypeTimeRadioBtn_Checked(object sender, RoutedEventArgs e)
        {
            Sav_PCMS_Common[(int)Sav_StudioSetPara.SelectedPart].PortaType = true;
            SendMIDIData("PCMS_PortaType", 1, Sav_StudioSetPara.SelectedPart);
        }

        // PORTAMENTO START PITCH
        private void PCMS_PortaStartPitchRadioBtn_Checked(object sender, RoutedEventArgs e)
        {
            // Pitch is the false state of PortaStart, and Note is the true state.
            Sav_PCMS_Common[(int)Sav_StudioSetPara.SelectedPart].PortaStart = false;
            SendMIDIData("PCMS_PortaStart", 0, Sav_StudioSetPara.SelectedPart);
        }

        // PORTAMENTO START NOTE
        private void PCMS_PortaStartNoteRadioBtn_Checked(object sender, RoutedEventArgs e)
        {
            Sav_PCMS_Common[(int)Sav_StudioSetPara.SelectedPart].PortaStart = true;
            SendMIDIData("PCMS_PortaStart", 1, Sav_StudioSetPara.SelectedPart);
        }

        // PORTAMENTO TIME
        private void PCMS_PortaTimeScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // Portamento time is shown, stored and sent as the truncated raw value, with no centre
            // offset.
            PCMS_PortaTimeTextBlock.Text = ((int)PCMS_PortaTimeScrollBar.Value).ToString();
            Sav_PCMS_Common[(int)Sav_StudioSetPara.SelectedPart].PortaTime = (byte)PCMS_PortaTimeScrollBar.Value;
            SendMIDIData("PCMS_PortaTime", Sav_PCMS_Common[(int)Sav_StudioSetPara.SelectedPart].PortaTime, Sav_StudioSetPara.SelectedPart);
        }


        /////////// 
        // PART1 //
        /////////// 

        // パーシャル 1 ON
        private void PCMS_Partial1CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // Per-partial switches use the second index of Sav_PCMS_Wave: 0 is partial 1. The
            // value is sent through SendPCMSParaMIDIData, which also takes the partial index.
            Sav_PCMS_Wave[(int)Sav_StudioSetPara.SelectedPart, 0].PartialSw = true;
            SendPCMSParaMIDIData("PCMS_PartialSw", 1, Sav_StudioSetPara.SelectedPart, 0);
        }

        // パーシャル 1 OFF
        private void PCMS_Partial1CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            // Unchecking stores false and sends 0 for the same part and partial, so the checkbox
            // and the saved switch stay in step both ways.
            Sav_PCMS_Wave[(int)Sav_StudioSetPara.SelectedPart, 0].PartialSw = false;
            SendPCMSParaMIDIData("PCMS_PartialSw", 0, Sav_StudioSetPara.SelectedPart, 0);
        }


        /////////// 
        // PART2 //
        /////////// 

        // パーシャル 2 ON
        private void PCMS_Partial2CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // Partial 2 uses index 1.
            Sav_PCMS_Wave[(int)Sav_StudioSetPara.SelectedPart, 1].PartialSw = true;
            SendPCMSParaMIDIData("PCMS_PartialSw", 1, Sav_StudioSetPara.SelectedPart, 1);
        }

        // パーシャル 2 OFF
        private void PCMS_Partial2CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            // Partial 2 off sends 0 with partial index 1.
            Sav_PCMS_Wave[(int)Sav_StudioSetPara.SelectedPart, 1].PartialSw = false;
            SendPCMSParaMIDIData("PCMS_PartialSw", 0, Sav_StudioSetPara.SelectedPart,1);
        }


        /////////// 
        // PART3 //
        /////////// 

        // パーシャル 3 ON
        private void PCMS_Partial3CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // Partial 3 uses index 2.
            Sav_PCMS_Wave[(int)Sav_StudioSetPara.SelectedPart, 2].PartialSw = true;
            SendPCMSParaMIDIData("PCMS_PartialSw", 1, Sav_StudioSetPara.SelectedPart, 2);
        }

        // パーシャル 3 OFF
        private void PCMS_Partial3CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            Sav_PCMS_Wave[(int)Sav_StudioSetPara.SelectedPart, 2].PartialSw = false;
            SendPCMSParaMIDIData("PCMS_PartialSw", 0, Sav_StudioSetPara.SelectedPart, 2);
        }


        /////////// 
        // PART4 //
        /////////// 

        // パーシャル 4 ON
        private void PCMS_Partial4CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // Partial 4 uses index 3, the highest partial index used in these handlers.
            Sav_PCMS_Wave[(int)Sav_StudioSetPara.SelectedPart, 3].PartialSw = true;
            SendPCMSParaMIDIData("PCMS_PartialSw", 1, Sav_StudioSetPara.SelectedPart, 3);
        }

        // パーシャル 4 OFF
        private void PCMS_Partial4CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            Sav_PCMS_Wave[(int)Sav_StudioSetPara.SelectedPart, 3].PartialSw = false;
            SendPCMSParaMIDIData("PCMS_PartialSw", 0, Sav_StudioSetPara.SelectedPart, 3);
        }

        // マウス オーバー時キーボード フォーカス //
        // PCMS Part1
        private void PCMS_WaveGroup1ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // Moving the pointer over a combo box gives it keyboard focus, so keyboard input goes
            // to the box under the pointer without a click. The handlers for the other wave, gain,
            // FXM color and delay boxes below do the same for each partial.
            PCMS_WaveGroup1ComboBox.Focus();
        }

        // PCMS Part2
        private void PCMS_WaveGroup2ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            PCMS_WaveGroup2ComboBox.Focus();

        }

        // PCMS Part3
        private void PCMS_WaveGroup3ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            PCMS_WaveGroup3ComboBox.Focus();
        }

        // PCMS Part4
        private void PCMS_WaveGroup4ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            PCMS_WaveGroup4ComboBox.Focus();
        }

        // PCMS Part1
        private void PCMS_WaveNumL1ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // Gives keyboard focus to the left wave number box for partial 1 when the pointer
            // enters it.
            PCMS_WaveNumL1ComboBox.Focus();
        }

        // PCMS Part2
        private void PCMS_WaveNumL2ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            PCMS_WaveNumL2ComboBox.Focus();

        }

        // PCMS Part3
        private void PCMS_WaveNumL3ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            PCMS_WaveNumL3ComboBox.Focus();
        }

        // PCMS Part4
        private void PCMS_WaveNumL4ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            PCMS_WaveNumL4ComboBox.Focus();
        }

        // PCMS Part1
        private void PCMS_WaveNumR1ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // Gives keyboard focus to the right wave number box for partial 1 when the pointer
            // enters it.
            PCMS_WaveNumR1ComboBox.Focus();
        }

        // PCMS Part2
        private void PCMS_WaveNumR2ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            PCMS_WaveNumR2ComboBox.Focus();

        }

        // PCMS Part3
        private void PCMS_WaveNumR3ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            PCMS_WaveNumR3ComboBox.Focus();
        }

        // PCMS Part4
        private void PCMS_WaveNumR4ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            PCMS_WaveNumR4ComboBox.Focus();
        }

        // PCMS WaveGain Part1
        private void PCMS_WaveGain1ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // Gives keyboard focus to the wave gain box for partial 1 when the pointer enters it.
            PCMS_WaveGain1ComboBox.Focus();
        }
        // PCMS WaveGain Part2
        private void PCMS_WaveGain2ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            PCMS_WaveGain2ComboBox.Focus();

        }
        // PCMS WaveGain Part3
        private void PCMS_WaveGain3ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            PCMS_WaveGain3ComboBox.Focus();
        }
        // PCMS WaveGain Part4
        private void PCMS_WaveGain4ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            PCMS_WaveGain4ComboBox.Focus();
        }
        // PCMS FXM Color Part1
        private void PCMS_FXMColor1ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // Gives keyboard focus to the FXM color box for partial 1 when the pointer enters it.
            PCMS_FXMColor1ComboBox.Focus();
        }
        // PCMS FXM Color Part2
        private void PCMS_FXMColor2ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            PCMS_FXMColor2ComboBox.Focus();

        }
        // PCMS FXM Color Part3
        private void PCMS_FXMColor3ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            PCMS_FXMColor3ComboBox.Focus();
        }
        // PCMS FXM Color Part4
        private void PCMS_FXMColor4ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            PCMS_FXMColor4ComboBox.Focus();
        }
        // PCMS Delay Mode Part1
        private void PCMS_PartialDelayMode1ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // Gives keyboard focus to the partial delay mode box for partial 1 when the pointer
            // enters it.
            PCMS_PartialDelayMode1ComboBox.Focus();
        }
        // PCMS Delay Mode Part2
        private void PCMS_PartialDelayMode2ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            PCMS_PartialDelayMode2ComboBox.Focus();

        }
        // PCMS Delay Mode Part3
        private void PCMS_PartialDelayMode3ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            PCMS_PartialDelayMode3ComboBox.Focus();
        }
        // PCMS Delay Mode Part4
        private void PCMS_PartialDelayMode4ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            PCMS_PartialDelayMode4ComboBox.Focus();
        }
        // PCMS Delay Time Part1
        private void PCMS_PartialDelayTime1ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // Gives keyboard focus to the partial delay time box for partial 1 when the pointer
            // enters it.
            PCMS_PartialDelayTime1ComboBox.Focus();
        }
        // PCMS Delay Time Part2
        private void PCMS_PartialDelayTime2ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            PCMS_PartialDelayTime2ComboBox.Focus();

        }
        // PCMS Delay Time Part3
        private void PCMS_PartialDelayTime3ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            PCMS_PartialDelayTime3ComboBox.Focus();
        }
        // PCMS Delay Time Part4
        private void PCMS_PartialDelayTime4ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            PCMS_PartialDelayTime4ComboBox.Focus();
        }

        // ホイール操作の修正 //
        // PCMS FXM Depth Part1
        private void PCMS_FXMDepth1ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            // The value moves by one step per wheel notch, against the wheel direction. With
            // integer division, a Delta of 120 lowers Value by 1, -240 raises it by 2, and a
            // partial Delta below 120 changes nothing. WPF coerces the new Value into the scroll
            // bar's range and raises ValueChanged.
            PCMS_FXMDepth1ScrollBar.Value -= e.Delta / 120;
        }

        // PCMS FXM Depth Part2
        private void PCMS_FXMDepth2ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            // Same wheel rule for the partial 2 FXM depth scroll bar.
            PCMS_FXMDepth2ScrollBar.Value -= e.Delta / 120;
        }
        // PCMS FXM Depth Part3
        private void PCMS_FXMDepth3ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            // Same wheel rule for the partial 3 FXM depth scroll bar.
            PCMS_FXMDepth3ScrollBar.Value -= e.Delta / 120;
        }
        // PCMS FXM Depth Part4
        private void PCMS_FXMDepth4ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            // Same wheel rule for the partial 4 FXM depth scroll bar.
            PCMS_FXMDepth4ScrollBar.Value -= e.Delta / 120;
        }


        // ここまでPCMS更新に使用するパラメーター更新API


        /* Part1 Setting */
        // PCMS ウエーブ グループ
        private void PCMS_WaveGroup1ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The whole rebuild is skipped while BankComboBoxInitFlag is true, so a selection
            // change made during that setup does not clear the lists or send MIDI.
            if (BankComboBoxInitFlag == false)
            {
                // SetFlag is true only while the wave lists are cleared and refilled. It is set
                // back to false before the saved indices are assigned.
                SetFlag = true;
                // The table index defaults to 0, so a group text that matches none of the cases
                // below uses WaveTable[0].
                int index = 0;
                // Both wave lists are cleared before refilling so that they hold only the new
                // group's entries. Clearing also drops their current selection.
                PCMS_WaveNumL1ComboBox.Items.Clear();
                PCMS_WaveNumR1ComboBox.Items.Clear();
                // The group is decoded from the first five characters of the selected text: "INT:
                // " maps to 0, and "SRX01" to "SRX12" map to 1 to 12. The selected value must be
                // non-null and at least five characters long, or ToString or Substring throws.
                switch (PCMS_WaveGroup1ComboBox.SelectedValue.ToString().Substring(0, 5))
                {
                    case "INT: ":
                        index = 0;
                        break;
                    case "SRX01":
                        index = 1;
                        break;
                    case "SRX02":
                        index = 2;
                        break;
                    case "SRX03":
                        index = 3;
                        break;
                    case "SRX04":
                        index = 4;
                        break;
                    case "SRX05":
                        index = 5;
                        break;
                    case "SRX06":
                        index = 6;
                        break;
                    case "SRX07":
                        index = 7;
                        break;
                    case "SRX08":
                        index = 8;
                        break;
                    case "SRX09":
                        index = 9;
                        break;
                    case "SRX10":
                        index = 10;
                        break;
                    case "SRX11":
                        index = 11;
                        break;
                    case "SRX12":
                        index = 12;
                        break;
                }
                // The left and right boxes get the same entries in the same order, so an index
                // means the same wave in either list.
                for (int i = 0; i < WaveTable[index].Count(); i++)
                {
                    PCMS_WaveNumL1ComboBox.Items.Add(WaveTable[index][i]);
                    PCMS_WaveNumR1ComboBox.Items.Add(WaveTable[index][i]);
                }
                // The flag is cleared here, before the saved indices are applied below.
                SetFlag = false;
                // A saved index past the end of the new list falls back to 0. For example, with
                // 200 entries a saved 250 selects 0, while a saved 150 selects entry 150.
                if (Sav_PCMS_Wave[(int)Sav_StudioSetPara.SelectedPart, 0].WaveNumL > PCMS_WaveNumL1ComboBox.Items.Count - 1)
                {
                    PCMS_WaveNumL1ComboBox.SelectedIndex = 0;
                }
                else
                {
                    PCMS_WaveNumL1ComboBox.SelectedIndex = Sav_PCMS_Wave[(int)Sav_StudioSetPara.SelectedPart, 0].WaveNumL;
                }
                // The right wave index is checked on its own, so L and R can fall back
                // independently.
                if (Sav_PCMS_Wave[(int)Sav_StudioSetPara.SelectedPart, 0].WaveNumR > PCMS_WaveNumR1ComboBox.Items.Count - 1)
                {
                    PCMS_WaveNumR1ComboBox.SelectedIndex = 0;
                }
                else
                {
                    PCMS_WaveNumR1ComboBox.SelectedIndex = Sav_PCMS_Wave[(int)Sav_StudioSetPara.SelectedPart, 0].WaveNumR;
                }

                // The stored group is the combo box position. The MIDI call below instead gets the
                // table index decoded from the text prefix.
                Sav_PCMS_Wave[(int)Sav_StudioSetPara.SelectedPart, 0].WaveGroup = (byte)PCMS_WaveGroup1ComboBox.SelectedIndex;
                // One call sends the group together with both wave numbers for partial 0, using
                // the restored or fallen-back list indices.
                SendPCMSWaveSelectMIDIData("PCMS_WaveGroup", 0, Sav_StudioSetPara.SelectedPart, index, PCMS_WaveNumL1ComboBox.SelectedIndex, PCMS_WaveNumR1ComboBox.SelectedIndex);
                // パーシャル選択が有ればグループを更新
                if (PartialSelectFlag)
                {
                    // IsChecked is a nullable bool, so comparing to true treats an unset or
                    // indeterminate box as not selected. Partial 1 must be selected along with the
                    // target partial for the group to be copied.
                    if (PCMS_PartialSelBox1.IsChecked == true && PCMS_PartialSelBox2.IsChecked == true)
                    {
                        // Setting another partial's SelectedIndex raises that box's
                        // SelectionChanged only if the index actually changes. Each such change
                        // starts that box's own handler.
                        PCMS_WaveGroup2ComboBox.SelectedIndex = PCMS_WaveGroup1ComboBox.SelectedIndex;
                    }
                    // Partial 3 receives partial 1's group only when both of their selection boxes
                    // are checked.
                    if (PCMS_PartialSelBox1.IsChecked == true && PCMS_PartialSelBox3.IsChecked == true)
                    {
                        PCMS_WaveGroup3ComboBox.SelectedIndex = PCMS_WaveGroup1ComboBox.SelectedIndex;
                    }
                    // Partial 4 receives partial 1's group in the same way.
                    if (PCMS_PartialSelBox1.IsChecked == true && PCMS_PartialSelBox4.IsChecked == true)
                    {
                        PCMS_WaveGroup4ComboBox.SelectedIndex = PCMS_WaveGroup1ComboBox.SelectedIndex;
                    }
                }
            }
        }
    }
}
