/*
 * Keeps each partial's output settings for the currently selected part consistent across the
 * editor controls, the stored array Sav_PCMS_OutputCtrl and the outgoing MIDI stream. The settings
 * covered are chorus and reverb send level, envelope mode and bender reception. Each handler first
 * writes the new value into Sav_PCMS_OutputCtrl at [SelectedPart, partial index], then passes it
 * to SendPCMSParaMIDIData. When PartialSelectFlag is on and the edited partial's own box is
 * checked, the handler copies the value into the matching controls of the other checked partials.
 * Setting those controls raises their own handlers, which store and send for their partial in
 * turn.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace Integra_7Editor
{
    public partial class MainWindow : Window
    {
        #region PCMS_Chorus/Reverb Send Level
        /// <summary>
        /// The second dimension of Sav_PCMS_OutputCtrl is the partial: scroll bars 1 to 4 map to
        /// indices 0 to 3, so this handler for the second partial writes index 1.
        /// </summary>
        private void PCMS_ChorusSendLvl2ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // The (int) cast drops the fraction, so a thumb value of 63.7 shows "63"; the byte
            // cast below truncates the same way, which keeps the label and the stored level equal.
            PCMS_ChorusSendLvl2TextBlock.Text = ((int)(PCMS_ChorusSendLvl2ScrollBar.Value)).ToString();
            // The store must come first, because the send below reads the level back from the
            // array rather than from the scroll bar; swapping these two lines would transmit the
            // previous level.
            Sav_PCMS_OutputCtrl[(int)Sav_StudioSetPara.SelectedPart, 1].ChorusSendLvl = (byte)(PCMS_ChorusSendLvl2ScrollBar.Value);
            // The part is read from Sav_StudioSetPara.SelectedPart at the moment of the event, so
            // the same control edits whichever part is selected when it moves.
            SendPCMSParaMIDIData("PCMS_ChorusSendLvl", Sav_PCMS_OutputCtrl[(int)Sav_StudioSetPara.SelectedPart, 1].ChorusSendLvl, Sav_StudioSetPara.SelectedPart, 1);

            // Linking needs two conditions: PartialSelectFlag is on and this handler's own partial
            // box is checked. If the source partial's box is unchecked, only this partial changes,
            // even when other boxes are checked.
            if (PartialSelectFlag)
            {
                // IsChecked is a nullable bool, so comparing with true treats both false and the
                // indeterminate null state as unchecked.
                if (PCMS_PartialSelBox2.IsChecked == true)
                {
                    if (PCMS_PartialSelBox1.IsChecked == true)
                    {
                        // WPF raises ValueChanged on the target scroll bar only when its value
                        // actually differs. The linked partial therefore runs its own
                        // store-and-send once. When it tries to copy the value back here, the
                        // values already match, no further event fires, and the chain stops
                        // instead of looping.
                        PCMS_ChorusSendLvl1ScrollBar.Value = PCMS_ChorusSendLvl2ScrollBar.Value;
                    }
                    if (PCMS_PartialSelBox3.IsChecked == true)
                    {
                        PCMS_ChorusSendLvl3ScrollBar.Value = PCMS_ChorusSendLvl2ScrollBar.Value;
                    }
                    if (PCMS_PartialSelBox4.IsChecked == true)
                    {
                        PCMS_ChorusSendLvl4ScrollBar.Value = PCMS_ChorusSendLvl2ScrollBar.Value;
                    }
                }
            }
        }
        /// <summary>
        /// Third-partial chorus handler, index 2. For example, with the flag on and boxes 1, 3 and
        /// 4 checked, moving this bar to 80 stores and sends 80 for index 2, then sets bars 1 and 4
        /// to 80. Box 2 is unchecked, so partial 2 keeps its level.
        /// </summary>
        private void PCMS_ChorusSendLvl3ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            PCMS_ChorusSendLvl3TextBlock.Text = ((int)(PCMS_ChorusSendLvl3ScrollBar.Value)).ToString();
            // The byte stored here is what gets sent on the next line; nothing else in the handler
            // converts or clamps the level.
            Sav_PCMS_OutputCtrl[(int)Sav_StudioSetPara.SelectedPart, 2].ChorusSendLvl = (byte)(PCMS_ChorusSendLvl3ScrollBar.Value);
            SendPCMSParaMIDIData("PCMS_ChorusSendLvl", Sav_PCMS_OutputCtrl[(int)Sav_StudioSetPara.SelectedPart, 2].ChorusSendLvl, Sav_StudioSetPara.SelectedPart, 2);

            if (PartialSelectFlag)
            {
                // The box tested first always matches the partial this handler edits; the inner
                // tests then choose the targets from the remaining three partials.
                if (PCMS_PartialSelBox3.IsChecked == true)
                {
                    if (PCMS_PartialSelBox1.IsChecked == true)
                    {
                        PCMS_ChorusSendLvl1ScrollBar.Value = PCMS_ChorusSendLvl3ScrollBar.Value;
                    }
                    if (PCMS_PartialSelBox2.IsChecked == true)
                    {
                        PCMS_ChorusSendLvl2ScrollBar.Value = PCMS_ChorusSendLvl3ScrollBar.Value;
                    }
                    if (PCMS_PartialSelBox4.IsChecked == true)
                    {
                        PCMS_ChorusSendLvl4ScrollBar.Value = PCMS_ChorusSendLvl3ScrollBar.Value;
                    }
                }
            }
        }
        /// <summary>
        /// Fourth-partial chorus handler, index 3, with the same store, send and copy order as the
        /// other send-level handlers.
        /// </summary>
        private void PCMS_ChorusSendLvl4ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            PCMS_ChorusSendLvl4TextBlock.Text = ((int)(PCMS_ChorusSendLvl4ScrollBar.Value)).ToString();
            Sav_PCMS_OutputCtrl[(int)Sav_StudioSetPara.SelectedPart, 3].ChorusSendLvl = (byte)(PCMS_ChorusSendLvl4ScrollBar.Value);
            SendPCMSParaMIDIData("PCMS_ChorusSendLvl", Sav_PCMS_OutputCtrl[(int)Sav_StudioSetPara.SelectedPart, 3].ChorusSendLvl, Sav_StudioSetPara.SelectedPart, 3);

            // The copies below run after this partial's own send, so the MIDI for the edited
            // partial goes out before any linked partial's message.
            if (PartialSelectFlag)
            {
                if (PCMS_PartialSelBox4.IsChecked == true)
                {
                    if (PCMS_PartialSelBox1.IsChecked == true)
                    {
                        PCMS_ChorusSendLvl1ScrollBar.Value = PCMS_ChorusSendLvl4ScrollBar.Value;
                    }
                    if (PCMS_PartialSelBox2.IsChecked == true)
                    {
                        PCMS_ChorusSendLvl2ScrollBar.Value = PCMS_ChorusSendLvl4ScrollBar.Value;
                    }
                    if (PCMS_PartialSelBox3.IsChecked == true)
                    {
                        PCMS_ChorusSendLvl3ScrollBar.Value = PCMS_ChorusSendLvl4ScrollBar.Value;
                    }
                }
            }
        }
        /// <summary>
        /// Reverb counterpart of the chorus handlers, writing ReverbSendLvl instead. Trace: with
        /// the flag on and boxes 1 and 2 checked, setting this bar to 40 stores and sends 40 for
        /// index 0, then sets reverb bar 2 to 40. Reverb bar 2's handler stores and sends 40 for
        /// index 1, sees box 1 checked and sets this bar to 40. That value is already 40, so no
        /// event fires and the chain ends.
        /// </summary>
        private void PCMS_ReverbSendLvl1ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            PCMS_ReverbSendLvl1TextBlock.Text = ((int)(PCMS_ReverbSendLvl1ScrollBar.Value)).ToString();
            // ChorusSendLvl and ReverbSendLvl are separate fields of the same per-partial entry,
            // so writing one leaves the other untouched.
            Sav_PCMS_OutputCtrl[(int)Sav_StudioSetPara.SelectedPart, 0].ReverbSendLvl = (byte)(PCMS_ReverbSendLvl1ScrollBar.Value);
            // The string argument selects which parameter SendPCMSParaMIDIData transmits; the same
            // stored byte sent under another name would change a different setting.
            SendPCMSParaMIDIData("PCMS_ReverbSendLvl", Sav_PCMS_OutputCtrl[(int)Sav_StudioSetPara.SelectedPart, 0].ReverbSendLvl, Sav_StudioSetPara.SelectedPart, 0);

            if (PartialSelectFlag)
            {
                if (PCMS_PartialSelBox1.IsChecked == true)
                {
                    if (PCMS_PartialSelBox2.IsChecked == true)
                    {
                        PCMS_ReverbSendLvl2ScrollBar.Value = PCMS_ReverbSendLvl1ScrollBar.Value;
                    }
                    if (PCMS_PartialSelBox3.IsChecked == true)
                    {
                        PCMS_ReverbSendLvl3ScrollBar.Value = PCMS_ReverbSendLvl1ScrollBar.Value;
                    }
                    if (PCMS_PartialSelBox4.IsChecked == true)
                    {
                        PCMS_ReverbSendLvl4ScrollBar.Value = PCMS_ReverbSendLvl1ScrollBar.Value;
                    }
                }
            }
        }
        /// <summary>
        /// Second-partial reverb handler, index 1; each partial's reverb level is independent
        /// unless linked through the partial boxes.
        /// </summary>
        private void PCMS_ReverbSendLvl2ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            PCMS_ReverbSendLvl2TextBlock.Text = ((int)(PCMS_ReverbSendLvl2ScrollBar.Value)).ToString();
            Sav_PCMS_OutputCtrl[(int)Sav_StudioSetPara.SelectedPart, 1].ReverbSendLvl = (byte)(PCMS_ReverbSendLvl2ScrollBar.Value);
            SendPCMSParaMIDIData("PCMS_ReverbSendLvl", Sav_PCMS_OutputCtrl[(int)Sav_StudioSetPara.SelectedPart, 1].ReverbSendLvl, Sav_StudioSetPara.SelectedPart, 1);

            if (PartialSelectFlag)
            {
                // An edit on a partial whose own box is unchecked stays local, even while the flag
                // is on.
                if (PCMS_PartialSelBox2.IsChecked == true)
                {
                    if (PCMS_PartialSelBox1.IsChecked == true)
                    {
                        PCMS_ReverbSendLvl1ScrollBar.Value = PCMS_ReverbSendLvl2ScrollBar.Value;
                    }
                    if (PCMS_PartialSelBox3.IsChecked == true)
                    {
                        PCMS_ReverbSendLvl3ScrollBar.Value = PCMS_ReverbSendLvl2ScrollBar.Value;
                    }
                    if (PCMS_PartialSelBox4.IsChecked == true)
                    {
                        PCMS_ReverbSendLvl4ScrollBar.Value = PCMS_ReverbSendLvl2ScrollBar.Value;
                    }
                }
            }
        }
        /// <summary>
        /// Third-partial reverb handler, index 2.
        /// </summary>
        private void PCMS_ReverbSendLvl3ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            PCMS_ReverbSendLvl3TextBlock.Text = ((int)(PCMS_ReverbSendLvl3ScrollBar.Value)).ToString();
            Sav_PCMS_OutputCtrl[(int)Sav_StudioSetPara.SelectedPart, 2].ReverbSendLvl = (byte)(PCMS_ReverbSendLvl3ScrollBar.Value);
            // The part and partial passed here must match the array indices written above, or the
            // stored state and the instrument would diverge.
            SendPCMSParaMIDIData("PCMS_ReverbSendLvl", Sav_PCMS_OutputCtrl[(int)Sav_StudioSetPara.SelectedPart, 2].ReverbSendLvl, Sav_StudioSetPara.SelectedPart, 2);

            if (PartialSelectFlag)
            {
                if (PCMS_PartialSelBox3.IsChecked == true)
                {
                    if (PCMS_PartialSelBox1.IsChecked == true)
                    {
                        PCMS_ReverbSendLvl1ScrollBar.Value = PCMS_ReverbSendLvl3ScrollBar.Value;
                    }
                    if (PCMS_PartialSelBox2.IsChecked == true)
                    {
                        PCMS_ReverbSendLvl2ScrollBar.Value = PCMS_ReverbSendLvl3ScrollBar.Value;
                    }
                    if (PCMS_PartialSelBox4.IsChecked == true)
                    {
                        PCMS_ReverbSendLvl4ScrollBar.Value = PCMS_ReverbSendLvl3ScrollBar.Value;
                    }
                }
            }
        }
        /// <summary>
        /// Fourth-partial reverb handler, index 3.
        /// </summary>
        private void PCMS_ReverbSendLvl4ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            PCMS_ReverbSendLvl4TextBlock.Text = ((int)(PCMS_ReverbSendLvl4ScrollBar.Value)).ToString();
            Sav_PCMS_OutputCtrl[(int)Sav_StudioSetPara.SelectedPart, 3].ReverbSendLvl = (byte)(PCMS_ReverbSendLvl4ScrollBar.Value);
            SendPCMSParaMIDIData("PCMS_ReverbSendLvl", Sav_PCMS_OutputCtrl[(int)Sav_StudioSetPara.SelectedPart, 3].ReverbSendLvl, Sav_StudioSetPara.SelectedPart, 3);

            if (PartialSelectFlag)
            {
                // Copies go to partials 1 to 3 only; the edited partial is never its own target.
                if (PCMS_PartialSelBox4.IsChecked == true)
                {
                    if (PCMS_PartialSelBox1.IsChecked == true)
                    {
                        PCMS_ReverbSendLvl1ScrollBar.Value = PCMS_ReverbSendLvl4ScrollBar.Value;
                    }
                    if (PCMS_PartialSelBox2.IsChecked == true)
                    {
                        PCMS_ReverbSendLvl2ScrollBar.Value = PCMS_ReverbSendLvl4ScrollBar.Value;
                    }
                    if (PCMS_PartialSelBox3.IsChecked == true)
                    {
                        PCMS_ReverbSendLvl3ScrollBar.Value = PCMS_ReverbSendLvl4ScrollBar.Value;
                    }
                }
            }
        }
        #endregion
        #region PCMS_EnvMode
        /// <summary>
        /// Envelope mode uses a radio pair per partial. The Nosus button stores false and sends 0;
        /// the Sus button stores true and sends 1. The numbers sent are literals rather than values
        /// read from the array, so each pair of lines must keep the bool and the number matching.
        /// </summary>
        private void PCMS_EnvModeNosus1RadioBtn_Checked(object sender, RoutedEventArgs e)
        {
            Sav_PCMS_OutputCtrl[(int)Sav_StudioSetPara.SelectedPart, 0].EnvMode = false;
            // Sends 0 because the field was just set to false; if one of these is changed, the
            // other must change with it.
            SendPCMSParaMIDIData("PCMS_EnvMode", 0, Sav_StudioSetPara.SelectedPart, 0);

            // These handlers respond only to Checked, so a mode change reaches the code through
            // the button that becomes checked, not the one that is cleared.
            if (PartialSelectFlag)
            {
                if (PCMS_PartialSelBox1.IsChecked == true)
                {
                    if (PCMS_PartialSelBox2.IsChecked == true)
                    {
                        // Setting IsChecked to true raises Checked only if the button was not
                        // already checked. The linked partial's handler stores and sends once, and
                        // its copy back to this partial's button raises nothing.
                        PCMS_EnvModeNosus2RadioBtn.IsChecked = true;
                    }
                    if (PCMS_PartialSelBox3.IsChecked == true)
                    {
                        PCMS_EnvModeNosus3RadioBtn.IsChecked = true;
                    }
                    if (PCMS_PartialSelBox4.IsChecked == true)
                    {
                        PCMS_EnvModeNosus4RadioBtn.IsChecked = true;
                    }
                }
            }
        }
        /// <summary>
        /// Sus button for partial 1: stores true at index 0 and sends 1, then spreads the same
        /// choice to the other checked partials.
        /// </summary>
        private void PCMS_EnvModeSus1RadioBtn_Checked(object sender, RoutedEventArgs e)
        {
            Sav_PCMS_OutputCtrl[(int)Sav_StudioSetPara.SelectedPart, 0].EnvMode = true;
            SendPCMSParaMIDIData("PCMS_EnvMode", 1, Sav_StudioSetPara.SelectedPart, 0);

            if (PartialSelectFlag)
            {
                if (PCMS_PartialSelBox1.IsChecked == true)
                {
                    if (PCMS_PartialSelBox2.IsChecked == true)
                    {
                        PCMS_EnvModeSus2RadioBtn.IsChecked = true;
                    }
                    if (PCMS_PartialSelBox3.IsChecked == true)
                    {
                        PCMS_EnvModeSus3RadioBtn.IsChecked = true;
                    }
                    if (PCMS_PartialSelBox4.IsChecked == true)
                    {
                        PCMS_EnvModeSus4RadioBtn.IsChecked = true;
                    }
                }
            }
        }
        /// <summary>
        /// Nosus handler for the second partial, index 1.
        /// </summary>
        private void PCMS_EnvModeNosus2RadioBtn_Checked(object sender, RoutedEventArgs e)
        {
            Sav_PCMS_OutputCtrl[(int)Sav_StudioSetPara.SelectedPart, 1].EnvMode = false;
            SendPCMSParaMIDIData("PCMS_EnvMode", 0, Sav_StudioSetPara.SelectedPart, 1);

            if (PartialSelectFlag)
            {
                // The source box for partial 2 gates the copy, so selecting a mode on an unlinked
                // partial never changes the others.
                if (PCMS_PartialSelBox2.IsChecked == true)
                {
                    if (PCMS_PartialSelBox1.IsChecked == true)
                    {
                        PCMS_EnvModeNosus1RadioBtn.IsChecked = true;
                    }
                    if (PCMS_PartialSelBox3.IsChecked == true)
                    {
                        PCMS_EnvModeNosus3RadioBtn.IsChecked = true;
                    }
                    if (PCMS_PartialSelBox4.IsChecked == true)
                    {
                        PCMS_EnvModeNosus4RadioBtn.IsChecked = true;
                    }
                }
            }
        }
        /// <summary>
        /// Sus handler for the second partial, index 1.
        /// </summary>
        private void PCMS_EnvModeSus2RadioBtn_Checked(object sender, RoutedEventArgs e)
        {
            Sav_PCMS_OutputCtrl[(int)Sav_StudioSetPara.SelectedPart, 1].EnvMode = true;
            SendPCMSParaMIDIData("PCMS_EnvMode", 1, Sav_StudioSetPara.SelectedPart, 1);

            if (PartialSelectFlag)
            {
                if (PCMS_PartialSelBox2.IsChecked == true)
                {
                    if (PCMS_PartialSelBox1.IsChecked == true)
                    {
                        PCMS_EnvModeSus1RadioBtn.IsChecked = true;
                    }
                    if (PCMS_PartialSelBox3.IsChecked == true)
                    {
                        PCMS_EnvModeSus3RadioBtn.IsChecked = true;
                    }
                    if (PCMS_PartialSelBox4.IsChecked == true)
                    {
                        PCMS_EnvModeSus4RadioBtn.IsChecked = true;
                    }
                }
            }
        }
        /// <summary>
        /// Nosus handler for the third partial, index 2. For example, with the flag on and boxes 1
        /// and 3 checked, choosing it stores false for index 2, sends 0, then checks partial 1's
        /// Nosus button. That button's handler stores false for index 0 and sends 0.
        /// </summary>
        private void PCMS_EnvModeNosus3RadioBtn_Checked(object sender, RoutedEventArgs e)
        {
            Sav_PCMS_OutputCtrl[(int)Sav_StudioSetPara.SelectedPart, 2].EnvMode = false;
            SendPCMSParaMIDIData("PCMS_EnvMode", 0, Sav_StudioSetPara.SelectedPart, 2);

            if (PartialSelectFlag)
            {
                if (PCMS_PartialSelBox3.IsChecked == true)
                {
                    if (PCMS_PartialSelBox1.IsChecked == true)
                    {
                        PCMS_EnvModeNosus1RadioBtn.IsChecked = true;
                    }
                    if (PCMS_PartialSelBox2.IsChecked == true)
                    {
                        PCMS_EnvModeNosus2RadioBtn.IsChecked = true;
                    }
                    if (PCMS_PartialSelBox4.IsChecked == true)
                    {
                        PCMS_EnvModeNosus4RadioBtn.IsChecked = true;
                    }
                }
            }
        }
        /// <summary>
        /// Sus handler for the third partial, index 2.
        /// </summary>
        private void PCMS_EnvModeSus3RadioBtn_Checked(object sender, RoutedEventArgs e)
        {
            Sav_PCMS_OutputCtrl[(int)Sav_StudioSetPara.SelectedPart, 2].EnvMode = true;
            SendPCMSParaMIDIData("PCMS_EnvMode", 1, Sav_StudioSetPara.SelectedPart, 2);

            if (PartialSelectFlag)
            {
                if (PCMS_PartialSelBox3.IsChecked == true)
                {
                    if (PCMS_PartialSelBox1.IsChecked == true)
                    {
                        PCMS_EnvModeSus1RadioBtn.IsChecked = true;
                    }
                    if (PCMS_PartialSelBox2.IsChecked == true)
                    {
                        PCMS_EnvModeSus2RadioBtn.IsChecked = true;
                    }
                    if (PCMS_PartialSelBox4.IsChecked == true)
                    {
                        PCMS_EnvModeSus4RadioBtn.IsChecked = true;
                    }
                }
            }
        }
        /// <summary>
        /// Nosus handler for the fourth partial, index 3.
        /// </summary>
        private void PCMS_EnvModeNosus4RadioBtn_Checked(object sender, RoutedEventArgs e)
        {
            Sav_PCMS_OutputCtrl[(int)Sav_StudioSetPara.SelectedPart, 3].EnvMode = false;
            SendPCMSParaMIDIData("PCMS_EnvMode", 0, Sav_StudioSetPara.SelectedPart, 3);

            if (PartialSelectFlag)
            {
                if (PCMS_PartialSelBox4.IsChecked == true)
                {
                    if (PCMS_PartialSelBox1.IsChecked == true)
                    {
                        PCMS_EnvModeNosus1RadioBtn.IsChecked = true;
                    }
                    if (PCMS_PartialSelBox2.IsChecked == true)
                    {
                        PCMS_EnvModeNosus2RadioBtn.IsChecked = true;
                    }
                    if (PCMS_PartialSelBox3.IsChecked == true)
                    {
                        PCMS_EnvModeNosus3RadioBtn.IsChecked = true;
                    }
                }
            }
        }
        /// <summary>
        /// Sus handler for the fourth partial, index 3; it follows the same store, send and link
        /// sequence as the others.
        /// </summary>
        private void PCMS_EnvModeSus4RadioBtn_Checked(object sender, RoutedEventArgs e)
        {
            Sav_PCMS_OutputCtrl[(int)Sav_StudioSetPara.SelectedPart, 3].EnvMode = true;
            SendPCMSParaMIDIData("PCMS_EnvMode", 1, Sav_StudioSetPara.SelectedPart, 3);

            if (PartialSelectFlag)
            {
                if (PCMS_PartialSelBox4.IsChecked == true)
                {
                    if (PCMS_PartialSelBox1.IsChecked == true)
                    {
                        PCMS_EnvModeSus1RadioBtn.IsChecked = true;
                    }
                    if (PCMS_PartialSelBox2.IsChecked == true)
                    {
                        PCMS_EnvModeSus2RadioBtn.IsChecked = true;
                    }
                    if (PCMS_PartialSelBox3.IsChecked == true)
                    {
                        PCMS_EnvModeSus3RadioBtn.IsChecked = true;
                    }
                }
            }
        }
        #endregion // PCMS_EnvMode
        #region PCMS_RxBender
        /// <summary>
        /// Bender reception follows the envelope-mode scheme: the Off button stores false and sends
        /// 0, the On button stores true and sends 1, and both use the partial index in the button's
        /// name minus one.
        /// </summary>
        private void PCMS_RxBenderOff1RadioBtn_Checked(object sender, RoutedEventArgs e)
        {
            Sav_PCMS_OutputCtrl[(int)Sav_StudioSetPara.SelectedPart, 0].RxBender = false;
            // The sent value is a literal matching the bool assigned above, not a value read back
            // from the array.
            SendPCMSParaMIDIData("PCMS_RxBender", 0, Sav_StudioSetPara.SelectedPart, 0);

            if (PartialSelectFlag)
            {
                if (PCMS_PartialSelBox1.IsChecked == true)
                {
                    if (PCMS_PartialSelBox2.IsChecked == true)
                    {
                        // Checking a linked partial's Off button runs that partial's Checked
                        // handler, which stores and sends for it; if the button is already
                        // checked, no event fires and nothing is resent.
                        PCMS_RxBenderOff2RadioBtn.IsChecked = true;
                    }
                    if (PCMS_PartialSelBox3.IsChecked == true)
                    {
                        PCMS_RxBenderOff3RadioBtn.IsChecked = true;
                    }
                    if (PCMS_PartialSelBox4.IsChecked == true)
                    {
                        PCMS_RxBenderOff4RadioBtn.IsChecked = true;
                    }
                }
            }
        }
        /// <summary>
        /// On button for partial 1: stores true at index 0, sends 1, then checks the On buttons of
        /// the other checked partials.
        /// </summary>
        private void PCMS_RxBenderOn1RadioBtn_Checked(object sender, RoutedEventArgs e)
        {
            Sav_PCMS_OutputCtrl[(int)Sav_StudioSetPara.SelectedPart, 0].RxBender = true;
            SendPCMSParaMIDIData("PCMS_RxBender", 1, Sav_StudioSetPara.SelectedPart, 0);

            if (PartialSelectFlag)
            {
                if (PCMS_PartialSelBox1.IsChecked == true)
                {
                    if (PCMS_PartialSelBox2.IsChecked == true)
                    {
                        PCMS_RxBenderOn2RadioBtn.IsChecked = true;
                    }
                    if (PCMS_PartialSelBox3.IsChecked == true)
                    {
                        PCMS_RxBenderOn3RadioBtn.IsChecked = true;
                    }
                    if (PCMS_PartialSelBox4.IsChecked == true)
                    {
                        PCMS_RxBenderOn4RadioBtn.IsChecked = true;
                    }
                }
            }
        }
        /// <summary>
        /// Off button for the second partial, index 1.
        /// </summary>
        private void PCMS_RxBenderOff2RadioBtn_Checked(object sender, RoutedEventArgs e)
        {
            Sav_PCMS_OutputCtrl[(int)Sav_StudioSetPara.SelectedPart, 1].RxBender = false;
            SendPCMSParaMIDIData("PCMS_RxBender", 0, Sav_StudioSetPara.SelectedPart, 1);

            if (PartialSelectFlag)
            {
                if (PCMS_PartialSelBox2.IsChecked == true)
                {
                    if (PCMS_PartialSelBox1.IsChecked == true)
                    {
                        PCMS_RxBenderOff1RadioBtn.IsChecked = true;
                    }
                    if (PCMS_PartialSelBox3.IsChecked == true)
                    {
                        PCMS_RxBenderOff3RadioBtn.IsChecked = true;
                    }
                    if (PCMS_PartialSelBox4.IsChecked == true)
                    {
                        PCMS_RxBenderOff4RadioBtn.IsChecked = true;
                    }
                }
            }
        }
        /// <summary>
        /// On button for the second partial, index 1.
        /// </summary>
        private void PCMS_RxBenderOn2RadioBtn_Checked(object sender, RoutedEventArgs e)
        {
            Sav_PCMS_OutputCtrl[(int)Sav_StudioSetPara.SelectedPart, 1].RxBender = true;
            SendPCMSParaMIDIData("PCMS_RxBender", 1, Sav_StudioSetPara.SelectedPart, 1);

            if (PartialSelectFlag)
            {
                if (PCMS_PartialSelBox2.IsChecked == true)
                {
                    if (PCMS_PartialSelBox1.IsChecked == true)
                    {
                        PCMS_RxBenderOn1RadioBtn.IsChecked = true;
                    }
                    if (PCMS_PartialSelBox3.IsChecked == true)
                    {
                        PCMS_RxBenderOn3RadioBtn.IsChecked = true;
                    }
                    if (PCMS_PartialSelBox4.IsChecked == true)
                    {
                        PCMS_RxBenderOn4RadioBtn.IsChecked = true;
                    }
                }
            }
        }
        /// <summary>
        /// Off button for the third partial, index 2. With the flag on and boxes 2 and 3 checked,
        /// choosing it stores false for index 2, sends 0, and checks partial 2's Off button, whose
        /// handler stores false for index 1 and sends 0.
        /// </summary>
        private void PCMS_RxBenderOff3RadioBtn_Checked(object sender, RoutedEventArgs e)
        {
            Sav_PCMS_OutputCtrl[(int)Sav_StudioSetPara.SelectedPart, 2].RxBender = false;
            SendPCMSParaMIDIData("PCMS_RxBender", 0, Sav_StudioSetPara.SelectedPart, 2);

            if (PartialSelectFlag)
            {
                if (PCMS_PartialSelBox3.IsChecked == true)
                {
                    if (PCMS_PartialSelBox1.IsChecked == true)
                    {
                        PCMS_RxBenderOff1RadioBtn.IsChecked = true;
                    }
                    if (PCMS_PartialSelBox2.IsChecked == true)
                    {
                        PCMS_RxBenderOff2RadioBtn.IsChecked = true;
                    }
                    if (PCMS_PartialSelBox4.IsChecked == true)
                    {
                        PCMS_RxBenderOff4RadioBtn.IsChecked = true;
                    }
                }
            }
        }
        #endregion
    }
}
