/*
 * Stores and transmits edits to the per-slot wave settings of the PCMD editor: left and right wave
 * numbers, wave gain and tempo sync. Each handler writes the control's value into
 * Sav_PCMD_Wave_WMT, indexed by the selected part, that part's CurrentPartial and a slot from 0 to
 * 3 equal to the control's number minus one. It then sends the value through
 * SendPCMDWaveSelectMIDIData or SendPCMDParaMIDIData. When PartialSelectFlag is set and the
 * control's own PCMD_PartialSelBox is checked, the value is copied onto the same kind of control
 * for every other checked box. Those assignments raise the target controls' own events, so each
 * linked slot is stored and sent by its own handler, not by the handler that started the copy.
 */
using System.IO.Ports;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using System.Collections.Concurrent;

namespace Integra_7Editor
{
    /// <summary>
    /// MainWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Handles a left wave number change in box 2, which owns slot 1. Every wave number handler
        /// below follows the same steps: guard, bank lookup, store, send, then copy to the linked
        /// boxes. Only the slot, the wave group box and the target controls differ.
        /// </summary>
        private void PCMD_WaveNumL2ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // While SetFlag is true, the new index only shows in the box. It is not stored, not
            // sent and not copied to other boxes.
            if (SetFlag == false)
            {
                // Stays 0, the same code that "INT: " gives, when the group prefix matches none of
                // the cases.
                int intSrx = 0;

                // Turns the first five characters of the box 2 wave group into a bank code. "INT:
                // " gives 0, and "SRX01" to "SRX12" give 1 to 12, so a value starting with "SRX07"
                // yields 7. SelectedValue must be non-null and its text at least five characters
                // long, or this line throws before anything is stored or sent.
                switch (PCMD_WaveGroup2ComboBox.SelectedValue.ToString().Substring(0, 5))
                {
                    case "INT: ":
                        intSrx = 0;
                        break;
                    case "SRX01":
                        intSrx = 1;
                        break;
                    case "SRX02":
                        intSrx = 2;
                        break;
                    case "SRX03":
                        intSrx = 3;
                        break;
                    case "SRX04":
                        intSrx = 4;
                        break;
                    case "SRX05":
                        intSrx = 5;
                        break;
                    case "SRX06":
                        intSrx = 6;
                        break;
                    case "SRX07":
                        intSrx = 7;
                        break;
                    case "SRX08":
                        intSrx = 8;
                        break;
                    case "SRX09":
                        intSrx = 9;
                        break;
                    case "SRX10":
                        intSrx = 10;
                        break;
                    case "SRX11":
                        intSrx = 11;
                        break;
                    case "SRX12":
                        intSrx = 12;
                        break;
                }

                // Saves the index as a short in slot 1 of the current partial of the selected
                // part. With no selection, SelectedIndex is -1 and is stored as -1.
                Sav_PCMD_Wave_WMT[Sav_StudioSetPara.SelectedPart, Sav_PCMD_Common[Sav_StudioSetPara.SelectedPart].CurrentPartial, 1].WaveNumL = (short)PCMD_WaveNumL2ComboBox.SelectedIndex;
                // Sends the bank code with both the left and the right index of box 2. The message
                // carries the whole pair even though only the left one changed, so both boxes must
                // already hold valid indexes.
                SendPCMDWaveSelectMIDIData("PCMD_WaveNumL", 1, Sav_StudioSetPara.SelectedPart, intSrx, PCMD_WaveNumL2ComboBox.SelectedIndex, PCMD_WaveNumR2ComboBox.SelectedIndex, Sav_PCMD_Common[Sav_StudioSetPara.SelectedPart].CurrentPartial);

                // Copying happens only when linking is on and box 2 is itself one of the checked
                // boxes. Boxes whose check box is cleared keep their own values.
                if (PartialSelectFlag)
                {
                    if (PCMD_PartialSelBox2.IsChecked == true)
                    {
                        if (PCMD_PartialSelBox1.IsChecked == true)
                        {
                            // Setting SelectedIndex raises that box's SelectionChanged only when
                            // the index actually differs. Its handler then stores and sends its
                            // own slot. The chain ends once every linked box already holds the
                            // value, because later assignments change nothing and raise no event.
                            PCMD_WaveNumL1ComboBox.SelectedIndex = PCMD_WaveNumL2ComboBox.SelectedIndex;
                        }
                        if (PCMD_PartialSelBox3.IsChecked == true)
                        {
                            PCMD_WaveNumL3ComboBox.SelectedIndex = PCMD_WaveNumL2ComboBox.SelectedIndex;
                        }
                        if (PCMD_PartialSelBox4.IsChecked == true)
                        {
                            PCMD_WaveNumL4ComboBox.SelectedIndex = PCMD_WaveNumL2ComboBox.SelectedIndex;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Handles a left wave number change in box 3, which owns slot 2. When linked, it copies
        /// the index to boxes 1, 2 and 4.
        /// </summary>
        private void PCMD_WaveNumL3ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (SetFlag == false)
            {
                int intSrx = 0;

                // The bank code comes from the box 3 wave group. Each box reads its own group, so
                // linked boxes given the same wave number can still send different bank codes.
                switch (PCMD_WaveGroup3ComboBox.SelectedValue.ToString().Substring(0, 5))
                {
                    case "INT: ":
                        intSrx = 0;
                        break;
                    case "SRX01":
                        intSrx = 1;
                        break;
                    case "SRX02":
                        intSrx = 2;
                        break;
                    case "SRX03":
                        intSrx = 3;
                        break;
                    case "SRX04":
                        intSrx = 4;
                        break;
                    case "SRX05":
                        intSrx = 5;
                        break;
                    case "SRX06":
                        intSrx = 6;
                        break;
                    case "SRX07":
                        intSrx = 7;
                        break;
                    case "SRX08":
                        intSrx = 8;
                        break;
                    case "SRX09":
                        intSrx = 9;
                        break;
                    case "SRX10":
                        intSrx = 10;
                        break;
                    case "SRX11":
                        intSrx = 11;
                        break;
                    case "SRX12":
                        intSrx = 12;
                        break;
                }

                // Writes only WaveNumL of slot 2. The right wave number of that slot is left as it
                // was stored.
                Sav_PCMD_Wave_WMT[Sav_StudioSetPara.SelectedPart, Sav_PCMD_Common[Sav_StudioSetPara.SelectedPart].CurrentPartial, 2].WaveNumL = (short)PCMD_WaveNumL3ComboBox.SelectedIndex;
                // The slot argument 2 must agree with the slot index used in the store above, or
                // the device and the saved data would describe different slots.
                SendPCMDWaveSelectMIDIData("PCMD_WaveNumL", 2, Sav_StudioSetPara.SelectedPart, intSrx, PCMD_WaveNumL3ComboBox.SelectedIndex, PCMD_WaveNumR3ComboBox.SelectedIndex, Sav_PCMD_Common[Sav_StudioSetPara.SelectedPart].CurrentPartial);

                // Example: box 3 changes to 12 while boxes 2, 3 and 4 are checked. Box 2 is set to
                // 12, and its handler stores slot 1, sends, and sets box 4 to 12. The box 4
                // handler then stores slot 3 and sends. Back here, box 4 already holds 12, so
                // assigning it raises nothing more.
                if (PartialSelectFlag)
                {
                    if (PCMD_PartialSelBox3.IsChecked == true)
                    {
                        if (PCMD_PartialSelBox1.IsChecked == true)
                        {
                            PCMD_WaveNumL1ComboBox.SelectedIndex = PCMD_WaveNumL3ComboBox.SelectedIndex;
                        }
                        if (PCMD_PartialSelBox2.IsChecked == true)
                        {
                            PCMD_WaveNumL2ComboBox.SelectedIndex = PCMD_WaveNumL3ComboBox.SelectedIndex;
                        }
                        if (PCMD_PartialSelBox4.IsChecked == true)
                        {
                            PCMD_WaveNumL4ComboBox.SelectedIndex = PCMD_WaveNumL3ComboBox.SelectedIndex;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Handles a left wave number change in box 4, which owns slot 3, using the box 4 wave
        /// group for the bank code.
        /// </summary>
        private void PCMD_WaveNumL4ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (SetFlag == false)
            {
                int intSrx = 0;

                // The box 4 wave group must have a selected value whose text is at least five
                // characters, just as in the other wave number handlers.
                switch (PCMD_WaveGroup4ComboBox.SelectedValue.ToString().Substring(0, 5))
                {
                    case "INT: ":
                        intSrx = 0;
                        break;
                    case "SRX01":
                        intSrx = 1;
                        break;
                    case "SRX02":
                        intSrx = 2;
                        break;
                    case "SRX03":
                        intSrx = 3;
                        break;
                    case "SRX04":
                        intSrx = 4;
                        break;
                    case "SRX05":
                        intSrx = 5;
                        break;
                    case "SRX06":
                        intSrx = 6;
                        break;
                    case "SRX07":
                        intSrx = 7;
                        break;
                    case "SRX08":
                        intSrx = 8;
                        break;
                    case "SRX09":
                        intSrx = 9;
                        break;
                    case "SRX10":
                        intSrx = 10;
                        break;
                    case "SRX11":
                        intSrx = 11;
                        break;
                    case "SRX12":
                        intSrx = 12;
                        break;
                }

                // Slot 3 is the last of the four slots. The combo box numbers 1 to 4 map to the
                // slot indexes 0 to 3.
                Sav_PCMD_Wave_WMT[Sav_StudioSetPara.SelectedPart, Sav_PCMD_Common[Sav_StudioSetPara.SelectedPart].CurrentPartial, 3].WaveNumL = (short)PCMD_WaveNumL4ComboBox.SelectedIndex;
                // Passes the box 4 left and right indexes together with slot 3 and the bank code.
                SendPCMDWaveSelectMIDIData("PCMD_WaveNumL", 3, Sav_StudioSetPara.SelectedPart, intSrx, PCMD_WaveNumL4ComboBox.SelectedIndex, PCMD_WaveNumR4ComboBox.SelectedIndex, Sav_PCMD_Common[Sav_StudioSetPara.SelectedPart].CurrentPartial);

                // The copy order is box 1, then box 2, then box 3. Each assignment can run another
                // handler to the end before the next line runs, and that handler may set the
                // remaining boxes first.
                if (PartialSelectFlag)
                {
                    if (PCMD_PartialSelBox4.IsChecked == true)
                    {
                        if (PCMD_PartialSelBox1.IsChecked == true)
                        {
                            PCMD_WaveNumL1ComboBox.SelectedIndex = PCMD_WaveNumL4ComboBox.SelectedIndex;
                        }
                        if (PCMD_PartialSelBox2.IsChecked == true)
                        {
                            PCMD_WaveNumL2ComboBox.SelectedIndex = PCMD_WaveNumL4ComboBox.SelectedIndex;
                        }
                        if (PCMD_PartialSelBox3.IsChecked == true)
                        {
                            PCMD_WaveNumL3ComboBox.SelectedIndex = PCMD_WaveNumL4ComboBox.SelectedIndex;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Handles a right wave number change in box 1, which owns slot 0. It mirrors the left
        /// handlers but writes WaveNumR and copies only to other right boxes.
        /// </summary>
        private void PCMD_WaveNumR1ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (SetFlag == false)
            {
                int intSrx = 0;

                // The bank code is read from the box 1 wave group, with the same five-character
                // prefix rule and the same fallback to 0.
                switch (PCMD_WaveGroup1ComboBox.SelectedValue.ToString().Substring(0, 5))
                {
                    case "INT: ":
                        intSrx = 0;
                        break;
                    case "SRX01":
                        intSrx = 1;
                        break;
                    case "SRX02":
                        intSrx = 2;
                        break;
                    case "SRX03":
                        intSrx = 3;
                        break;
                    case "SRX04":
                        intSrx = 4;
                        break;
                    case "SRX05":
                        intSrx = 5;
                        break;
                    case "SRX06":
                        intSrx = 6;
                        break;
                    case "SRX07":
                        intSrx = 7;
                        break;
                    case "SRX08":
                        intSrx = 8;
                        break;
                    case "SRX09":
                        intSrx = 9;
                        break;
                    case "SRX10":
                        intSrx = 10;
                        break;
                    case "SRX11":
                        intSrx = 11;
                        break;
                    case "SRX12":
                        intSrx = 12;
                        break;
                }

                // Only WaveNumR of slot 0 changes. WaveNumL of that slot keeps its stored value.
                Sav_PCMD_Wave_WMT[Sav_StudioSetPara.SelectedPart, Sav_PCMD_Common[Sav_StudioSetPara.SelectedPart].CurrentPartial, 0].WaveNumR = (short)PCMD_WaveNumR1ComboBox.SelectedIndex;
                // The parameter name is "PCMD_WaveNumR", but the argument order is the same as in
                // the left handlers: left index first, then right index. A right-only change
                // therefore still sends the left index of box 1.
                SendPCMDWaveSelectMIDIData("PCMD_WaveNumR", 0, Sav_StudioSetPara.SelectedPart, intSrx, PCMD_WaveNumL1ComboBox.SelectedIndex, PCMD_WaveNumR1ComboBox.SelectedIndex, Sav_PCMD_Common[Sav_StudioSetPara.SelectedPart].CurrentPartial);

                // Right changes spread only to right boxes. The left boxes of linked slots are not
                // touched.
                if (PartialSelectFlag)
                {
                    if (PCMD_PartialSelBox1.IsChecked == true)
                    {
                        if (PCMD_PartialSelBox2.IsChecked == true)
                        {
                            PCMD_WaveNumR2ComboBox.SelectedIndex = PCMD_WaveNumR1ComboBox.SelectedIndex;
                        }
                        if (PCMD_PartialSelBox3.IsChecked == true)
                        {
                            PCMD_WaveNumR3ComboBox.SelectedIndex = PCMD_WaveNumR1ComboBox.SelectedIndex;
                        }
                        if (PCMD_PartialSelBox4.IsChecked == true)
                        {
                            PCMD_WaveNumR4ComboBox.SelectedIndex = PCMD_WaveNumR1ComboBox.SelectedIndex;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Handles a right wave number change in box 2, which owns slot 1, and copies to boxes 1, 3
        /// and 4 when linked.
        /// </summary>
        private void PCMD_WaveNumR2ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (SetFlag == false)
            {
                int intSrx = 0;

                // Reads the box 2 wave group. This is the same source that the box 2 left handler
                // uses, so both halves of slot 1 send the same bank code.
                switch (PCMD_WaveGroup2ComboBox.SelectedValue.ToString().Substring(0, 5))
                {
                    case "INT: ":
                        intSrx = 0;
                        break;
                    case "SRX01":
                        intSrx = 1;
                        break;
                    case "SRX02":
                        intSrx = 2;
                        break;
                    case "SRX03":
                        intSrx = 3;
                        break;
                    case "SRX04":
                        intSrx = 4;
                        break;
                    case "SRX05":
                        intSrx = 5;
                        break;
                    case "SRX06":
                        intSrx = 6;
                        break;
                    case "SRX07":
                        intSrx = 7;
                        break;
                    case "SRX08":
                        intSrx = 8;
                        break;
                    case "SRX09":
                        intSrx = 9;
                        break;
                    case "SRX10":
                        intSrx = 10;
                        break;
                    case "SRX11":
                        intSrx = 11;
                        break;
                    case "SRX12":
                        intSrx = 12;
                        break;
                }

                // Stores the right index in slot 1 as a short; -1 is kept when nothing is
                // selected.
                Sav_PCMD_Wave_WMT[Sav_StudioSetPara.SelectedPart, Sav_PCMD_Common[Sav_StudioSetPara.SelectedPart].CurrentPartial, 1].WaveNumR = (short)PCMD_WaveNumR2ComboBox.SelectedIndex;
                // Sends slot 1 with the bank code and the current left and right indexes of box 2.
                SendPCMDWaveSelectMIDIData("PCMD_WaveNumR", 1, Sav_StudioSetPara.SelectedPart, intSrx, PCMD_WaveNumL2ComboBox.SelectedIndex, PCMD_WaveNumR2ComboBox.SelectedIndex, Sav_PCMD_Common[Sav_StudioSetPara.SelectedPart].CurrentPartial);

                // Example: box 2 changes to 3 while boxes 1 and 2 are checked. Box 1 is set to 3,
                // and its handler stores slot 0, sends, then tries box 2, which already holds 3,
                // so the chain stops.
                if (PartialSelectFlag)
                {
                    if (PCMD_PartialSelBox2.IsChecked == true)
                    {
                        if (PCMD_PartialSelBox1.IsChecked == true)
                        {
                            PCMD_WaveNumR1ComboBox.SelectedIndex = PCMD_WaveNumR2ComboBox.SelectedIndex;
                        }
                        if (PCMD_PartialSelBox3.IsChecked == true)
                        {
                            PCMD_WaveNumR3ComboBox.SelectedIndex = PCMD_WaveNumR2ComboBox.SelectedIndex;
                        }
                        if (PCMD_PartialSelBox4.IsChecked == true)
                        {
                            PCMD_WaveNumR4ComboBox.SelectedIndex = PCMD_WaveNumR2ComboBox.SelectedIndex;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Handles a right wave number change in box 3, which owns slot 2, and copies to boxes 1, 2
        /// and 4 when linked.
        /// </summary>
        private void PCMD_WaveNumR3ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (SetFlag == false)
            {
                int intSrx = 0;

                // Reads the box 3 wave group for the bank code.
                switch (PCMD_WaveGroup3ComboBox.SelectedValue.ToString().Substring(0, 5))
                {
                    case "INT: ":
                        intSrx = 0;
                        break;
                    case "SRX01":
                        intSrx = 1;
                        break;
                    case "SRX02":
                        intSrx = 2;
                        break;
                    case "SRX03":
                        intSrx = 3;
                        break;
                    case "SRX04":
                        intSrx = 4;
                        break;
                    case "SRX05":
                        intSrx = 5;
                        break;
                    case "SRX06":
                        intSrx = 6;
                        break;
                    case "SRX07":
                        intSrx = 7;
                        break;
                    case "SRX08":
                        intSrx = 8;
                        break;
                    case "SRX09":
                        intSrx = 9;
                        break;
                    case "SRX10":
                        intSrx = 10;
                        break;
                    case "SRX11":
                        intSrx = 11;
                        break;
                    case "SRX12":
                        intSrx = 12;
                        break;
                }

                // Writes WaveNumR of slot 2 for the selected part's current partial.
                Sav_PCMD_Wave_WMT[Sav_StudioSetPara.SelectedPart, Sav_PCMD_Common[Sav_StudioSetPara.SelectedPart].CurrentPartial, 2].WaveNumR = (short)PCMD_WaveNumR3ComboBox.SelectedIndex;
                // Sends slot 2 with the box 3 left and right indexes.
                SendPCMDWaveSelectMIDIData("PCMD_WaveNumR", 2, Sav_StudioSetPara.SelectedPart, intSrx, PCMD_WaveNumL3ComboBox.SelectedIndex, PCMD_WaveNumR3ComboBox.SelectedIndex, Sav_PCMD_Common[Sav_StudioSetPara.SelectedPart].CurrentPartial);

                // Nothing is copied unless box 3 itself is checked, even if other boxes are
                // checked.
                if (PartialSelectFlag)
                {
                    if (PCMD_PartialSelBox3.IsChecked == true)
                    {
                        if (PCMD_PartialSelBox1.IsChecked == true)
                        {
                            PCMD_WaveNumR1ComboBox.SelectedIndex = PCMD_WaveNumR3ComboBox.SelectedIndex;
                        }
                        if (PCMD_PartialSelBox2.IsChecked == true)
                        {
                            PCMD_WaveNumR2ComboBox.SelectedIndex = PCMD_WaveNumR3ComboBox.SelectedIndex;
                        }
                        if (PCMD_PartialSelBox4.IsChecked == true)
                        {
                            PCMD_WaveNumR4ComboBox.SelectedIndex = PCMD_WaveNumR3ComboBox.SelectedIndex;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Handles a right wave number change in box 4, which owns slot 3, and copies to boxes 1, 2
        /// and 3 when linked.
        /// </summary>
        private void PCMD_WaveNumR4ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (SetFlag == false)
            {
                int intSrx = 0;

                // Reads the box 4 wave group for the bank code.
                switch (PCMD_WaveGroup4ComboBox.SelectedValue.ToString().Substring(0, 5))
                {
                    case "INT: ":
                        intSrx = 0;
                        break;
                    case "SRX01":
                        intSrx = 1;
                        break;
                    case "SRX02":
                        intSrx = 2;
                        break;
                    case "SRX03":
                        intSrx = 3;
                        break;
                    case "SRX04":
                        intSrx = 4;
                        break;
                    case "SRX05":
                        intSrx = 5;
                        break;
                    case "SRX06":
                        intSrx = 6;
                        break;
                    case "SRX07":
                        intSrx = 7;
                        break;
                    case "SRX08":
                        intSrx = 8;
                        break;
                    case "SRX09":
                        intSrx = 9;
                        break;
                    case "SRX10":
                        intSrx = 10;
                        break;
                    case "SRX11":
                        intSrx = 11;
                        break;
                    case "SRX12":
                        intSrx = 12;
                        break;
                }

                // Writes WaveNumR of slot 3.
                Sav_PCMD_Wave_WMT[Sav_StudioSetPara.SelectedPart, Sav_PCMD_Common[Sav_StudioSetPara.SelectedPart].CurrentPartial, 3].WaveNumR = (short)PCMD_WaveNumR4ComboBox.SelectedIndex;
                // Sends slot 3 with the bank code and both box 4 indexes.
                SendPCMDWaveSelectMIDIData("PCMD_WaveNumR", 3, Sav_StudioSetPara.SelectedPart, intSrx, PCMD_WaveNumL4ComboBox.SelectedIndex, PCMD_WaveNumR4ComboBox.SelectedIndex, Sav_PCMD_Common[Sav_StudioSetPara.SelectedPart].CurrentPartial);

                // Each copy that changes a box runs that box's right handler, which stores and
                // sends its own slot.
                if (PartialSelectFlag)
                {
                    if (PCMD_PartialSelBox4.IsChecked == true)
                    {
                        if (PCMD_PartialSelBox1.IsChecked == true)
                        {
                            PCMD_WaveNumR1ComboBox.SelectedIndex = PCMD_WaveNumR4ComboBox.SelectedIndex;
                        }
                        if (PCMD_PartialSelBox2.IsChecked == true)
                        {
                            PCMD_WaveNumR2ComboBox.SelectedIndex = PCMD_WaveNumR4ComboBox.SelectedIndex;
                        }
                        if (PCMD_PartialSelBox3.IsChecked == true)
                        {
                            PCMD_WaveNumR3ComboBox.SelectedIndex = PCMD_WaveNumR4ComboBox.SelectedIndex;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Handles a gain change in box 1, which owns slot 0. Unlike the wave number handlers, it
        /// has no SetFlag check and no bank lookup. Every selection change, including one made by
        /// code, stores the value, sends it and may copy it.
        /// </summary>
        private void PCMD_WaveGain1ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Stores the index as a byte. With no selection, SelectedIndex is -1, which wraps to
            // 255 under the default unchecked conversion.
            Sav_PCMD_Wave_WMT[Sav_StudioSetPara.SelectedPart, Sav_PCMD_Common[Sav_StudioSetPara.SelectedPart].CurrentPartial, 0].WaveGain = (byte)PCMD_WaveGain1ComboBox.SelectedIndex;
            // Sends the index itself as the value. SendPCMDParaMIDIData takes the value before the
            // part and the slot, unlike the wave select sender, which takes the slot first.
            SendPCMDParaMIDIData("PCMD_WaveGain", PCMD_WaveGain1ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart, 0, Sav_PCMD_Common[Sav_StudioSetPara.SelectedPart].CurrentPartial);

            // Copies the gain only to the other checked gain boxes, and only when box 1 is checked
            // and linking is on.
            if (PartialSelectFlag)
            {
                if (PCMD_PartialSelBox1.IsChecked == true)
                {
                    if (PCMD_PartialSelBox2.IsChecked == true)
                    {
                        // Changing the index runs the box 2 gain handler, which stores and sends
                        // slot 1 and may copy onward. It raises no event when box 2 already has
                        // this index.
                        PCMD_WaveGain2ComboBox.SelectedIndex = PCMD_WaveGain1ComboBox.SelectedIndex;
                    }
                    if (PCMD_PartialSelBox3.IsChecked == true)
                    {
                        PCMD_WaveGain3ComboBox.SelectedIndex = PCMD_WaveGain1ComboBox.SelectedIndex;
                    }
                    if (PCMD_PartialSelBox4.IsChecked == true)
                    {
                        PCMD_WaveGain4ComboBox.SelectedIndex = PCMD_WaveGain1ComboBox.SelectedIndex;
                    }
                }
            }
        }

        /// <summary>
        /// Handles a gain change in box 2, which owns slot 1, and copies to boxes 1, 3 and 4 when
        /// linked.
        /// </summary>
        private void PCMD_WaveGain2ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Writes WaveGain of slot 1 as a byte.
            Sav_PCMD_Wave_WMT[Sav_StudioSetPara.SelectedPart, Sav_PCMD_Common[Sav_StudioSetPara.SelectedPart].CurrentPartial, 1].WaveGain = (byte)PCMD_WaveGain2ComboBox.SelectedIndex;
            // Sends slot 1 with the gain index as the value.
            SendPCMDParaMIDIData("PCMD_WaveGain", PCMD_WaveGain2ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart, 1, Sav_PCMD_Common[Sav_StudioSetPara.SelectedPart].CurrentPartial);

            // Example: box 2 goes to 4 while boxes 2 and 3 are checked. Box 3 is set to 4, and its
            // handler stores slot 2, sends, then finds box 2 already at 4, so the chain stops.
            if (PartialSelectFlag)
            {
                if (PCMD_PartialSelBox2.IsChecked == true)
                {
                    if (PCMD_PartialSelBox1.IsChecked == true)
                    {
                        PCMD_WaveGain1ComboBox.SelectedIndex = PCMD_WaveGain2ComboBox.SelectedIndex;
                    }
                    if (PCMD_PartialSelBox3.IsChecked == true)
                    {
                        PCMD_WaveGain3ComboBox.SelectedIndex = PCMD_WaveGain2ComboBox.SelectedIndex;
                    }
                    if (PCMD_PartialSelBox4.IsChecked == true)
                    {
                        PCMD_WaveGain4ComboBox.SelectedIndex = PCMD_WaveGain2ComboBox.SelectedIndex;
                    }
                }
            }
        }

        /// <summary>
        /// Handles a gain change in box 3, which owns slot 2, and copies to boxes 1, 2 and 4 when
        /// linked.
        /// </summary>
        private void PCMD_WaveGain3ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Writes WaveGain of slot 2 as a byte.
            Sav_PCMD_Wave_WMT[Sav_StudioSetPara.SelectedPart, Sav_PCMD_Common[Sav_StudioSetPara.SelectedPart].CurrentPartial, 2].WaveGain = (byte)PCMD_WaveGain3ComboBox.SelectedIndex;
            // Sends slot 2 with the gain index as the value.
            SendPCMDParaMIDIData("PCMD_WaveGain", PCMD_WaveGain3ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart, 2, Sav_PCMD_Common[Sav_StudioSetPara.SelectedPart].CurrentPartial);

            // The copy runs only while box 3 is checked. Clearing box 3 stops its changes from
            // spreading but does not stop other boxes from copying into it.
            if (PartialSelectFlag)
            {
                if (PCMD_PartialSelBox3.IsChecked == true)
                {
                    if (PCMD_PartialSelBox1.IsChecked == true)
                    {
                        PCMD_WaveGain1ComboBox.SelectedIndex = PCMD_WaveGain3ComboBox.SelectedIndex;
                    }
                    if (PCMD_PartialSelBox2.IsChecked == true)
                    {
                        PCMD_WaveGain2ComboBox.SelectedIndex = PCMD_WaveGain3ComboBox.SelectedIndex;
                    }
                    if (PCMD_PartialSelBox4.IsChecked == true)
                    {
                        PCMD_WaveGain4ComboBox.SelectedIndex = PCMD_WaveGain3ComboBox.SelectedIndex;
                    }
                }
            }
        }

        /// <summary>
        /// Handles a gain change in box 4, which owns slot 3, and copies to boxes 1, 2 and 3 when
        /// linked.
        /// </summary>
        private void PCMD_WaveGain4ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Writes WaveGain of slot 3 as a byte.
            Sav_PCMD_Wave_WMT[Sav_StudioSetPara.SelectedPart, Sav_PCMD_Common[Sav_StudioSetPara.SelectedPart].CurrentPartial, 3].WaveGain = (byte)PCMD_WaveGain4ComboBox.SelectedIndex;
            // Sends slot 3 with the gain index as the value.
            SendPCMDParaMIDIData("PCMD_WaveGain", PCMD_WaveGain4ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart, 3, Sav_PCMD_Common[Sav_StudioSetPara.SelectedPart].CurrentPartial);

            // Boxes are set in the order 1, 2, 3, and each set may run a full nested handler
            // before the next line.
            if (PartialSelectFlag)
            {
                if (PCMD_PartialSelBox4.IsChecked == true)
                {
                    if (PCMD_PartialSelBox1.IsChecked == true)
                    {
                        PCMD_WaveGain1ComboBox.SelectedIndex = PCMD_WaveGain4ComboBox.SelectedIndex;
                    }
                    if (PCMD_PartialSelBox2.IsChecked == true)
                    {
                        PCMD_WaveGain2ComboBox.SelectedIndex = PCMD_WaveGain4ComboBox.SelectedIndex;
                    }
                    if (PCMD_PartialSelBox3.IsChecked == true)
                    {
                        PCMD_WaveGain3ComboBox.SelectedIndex = PCMD_WaveGain4ComboBox.SelectedIndex;
                    }
                }
            }
        }

        /// <summary>
        /// Runs when the Off radio button of box 1 becomes checked. It stores false in slot 0,
        /// sends 0, and checks the Off buttons of the linked boxes. There is no SetFlag check, so
        /// checking the button from code also sends.
        /// </summary>
        private void PCMD_WaveTempoSyncOff1RadioBtn_Checked(object sender, RoutedEventArgs e)
        {
            // The stored flag is a bool, while the value sent below is 0 or 1.
            Sav_PCMD_Wave_WMT[Sav_StudioSetPara.SelectedPart, Sav_PCMD_Common[Sav_StudioSetPara.SelectedPart].CurrentPartial, 0].WaveTempoSync = false;
            // Sends 0 for off. The value is fixed here instead of read from a control, because
            // this handler only runs for the Off button.
            SendPCMDParaMIDIData("PCMD_WaveTempoSync", 0, Sav_StudioSetPara.SelectedPart, 0, Sav_PCMD_Common[Sav_StudioSetPara.SelectedPart].CurrentPartial);


            // Spreads the off state only when linking is on and box 1 is checked.
            if (PartialSelectFlag)
            {
                if (PCMD_PartialSelBox1.IsChecked == true)
                {
                    if (PCMD_PartialSelBox2.IsChecked == true)
                    {
                        // Setting IsChecked to true raises Checked only if the button was not
                        // already checked. Checking Off2 runs the Off2 handler, which stores slot
                        // 1, sends 0, and, since box 2 is checked, sets Off1 (already checked, so
                        // nothing repeats) along with Off3 and Off4.
                        PCMD_WaveTempoSyncOff2RadioBtn.IsChecked = true;
                    }
                    if (PCMD_PartialSelBox3.IsChecked == true)
                    {
                        PCMD_WaveTempoSyncOff3RadioBtn.IsChecked = true;
                    }
                    if (PCMD_PartialSelBox4.IsChecked == true)
                    {
                        PCMD_WaveTempoSyncOff4RadioBtn.IsChecked = true;
                    }
                }
            }
        }

        /// <summary>
        /// Runs when the On radio button of box 1 becomes checked. It stores true in slot 0, sends
        /// 1, and checks the On buttons of the linked boxes.
        /// </summary>
        private void PCMD_WaveTempoSyncOn1RadioBtn_Checked(object sender, RoutedEventArgs e)
        {
            Sav_PCMD_Wave_WMT[Sav_StudioSetPara.SelectedPart, Sav_PCMD_Common[Sav_StudioSetPara.SelectedPart].CurrentPartial, 0].WaveTempoSync = true;
            // Sends 1 for on, with slot 0 and the current partial of the selected part.
            SendPCMDParaMIDIData("PCMD_WaveTempoSync", 1, Sav_StudioSetPara.SelectedPart, 0, Sav_PCMD_Common[Sav_StudioSetPara.SelectedPart].CurrentPartial);


            // Spreads the on state only when linking is on and box 1 is checked.
            if (PartialSelectFlag)
            {
                if (PCMD_PartialSelBox1.IsChecked == true)
                {
                    if (PCMD_PartialSelBox2.IsChecked == true)
                    {
                        // Checking On2 raises its Checked event only when it was not already on,
                        // which keeps a linked chain from looping.
                        PCMD_WaveTempoSyncOn2RadioBtn.IsChecked = true;
                    }
                    if (PCMD_PartialSelBox3.IsChecked == true)
                    {
                        PCMD_WaveTempoSyncOn3RadioBtn.IsChecked = true;
                    }
                    if (PCMD_PartialSelBox4.IsChecked == true)
                    {
                        PCMD_WaveTempoSyncOn4RadioBtn.IsChecked = true;
                    }
                }
            }
        }

        /// <summary>
        /// Runs when the Off radio button of box 2 becomes checked. It stores false in slot 1,
        /// sends 0, and checks the Off buttons of boxes 1, 3 and 4 when linked.
        /// </summary>
        private void PCMD_WaveTempoSyncOff2RadioBtn_Checked(object sender, RoutedEventArgs e)
        {
            Sav_PCMD_Wave_WMT[Sav_StudioSetPara.SelectedPart, Sav_PCMD_Common[Sav_StudioSetPara.SelectedPart].CurrentPartial, 1].WaveTempoSync = false;
            // Sends 0 with slot 1. The slot must match the index written on the line above.
            SendPCMDParaMIDIData("PCMD_WaveTempoSync", 0, Sav_StudioSetPara.SelectedPart, 1, Sav_PCMD_Common[Sav_StudioSetPara.SelectedPart].CurrentPartial);

            // Example: Off2 is checked while boxes 1 and 2 are checked. Off1 becomes checked, and
            // its handler stores slot 0, sends 0, then sets Off2, which is already checked, so
            // nothing more runs.
            if (PartialSelectFlag)
            {
                if (PCMD_PartialSelBox2.IsChecked == true)
                {
                    if (PCMD_PartialSelBox1.IsChecked == true)
                    {
                        // Checking Off1 runs its handler only if Off1 was not already checked.
                        // That handler may check Off3 and Off4 before this method reaches its next
                        // lines.
                        PCMD_WaveTempoSyncOff1RadioBtn.IsChecked = true;
                    }
                    if (PCMD_PartialSelBox3.IsChecked == true)
                    {
                        PCMD_WaveTempoSyncOff3RadioBtn.IsChecked = true;
                    }
                    if (PCMD_PartialSelBox4.IsChecked == true)
                    {
                        PCMD_WaveTempoSyncOff4RadioBtn.IsChecked = true;
                    }
                }
            }
        }
    }
}
