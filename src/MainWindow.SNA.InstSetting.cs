/*
 * Rebuilds a per-instrument parameter panel each time an instrument is chosen, driven by a bank
 * string and a zero-based instrument number. SNA_InstSetting first resets the panel to a common
 * baseline: offset and vibrato rows shown, parameter rows 02 to 22 hidden, all 22 combo boxes
 * emptied and the organ image hidden. A nested switch, first on bank and then on the one-based
 * instrument number, reveals only the rows that instrument uses, writes their labels and fills
 * their value lists. SNA_SetFlag is true while the lists are rebuilt and is cleared just before
 * default selections, which are applied only when the shared ParaDataSetFlag is false.
 */
using System;
using System.Linq;
using System.Windows;

namespace Integra_7Editor
{
    public partial class MainWindow
    {
        /// <summary>
        /// Marks the span during which SNA_InstSetting is rebuilding the combo boxes. It is true
        /// from the start of the method until the matched instrument case has filled its lists, and
        /// false while that case applies its default selections. Code that reads it while the lists
        /// are being populated sees true. When no bank or instrument case matches, nothing clears
        /// it, so it stays true after the method returns.
        /// </summary>
        private bool SNA_SetFlag = false;

        /// <summary>
        /// Bank must equal one of "INT: " or "ExSN1" to "ExSN5" exactly, because the string switch
        /// compares ordinally and case-sensitively. The INT key includes its colon and trailing
        /// space. InstNum arrives zero-based. The method returns nothing: its effects fall on the
        /// panel controls and on SNA_SetFlag. It reads ParaDataSetFlag to decide whether to impose
        /// default selections or leave the current values alone.
        /// </summary>
        private void SNA_InstSetting(string Bank, int InstNum)
        {
            // Raised before any Items.Clear or Items.Add below. Any selection-change activity
            // triggered while the lists are emptied and refilled therefore happens while the flag
            // reads true, which lets such activity be told apart from the default selections made
            // at the end of each case.
            SNA_SetFlag = true;

            // The Mono/Poly row is shown for every instrument at this point. Only INT case 29
            // hides it again, so this reset brings the row back whenever the user switches away
            // from that instrument.
            SNA_MonoPolyLabel.Visibility = Visibility.Visible;
            SNA_PolyRadioBtn.Visibility = Visibility.Visible;
            SNA_MonoRadioBtn.Visibility = Visibility.Visible;

            // The cutoff, resonance, attack and release offset rows are made visible on each call.
            // The piano-type INT cases 1 to 9 and case 29 hide them again. Without this reset,
            // moving from one of those instruments to any other would leave the rows hidden,
            // because no other case shows them.
            SNA_CutOffOffsetLabel.Visibility = Visibility.Visible;
            SNA_CutoffOffsetScrollBar.Visibility = Visibility.Visible;
            SNA_CutoffOffsetTextBlock.Visibility = Visibility.Visible;

            SNA_ResoOffsetLabel.Visibility = Visibility.Visible;
            SNA_ResoOffsetScrollBar.Visibility = Visibility.Visible;
            SNA_ResoOffsetTextBlock.Visibility = Visibility.Visible;

            SNA_AttackOffsetLabel.Visibility = Visibility.Visible;
            SNA_AttackOffsetScrollBar.Visibility = Visibility.Visible;
            SNA_AttackOffsetTextBlock.Visibility = Visibility.Visible;

            SNA_ReleaseOffsetLabel.Visibility = Visibility.Visible;
            SNA_ReleaseOffsetScrollBar.Visibility = Visibility.Visible;
            SNA_ReleaseOffsetTextBlock.Visibility = Visibility.Visible;

            // The portamento time and three vibrato rows are hidden only by INT case 29, so this
            // block mainly undoes that case when another instrument is picked.
            SNA_PortaTimeOffsetLabel.Visibility = Visibility.Visible;
            SNA_PortaTimeOffsetScrollBar.Visibility = Visibility.Visible;
            SNA_PortaTimeOffsetTextBlock.Visibility = Visibility.Visible;

            SNA_VibRateLabel.Visibility = Visibility.Visible;
            SNA_VibRateScrollBar.Visibility = Visibility.Visible;
            SNA_VibRateTextBlock.Visibility = Visibility.Visible;

            SNA_VibDepthLabel.Visibility = Visibility.Visible;
            SNA_VibDepthScrollBar.Visibility = Visibility.Visible;
            SNA_VibDepthTextBlock.Visibility = Visibility.Visible;

            SNA_VibDelayLabel.Visibility = Visibility.Visible;
            SNA_VibDelayScrollBar.Visibility = Visibility.Visible;
            SNA_VibDelayTextBlock.Visibility = Visibility.Visible;

            // Rows 02 to 22 start hidden, and each case reveals only the ones it labels. Row 01
            // appears in neither this list nor the combo hide list below, and no path in the
            // method changes its visibility. It therefore stays as it is for every instrument, and
            // every matched case writes its label.
            SNA_Para02TextBlock.Visibility = Visibility.Hidden;
            SNA_Para03TextBlock.Visibility = Visibility.Hidden;
            SNA_Para04TextBlock.Visibility = Visibility.Hidden;
            SNA_Para05TextBlock.Visibility = Visibility.Hidden;
            SNA_Para06TextBlock.Visibility = Visibility.Hidden;
            SNA_Para07TextBlock.Visibility = Visibility.Hidden;
            SNA_Para08TextBlock.Visibility = Visibility.Hidden;
            SNA_Para09TextBlock.Visibility = Visibility.Hidden;
            SNA_Para10TextBlock.Visibility = Visibility.Hidden;
            SNA_Para11TextBlock.Visibility = Visibility.Hidden;
            SNA_Para12TextBlock.Visibility = Visibility.Hidden;
            SNA_Para13TextBlock.Visibility = Visibility.Hidden;
            SNA_Para14TextBlock.Visibility = Visibility.Hidden;
            SNA_Para15TextBlock.Visibility = Visibility.Hidden;
            SNA_Para16TextBlock.Visibility = Visibility.Hidden;
            SNA_Para17TextBlock.Visibility = Visibility.Hidden;
            SNA_Para18TextBlock.Visibility = Visibility.Hidden;
            SNA_Para19TextBlock.Visibility = Visibility.Hidden;
            SNA_Para20TextBlock.Visibility = Visibility.Hidden;
            SNA_Para21TextBlock.Visibility = Visibility.Hidden;
            SNA_Para22TextBlock.Visibility = Visibility.Hidden;
            // Every combo box, including Para01, is emptied before it is refilled. Clearing a WPF
            // selector's items leaves it with no selection, so when ParaDataSetFlag is true and no
            // defaults are applied, the boxes stay unselected until other code sets them. Without
            // this clear, the next call would append a second copy of each list, and every
            // index-to-value mapping traced in the cases below would shift.
            SNA_Para01ComboBox.Items.Clear();
            SNA_Para02ComboBox.Items.Clear();
            SNA_Para03ComboBox.Items.Clear();
            SNA_Para04ComboBox.Items.Clear();
            SNA_Para05ComboBox.Items.Clear();
            SNA_Para06ComboBox.Items.Clear();
            SNA_Para07ComboBox.Items.Clear();
            SNA_Para08ComboBox.Items.Clear();
            SNA_Para09ComboBox.Items.Clear();
            SNA_Para10ComboBox.Items.Clear();
            SNA_Para11ComboBox.Items.Clear();
            SNA_Para12ComboBox.Items.Clear();
            SNA_Para13ComboBox.Items.Clear();
            SNA_Para14ComboBox.Items.Clear();
            SNA_Para15ComboBox.Items.Clear();
            SNA_Para16ComboBox.Items.Clear();
            SNA_Para17ComboBox.Items.Clear();
            SNA_Para18ComboBox.Items.Clear();
            SNA_Para19ComboBox.Items.Clear();
            SNA_Para20ComboBox.Items.Clear();
            SNA_Para21ComboBox.Items.Clear();
            SNA_Para22ComboBox.Items.Clear();
            // This matches the text-block reset above. Each case below shows a row's text block
            // and its combo box as a pair, so a label never appears without its value list, or the
            // other way round.
            SNA_Para02ComboBox.Visibility = Visibility.Hidden;
            SNA_Para03ComboBox.Visibility = Visibility.Hidden;
            SNA_Para04ComboBox.Visibility = Visibility.Hidden;
            SNA_Para05ComboBox.Visibility = Visibility.Hidden;
            SNA_Para06ComboBox.Visibility = Visibility.Hidden;
            SNA_Para07ComboBox.Visibility = Visibility.Hidden;
            SNA_Para08ComboBox.Visibility = Visibility.Hidden;
            SNA_Para09ComboBox.Visibility = Visibility.Hidden;
            SNA_Para10ComboBox.Visibility = Visibility.Hidden;
            SNA_Para11ComboBox.Visibility = Visibility.Hidden;
            SNA_Para12ComboBox.Visibility = Visibility.Hidden;
            SNA_Para13ComboBox.Visibility = Visibility.Hidden;
            SNA_Para14ComboBox.Visibility = Visibility.Hidden;
            SNA_Para15ComboBox.Visibility = Visibility.Hidden;
            SNA_Para16ComboBox.Visibility = Visibility.Hidden;
            SNA_Para17ComboBox.Visibility = Visibility.Hidden;
            SNA_Para18ComboBox.Visibility = Visibility.Hidden;
            SNA_Para19ComboBox.Visibility = Visibility.Hidden;
            SNA_Para20ComboBox.Visibility = Visibility.Hidden;
            SNA_Para21ComboBox.Visibility = Visibility.Hidden;
            SNA_Para22ComboBox.Visibility = Visibility.Hidden;
            // Only INT case 29 makes the organ image visible, so it is hidden here for all other
            // instruments, and also when a bank or number matches no case.
            SNA_OrganImage.Visibility = Visibility.Hidden;

            // Turns the zero-based InstNum into the one-based numbers that every case label uses.
            // An incoming 0 selects case 1, and an incoming 76 selects INT case 77. Later tests
            // such as InstNum == 25, InstNum <= 54 or InstNum >= 12 also compare against this
            // incremented value, not the one passed in.
            InstNum++;

            // Twelve key names in semitone order starting from C. Cases with a Scale Key row add
            // all of them, so index 0 is C and index 11 is B. The array is built again on every
            // call, and nothing outside the method sees it.
            string[] Tone = { "C", "Db", "D", "Eb", "E", "F", "Gb", "G", "Ab", "A", "Bb", "B" };
            // Seven scale names. INT case 51 receives all seven. Cases with a Glide row loop only
            // to Count() - 1 and get the first six, which leaves out the last entry "Hrm-Mi".
            // Count() here is the LINQ extension method, which is why System.Linq is imported.
            string[] Scale = { "Chroma", "Major", "Minor", "7th", "Dim", "Whole", "Hrm-Mi" };

            // Defaults for the shared controls apply only when ParaDataSetFlag is false. When it
            // is true, the current scroll-bar values and radio choice are left as they are, so
            // these controls keep their values through the panel rebuild. The combo boxes, by
            // contrast, were already cleared above whatever the flag's value.
            if (!ParaDataSetFlag)
            {
                // Poly is the baseline choice here. Several cases below check Mono afterwards,
                // whatever ParaDataSetFlag is, so for those instruments Mono ends up checked.
                SNA_PolyRadioBtn.IsChecked = true;
                // Index 3 of the octave-shift list is the default. This method never clears or
                // refills that list, so the index refers to whatever items it already holds.
                SNA_OctShiftComboBox.SelectedIndex = 3;
                // All eight offset and vibrato scroll bars get the same value, 64. This includes
                // bars that the matched case hides right afterwards, so a hidden bar still carries
                // this value.
                SNA_CutoffOffsetScrollBar.Value = 64;
                SNA_ResoOffsetScrollBar.Value = 64;
                SNA_AttackOffsetScrollBar.Value = 64;
                SNA_ReleaseOffsetScrollBar.Value = 64;
                SNA_PortaTimeOffsetScrollBar.Value = 64;
                SNA_VibRateScrollBar.Value = 64;
                SNA_VibDepthScrollBar.Value = 64;
                SNA_VibDelayScrollBar.Value = 64;
            }

            // A bank that is not listed falls out of the switch without running any case. The
            // panel then stays at the reset baseline with empty combo lists, and SNA_SetFlag is
            // left true. A null Bank behaves the same way, because a C# string switch on null
            // matches no case label.
            switch (Bank)
            {
                // The built-in bank covers one-based instrument numbers 1 to 77. A number outside
                // that range matches no inner case and leaves the same baseline state as an
                // unknown bank.
                case "INT: ":
                    switch (InstNum)
                    {
                        // Instruments 1 to 7 share a six-row layout that includes a Nuance row.
                        // Instrument 9 repeats this layout exactly, and instrument 8 uses it
                        // without Nuance.
                        case 1:
                        case 2:
                        case 3:
                        case 4:
                        case 5:
                        case 6:
                        case 7:
                            {
                                // The four filter and envelope offset rows do not apply to this
                                // group. They are hidden again straight after the reset made them
                                // visible.
                                SNA_CutOffOffsetLabel.Visibility = Visibility.Hidden;
                                SNA_CutoffOffsetScrollBar.Visibility = Visibility.Hidden;
                                SNA_CutoffOffsetTextBlock.Visibility = Visibility.Hidden;

                                SNA_ResoOffsetLabel.Visibility = Visibility.Hidden;
                                SNA_ResoOffsetScrollBar.Visibility = Visibility.Hidden;
                                SNA_ResoOffsetTextBlock.Visibility = Visibility.Hidden;

                                SNA_AttackOffsetLabel.Visibility = Visibility.Hidden;
                                SNA_AttackOffsetScrollBar.Visibility = Visibility.Hidden;
                                SNA_AttackOffsetTextBlock.Visibility = Visibility.Hidden;

                                SNA_ReleaseOffsetLabel.Visibility = Visibility.Hidden;
                                SNA_ReleaseOffsetScrollBar.Visibility = Visibility.Hidden;
                                SNA_ReleaseOffsetTextBlock.Visibility = Visibility.Hidden;

                                // Rows 02 to 06 are shown. Together with row 01, which this method
                                // never hides, that gives six parameters for these instruments.
                                SNA_Para02TextBlock.Visibility = Visibility.Visible;
                                SNA_Para03TextBlock.Visibility = Visibility.Visible;
                                SNA_Para04TextBlock.Visibility = Visibility.Visible;
                                SNA_Para05TextBlock.Visibility = Visibility.Visible;
                                SNA_Para06TextBlock.Visibility = Visibility.Visible;
                                SNA_Para02ComboBox.Visibility = Visibility.Visible;
                                SNA_Para03ComboBox.Visibility = Visibility.Visible;
                                SNA_Para04ComboBox.Visibility = Visibility.Visible;
                                SNA_Para05ComboBox.Visibility = Visibility.Visible;
                                SNA_Para06ComboBox.Visibility = Visibility.Visible;

                                SNA_Para01TextBlock.Text = "String Resonance";
                                SNA_Para02TextBlock.Text = "Key Off Resonance";
                                SNA_Para03TextBlock.Text = "Hammer Noise";
                                SNA_Para04TextBlock.Text = "StereoWidth";
                                SNA_Para05TextBlock.Text = "Nuance";
                                SNA_Para06TextBlock.Text = "Tone Character";

                                // Nuance is a fixed list of three entries, so its default index 0
                                // selects TYPE1.
                                SNA_Para05ComboBox.Items.Add("TYPE1");
                                SNA_Para05ComboBox.Items.Add("TYPE2");
                                SNA_Para05ComboBox.Items.Add("TYPE3");

                                // One loop from -5 to 127 fills four boxes with different ranges
                                // by filtering on i, so each box receives its values in ascending
                                // order. Starting at -5 lets the widest signed box, Tone
                                // Character, reach its lowest value. The unsigned boxes simply
                                // ignore the negative iterations.
                                for (int i = -5; i <= 127; i++)
                                {
                                    // Hammer Noise gets -2 to +2, which is five items. Positive
                                    // values are added as strings with an explicit "+", while zero
                                    // and negatives are added as boxed ints, so the items have
                                    // mixed types. SelectedIndex stays uniform, but SelectedItem
                                    // is a string for positive values and an int otherwise.
                                    if (i >= -2 && i <= 2) { if (i > 0) { SNA_Para03ComboBox.Items.Add("+" + i); } else { SNA_Para03ComboBox.Items.Add(i); } }
                                    // Tone Character gets -5 to +5, which is eleven items, so
                                    // index k shows the value k - 5. For example, index 0 is -5
                                    // and index 10 is +5.
                                    if (i >= -5 && i <= 5) { if (i > 0) { SNA_Para06ComboBox.Items.Add("+" + i); } else { SNA_Para06ComboBox.Items.Add(i); } }
                                    // String Resonance and Key Off Resonance get 0 to 127, which
                                    // is 128 items with index equal to value. StereoWidth stops at
                                    // 63, so it has 64 items and 63 is both its last index and its
                                    // largest value.
                                    if (i >= 0)
                                    { SNA_Para01ComboBox.Items.Add(i); SNA_Para02ComboBox.Items.Add(i); if (i <= 63) { SNA_Para04ComboBox.Items.Add(i); } }
                                }

                                // Cleared only after every list is complete and before the
                                // defaults. Within this method, only the default selections below
                                // therefore happen while the flag is false.
                                SNA_SetFlag = false;

                                if (!ParaDataSetFlag)
                                {
                                    // Index 64 in a 0 to 127 list is the value 64. Both resonance
                                    // boxes use it.
                                    SNA_Para01ComboBox.SelectedIndex = 64;
                                    SNA_Para02ComboBox.SelectedIndex = 64;
                                    // Index 2 is the middle entry of the five-item -2 to +2 list,
                                    // which is the value 0.
                                    SNA_Para03ComboBox.SelectedIndex = 2;
                                    // Index 63 is the last StereoWidth entry, the value 63.
                                    SNA_Para04ComboBox.SelectedIndex = 63;
                                    SNA_Para05ComboBox.SelectedIndex = 0;
                                    // Index 5 in the eleven-item -5 to +5 list is the value 0.
                                    SNA_Para06ComboBox.SelectedIndex = 5;
                                }
                            }
                            break;

                        // This case hides the same offset rows and has the same first four
                        // parameters as instruments 1 to 7, but only five rows. Nuance is absent,
                        // and Tone Character moves up into row 05.
                        case 8:
                            {
                                SNA_CutOffOffsetLabel.Visibility = Visibility.Hidden;
                                SNA_CutoffOffsetScrollBar.Visibility = Visibility.Hidden;
                                SNA_CutoffOffsetTextBlock.Visibility = Visibility.Hidden;

                                SNA_ResoOffsetLabel.Visibility = Visibility.Hidden;
                                SNA_ResoOffsetScrollBar.Visibility = Visibility.Hidden;
                                SNA_ResoOffsetTextBlock.Visibility = Visibility.Hidden;

                                SNA_AttackOffsetLabel.Visibility = Visibility.Hidden;
                                SNA_AttackOffsetScrollBar.Visibility = Visibility.Hidden;
                                SNA_AttackOffsetTextBlock.Visibility = Visibility.Hidden;

                                SNA_ReleaseOffsetLabel.Visibility = Visibility.Hidden;
                                SNA_ReleaseOffsetScrollBar.Visibility = Visibility.Hidden;
                                SNA_ReleaseOffsetTextBlock.Visibility = Visibility.Hidden;

                                SNA_Para02TextBlock.Visibility = Visibility.Visible;
                                SNA_Para03TextBlock.Visibility = Visibility.Visible;
                                SNA_Para04TextBlock.Visibility = Visibility.Visible;
                                SNA_Para05TextBlock.Visibility = Visibility.Visible;
                                SNA_Para02ComboBox.Visibility = Visibility.Visible;
                                SNA_Para03ComboBox.Visibility = Visibility.Visible;
                                SNA_Para04ComboBox.Visibility = Visibility.Visible;
                                SNA_Para05ComboBox.Visibility = Visibility.Visible;

                                SNA_Para01TextBlock.Text = "String Resonance";
                                SNA_Para02TextBlock.Text = "Key Off Resonance";
                                SNA_Para03TextBlock.Text = "Hammer Noise";
                                SNA_Para04TextBlock.Text = "StereoWidth";
                                SNA_Para05TextBlock.Text = "Tone Character";

                                for (int i = -5; i <= 127; i++)
                                {
                                    if (i >= -2 && i <= 2) { if (i > 0) { SNA_Para03ComboBox.Items.Add("+" + i); } else { SNA_Para03ComboBox.Items.Add(i); } }
                                    // Row 05 holds Tone Character here, so the -5 to +5 list goes
                                    // into Para05 instead of Para06, and no TYPE entries are
                                    // added.
                                    if (i >= -5 && i <= 5) { if (i > 0) { SNA_Para05ComboBox.Items.Add("+" + i); } else { SNA_Para05ComboBox.Items.Add(i); } }
                                    if (i >= 0)
                                    { SNA_Para01ComboBox.Items.Add(i); SNA_Para02ComboBox.Items.Add(i); if (i <= 63) { SNA_Para04ComboBox.Items.Add(i); } }
                                }

                                SNA_SetFlag = false;

                                if (!ParaDataSetFlag)
                                {
                                    SNA_Para01ComboBox.SelectedIndex = 64;
                                    SNA_Para02ComboBox.SelectedIndex = 64;
                                    SNA_Para03ComboBox.SelectedIndex = 2;
                                    SNA_Para04ComboBox.SelectedIndex = 63;
                                    // Index 5 again selects the value 0 in the eleven-item Tone
                                    // Character list.
                                    SNA_Para05ComboBox.SelectedIndex = 5;
                                }
                            }
                            break;

                        // Every step here matches the instruments 1 to 7 branch. It is a separate
                        // block rather than an extra case label on that group, so any change to
                        // that group has to be repeated here to keep the two in step.
                        case 9:
                            {
                                SNA_CutOffOffsetLabel.Visibility = Visibility.Hidden;
                                SNA_CutoffOffsetScrollBar.Visibility = Visibility.Hidden;
                                SNA_CutoffOffsetTextBlock.Visibility = Visibility.Hidden;

                                SNA_ResoOffsetLabel.Visibility = Visibility.Hidden;
                                SNA_ResoOffsetScrollBar.Visibility = Visibility.Hidden;
                                SNA_ResoOffsetTextBlock.Visibility = Visibility.Hidden;

                                SNA_AttackOffsetLabel.Visibility = Visibility.Hidden;
                                SNA_AttackOffsetScrollBar.Visibility = Visibility.Hidden;
                                SNA_AttackOffsetTextBlock.Visibility = Visibility.Hidden;

                                SNA_ReleaseOffsetLabel.Visibility = Visibility.Hidden;
                                SNA_ReleaseOffsetScrollBar.Visibility = Visibility.Hidden;
                                SNA_ReleaseOffsetTextBlock.Visibility = Visibility.Hidden;

                                SNA_Para02TextBlock.Visibility = Visibility.Visible;
                                SNA_Para03TextBlock.Visibility = Visibility.Visible;
                                SNA_Para04TextBlock.Visibility = Visibility.Visible;
                                SNA_Para05TextBlock.Visibility = Visibility.Visible;
                                SNA_Para06TextBlock.Visibility = Visibility.Visible;
                                SNA_Para02ComboBox.Visibility = Visibility.Visible;
                                SNA_Para03ComboBox.Visibility = Visibility.Visible;
                                SNA_Para04ComboBox.Visibility = Visibility.Visible;
                                SNA_Para05ComboBox.Visibility = Visibility.Visible;
                                SNA_Para06ComboBox.Visibility = Visibility.Visible;

                                SNA_Para01TextBlock.Text = "String Resonance";
                                SNA_Para02TextBlock.Text = "Key Off Resonance";
                                SNA_Para03TextBlock.Text = "Hammer Noise";
                                SNA_Para04TextBlock.Text = "StereoWidth";
                                SNA_Para05TextBlock.Text = "Nuance";
                                SNA_Para06TextBlock.Text = "Tone Character";

                                SNA_Para05ComboBox.Items.Add("TYPE1");
                                SNA_Para05ComboBox.Items.Add("TYPE2");
                                SNA_Para05ComboBox.Items.Add("TYPE3");

                                for (int i = -5; i <= 127; i++)
                                {
                                    if (i >= -2 && i <= 2) { if (i > 0) { SNA_Para03ComboBox.Items.Add("+" + i); } else { SNA_Para03ComboBox.Items.Add(i); } }
                                    if (i >= -5 && i <= 5) { if (i > 0) { SNA_Para06ComboBox.Items.Add("+" + i); } else { SNA_Para06ComboBox.Items.Add(i); } }
                                    if (i >= 0)
                                    { SNA_Para01ComboBox.Items.Add(i); SNA_Para02ComboBox.Items.Add(i); if (i <= 63) { SNA_Para04ComboBox.Items.Add(i); } }
                                }

                                SNA_SetFlag = false;

                                if (!ParaDataSetFlag)
                                {
                                    SNA_Para01ComboBox.SelectedIndex = 64;
                                    SNA_Para02ComboBox.SelectedIndex = 64;
                                    SNA_Para03ComboBox.SelectedIndex = 2;
                                    SNA_Para04ComboBox.SelectedIndex = 63;
                                    SNA_Para05ComboBox.SelectedIndex = 0;
                                    SNA_Para06ComboBox.SelectedIndex = 5;
                                }
                            }
                            break;

                        // Fourteen instruments, 10 to 23, share a single-row layout. Only Noise
                        // Level appears, in row 01, and rows 02 to 22 stay hidden from the reset.
                        case 10:
                        case 11:
                        case 12:
                        case 13:
                        case 14:
                        case 15:
                        case 16:
                        case 17:
                        case 18:
                        case 19:
                        case 20:
                        case 21:
                        case 22:
                        case 23:
                            {
                                SNA_Para01TextBlock.Text = "Noise Level (CC#16)";

                                // The range -64 to 63 gives 128 entries, so index = value + 64.
                                // For example, -64 sits at index 0, 0 at index 64, and +63 at
                                // index 127.
                                for (int i = -64; i <= 63; i++)
                                {
                                    // As in the other signed lists, positive entries are
                                    // "+"-prefixed strings while zero and negatives are ints. Code
                                    // that maps a selection back to a number can rely on
                                    // SelectedIndex - 64, whatever the item's type.
                                    if (i > 0) { SNA_Para01ComboBox.Items.Add("+" + i); } else { SNA_Para01ComboBox.Items.Add(i); }
                                }

                                SNA_SetFlag = false;

                                if (!ParaDataSetFlag)
                                {
                                    // Index 64 is the value 0, the centre of the signed range.
                                    SNA_Para01ComboBox.SelectedIndex = 64;
                                }
                            }
                            break;

                        // Instruments 24 to 28 get three rows: two signed controls followed by a
                        // Variation list.
                        case 24:
                        case 25:
                        case 26:
                        case 27:
                        case 28:
                            {
                                SNA_Para02TextBlock.Visibility = Visibility.Visible;
                                SNA_Para03TextBlock.Visibility = Visibility.Visible;
                                SNA_Para02ComboBox.Visibility = Visibility.Visible;
                                SNA_Para03ComboBox.Visibility = Visibility.Visible;

                                SNA_Para01TextBlock.Text = "Mallet Hardness (CC#16)";
                                SNA_Para02TextBlock.Text = "Roll Speed (CC#17)";
                                SNA_Para03TextBlock.Text = "Variation";

                                SNA_Para03ComboBox.Items.Add("OFF");
                                SNA_Para03ComboBox.Items.Add("Dead Stroke");

                                // Only instrument 25 adds a third Variation entry, so its list has
                                // three items and the others have two. The default index 0 (OFF)
                                // is valid for both lengths.
                                if (InstNum == 25) { SNA_Para03ComboBox.Items.Add("Tremolo Sw"); }

                                // One loop fills both signed boxes, so they get identical
                                // 128-entry lists and the same index = value + 64 mapping.
                                for (int i = -64; i <= 63; i++)
                                {
                                    if (i > 0) { SNA_Para01ComboBox.Items.Add("+" + i); SNA_Para02ComboBox.Items.Add("+" + i); }
                                    else { SNA_Para01ComboBox.Items.Add(i); SNA_Para02ComboBox.Items.Add(i); }
                                }

                                SNA_SetFlag = false;

                                if (!ParaDataSetFlag)
                                {
                                    SNA_Para01ComboBox.SelectedIndex = 64;
                                    SNA_Para02ComboBox.SelectedIndex = 64;
                                    SNA_Para03ComboBox.SelectedIndex = 0;
                                }
                            }
                            break;

                        // Instrument 29 uses the largest layout: all 22 parameter rows plus the
                        // organ image, with no Mono/Poly, offset or vibrato rows.
                        case 29:
                            {
                                // This is the only case that hides the Mono/Poly row. The reset at
                                // the top of the method restores it on the next call.
                                SNA_MonoPolyLabel.Visibility = Visibility.Hidden;
                                SNA_PolyRadioBtn.Visibility = Visibility.Hidden;
                                SNA_MonoRadioBtn.Visibility = Visibility.Hidden;

                                SNA_CutOffOffsetLabel.Visibility = Visibility.Hidden;
                                SNA_CutoffOffsetScrollBar.Visibility = Visibility.Hidden;
                                SNA_CutoffOffsetTextBlock.Visibility = Visibility.Hidden;

                                SNA_ResoOffsetLabel.Visibility = Visibility.Hidden;
                                SNA_ResoOffsetScrollBar.Visibility = Visibility.Hidden;
                                SNA_ResoOffsetTextBlock.Visibility = Visibility.Hidden;

                                SNA_AttackOffsetLabel.Visibility = Visibility.Hidden;
                                SNA_AttackOffsetScrollBar.Visibility = Visibility.Hidden;
                                SNA_AttackOffsetTextBlock.Visibility = Visibility.Hidden;

                                SNA_ReleaseOffsetLabel.Visibility = Visibility.Hidden;
                                SNA_ReleaseOffsetScrollBar.Visibility = Visibility.Hidden;
                                SNA_ReleaseOffsetTextBlock.Visibility = Visibility.Hidden;

                                // Portamento and vibrato rows are hidden only here. Every other
                                // case leaves them as the reset shows them.
                                SNA_PortaTimeOffsetLabel.Visibility = Visibility.Hidden;
                                SNA_PortaTimeOffsetScrollBar.Visibility = Visibility.Hidden;
                                SNA_PortaTimeOffsetTextBlock.Visibility = Visibility.Hidden;

                                SNA_VibRateLabel.Visibility = Visibility.Hidden;
                                SNA_VibRateScrollBar.Visibility = Visibility.Hidden;
                                SNA_VibRateTextBlock.Visibility = Visibility.Hidden;

                                SNA_VibDepthLabel.Visibility = Visibility.Hidden;
                                SNA_VibDepthScrollBar.Visibility = Visibility.Hidden;
                                SNA_VibDepthTextBlock.Visibility = Visibility.Hidden;

                                SNA_VibDelayLabel.Visibility = Visibility.Hidden;
                                SNA_VibDelayScrollBar.Visibility = Visibility.Hidden;
                                SNA_VibDelayTextBlock.Visibility = Visibility.Hidden;

                                // All of rows 02 to 22 are revealed as text-block and combo pairs.
                                // Each pair receives a label and a list below.
                                SNA_Para02TextBlock.Visibility = Visibility.Visible;
                                SNA_Para03TextBlock.Visibility = Visibility.Visible;
                                SNA_Para04TextBlock.Visibility = Visibility.Visible;
                                SNA_Para05TextBlock.Visibility = Visibility.Visible;
                                SNA_Para06TextBlock.Visibility = Visibility.Visible;
                                SNA_Para07TextBlock.Visibility = Visibility.Visible;
                                SNA_Para08TextBlock.Visibility = Visibility.Visible;
                                SNA_Para09TextBlock.Visibility = Visibility.Visible;
                                SNA_Para10TextBlock.Visibility = Visibility.Visible;
                                SNA_Para11TextBlock.Visibility = Visibility.Visible;
                                SNA_Para12TextBlock.Visibility = Visibility.Visible;
                                SNA_Para13TextBlock.Visibility = Visibility.Visible;
                                SNA_Para14TextBlock.Visibility = Visibility.Visible;
                                SNA_Para15TextBlock.Visibility = Visibility.Visible;
                                SNA_Para16TextBlock.Visibility = Visibility.Visible;
                                SNA_Para17TextBlock.Visibility = Visibility.Visible;
                                SNA_Para18TextBlock.Visibility = Visibility.Visible;
                                SNA_Para19TextBlock.Visibility = Visibility.Visible;
                                SNA_Para20TextBlock.Visibility = Visibility.Visible;
                                SNA_Para21TextBlock.Visibility = Visibility.Visible;
                                SNA_Para22TextBlock.Visibility = Visibility.Visible;
                                SNA_Para02ComboBox.Visibility = Visibility.Visible;
                                SNA_Para03ComboBox.Visibility = Visibility.Visible;
                                SNA_Para04ComboBox.Visibility = Visibility.Visible;
                                SNA_Para05ComboBox.Visibility = Visibility.Visible;
                                SNA_Para06ComboBox.Visibility = Visibility.Visible;
                                SNA_Para07ComboBox.Visibility = Visibility.Visible;
                                SNA_Para08ComboBox.Visibility = Visibility.Visible;
                                SNA_Para09ComboBox.Visibility = Visibility.Visible;
                                SNA_Para10ComboBox.Visibility = Visibility.Visible;
                                SNA_Para11ComboBox.Visibility = Visibility.Visible;
                                SNA_Para12ComboBox.Visibility = Visibility.Visible;
                                SNA_Para13ComboBox.Visibility = Visibility.Visible;
                                SNA_Para14ComboBox.Visibility = Visibility.Visible;
                                SNA_Para15ComboBox.Visibility = Visibility.Visible;
                                SNA_Para16ComboBox.Visibility = Visibility.Visible;
                                SNA_Para17ComboBox.Visibility = Visibility.Visible;
                                SNA_Para18ComboBox.Visibility = Visibility.Visible;
                                SNA_Para19ComboBox.Visibility = Visibility.Visible;
                                SNA_Para20ComboBox.Visibility = Visibility.Visible;
                                SNA_Para21ComboBox.Visibility = Visibility.Visible;
                                SNA_Para22ComboBox.Visibility = Visibility.Visible;
                                // Shown only for this instrument. The reset hides it again on the
                                // next call.
                                SNA_OrganImage.Visibility = Visibility.Visible;

                                SNA_Para01TextBlock.Text = "Harmonic Bar 16'";
                                SNA_Para02TextBlock.Text = "Harmonic Bar 5 - 1/3'";
                                SNA_Para03TextBlock.Text = "Harmonic Bar 8'";
                                SNA_Para04TextBlock.Text = "Harmonic Bar 4'";
                                SNA_Para05TextBlock.Text = "Harmonic Bar 2 - 2/3'";
                                SNA_Para06TextBlock.Text = "Harmonic Bar 2'";
                                SNA_Para07TextBlock.Text = "Harmonic Bar 1 - 3/5'";
                                SNA_Para08TextBlock.Text = "Harmonic Bar 1 - 1/3'";
                                SNA_Para09TextBlock.Text = "Harmonic Bar 1'";
                                SNA_Para10TextBlock.Text = "Leakage Level";
                                SNA_Para11TextBlock.Text = "Percussion Switch";
                                SNA_Para12TextBlock.Text = "Percussion Soft";
                                SNA_Para13TextBlock.Text = "Percussion Soft Level";
                                SNA_Para14TextBlock.Text = "Percussion Normal Level";
                                SNA_Para15TextBlock.Text = "Percussion Slow";
                                SNA_Para16TextBlock.Text = "Percussion Slow Time";
                                SNA_Para17TextBlock.Text = "Percussion Fast Time";
                                SNA_Para18TextBlock.Text = "Percussion Harmonic";
                                SNA_Para19TextBlock.Text = "Percussion Recharge Time";
                                SNA_Para20TextBlock.Text = "Percussion Harmonic Bar Level";
                                SNA_Para21TextBlock.Text = "Key On Click Level";
                                SNA_Para22TextBlock.Text = "Key Off Click Level";

                                // Four two-state rows get fixed two-item lists. Their defaults
                                // below pick index 1 for Percussion Switch (ON) and Percussion
                                // Harmonic (3RD), and index 0 for Percussion Soft (NORMAL) and
                                // Percussion Slow (FAST).
                                SNA_Para11ComboBox.Items.Add("OFF");
                                SNA_Para11ComboBox.Items.Add("ON");

                                SNA_Para12ComboBox.Items.Add("NORMAL");
                                SNA_Para12ComboBox.Items.Add("SOFT");

                                SNA_Para15ComboBox.Items.Add("FAST");
                                SNA_Para15ComboBox.Items.Add("SLOW");

                                SNA_Para18ComboBox.Items.Add("2ND");
                                SNA_Para18ComboBox.Items.Add("3RD");

                                // A single 0 to 127 loop fills boxes of five sizes by testing
                                // ranges on i. Rows 10, 16, 17 and 20 take all 128 values, and the
                                // tests below add the shorter ranges. Every range starts at 0, so
                                // in each of these boxes the index equals the value.
                                for (int i = 0; i <= 127; i++)
                                {
                                    SNA_Para10ComboBox.Items.Add(i);
                                    SNA_Para16ComboBox.Items.Add(i);
                                    SNA_Para17ComboBox.Items.Add(i);
                                    SNA_Para20ComboBox.Items.Add(i);

                                    // Each of the nine harmonic bar rows receives 0 to 8, which is
                                    // nine items.
                                    if (i >= 0 && i <= 8)
                                    {
                                        SNA_Para01ComboBox.Items.Add(i);
                                        SNA_Para02ComboBox.Items.Add(i);
                                        SNA_Para03ComboBox.Items.Add(i);
                                        SNA_Para04ComboBox.Items.Add(i);
                                        SNA_Para05ComboBox.Items.Add(i);
                                        SNA_Para06ComboBox.Items.Add(i);
                                        SNA_Para07ComboBox.Items.Add(i);
                                        SNA_Para08ComboBox.Items.Add(i);
                                        SNA_Para09ComboBox.Items.Add(i);
                                    }

                                    // Recharge Time gets 0 to 10, which is eleven items.
                                    if (i >= 0 && i <= 10)
                                    {
                                        SNA_Para19ComboBox.Items.Add(i);
                                    }

                                    // The two percussion level rows get 0 to 15, which is sixteen
                                    // items.
                                    if (i >= 0 && i <= 15)
                                    {
                                        SNA_Para13ComboBox.Items.Add(i);
                                        SNA_Para14ComboBox.Items.Add(i);
                                    }

                                    // Both click level rows get 0 to 31, which is thirty-two
                                    // items.
                                    if (i >= 0 && i <= 31)
                                    {
                                        SNA_Para21ComboBox.Items.Add(i);
                                        SNA_Para22ComboBox.Items.Add(i);
                                    }
                                }

                                SNA_SetFlag = false;

                                if (!ParaDataSetFlag)
                                {
                                    // The first three harmonic bars default to index 8, their top
                                    // value of 8. The remaining six bars default to 0.
                                    SNA_Para01ComboBox.SelectedIndex = 8;
                                    SNA_Para02ComboBox.SelectedIndex = 8;
                                    SNA_Para03ComboBox.SelectedIndex = 8;
                                    SNA_Para04ComboBox.SelectedIndex = 0;
                                    SNA_Para05ComboBox.SelectedIndex = 0;
                                    SNA_Para06ComboBox.SelectedIndex = 0;
                                    SNA_Para07ComboBox.SelectedIndex = 0;
                                    SNA_Para08ComboBox.SelectedIndex = 0;
                                    SNA_Para09ComboBox.SelectedIndex = 0;
                                    // Because index equals value in these lists, the defaults can
                                    // be read directly: Leakage 20, Soft Level 3 and Normal Level
                                    // 10. Each lies within its list's range.
                                    SNA_Para10ComboBox.SelectedIndex = 20;
                                    SNA_Para11ComboBox.SelectedIndex = 1;
                                    SNA_Para12ComboBox.SelectedIndex = 0;
                                    SNA_Para13ComboBox.SelectedIndex = 3;
                                    SNA_Para14ComboBox.SelectedIndex = 10;
                                    SNA_Para15ComboBox.SelectedIndex = 0;
                                    // Slow Time 104 and Fast Time 43 index into 0 to 127 lists, so
                                    // these indices are also the values.
                                    SNA_Para16ComboBox.SelectedIndex = 104;
                                    SNA_Para17ComboBox.SelectedIndex = 43;
                                    // Index 1 selects 3RD. The defaults that follow are recharge
                                    // time 5, bar level 64 and both click levels 5, each within
                                    // its list's range.
                                    SNA_Para18ComboBox.SelectedIndex = 1;
                                    SNA_Para19ComboBox.SelectedIndex = 5;
                                    SNA_Para20ComboBox.SelectedIndex = 64;
                                    SNA_Para21ComboBox.SelectedIndex = 5;
                                    SNA_Para22ComboBox.SelectedIndex = 5;
                                }
                            }
                            break;

                        // Instruments 30 and 31 reuse the Noise Level-only layout of instruments
                        // 10 to 23, with the same 128-entry list and default index 64.
                        case 30:
                        case 31:
                            {
                                SNA_Para01TextBlock.Text = "Noise Level (CC#16)";

                                for (int i = -64; i <= 63; i++)
                                {
                                    if (i > 0) { SNA_Para01ComboBox.Items.Add("+" + i); }
                                    else { SNA_Para01ComboBox.Items.Add(i); }
                                }

                                SNA_SetFlag = false;

                                if (!ParaDataSetFlag)
                                {
                                    SNA_Para01ComboBox.SelectedIndex = 64;
                                }
                            }
                            break;

                        // Instrument 32 adds Growl Sens as an unsigned second row next to the
                        // signed Noise Level.
                        case 32:
                            {
                                SNA_Para02TextBlock.Visibility = Visibility.Visible;
                                SNA_Para02ComboBox.Visibility = Visibility.Visible;

                                SNA_Para01TextBlock.Text = "Noise Level (CC#16)";
                                SNA_Para02TextBlock.Text = "Growl Sens (CC#18)";

                                for (int i = -64; i <= 63; i++)
                                {
                                    if (i > 0) { SNA_Para01ComboBox.Items.Add("+" + i); }
                                    else { SNA_Para01ComboBox.Items.Add(i); }
                                }

                                // Growl Sens lists 0 to 127 without signs, so its index equals its
                                // value and the default index 0 is the value 0.
                                for (int i = 0; i <= 127; i++)
                                {
                                    SNA_Para02ComboBox.Items.Add(i);
                                }

                                SNA_SetFlag = false;

                                if (!ParaDataSetFlag)
                                {
                                    SNA_Para01ComboBox.SelectedIndex = 64;
                                    SNA_Para02ComboBox.SelectedIndex = 0;
                                }
                            }
                            break;

                        // This case repeats the single-row Noise Level setup of instruments 30 and
                        // 31.
                        case 33:
                            {
                                SNA_Para01TextBlock.Text = "Noise Level (CC#16)";

                                for (int i = -64; i <= 63; i++)
                                {
                                    if (i > 0) { SNA_Para01ComboBox.Items.Add("+" + i); }
                                    else { SNA_Para01ComboBox.Items.Add(i); }
                                }

                                SNA_SetFlag = false;

                                if (!ParaDataSetFlag)
                                {
                                    SNA_Para01ComboBox.SelectedIndex = 64;
                                }
                            }
                            break;

                        // Three instruments with four rows each: two signed controls, an OFF/ON
                        // Strum Mode and a three-entry Variation list.
                        case 34:
                        case 35:
                        case 36:
                            {
                                SNA_Para02TextBlock.Visibility = Visibility.Visible;
                                SNA_Para03TextBlock.Visibility = Visibility.Visible;
                                SNA_Para04TextBlock.Visibility = Visibility.Visible;
                                SNA_Para02ComboBox.Visibility = Visibility.Visible;
                                SNA_Para03ComboBox.Visibility = Visibility.Visible;
                                SNA_Para04ComboBox.Visibility = Visibility.Visible;

                                SNA_Para01TextBlock.Text = "Noise Level (CC#16)";
                                SNA_Para02TextBlock.Text = "Strum Speed (CC#17)";
                                SNA_Para03TextBlock.Text = "Strum Mode (CC#19)";
                                SNA_Para04TextBlock.Text = "Variation";

                                SNA_Para03ComboBox.Items.Add("OFF");
                                SNA_Para03ComboBox.Items.Add("ON");

                                SNA_Para04ComboBox.Items.Add("OFF");

                                // Instrument 35 gets "Rasugueado" as its second Variation entry,
                                // while 34 and 36 get "Mute". All three end with "Harmonics", so
                                // the list has three items in every case.
                                if (InstNum == 35) { SNA_Para04ComboBox.Items.Add("Rasugueado"); }
                                else { SNA_Para04ComboBox.Items.Add("Mute"); }

                                SNA_Para04ComboBox.Items.Add("Harmonics");

                                for (int i = -64; i <= 63; i++)
                                {
                                    if (i > 0) { SNA_Para01ComboBox.Items.Add("+" + i); SNA_Para02ComboBox.Items.Add("+" + i); }
                                    else { SNA_Para01ComboBox.Items.Add(i); SNA_Para02ComboBox.Items.Add(i); }
                                }

                                SNA_SetFlag = false;

                                if (!ParaDataSetFlag)
                                {
                                    SNA_Para01ComboBox.SelectedIndex = 64;
                                    SNA_Para02ComboBox.SelectedIndex = 64;
                                    SNA_Para03ComboBox.SelectedIndex = 0;
                                    SNA_Para04ComboBox.SelectedIndex = 0;
                                }
                            }
                            break;

                        // Uses the same four-row layout as instruments 34 to 36, but with
                        // different Variation entries.
                        case 37:
                            {
                                SNA_Para02TextBlock.Visibility = Visibility.Visible;
                                SNA_Para02ComboBox.Visibility = Visibility.Visible;
                                SNA_Para03TextBlock.Visibility = Visibility.Visible;
                                SNA_Para03ComboBox.Visibility = Visibility.Visible;
                                SNA_Para04TextBlock.Visibility = Visibility.Visible;
                                SNA_Para04ComboBox.Visibility = Visibility.Visible;

                                SNA_Para01TextBlock.Text = "Noise Level (CC#16)";
                                SNA_Para02TextBlock.Text = "Strum Speed (CC#17)";
                                SNA_Para03TextBlock.Text = "Strum Mode (CC#19)";
                                SNA_Para04TextBlock.Text = "Variation";

                                SNA_Para03ComboBox.Items.Add("OFF");
                                SNA_Para03ComboBox.Items.Add("ON");

                                SNA_Para04ComboBox.Items.Add("OFF");
                                SNA_Para04ComboBox.Items.Add("Finger Picking");
                                SNA_Para04ComboBox.Items.Add("Octave Tone");

                                for (int i = -64; i <= 63; i++)
                                {
                                    if (i > 0) { SNA_Para01ComboBox.Items.Add("+" + i); SNA_Para02ComboBox.Items.Add("+" + i); }
                                    else { SNA_Para01ComboBox.Items.Add(i); SNA_Para02ComboBox.Items.Add(i); }
                                }

                                SNA_SetFlag = false;

                                if (!ParaDataSetFlag)
                                {
                                    SNA_Para01ComboBox.SelectedIndex = 64;
                                    SNA_Para02ComboBox.SelectedIndex = 64;
                                    SNA_Para03ComboBox.SelectedIndex = 0;
                                    SNA_Para04ComboBox.SelectedIndex = 0;
                                }
                            }
                            break;

                        // Adds an OFF/ON Picking Harmonics row before Variation, for five rows in
                        // all.
                        case 38:
                        case 39:
                        case 40:
                            {
                                SNA_Para02TextBlock.Visibility = Visibility.Visible;
                                SNA_Para02ComboBox.Visibility = Visibility.Visible;
                                SNA_Para03TextBlock.Visibility = Visibility.Visible;
                                SNA_Para03ComboBox.Visibility = Visibility.Visible;
                                SNA_Para04TextBlock.Visibility = Visibility.Visible;
                                SNA_Para04ComboBox.Visibility = Visibility.Visible;
                                SNA_Para05TextBlock.Visibility = Visibility.Visible;
                                SNA_Para05ComboBox.Visibility = Visibility.Visible;

                                SNA_Para01TextBlock.Text = "Noise Level (CC#16)";
                                SNA_Para02TextBlock.Text = "Strum Speed (CC#17)";
                                SNA_Para03TextBlock.Text = "Strum Mode (CC#19)";
                                SNA_Para04TextBlock.Text = "Picking Harmonics";
                                SNA_Para05TextBlock.Text = "Variation";

                                SNA_Para03ComboBox.Items.Add("OFF");
                                SNA_Para03ComboBox.Items.Add("ON");

                                SNA_Para04ComboBox.Items.Add("OFF");
                                SNA_Para04ComboBox.Items.Add("ON");

                                SNA_Para05ComboBox.Items.Add("OFF");
                                SNA_Para05ComboBox.Items.Add("Mute");
                                SNA_Para05ComboBox.Items.Add("Harmonics");

                                for (int i = -64; i <= 63; i++)
                                {
                                    if (i > 0) { SNA_Para01ComboBox.Items.Add("+" + i); SNA_Para02ComboBox.Items.Add("+" + i); }
                                    else { SNA_Para01ComboBox.Items.Add(i); SNA_Para02ComboBox.Items.Add(i); }
                                }

                                SNA_SetFlag = false;

                                if (!ParaDataSetFlag)
                                {
                                    SNA_Para01ComboBox.SelectedIndex = 64;
                                    SNA_Para02ComboBox.SelectedIndex = 64;
                                    SNA_Para03ComboBox.SelectedIndex = 0;
                                    SNA_Para04ComboBox.SelectedIndex = 0;
                                    SNA_Para05ComboBox.SelectedIndex = 0;
                                }
                            }
                            break;

                        // Instruments 41 to 44 have Noise Level and a three-entry Variation list,
                        // and they switch to Mono.
                        case 41:
                        case 42:
                        case 43:
                        case 44:
                            {
                                // Mono is checked whether or not ParaDataSetFlag is set, unlike
                                // the Poly default at the top. Picking one of these instruments
                                // therefore leaves Mono checked when the method returns.
                                SNA_MonoRadioBtn.IsChecked = true;

                                SNA_Para02TextBlock.Visibility = Visibility.Visible;
                                SNA_Para02ComboBox.Visibility = Visibility.Visible;

                                SNA_Para01TextBlock.Text = "Noise Level (CC#16)";
                                SNA_Para02TextBlock.Text = "Variation";

                                SNA_Para02ComboBox.Items.Add("OFF");

                                // The middle Variation entry depends on the instrument. Instrument
                                // 42 gets Slap, 43 gets Bridge Mute, and 41 and 44 fall through to
                                // the else and get Staccato.
                                if (InstNum == 42) { SNA_Para02ComboBox.Items.Add("Slap"); }
                                else if (InstNum == 43) { SNA_Para02ComboBox.Items.Add("Bridge Mute"); }
                                else { SNA_Para02ComboBox.Items.Add("Staccato"); }

                                SNA_Para02ComboBox.Items.Add("Harmonics");

                                for (int i = -64; i <= 63; i++)
                                {
                                    if (i > 0) { SNA_Para01ComboBox.Items.Add("+" + i); }
                                    else { SNA_Para01ComboBox.Items.Add(i); }
                                }

                                SNA_SetFlag = false;

                                if (!ParaDataSetFlag)
                                {
                                    SNA_Para01ComboBox.SelectedIndex = 64;
                                    SNA_Para02ComboBox.SelectedIndex = 0;
                                }
                            }
                            break;

                        // Six instruments share one fixed four-entry Variation list and Mono, with
                        // no branching by instrument number.
                        case 45:
                        case 46:
                        case 47:
                        case 48:
                        case 49:
                        case 50:
                            {
                                SNA_MonoRadioBtn.IsChecked = true;

                                SNA_Para02TextBlock.Visibility = Visibility.Visible;
                                SNA_Para02ComboBox.Visibility = Visibility.Visible;

                                SNA_Para01TextBlock.Text = "Noise Level (CC#16)";
                                SNA_Para02TextBlock.Text = "Variation";

                                SNA_Para02ComboBox.Items.Add("OFF");
                                SNA_Para02ComboBox.Items.Add("Staccato");
                                SNA_Para02ComboBox.Items.Add("Pizzicato");
                                SNA_Para02ComboBox.Items.Add("Tremolo");

                                for (int i = -64; i <= 63; i++)
                                {
                                    if (i > 0) { SNA_Para01ComboBox.Items.Add("+" + i); }
                                    else { SNA_Para01ComboBox.Items.Add(i); }
                                }

                                SNA_SetFlag = false;

                                if (!ParaDataSetFlag)
                                {
                                    SNA_Para01ComboBox.SelectedIndex = 64;
                                    SNA_Para02ComboBox.SelectedIndex = 0;
                                }
                            }
                            break;

                        // Instrument 51 has no signed numeric row. All four of its rows are fixed
                        // text lists, so this case contains no -64 to 63 loop.
                        case 51:
                            {
                                SNA_Para02TextBlock.Visibility = Visibility.Visible;
                                SNA_Para03TextBlock.Visibility = Visibility.Visible;
                                SNA_Para04TextBlock.Visibility = Visibility.Visible;
                                SNA_Para02ComboBox.Visibility = Visibility.Visible;
                                SNA_Para03ComboBox.Visibility = Visibility.Visible;
                                SNA_Para04ComboBox.Visibility = Visibility.Visible;

                                SNA_Para01TextBlock.Text = "Glissando Mode (CC#19)";
                                SNA_Para02TextBlock.Text = "Play Scale";
                                SNA_Para03TextBlock.Text = "Scale Key";
                                SNA_Para04TextBlock.Text = "Variation";

                                SNA_Para01ComboBox.Items.Add("OFF");
                                SNA_Para01ComboBox.Items.Add("ON");

                                // The full Scale array, seven entries, goes into Play Scale, and
                                // all twelve Tone names go into Scale Key. The default index 0
                                // gives Chroma and C.
                                for (int i = 0; i < Scale.Count(); i++) { SNA_Para02ComboBox.Items.Add(Scale[i]); }
                                for (int i = 0; i < Tone.Count(); i++) { SNA_Para03ComboBox.Items.Add(Tone[i]); }

                                SNA_Para04ComboBox.Items.Add("OFF");
                                SNA_Para04ComboBox.Items.Add("Nail");

                                SNA_SetFlag = false;

                                if (!ParaDataSetFlag)
                                {
                                    SNA_Para01ComboBox.SelectedIndex = 0;
                                    SNA_Para02ComboBox.SelectedIndex = 0;
                                    SNA_Para03ComboBox.SelectedIndex = 0;
                                    SNA_Para04ComboBox.SelectedIndex = 0;
                                }
                            }
                            break;

                        // Roll Speed is row 01 here: a signed -64 to 63 list whose default index
                        // 64 is the value 0.
                        case 52:
                            {
                                SNA_Para02TextBlock.Visibility = Visibility.Visible;
                                SNA_Para02ComboBox.Visibility = Visibility.Visible;

                                SNA_Para01TextBlock.Text = "Roll Speed (CC#17)";
                                SNA_Para02TextBlock.Text = "Variation";

                                for (int i = -64; i <= 63; i++)
                                {
                                    if (i > 0) { SNA_Para01ComboBox.Items.Add("+" + i); }
                                    else { SNA_Para01ComboBox.Items.Add(i); }
                                }

                                // Items are added box by box, so filling Para02 after the Para01
                                // loop does not change the order of either list.
                                SNA_Para02ComboBox.Items.Add("OFF");
                                SNA_Para02ComboBox.Items.Add("Flam");
                                SNA_Para02ComboBox.Items.Add("Accent Roll");

                                SNA_SetFlag = false;

                                if (!ParaDataSetFlag)
                                {
                                    SNA_Para01ComboBox.SelectedIndex = 64;
                                    SNA_Para02ComboBox.SelectedIndex = 0;
                                }
                            }
                            break;

                        // Instruments 53 to 56 have an OFF/ON Hold Legato Mode and a Variation
                        // list whose entries depend on the instrument.
                        case 53:
                        case 54:
                        case 55:
                        case 56:
                            {
                                SNA_Para02TextBlock.Visibility = Visibility.Visible;
                                SNA_Para02ComboBox.Visibility = Visibility.Visible;

                                SNA_Para01TextBlock.Text = "Hold Legato Mode (CC#19)";
                                SNA_Para02TextBlock.Text = "Variation";

                                SNA_Para01ComboBox.Items.Add("OFF");
                                SNA_Para01ComboBox.Items.Add("ON");

                                SNA_Para02ComboBox.Items.Add("OFF");

                                // Instruments 53 and 54 get three extra Variation entries, for
                                // four items in total. Instruments 55 and 56 get only "Voice Woo",
                                // for two.
                                if (InstNum <= 54)
                                {
                                    SNA_Para02ComboBox.Items.Add("Staccato");
                                    SNA_Para02ComboBox.Items.Add("Pizzicato");
                                    SNA_Para02ComboBox.Items.Add("Tremolo");
                                }
                                else
                                {
                                    SNA_Para02ComboBox.Items.Add("Voice Woo");
                                }

                                SNA_SetFlag = false;

                                if (!ParaDataSetFlag)
                                {
                                    SNA_Para01ComboBox.SelectedIndex = 0;
                                    SNA_Para02ComboBox.SelectedIndex = 0;
                                }
                            }
                            break;

                        // Five instruments with Noise Level, an unsigned Growl Sens and a
                        // Variation list, switched to Mono.
                        case 57:
                        case 58:
                        case 59:
                        case 60:
                        case 61:
                            {
                                SNA_MonoRadioBtn.IsChecked = true;

                                SNA_Para02TextBlock.Visibility = Visibility.Visible;
                                SNA_Para03TextBlock.Visibility = Visibility.Visible;
                                SNA_Para02ComboBox.Visibility = Visibility.Visible;
                                SNA_Para03ComboBox.Visibility = Visibility.Visible;

                                SNA_Para01TextBlock.Text = "Noise Level (CC#16)";
                                SNA_Para02TextBlock.Text = "Growl Sens (CC#18)";
                                SNA_Para03TextBlock.Text = "Variation";

                                SNA_Para03ComboBox.Items.Add("OFF");
                                SNA_Para03ComboBox.Items.Add("Staccato");
                                // Instrument 61 has only OFF and Staccato, while 57 to 60 also get
                                // Fall. The default index 0 is OFF in both cases.
                                if (InstNum != 61) { SNA_Para03ComboBox.Items.Add("Fall"); }

                                for (int i = -64; i <= 63; i++)
                                {
                                    if (i > 0) { SNA_Para01ComboBox.Items.Add("+" + i); }
                                    else { SNA_Para01ComboBox.Items.Add(i); }
                                }

                                for (int i = 0; i <= 127; i++)
                                {
                                    SNA_Para02ComboBox.Items.Add(i);
                                }

                                SNA_SetFlag = false;

                                if (!ParaDataSetFlag)
                                {
                                    SNA_Para01ComboBox.SelectedIndex = 64;
                                    SNA_Para02ComboBox.SelectedIndex = 0;
                                    SNA_Para03ComboBox.SelectedIndex = 0;
                                }
                            }
                            break;

                        // A six-row layout with scale and glide rows, switched to Mono.
                        case 62:
                        case 63:
                        case 64:
                        case 65:
                            {
                                SNA_MonoRadioBtn.IsChecked = true;

                                SNA_Para02TextBlock.Visibility = Visibility.Visible;
                                SNA_Para03TextBlock.Visibility = Visibility.Visible;
                                SNA_Para04TextBlock.Visibility = Visibility.Visible;
                                SNA_Para05TextBlock.Visibility = Visibility.Visible;
                                SNA_Para06TextBlock.Visibility = Visibility.Visible;
                                SNA_Para02ComboBox.Visibility = Visibility.Visible;
                                SNA_Para03ComboBox.Visibility = Visibility.Visible;
                                SNA_Para04ComboBox.Visibility = Visibility.Visible;
                                SNA_Para05ComboBox.Visibility = Visibility.Visible;
                                SNA_Para06ComboBox.Visibility = Visibility.Visible;

                                // Rows 01 and 02 follow the Noise Level and Growl Sens pattern of
                                // the smaller cases. Rows 03 to 06 add scale, key, glide and
                                // variation choices that are all fixed text lists.
                                SNA_Para01TextBlock.Text = "Noise Level (CC#16)";
                                SNA_Para02TextBlock.Text = "Growl Sens (CC#18)";
                                SNA_Para03TextBlock.Text = "Play Scale";
                                SNA_Para04TextBlock.Text = "Scale Key";
                                SNA_Para05TextBlock.Text = "Glide";
                                SNA_Para06TextBlock.Text = "Variation";

                                // Signed Noise Level list, 128 entries, with index = value + 64.
                                for (int i = -64; i <= 63; i++)
                                {
                                    if (i > 0) { SNA_Para01ComboBox.Items.Add("+" + i); }
                                    else { SNA_Para01ComboBox.Items.Add(i); }
                                }

                                // Unsigned Growl Sens list, 0 to 127, with index equal to value.
                                for (int i = 0; i <= 127; i++)
                                {
                                    SNA_Para02ComboBox.Items.Add(i);
                                }

                                // Looping to Scale.Count() - 1 stops at index 5, so Play Scale
                                // gets six names and "Hrm-Mi" is left out. An index of 6 therefore
                                // has no item in this list.
                                for (int i = 0; i < Scale.Count() - 1; i++) { SNA_Para03ComboBox.Items.Add(Scale[i]); }
                                for (int i = 0; i < Tone.Count(); i++) { SNA_Para04ComboBox.Items.Add(Tone[i]); }

                                // Glide is a two-entry list, Porta then Gliss, so the default
                                // index 0 selects Porta.
                                SNA_Para05ComboBox.Items.Add("Porta");
                                SNA_Para05ComboBox.Items.Add("Gliss");

                                // This group has four Variation entries. The otherwise identical
                                // instruments 66 to 70 get only the first two.
                                SNA_Para06ComboBox.Items.Add("OFF");
                                SNA_Para06ComboBox.Items.Add("Staccato");
                                SNA_Para06ComboBox.Items.Add("Fall");
                                SNA_Para06ComboBox.Items.Add("SubTone");

                                SNA_SetFlag = false;

                                if (!ParaDataSetFlag)
                                {
                                    SNA_Para01ComboBox.SelectedIndex = 64;
                                    SNA_Para02ComboBox.SelectedIndex = 0;
                                    SNA_Para03ComboBox.SelectedIndex = 0;
                                    SNA_Para04ComboBox.SelectedIndex = 0;
                                    SNA_Para05ComboBox.SelectedIndex = 0;
                                    SNA_Para06ComboBox.SelectedIndex = 0;
                                }
                            }
                            break;

                        // Same rows, lists and defaults as instruments 62 to 65, except that
                        // Variation holds only OFF and Staccato.
                        case 66:
                        case 67:
                        case 68:
                        case 69:
                        case 70:
                            {
                                SNA_MonoRadioBtn.IsChecked = true;

                                SNA_Para02TextBlock.Visibility = Visibility.Visible;
                                SNA_Para03TextBlock.Visibility = Visibility.Visible;
                                SNA_Para04TextBlock.Visibility = Visibility.Visible;
                                SNA_Para05TextBlock.Visibility = Visibility.Visible;
                                SNA_Para06TextBlock.Visibility = Visibility.Visible;
                                SNA_Para02ComboBox.Visibility = Visibility.Visible;
                                SNA_Para03ComboBox.Visibility = Visibility.Visible;
                                SNA_Para04ComboBox.Visibility = Visibility.Visible;
                                SNA_Para05ComboBox.Visibility = Visibility.Visible;
                                SNA_Para06ComboBox.Visibility = Visibility.Visible;

                                SNA_Para01TextBlock.Text = "Noise Level (CC#16)";
                                SNA_Para02TextBlock.Text = "Growl Sens (CC#18)";
                                SNA_Para03TextBlock.Text = "Play Scale";
                                SNA_Para04TextBlock.Text = "Scale Key";
                                SNA_Para05TextBlock.Text = "Glide";
                                SNA_Para06TextBlock.Text = "Variation";

                                for (int i = -64; i <= 63; i++)
                                {
                                    if (i > 0) { SNA_Para01ComboBox.Items.Add("+" + i); }
                                    else
                                    {
                                        SNA_Para01ComboBox.Items.Add(i);
                                    }
                                }

                                for (int i = 0; i <= 127; i++)
                                {
                                    SNA_Para02ComboBox.Items.Add(i);
                                }

                                // Again six scale names from the seven-entry array and all twelve
                                // key names, as in instruments 62 to 65.
                                for (int i = 0; i < Scale.Count() - 1; i++) { SNA_Para03ComboBox.Items.Add(Scale[i]); }
                                for (int i = 0; i < Tone.Count(); i++) { SNA_Para04ComboBox.Items.Add(Tone[i]); }

                                SNA_Para05ComboBox.Items.Add("Porta");
                                SNA_Para05ComboBox.Items.Add("Gliss");

                                SNA_Para06ComboBox.Items.Add("OFF");
                                SNA_Para06ComboBox.Items.Add("Staccato");

                                SNA_SetFlag = false;

                                if (!ParaDataSetFlag)
                                {
                                    SNA_Para01ComboBox.SelectedIndex = 64;
                                    SNA_Para02ComboBox.SelectedIndex = 0;
                                    SNA_Para03ComboBox.SelectedIndex = 0;
                                    SNA_Para04ComboBox.SelectedIndex = 0;
                                    SNA_Para05ComboBox.SelectedIndex = 0;
                                    SNA_Para06ComboBox.SelectedIndex = 0;
                                }
                            }
                            break;

                        // Two instruments with Noise Level, Growl Sens and a three-entry Variation
                        // list.
                        case 71:
                        case 72:
                            {
                                SNA_MonoRadioBtn.IsChecked = true;

                                SNA_Para02TextBlock.Visibility = Visibility.Visible;
                                SNA_Para03TextBlock.Visibility = Visibility.Visible;
                                SNA_Para02ComboBox.Visibility = Visibility.Visible;
                                SNA_Para03ComboBox.Visibility = Visibility.Visible;

                                SNA_Para01TextBlock.Text = "Noise Level (CC#16)";
                                SNA_Para02TextBlock.Text = "Growl Sens (CC#18)";
                                SNA_Para03TextBlock.Text = "Variation";

                                for (int i = -64; i <= 63; i++)
                                {
                                    if (i > 0) { SNA_Para01ComboBox.Items.Add("+" + i); }
                                    else { SNA_Para01ComboBox.Items.Add(i); }
                                }

                                for (int i = 0; i <= 127; i++)
                                {
                                    SNA_Para02ComboBox.Items.Add(i);
                                }

                                SNA_Para03ComboBox.Items.Add("OFF");
                                SNA_Para03ComboBox.Items.Add("Staccato");
                                // The third Variation entry is Flutter for instrument 71 and
                                // Ornament for instrument 72.
                                if (InstNum == 71) { SNA_Para03ComboBox.Items.Add("Flutter"); }
                                else { SNA_Para03ComboBox.Items.Add("Ornament"); }

                                SNA_SetFlag = false;

                                if (!ParaDataSetFlag)
                                {
                                    SNA_Para01ComboBox.SelectedIndex = 64;
                                    SNA_Para02ComboBox.SelectedIndex = 0;
                                    SNA_Para03ComboBox.SelectedIndex = 0;
                                }
                            }
                            break;

                        // Instrument 73 has two signed level rows and a narrower pitch row, all
                        // filled by one loop.
                        case 73:
                            {
                                SNA_Para02TextBlock.Visibility = Visibility.Visible;
                                SNA_Para03TextBlock.Visibility = Visibility.Visible;
                                SNA_Para02ComboBox.Visibility = Visibility.Visible;
                                SNA_Para03ComboBox.Visibility = Visibility.Visible;

                                SNA_Para01TextBlock.Text = "Resonance Level (CC#16)";
                                SNA_Para02TextBlock.Text = "Tambura Level";
                                SNA_Para03TextBlock.Text = "Tambura Pitch";

                                for (int i = -64; i <= 63; i++)
                                {
                                    if (i > 0)
                                    {
                                        SNA_Para01ComboBox.Items.Add("+" + i);
                                        SNA_Para02ComboBox.Items.Add("+" + i);
                                        // Tambura Pitch keeps only -12 to +12 from the loop, which
                                        // is 25 items. Index 12 is therefore the value 0, and
                                        // index = value + 12.
                                        if (i <= 12) { SNA_Para03ComboBox.Items.Add("+" + i); }
                                    }
                                    else
                                    {
                                        SNA_Para01ComboBox.Items.Add(i);
                                        SNA_Para02ComboBox.Items.Add(i);
                                        if (i >= -12) { SNA_Para03ComboBox.Items.Add(i); }
                                    }
                                }

                                SNA_SetFlag = false;

                                if (!ParaDataSetFlag)
                                {
                                    SNA_Para01ComboBox.SelectedIndex = 64;
                                    SNA_Para02ComboBox.SelectedIndex = 64;
                                    // Index 12 is the value 0 in the 25-entry pitch list. This
                                    // matches the centre default of the two 128-entry boxes.
                                    SNA_Para03ComboBox.SelectedIndex = 12;
                                }
                                // This break sits inside the case block rather than after it, and
                                // it ends the inner switch in the same way.
                                break;
                            }

                        // Like instrument 73, but with only one level row. Drone Pitch takes the
                        // -12 to +12 range in row 02, Variation moves to row 03, and the voice is
                        // switched to Mono.
                        case 74:
                        case 75:
                            {
                                SNA_MonoRadioBtn.IsChecked = true;

                                SNA_Para02TextBlock.Visibility = Visibility.Visible;
                                SNA_Para03TextBlock.Visibility = Visibility.Visible;
                                SNA_Para02ComboBox.Visibility = Visibility.Visible;
                                SNA_Para03ComboBox.Visibility = Visibility.Visible;

                                SNA_Para01TextBlock.Text = "Drone Level";
                                SNA_Para02TextBlock.Text = "Drone Pitch";
                                SNA_Para03TextBlock.Text = "Variation";

                                for (int i = -64; i <= 63; i++)
                                {
                                    if (i > 0)
                                    {
                                        SNA_Para01ComboBox.Items.Add("+" + i);
                                        // The same ±12 filter as Tambura Pitch, applied to Para02
                                        // this time, so Para02 has 25 items while Para01 has 128.
                                        if (i <= 12) { SNA_Para02ComboBox.Items.Add("+" + i); }
                                    }
                                    else
                                    {
                                        SNA_Para01ComboBox.Items.Add(i);
                                        if (i >= -12) { SNA_Para02ComboBox.Items.Add(i); }
                                    }
                                }

                                SNA_Para03ComboBox.Items.Add("OFF");
                                SNA_Para03ComboBox.Items.Add("Ornament");

                                SNA_SetFlag = false;

                                if (!ParaDataSetFlag)
                                {
                                    SNA_Para01ComboBox.SelectedIndex = 64;
                                    // Index 12 again selects the value 0 in the 25-entry pitch
                                    // list.
                                    SNA_Para02ComboBox.SelectedIndex = 12;
                                    SNA_Para03ComboBox.SelectedIndex = 0;
                                }
                            }
                            break;

                        // A single signed Noise Level plus a three-entry Variation list, in Mono.
                        case 76:
                            {
                                SNA_MonoRadioBtn.IsChecked = true;

                                SNA_Para02TextBlock.Visibility = Visibility.Visible;
                                SNA_Para02ComboBox.Visibility = Visibility.Visible;

                                SNA_Para01TextBlock.Text = "Noise Level (CC#16)";
                                SNA_Para02TextBlock.Text = "Variation";

                                SNA_Para02ComboBox.Items.Add("OFF");
                                SNA_Para02ComboBox.Items.Add("Staccato");
                                SNA_Para02ComboBox.Items.Add("Ornament");

                                for (int i = -64; i <= 63; i++)
                                {
                                    if (i > 0) { SNA_Para01ComboBox.Items.Add("+" + i); }
                                    else { SNA_Para01ComboBox.Items.Add(i); }
                                }

                                SNA_SetFlag = false;

                                if (!ParaDataSetFlag)
                                {
                                    SNA_Para01ComboBox.SelectedIndex = 64;
                                    SNA_Para02ComboBox.SelectedIndex = 0;
                                }
                            }
                            break;

                        // Two signed controls and an OFF/Mute Variation. Instrument 77 is the
                        // highest INT number this switch handles.
                        case 77:
                            {
                                SNA_Para02TextBlock.Visibility = Visibility.Visible;
                                SNA_Para03TextBlock.Visibility = Visibility.Visible;
                                SNA_Para02ComboBox.Visibility = Visibility.Visible;
                                SNA_Para03ComboBox.Visibility = Visibility.Visible;

                                SNA_Para01TextBlock.Text = "Resonance Level (CC#16)";
                                SNA_Para02TextBlock.Text = "Roll Speed (CC#17)";
                                SNA_Para03TextBlock.Text = "Variation";

                                for (int i = -64; i <= 63; i++)
                                {
                                    if (i > 0) { SNA_Para01ComboBox.Items.Add("+" + i); SNA_Para02ComboBox.Items.Add("+" + i); }
                                    else { SNA_Para01ComboBox.Items.Add(i); SNA_Para02ComboBox.Items.Add(i); }
                                }

                                SNA_Para03ComboBox.Items.Add("OFF");
                                SNA_Para03ComboBox.Items.Add("Mute");

                                SNA_SetFlag = false;

                                if (!ParaDataSetFlag)
                                {
                                    SNA_Para01ComboBox.SelectedIndex = 64;
                                    SNA_Para02ComboBox.SelectedIndex = 64;
                                    SNA_Para03ComboBox.SelectedIndex = 0;
                                }
                            }
                            break;
                    }
                    // C# forbids falling through from one non-empty case into the next, so each
                    // bank case ends with its own break after its inner switch.
                    break;

                // The ExSN1 bank handles instrument numbers 1 to 10. Other numbers match nothing
                // and leave the reset baseline.
                case "ExSN1":
                    switch (InstNum)
                    {
                        // Matches the layout of INT instrument 77, but with a third Variation
                        // entry, Tremolo.
                        case 1:
                        case 2:
                            {
                                SNA_Para02TextBlock.Visibility = Visibility.Visible;
                                SNA_Para03TextBlock.Visibility = Visibility.Visible;
                                SNA_Para02ComboBox.Visibility = Visibility.Visible;
                                SNA_Para03ComboBox.Visibility = Visibility.Visible;

                                SNA_Para01TextBlock.Text = "Resonance Level (CC#16)";
                                SNA_Para02TextBlock.Text = "Roll Speed (CC#17)";
                                SNA_Para03TextBlock.Text = "Variation";

                                // Three Variation entries. The default index 0 selects OFF.
                                SNA_Para03ComboBox.Items.Add("OFF");
                                SNA_Para03ComboBox.Items.Add("Mute");
                                SNA_Para03ComboBox.Items.Add("Tremolo");

                                for (int i = -64; i <= 63; i++)
                                {
                                    if (i > 0) { SNA_Para01ComboBox.Items.Add("+" + i); SNA_Para02ComboBox.Items.Add("+" + i); }
                                    else { SNA_Para01ComboBox.Items.Add(i); SNA_Para02ComboBox.Items.Add(i); }
                                }

                                SNA_SetFlag = false;

                                if (!ParaDataSetFlag)
                                {
                                    SNA_Para01ComboBox.SelectedIndex = 64;
                                    SNA_Para02ComboBox.SelectedIndex = 64;
                                    SNA_Para03ComboBox.SelectedIndex = 0;
                                }
                            }
                            break;

                        // Mono instruments whose middle Variation entry depends on the instrument,
                        // with Ornament always last.
                        case 3:
                        case 4:
                            {
                                SNA_MonoRadioBtn.IsChecked = true;

                                SNA_Para02TextBlock.Visibility = Visibility.Visible;
                                SNA_Para03TextBlock.Visibility = Visibility.Visible;
                                SNA_Para02ComboBox.Visibility = Visibility.Visible;
                                SNA_Para03ComboBox.Visibility = Visibility.Visible;

                                SNA_Para01TextBlock.Text = "Noise Level (CC#16)";
                                SNA_Para02TextBlock.Text = "Growl Sens (CC#18)";
                                SNA_Para03TextBlock.Text = "Variation";

                                for (int i = -64; i <= 63; i++)
                                {
                                    if (i > 0) { SNA_Para01ComboBox.Items.Add("+" + i); }
                                    else { SNA_Para01ComboBox.Items.Add(i); }
                                }

                                for (int i = 0; i <= 127; i++)
                                {
                                    SNA_Para02ComboBox.Items.Add(i);
                                }

                                SNA_Para03ComboBox.Items.Add("OFF");
                                // Instrument 3 gets "Cut" and instrument 4 gets "Staccato" as the
                                // middle entry, so both lists have three items.
                                if (InstNum == 3) { SNA_Para03ComboBox.Items.Add("Cut"); }
                                else { SNA_Para03ComboBox.Items.Add("Staccato"); }
                                SNA_Para03ComboBox.Items.Add("Ornament");

                                SNA_SetFlag = false;

                                if (!ParaDataSetFlag)
                                {
                                    SNA_Para01ComboBox.SelectedIndex = 64;
                                    SNA_Para02ComboBox.SelectedIndex = 0;
                                    SNA_Para03ComboBox.SelectedIndex = 0;
                                }
                            }
                            break;

                        // Two signed controls plus an OFF/ON Buzz Key Switch and a four-entry
                        // Variation list.
                        case 5:
                        case 6:
                            {
                                SNA_Para02TextBlock.Visibility = Visibility.Visible;
                                SNA_Para03TextBlock.Visibility = Visibility.Visible;
                                SNA_Para04TextBlock.Visibility = Visibility.Visible;
                                SNA_Para02ComboBox.Visibility = Visibility.Visible;
                                SNA_Para03ComboBox.Visibility = Visibility.Visible;
                                SNA_Para04ComboBox.Visibility = Visibility.Visible;

                                SNA_Para01TextBlock.Text = "Resonance Level (CC#16)";
                                SNA_Para02TextBlock.Text = "Bend Depth (CC#17)";
                                SNA_Para03TextBlock.Text = "Buzz Key Switch";
                                SNA_Para04TextBlock.Text = "Variation";

                                // Buzz Key Switch is a two-item list. The default index 0 selects
                                // OFF.
                                SNA_Para03ComboBox.Items.Add("OFF");
                                SNA_Para03ComboBox.Items.Add("ON");

                                // Four Variation entries. The default index 0 selects OFF.
                                SNA_Para04ComboBox.Items.Add("OFF");
                                SNA_Para04ComboBox.Items.Add("Strum");
                                SNA_Para04ComboBox.Items.Add("Up Picking");
                                SNA_Para04ComboBox.Items.Add("Auto Bend");

                                for (int i = -64; i <= 63; i++)
                                {
                                    if (i > 0) { SNA_Para01ComboBox.Items.Add("+" + i); SNA_Para02ComboBox.Items.Add("+" + i); }
                                    else { SNA_Para01ComboBox.Items.Add(i); SNA_Para02ComboBox.Items.Add(i); }
                                }

                                SNA_SetFlag = false;

                                if (!ParaDataSetFlag)
                                {
                                    SNA_Para01ComboBox.SelectedIndex = 64;
                                    SNA_Para02ComboBox.SelectedIndex = 64;
                                    SNA_Para03ComboBox.SelectedIndex = 0;
                                    SNA_Para04ComboBox.SelectedIndex = 0;
                                }
                            }
                            break;

                        // Six rows, of which only row 01 is numeric. Glissando Mode, the two scale
                        // rows, Buzz Key Switch and Variation are all fixed lists.
                        case 7:
                            {
                                SNA_Para02TextBlock.Visibility = Visibility.Visible;
                                SNA_Para03TextBlock.Visibility = Visibility.Visible;
                                SNA_Para04TextBlock.Visibility = Visibility.Visible;
                                SNA_Para05TextBlock.Visibility = Visibility.Visible;
                                SNA_Para06TextBlock.Visibility = Visibility.Visible;
                                SNA_Para02ComboBox.Visibility = Visibility.Visible;
                                SNA_Para03ComboBox.Visibility = Visibility.Visible;
                                SNA_Para04ComboBox.Visibility = Visibility.Visible;
                                SNA_Para05ComboBox.Visibility = Visibility.Visible;
                                SNA_Para06ComboBox.Visibility = Visibility.Visible;

                                SNA_Para01TextBlock.Text = "Tremolo Speed (CC#17)";
                                SNA_Para02TextBlock.Text = "Glissando Mode (CC#19)";
                                SNA_Para03TextBlock.Text = "Play Scale";
                                SNA_Para04TextBlock.Text = "Scale Key";
                                SNA_Para05TextBlock.Text = "Buzz Key Switch";
                                SNA_Para06TextBlock.Text = "Variation";

                                // Glissando Mode is OFF/ON, so the default index 0 selects OFF.
                                SNA_Para02ComboBox.Items.Add("OFF");
                                SNA_Para02ComboBox.Items.Add("ON");

                                // Play Scale has its own two-entry list here instead of the shared
                                // Scale array. Its indices 0 and 1 do not match Scale's entries
                                // beyond index 0.
                                SNA_Para03ComboBox.Items.Add("Chroma");
                                SNA_Para03ComboBox.Items.Add("Hira");

                                // Scale Key uses all twelve Tone names and defaults to index 0,
                                // which is C.
                                for (int i = 0; i < Tone.Count(); i++) { SNA_Para04ComboBox.Items.Add(Tone[i]); }

                                // Buzz Key Switch again offers OFF/ON and defaults to OFF.
                                SNA_Para05ComboBox.Items.Add("OFF");
                                SNA_Para05ComboBox.Items.Add("ON");

                                // Three Variation entries, with OFF as the default at index 0.
                                SNA_Para06ComboBox.Items.Add("OFF");
                                SNA_Para06ComboBox.Items.Add("Tremolo");
                                SNA_Para06ComboBox.Items.Add("Ornament");

                                for (int i = -64; i <= 63; i++)
                                {
                                    if (i > 0) { SNA_Para01ComboBox.Items.Add("+" + i); }
                                    else { SNA_Para01ComboBox.Items.Add(i); }
                                }

                                SNA_SetFlag = false;

                                if (!ParaDataSetFlag)
                                {
                                    SNA_Para01ComboBox.SelectedIndex = 64;
                                    SNA_Para02ComboBox.SelectedIndex = 0;
                                    SNA_Para03ComboBox.SelectedIndex = 0;
                                    SNA_Para04ComboBox.SelectedIndex = 0;
                                    SNA_Para05ComboBox.SelectedIndex = 0;
                                    SNA_Para06ComboBox.SelectedIndex = 0;
                                }
                            }
                            break;

                        // Mono, with two signed rows filled by one loop. Both default to index 64,
                        // the value 0.
                        case 8:
                            {
                                SNA_MonoRadioBtn.IsChecked = true;

                                SNA_Para02TextBlock.Visibility = Visibility.Visible;
                                SNA_Para02ComboBox.Visibility = Visibility.Visible;

                                SNA_Para01TextBlock.Text = "Noise Level (CC#16)";
                                SNA_Para02TextBlock.Text = "Tremolo Speed (CC#17)";

                                for (int i = -64; i <= 63; i++)
                                {
                                    if (i > 0) { SNA_Para01ComboBox.Items.Add("+" + i); SNA_Para02ComboBox.Items.Add("+" + i); }
                                    else { SNA_Para01ComboBox.Items.Add(i); SNA_Para02ComboBox.Items.Add(i); }
                                }

                                SNA_SetFlag = false;

                                if (!ParaDataSetFlag)
                                {
                                    SNA_Para01ComboBox.SelectedIndex = 64;
                                    SNA_Para02ComboBox.SelectedIndex = 64;
                                }
                            }
                            break;

                        // A signed Resonance Level and an OFF/Buzz Variation list.
                        case 9:
                            {
                                SNA_Para02TextBlock.Visibility = Visibility.Visible;
                                SNA_Para02ComboBox.Visibility = Visibility.Visible;

                                SNA_Para01TextBlock.Text = "Resonance Level (CC#16)";
                                SNA_Para02TextBlock.Text = "Variation";

                                SNA_Para02ComboBox.Items.Add("OFF");
                                SNA_Para02ComboBox.Items.Add("Buzz");

                                for (int i = -64; i <= 63; i++)
                                {
                                    if (i > 0) { SNA_Para01ComboBox.Items.Add("+" + i); }
                                    else { SNA_Para01ComboBox.Items.Add(i); }
                                }

                                SNA_SetFlag = false;

                                if (!ParaDataSetFlag)
                                {
                                    SNA_Para01ComboBox.SelectedIndex = 64;
                                    SNA_Para02ComboBox.SelectedIndex = 0;
                                }
                            }
                            break;

                        // Same rows, lists and defaults as INT instrument 73, except that Mono is
                        // checked here.
                        case 10:
                            {
                                SNA_MonoRadioBtn.IsChecked = true;

                                SNA_Para02TextBlock.Visibility = Visibility.Visible;
                                SNA_Para02ComboBox.Visibility = Visibility.Visible;
                                SNA_Para03TextBlock.Visibility = Visibility.Visible;
                                SNA_Para03ComboBox.Visibility = Visibility.Visible;

                                SNA_Para01TextBlock.Text = "Resonance Level (CC#16)";
                                SNA_Para02TextBlock.Text = "Tambura Level";
                                SNA_Para03TextBlock.Text = "Tambura Pitch";

                                for (int i = -64; i <= 63; i++)
                                {
                                    if (i > 0)
                                    {
                                        SNA_Para01ComboBox.Items.Add("+" + i);
                                        SNA_Para02ComboBox.Items.Add("+" + i);
                                        if (i <= 12) { SNA_Para03ComboBox.Items.Add("+" + i); }
                                    }
                                    else
                                    {
                                        SNA_Para01ComboBox.Items.Add(i);
                                        SNA_Para02ComboBox.Items.Add(i);
                                        if (i >= -12) { SNA_Para03ComboBox.Items.Add(i); }
                                    }
                                }

                                SNA_SetFlag = false;

                                if (!ParaDataSetFlag)
                                {
                                    SNA_Para01ComboBox.SelectedIndex = 64;
                                    SNA_Para02ComboBox.SelectedIndex = 64;
                                    SNA_Para03ComboBox.SelectedIndex = 12;
                                }
                            }
                            break;
                    }
                    break;

                // ExSN2 handles instruments 1 to 15 in two groups, and both groups switch to Mono.
                case "ExSN2":
                    switch (InstNum)
                    {
                        // Uses the six-row scale and glide layout of INT instruments 62 to 70. The
                        // number of Variation entries depends on the instrument number.
                        case 1:
                        case 2:
                        case 3:
                        case 4:
                        case 5:
                        case 6:
                        case 7:
                            {
                                SNA_MonoRadioBtn.IsChecked = true;

                                SNA_Para02TextBlock.Visibility = Visibility.Visible;
                                SNA_Para03TextBlock.Visibility = Visibility.Visible;
                                SNA_Para04TextBlock.Visibility = Visibility.Visible;
                                SNA_Para05TextBlock.Visibility = Visibility.Visible;
                                SNA_Para06TextBlock.Visibility = Visibility.Visible;
                                SNA_Para02ComboBox.Visibility = Visibility.Visible;
                                SNA_Para03ComboBox.Visibility = Visibility.Visible;
                                SNA_Para04ComboBox.Visibility = Visibility.Visible;
                                SNA_Para05ComboBox.Visibility = Visibility.Visible;
                                SNA_Para06ComboBox.Visibility = Visibility.Visible;

                                SNA_Para01TextBlock.Text = "Noise Level (CC#16)";
                                SNA_Para02TextBlock.Text = "Growl Sens (CC#18)";
                                SNA_Para03TextBlock.Text = "Play Scale";
                                SNA_Para04TextBlock.Text = "Scale Key";
                                SNA_Para05TextBlock.Text = "Glide";
                                SNA_Para06TextBlock.Text = "Variation";

                                for (int i = -64; i <= 63; i++)
                                {
                                    if (i > 0) { SNA_Para01ComboBox.Items.Add("+" + i); }
                                    else { SNA_Para01ComboBox.Items.Add(i); }
                                }

                                for (int i = 0; i <= 127; i++)
                                {
                                    SNA_Para02ComboBox.Items.Add(i);
                                }

                                // Six scale names, leaving out "Hrm-Mi", and all twelve key names,
                                // as in the INT cases that have Glide.
                                for (int i = 0; i < Scale.Count() - 1; i++) { SNA_Para03ComboBox.Items.Add(Scale[i]); }
                                for (int i = 0; i < Tone.Count(); i++) { SNA_Para04ComboBox.Items.Add(Tone[i]); }

                                SNA_Para05ComboBox.Items.Add("Porta");
                                SNA_Para05ComboBox.Items.Add("Gliss");

                                // OFF and Staccato go to every instrument in this group, and the
                                // test below may add more.
                                SNA_Para06ComboBox.Items.Add("OFF");
                                SNA_Para06ComboBox.Items.Add("Staccato");

                                // Instruments 1 to 4 get four Variation entries, while 5 to 7 keep
                                // only OFF and Staccato.
                                if (InstNum <= 4)
                                {
                                    SNA_Para06ComboBox.Items.Add("Fall");
                                    SNA_Para06ComboBox.Items.Add("SubTone");
                                }

                                SNA_SetFlag = false;

                                if (!ParaDataSetFlag)
                                {
                                    SNA_Para01ComboBox.SelectedIndex = 64;
                                    SNA_Para02ComboBox.SelectedIndex = 0;
                                    SNA_Para03ComboBox.SelectedIndex = 0;
                                    SNA_Para04ComboBox.SelectedIndex = 0;
                                    SNA_Para05ComboBox.SelectedIndex = 0;
                                    SNA_Para06ComboBox.SelectedIndex = 0;
                                }
                            }
                            break;

                        // A three-row layout shared by instruments 8 to 15.
                        case 8:
                        case 9:
                        case 10:
                        case 11:
                        case 12:
                        case 13:
                        case 14:
                        case 15:
                            {
                                SNA_MonoRadioBtn.IsChecked = true;

                                SNA_Para02TextBlock.Visibility = Visibility.Visible;
                                SNA_Para03TextBlock.Visibility = Visibility.Visible;
                                SNA_Para02ComboBox.Visibility = Visibility.Visible;
                                SNA_Para03ComboBox.Visibility = Visibility.Visible;

                                SNA_Para01TextBlock.Text = "Noise Level (CC#16)";
                                SNA_Para02TextBlock.Text = "Growl Sens (CC#18)";
                                SNA_Para03TextBlock.Text = "Variation";

                                for (int i = -64; i <= 63; i++)
                                {
                                    if (i > 0) { SNA_Para01ComboBox.Items.Add("+" + i); }
                                    else { SNA_Para01ComboBox.Items.Add(i); }
                                }

                                for (int i = 0; i <= 127; i++)
                                {
                                    SNA_Para02ComboBox.Items.Add(i);
                                }

                                // OFF and Staccato go to every instrument in this group.
                                SNA_Para03ComboBox.Items.Add("OFF");
                                SNA_Para03ComboBox.Items.Add("Staccato");
                                // Instruments 12 to 15 get a third entry, Ornament, while 8 to 11
                                // have two.
                                if (InstNum >= 12) { SNA_Para03ComboBox.Items.Add("Ornament"); }

                                SNA_SetFlag = false;

                                if (!ParaDataSetFlag)
                                {
                                    SNA_Para01ComboBox.SelectedIndex = 64;
                                    SNA_Para02ComboBox.SelectedIndex = 0;
                                    SNA_Para03ComboBox.SelectedIndex = 0;
                                }
                            }
                            break;
                    }
                    break;

                // ExSN3 handles instruments 1 to 8 in three groups.
                case "ExSN3":
                    switch (InstNum)
                    {
                        // Same rows, lists and defaults as INT instrument 37.
                        case 1:
                        case 2:
                            {
                                SNA_Para02TextBlock.Visibility = Visibility.Visible;
                                SNA_Para02ComboBox.Visibility = Visibility.Visible;
                                SNA_Para03TextBlock.Visibility = Visibility.Visible;
                                SNA_Para03ComboBox.Visibility = Visibility.Visible;
                                SNA_Para04TextBlock.Visibility = Visibility.Visible;
                                SNA_Para04ComboBox.Visibility = Visibility.Visible;

                                SNA_Para01TextBlock.Text = "Noise Level (CC#16)";
                                SNA_Para02TextBlock.Text = "Strum Speed (CC#17)";
                                SNA_Para03TextBlock.Text = "Strum Mode (CC#19)";
                                SNA_Para04TextBlock.Text = "Variation";

                                SNA_Para03ComboBox.Items.Add("OFF");
                                SNA_Para03ComboBox.Items.Add("ON");

                                SNA_Para04ComboBox.Items.Add("OFF");
                                SNA_Para04ComboBox.Items.Add("Finger Picking");
                                SNA_Para04ComboBox.Items.Add("Octave Tone");

                                for (int i = -64; i <= 63; i++)
                                {
                                    if (i > 0) { SNA_Para01ComboBox.Items.Add("+" + i); SNA_Para02ComboBox.Items.Add("+" + i); }
                                    else { SNA_Para01ComboBox.Items.Add(i); SNA_Para02ComboBox.Items.Add(i); }
                                }

                                SNA_SetFlag = false;

                                if (!ParaDataSetFlag)
                                {
                                    SNA_Para01ComboBox.SelectedIndex = 64;
                                    SNA_Para02ComboBox.SelectedIndex = 64;
                                    SNA_Para03ComboBox.SelectedIndex = 0;
                                    SNA_Para04ComboBox.SelectedIndex = 0;
                                }
                            }
                            break;

                        // Same five-row layout, lists and defaults as INT instruments 38 to 40.
                        case 3:
                        case 4:
                        case 5:
                            {
                                SNA_Para02TextBlock.Visibility = Visibility.Visible;
                                SNA_Para02ComboBox.Visibility = Visibility.Visible;
                                SNA_Para03TextBlock.Visibility = Visibility.Visible;
                                SNA_Para03ComboBox.Visibility = Visibility.Visible;
                                SNA_Para04TextBlock.Visibility = Visibility.Visible;
                                SNA_Para04ComboBox.Visibility = Visibility.Visible;
                                SNA_Para05TextBlock.Visibility = Visibility.Visible;
                                SNA_Para05ComboBox.Visibility = Visibility.Visible;

                                SNA_Para01TextBlock.Text = "Noise Level (CC#16)";
                                SNA_Para02TextBlock.Text = "Strum Speed (CC#17)";
                                SNA_Para03TextBlock.Text = "Strum Mode (CC#19)";
                                SNA_Para04TextBlock.Text = "Picking Harmonics";
                                SNA_Para05TextBlock.Text = "Variation";

                                SNA_Para03ComboBox.Items.Add("OFF");
                                SNA_Para03ComboBox.Items.Add("ON");

                                SNA_Para04ComboBox.Items.Add("OFF");
                                SNA_Para04ComboBox.Items.Add("ON");

                                SNA_Para05ComboBox.Items.Add("OFF");
                                SNA_Para05ComboBox.Items.Add("Mute");
                                SNA_Para05ComboBox.Items.Add("Harmonics");

                                for (int i = -64; i <= 63; i++)
                                {
                                    if (i > 0) { SNA_Para01ComboBox.Items.Add("+" + i); SNA_Para02ComboBox.Items.Add("+" + i); }
                                    else { SNA_Para01ComboBox.Items.Add(i); SNA_Para02ComboBox.Items.Add(i); }
                                }

                                SNA_SetFlag = false;

                                if (!ParaDataSetFlag)
                                {
                                    SNA_Para01ComboBox.SelectedIndex = 64;
                                    SNA_Para02ComboBox.SelectedIndex = 64;
                                    SNA_Para03ComboBox.SelectedIndex = 0;
                                    SNA_Para04ComboBox.SelectedIndex = 0;
                                    SNA_Para05ComboBox.SelectedIndex = 0;
                                }
                            }
                            break;

                        // Same rows and Mono setting as INT instruments 41 to 44, with different
                        // instrument numbers.
                        case 6:
                        case 7:
                        case 8:
                            {
                                SNA_MonoRadioBtn.IsChecked = true;

                                SNA_Para02TextBlock.Visibility = Visibility.Visible;
                                SNA_Para02ComboBox.Visibility = Visibility.Visible;

                                SNA_Para01TextBlock.Text = "Noise Level (CC#16)";
                                SNA_Para02TextBlock.Text = "Variation";

                                SNA_Para02ComboBox.Items.Add("OFF");

                                // Instrument 7 gets Slap, 8 gets Bridge Mute, and 6 falls through
                                // to the else and gets Staccato.
                                if (InstNum == 7) { SNA_Para02ComboBox.Items.Add("Slap"); }
                                else if (InstNum == 8) { SNA_Para02ComboBox.Items.Add("Bridge Mute"); }
                                else { SNA_Para02ComboBox.Items.Add("Staccato"); }

                                SNA_Para02ComboBox.Items.Add("Harmonics");

                                for (int i = -64; i <= 63; i++)
                                {
                                    if (i > 0) { SNA_Para01ComboBox.Items.Add("+" + i); }
                                    else { SNA_Para01ComboBox.Items.Add(i); }
                                }

                                SNA_SetFlag = false;

                                if (!ParaDataSetFlag)
                                {
                                    SNA_Para01ComboBox.SelectedIndex = 64;
                                    SNA_Para02ComboBox.SelectedIndex = 0;
                                }
                            }
                            break;
                    }
                    break;

                // ExSN4 handles instruments 1 to 6. None of them checks Mono, so the Poly default
                // stays when it is applied.
                case "ExSN4":
                    switch (InstNum)
                    {
                        // Instrument 1 has no Noise Level row. Row 01 is the signed Strum Speed,
                        // and row 02 is the OFF/ON Strum Mode.
                        case 1:
                            {
                                SNA_Para02TextBlock.Visibility = Visibility.Visible;
                                SNA_Para02ComboBox.Visibility = Visibility.Visible;

                                SNA_Para01TextBlock.Text = "Strum Speed (CC#17)";
                                SNA_Para02TextBlock.Text = "Strum Mode (CC#19)";

                                // Strum Mode is OFF/ON, and its default index 0 selects OFF.
                                SNA_Para02ComboBox.Items.Add("OFF");
                                SNA_Para02ComboBox.Items.Add("ON");

                                for (int i = -64; i <= 63; i++)
                                {
                                    if (i > 0) { SNA_Para01ComboBox.Items.Add("+" + i); }
                                    else { SNA_Para01ComboBox.Items.Add(i); }
                                }

                                SNA_SetFlag = false;

                                if (!ParaDataSetFlag)
                                {
                                    SNA_Para01ComboBox.SelectedIndex = 64;
                                    SNA_Para02ComboBox.SelectedIndex = 0;
                                }
                            }
                            break;

                        // Four rows: two signed controls, Strum Mode and a Mute/Harmonics
                        // Variation list.
                        case 2:
                            {
                                SNA_Para02TextBlock.Visibility = Visibility.Visible;
                                SNA_Para02ComboBox.Visibility = Visibility.Visible;
                                SNA_Para03TextBlock.Visibility = Visibility.Visible;
                                SNA_Para03ComboBox.Visibility = Visibility.Visible;
                                SNA_Para04TextBlock.Visibility = Visibility.Visible;
                                SNA_Para04ComboBox.Visibility = Visibility.Visible;

                                SNA_Para01TextBlock.Text = "Noise Level (CC#16)";
                                SNA_Para02TextBlock.Text = "Strum Speed (CC#17)";
                                SNA_Para03TextBlock.Text = "Strum Mode (CC#19)";
                                SNA_Para04TextBlock.Text = "Variation";

                                SNA_Para03ComboBox.Items.Add("OFF");
                                SNA_Para03ComboBox.Items.Add("ON");

                                SNA_Para04ComboBox.Items.Add("OFF");
                                SNA_Para04ComboBox.Items.Add("Mute");
                                SNA_Para04ComboBox.Items.Add("Harmonics");

                                for (int i = -64; i <= 63; i++)
                                {
                                    if (i > 0) { SNA_Para01ComboBox.Items.Add("+" + i); SNA_Para02ComboBox.Items.Add("+" + i); }
                                    else { SNA_Para01ComboBox.Items.Add(i); SNA_Para02ComboBox.Items.Add(i); }
                                }

                                SNA_SetFlag = false;

                                if (!ParaDataSetFlag)
                                {
                                    SNA_Para01ComboBox.SelectedIndex = 64;
                                    SNA_Para02ComboBox.SelectedIndex = 64;
                                    SNA_Para03ComboBox.SelectedIndex = 0;
                                    SNA_Para04ComboBox.SelectedIndex = 0;
                                }
                            }
                            break;

                        // Five rows, three of them signed and filled by one loop.
                        case 3:
                            {
                                SNA_Para02TextBlock.Visibility = Visibility.Visible;
                                SNA_Para02ComboBox.Visibility = Visibility.Visible;
                                SNA_Para03TextBlock.Visibility = Visibility.Visible;
                                SNA_Para03ComboBox.Visibility = Visibility.Visible;
                                SNA_Para04TextBlock.Visibility = Visibility.Visible;
                                SNA_Para04ComboBox.Visibility = Visibility.Visible;
                                SNA_Para05TextBlock.Visibility = Visibility.Visible;
                                SNA_Para05ComboBox.Visibility = Visibility.Visible;

                                SNA_Para01TextBlock.Text = "Noise Level (CC#16)";
                                SNA_Para02TextBlock.Text = "Strum Speed (CC#17)";
                                SNA_Para03TextBlock.Text = "Strum Mode (CC#19)";
                                // Sub String Tune is a signed row in the fourth position, with the
                                // same -64 to 63 list as rows 01 and 02.
                                SNA_Para04TextBlock.Text = "Sub String Tune";
                                SNA_Para05TextBlock.Text = "Variation";

                                SNA_Para03ComboBox.Items.Add("OFF");
                                SNA_Para03ComboBox.Items.Add("ON");

                                SNA_Para05ComboBox.Items.Add("OFF");
                                SNA_Para05ComboBox.Items.Add("Mute");
                                SNA_Para05ComboBox.Items.Add("Harmonics");

                                for (int i = -64; i <= 63; i++)
                                {
                                    if (i > 0) { SNA_Para01ComboBox.Items.Add("+" + i); SNA_Para02ComboBox.Items.Add("+" + i); SNA_Para04ComboBox.Items.Add("+" + i); }
                                    else { SNA_Para01ComboBox.Items.Add(i); SNA_Para02ComboBox.Items.Add(i); SNA_Para04ComboBox.Items.Add(i); }
                                }

                                SNA_SetFlag = false;

                                if (!ParaDataSetFlag)
                                {
                                    SNA_Para01ComboBox.SelectedIndex = 64;
                                    SNA_Para02ComboBox.SelectedIndex = 64;
                                    SNA_Para03ComboBox.SelectedIndex = 0;
                                    // Index 64 puts Sub String Tune at 0, the same centre as the
                                    // other two signed rows.
                                    SNA_Para04ComboBox.SelectedIndex = 64;
                                    SNA_Para05ComboBox.SelectedIndex = 0;
                                }
                            }
                            break;

                        // Row 02 is labelled Tremolo Speed rather than Strum Speed. The lists and
                        // defaults match instrument 2.
                        case 4:
                            {
                                SNA_Para02TextBlock.Visibility = Visibility.Visible;
                                SNA_Para02ComboBox.Visibility = Visibility.Visible;
                                SNA_Para03TextBlock.Visibility = Visibility.Visible;
                                SNA_Para03ComboBox.Visibility = Visibility.Visible;
                                SNA_Para04TextBlock.Visibility = Visibility.Visible;
                                SNA_Para04ComboBox.Visibility = Visibility.Visible;

                                SNA_Para01TextBlock.Text = "Noise Level (CC#16)";
                                SNA_Para02TextBlock.Text = "Tremolo Speed (CC#17)";
                                SNA_Para03TextBlock.Text = "Strum Mode (CC#19)";
                                SNA_Para04TextBlock.Text = "Variation";

                                SNA_Para03ComboBox.Items.Add("OFF");
                                SNA_Para03ComboBox.Items.Add("ON");

                                SNA_Para04ComboBox.Items.Add("OFF");
                                SNA_Para04ComboBox.Items.Add("Mute");
                                SNA_Para04ComboBox.Items.Add("Harmonics");

                                for (int i = -64; i <= 63; i++)
                                {
                                    if (i > 0) { SNA_Para01ComboBox.Items.Add("+" + i); SNA_Para02ComboBox.Items.Add("+" + i); }
                                    else { SNA_Para01ComboBox.Items.Add(i); SNA_Para02ComboBox.Items.Add(i); }
                                }

                                SNA_SetFlag = false;

                                if (!ParaDataSetFlag)
                                {
                                    SNA_Para01ComboBox.SelectedIndex = 64;
                                    SNA_Para02ComboBox.SelectedIndex = 64;
                                    SNA_Para03ComboBox.SelectedIndex = 0;
                                    SNA_Para04ComboBox.SelectedIndex = 0;
                                }
                            }
                            break;

                        // Instruments 5 and 6 repeat instrument 2's rows, lists and defaults.
                        case 5:
                        case 6:
                            {
                                SNA_Para02TextBlock.Visibility = Visibility.Visible;
                                SNA_Para02ComboBox.Visibility = Visibility.Visible;
                                SNA_Para03TextBlock.Visibility = Visibility.Visible;
                                SNA_Para03ComboBox.Visibility = Visibility.Visible;
                                SNA_Para04TextBlock.Visibility = Visibility.Visible;
                                SNA_Para04ComboBox.Visibility = Visibility.Visible;

                                SNA_Para01TextBlock.Text = "Noise Level (CC#16)";
                                SNA_Para02TextBlock.Text = "Strum Speed (CC#17)";
                                SNA_Para03TextBlock.Text = "Strum Mode (CC#19)";
                                SNA_Para04TextBlock.Text = "Variation";

                                SNA_Para03ComboBox.Items.Add("OFF");
                                SNA_Para03ComboBox.Items.Add("ON");

                                SNA_Para04ComboBox.Items.Add("OFF");
                                SNA_Para04ComboBox.Items.Add("Mute");
                                SNA_Para04ComboBox.Items.Add("Harmonics");

                                for (int i = -64; i <= 63; i++)
                                {
                                    if (i > 0) { SNA_Para01ComboBox.Items.Add("+" + i); SNA_Para02ComboBox.Items.Add("+" + i); }
                                    else { SNA_Para01ComboBox.Items.Add(i); SNA_Para02ComboBox.Items.Add(i); }
                                }

                                SNA_SetFlag = false;

                                if (!ParaDataSetFlag)
                                {
                                    SNA_Para01ComboBox.SelectedIndex = 64;
                                    SNA_Para02ComboBox.SelectedIndex = 64;
                                    SNA_Para03ComboBox.SelectedIndex = 0;
                                    SNA_Para04ComboBox.SelectedIndex = 0;
                                }
                            }
                            break;
                    }
                    break;

                // ExSN5 handles instruments 1 to 11, and every group switches to Mono.
                case "ExSN5":
                    switch (InstNum)
                    {
                        // Noise Level, Growl Sens and a fixed three-entry Variation list ending in
                        // Fall.
                        case 1:
                        case 2:
                        case 3:
                            {
                                // Mono is checked whatever ParaDataSetFlag is, as in the other
                                // Mono groups.
                                SNA_MonoRadioBtn.IsChecked = true;

                                SNA_Para02TextBlock.Visibility = Visibility.Visible;
                                SNA_Para03TextBlock.Visibility = Visibility.Visible;
                                SNA_Para02ComboBox.Visibility = Visibility.Visible;
                                SNA_Para03ComboBox.Visibility = Visibility.Visible;

                                SNA_Para01TextBlock.Text = "Noise Level (CC#16)";
                                SNA_Para02TextBlock.Text = "Growl Sens (CC#18)";
                                SNA_Para03TextBlock.Text = "Variation";

                                SNA_Para03ComboBox.Items.Add("OFF");
                                SNA_Para03ComboBox.Items.Add("Staccato");
                                SNA_Para03ComboBox.Items.Add("Fall");

                                for (int i = -64; i <= 63; i++)
                                {
                                    if (i > 0) { SNA_Para01ComboBox.Items.Add("+" + i); }
                                    else { SNA_Para01ComboBox.Items.Add(i); }
                                }

                                for (int i = 0; i <= 127; i++)
                                {
                                    SNA_Para02ComboBox.Items.Add(i);
                                }

                                SNA_SetFlag = false;

                                if (!ParaDataSetFlag)
                                {
                                    SNA_Para01ComboBox.SelectedIndex = 64;
                                    SNA_Para02ComboBox.SelectedIndex = 0;
                                    SNA_Para03ComboBox.SelectedIndex = 0;
                                }
                            }
                            break;

                        // Four rows. Noise Level and Crescendo Depth are signed, and Growl Sens is
                        // unsigned and sits in row 03 here.
                        case 4:
                            {
                                SNA_MonoRadioBtn.IsChecked = true;

                                SNA_Para02TextBlock.Visibility = Visibility.Visible;
                                SNA_Para03TextBlock.Visibility = Visibility.Visible;
                                SNA_Para04TextBlock.Visibility = Visibility.Visible;
                                SNA_Para02ComboBox.Visibility = Visibility.Visible;
                                SNA_Para03ComboBox.Visibility = Visibility.Visible;
                                SNA_Para04ComboBox.Visibility = Visibility.Visible;

                                SNA_Para01TextBlock.Text = "Noise Level (CC#16)";
                                // Crescendo Depth takes the place of Growl Sens in row 02 and gets
                                // the signed list, with default index 64, the value 0.
                                SNA_Para02TextBlock.Text = "Crescendo Depth (CC#17)";
                                SNA_Para03TextBlock.Text = "Growl Sens (CC#18)";
                                SNA_Para04TextBlock.Text = "Variation";

                                SNA_Para04ComboBox.Items.Add("OFF");
                                SNA_Para04ComboBox.Items.Add("Staccato");
                                SNA_Para04ComboBox.Items.Add("Fall");

                                for (int i = -64; i <= 63; i++)
                                {
                                    if (i > 0) { SNA_Para01ComboBox.Items.Add("+" + i); SNA_Para02ComboBox.Items.Add("+" + i); }
                                    else { SNA_Para01ComboBox.Items.Add(i); SNA_Para02ComboBox.Items.Add(i); }
                                }

                                // The unsigned 0 to 127 list goes into Para03 because Growl Sens
                                // moved down a row. Its default index 0 is the value 0.
                                for (int i = 0; i <= 127; i++)
                                {
                                    SNA_Para03ComboBox.Items.Add(i);
                                }

                                SNA_SetFlag = false;

                                if (!ParaDataSetFlag)
                                {
                                    SNA_Para01ComboBox.SelectedIndex = 64;
                                    SNA_Para02ComboBox.SelectedIndex = 64;
                                    SNA_Para03ComboBox.SelectedIndex = 0;
                                    SNA_Para04ComboBox.SelectedIndex = 0;
                                }
                            }
                            break;

                        // Seven instruments share one layout, and only the number of Variation
                        // entries varies.
                        case 5:
                        case 6:
                        case 7:
                        case 8:
                        case 9:
                        case 10:
                        case 11:
                            {
                                // Mono is checked for all seven, regardless of ParaDataSetFlag.
                                SNA_MonoRadioBtn.IsChecked = true;

                                SNA_Para02TextBlock.Visibility = Visibility.Visible;
                                SNA_Para03TextBlock.Visibility = Visibility.Visible;
                                SNA_Para02ComboBox.Visibility = Visibility.Visible;
                                SNA_Para03ComboBox.Visibility = Visibility.Visible;

                                SNA_Para01TextBlock.Text = "Noise Level (CC#16)";
                                SNA_Para02TextBlock.Text = "Growl Sens (CC#18)";
                                SNA_Para03TextBlock.Text = "Variation";

                                // Every instrument in this group gets OFF and Staccato, so the
                                // default index 0 is valid for all of them.
                                SNA_Para03ComboBox.Items.Add("OFF");
                                SNA_Para03ComboBox.Items.Add("Staccato");
                                // Fall is added only when both tests pass. Instruments 5, 6, 8 and
                                // 9 get it. Instrument 7 fails the first test, and 10 and 11 fail
                                // the second, so those three keep two entries.
                                if (InstNum != 7 && InstNum < 10) { SNA_Para03ComboBox.Items.Add("Fall"); }

                                for (int i = -64; i <= 63; i++)
                                {
                                    if (i > 0) { SNA_Para01ComboBox.Items.Add("+" + i); }
                                    else { SNA_Para01ComboBox.Items.Add(i); }
                                }

                                for (int i = 0; i <= 127; i++)
                                {
                                    SNA_Para02ComboBox.Items.Add(i);
                                }

                                SNA_SetFlag = false;

                                if (!ParaDataSetFlag)
                                {
                                    SNA_Para01ComboBox.SelectedIndex = 64;
                                    SNA_Para02ComboBox.SelectedIndex = 0;
                                    SNA_Para03ComboBox.SelectedIndex = 0;
                                }
                            }
                            break;
                    }
                    // Reaching this point without a matching case leaves every combo box empty and
                    // SNA_SetFlag true, because only the matched case blocks clear the flag.
                    break;
            }
        }
    }
}
