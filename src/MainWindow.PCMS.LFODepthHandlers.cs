/*
 * Keeps the PCMS LFO depth scroll bars, the saved tone data and the outgoing parameter messages in
 * step. Each handler shows its bar's value as a signed offset around 63. It then writes the raw
 * value into Sav_PCMS_LFO for the selected part, its own partial and that part's current LFO, and
 * passes the same value to SendPCMSLFOParaMIDIData. While PartialSelectFlag is set and the moved
 * partial's select box is checked, the value is also pushed into the matching bars of the other
 * checked partials. Their own handlers then store and send it for those partials.
 */
namespace Integra_7Editor
{
    public partial class MainWindow : System.Windows.Window, System.IDisposable
    {
        /// <summary>
        /// Handles partial 1's pitch depth bar, which is index 0 in Sav_PCMS_LFO and in the send
        /// call. Across every handler here, the number in a bar's name is always one more than the
        /// partial index it writes.
        /// </summary>
        private void PCMS_LFOPitchDepth1ScrollBar_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double> e)
        {
            // The label shows the raw value minus 63, so 63 reads as 0. Above 63 a plus sign is
            // added, so 70 shows "+7", while 50 shows "-13" because ToString already supplies the
            // minus sign. The (int) cast drops any fraction of the double Value first, so 70.8
            // also shows "+7".
            if ((int)PCMS_LFOPitchDepth1ScrollBar.Value > 63)
            {
                PCMS_LFOPitchDepth1TextBlock.Text = "+" + ((int)PCMS_LFOPitchDepth1ScrollBar.Value - 63).ToString();
            }
            else
            {
                PCMS_LFOPitchDepth1TextBlock.Text = ((int)PCMS_LFOPitchDepth1ScrollBar.Value - 63).ToString();
            }

            // The raw bar value is stored, not the centred offset, so 70 is saved as 70. The
            // indices are the selected part, this partial, and the LFO named by that part's
            // LFO_Current. Changing LFO_Current therefore sends later edits to a different LFO's
            // record.
            Sav_PCMS_LFO[(int)Sav_StudioSetPara.SelectedPart, 0, (int)Sav_PCMS_Common[(int)Sav_StudioSetPara.SelectedPart].LFO_Current].PitchDepth = (byte)PCMS_LFOPitchDepth1ScrollBar.Value;
            // The same raw value and indices are handed on, with a parameter name string that
            // differs between the pitch, TVF, TVA and pan handlers. The saved record is written
            // before this call, so it already holds the new value while the call runs.
            SendPCMSLFOParaMIDIData("PCMS_LFOPitchDepth", (int)PCMS_LFOPitchDepth1ScrollBar.Value, Sav_StudioSetPara.SelectedPart, 0, Sav_PCMS_Common[(int)Sav_StudioSetPara.SelectedPart].LFO_Current);

            // Linking only happens while PartialSelectFlag is set; when it is clear, moving this
            // bar changes partial 1 alone.
            if (PartialSelectFlag)
            {
                // Each copy needs both this partial's box and the target's box checked. So an
                // unchecked partial 1 never drives the other partials, even when their boxes are
                // checked.
                if ((PCMS_PartialSelBox1.IsChecked == true) &&
                    (PCMS_PartialSelBox2.IsChecked == true))
                {
                    // Setting another bar's Value raises that bar's ValueChanged, which displays,
                    // stores and sends the value for partial 2. That handler may copy back into
                    // this bar, but WPF raises no ValueChanged when a value is set to what it
                    // already holds, so the chain stops.
                    PCMS_LFOPitchDepth2ScrollBar.Value = PCMS_LFOPitchDepth1ScrollBar.Value;
                }
                if ((PCMS_PartialSelBox1.IsChecked == true) &&
                    (PCMS_PartialSelBox3.IsChecked == true))
                {
                    // Same linked copy for partial 3, using the same two-box test with box 3 as
                    // the target.
                    PCMS_LFOPitchDepth3ScrollBar.Value = PCMS_LFOPitchDepth1ScrollBar.Value;
                }
                if ((PCMS_PartialSelBox1.IsChecked == true) &&
                    (PCMS_PartialSelBox4.IsChecked == true))
                {
                    // Partial 4 is the last target; with all four boxes checked, one move here
                    // ends with all four partials storing and sending the same value.
                    PCMS_LFOPitchDepth4ScrollBar.Value = PCMS_LFOPitchDepth1ScrollBar.Value;
                }
            }
        }
        /// <summary>
        /// Partial 2's pitch depth handler, writing partial index 1; apart from the index and the
        /// bars involved, the steps match partial 1's handler.
        /// </summary>
        private void PCMS_LFOPitchDepth2ScrollBar_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double> e)
        {
            // Same centred display as the other bars: for example 0 shows "-63" and 127 shows
            // "+64".
            if ((int)PCMS_LFOPitchDepth2ScrollBar.Value > 63)
            {
                PCMS_LFOPitchDepth2TextBlock.Text = "+" + ((int)PCMS_LFOPitchDepth2ScrollBar.Value - 63).ToString();
            }
            else
            {
                PCMS_LFOPitchDepth2TextBlock.Text = ((int)PCMS_LFOPitchDepth2ScrollBar.Value - 63).ToString();
            }

            // Index 1 is written here, so two partials only share a value when linking copies it
            // or the user sets both.
            Sav_PCMS_LFO[(int)Sav_StudioSetPara.SelectedPart, 1, (int)Sav_PCMS_Common[(int)Sav_StudioSetPara.SelectedPart].LFO_Current].PitchDepth = (byte)PCMS_LFOPitchDepth2ScrollBar.Value;
            SendPCMSLFOParaMIDIData("PCMS_LFOPitchDepth", (int)PCMS_LFOPitchDepth2ScrollBar.Value, Sav_StudioSetPara.SelectedPart, 1, Sav_PCMS_Common[(int)Sav_StudioSetPara.SelectedPart].LFO_Current);

            // Partial 2 is the source here, so its box must be checked; the targets are partials
            // 1, 3 and 4, in that order.
            if (PartialSelectFlag)
            {
                if ((PCMS_PartialSelBox2.IsChecked == true) &&
                    (PCMS_PartialSelBox1.IsChecked == true))
                {
                    // Copying into bar 1 runs partial 1's handler, which also copies to bars 3 and
                    // 4 when their boxes are checked. By the time control returns here, those bars
                    // already hold the value, so the assignments below change nothing and raise no
                    // event.
                    PCMS_LFOPitchDepth1ScrollBar.Value = PCMS_LFOPitchDepth2ScrollBar.Value;
                }
                if ((PCMS_PartialSelBox2.IsChecked == true) &&
                    (PCMS_PartialSelBox3.IsChecked == true))
                {
                    PCMS_LFOPitchDepth3ScrollBar.Value = PCMS_LFOPitchDepth2ScrollBar.Value;
                }
                if ((PCMS_PartialSelBox2.IsChecked == true) &&
                    (PCMS_PartialSelBox4.IsChecked == true))
                {
                    PCMS_LFOPitchDepth4ScrollBar.Value = PCMS_LFOPitchDepth2ScrollBar.Value;
                }
            }
        }
        /// <summary>
        /// Partial 3's pitch depth handler, writing partial index 2; its copies go to partials 1, 2
        /// and 4.
        /// </summary>
        private void PCMS_LFOPitchDepth3ScrollBar_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double> e)
        {
            if ((int)PCMS_LFOPitchDepth3ScrollBar.Value > 63)
            {
                PCMS_LFOPitchDepth3TextBlock.Text = "+" + ((int)PCMS_LFOPitchDepth3ScrollBar.Value - 63).ToString();
            }
            else
            {
                PCMS_LFOPitchDepth3TextBlock.Text = ((int)PCMS_LFOPitchDepth3ScrollBar.Value - 63).ToString();
            }

            // The LFO_Current lookup is read again for this part on each change, so the record
            // written always matches the part's current LFO selection at the moment of the move.
            Sav_PCMS_LFO[(int)Sav_StudioSetPara.SelectedPart, 2, (int)Sav_PCMS_Common[(int)Sav_StudioSetPara.SelectedPart].LFO_Current].PitchDepth = (byte)PCMS_LFOPitchDepth3ScrollBar.Value;
            SendPCMSLFOParaMIDIData("PCMS_LFOPitchDepth", (int)PCMS_LFOPitchDepth3ScrollBar.Value, Sav_StudioSetPara.SelectedPart, 2, Sav_PCMS_Common[(int)Sav_StudioSetPara.SelectedPart].LFO_Current);

            // With PartialSelectFlag clear, all three copy blocks are skipped and only partial 3
            // is stored and sent.
            if (PartialSelectFlag)
            {
                if ((PCMS_PartialSelBox3.IsChecked == true) &&
                    (PCMS_PartialSelBox1.IsChecked == true))
                {
                    PCMS_LFOPitchDepth1ScrollBar.Value = PCMS_LFOPitchDepth3ScrollBar.Value;
                }
                if ((PCMS_PartialSelBox3.IsChecked == true) &&
                    (PCMS_PartialSelBox2.IsChecked == true))
                {
                    PCMS_LFOPitchDepth2ScrollBar.Value = PCMS_LFOPitchDepth3ScrollBar.Value;
                }
                if ((PCMS_PartialSelBox3.IsChecked == true) &&
                    (PCMS_PartialSelBox4.IsChecked == true))
                {
                    PCMS_LFOPitchDepth4ScrollBar.Value = PCMS_LFOPitchDepth3ScrollBar.Value;
                }
            }
        }
        /// <summary>
        /// Partial 4's pitch depth handler, writing partial index 3; its copies go to partials 1, 2
        /// and 3.
        /// </summary>
        private void PCMS_LFOPitchDepth4ScrollBar_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double> e)
        {
            if ((int)PCMS_LFOPitchDepth4ScrollBar.Value > 63)
            {
                PCMS_LFOPitchDepth4TextBlock.Text = "+" + ((int)PCMS_LFOPitchDepth4ScrollBar.Value - 63).ToString();
            }
            else
            {
                PCMS_LFOPitchDepth4TextBlock.Text = ((int)PCMS_LFOPitchDepth4ScrollBar.Value - 63).ToString();
            }

            // Index 3 is the highest partial index any handler here writes.
            Sav_PCMS_LFO[(int)Sav_StudioSetPara.SelectedPart, 3, (int)Sav_PCMS_Common[(int)Sav_StudioSetPara.SelectedPart].LFO_Current].PitchDepth = (byte)PCMS_LFOPitchDepth4ScrollBar.Value;
            SendPCMSLFOParaMIDIData("PCMS_LFOPitchDepth", (int)PCMS_LFOPitchDepth4ScrollBar.Value, Sav_StudioSetPara.SelectedPart, 3, Sav_PCMS_Common[(int)Sav_StudioSetPara.SelectedPart].LFO_Current);

            if (PartialSelectFlag)
            {
                if ((PCMS_PartialSelBox4.IsChecked == true) &&
                    (PCMS_PartialSelBox1.IsChecked == true))
                {
                    // For example, with boxes 1 and 4 checked, moving bar 4 to 80 stores and sends
                    // 80 for index 3. It then sets bar 1 to 80, whose handler shows "+17" and
                    // stores and sends 80 for index 0.
                    PCMS_LFOPitchDepth1ScrollBar.Value = PCMS_LFOPitchDepth4ScrollBar.Value;
                }
                if ((PCMS_PartialSelBox4.IsChecked == true) &&
                    (PCMS_PartialSelBox2.IsChecked == true))
                {
                    PCMS_LFOPitchDepth2ScrollBar.Value = PCMS_LFOPitchDepth4ScrollBar.Value;
                }
                if ((PCMS_PartialSelBox4.IsChecked == true) &&
                    (PCMS_PartialSelBox3.IsChecked == true))
                {
                    PCMS_LFOPitchDepth3ScrollBar.Value = PCMS_LFOPitchDepth4ScrollBar.Value;
                }
            }
        }
        /// <summary>
        /// Partial 1's TVF depth handler: the same steps as the pitch handlers, but the value lands
        /// in the record's TVFDepth field and goes out under the TVF depth name string.
        /// </summary>
        private void PCMS_LFOTVFDepth1ScrollBar_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double> e)
        {
            // A value of exactly 63 takes the else branch and shows "0" with no sign.
            if ((int)PCMS_LFOTVFDepth1ScrollBar.Value > 63)
            {
                PCMS_LFOTVFDepth1TextBlock.Text = "+" + ((int)PCMS_LFOTVFDepth1ScrollBar.Value - 63).ToString();
            }
            else
            {
                PCMS_LFOTVFDepth1TextBlock.Text = ((int)PCMS_LFOTVFDepth1ScrollBar.Value - 63).ToString();
            }

            // Only TVFDepth is written; the pitch, TVA and pan depths in the same record are left
            // as they were.
            Sav_PCMS_LFO[(int)Sav_StudioSetPara.SelectedPart, 0, (int)Sav_PCMS_Common[(int)Sav_StudioSetPara.SelectedPart].LFO_Current].TVFDepth = (byte)PCMS_LFOTVFDepth1ScrollBar.Value;
            SendPCMSLFOParaMIDIData("PCMS_LFOTVFDepth", (int)PCMS_LFOTVFDepth1ScrollBar.Value, Sav_StudioSetPara.SelectedPart, 0, Sav_PCMS_Common[(int)Sav_StudioSetPara.SelectedPart].LFO_Current);

            // TVF linking uses the same select boxes and flag as the pitch bars, so the same
            // partials are grouped for every depth type.
            if (PartialSelectFlag)
            {
                if ((PCMS_PartialSelBox1.IsChecked == true) &&
                    (PCMS_PartialSelBox2.IsChecked == true))
                {
                    PCMS_LFOTVFDepth2ScrollBar.Value = PCMS_LFOTVFDepth1ScrollBar.Value;
                }
                if ((PCMS_PartialSelBox1.IsChecked == true) &&
                    (PCMS_PartialSelBox3.IsChecked == true))
                {
                    PCMS_LFOTVFDepth3ScrollBar.Value = PCMS_LFOTVFDepth1ScrollBar.Value;
                }
                if ((PCMS_PartialSelBox1.IsChecked == true) &&
                    (PCMS_PartialSelBox4.IsChecked == true))
                {
                    PCMS_LFOTVFDepth4ScrollBar.Value = PCMS_LFOTVFDepth1ScrollBar.Value;
                }
            }
        }
        /// <summary>
        /// Partial 2's TVF depth handler, writing partial index 1 and linking to partials 1, 3 and
        /// 4.
        /// </summary>
        private void PCMS_LFOTVFDepth2ScrollBar_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double> e)
        {
            if ((int)PCMS_LFOTVFDepth2ScrollBar.Value > 63)
            {
                PCMS_LFOTVFDepth2TextBlock.Text = "+" + ((int)PCMS_LFOTVFDepth2ScrollBar.Value - 63).ToString();
            }
            else
            {
                PCMS_LFOTVFDepth2TextBlock.Text = ((int)PCMS_LFOTVFDepth2ScrollBar.Value - 63).ToString();
            }

            // The (byte) cast stores the truncated bar value, matching the integer that is sent on
            // the next line.
            Sav_PCMS_LFO[(int)Sav_StudioSetPara.SelectedPart, 1, (int)Sav_PCMS_Common[(int)Sav_StudioSetPara.SelectedPart].LFO_Current].TVFDepth = (byte)PCMS_LFOTVFDepth2ScrollBar.Value;
            SendPCMSLFOParaMIDIData("PCMS_LFOTVFDepth", (int)PCMS_LFOTVFDepth2ScrollBar.Value, Sav_StudioSetPara.SelectedPart, 1, Sav_PCMS_Common[(int)Sav_StudioSetPara.SelectedPart].LFO_Current);

            if (PartialSelectFlag)
            {
                if ((PCMS_PartialSelBox2.IsChecked == true) &&
                    (PCMS_PartialSelBox1.IsChecked == true))
                {
                    PCMS_LFOTVFDepth1ScrollBar.Value = PCMS_LFOTVFDepth2ScrollBar.Value;
                }
                if ((PCMS_PartialSelBox2.IsChecked == true) &&
                    (PCMS_PartialSelBox3.IsChecked == true))
                {
                    PCMS_LFOTVFDepth3ScrollBar.Value = PCMS_LFOTVFDepth2ScrollBar.Value;
                }
                if ((PCMS_PartialSelBox2.IsChecked == true) &&
                    (PCMS_PartialSelBox4.IsChecked == true))
                {
                    PCMS_LFOTVFDepth4ScrollBar.Value = PCMS_LFOTVFDepth2ScrollBar.Value;
                }
            }
        }
        /// <summary>
        /// Partial 3's TVF depth handler, writing partial index 2 and linking to partials 1, 2 and
        /// 4.
        /// </summary>
        private void PCMS_LFOTVFDepth3ScrollBar_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double> e)
        {
            if ((int)PCMS_LFOTVFDepth3ScrollBar.Value > 63)
            {
                PCMS_LFOTVFDepth3TextBlock.Text = "+" + ((int)PCMS_LFOTVFDepth3ScrollBar.Value - 63).ToString();
            }
            else
            {
                PCMS_LFOTVFDepth3TextBlock.Text = ((int)PCMS_LFOTVFDepth3ScrollBar.Value - 63).ToString();
            }

            Sav_PCMS_LFO[(int)Sav_StudioSetPara.SelectedPart, 2, (int)Sav_PCMS_Common[(int)Sav_StudioSetPara.SelectedPart].LFO_Current].TVFDepth = (byte)PCMS_LFOTVFDepth3ScrollBar.Value;
            SendPCMSLFOParaMIDIData("PCMS_LFOTVFDepth", (int)PCMS_LFOTVFDepth3ScrollBar.Value, Sav_StudioSetPara.SelectedPart, 2, Sav_PCMS_Common[(int)Sav_StudioSetPara.SelectedPart].LFO_Current);

            // Each target is tested separately, so any mix of checked boxes links just those
            // partials to partial 3.
            if (PartialSelectFlag)
            {
                if ((PCMS_PartialSelBox3.IsChecked == true) &&
                    (PCMS_PartialSelBox1.IsChecked == true))
                {
                    PCMS_LFOTVFDepth1ScrollBar.Value = PCMS_LFOTVFDepth3ScrollBar.Value;
                }
                if ((PCMS_PartialSelBox3.IsChecked == true) &&
                    (PCMS_PartialSelBox2.IsChecked == true))
                {
                    PCMS_LFOTVFDepth2ScrollBar.Value = PCMS_LFOTVFDepth3ScrollBar.Value;
                }
                if ((PCMS_PartialSelBox3.IsChecked == true) &&
                    (PCMS_PartialSelBox4.IsChecked == true))
                {
                    PCMS_LFOTVFDepth4ScrollBar.Value = PCMS_LFOTVFDepth3ScrollBar.Value;
                }
            }
        }
        /// <summary>
        /// Partial 4's TVF depth handler, writing partial index 3 and linking to partials 1, 2 and
        /// 3.
        /// </summary>
        private void PCMS_LFOTVFDepth4ScrollBar_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double> e)
        {
            if ((int)PCMS_LFOTVFDepth4ScrollBar.Value > 63)
            {
                PCMS_LFOTVFDepth4TextBlock.Text = "+" + ((int)PCMS_LFOTVFDepth4ScrollBar.Value - 63).ToString();
            }
            else
            {
                PCMS_LFOTVFDepth4TextBlock.Text = ((int)PCMS_LFOTVFDepth4ScrollBar.Value - 63).ToString();
            }

            Sav_PCMS_LFO[(int)Sav_StudioSetPara.SelectedPart, 3, (int)Sav_PCMS_Common[(int)Sav_StudioSetPara.SelectedPart].LFO_Current].TVFDepth = (byte)PCMS_LFOTVFDepth4ScrollBar.Value;
            SendPCMSLFOParaMIDIData("PCMS_LFOTVFDepth", (int)PCMS_LFOTVFDepth4ScrollBar.Value, Sav_StudioSetPara.SelectedPart, 3, Sav_PCMS_Common[(int)Sav_StudioSetPara.SelectedPart].LFO_Current);

            // When linking runs, each target bar's own handler does the storing and sending for
            // that partial; this handler writes only index 3.
            if (PartialSelectFlag)
            {
                if ((PCMS_PartialSelBox4.IsChecked == true) &&
                    (PCMS_PartialSelBox1.IsChecked == true))
                {
                    PCMS_LFOTVFDepth1ScrollBar.Value = PCMS_LFOTVFDepth4ScrollBar.Value;
                }
                if ((PCMS_PartialSelBox4.IsChecked == true) &&
                    (PCMS_PartialSelBox2.IsChecked == true))
                {
                    PCMS_LFOTVFDepth2ScrollBar.Value = PCMS_LFOTVFDepth4ScrollBar.Value;
                }
                if ((PCMS_PartialSelBox4.IsChecked == true) &&
                    (PCMS_PartialSelBox3.IsChecked == true))
                {
                    PCMS_LFOTVFDepth3ScrollBar.Value = PCMS_LFOTVFDepth4ScrollBar.Value;
                }
            }
        }
        /// <summary>
        /// Partial 1's TVA depth handler: the same flow again, writing the TVADepth field and
        /// sending under the TVA depth name string.
        /// </summary>
        private void PCMS_LFOTVADepth1ScrollBar_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double> e)
        {
            if ((int)PCMS_LFOTVADepth1ScrollBar.Value > 63)
            {
                PCMS_LFOTVADepth1TextBlock.Text = "+" + ((int)PCMS_LFOTVADepth1ScrollBar.Value - 63).ToString();
            }
            else
            {
                PCMS_LFOTVADepth1TextBlock.Text = ((int)PCMS_LFOTVADepth1ScrollBar.Value - 63).ToString();
            }

            // The part index comes from Sav_StudioSetPara.SelectedPart, so the edit goes to
            // whichever part is selected when the bar moves.
            Sav_PCMS_LFO[(int)Sav_StudioSetPara.SelectedPart, 0, (int)Sav_PCMS_Common[(int)Sav_StudioSetPara.SelectedPart].LFO_Current].TVADepth = (byte)PCMS_LFOTVADepth1ScrollBar.Value;
            SendPCMSLFOParaMIDIData("PCMS_LFOTVADepth", (int)PCMS_LFOTVADepth1ScrollBar.Value, Sav_StudioSetPara.SelectedPart, 0, Sav_PCMS_Common[(int)Sav_StudioSetPara.SelectedPart].LFO_Current);

            // Linking for TVA depth copies only into the TVA bars; the pitch and TVF bars of the
            // other partials are untouched.
            if (PartialSelectFlag)
            {
                if ((PCMS_PartialSelBox1.IsChecked == true) &&
                    (PCMS_PartialSelBox2.IsChecked == true))
                {
                    PCMS_LFOTVADepth2ScrollBar.Value = PCMS_LFOTVADepth1ScrollBar.Value;
                }
                if ((PCMS_PartialSelBox1.IsChecked == true) &&
                    (PCMS_PartialSelBox3.IsChecked == true))
                {
                    PCMS_LFOTVADepth3ScrollBar.Value = PCMS_LFOTVADepth1ScrollBar.Value;
                }
                if ((PCMS_PartialSelBox1.IsChecked == true) &&
                    (PCMS_PartialSelBox4.IsChecked == true))
                {
                    PCMS_LFOTVADepth4ScrollBar.Value = PCMS_LFOTVADepth1ScrollBar.Value;
                }
            }
        }
        /// <summary>
        /// Partial 2's TVA depth handler, writing partial index 1 and linking to partials 1, 3 and
        /// 4.
        /// </summary>
        private void PCMS_LFOTVADepth2ScrollBar_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double> e)
        {
            if ((int)PCMS_LFOTVADepth2ScrollBar.Value > 63)
            {
                PCMS_LFOTVADepth2TextBlock.Text = "+" + ((int)PCMS_LFOTVADepth2ScrollBar.Value - 63).ToString();
            }
            else
            {
                PCMS_LFOTVADepth2TextBlock.Text = ((int)PCMS_LFOTVADepth2ScrollBar.Value - 63).ToString();
            }

            // Index 1 selects partial 2 in the saved array, matching the 1 passed to
            // SendPCMSLFOParaMIDIData below.
            Sav_PCMS_LFO[(int)Sav_StudioSetPara.SelectedPart, 1, (int)Sav_PCMS_Common[(int)Sav_StudioSetPara.SelectedPart].LFO_Current].TVADepth = (byte)PCMS_LFOTVADepth2ScrollBar.Value;
            SendPCMSLFOParaMIDIData("PCMS_LFOTVADepth", (int)PCMS_LFOTVADepth2ScrollBar.Value, Sav_StudioSetPara.SelectedPart, 1, Sav_PCMS_Common[(int)Sav_StudioSetPara.SelectedPart].LFO_Current);

            if (PartialSelectFlag)
            {
                if ((PCMS_PartialSelBox2.IsChecked == true) &&
                    (PCMS_PartialSelBox1.IsChecked == true))
                {
                    PCMS_LFOTVADepth1ScrollBar.Value = PCMS_LFOTVADepth2ScrollBar.Value;
                }
                if ((PCMS_PartialSelBox2.IsChecked == true) &&
                    (PCMS_PartialSelBox3.IsChecked == true))
                {
                    PCMS_LFOTVADepth3ScrollBar.Value = PCMS_LFOTVADepth2ScrollBar.Value;
                }
                if ((PCMS_PartialSelBox2.IsChecked == true) &&
                    (PCMS_PartialSelBox4.IsChecked == true))
                {
                    PCMS_LFOTVADepth4ScrollBar.Value = PCMS_LFOTVADepth2ScrollBar.Value;
                }
            }
        }
        /// <summary>
        /// Partial 3's TVA depth handler, writing partial index 2 and linking to partials 1, 2 and
        /// 4.
        /// </summary>
        private void PCMS_LFOTVADepth3ScrollBar_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double> e)
        {
            if ((int)PCMS_LFOTVADepth3ScrollBar.Value > 63)
            {
                PCMS_LFOTVADepth3TextBlock.Text = "+" + ((int)PCMS_LFOTVADepth3ScrollBar.Value - 63).ToString();
            }
            else
            {
                PCMS_LFOTVADepth3TextBlock.Text = ((int)PCMS_LFOTVADepth3ScrollBar.Value - 63).ToString();
            }

            Sav_PCMS_LFO[(int)Sav_StudioSetPara.SelectedPart, 2, (int)Sav_PCMS_Common[(int)Sav_StudioSetPara.SelectedPart].LFO_Current].TVADepth = (byte)PCMS_LFOTVADepth3ScrollBar.Value;
            SendPCMSLFOParaMIDIData("PCMS_LFOTVADepth", (int)PCMS_LFOTVADepth3ScrollBar.Value, Sav_StudioSetPara.SelectedPart, 2, Sav_PCMS_Common[(int)Sav_StudioSetPara.SelectedPart].LFO_Current);

            // Source box 3 must be checked for any copy; the targets are tested in the order 1, 2,
            // 4.
            if (PartialSelectFlag)
            {
                if ((PCMS_PartialSelBox3.IsChecked == true) &&
                    (PCMS_PartialSelBox1.IsChecked == true))
                {
                    PCMS_LFOTVADepth1ScrollBar.Value = PCMS_LFOTVADepth3ScrollBar.Value;
                }
                if ((PCMS_PartialSelBox3.IsChecked == true) &&
                    (PCMS_PartialSelBox2.IsChecked == true))
                {
                    PCMS_LFOTVADepth2ScrollBar.Value = PCMS_LFOTVADepth3ScrollBar.Value;
                }
                if ((PCMS_PartialSelBox3.IsChecked == true) &&
                    (PCMS_PartialSelBox4.IsChecked == true))
                {
                    PCMS_LFOTVADepth4ScrollBar.Value = PCMS_LFOTVADepth3ScrollBar.Value;
                }
            }
        }
        /// <summary>
        /// Partial 4's TVA depth handler, writing partial index 3 and linking to partials 1, 2 and
        /// 3.
        /// </summary>
        private void PCMS_LFOTVADepth4ScrollBar_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double> e)
        {
            if ((int)PCMS_LFOTVADepth4ScrollBar.Value > 63)
            {
                PCMS_LFOTVADepth4TextBlock.Text = "+" + ((int)PCMS_LFOTVADepth4ScrollBar.Value - 63).ToString();
            }
            else
            {
                PCMS_LFOTVADepth4TextBlock.Text = ((int)PCMS_LFOTVADepth4ScrollBar.Value - 63).ToString();
            }

            Sav_PCMS_LFO[(int)Sav_StudioSetPara.SelectedPart, 3, (int)Sav_PCMS_Common[(int)Sav_StudioSetPara.SelectedPart].LFO_Current].TVADepth = (byte)PCMS_LFOTVADepth4ScrollBar.Value;
            SendPCMSLFOParaMIDIData("PCMS_LFOTVADepth", (int)PCMS_LFOTVADepth4ScrollBar.Value, Sav_StudioSetPara.SelectedPart, 3, Sav_PCMS_Common[(int)Sav_StudioSetPara.SelectedPart].LFO_Current);

            // As in the other handlers, a copy that sets a bar to its current value raises no
            // event, so already-linked bars are not sent twice.
            if (PartialSelectFlag)
            {
                if ((PCMS_PartialSelBox4.IsChecked == true) &&
                    (PCMS_PartialSelBox1.IsChecked == true))
                {
                    PCMS_LFOTVADepth1ScrollBar.Value = PCMS_LFOTVADepth4ScrollBar.Value;
                }
                if ((PCMS_PartialSelBox4.IsChecked == true) &&
                    (PCMS_PartialSelBox2.IsChecked == true))
                {
                    PCMS_LFOTVADepth2ScrollBar.Value = PCMS_LFOTVADepth4ScrollBar.Value;
                }
                if ((PCMS_PartialSelBox4.IsChecked == true) &&
                    (PCMS_PartialSelBox3.IsChecked == true))
                {
                    PCMS_LFOTVADepth3ScrollBar.Value = PCMS_LFOTVADepth4ScrollBar.Value;
                }
            }
        }
        /// <summary>
        /// Partial 1's pan depth handler, writing the PanDepth field and sending under the pan
        /// depth name string; it still links to bars 2, 3 and 4.
        /// </summary>
        private void PCMS_LFOPanDepth1ScrollBar_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double> e)
        {
            // Pan depth uses the same centring as the other depths, so 63 reads as 0, 64 as "+1"
            // and 62 as "-1".
            if ((int)PCMS_LFOPanDepth1ScrollBar.Value > 63)
            {
                PCMS_LFOPanDepth1TextBlock.Text = "+" + ((int)PCMS_LFOPanDepth1ScrollBar.Value - 63).ToString();
            }
            else
            {
                PCMS_LFOPanDepth1TextBlock.Text = ((int)PCMS_LFOPanDepth1ScrollBar.Value - 63).ToString();
            }

            // PanDepth in the record for part, partial index 0 and the current LFO receives the
            // raw value.
            Sav_PCMS_LFO[(int)Sav_StudioSetPara.SelectedPart, 0, (int)Sav_PCMS_Common[(int)Sav_StudioSetPara.SelectedPart].LFO_Current].PanDepth = (byte)PCMS_LFOPanDepth1ScrollBar.Value;
            SendPCMSLFOParaMIDIData("PCMS_LFOPanDepth", (int)PCMS_LFOPanDepth1ScrollBar.Value, Sav_StudioSetPara.SelectedPart, 0, Sav_PCMS_Common[(int)Sav_StudioSetPara.SelectedPart].LFO_Current);

            // The copy targets include PCMS_LFOPanDepth3ScrollBar and PCMS_LFOPanDepth4ScrollBar.
            // Setting their Value raises ValueChanged on those bars for whatever handlers are
            // attached to them.
            if (PartialSelectFlag)
            {
                if ((PCMS_PartialSelBox1.IsChecked == true) &&
                    (PCMS_PartialSelBox2.IsChecked == true))
                {
                    PCMS_LFOPanDepth2ScrollBar.Value = PCMS_LFOPanDepth1ScrollBar.Value;
                }
                if ((PCMS_PartialSelBox1.IsChecked == true) &&
                    (PCMS_PartialSelBox3.IsChecked == true))
                {
                    PCMS_LFOPanDepth3ScrollBar.Value = PCMS_LFOPanDepth1ScrollBar.Value;
                }
                if ((PCMS_PartialSelBox1.IsChecked == true) &&
                    (PCMS_PartialSelBox4.IsChecked == true))
                {
                    PCMS_LFOPanDepth4ScrollBar.Value = PCMS_LFOPanDepth1ScrollBar.Value;
                }
            }
        }
        /// <summary>
        /// Partial 2's pan depth handler, writing partial index 1 and linking to partials 1, 3 and
        /// 4.
        /// </summary>
        private void PCMS_LFOPanDepth2ScrollBar_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double> e)
        {
            if ((int)PCMS_LFOPanDepth2ScrollBar.Value > 63)
            {
                PCMS_LFOPanDepth2TextBlock.Text = "+" + ((int)PCMS_LFOPanDepth2ScrollBar.Value - 63).ToString();
            }
            else
            {
                PCMS_LFOPanDepth2TextBlock.Text = ((int)PCMS_LFOPanDepth2ScrollBar.Value - 63).ToString();
            }

            // As in every handler, the display is updated before storing, so the label changes
            // even on a move made by linking from another partial.
            Sav_PCMS_LFO[(int)Sav_StudioSetPara.SelectedPart, 1, (int)Sav_PCMS_Common[(int)Sav_StudioSetPara.SelectedPart].LFO_Current].PanDepth = (byte)PCMS_LFOPanDepth2ScrollBar.Value;
            SendPCMSLFOParaMIDIData("PCMS_LFOPanDepth", (int)PCMS_LFOPanDepth2ScrollBar.Value, Sav_StudioSetPara.SelectedPart, 1, Sav_PCMS_Common[(int)Sav_StudioSetPara.SelectedPart].LFO_Current);

            if (PartialSelectFlag)
            {
                // Partial 2's box must be checked for any of these copies to run.
                if ((PCMS_PartialSelBox2.IsChecked == true) &&
                    (PCMS_PartialSelBox1.IsChecked == true))
                {
                    PCMS_LFOPanDepth1ScrollBar.Value = PCMS_LFOPanDepth2ScrollBar.Value;
                }
                if ((PCMS_PartialSelBox2.IsChecked == true) &&
                    (PCMS_PartialSelBox3.IsChecked == true))
                {
                    PCMS_LFOPanDepth3ScrollBar.Value = PCMS_LFOPanDepth2ScrollBar.Value;
                }
                if ((PCMS_PartialSelBox2.IsChecked == true) &&
                    (PCMS_PartialSelBox4.IsChecked == true))
                {
                    // With boxes 2 and 4 checked, moving this bar to 40 shows "-23", stores and
                    // sends 40 for index 1, then sets bar 4 to 40.
                    PCMS_LFOPanDepth4ScrollBar.Value = PCMS_LFOPanDepth2ScrollBar.Value;
                }
            }
        }
    }
}
