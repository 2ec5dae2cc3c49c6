/*
 * Handles edits to the PCMS page's per-partial bias level, bias position, bias direction, pan and
 * pan KF controls. Partials 1 to 4 map to second index 0 to 3 of Sav_PCMS_TVA, and the first index
 * is Sav_StudioSetPara.SelectedPart. Unless ParaDataSetFlag is set, each handler writes the
 * control's value as a byte into that slot. It then passes the stored value, a parameter name, the
 * part and the partial index to SendPCMSParaMIDIData. When PartialSelectFlag is on and the edited
 * partial's select box is checked, the value is copied onto the same control of every other
 * checked partial. Each copy raises that control's own change event, so linked partials are stored
 * and sent in turn.
 */
using System.Windows;
using System.Windows.Controls;

namespace Integra_7Editor
{
    public partial class MainWindow : Window
    {
        #region PCMS PARTIAL 2
        /// <summary>
        /// Stores and sends partial 2's bias level at second index 1, then mirrors it to the linked
        /// partials. The selected index itself is the stored value, so item order in the combo box
        /// sets what is sent: picking the fourth item stores and sends 3.
        /// </summary>
        private void PCMS_BiasLvl2ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // While ParaDataSetFlag is true, a selection change only updates the display. Nothing
            // is written to Sav_PCMS_TVA, sent or mirrored to other partials.
            if (ParaDataSetFlag == false)
            {
                // The slot is written before the send because the send call reads the value back
                // from this same array element.
                Sav_PCMS_TVA[(int)Sav_StudioSetPara.SelectedPart, 1].BiasLvl = (byte)PCMS_BiasLvl2ComboBox.SelectedIndex;
                SendPCMSParaMIDIData("PCMS_BiasLvl", Sav_PCMS_TVA[(int)Sav_StudioSetPara.SelectedPart, 1].BiasLvl, Sav_StudioSetPara.SelectedPart, 1);
                // Mirroring needs both the shared PartialSelectFlag and this partial's own select
                // box. Editing a partial whose box is unchecked changes only that partial, even
                // when other boxes are checked.
                if (PartialSelectFlag == true)
                {
                    if (PCMS_PartialSelBox2.IsChecked == true)
                    {
                        if (PCMS_PartialSelBox1.IsChecked == true)
                        {
                            // Assigning SelectedIndex here raises partial 1's SelectionChanged
                            // event, so any handler attached to it runs for partial 1. A WPF
                            // selector raises no event when it is given the index it already has,
                            // which is what ends the chain of cross-updates.
                            PCMS_BiasLvl1ComboBox.SelectedIndex = PCMS_BiasLvl2ComboBox.SelectedIndex;
                        }
                        if (PCMS_PartialSelBox3.IsChecked == true)
                        {
                            PCMS_BiasLvl3ComboBox.SelectedIndex = PCMS_BiasLvl2ComboBox.SelectedIndex;
                        }
                        if (PCMS_PartialSelBox4.IsChecked == true)
                        {
                            PCMS_BiasLvl4ComboBox.SelectedIndex = PCMS_BiasLvl2ComboBox.SelectedIndex;
                        }
                    }
                }
            }
        }
        #endregion
        #region PCMS PARTIAL 3
        /// <summary>
        /// Same pattern as partial 2, but for second index 2, with PCMS_PartialSelBox3 as the gate.
        /// Example: with boxes 1 and 3 checked, picking index 5 here stores 5 in [part, 2], sends
        /// it, and then sets PCMS_BiasLvl1ComboBox to 5.
        /// </summary>
        private void PCMS_BiasLvl3ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (ParaDataSetFlag == false)
            {
                // The int SelectedIndex is cast straight to byte, with no lookup table between the
                // list position and the stored parameter.
                Sav_PCMS_TVA[(int)Sav_StudioSetPara.SelectedPart, 2].BiasLvl = (byte)PCMS_BiasLvl3ComboBox.SelectedIndex;
                SendPCMSParaMIDIData("PCMS_BiasLvl", Sav_PCMS_TVA[(int)Sav_StudioSetPara.SelectedPart, 2].BiasLvl, Sav_StudioSetPara.SelectedPart, 2);
                if (PartialSelectFlag == true)
                {
                    if (PCMS_PartialSelBox3.IsChecked == true)
                    {
                        // Siblings are updated in ascending partial order, skipping this partial.
                        // Each assignment can run a full store-and-send for that sibling before
                        // the next check here is made.
                        if (PCMS_PartialSelBox1.IsChecked == true)
                        {
                            PCMS_BiasLvl1ComboBox.SelectedIndex = PCMS_BiasLvl3ComboBox.SelectedIndex;
                        }
                        if (PCMS_PartialSelBox2.IsChecked == true)
                        {
                            PCMS_BiasLvl2ComboBox.SelectedIndex = PCMS_BiasLvl3ComboBox.SelectedIndex;
                        }
                        if (PCMS_PartialSelBox4.IsChecked == true)
                        {
                            PCMS_BiasLvl4ComboBox.SelectedIndex = PCMS_BiasLvl3ComboBox.SelectedIndex;
                        }
                    }
                }
            }
        }
        #endregion
        #region PCMS PARTIAL 4
        /// <summary>
        /// Partial 4's bias level uses second index 3 and is gated by PCMS_PartialSelBox4. It
        /// mirrors to partials 1 to 3 when they are checked.
        /// </summary>
        private void PCMS_BiasLvl4ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (ParaDataSetFlag == false)
            {
                // The array element is the saved copy of partial 4's setting for the selected
                // part. The send call reads from it immediately afterwards.
                Sav_PCMS_TVA[(int)Sav_StudioSetPara.SelectedPart, 3].BiasLvl = (byte)PCMS_BiasLvl4ComboBox.SelectedIndex;
                SendPCMSParaMIDIData("PCMS_BiasLvl", Sav_PCMS_TVA[(int)Sav_StudioSetPara.SelectedPart, 3].BiasLvl, Sav_StudioSetPara.SelectedPart, 3);
                if (PartialSelectFlag == true)
                {
                    if (PCMS_PartialSelBox4.IsChecked == true)
                    {
                        if (PCMS_PartialSelBox1.IsChecked == true)
                        {
                            PCMS_BiasLvl1ComboBox.SelectedIndex = PCMS_BiasLvl4ComboBox.SelectedIndex;
                        }
                        if (PCMS_PartialSelBox2.IsChecked == true)
                        {
                            PCMS_BiasLvl2ComboBox.SelectedIndex = PCMS_BiasLvl4ComboBox.SelectedIndex;
                        }
                        if (PCMS_PartialSelBox3.IsChecked == true)
                        {
                            PCMS_BiasLvl3ComboBox.SelectedIndex = PCMS_BiasLvl4ComboBox.SelectedIndex;
                        }
                    }
                }
            }
        }
        #endregion

        #region PCMS
        #region PARTIAL 1 CONTROLS
        /// <summary>
        /// Stores and sends the bias position for partial 1 at second index 0. When partial 1 is
        /// linked, the value is copied to the bias position boxes of partials 2 to 4.
        /// </summary>
        private void PCMS_BiasPosition1ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (ParaDataSetFlag == false)
            {
                Sav_PCMS_TVA[(int)Sav_StudioSetPara.SelectedPart, 0].BiasPosition = (byte)PCMS_BiasPosition1ComboBox.SelectedIndex;
                SendPCMSParaMIDIData("PCMS_BiasPosition", Sav_PCMS_TVA[(int)Sav_StudioSetPara.SelectedPart, 0].BiasPosition, Sav_StudioSetPara.SelectedPart, 0);
                // Trace with boxes 1, 2 and 3 checked and index 2 picked here. Partial 1 is stored
                // and sent, and combo 2 is set to 2, so its handler stores and sends partial 2.
                // That handler re-sets combo 1 with no change and no event, then sets combo 3,
                // whose handler stores and sends partial 3. Back here, combo 3 already holds 2 and
                // raises nothing. Each linked partial is sent exactly once.
                if (PartialSelectFlag == true)
                {
                    if (PCMS_PartialSelBox1.IsChecked == true)
                    {
                        if (PCMS_PartialSelBox2.IsChecked == true)
                        {
                            // This assignment re-enters
                            // PCMS_BiasPosition2ComboBox_SelectionChanged while ParaDataSetFlag is
                            // still false. Partial 2 is therefore saved and sent by that handler,
                            // not by this one.
                            PCMS_BiasPosition2ComboBox.SelectedIndex = PCMS_BiasPosition1ComboBox.SelectedIndex;
                        }
                        if (PCMS_PartialSelBox3.IsChecked == true)
                        {
                            PCMS_BiasPosition3ComboBox.SelectedIndex = PCMS_BiasPosition1ComboBox.SelectedIndex;
                        }
                        if (PCMS_PartialSelBox4.IsChecked == true)
                        {
                            PCMS_BiasPosition4ComboBox.SelectedIndex = PCMS_BiasPosition1ComboBox.SelectedIndex;
                        }
                    }
                }
            }
        }
        #endregion
        #region PARTIAL 2 CONTROLS
        /// <summary>
        /// Bias position for partial 2, at second index 1. It is gated by PCMS_PartialSelBox2 and
        /// mirrors to partials 1, 3 and 4.
        /// </summary>
        private void PCMS_BiasPosition2ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (ParaDataSetFlag == false)
            {
                // A negative SelectedIndex would also go through this cast; no range check is made
                // before storing.
                Sav_PCMS_TVA[(int)Sav_StudioSetPara.SelectedPart, 1].BiasPosition = (byte)PCMS_BiasPosition2ComboBox.SelectedIndex;
                SendPCMSParaMIDIData("PCMS_BiasPosition", Sav_PCMS_TVA[(int)Sav_StudioSetPara.SelectedPart, 1].BiasPosition, Sav_StudioSetPara.SelectedPart, 1);
                if (PartialSelectFlag == true)
                {
                    if (PCMS_PartialSelBox2.IsChecked == true)
                    {
                        if (PCMS_PartialSelBox1.IsChecked == true)
                        {
                            // Setting partial 1's box runs
                            // PCMS_BiasPosition1ComboBox_SelectionChanged. Because box 1 is
                            // checked, that handler copies the index back to this box, and the
                            // unchanged index stops it there.
                            PCMS_BiasPosition1ComboBox.SelectedIndex = PCMS_BiasPosition2ComboBox.SelectedIndex;
                        }
                        if (PCMS_PartialSelBox3.IsChecked == true)
                        {
                            PCMS_BiasPosition3ComboBox.SelectedIndex = PCMS_BiasPosition2ComboBox.SelectedIndex;
                        }
                        if (PCMS_PartialSelBox4.IsChecked == true)
                        {
                            PCMS_BiasPosition4ComboBox.SelectedIndex = PCMS_BiasPosition2ComboBox.SelectedIndex;
                        }
                    }
                }
            }
        }
        #endregion
        #region PARTIAL 3 CONTROLS
        /// <summary>
        /// Bias position for partial 3, at second index 2. It is gated by PCMS_PartialSelBox3 and
        /// mirrors to partials 1, 2 and 4.
        /// </summary>
        private void PCMS_BiasPosition3ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (ParaDataSetFlag == false)
            {
                // The part index comes from Sav_StudioSetPara.SelectedPart each time, so the edit
                // goes to whichever part is current when the event fires.
                Sav_PCMS_TVA[(int)Sav_StudioSetPara.SelectedPart, 2].BiasPosition = (byte)PCMS_BiasPosition3ComboBox.SelectedIndex;
                SendPCMSParaMIDIData("PCMS_BiasPosition", Sav_PCMS_TVA[(int)Sav_StudioSetPara.SelectedPart, 2].BiasPosition, Sav_StudioSetPara.SelectedPart, 2);
                if (PartialSelectFlag == true)
                {
                    if (PCMS_PartialSelBox3.IsChecked == true)
                    {
                        if (PCMS_PartialSelBox1.IsChecked == true)
                        {
                            PCMS_BiasPosition1ComboBox.SelectedIndex = PCMS_BiasPosition3ComboBox.SelectedIndex;
                        }
                        if (PCMS_PartialSelBox2.IsChecked == true)
                        {
                            PCMS_BiasPosition2ComboBox.SelectedIndex = PCMS_BiasPosition3ComboBox.SelectedIndex;
                        }
                        if (PCMS_PartialSelBox4.IsChecked == true)
                        {
                            PCMS_BiasPosition4ComboBox.SelectedIndex = PCMS_BiasPosition3ComboBox.SelectedIndex;
                        }
                    }
                }
            }
        }
        #endregion
        #region PARTIAL 4 CONTROLS
        /// <summary>
        /// Bias position for partial 4, at second index 3. It is gated by PCMS_PartialSelBox4 and
        /// mirrors to partials 1 to 3.
        /// </summary>
        private void PCMS_BiasPosition4ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (ParaDataSetFlag == false)
            {
                Sav_PCMS_TVA[(int)Sav_StudioSetPara.SelectedPart, 3].BiasPosition = (byte)PCMS_BiasPosition4ComboBox.SelectedIndex;
                SendPCMSParaMIDIData("PCMS_BiasPosition", Sav_PCMS_TVA[(int)Sav_StudioSetPara.SelectedPart, 3].BiasPosition, Sav_StudioSetPara.SelectedPart, 3);
                // Both flags are read at event time, so toggling a select box affects only later
                // edits. Values already stored in other partials are not changed by it.
                if (PartialSelectFlag == true)
                {
                    if (PCMS_PartialSelBox4.IsChecked == true)
                    {
                        if (PCMS_PartialSelBox1.IsChecked == true)
                        {
                            PCMS_BiasPosition1ComboBox.SelectedIndex = PCMS_BiasPosition4ComboBox.SelectedIndex;
                        }
                        if (PCMS_PartialSelBox2.IsChecked == true)
                        {
                            PCMS_BiasPosition2ComboBox.SelectedIndex = PCMS_BiasPosition4ComboBox.SelectedIndex;
                        }
                        if (PCMS_PartialSelBox3.IsChecked == true)
                        {
                            PCMS_BiasPosition3ComboBox.SelectedIndex = PCMS_BiasPosition4ComboBox.SelectedIndex;
                        }
                    }
                }
            }
        }
        #endregion
        #region PARTIAL 1 CONTROLS
        /// <summary>
        /// Stores and sends the bias direction for partial 1 at second index 0 under the name
        /// "PCMS_BiasDirection". The value is mirrored to partials 2 to 4 when partial 1 and they
        /// are checked.
        /// </summary>
        private void PCMS_BiasDirection1ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (ParaDataSetFlag == false)
            {
                // The combo box index is stored as the direction value, so the list items must
                // stay in parameter order.
                Sav_PCMS_TVA[(int)Sav_StudioSetPara.SelectedPart, 0].BiasDirection = (byte)PCMS_BiasDirection1ComboBox.SelectedIndex;
                SendPCMSParaMIDIData("PCMS_BiasDirection", Sav_PCMS_TVA[(int)Sav_StudioSetPara.SelectedPart, 0].BiasDirection, Sav_StudioSetPara.SelectedPart, 0);
                if (PartialSelectFlag == true)
                {
                    if (PCMS_PartialSelBox1.IsChecked == true)
                    {
                        if (PCMS_PartialSelBox2.IsChecked == true)
                        {
                            // The sibling handler does its own store and send for second index 1.
                            // This handler does not send for partial 2 itself.
                            PCMS_BiasDirection2ComboBox.SelectedIndex = PCMS_BiasDirection1ComboBox.SelectedIndex;
                        }
                        if (PCMS_PartialSelBox3.IsChecked == true)
                        {
                            PCMS_BiasDirection3ComboBox.SelectedIndex = PCMS_BiasDirection1ComboBox.SelectedIndex;
                        }
                        if (PCMS_PartialSelBox4.IsChecked == true)
                        {
                            PCMS_BiasDirection4ComboBox.SelectedIndex = PCMS_BiasDirection1ComboBox.SelectedIndex;
                        }
                    }
                }
            }
        }
        #endregion
        #region PARTIAL 2 CONTROLS
        /// <summary>
        /// Bias direction for partial 2, at second index 1. It is gated by PCMS_PartialSelBox2 and
        /// mirrors to partials 1, 3 and 4.
        /// </summary>
        private void PCMS_BiasDirection2ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (ParaDataSetFlag == false)
            {
                Sav_PCMS_TVA[(int)Sav_StudioSetPara.SelectedPart, 1].BiasDirection = (byte)PCMS_BiasDirection2ComboBox.SelectedIndex;
                SendPCMSParaMIDIData("PCMS_BiasDirection", Sav_PCMS_TVA[(int)Sav_StudioSetPara.SelectedPart, 1].BiasDirection, Sav_StudioSetPara.SelectedPart, 1);
                // If partial 2's own box is unchecked, no sibling changes even when
                // PartialSelectFlag is true and boxes 1, 3 and 4 are checked.
                if (PartialSelectFlag == true)
                {
                    if (PCMS_PartialSelBox2.IsChecked == true)
                    {
                        if (PCMS_PartialSelBox1.IsChecked == true)
                        {
                            PCMS_BiasDirection1ComboBox.SelectedIndex = PCMS_BiasDirection2ComboBox.SelectedIndex;
                        }
                        if (PCMS_PartialSelBox3.IsChecked == true)
                        {
                            PCMS_BiasDirection3ComboBox.SelectedIndex = PCMS_BiasDirection2ComboBox.SelectedIndex;
                        }
                        if (PCMS_PartialSelBox4.IsChecked == true)
                        {
                            PCMS_BiasDirection4ComboBox.SelectedIndex = PCMS_BiasDirection2ComboBox.SelectedIndex;
                        }
                    }
                }
            }
        }
        #endregion
        #region PARTIAL 3 CONTROLS
        /// <summary>
        /// Bias direction for partial 3, at second index 2. It is gated by PCMS_PartialSelBox3 and
        /// mirrors to partials 1, 2 and 4.
        /// </summary>
        private void PCMS_BiasDirection3ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (ParaDataSetFlag == false)
            {
                Sav_PCMS_TVA[(int)Sav_StudioSetPara.SelectedPart, 2].BiasDirection = (byte)PCMS_BiasDirection3ComboBox.SelectedIndex;
                SendPCMSParaMIDIData("PCMS_BiasDirection", Sav_PCMS_TVA[(int)Sav_StudioSetPara.SelectedPart, 2].BiasDirection, Sav_StudioSetPara.SelectedPart, 2);
                if (PartialSelectFlag == true)
                {
                    if (PCMS_PartialSelBox3.IsChecked == true)
                    {
                        if (PCMS_PartialSelBox1.IsChecked == true)
                        {
                            PCMS_BiasDirection1ComboBox.SelectedIndex = PCMS_BiasDirection3ComboBox.SelectedIndex;
                        }
                        if (PCMS_PartialSelBox2.IsChecked == true)
                        {
                            PCMS_BiasDirection2ComboBox.SelectedIndex = PCMS_BiasDirection3ComboBox.SelectedIndex;
                        }
                        if (PCMS_PartialSelBox4.IsChecked == true)
                        {
                            PCMS_BiasDirection4ComboBox.SelectedIndex = PCMS_BiasDirection3ComboBox.SelectedIndex;
                        }
                    }
                }
            }
        }
        #endregion
        #region PARTIAL 4 CONTROLS
        /// <summary>
        /// Bias direction for partial 4, at second index 3. It is gated by PCMS_PartialSelBox4 and
        /// mirrors to partials 1 to 3.
        /// </summary>
        private void PCMS_BiasDirection4ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (ParaDataSetFlag == false)
            {
                Sav_PCMS_TVA[(int)Sav_StudioSetPara.SelectedPart, 3].BiasDirection = (byte)PCMS_BiasDirection4ComboBox.SelectedIndex;
                SendPCMSParaMIDIData("PCMS_BiasDirection", Sav_PCMS_TVA[(int)Sav_StudioSetPara.SelectedPart, 3].BiasDirection, Sav_StudioSetPara.SelectedPart, 3);
                if (PartialSelectFlag == true)
                {
                    if (PCMS_PartialSelBox4.IsChecked == true)
                    {
                        if (PCMS_PartialSelBox1.IsChecked == true)
                        {
                            PCMS_BiasDirection1ComboBox.SelectedIndex = PCMS_BiasDirection4ComboBox.SelectedIndex;
                        }
                        if (PCMS_PartialSelBox2.IsChecked == true)
                        {
                            PCMS_BiasDirection2ComboBox.SelectedIndex = PCMS_BiasDirection4ComboBox.SelectedIndex;
                        }
                        if (PCMS_PartialSelBox3.IsChecked == true)
                        {
                            PCMS_BiasDirection3ComboBox.SelectedIndex = PCMS_BiasDirection4ComboBox.SelectedIndex;
                        }
                    }
                }
            }
        }
        #endregion
        #region PARTIAL 1 CONTROLS
        /// <summary>
        /// Handles partial 1's pan scroll bar. Unlike the combo box handlers, it first refreshes
        /// the partial's text label, then stores, sends and mirrors the value like the others.
        /// </summary>
        private void PCMS_PartialPan1ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // The label is updated before the ParaDataSetFlag check, so it follows the scroll bar
            // even when values are filled in without being sent. The double is truncated toward
            // zero before ConvertPanType gets it, for example 63.9 becomes 63.
            PCMS_PartialPan1TextBlock.Text = ConvertPanType((int)PCMS_PartialPan1ScrollBar.Value);
            // Store, send and mirror run only for changes made while ParaDataSetFlag is false.
            if (ParaDataSetFlag == false)
            {
                // The cast to byte drops the fraction in the same way as the label's int cast. The
                // stored value therefore matches the label's input only while the scroll bar's
                // range stays within 0 to 255.
                Sav_PCMS_TVA[(int)Sav_StudioSetPara.SelectedPart, 0].PartialPan = (byte)PCMS_PartialPan1ScrollBar.Value;
                SendPCMSParaMIDIData("PCMS_PartialPan", Sav_PCMS_TVA[(int)Sav_StudioSetPara.SelectedPart, 0].PartialPan, Sav_StudioSetPara.SelectedPart, 0);
                // Mirroring applies only when PartialSelectFlag is set and partial 1's box is
                // checked. Otherwise this pan change stays local to partial 1.
                if (PartialSelectFlag == true)
                {
                    if (PCMS_PartialSelBox1.IsChecked == true)
                    {
                        if (PCMS_PartialSelBox2.IsChecked == true)
                        {
                            // Setting Value on a sibling raises that scroll bar's ValueChanged
                            // event. Its handler updates its own label, store and send, while an
                            // equal value raises no event and ends the cross-updates.
                            PCMS_PartialPan2ScrollBar.Value = PCMS_PartialPan1ScrollBar.Value;
                        }
                        if (PCMS_PartialSelBox3.IsChecked == true)
                        {
                            PCMS_PartialPan3ScrollBar.Value = PCMS_PartialPan1ScrollBar.Value;
                        }
                        if (PCMS_PartialSelBox4.IsChecked == true)
                        {
                            PCMS_PartialPan4ScrollBar.Value = PCMS_PartialPan1ScrollBar.Value;
                        }
                    }
                }
            }
        }
        #endregion
        #region PARTIAL 2 CONTROLS
        /// <summary>
        /// Pan for partial 2, at second index 1. It refreshes PCMS_PartialPan2TextBlock and mirrors
        /// to partials 1, 3 and 4 when partial 2 is linked.
        /// </summary>
        private void PCMS_PartialPan2ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // The text is recomputed on every ValueChanged, including changes made by another
            // partial's mirroring, so each linked label stays in step.
            PCMS_PartialPan2TextBlock.Text = ConvertPanType((int)PCMS_PartialPan2ScrollBar.Value);
            if (ParaDataSetFlag == false)
            {
                // The value sent is the truncated byte read back from the array, not the raw
                // double from the scroll bar.
                Sav_PCMS_TVA[(int)Sav_StudioSetPara.SelectedPart, 1].PartialPan = (byte)PCMS_PartialPan2ScrollBar.Value;
                SendPCMSParaMIDIData("PCMS_PartialPan", Sav_PCMS_TVA[(int)Sav_StudioSetPara.SelectedPart, 1].PartialPan, Sav_StudioSetPara.SelectedPart, 1);
                if (PartialSelectFlag == true)
                {
                    if (PCMS_PartialSelBox2.IsChecked == true)
                    {
                        if (PCMS_PartialSelBox1.IsChecked == true)
                        {
                            PCMS_PartialPan1ScrollBar.Value = PCMS_PartialPan2ScrollBar.Value;
                        }
                        if (PCMS_PartialSelBox3.IsChecked == true)
                        {
                            PCMS_PartialPan3ScrollBar.Value = PCMS_PartialPan2ScrollBar.Value;
                        }
                        if (PCMS_PartialSelBox4.IsChecked == true)
                        {
                            PCMS_PartialPan4ScrollBar.Value = PCMS_PartialPan2ScrollBar.Value;
                        }
                    }
                }
            }
        }
        #endregion
        #region PARTIAL 3 CONTROLS
        /// <summary>
        /// Pan for partial 3, at second index 2. It refreshes PCMS_PartialPan3TextBlock and mirrors
        /// to partials 1, 2 and 4 when partial 3 is linked.
        /// </summary>
        private void PCMS_PartialPan3ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            PCMS_PartialPan3TextBlock.Text = ConvertPanType((int)PCMS_PartialPan3ScrollBar.Value);
            if (ParaDataSetFlag == false)
            {
                Sav_PCMS_TVA[(int)Sav_StudioSetPara.SelectedPart, 2].PartialPan = (byte)PCMS_PartialPan3ScrollBar.Value;
                SendPCMSParaMIDIData("PCMS_PartialPan", Sav_PCMS_TVA[(int)Sav_StudioSetPara.SelectedPart, 2].PartialPan, Sav_StudioSetPara.SelectedPart, 2);
                if (PartialSelectFlag == true)
                {
                    if (PCMS_PartialSelBox3.IsChecked == true)
                    {
                        if (PCMS_PartialSelBox1.IsChecked == true)
                        {
                            // The full double is copied, so the sibling scroll bar's position
                            // matches exactly. Its handler then truncates the value the same way
                            // when storing.
                            PCMS_PartialPan1ScrollBar.Value = PCMS_PartialPan3ScrollBar.Value;
                        }
                        if (PCMS_PartialSelBox2.IsChecked == true)
                        {
                            PCMS_PartialPan2ScrollBar.Value = PCMS_PartialPan3ScrollBar.Value;
                        }
                        if (PCMS_PartialSelBox4.IsChecked == true)
                        {
                            PCMS_PartialPan4ScrollBar.Value = PCMS_PartialPan3ScrollBar.Value;
                        }
                    }
                }
            }
        }
        #endregion
        #region PARTIAL 4 CONTROLS
        /// <summary>
        /// Pan for partial 4, at second index 3. It refreshes PCMS_PartialPan4TextBlock and mirrors
        /// to partials 1 to 3 when partial 4 is linked.
        /// </summary>
        private void PCMS_PartialPan4ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            PCMS_PartialPan4TextBlock.Text = ConvertPanType((int)PCMS_PartialPan4ScrollBar.Value);
            if (ParaDataSetFlag == false)
            {
                // Dragging the scroll bar can raise many ValueChanged events, and each one stores
                // and sends a new value while ParaDataSetFlag is false.
                Sav_PCMS_TVA[(int)Sav_StudioSetPara.SelectedPart, 3].PartialPan = (byte)PCMS_PartialPan4ScrollBar.Value;
                SendPCMSParaMIDIData("PCMS_PartialPan", Sav_PCMS_TVA[(int)Sav_StudioSetPara.SelectedPart, 3].PartialPan, Sav_StudioSetPara.SelectedPart, 3);
                if (PartialSelectFlag == true)
                {
                    if (PCMS_PartialSelBox4.IsChecked == true)
                    {
                        if (PCMS_PartialSelBox1.IsChecked == true)
                        {
                            PCMS_PartialPan1ScrollBar.Value = PCMS_PartialPan4ScrollBar.Value;
                        }
                        if (PCMS_PartialSelBox2.IsChecked == true)
                        {
                            PCMS_PartialPan2ScrollBar.Value = PCMS_PartialPan4ScrollBar.Value;
                        }
                        if (PCMS_PartialSelBox3.IsChecked == true)
                        {
                            PCMS_PartialPan3ScrollBar.Value = PCMS_PartialPan4ScrollBar.Value;
                        }
                    }
                }
            }
        }
        #endregion
        #region PARTIAL 1 CONTROLS
        /// <summary>
        /// Stores and sends partial 1's pan KF selection at second index 0 under "PCMS_PanKF". When
        /// partial 1 is linked, it is mirrored to the PanKF boxes of partials 2 to 4.
        /// </summary>
        private void PCMS_PanKF1ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (ParaDataSetFlag == false)
            {
                // The combo box index becomes the stored byte directly, so the item order defines
                // the values.
                Sav_PCMS_TVA[(int)Sav_StudioSetPara.SelectedPart, 0].PanKF = (byte)PCMS_PanKF1ComboBox.SelectedIndex;
                SendPCMSParaMIDIData("PCMS_PanKF", Sav_PCMS_TVA[(int)Sav_StudioSetPara.SelectedPart, 0].PanKF, Sav_StudioSetPara.SelectedPart, 0);
                if (PartialSelectFlag == true)
                {
                    if (PCMS_PartialSelBox1.IsChecked == true)
                    {
                        if (PCMS_PartialSelBox2.IsChecked == true)
                        {
                            // The sibling's SelectionChanged handler, if attached, performs
                            // partial 2's store and send.
                            PCMS_PanKF2ComboBox.SelectedIndex = PCMS_PanKF1ComboBox.SelectedIndex;
                        }
                        if (PCMS_PartialSelBox3.IsChecked == true)
                        {
                            PCMS_PanKF3ComboBox.SelectedIndex = PCMS_PanKF1ComboBox.SelectedIndex;
                        }
                        if (PCMS_PartialSelBox4.IsChecked == true)
                        {
                            PCMS_PanKF4ComboBox.SelectedIndex = PCMS_PanKF1ComboBox.SelectedIndex;
                        }
                    }
                }
            }
        }
        #endregion
        #region PARTIAL 2 CONTROLS
        /// <summary>
        /// Pan KF for partial 2, at second index 1. It is gated by PCMS_PartialSelBox2 and mirrors
        /// to partials 1, 3 and 4.
        /// </summary>
        private void PCMS_PanKF2ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (ParaDataSetFlag == false)
            {
                Sav_PCMS_TVA[(int)Sav_StudioSetPara.SelectedPart, 1].PanKF = (byte)PCMS_PanKF2ComboBox.SelectedIndex;
                SendPCMSParaMIDIData("PCMS_PanKF", Sav_PCMS_TVA[(int)Sav_StudioSetPara.SelectedPart, 1].PanKF, Sav_StudioSetPara.SelectedPart, 1);
                // With only box 2 checked, nothing is mirrored; the edit is stored and sent for
                // partial 2 alone.
                if (PartialSelectFlag == true)
                {
                    if (PCMS_PartialSelBox2.IsChecked == true)
                    {
                        if (PCMS_PartialSelBox1.IsChecked == true)
                        {
                            PCMS_PanKF1ComboBox.SelectedIndex = PCMS_PanKF2ComboBox.SelectedIndex;
                        }
                        if (PCMS_PartialSelBox3.IsChecked == true)
                        {
                            PCMS_PanKF3ComboBox.SelectedIndex = PCMS_PanKF2ComboBox.SelectedIndex;
                        }
                        if (PCMS_PartialSelBox4.IsChecked == true)
                        {
                            PCMS_PanKF4ComboBox.SelectedIndex = PCMS_PanKF2ComboBox.SelectedIndex;
                        }
                    }
                }
            }
        }
        #endregion
        #region PARTIAL 3 CONTROLS
        /// <summary>
        /// Pan KF for partial 3, at second index 2. It is gated by PCMS_PartialSelBox3 and copies
        /// its index onto the checked boxes among partials 1, 2 and 4.
        /// </summary>
        private void PCMS_PanKF3ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (ParaDataSetFlag == false)
            {
                // Example: picking index 1 with boxes 3 and 4 checked stores 1 in [part, 2] and
                // sends it. It then sets PCMS_PanKF4ComboBox to 1, whose SelectionChanged event
                // handles partial 4.
                Sav_PCMS_TVA[(int)Sav_StudioSetPara.SelectedPart, 2].PanKF = (byte)PCMS_PanKF3ComboBox.SelectedIndex;
                SendPCMSParaMIDIData("PCMS_PanKF", Sav_PCMS_TVA[(int)Sav_StudioSetPara.SelectedPart, 2].PanKF, Sav_StudioSetPara.SelectedPart, 2);
                if (PartialSelectFlag == true)
                {
                    if (PCMS_PartialSelBox3.IsChecked == true)
                    {
                        if (PCMS_PartialSelBox1.IsChecked == true)
                        {
                            PCMS_PanKF1ComboBox.SelectedIndex = PCMS_PanKF3ComboBox.SelectedIndex;
                        }
                        if (PCMS_PartialSelBox2.IsChecked == true)
                        {
                            PCMS_PanKF2ComboBox.SelectedIndex = PCMS_PanKF3ComboBox.SelectedIndex;
                        }
                        if (PCMS_PartialSelBox4.IsChecked == true)
                        {
                            // This is the last copy, so when partial 4's handler returns, every
                            // checked partial holds the same index.
                            PCMS_PanKF4ComboBox.SelectedIndex = PCMS_PanKF3ComboBox.SelectedIndex;
                        }
                    }
                }
            }
        }
        #endregion
        #endregion
    }
}
