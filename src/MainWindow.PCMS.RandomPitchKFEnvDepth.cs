/*
 * Keeps four pitch fields of each partial of the selected part in step with their combo boxes and
 * scroll bars. Every handler writes its control's value as a byte into
 * Sav_PCMS_Pitch[SelectedPart, partial] and passes that byte, a parameter name and the part and
 * partial numbers to SendPCMSParaMIDIData. While ParaDataSetFlag is true nothing is stored or
 * sent, and the scroll bar handlers only redraw their signed labels. With PartialSelectFlag on and
 * the edited partial's box checked, the value is then copied onto the matching control of each
 * other checked partial, which raises that control's change event in turn.
 */
using System;
using System.IO.Ports;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using Microsoft.Win32;

namespace Integra_7Editor
{
    public partial class MainWindow : System.Windows.Window, System.IDisposable
    {
        /* Bank Edit Data */
        #region PCM Synth Tone Bank Edit Data



        /// <summary>
        /// PCMS Partial Select
        /// </summary>


        /// <summary>
        /// PCMS Pitch
        /// </summary>

        #region PCM Synth Tone Pitch

        /// <summary>
        /// RandomPitchDepth
        /// </summary>
        private void PCMS_RandomPitchDepth2ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // With ParaDataSetFlag true the whole body is skipped. The new index is not stored,
            // sent or copied, so Sav_PCMS_Pitch keeps its previous RandomPitchDepth for this
            // partial and SendPCMSParaMIDIData is not called.
            if (ParaDataSetFlag == false)
            {
                // Combo 2 maps to partial index 1, and the first index is SelectedPart cast to
                // int. The combo's position is the value itself: picking index 5 stores 5, so
                // reordering the items would change what is stored and sent.
                this.Sav_PCMS_Pitch[(int)this.Sav_StudioSetPara.SelectedPart, 1].RandomPitchDepth = (byte)this.PCMS_RandomPitchDepth2ComboBox.SelectedIndex;
                // The send reads the value back out of the array element just written, so the
                // store has to come first. The last two arguments repeat the part and partial
                // index used for that element.
                SendPCMSParaMIDIData("PCMS_RandomPitchDepth", this.Sav_PCMS_Pitch[(int)this.Sav_StudioSetPara.SelectedPart, 1].RandomPitchDepth, this.Sav_StudioSetPara.SelectedPart, 1);


                // Linking only runs outward from a partial whose own box is checked. A change on
                // an unchecked partial stays on that partial even when other boxes are checked.
                if (PartialSelectFlag == true)
                {
                    if (PCMS_PartialSelBox2.IsChecked == true)
                    {
                        // Setting another combo's SelectedIndex raises its SelectionChanged, so
                        // that partial is stored and sent by its own handler rather than here.
                        if (PCMS_PartialSelBox1.IsChecked == true)
                        {
                            PCMS_RandomPitchDepth1ComboBox.SelectedIndex = PCMS_RandomPitchDepth2ComboBox.SelectedIndex;
                        }
                        // Trace with boxes 2, 3 and 4 checked and index 5 picked here. Setting
                        // combo 3 runs its handler below, which sends partial 3 and sets combo 4
                        // to 5, sending partial 4. That handler's writes to combos 2 and 3 find 5
                        // already set and raise nothing. Back here, combo 4 already holds 5, so no
                        // event fires and each partial is sent once.
                        if (PCMS_PartialSelBox3.IsChecked == true)
                        {
                            PCMS_RandomPitchDepth3ComboBox.SelectedIndex = PCMS_RandomPitchDepth2ComboBox.SelectedIndex;
                        }
                        if (PCMS_PartialSelBox4.IsChecked == true)
                        {
                            PCMS_RandomPitchDepth4ComboBox.SelectedIndex = PCMS_RandomPitchDepth2ComboBox.SelectedIndex;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Partial 3 version of the handler above: combo 3 writes second index 2 and, if its own
        /// box is checked, copies to combos 1, 2 and 4.
        /// </summary>
        private void PCMS_RandomPitchDepth3ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (ParaDataSetFlag == false)
            {
                this.Sav_PCMS_Pitch[(int)this.Sav_StudioSetPara.SelectedPart, 2].RandomPitchDepth = (byte)this.PCMS_RandomPitchDepth3ComboBox.SelectedIndex;
                SendPCMSParaMIDIData("PCMS_RandomPitchDepth", this.Sav_PCMS_Pitch[(int)this.Sav_StudioSetPara.SelectedPart, 2].RandomPitchDepth, this.Sav_StudioSetPara.SelectedPart, 2);


                if (PartialSelectFlag == true)
                {
                    if (PCMS_PartialSelBox3.IsChecked == true)
                    {
                        if (PCMS_PartialSelBox1.IsChecked == true)
                        {
                            PCMS_RandomPitchDepth1ComboBox.SelectedIndex = PCMS_RandomPitchDepth3ComboBox.SelectedIndex;
                        }
                        if (PCMS_PartialSelBox2.IsChecked == true)
                        {
                            PCMS_RandomPitchDepth2ComboBox.SelectedIndex = PCMS_RandomPitchDepth3ComboBox.SelectedIndex;
                        }
                        if (PCMS_PartialSelBox4.IsChecked == true)
                        {
                            PCMS_RandomPitchDepth4ComboBox.SelectedIndex = PCMS_RandomPitchDepth3ComboBox.SelectedIndex;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Partial 4 version: second index 3, copying to combos 1 to 3 when box 4 is checked.
        /// </summary>
        private void PCMS_RandomPitchDepth4ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (ParaDataSetFlag == false)
            {
                this.Sav_PCMS_Pitch[(int)this.Sav_StudioSetPara.SelectedPart, 3].RandomPitchDepth = (byte)this.PCMS_RandomPitchDepth4ComboBox.SelectedIndex;
                SendPCMSParaMIDIData("PCMS_RandomPitchDepth", this.Sav_PCMS_Pitch[(int)this.Sav_StudioSetPara.SelectedPart, 3].RandomPitchDepth, this.Sav_StudioSetPara.SelectedPart, 3);


                if (PartialSelectFlag == true)
                {
                    if (PCMS_PartialSelBox4.IsChecked == true)
                    {
                        if (PCMS_PartialSelBox1.IsChecked == true)
                        {
                            PCMS_RandomPitchDepth1ComboBox.SelectedIndex = PCMS_RandomPitchDepth4ComboBox.SelectedIndex;
                        }
                        if (PCMS_PartialSelBox2.IsChecked == true)
                        {
                            PCMS_RandomPitchDepth2ComboBox.SelectedIndex = PCMS_RandomPitchDepth4ComboBox.SelectedIndex;
                        }
                        if (PCMS_PartialSelBox3.IsChecked == true)
                        {
                            PCMS_RandomPitchDepth3ComboBox.SelectedIndex = PCMS_RandomPitchDepth4ComboBox.SelectedIndex;
                        }
                    }
                }

            }
        }


        /// <summary>
        /// Pitch KF
        /// </summary>
        private void PCMS_PitchKF1ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // PitchKF uses the same store, send and copy pattern as RandomPitchDepth. It writes
            // the PitchKF field of the same Sav_PCMS_Pitch element under the name "PCMS_PitchKF",
            // and combo 1 here is partial index 0.
            if (ParaDataSetFlag == false)
            {
                // As with RandomPitchDepth, the combo index is stored directly, so index 0 stores
                // 0 and the item order defines the values sent.
                this.Sav_PCMS_Pitch[(int)this.Sav_StudioSetPara.SelectedPart, 0].PitchKF = (byte)this.PCMS_PitchKF1ComboBox.SelectedIndex;
                // Partial index 0 goes out as the last argument, matching the array element it
                // reads.
                SendPCMSParaMIDIData("PCMS_PitchKF", this.Sav_PCMS_Pitch[(int)this.Sav_StudioSetPara.SelectedPart, 0].PitchKF, this.Sav_StudioSetPara.SelectedPart, 0);


                if (PartialSelectFlag == true)
                {
                    // This change spreads only when box 1 itself is checked. Boxes 2 to 4 each
                    // decide separately whether their combo follows.
                    if (PCMS_PartialSelBox1.IsChecked == true)
                    {
                        if (PCMS_PartialSelBox2.IsChecked == true)
                        {
                            // Targets are set from this combo's SelectedIndex, which equals the
                            // byte just stored. The target's SelectionChanged then stores and
                            // sends for partial index 1, unless that combo already shows this
                            // index.
                            PCMS_PitchKF2ComboBox.SelectedIndex = PCMS_PitchKF1ComboBox.SelectedIndex;
                        }
                        if (PCMS_PartialSelBox3.IsChecked == true)
                        {
                            PCMS_PitchKF3ComboBox.SelectedIndex = PCMS_PitchKF1ComboBox.SelectedIndex;
                        }
                        if (PCMS_PartialSelBox4.IsChecked == true)
                        {
                            PCMS_PitchKF4ComboBox.SelectedIndex = PCMS_PitchKF1ComboBox.SelectedIndex;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Partial 2 version of the PitchKF handler: second index 1, copying to combos 1, 3 and 4
        /// when box 2 is checked.
        /// </summary>
        private void PCMS_PitchKF2ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (ParaDataSetFlag == false)
            {
                this.Sav_PCMS_Pitch[(int)this.Sav_StudioSetPara.SelectedPart, 1].PitchKF = (byte)this.PCMS_PitchKF2ComboBox.SelectedIndex;
                SendPCMSParaMIDIData("PCMS_PitchKF", this.Sav_PCMS_Pitch[(int)this.Sav_StudioSetPara.SelectedPart, 1].PitchKF, this.Sav_StudioSetPara.SelectedPart, 1);



                if (PartialSelectFlag == true)
                {
                    if (PCMS_PartialSelBox2.IsChecked == true)
                    {
                        if (PCMS_PartialSelBox1.IsChecked == true)
                        {
                            PCMS_PitchKF1ComboBox.SelectedIndex = PCMS_PitchKF2ComboBox.SelectedIndex;
                        }
                        if (PCMS_PartialSelBox3.IsChecked == true)
                        {
                            PCMS_PitchKF3ComboBox.SelectedIndex = PCMS_PitchKF2ComboBox.SelectedIndex;
                        }
                        if (PCMS_PartialSelBox4.IsChecked == true)
                        {
                            PCMS_PitchKF4ComboBox.SelectedIndex = PCMS_PitchKF2ComboBox.SelectedIndex;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Partial 3 version: second index 2, copying to combos 1, 2 and 4.
        /// </summary>
        private void PCMS_PitchKF3ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (ParaDataSetFlag == false)
            {
                this.Sav_PCMS_Pitch[(int)this.Sav_StudioSetPara.SelectedPart, 2].PitchKF = (byte)this.PCMS_PitchKF3ComboBox.SelectedIndex;
                SendPCMSParaMIDIData("PCMS_PitchKF", this.Sav_PCMS_Pitch[(int)this.Sav_StudioSetPara.SelectedPart, 2].PitchKF, this.Sav_StudioSetPara.SelectedPart, 2);


                if (PartialSelectFlag == true)
                {
                    if (PCMS_PartialSelBox3.IsChecked == true)
                    {
                        if (PCMS_PartialSelBox1.IsChecked == true)
                        {
                            PCMS_PitchKF1ComboBox.SelectedIndex = PCMS_PitchKF3ComboBox.SelectedIndex;
                        }
                        if (PCMS_PartialSelBox2.IsChecked == true)
                        {
                            PCMS_PitchKF2ComboBox.SelectedIndex = PCMS_PitchKF3ComboBox.SelectedIndex;
                        }
                        if (PCMS_PartialSelBox4.IsChecked == true)
                        {
                            PCMS_PitchKF4ComboBox.SelectedIndex = PCMS_PitchKF3ComboBox.SelectedIndex;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Partial 4 version: second index 3, copying to combos 1 to 3.
        /// </summary>
        private void PCMS_PitchKF4ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (ParaDataSetFlag == false)
            {
                this.Sav_PCMS_Pitch[(int)this.Sav_StudioSetPara.SelectedPart, 3].PitchKF = (byte)this.PCMS_PitchKF4ComboBox.SelectedIndex;
                // The field is sent only for partial index 3 here. The other partials get their
                // own sends through the copies below.
                SendPCMSParaMIDIData("PCMS_PitchKF", this.Sav_PCMS_Pitch[(int)this.Sav_StudioSetPara.SelectedPart, 3].PitchKF, this.Sav_StudioSetPara.SelectedPart, 3);


                if (PartialSelectFlag == true)
                {
                    if (PCMS_PartialSelBox4.IsChecked == true)
                    {
                        if (PCMS_PartialSelBox1.IsChecked == true)
                        {
                            PCMS_PitchKF1ComboBox.SelectedIndex = PCMS_PitchKF4ComboBox.SelectedIndex;
                        }
                        if (PCMS_PartialSelBox2.IsChecked == true)
                        {
                            PCMS_PitchKF2ComboBox.SelectedIndex = PCMS_PitchKF4ComboBox.SelectedIndex;
                        }
                        if (PCMS_PartialSelBox3.IsChecked == true)
                        {
                            PCMS_PitchKF3ComboBox.SelectedIndex = PCMS_PitchKF4ComboBox.SelectedIndex;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Pitch envelope depth
        /// </summary>
        private void PCMS_PitchEnvDepth1ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // The label shows the scroll value minus 12 as a signed offset: 12 reads "0", 20 reads
            // "+8" and 5 reads "-7". Only the positive branch adds "+", because ToString already
            // writes "-" for negatives and zero needs no sign.
            if ((int)this.PCMS_PitchEnvDepth1ScrollBar.Value > 12)
            {
                // The int cast drops any fraction before subtracting, so 20.6 also reads "+8".
                this.PCMS_PitchEnvDepth1TextBlock.Text = "+" + ((int)this.PCMS_PitchEnvDepth1ScrollBar.Value - 12).ToString();
            }
            else
            {
                this.PCMS_PitchEnvDepth1TextBlock.Text = ((int)this.PCMS_PitchEnvDepth1ScrollBar.Value - 12).ToString();
            }
            // The label update sits above this check, so it still runs while ParaDataSetFlag is
            // true and the text follows values set from code.
            if (ParaDataSetFlag == false)
            {
                // The raw scroll value is stored, not the offset shown, so a label of "+8" means
                // 20 is stored and sent. The byte cast drops the fraction just as the label's int
                // cast does, so the two agree.
                this.Sav_PCMS_Pitch[(int)this.Sav_StudioSetPara.SelectedPart, 0].PitchEnvDepth = (byte)this.PCMS_PitchEnvDepth1ScrollBar.Value;
                SendPCMSParaMIDIData("PCMS_PitchEnvDepth", this.Sav_PCMS_Pitch[(int)this.Sav_StudioSetPara.SelectedPart, 0].PitchEnvDepth, this.Sav_StudioSetPara.SelectedPart, 0);


                // Same linking rule as the combo handlers, gated by PartialSelectFlag and then by
                // box 1.
                if (PartialSelectFlag == true)
                {
                    if (PCMS_PartialSelBox1.IsChecked == true)
                    {
                        if (PCMS_PartialSelBox2.IsChecked == true)
                        {
                            // Setting Value raises the other scroll bar's ValueChanged only when
                            // the value really changes. That handler redraws its own label and
                            // stores and sends for its partial, and its copy back here finds an
                            // equal value and stops.
                            PCMS_PitchEnvDepth2ScrollBar.Value = PCMS_PitchEnvDepth1ScrollBar.Value;
                        }
                        if (PCMS_PartialSelBox3.IsChecked == true)
                        {
                            PCMS_PitchEnvDepth3ScrollBar.Value = PCMS_PitchEnvDepth1ScrollBar.Value;
                        }
                        if (PCMS_PartialSelBox4.IsChecked == true)
                        {
                            PCMS_PitchEnvDepth4ScrollBar.Value = PCMS_PitchEnvDepth1ScrollBar.Value;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Partial 2 version of the envelope depth handler: same minus-12 label, second index 1,
        /// copying to bars 1, 3 and 4 when box 2 is checked.
        /// </summary>
        private void PCMS_PitchEnvDepth2ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if ((int)this.PCMS_PitchEnvDepth2ScrollBar.Value > 12)
            {
                this.PCMS_PitchEnvDepth2TextBlock.Text = "+" + ((int)this.PCMS_PitchEnvDepth2ScrollBar.Value - 12).ToString();
            }
            else
            {
                this.PCMS_PitchEnvDepth2TextBlock.Text = ((int)this.PCMS_PitchEnvDepth2ScrollBar.Value - 12).ToString();
            }
            if (ParaDataSetFlag == false)
            {
                this.Sav_PCMS_Pitch[(int)this.Sav_StudioSetPara.SelectedPart, 1].PitchEnvDepth = (byte)this.PCMS_PitchEnvDepth2ScrollBar.Value;
                SendPCMSParaMIDIData("PCMS_PitchEnvDepth", this.Sav_PCMS_Pitch[(int)this.Sav_StudioSetPara.SelectedPart, 1].PitchEnvDepth, this.Sav_StudioSetPara.SelectedPart, 1);


                if (PartialSelectFlag == true)
                {
                    if (PCMS_PartialSelBox2.IsChecked == true)
                    {
                        if (PCMS_PartialSelBox1.IsChecked == true)
                        {
                            PCMS_PitchEnvDepth1ScrollBar.Value = PCMS_PitchEnvDepth2ScrollBar.Value;
                        }
                        if (PCMS_PartialSelBox3.IsChecked == true)
                        {
                            PCMS_PitchEnvDepth3ScrollBar.Value = PCMS_PitchEnvDepth2ScrollBar.Value;
                        }
                        if (PCMS_PartialSelBox4.IsChecked == true)
                        {
                            PCMS_PitchEnvDepth4ScrollBar.Value = PCMS_PitchEnvDepth2ScrollBar.Value;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Partial 3 version: second index 2, copying to bars 1, 2 and 4.
        /// </summary>
        private void PCMS_PitchEnvDepth3ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if ((int)this.PCMS_PitchEnvDepth3ScrollBar.Value > 12)
            {
                this.PCMS_PitchEnvDepth3TextBlock.Text = "+" + ((int)this.PCMS_PitchEnvDepth3ScrollBar.Value - 12).ToString();
            }
            else
            {
                this.PCMS_PitchEnvDepth3TextBlock.Text = ((int)this.PCMS_PitchEnvDepth3ScrollBar.Value - 12).ToString();
            }
            if (ParaDataSetFlag == false)
            {
                this.Sav_PCMS_Pitch[(int)this.Sav_StudioSetPara.SelectedPart, 2].PitchEnvDepth = (byte)this.PCMS_PitchEnvDepth3ScrollBar.Value;
                SendPCMSParaMIDIData("PCMS_PitchEnvDepth", this.Sav_PCMS_Pitch[(int)this.Sav_StudioSetPara.SelectedPart, 2].PitchEnvDepth, this.Sav_StudioSetPara.SelectedPart, 2);


                if (PartialSelectFlag == true)
                {
                    if (PCMS_PartialSelBox3.IsChecked == true)
                    {
                        if (PCMS_PartialSelBox1.IsChecked == true)
                        {
                            PCMS_PitchEnvDepth1ScrollBar.Value = PCMS_PitchEnvDepth3ScrollBar.Value;
                        }
                        if (PCMS_PartialSelBox2.IsChecked == true)
                        {
                            PCMS_PitchEnvDepth2ScrollBar.Value = PCMS_PitchEnvDepth3ScrollBar.Value;
                        }
                        if (PCMS_PartialSelBox4.IsChecked == true)
                        {
                            PCMS_PitchEnvDepth4ScrollBar.Value = PCMS_PitchEnvDepth3ScrollBar.Value;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Partial 4 version: second index 3, copying to bars 1 to 3.
        /// </summary>
        private void PCMS_PitchEnvDepth4ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if ((int)this.PCMS_PitchEnvDepth4ScrollBar.Value > 12)
            {
                this.PCMS_PitchEnvDepth4TextBlock.Text = "+" + ((int)this.PCMS_PitchEnvDepth4ScrollBar.Value - 12).ToString();
            }
            else
            {
                this.PCMS_PitchEnvDepth4TextBlock.Text = ((int)this.PCMS_PitchEnvDepth4ScrollBar.Value - 12).ToString();
            }
            if (ParaDataSetFlag == false)
            {
                this.Sav_PCMS_Pitch[(int)this.Sav_StudioSetPara.SelectedPart, 3].PitchEnvDepth = (byte)this.PCMS_PitchEnvDepth4ScrollBar.Value;
                SendPCMSParaMIDIData("PCMS_PitchEnvDepth", this.Sav_PCMS_Pitch[(int)this.Sav_StudioSetPara.SelectedPart, 3].PitchEnvDepth, this.Sav_StudioSetPara.SelectedPart, 3);


                if (PartialSelectFlag == true)
                {
                    if (PCMS_PartialSelBox4.IsChecked == true)
                    {
                        if (PCMS_PartialSelBox1.IsChecked == true)
                        {
                            PCMS_PitchEnvDepth1ScrollBar.Value = PCMS_PitchEnvDepth4ScrollBar.Value;
                        }
                        if (PCMS_PartialSelBox2.IsChecked == true)
                        {
                            PCMS_PitchEnvDepth2ScrollBar.Value = PCMS_PitchEnvDepth4ScrollBar.Value;
                        }
                        if (PCMS_PartialSelBox3.IsChecked == true)
                        {
                            PCMS_PitchEnvDepth3ScrollBar.Value = PCMS_PitchEnvDepth4ScrollBar.Value;
                        }
                    }
                }
            }
        }



        /// <summary>
        /// Pitch envelope velocity sensitivity
        /// </summary>
        private void PCMS_PitchEnvVSens1ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // Velocity sensitivity uses the same signed label with 63 as its zero point: 63 reads
            // "0", 70 reads "+7" and 10 reads "-53".
            if ((int)this.PCMS_PitchEnvVSens1ScrollBar.Value > 63)
            {
                this.PCMS_PitchEnvVSens1TextBlock.Text = "+" + ((int)this.PCMS_PitchEnvVSens1ScrollBar.Value - 63).ToString();
            }
            else
            {
                this.PCMS_PitchEnvVSens1TextBlock.Text = ((int)this.PCMS_PitchEnvVSens1ScrollBar.Value - 63).ToString();
            }
            // As with the depth bars, the label is updated even when ParaDataSetFlag stops the
            // store and send.
            if (ParaDataSetFlag == false)
            {
                // The raw value goes into the PitchEnvVSens field, so a label of "+7" stores 70.
                // The offset is used only for display.
                this.Sav_PCMS_Pitch[(int)this.Sav_StudioSetPara.SelectedPart, 0].PitchEnvVSens = (byte)this.PCMS_PitchEnvVSens1ScrollBar.Value;
                // Sent under "PCMS_PitchEnvVSens" for partial index 0.
                SendPCMSParaMIDIData("PCMS_PitchEnvVSens", this.Sav_PCMS_Pitch[(int)this.Sav_StudioSetPara.SelectedPart, 0].PitchEnvVSens, this.Sav_StudioSetPara.SelectedPart, 0);


                if (PartialSelectFlag == true)
                {
                    // Copies go to bars 2 to 4 only when box 1 is checked too, and each target is
                    // also gated by its own box.
                    if (PCMS_PartialSelBox1.IsChecked == true)
                    {
                        if (PCMS_PartialSelBox2.IsChecked == true)
                        {
                            // The target's ValueChanged redraws its label with the same minus-63
                            // rule and sends for partial index 1. Equal values raise no event,
                            // which ends the chain.
                            PCMS_PitchEnvVSens2ScrollBar.Value = PCMS_PitchEnvVSens1ScrollBar.Value;
                        }
                        if (PCMS_PartialSelBox3.IsChecked == true)
                        {
                            PCMS_PitchEnvVSens3ScrollBar.Value = PCMS_PitchEnvVSens1ScrollBar.Value;
                        }
                        if (PCMS_PartialSelBox4.IsChecked == true)
                        {
                            PCMS_PitchEnvVSens4ScrollBar.Value = PCMS_PitchEnvVSens1ScrollBar.Value;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Partial 2 version: second index 1, copying to bars 1, 3 and 4 when box 2 is checked.
        /// </summary>
        private void PCMS_PitchEnvVSens2ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if ((int)this.PCMS_PitchEnvVSens2ScrollBar.Value > 63)
            {
                this.PCMS_PitchEnvVSens2TextBlock.Text = "+" + ((int)this.PCMS_PitchEnvVSens2ScrollBar.Value - 63).ToString();
            }
            else
            {
                this.PCMS_PitchEnvVSens2TextBlock.Text = ((int)this.PCMS_PitchEnvVSens2ScrollBar.Value - 63).ToString();
            }
            if (ParaDataSetFlag == false)
            {
                this.Sav_PCMS_Pitch[(int)this.Sav_StudioSetPara.SelectedPart, 1].PitchEnvVSens = (byte)this.PCMS_PitchEnvVSens2ScrollBar.Value;
                SendPCMSParaMIDIData("PCMS_PitchEnvVSens", this.Sav_PCMS_Pitch[(int)this.Sav_StudioSetPara.SelectedPart, 1].PitchEnvVSens, this.Sav_StudioSetPara.SelectedPart, 1);


                if (PartialSelectFlag == true)
                {
                    if (PCMS_PartialSelBox2.IsChecked == true)
                    {
                        if (PCMS_PartialSelBox1.IsChecked == true)
                        {
                            PCMS_PitchEnvVSens1ScrollBar.Value = PCMS_PitchEnvVSens2ScrollBar.Value;
                        }
                        if (PCMS_PartialSelBox3.IsChecked == true)
                        {
                            PCMS_PitchEnvVSens3ScrollBar.Value = PCMS_PitchEnvVSens2ScrollBar.Value;
                        }
                        if (PCMS_PartialSelBox4.IsChecked == true)
                        {
                            PCMS_PitchEnvVSens4ScrollBar.Value = PCMS_PitchEnvVSens2ScrollBar.Value;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Partial 3 version: second index 2, copying to bars 1, 2 and 4.
        /// </summary>
        private void PCMS_PitchEnvVSens3ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if ((int)this.PCMS_PitchEnvVSens3ScrollBar.Value > 63)
            {
                this.PCMS_PitchEnvVSens3TextBlock.Text = "+" + ((int)this.PCMS_PitchEnvVSens3ScrollBar.Value - 63).ToString();
            }
            else
            {
                this.PCMS_PitchEnvVSens3TextBlock.Text = ((int)this.PCMS_PitchEnvVSens3ScrollBar.Value - 63).ToString();
            }
            if (ParaDataSetFlag == false)
            {
                this.Sav_PCMS_Pitch[(int)this.Sav_StudioSetPara.SelectedPart, 2].PitchEnvVSens = (byte)this.PCMS_PitchEnvVSens3ScrollBar.Value;
                SendPCMSParaMIDIData("PCMS_PitchEnvVSens", this.Sav_PCMS_Pitch[(int)this.Sav_StudioSetPara.SelectedPart, 2].PitchEnvVSens, this.Sav_StudioSetPara.SelectedPart, 2);


                if (PartialSelectFlag == true)
                {
                    if (PCMS_PartialSelBox3.IsChecked == true)
                    {
                        if (PCMS_PartialSelBox1.IsChecked == true)
                        {
                            PCMS_PitchEnvVSens1ScrollBar.Value = PCMS_PitchEnvVSens3ScrollBar.Value;
                        }
                        if (PCMS_PartialSelBox2.IsChecked == true)
                        {
                            PCMS_PitchEnvVSens2ScrollBar.Value = PCMS_PitchEnvVSens3ScrollBar.Value;
                        }
                        if (PCMS_PartialSelBox4.IsChecked == true)
                        {
                            PCMS_PitchEnvVSens4ScrollBar.Value = PCMS_PitchEnvVSens3ScrollBar.Value;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Partial 4 version: second index 3, copying to bars 1 to 3 when box 4 is checked.
        /// </summary>
        private void PCMS_PitchEnvVSens4ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if ((int)this.PCMS_PitchEnvVSens4ScrollBar.Value > 63)
            {
                this.PCMS_PitchEnvVSens4TextBlock.Text = "+" + ((int)this.PCMS_PitchEnvVSens4ScrollBar.Value - 63).ToString();
            }
            else
            {
                this.PCMS_PitchEnvVSens4TextBlock.Text = ((int)this.PCMS_PitchEnvVSens4ScrollBar.Value - 63).ToString();
            }
            if (ParaDataSetFlag == false)
            {
                // Second index 3 is the fourth partial, the highest index these handlers write.
                this.Sav_PCMS_Pitch[(int)this.Sav_StudioSetPara.SelectedPart, 3].PitchEnvVSens = (byte)this.PCMS_PitchEnvVSens4ScrollBar.Value;
                SendPCMSParaMIDIData("PCMS_PitchEnvVSens", this.Sav_PCMS_Pitch[(int)this.Sav_StudioSetPara.SelectedPart, 3].PitchEnvVSens, this.Sav_StudioSetPara.SelectedPart, 3);


                if (PartialSelectFlag == true)
                {
                    if (PCMS_PartialSelBox4.IsChecked == true)
                    {
                        if (PCMS_PartialSelBox1.IsChecked == true)
                        {
                            PCMS_PitchEnvVSens1ScrollBar.Value = PCMS_PitchEnvVSens4ScrollBar.Value;
                        }
                        if (PCMS_PartialSelBox2.IsChecked == true)
                        {
                            PCMS_PitchEnvVSens2ScrollBar.Value = PCMS_PitchEnvVSens4ScrollBar.Value;
                        }
                        if (PCMS_PartialSelBox3.IsChecked == true)
                        {
                            PCMS_PitchEnvVSens3ScrollBar.Value = PCMS_PitchEnvVSens4ScrollBar.Value;
                        }
                    }
                }
            }
        }


        #endregion PCM Synth Tone Pitch
        #endregion PCM Synth Tone Bank Edit Data
    }
}
