/*
 * Keeps a part's filter settings for three partials in step with the window's controls: the slope
 * radio buttons of the third partial, and the cutoff, FilterCutoffKF, FilterEnvV_Sens, resonance,
 * attack and decay controls of partials 1 to 3. Each handler first refreshes the value label, if
 * the control has one. Then, unless ParaDataSetFlag is set, it writes the value into
 * Sav_SNS_Filter at [Sav_StudioSetPara.SelectedPart, partial index] and passes the same value to
 * SendSNSParaMIDIData. The attack and decay handlers also redraw that partial's envelope image.
 * When PartialSelectFlag is set and the edited partial is ticked, the value is copied onto the
 * same control of the other ticked partials, whose own handlers then repeat the store-and-send for
 * their partial.
 */
using System.Windows;
using System.Windows.Controls;

namespace Integra_7Editor
{
    /// <summary>
    /// MainWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Filter Slope 12dB/oct選択
        /// </summary>
        private void SNS_FilterSlope3_12RadioBtn_Checked(object sender, RoutedEventArgs e)
        {
            // With ParaDataSetFlag set, the handler changes only the controls: nothing is written
            // to Sav_SNS_Filter and nothing is sent. Any code that fills these controls from
            // stored data has to set the flag first, or every filled control would send its value
            // back as if it were a user edit.
            if (!ParaDataSetFlag)
            {
                // Partial index 2 is the third partial. The slope is kept as a bool where false
                // means the 12dB/oct choice, and the value sent is 0, so the stored bool and the
                // sent number must be changed together.
                Sav_SNS_Filter[Sav_StudioSetPara.SelectedPart, 2].FilterSlope = false;
                SendSNSParaMIDIData("SNS_FilterSlope", 0, Sav_StudioSetPara.SelectedPart, 2);
            }

            // Linking needs both flags: PartialSelectFlag, and the box of the partial being edited
            // (here box 3). A change on an unticked partial stays local even while other partials
            // are ticked, and ticked partials follow only an edit made on a ticked one.
            if (PartialSelectFlag)
            {
                if (SNS_PartialSelBox3.IsChecked == true)
                {
                    if (SNS_PartialSelBox1.IsChecked == true)
                    {
                        // Setting IsChecked on the partial-1 radio button raises its Checked event
                        // only if it was not already checked, so a button that already shows
                        // 12dB/oct triggers no second store or send.
                        SNS_FilterSlope1_12RadioBtn.IsChecked = true;
                    }
                    if (SNS_PartialSelBox2.IsChecked == true)
                    {
                        SNS_FilterSlope2_12RadioBtn.IsChecked = true;
                    }
                }
            }
        }

        /// <summary>
        /// Filter Slope 24dB/oct選択
        /// </summary>
        private void SNS_FilterSlope3_24RadioBtn_Checked(object sender, RoutedEventArgs e)
        {
            // Same path as the 12dB/oct handler, with the opposite encoding: stored true and sent
            // as 1 for the third partial (index 2).
            if (!ParaDataSetFlag)
            {
                Sav_SNS_Filter[Sav_StudioSetPara.SelectedPart, 2].FilterSlope = true;
                SendSNSParaMIDIData("SNS_FilterSlope", 1, Sav_StudioSetPara.SelectedPart, 2);
            }

            // Mirrors 24dB/oct onto partials 1 and 2 only when box 3 and that partial's own box
            // are ticked. Checking an already checked radio button raises no Checked event, so the
            // mirroring stops there.
            if (PartialSelectFlag)
            {
                if (SNS_PartialSelBox3.IsChecked == true)
                {
                    if (SNS_PartialSelBox1.IsChecked == true)
                    {
                        SNS_FilterSlope1_24RadioBtn.IsChecked = true;
                    }
                    if (SNS_PartialSelBox2.IsChecked == true)
                    {
                        SNS_FilterSlope2_24RadioBtn.IsChecked = true;
                    }
                }
            }
        }

