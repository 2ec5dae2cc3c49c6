/*
 * Event handlers for the PCMD wave-select panel of the main window. Mouse-wheel handlers move a
 * scrollbar one step per wheel notch. Wave-group combo handlers rebuild the matching left and
 * right wave-number lists from WaveTable, restore the saved wave numbers, store the group in
 * Sav_PCMD_Wave_WMT and pass the new state to SendPCMDWaveSelectMIDIData. BankComboBoxInitFlag
 * mutes the group handlers, and SetFlag mutes the wave-number handler while its list is rebuilt.
 * All state is indexed by the selected part, that part's current partial, and a slot from 0 to 3.
 * When PartialSelectFlag is set, a change spreads to the other checked partial slots.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.TextFormatting;
using System.IO.Ports;


namespace Integra_7Editor
{
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Focus() gives keyboard focus to the velocity-control combo box as soon as the pointer
        /// enters it, so wheel and key input go to it and not to whatever control held focus
        /// before.
        /// </summary>
        private void PCMD_WMTVeloCtrlComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            // Move mouse focus to ComboBox to avoid mis-operation on PANEL display.
            PCMD_WMTVeloCtrlComboBox.Focus();
        }

        /// <summary>
        /// Scroll rule shared by every wheel handler below: a standard notch has e.Delta of plus or
        /// minus 120. Integer division turns that into one step, and the sign is flipped, so
        /// rolling forward lowers Value. Deltas below 120 in size, such as 60 from fine-grained
        /// wheels, divide to 0 and change nothing. ScrollBar is a RangeBase, so the new Value is
        /// coerced into Minimum..Maximum.
        /// </summary>
        private void PCMD_FXMDepth1ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            // Example: two notches toward the user give e.Delta = -240, so -240 / 120 = -2, and
            // subtracting that raises Value by 2.
            PCMD_FXMDepth1ScrollBar.Value -= e.Delta / 120;
        }

        /// <summary>
        /// Changing Value here raises the scrollbar's ValueChanged event just as a drag would, so
        /// whatever that event does also runs for wheel input.
        /// </summary>
        private void PCMD_FXMDepth2ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
           PCMD_FXMDepth2ScrollBar.Value -= e.Delta / 120;
        }

        private void PCMD_FXMDepth3ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMD_FXMDepth3ScrollBar.Value -= e.Delta / 120;
        }

        private void PCMD_FXMDepth4ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMD_FXMDepth4ScrollBar.Value -= e.Delta / 120;
        }

        /// <summary>
        /// Coarse-tune scrollbars for partial slots 1 to 4 use the same notch rule. Value is
        /// coerced into the scrollbar's range, so rolling past an end leaves it at that end.
        /// </summary>
        private void PCMD_WaveCoarseTune1ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
           PCMD_WaveCoarseTune1ScrollBar.Value -= e.Delta / 120;
        }

        private void PCMD_WaveCoarseTune2ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMD_WaveCoarseTune2ScrollBar.Value -= e.Delta / 120;
        }

        private void PCMD_WaveCoarseTune3ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMD_WaveCoarseTune3ScrollBar.Value -= e.Delta / 120;
        }

        private void PCMD_WaveCoarseTune4ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
           PCMD_WaveCoarseTune4ScrollBar.Value -= e.Delta / 120;
        }

        /// <summary>
        /// Fine-tune scrollbars for slots 1 to 4. With e.Delta / 120, several notches in one event
        /// move the value several steps at once.
        /// </summary>
        private void PCMD_WaveFineTune1ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
           PCMD_WaveFineTune1ScrollBar.Value -= e.Delta / 120;
        }

        private void PCMD_WaveFineTune2ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
           PCMD_WaveFineTune2ScrollBar.Value -= e.Delta / 120;
        }

        private void PCMD_WaveFineTune3ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
           PCMD_WaveFineTune3ScrollBar.Value -= e.Delta / 120;
        }

        private void PCMD_WaveFineTune4ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMD_WaveFineTune4ScrollBar.Value -= e.Delta / 120;
        }

        /// <summary>
        /// Level scrollbars for slots 1 to 4, with the same flipped-sign, one-step-per-notch wheel
        /// handling.
        /// </summary>
        private void PCMD_WaveLvl1ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMD_WaveLvl1ScrollBar.Value -= e.Delta / 120;
        }

        private void PCMD_WaveLvl2ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
           PCMD_WaveLvl2ScrollBar.Value -= e.Delta / 120;
        }

        private void PCMD_WaveLvl3ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMD_WaveLvl3ScrollBar.Value -= e.Delta / 120;
        }

        private void PCMD_WaveLvl4ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMD_WaveLvl4ScrollBar.Value -= e.Delta / 120;
        }

        /// <summary>
        /// Pan scrollbars for slots 1 to 4. Each handler touches only its own named scrollbar, so
        /// the slots stay independent.
        /// </summary>
        private void PCMD_WavePan1ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMD_WavePan1ScrollBar.Value -= e.Delta / 120;
        }

        private void PCMD_WavePan2ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMD_WavePan2ScrollBar.Value -= e.Delta / 120;
        }

        private void PCMD_WavePan3ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMD_WavePan3ScrollBar.Value -= e.Delta / 120;
        }

        private void PCMD_WavePan4ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMD_WavePan4ScrollBar.Value -= e.Delta / 120;
        }

        /// <summary>
        /// Upper velocity-fade scrollbars for slots 1 to 4. The handlers never set e.Handled, so
        /// the wheel event keeps routing after Value changes.
        /// </summary>
        private void PCMD_VeloFadeUpper1ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
           PCMD_VeloFadeUpper1ScrollBar.Value -= e.Delta / 120;
        }

        private void PCMD_VeloFadeUpper2ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
           PCMD_VeloFadeUpper2ScrollBar.Value -= e.Delta / 120;
        }

        private void PCMD_VeloFadeUpper3ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMD_VeloFadeUpper3ScrollBar.Value -= e.Delta / 120;
        }

        private void PCMD_VeloFadeUpper4ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMD_VeloFadeUpper4ScrollBar.Value -= e.Delta / 120;
        }

        /// <summary>
        /// Upper velocity-range scrollbars for slots 1 to 4, wheel handling as above.
        /// </summary>
        private void PCMD_VeloRangeUpper1ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
           PCMD_VeloRangeUpper1ScrollBar.Value -= e.Delta / 120;
        }

        private void PCMD_VeloRangeUpper2ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
           PCMD_VeloRangeUpper2ScrollBar.Value -= e.Delta / 120;
        }

        private void PCMD_VeloRangeUpper3ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
           PCMD_VeloRangeUpper3ScrollBar.Value -= e.Delta / 120;
        }

        private void PCMD_VeloRangeUpper4ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
           PCMD_VeloRangeUpper4ScrollBar.Value -= e.Delta / 120;
        }

        /// <summary>
        /// Lower velocity-range scrollbars for slots 1 to 4. No check here keeps lower below upper.
        /// Any such rule would have to live in the scrollbars' own ranges or change handlers.
        /// </summary>
        private void PCMD_VeloRangeLower1ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
           PCMD_VeloRangeLower1ScrollBar.Value -= e.Delta / 120;
        }

        private void PCMD_VeloRangeLower2ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
           PCMD_VeloRangeLower2ScrollBar.Value -= e.Delta / 120;
        }

        private void PCMD_VeloRangeLower3ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
           PCMD_VeloRangeLower3ScrollBar.Value -= e.Delta / 120;
        }

        private void PCMD_VeloRangeLower4ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
           PCMD_VeloRangeLower4ScrollBar.Value -= e.Delta / 120;
        }

        /// <summary>
        /// Lower velocity-fade scrollbars for slots 1 to 4, the last group of wheel handlers.
        /// </summary>
        private void PCMD_VeloFadeLower1ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMD_VeloFadeLower1ScrollBar.Value -= e.Delta / 120;
        }

        private void PCMD_VeloFadeLower2ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
           PCMD_VeloFadeLower2ScrollBar.Value -= e.Delta / 120;
        }

        private void PCMD_VeloFadeLower3ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMD_VeloFadeLower3ScrollBar.Value -= e.Delta / 120;
        }

        private void PCMD_VeloFadeLower4ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMD_VeloFadeLower4ScrollBar.Value -= e.Delta / 120;
        }

        /// <summary>
        /// Slot 0 wave group changed. It rebuilds both wave-number lists for the chosen group and
        /// re-selects the saved wave numbers, clamping any that are out of range to 0. It then
        /// saves the group, sends the state, and copies the choice to the other checked partial
        /// slots.
        /// </summary>
        private void PCMD_WaveGroup1ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // While BankComboBoxInitFlag is set, the handler does nothing, so filling or resetting
            // the group combo does not save or send anything.
            if (!BankComboBoxInitFlag)
            {
                // SetFlag must be set before Clear and Add. Both raise SelectionChanged on the
                // wave-number combos, and the wave-number handler skips its save and send while
                // SetFlag is true.
                SetFlag = true;
                int index = 0;
                // Clear drops the selection to -1. That is why a SelectedIndex is always assigned
                // again further down.
                PCMD_WaveNumL1ComboBox.Items.Clear();
                PCMD_WaveNumR1ComboBox.Items.Clear();
                // The first five characters of the selected item pick the WaveTable row. "INT: "
                // gives 0, and "SRX01" through "SRX12" give 1 through 12. For example, an item
                // starting "SRX07" gives index 7. A prefix that matches no case leaves index at 0.
                // Every item's text must be at least five characters long, or Substring throws.
                switch (PCMD_WaveGroup1ComboBox.SelectedValue.ToString().Substring(0, 5))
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
                // Both lists get the same entries in the same order, so a given index means the
                // same wave in the left and right combos.
                for (int i = 0; i < WaveTable[index].Count(); i++)
                {
                    PCMD_WaveNumL1ComboBox.Items.Add(WaveTable[index][i]);
                    PCMD_WaveNumR1ComboBox.Items.Add(WaveTable[index][i]);
                }
                // SetFlag is cleared before the SelectedIndex assignments below. Those assignments
                // move the selection off -1 and so raise the wave-number handlers. For the left
                // combo that handler writes WaveNumL back and makes its own "PCMD_WaveNumL" send.
                SetFlag = false;
                // A saved left wave number beyond the new list falls back to the first entry. For
                // example, a saved 300 against a 250-entry table gives index 0, while 42 is kept.
                if (Sav_PCMD_Wave_WMT[(int)Sav_StudioSetPara.SelectedPart, (int)Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial, 0].WaveNumL > PCMD_WaveNumL1ComboBox.Items.Count - 1)
                {
                    PCMD_WaveNumL1ComboBox.SelectedIndex = 0;
                }
                else
                {
                    PCMD_WaveNumL1ComboBox.SelectedIndex = Sav_PCMD_Wave_WMT[(int)Sav_StudioSetPara.SelectedPart, (int)Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial, 0].WaveNumL;
                }
                // The right wave number gets the same check against its own list. It can fall back
                // to 0 on its own, even when the left one is kept.
                if (Sav_PCMD_Wave_WMT[(int)Sav_StudioSetPara.SelectedPart, (int)Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial, 0].WaveNumR > PCMD_WaveNumR1ComboBox.Items.Count - 1)
                {
                    PCMD_WaveNumR1ComboBox.SelectedIndex = 0;
                }
                else
                {
                    PCMD_WaveNumR1ComboBox.SelectedIndex = Sav_PCMD_Wave_WMT[(int)Sav_StudioSetPara.SelectedPart, (int)Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial, 0].WaveNumR;
                }
                // This stores the group combo's position, whereas the send below uses the row
                // index from the switch. The two agree only while the combo's items are in the
                // same order as the WaveTable rows.
                Sav_PCMD_Wave_WMT[(int)Sav_StudioSetPara.SelectedPart, (int)Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial, 0].WaveGroup = (byte)PCMD_WaveGroup1ComboBox.SelectedIndex;
                // The send happens after both wave numbers are restored, so it carries the final
                // left and right indices for the new group together with slot 0, the part and its
                // current partial.
                SendPCMDWaveSelectMIDIData("PCMD_WaveGroup", 0, Sav_StudioSetPara.SelectedPart, index, PCMD_WaveNumL1ComboBox.SelectedIndex, PCMD_WaveNumR1ComboBox.SelectedIndex, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial);
                // Copying happens only when PartialSelectFlag is on and this slot's own box is
                // checked. Each assignment that changes another group combo raises that combo's
                // handler, which rebuilds, saves and sends for its slot. Those handlers copy back,
                // but writing an unchanged index raises no event, so the chain stops. For example,
                // slot 0 set to 3 sets slot 1 to 3. Slot 1's handler sets slots 2 and 3. When
                // control returns here, those combos are already 3, so nothing fires.
                if (PartialSelectFlag)
                {
                    if (PCMD_PartialSelBox1.IsChecked == true)
                    {
                        if (PCMD_PartialSelBox2.IsChecked == true)
                        {
                            PCMD_WaveGroup2ComboBox.SelectedIndex = PCMD_WaveGroup1ComboBox.SelectedIndex;
                        }
                        if (PCMD_PartialSelBox3.IsChecked == true)
                        {
                            PCMD_WaveGroup3ComboBox.SelectedIndex = PCMD_WaveGroup1ComboBox.SelectedIndex;
                        }
                        if (PCMD_PartialSelBox4.IsChecked == true)
                        {
                            PCMD_WaveGroup4ComboBox.SelectedIndex = PCMD_WaveGroup1ComboBox.SelectedIndex;
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Slot 1 version of the group handler. It writes array slot 1, sends slot 1, and rebuilds
        /// the lists whose names end in 2.
        /// </summary>
        private void PCMD_WaveGroup2ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (!BankComboBoxInitFlag)
            {
                SetFlag = true;
                int index = 0;
                PCMD_WaveNumL2ComboBox.Items.Clear();
                PCMD_WaveNumR2ComboBox.Items.Clear();
                // The prefix parsing matches slot 0's exactly. Any new SRX group must be added to
                // all four group switches and the wave-number switch to keep the slots in step.
                switch (PCMD_WaveGroup2ComboBox.SelectedValue.ToString().Substring(0, 5))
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
                for (int i = 0; i < WaveTable[index].Count(); i++)
                {
                    PCMD_WaveNumL2ComboBox.Items.Add(WaveTable[index][i]);
                    PCMD_WaveNumR2ComboBox.Items.Add(WaveTable[index][i]);
                }
                SetFlag = false;
                // Saved numbers are checked against this slot's freshly filled lists, so a
                // different group with a shorter table can send a wave number back to 0.
                if (Sav_PCMD_Wave_WMT[(int)Sav_StudioSetPara.SelectedPart, (int)Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial, 1].WaveNumL > PCMD_WaveNumL2ComboBox.Items.Count - 1)
                {
                    PCMD_WaveNumL2ComboBox.SelectedIndex = 0;
                }
                else
                {
                    PCMD_WaveNumL2ComboBox.SelectedIndex = Sav_PCMD_Wave_WMT[(int)Sav_StudioSetPara.SelectedPart, (int)Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial, 1].WaveNumL;
                }
                if (Sav_PCMD_Wave_WMT[(int)Sav_StudioSetPara.SelectedPart, (int)Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial, 1].WaveNumR > PCMD_WaveNumR2ComboBox.Items.Count - 1)
                {
                    PCMD_WaveNumR2ComboBox.SelectedIndex = 0;
                }
                else
                {
                    PCMD_WaveNumR2ComboBox.SelectedIndex = Sav_PCMD_Wave_WMT[(int)Sav_StudioSetPara.SelectedPart, (int)Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial, 1].WaveNumR;
                }
                Sav_PCMD_Wave_WMT[(int)Sav_StudioSetPara.SelectedPart, (int)Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial, 1].WaveGroup = (byte)PCMD_WaveGroup2ComboBox.SelectedIndex;
                SendPCMDWaveSelectMIDIData("PCMD_WaveGroup", 1, Sav_StudioSetPara.SelectedPart, index, PCMD_WaveNumL2ComboBox.SelectedIndex, PCMD_WaveNumR2ComboBox.SelectedIndex, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial);
                // Copying starts from box 2. A target whose combo already has the same index
                // raises no event, so its wave lists are not rebuilt.
                if (PartialSelectFlag)
                {
                    if (PCMD_PartialSelBox2.IsChecked == true)
                    {
                        if (PCMD_PartialSelBox1.IsChecked == true)
                        {
                            PCMD_WaveGroup1ComboBox.SelectedIndex = PCMD_WaveGroup2ComboBox.SelectedIndex;
                        }
                        if (PCMD_PartialSelBox3.IsChecked == true)
                        {
                            PCMD_WaveGroup3ComboBox.SelectedIndex = PCMD_WaveGroup2ComboBox.SelectedIndex;
                        }
                        if (PCMD_PartialSelBox4.IsChecked == true)
                        {
                            PCMD_WaveGroup4ComboBox.SelectedIndex = PCMD_WaveGroup2ComboBox.SelectedIndex;
                        }
                    }

                }
            }

        }

        /// <summary>
        /// Slot 2 version of the group handler, working on array slot 2 and the lists whose names
        /// end in 3.
        /// </summary>
        private void PCMD_WaveGroup3ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (!BankComboBoxInitFlag)
            {
                SetFlag = true;
                int index = 0;
                PCMD_WaveNumL3ComboBox.Items.Clear();
                PCMD_WaveNumR3ComboBox.Items.Clear();
                switch (PCMD_WaveGroup3ComboBox.SelectedValue.ToString().Substring(0, 5))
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
                for (int i = 0; i < WaveTable[index].Count(); i++)
                {
                    PCMD_WaveNumL3ComboBox.Items.Add(WaveTable[index][i]);
                    PCMD_WaveNumR3ComboBox.Items.Add(WaveTable[index][i]);
                }
                // Clearing SetFlag here makes the next two SelectedIndex assignments raise the
                // wave-number handlers for this slot.
                SetFlag = false;
                if (Sav_PCMD_Wave_WMT[(int)Sav_StudioSetPara.SelectedPart, (int)Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial, 2].WaveNumL > PCMD_WaveNumL3ComboBox.Items.Count - 1)
                {
                    PCMD_WaveNumL3ComboBox.SelectedIndex = 0;
                }
                else
                {
                    PCMD_WaveNumL3ComboBox.SelectedIndex = Sav_PCMD_Wave_WMT[(int)Sav_StudioSetPara.SelectedPart, (int)Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial, 2].WaveNumL;
                }
                if (Sav_PCMD_Wave_WMT[(int)Sav_StudioSetPara.SelectedPart, (int)Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial, 2].WaveNumR > PCMD_WaveNumR3ComboBox.Items.Count - 1)
                {
                    PCMD_WaveNumR3ComboBox.SelectedIndex = 0;
                }
                else
                {
                    PCMD_WaveNumR3ComboBox.SelectedIndex = Sav_PCMD_Wave_WMT[(int)Sav_StudioSetPara.SelectedPart, (int)Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial, 2].WaveNumR;
                }
                Sav_PCMD_Wave_WMT[(int)Sav_StudioSetPara.SelectedPart, (int)Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial, 2].WaveGroup = (byte)PCMD_WaveGroup3ComboBox.SelectedIndex;
                SendPCMDWaveSelectMIDIData("PCMD_WaveGroup", 2, Sav_StudioSetPara.SelectedPart, index, PCMD_WaveNumL3ComboBox.SelectedIndex, PCMD_WaveNumR3ComboBox.SelectedIndex, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial);
                // With boxes 1, 2 and 4 checked alongside box 3, slots 0, 1 and 3 take slot 2's
                // group index in that order.
                if (PartialSelectFlag)
                {
                    if (PCMD_PartialSelBox3.IsChecked == true)
                    {
                        if (PCMD_PartialSelBox1.IsChecked == true)
                        {
                            PCMD_WaveGroup1ComboBox.SelectedIndex = PCMD_WaveGroup3ComboBox.SelectedIndex;
                        }
                        if (PCMD_PartialSelBox2.IsChecked == true)
                        {
                            PCMD_WaveGroup2ComboBox.SelectedIndex = PCMD_WaveGroup3ComboBox.SelectedIndex;
                        }
                        if (PCMD_PartialSelBox4.IsChecked == true)
                        {
                            PCMD_WaveGroup4ComboBox.SelectedIndex = PCMD_WaveGroup3ComboBox.SelectedIndex;
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Slot 3 version of the group handler, working on array slot 3 and the lists whose names
        /// end in 4.
        /// </summary>
        private void PCMD_WaveGroup4ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (!BankComboBoxInitFlag)
            {
                SetFlag = true;
                int index = 0;
                PCMD_WaveNumL4ComboBox.Items.Clear();
                PCMD_WaveNumR4ComboBox.Items.Clear();
                switch (PCMD_WaveGroup4ComboBox.SelectedValue.ToString().Substring(0, 5))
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
                for (int i = 0; i < WaveTable[index].Count(); i++)
                {
                    PCMD_WaveNumL4ComboBox.Items.Add(WaveTable[index][i]);
                    PCMD_WaveNumR4ComboBox.Items.Add(WaveTable[index][i]);
                }
                SetFlag = false;
                if (Sav_PCMD_Wave_WMT[(int)Sav_StudioSetPara.SelectedPart, (int)Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial, 3].WaveNumL > PCMD_WaveNumL4ComboBox.Items.Count - 1)
                {
                    PCMD_WaveNumL4ComboBox.SelectedIndex = 0;
                }
                else
                {
                    PCMD_WaveNumL4ComboBox.SelectedIndex = Sav_PCMD_Wave_WMT[(int)Sav_StudioSetPara.SelectedPart, (int)Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial, 3].WaveNumL;
                }
                if (Sav_PCMD_Wave_WMT[(int)Sav_StudioSetPara.SelectedPart, (int)Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial, 3].WaveNumR > PCMD_WaveNumR4ComboBox.Items.Count - 1)
                {
                    PCMD_WaveNumR4ComboBox.SelectedIndex = 0;
                }
                else
                {
                    PCMD_WaveNumR4ComboBox.SelectedIndex = Sav_PCMD_Wave_WMT[(int)Sav_StudioSetPara.SelectedPart, (int)Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial, 3].WaveNumR;
                }
                // The group is saved only after both wave-number selections are restored. So any
                // handler raised by those selections still sees the old WaveGroup in the saved
                // array.
                Sav_PCMD_Wave_WMT[(int)Sav_StudioSetPara.SelectedPart, (int)Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial, 3].WaveGroup = (byte)PCMD_WaveGroup4ComboBox.SelectedIndex;
                SendPCMDWaveSelectMIDIData("PCMD_WaveGroup", 3, Sav_StudioSetPara.SelectedPart, index, PCMD_WaveNumL4ComboBox.SelectedIndex, PCMD_WaveNumR4ComboBox.SelectedIndex, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial);
                // Copies go to slots 0, 1 and 2 in that order. Each copy that changes a value runs
                // that slot's full handler, including its send.
                if (PartialSelectFlag)
                {
                    if (PCMD_PartialSelBox4.IsChecked == true)
                    {
                        if (PCMD_PartialSelBox1.IsChecked == true)
                        {
                            PCMD_WaveGroup1ComboBox.SelectedIndex = PCMD_WaveGroup4ComboBox.SelectedIndex;
                        }
                        if (PCMD_PartialSelBox2.IsChecked == true)
                        {
                            PCMD_WaveGroup2ComboBox.SelectedIndex = PCMD_WaveGroup4ComboBox.SelectedIndex;
                        }
                        if (PCMD_PartialSelBox3.IsChecked == true)
                        {
                            PCMD_WaveGroup3ComboBox.SelectedIndex = PCMD_WaveGroup4ComboBox.SelectedIndex;
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Slot 0 left wave number changed. It recomputes the group's table row, saves WaveNumL,
        /// sends the state, and copies the index to the other checked slots. It runs both when the
        /// user picks a wave and when a group handler restores the selection after clearing
        /// SetFlag.
        /// </summary>
        private void PCMD_WaveNumL1ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // True while a group handler is clearing or filling this combo. The temporary
            // selections made then must not be saved or sent.
            if (!SetFlag)
            {
                int index = 0;
                // The row is worked out again from the group combo's text, not read from the saved
                // WaveGroup, so it follows what the combo currently shows.
                switch (PCMD_WaveGroup1ComboBox.SelectedValue.ToString().Substring(0, 5))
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
                // The combo position is saved as a short. It is the same index the group handlers
                // compare against the list length when they restore it.
                Sav_PCMD_Wave_WMT[(int)Sav_StudioSetPara.SelectedPart, (int)Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial, 0].WaveNumL = (short)PCMD_WaveNumL1ComboBox.SelectedIndex;
                // The send carries both the new left index and the right combo's current index, so
                // the receiver always gets the full left/right pair.
                SendPCMDWaveSelectMIDIData("PCMD_WaveNumL", 0, Sav_StudioSetPara.SelectedPart, index, PCMD_WaveNumL1ComboBox.SelectedIndex, PCMD_WaveNumR1ComboBox.SelectedIndex, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial);
                // The left wave number is copied to other slots by index, not by wave. A checked
                // slot with a different group ends up on whatever entry sits at that index in its
                // own table.
                if (PartialSelectFlag)
                {
                    if (PCMD_PartialSelBox1.IsChecked == true)
                    {
                        if (PCMD_PartialSelBox2.IsChecked == true)
                        {
                            PCMD_WaveNumL2ComboBox.SelectedIndex = PCMD_WaveNumL1ComboBox.SelectedIndex;
                        }
                        if (PCMD_PartialSelBox3.IsChecked == true)
                        {
                            PCMD_WaveNumL3ComboBox.SelectedIndex = PCMD_WaveNumL1ComboBox.SelectedIndex;
                        }
                        if (PCMD_PartialSelBox4.IsChecked == true)
                        {
                            PCMD_WaveNumL4ComboBox.SelectedIndex = PCMD_WaveNumL1ComboBox.SelectedIndex;
                        }
                    }
                }
            }
        }
    }
}