        /// <summary>
        /// Partial 1 of the cutoff trio (index 0). The label shows the scrollbar value cut down to
        /// an int, so 64.9 reads as 64. The byte cast below truncates the same way, so the label
        /// and the stored value agree.
        /// </summary>
        private void SNS_FilterCutoff1ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            SNS_FilterCutoff1TextBlock.Text = ((int)SNS_FilterCutoff1ScrollBar.Value).ToString();

            if (!ParaDataSetFlag)
            {
                Sav_SNS_Filter[Sav_StudioSetPara.SelectedPart, 0].FilterCutoff = (byte)(SNS_FilterCutoff1ScrollBar.Value);
                // The stored byte is sent instead of the raw double, so the value sent out is
                // always the value kept in Sav_SNS_Filter.
                SendSNSParaMIDIData("SNS_FilterCutoff", Sav_SNS_Filter[Sav_StudioSetPara.SelectedPart, 0].FilterCutoff, Sav_StudioSetPara.SelectedPart, 0);
            }

            // Linking runs whether or not ParaDataSetFlag is set, so copies between partials also
            // happen while controls are being filled.
            if (PartialSelectFlag)
            {
                if (SNS_PartialSelBox1.IsChecked == true)
                {
                    if (SNS_PartialSelBox2.IsChecked == true)
                    {
                        // Assigning Value raises the partial-2 scrollbar's ValueChanged only if
                        // the number actually changes, and the handler attached there then stores
                        // and sends it for partial 2. That handler tries to copy back to partials
                        // 1 and 3, but those already hold the value, so no further event fires and
                        // the chain ends. Example: boxes 1 and 2 ticked, cutoff 1 moved to 80.
                        // Partial 1 sends 80, scrollbar 2 becomes 80 and sends 80 for index 1, and
                        // its copy back to scrollbar 1 changes nothing.
                        SNS_FilterCutoff2ScrollBar.Value = SNS_FilterCutoff1ScrollBar.Value;
                    }
                    if (SNS_PartialSelBox3.IsChecked == true)
                    {
                        SNS_FilterCutoff3ScrollBar.Value = SNS_FilterCutoff1ScrollBar.Value;
                    }
                }
            }
        }

        /// <summary>
        /// Partial 2 of the cutoff trio, using index 1 in both Sav_SNS_Filter and the send call. It
        /// has the same label truncation as partial 1.
        /// </summary>
        private void SNS_FilterCutoff2ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            SNS_FilterCutoff2TextBlock.Text = ((int)SNS_FilterCutoff2ScrollBar.Value).ToString();

            if (!ParaDataSetFlag)
            {
                Sav_SNS_Filter[Sav_StudioSetPara.SelectedPart, 1].FilterCutoff = (byte)(SNS_FilterCutoff2ScrollBar.Value);
                SendSNSParaMIDIData("SNS_FilterCutoff", Sav_SNS_Filter[Sav_StudioSetPara.SelectedPart, 1].FilterCutoff, Sav_StudioSetPara.SelectedPart, 1);
            }

            // Box 2 must be ticked for an edit here to spread to partials 1 and 3.
            if (PartialSelectFlag)
            {
                if (SNS_PartialSelBox2.IsChecked == true)
                {
                    if (SNS_PartialSelBox1.IsChecked == true)
                    {
                        SNS_FilterCutoff1ScrollBar.Value = SNS_FilterCutoff2ScrollBar.Value;
                    }
                    if (SNS_PartialSelBox3.IsChecked == true)
                    {
                        SNS_FilterCutoff3ScrollBar.Value = SNS_FilterCutoff2ScrollBar.Value;
                    }
                }
            }
        }

        /// <summary>
        /// Partial 3 of the cutoff trio (index 2).
        /// </summary>
        private void SNS_FilterCutoff3ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            SNS_FilterCutoff3TextBlock.Text = ((int)SNS_FilterCutoff3ScrollBar.Value).ToString();

            if (!ParaDataSetFlag)
            {
                Sav_SNS_Filter[Sav_StudioSetPara.SelectedPart, 2].FilterCutoff = (byte)(SNS_FilterCutoff3ScrollBar.Value);
                SendSNSParaMIDIData("SNS_FilterCutoff", Sav_SNS_Filter[Sav_StudioSetPara.SelectedPart, 2].FilterCutoff, Sav_StudioSetPara.SelectedPart, 2);
            }

            // The copy targets are partials 1 and 2, each only if its own box is ticked.
            if (PartialSelectFlag)
            {
                if (SNS_PartialSelBox3.IsChecked == true)
                {
                    if (SNS_PartialSelBox1.IsChecked == true)
                    {
                        SNS_FilterCutoff1ScrollBar.Value = SNS_FilterCutoff3ScrollBar.Value;
                    }
                    if (SNS_PartialSelBox2.IsChecked == true)
                    {
                        SNS_FilterCutoff2ScrollBar.Value = SNS_FilterCutoff3ScrollBar.Value;
                    }
                }
            }
        }

        /// <summary>
        /// FilterCutoffKF is stored and sent as the combo box's list position, not as item text.
        /// Reordering or inserting items therefore changes the number sent for a given choice. This
        /// control has no label to refresh.
        /// </summary>
        private void SNS_FilterCutoffKF1ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (!ParaDataSetFlag)
            {
                // SelectedIndex is cast to byte for storage, but the send call is given the int
                // index directly rather than the stored byte.
                Sav_SNS_Filter[Sav_StudioSetPara.SelectedPart, 0].FilterCutoffKF = (byte)(SNS_FilterCutoffKF1ComboBox.SelectedIndex);
                SendSNSParaMIDIData("SNS_FilterCutoffKF", SNS_FilterCutoffKF1ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart, 0);
            }

            // Setting SelectedIndex on another partial's combo box raises SelectionChanged only
            // when the index differs, so ties end the chain just as with the scrollbars.
            if (PartialSelectFlag)
            {
                if (SNS_PartialSelBox1.IsChecked == true)
                {
                    if (SNS_PartialSelBox2.IsChecked == true)
                    {
                        SNS_FilterCutoffKF2ComboBox.SelectedIndex = SNS_FilterCutoffKF1ComboBox.SelectedIndex;
                    }
                    if (SNS_PartialSelBox3.IsChecked == true)
                    {
                        SNS_FilterCutoffKF3ComboBox.SelectedIndex = SNS_FilterCutoffKF1ComboBox.SelectedIndex;
                    }
                }
            }
        }

        /// <summary>
        /// Partial 2 of the FilterCutoffKF trio (index 1).
        /// </summary>
        private void SNS_FilterCutoffKF2ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (!ParaDataSetFlag)
            {
                // The stored value is the list position of combo box 2.
                Sav_SNS_Filter[Sav_StudioSetPara.SelectedPart, 1].FilterCutoffKF = (byte)(SNS_FilterCutoffKF2ComboBox.SelectedIndex);
                SendSNSParaMIDIData("SNS_FilterCutoffKF", SNS_FilterCutoffKF2ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart, 1);
            }

            // An edit here spreads only while box 2 is ticked.
            if (PartialSelectFlag)
            {
                if (SNS_PartialSelBox2.IsChecked == true)
                {
                    if (SNS_PartialSelBox1.IsChecked == true)
                    {
                        SNS_FilterCutoffKF1ComboBox.SelectedIndex = SNS_FilterCutoffKF2ComboBox.SelectedIndex;
                    }
                    if (SNS_PartialSelBox3.IsChecked == true)
                    {
                        SNS_FilterCutoffKF3ComboBox.SelectedIndex = SNS_FilterCutoffKF2ComboBox.SelectedIndex;
                    }
                }
            }
        }

        /// <summary>
        /// Partial 3 of the FilterCutoffKF trio (index 2).
        /// </summary>
        private void SNS_FilterCutoffKF3ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (!ParaDataSetFlag)
            {
                Sav_SNS_Filter[Sav_StudioSetPara.SelectedPart, 2].FilterCutoffKF = (byte)(SNS_FilterCutoffKF3ComboBox.SelectedIndex);
                SendSNSParaMIDIData("SNS_FilterCutoffKF", SNS_FilterCutoffKF3ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart, 2);
            }

            // Copies the position to combo boxes 1 and 2 when box 3 and the target's box are
            // ticked.
            if (PartialSelectFlag)
            {
                if (SNS_PartialSelBox3.IsChecked == true)
                {
                    if (SNS_PartialSelBox1.IsChecked == true)
                    {
                        SNS_FilterCutoffKF1ComboBox.SelectedIndex = SNS_FilterCutoffKF3ComboBox.SelectedIndex;
                    }
                    if (SNS_PartialSelBox2.IsChecked == true)
                    {
                        SNS_FilterCutoffKF2ComboBox.SelectedIndex = SNS_FilterCutoffKF3ComboBox.SelectedIndex;
                    }
                }
            }
        }

        /// <summary>
        /// The label shows the raw value shifted by 63, with a plus sign above 63. Raw 70 shows
        /// "+7", 63 shows "0" and 0 shows "-63". Only the text is shifted: the raw scrollbar value
        /// is what gets stored and sent.
        /// </summary>
        private void SNS_FilterEnvV_Sens1ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // The sign is added by hand only for positive results, because int.ToString puts a
            // minus on negative numbers but no plus on positive ones.
            if ((int)SNS_FilterEnvV_Sens1ScrollBar.Value > 63)
            {
                SNS_FilterEnvV_Sens1TextBlock.Text = "+" + (((int)SNS_FilterEnvV_Sens1ScrollBar.Value) - 63).ToString();
            }
            else
            {
                SNS_FilterEnvV_Sens1TextBlock.Text = (((int)SNS_FilterEnvV_Sens1ScrollBar.Value) - 63).ToString();
            }

            if (!ParaDataSetFlag)
            {
                // Stores the raw value, for example 70, and not the +7 shown in the label.
                Sav_SNS_Filter[Sav_StudioSetPara.SelectedPart, 0].FilterEnvV_Sens = (byte)(SNS_FilterEnvV_Sens1ScrollBar.Value);
                SendSNSParaMIDIData("SNS_FilterEnvVSens", Sav_SNS_Filter[Sav_StudioSetPara.SelectedPart, 0].FilterEnvV_Sens, Sav_StudioSetPara.SelectedPart, 0);
            }

            // The mirrored scrollbars compute their own shifted labels in their own handlers.
            if (PartialSelectFlag)
            {
                if (SNS_PartialSelBox1.IsChecked == true)
                {
                    if (SNS_PartialSelBox2.IsChecked == true)
                    {
                        SNS_FilterEnvV_Sens2ScrollBar.Value = SNS_FilterEnvV_Sens1ScrollBar.Value;
                    }
                    if (SNS_PartialSelBox3.IsChecked == true)
                    {
                        SNS_FilterEnvV_Sens3ScrollBar.Value = SNS_FilterEnvV_Sens1ScrollBar.Value;
                    }
                }
            }
        }

        /// <summary>
        /// Partial 2 of the FilterEnvV_Sens trio (index 1), with the same shift by 63 for the
        /// label.
        /// </summary>
        private void SNS_FilterEnvV_Sens2ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // Raw 64 gives "+1", raw 63 gives "0" and raw 62 gives "-1".
            if ((int)SNS_FilterEnvV_Sens2ScrollBar.Value > 63)
            {
                SNS_FilterEnvV_Sens2TextBlock.Text = "+" + (((int)SNS_FilterEnvV_Sens2ScrollBar.Value) - 63).ToString();
            }
            else
            {
                SNS_FilterEnvV_Sens2TextBlock.Text = (((int)SNS_FilterEnvV_Sens2ScrollBar.Value) - 63).ToString();
            }

            if (!ParaDataSetFlag)
            {
                // The stored and sent value is the raw scrollbar value, not the shifted one.
                Sav_SNS_Filter[Sav_StudioSetPara.SelectedPart, 1].FilterEnvV_Sens = (byte)(SNS_FilterEnvV_Sens2ScrollBar.Value);
                SendSNSParaMIDIData("SNS_FilterEnvVSens", Sav_SNS_Filter[Sav_StudioSetPara.SelectedPart, 1].FilterEnvV_Sens, Sav_StudioSetPara.SelectedPart, 1);
            }

            // Spreads only while box 2 is ticked.
            if (PartialSelectFlag)
            {
                if (SNS_PartialSelBox2.IsChecked == true)
                {
                    if (SNS_PartialSelBox1.IsChecked == true)
                    {
                        SNS_FilterEnvV_Sens1ScrollBar.Value = SNS_FilterEnvV_Sens2ScrollBar.Value;
                    }
                    if (SNS_PartialSelBox3.IsChecked == true)
                    {
                        SNS_FilterEnvV_Sens3ScrollBar.Value = SNS_FilterEnvV_Sens2ScrollBar.Value;
                    }
                }
            }
        }

        /// <summary>
        /// Partial 3 of the FilterEnvV_Sens trio (index 2). Its label shift matches the other two,
        /// so linked partials show the same text.
        /// </summary>
        private void SNS_FilterEnvV_Sens3ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if ((int)SNS_FilterEnvV_Sens3ScrollBar.Value > 63)
            {
                SNS_FilterEnvV_Sens3TextBlock.Text = "+" + (((int)SNS_FilterEnvV_Sens3ScrollBar.Value) - 63).ToString();
            }
            else
            {
                SNS_FilterEnvV_Sens3TextBlock.Text = (((int)SNS_FilterEnvV_Sens3ScrollBar.Value) - 63).ToString();
            }

            // Stores and sends the raw value under index 2.
            if (!ParaDataSetFlag)
            {
                Sav_SNS_Filter[Sav_StudioSetPara.SelectedPart, 2].FilterEnvV_Sens = (byte)(SNS_FilterEnvV_Sens3ScrollBar.Value);
                SendSNSParaMIDIData("SNS_FilterEnvVSens", Sav_SNS_Filter[Sav_StudioSetPara.SelectedPart, 2].FilterEnvV_Sens, Sav_StudioSetPara.SelectedPart, 2);
            }

            // Copies the raw value to partials 1 and 2 when box 3 and the target's box are ticked.
            if (PartialSelectFlag)
            {
                if (SNS_PartialSelBox3.IsChecked == true)
                {
                    if (SNS_PartialSelBox1.IsChecked == true)
                    {
                        SNS_FilterEnvV_Sens1ScrollBar.Value = SNS_FilterEnvV_Sens3ScrollBar.Value;
                    }
                    if (SNS_PartialSelBox2.IsChecked == true)
                    {
                        SNS_FilterEnvV_Sens2ScrollBar.Value = SNS_FilterEnvV_Sens3ScrollBar.Value;
                    }
                }
            }
        }

        /// <summary>
        /// Resonance for partial 1 (index 0). It follows the cutoff pattern: a truncated label, a
        /// byte stored, and that byte sent.
        /// </summary>
        private void SNS_FilterResonance1ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            SNS_FilterResonance1TextBlock.Text = ((int)SNS_FilterResonance1ScrollBar.Value).ToString();

            // The send reads back from Sav_SNS_Filter, so the store must come before it.
            if (!ParaDataSetFlag)
            {
                Sav_SNS_Filter[Sav_StudioSetPara.SelectedPart, 0].FilterResonance = (byte)(SNS_FilterResonance1ScrollBar.Value);
                SendSNSParaMIDIData("SNS_FilterReso", Sav_SNS_Filter[Sav_StudioSetPara.SelectedPart, 0].FilterResonance, Sav_StudioSetPara.SelectedPart, 0);
            }

            // Copies to scrollbars 2 and 3 only when boxes 1 and the target are ticked. Equal
            // values raise no event, which ends the chain.
            if (PartialSelectFlag)
            {
                if (SNS_PartialSelBox1.IsChecked == true)
                {
                    if (SNS_PartialSelBox2.IsChecked == true)
                    {
                        SNS_FilterResonance2ScrollBar.Value = SNS_FilterResonance1ScrollBar.Value;
                    }
                    if (SNS_PartialSelBox3.IsChecked == true)
                    {
                        SNS_FilterResonance3ScrollBar.Value = SNS_FilterResonance1ScrollBar.Value;
                    }
                }
            }
        }

        /// <summary>
        /// Resonance for partial 2 (index 1).
        /// </summary>
        private void SNS_FilterResonance2ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            SNS_FilterResonance2TextBlock.Text = ((int)SNS_FilterResonance2ScrollBar.Value).ToString();

            if (!ParaDataSetFlag)
            {
                Sav_SNS_Filter[Sav_StudioSetPara.SelectedPart, 1].FilterResonance = (byte)(SNS_FilterResonance2ScrollBar.Value);
                SendSNSParaMIDIData("SNS_FilterReso", Sav_SNS_Filter[Sav_StudioSetPara.SelectedPart, 1].FilterResonance, Sav_StudioSetPara.SelectedPart, 1);
            }

            // Spreads only while box 2 is ticked.
            if (PartialSelectFlag)
            {
                if (SNS_PartialSelBox2.IsChecked == true)
                {
                    if (SNS_PartialSelBox1.IsChecked == true)
                    {
                        SNS_FilterResonance1ScrollBar.Value = SNS_FilterResonance2ScrollBar.Value;
                    }
                    if (SNS_PartialSelBox3.IsChecked == true)
                    {
                        SNS_FilterResonance3ScrollBar.Value = SNS_FilterResonance2ScrollBar.Value;
                    }
                }
            }
        }

        /// <summary>
        /// Resonance for partial 3 (index 2).
        /// </summary>
        private void SNS_FilterResonance3ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            SNS_FilterResonance3TextBlock.Text = ((int)SNS_FilterResonance3ScrollBar.Value).ToString();

            if (!ParaDataSetFlag)
            {
                Sav_SNS_Filter[Sav_StudioSetPara.SelectedPart, 2].FilterResonance = (byte)(SNS_FilterResonance3ScrollBar.Value);
                SendSNSParaMIDIData("SNS_FilterReso", Sav_SNS_Filter[Sav_StudioSetPara.SelectedPart, 2].FilterResonance, Sav_StudioSetPara.SelectedPart, 2);
            }

            // The targets are partials 1 and 2, each gated by its own box.
            if (PartialSelectFlag)
            {
                if (SNS_PartialSelBox3.IsChecked == true)
                {
                    if (SNS_PartialSelBox1.IsChecked == true)
                    {
                        SNS_FilterResonance1ScrollBar.Value = SNS_FilterResonance3ScrollBar.Value;
                    }
                    if (SNS_PartialSelBox2.IsChecked == true)
                    {
                        SNS_FilterResonance2ScrollBar.Value = SNS_FilterResonance3ScrollBar.Value;
                    }
                }
            }
        }

        /// <summary>
        /// Filter envelope attack for partial 1 (index 0). Unlike the other controls here, it also
        /// redraws the envelope picture.
        /// </summary>
        private void SNS_FilterEnvAttack1ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            SNS_FilterEnvAttack1TextBlock.Text = ((int)SNS_FilterEnvAttack1ScrollBar.Value).ToString();

            if (!ParaDataSetFlag)
            {
                Sav_SNS_Filter[Sav_StudioSetPara.SelectedPart, 0].FilterEnvAttack = (byte)(SNS_FilterEnvAttack1ScrollBar.Value);
                SendSNSParaMIDIData("SNS_FilterEnvAtk", Sav_SNS_Filter[Sav_StudioSetPara.SelectedPart, 0].FilterEnvAttack, Sav_StudioSetPara.SelectedPart, 0);

                // The redraw runs after the store and only when ParaDataSetFlag is clear. So while
                // controls are filled under that flag, the picture is not refreshed by this
                // handler and has to be drawn some other way. The index passed picks the partial
                // whose picture is drawn.
                SNS_FilterEnvImageRendering(0);
            }

            // Each linked partial's own handler redraws that partial's picture with its own index,
            // so this handler never redraws the others.
            if (PartialSelectFlag)
            {
                if (SNS_PartialSelBox1.IsChecked == true)
                {
                    if (SNS_PartialSelBox2.IsChecked == true)
                    {
                        SNS_FilterEnvAttack2ScrollBar.Value = SNS_FilterEnvAttack1ScrollBar.Value;
                    }
                    if (SNS_PartialSelBox3.IsChecked == true)
                    {
                        SNS_FilterEnvAttack3ScrollBar.Value = SNS_FilterEnvAttack1ScrollBar.Value;
                    }
                }
            }
        }

        /// <summary>
        /// Filter envelope attack for partial 2 (index 1). It redraws picture 1 after storing.
        /// </summary>
        private void SNS_FilterEnvAttack2ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            SNS_FilterEnvAttack2TextBlock.Text = ((int)SNS_FilterEnvAttack2ScrollBar.Value).ToString();

            if (!ParaDataSetFlag)
            {
                Sav_SNS_Filter[Sav_StudioSetPara.SelectedPart, 1].FilterEnvAttack = (byte)(SNS_FilterEnvAttack2ScrollBar.Value);
                SendSNSParaMIDIData("SNS_FilterEnvAtk", Sav_SNS_Filter[Sav_StudioSetPara.SelectedPart, 1].FilterEnvAttack, Sav_StudioSetPara.SelectedPart, 1);

                // Called after the store so the picture can use the updated attack value if it
                // reads from Sav_SNS_Filter.
                SNS_FilterEnvImageRendering(1);
            }

            // Spreads only while box 2 is ticked.
            if (PartialSelectFlag)
            {
                if (SNS_PartialSelBox2.IsChecked == true)
                {
                    if (SNS_PartialSelBox1.IsChecked == true)
                    {
                        SNS_FilterEnvAttack1ScrollBar.Value = SNS_FilterEnvAttack2ScrollBar.Value;
                    }
                    if (SNS_PartialSelBox3.IsChecked == true)
                    {
                        SNS_FilterEnvAttack3ScrollBar.Value = SNS_FilterEnvAttack2ScrollBar.Value;
                    }
                }
            }
        }

        /// <summary>
        /// Filter envelope attack for partial 3 (index 2).
        /// </summary>
        private void SNS_FilterEnvAttack3ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            SNS_FilterEnvAttack3TextBlock.Text = ((int)SNS_FilterEnvAttack3ScrollBar.Value).ToString();

            if (!ParaDataSetFlag)
            {
                Sav_SNS_Filter[Sav_StudioSetPara.SelectedPart, 2].FilterEnvAttack = (byte)(SNS_FilterEnvAttack3ScrollBar.Value);
                SendSNSParaMIDIData("SNS_FilterEnvAtk", Sav_SNS_Filter[Sav_StudioSetPara.SelectedPart, 2].FilterEnvAttack, Sav_StudioSetPara.SelectedPart, 2);

                // Redraws partial 3's picture, and only outside ParaDataSetFlag.
                SNS_FilterEnvImageRendering(2);
            }

            // Copies to partials 1 and 2 when box 3 and the target's box are ticked. Their
            // handlers store, send and redraw for themselves.
            if (PartialSelectFlag)
            {
                if (SNS_PartialSelBox3.IsChecked == true)
                {
                    if (SNS_PartialSelBox1.IsChecked == true)
                    {
                        SNS_FilterEnvAttack1ScrollBar.Value = SNS_FilterEnvAttack3ScrollBar.Value;
                    }
                    if (SNS_PartialSelBox2.IsChecked == true)
                    {
                        SNS_FilterEnvAttack2ScrollBar.Value = SNS_FilterEnvAttack3ScrollBar.Value;
                    }
                }
            }
        }

        /// <summary>
        /// Filter envelope decay for partial 1 (index 0). It follows the attack handler's order:
        /// label, store, send, redraw.
        /// </summary>
        private void SNS_FilterEnvDecay1ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            SNS_FilterEnvDecay1TextBlock.Text = ((int)SNS_FilterEnvDecay1ScrollBar.Value).ToString();

            if (!ParaDataSetFlag)
            {
                Sav_SNS_Filter[Sav_StudioSetPara.SelectedPart, 0].FilterEnvDecay = (byte)(SNS_FilterEnvDecay1ScrollBar.Value);
                SendSNSParaMIDIData("SNS_FilterEnvDecay", Sav_SNS_Filter[Sav_StudioSetPara.SelectedPart, 0].FilterEnvDecay, Sav_StudioSetPara.SelectedPart, 0);

                // Decay changes the envelope shape, so the picture for partial 0 is redrawn here,
                // again only when ParaDataSetFlag is clear.
                SNS_FilterEnvImageRendering(0);
            }

            // Mirrors decay to scrollbars 2 and 3 only when box 1 and the target are ticked.
            if (PartialSelectFlag)
            {
                if (SNS_PartialSelBox1.IsChecked == true)
                {
                    if (SNS_PartialSelBox2.IsChecked == true)
                    {
                        SNS_FilterEnvDecay2ScrollBar.Value = SNS_FilterEnvDecay1ScrollBar.Value;
                    }
                    if (SNS_PartialSelBox3.IsChecked == true)
                    {
                        SNS_FilterEnvDecay3ScrollBar.Value = SNS_FilterEnvDecay1ScrollBar.Value;
                    }
                }
            }
        }

        /// <summary>
        /// Filter envelope decay for partial 2 (index 1).
        /// </summary>
        private void SNS_FilterEnvDecay2ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            SNS_FilterEnvDecay2TextBlock.Text = ((int)SNS_FilterEnvDecay2ScrollBar.Value).ToString();

            if (!ParaDataSetFlag)
            {
                Sav_SNS_Filter[Sav_StudioSetPara.SelectedPart, 1].FilterEnvDecay = (byte)(SNS_FilterEnvDecay2ScrollBar.Value);
                SendSNSParaMIDIData("SNS_FilterEnvDecay", Sav_SNS_Filter[Sav_StudioSetPara.SelectedPart, 1].FilterEnvDecay, Sav_StudioSetPara.SelectedPart, 1);

                // Redraws partial 1's picture after the store and send.
                SNS_FilterEnvImageRendering(1);
            }

            // Spreads only while box 2 is ticked.
            if (PartialSelectFlag)
            {
                if (SNS_PartialSelBox2.IsChecked == true)
                {
                    if (SNS_PartialSelBox1.IsChecked == true)
                    {
                        SNS_FilterEnvDecay1ScrollBar.Value = SNS_FilterEnvDecay2ScrollBar.Value;
                    }
                    if (SNS_PartialSelBox3.IsChecked == true)
                    {
                        SNS_FilterEnvDecay3ScrollBar.Value = SNS_FilterEnvDecay2ScrollBar.Value;
                    }
                }
            }
        }

        /// <summary>
        /// Filter envelope decay for partial 3 (index 2).
        /// </summary>
        private void SNS_FilterEnvDecay3ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            SNS_FilterEnvDecay3TextBlock.Text = ((int)SNS_FilterEnvDecay3ScrollBar.Value).ToString();

            if (!ParaDataSetFlag)
            {
                Sav_SNS_Filter[Sav_StudioSetPara.SelectedPart, 2].FilterEnvDecay = (byte)(SNS_FilterEnvDecay3ScrollBar.Value);
                SendSNSParaMIDIData("SNS_FilterEnvDecay", Sav_SNS_Filter[Sav_StudioSetPara.SelectedPart, 2].FilterEnvDecay, Sav_StudioSetPara.SelectedPart, 2);

                // Redraws partial 2's picture under the same ParaDataSetFlag rule as the other
                // envelope handlers.
                SNS_FilterEnvImageRendering(2);
            }

            // Last of the linking blocks: it copies to partials 1 and 2 when box 3 and the
            // target's box are ticked. Equal values raise no further ValueChanged.
            if (PartialSelectFlag)
            {
                if (SNS_PartialSelBox3.IsChecked == true)
                {
                    if (SNS_PartialSelBox1.IsChecked == true)
                    {
                        SNS_FilterEnvDecay1ScrollBar.Value = SNS_FilterEnvDecay3ScrollBar.Value;
                    }
                    if (SNS_PartialSelBox2.IsChecked == true)
                    {
                        SNS_FilterEnvDecay2ScrollBar.Value = SNS_FilterEnvDecay3ScrollBar.Value;
                    }
                }
            }
        }
    }
}
