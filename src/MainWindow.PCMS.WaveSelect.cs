/*
 * Handles selection changes on the per-partial wave-group and left/right wave-number combo boxes
 * of the currently selected part. A group change picks a WaveTable row from the first five
 * characters of the group's text, rebuilds that partial's two wave-number lists from it, restores
 * the saved wave numbers into them, stores the group position in Sav_PCMS_Wave and passes
 * everything to SendPCMSWaveSelectMIDIData. A wave-number change stores its list position and
 * sends it the same way. Two flags gate the chain: BankComboBoxInitFlag switches the group
 * handlers off entirely, and SetFlag, raised only while a group handler clears and refills lists,
 * makes the wave-number handlers ignore the events that refilling causes. When PartialSelectFlag
 * is set and the changed partial's check box is ticked, the new index is copied to the matching
 * box of every other ticked partial, so one change can store and send values for several partials.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace Integra_7Editor
{
    public partial class MainWindow : Window, IDisposable
    {

        // æ³¢åž‹APIãƒ†ãƒ¼ãƒ–ãƒ«
        private static string[][] WaveTable;

        // ã‚°ãƒ«ãƒ¼ãƒ—ã¯å…¨ã¦å¤‰æ›´ã•ã‚ŒãŸã‚‰4ã¤ã®æ³¢åž‹ç•ªå·ã®å¯¾è±¡ã‚’æ›¸ãæ›ãˆã—ãªã‘ã‚Œã°ãªã‚‰ãªã„(éƒ¨åˆ†é¸æŠž)
        // éƒ¨åˆ†é¸æŠžæ™‚ã®2ï½ž4ã®æ³¢åž‹é¸æŠžã¯SetFlagã§SelectionChangeã‚¤ãƒ™ãƒ³ãƒˆã‚’èµ·ã“ã•ãªã„ã‚ˆã†ã«ã—ã¦ã‚‹-->ãƒ•ãƒ©ã‚°ã‚’å…±ç”¨
        private void PCMS_WaveGroup2ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // While BankComboBoxInitFlag is set the handler does nothing at all: no rebuild, no
            // store into Sav_PCMS_Wave and no send. Setting a group SelectedIndex from code under
            // that flag therefore changes only what is shown.
            if (!BankComboBoxInitFlag)
            {
                // SetFlag must be raised before the two Items.Clear calls. Clearing and refilling
                // can raise SelectionChanged on the wave-number boxes, and without the guard their
                // handlers would write the cleared selection (-1) into Sav_PCMS_Wave[part, 1] and
                // send it. That would lose the saved numbers that this method reads back below.
                SetFlag = true;
                // Stays 0 when the prefix matches no case, so an unrecognised group text falls
                // back to WaveTable row 0.
                int WaveGroupNum = 0;
                //Portã§ä¿å­˜ã™ã‚‹æ³¢åž‹ãƒŠãƒ³ãƒãƒ¼ã®ã‚¢ãƒ‰ãƒ¬ã‚¹ãŒã‚°ãƒ«ãƒ¼ãƒ—ã§ç•°ãªã‚‹ã®ã§
                PCMS_WaveNumL2ComboBox.Items.Clear();
                PCMS_WaveNumR2ComboBox.Items.Clear();
                // Only the first five characters choose the table row. For example, text starting
                // "SRX03" gives row 3 and text starting "INT: " gives row 0. A selected item with
                // at least five characters of text is required, because a null SelectedValue or a
                // shorter string throws here.
                string WaveGroupNumChar = PCMS_WaveGroup2ComboBox.SelectedValue.ToString().Substring(0, 5);
                switch (WaveGroupNumChar)
                {
                    case "INT: ": WaveGroupNum = 0; break;
                    case "SRX01": WaveGroupNum = 1; break;
                    case "SRX02": WaveGroupNum = 2; break;
                    case "SRX03": WaveGroupNum = 3; break;
                    case "SRX04": WaveGroupNum = 4; break;
                    case "SRX05": WaveGroupNum = 5; break;
                    case "SRX06": WaveGroupNum = 6; break;
                    case "SRX07": WaveGroupNum = 7; break;
                    case "SRX08": WaveGroupNum = 8; break;
                    case "SRX09": WaveGroupNum = 9; break;
                    case "SRX10": WaveGroupNum = 10; break;
                    case "SRX11": WaveGroupNum = 11; break;
                    case "SRX12": WaveGroupNum = 12; break;
                }
                // Left and right lists receive the same entries in table order, so a list position
                // equals the wave's index within WaveTable[WaveGroupNum].
                for (int i = 0; i < WaveTable[WaveGroupNum].Count(); i++)
                {
                    PCMS_WaveNumL2ComboBox.Items.Add(WaveTable[WaveGroupNum][i]);
                    PCMS_WaveNumR2ComboBox.Items.Add(WaveTable[WaveGroupNum][i]);
                }
                // SetFlag is cleared before the indices are assigned, so these assignments do
                // raise the wave-number handlers. Those handlers store the index and send their
                // own PCMS_WaveNumL/PCMS_WaveNumR data before the group data below is sent. The
                // index always changes here, because the lists were just cleared.
                SetFlag = false;
                // A saved number beyond the new list is replaced by 0 rather than kept. With 250
                // entries the last valid index is 249, so a saved 300 selects entry 0 while a
                // saved 120 is restored as is. The handler fired by selecting 0 then overwrites
                // the saved number with 0.
                if (Sav_PCMS_Wave[Sav_StudioSetPara.SelectedPart, 1].WaveNumL > (PCMS_WaveNumL2ComboBox.Items.Count) - 1)
                {
                    PCMS_WaveNumL2ComboBox.SelectedIndex = 0;
                }
                else
                {
                    PCMS_WaveNumL2ComboBox.SelectedIndex = Sav_PCMS_Wave[Sav_StudioSetPara.SelectedPart, 1].WaveNumL;
                }
                // The same range check is made for the right list, independently of the left, so
                // one side may fall back to 0 while the other keeps its saved number.
                if (Sav_PCMS_Wave[Sav_StudioSetPara.SelectedPart, 1].WaveNumR > (PCMS_WaveNumR2ComboBox.Items.Count) - 1)
                {
                    PCMS_WaveNumR2ComboBox.SelectedIndex = 0;
                }
                else
                {
                    PCMS_WaveNumR2ComboBox.SelectedIndex = Sav_PCMS_Wave[Sav_StudioSetPara.SelectedPart, 1].WaveNumR;
                }
                // What is stored is the group box position, while the value sent below is the
                // number decoded from the text prefix. The two agree only when the box lists its
                // groups in the same order as the switch.
                Sav_PCMS_Wave[Sav_StudioSetPara.SelectedPart, 1].WaveGroup = (byte)PCMS_WaveGroup2ComboBox.SelectedIndex;
                // Partial index 1 is this second group box's zero-based slot. The group number is
                // passed together with the left and right indices that were just restored.
                SendPCMSWaveSelectMIDIData("PCMS_WaveGroup", 1, Sav_StudioSetPara.SelectedPart, WaveGroupNum, PCMS_WaveNumL2ComboBox.SelectedIndex, PCMS_WaveNumR2ComboBox.SelectedIndex);

                //éƒ¨åˆ†é¸æŠžãªã‚‰
                if (PartialSelectFlag == true)
                {
                    // Propagation needs both this partial's box and the target's box ticked.
                    // Assigning the index raises the target's group handler, which rebuilds that
                    // partial's lists, stores, sends and copies the index back here. The echo
                    // stops because setting SelectedIndex to the value it already holds raises no
                    // SelectionChanged.
                    if ((PCMS_PartialSelBox2.IsChecked == true) && (PCMS_PartialSelBox1.IsChecked == true))
                    {
                        PCMS_WaveGroup1ComboBox.SelectedIndex = PCMS_WaveGroup2ComboBox.SelectedIndex;
                    }
                    if ((PCMS_PartialSelBox2.IsChecked == true) && (PCMS_PartialSelBox3.IsChecked == true))
                    {
                        PCMS_WaveGroup3ComboBox.SelectedIndex = PCMS_WaveGroup2ComboBox.SelectedIndex;
                    }
                    if ((PCMS_PartialSelBox2.IsChecked == true) && (PCMS_PartialSelBox4.IsChecked == true))
                    {
                        PCMS_WaveGroup4ComboBox.SelectedIndex = PCMS_WaveGroup2ComboBox.SelectedIndex;
                    }
                }
            }
        }
        /// <summary>
        /// Follows the same steps as the partial-2 group handler for the third partial: column 2 of
        /// Sav_PCMS_Wave, partial index 2 in the sent data, and the L3/R3 lists.
        /// </summary>
        private void PCMS_WaveGroup3ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (!BankComboBoxInitFlag)
            {
                // This guard keeps the L3/R3 handlers from saving the cleared selection over the
                // stored numbers while the lists are rebuilt.
                SetFlag = true;
                int WaveGroupNum = 0;
                //Portã§ä¿å­˜ã™ã‚‹æ³¢åž‹ãƒŠãƒ³ãƒãƒ¼ã®ã‚¢ãƒ‰ãƒ¬ã‚¹ãŒã‚°ãƒ«ãƒ¼ãƒ—ã§ç•°ãªã‚‹ã®ã§
                PCMS_WaveNumL3ComboBox.Items.Clear();
                PCMS_WaveNumR3ComboBox.Items.Clear();
                // Uses the same five-character prefix rule. Text without a matching prefix leaves
                // row 0, and text shorter than five characters throws.
                string WaveGroupNumChar = PCMS_WaveGroup3ComboBox.SelectedValue.ToString().Substring(0, 5);
                switch (WaveGroupNumChar)
                {
                    case "INT: ": WaveGroupNum = 0; break;
                    case "SRX01": WaveGroupNum = 1; break;
                    case "SRX02": WaveGroupNum = 2; break;
                    case "SRX03": WaveGroupNum = 3; break;
                    case "SRX04": WaveGroupNum = 4; break;
                    case "SRX05": WaveGroupNum = 5; break;
                    case "SRX06": WaveGroupNum = 6; break;
                    case "SRX07": WaveGroupNum = 7; break;
                    case "SRX08": WaveGroupNum = 8; break;
                    case "SRX09": WaveGroupNum = 9; break;
                    case "SRX10": WaveGroupNum = 10; break;
                    case "SRX11": WaveGroupNum = 11; break;
                    case "SRX12": WaveGroupNum = 12; break;
                }
                for (int i = 0; i < WaveTable[WaveGroupNum].Count(); i++)
                {
                    PCMS_WaveNumL3ComboBox.Items.Add(WaveTable[WaveGroupNum][i]);
                    PCMS_WaveNumR3ComboBox.Items.Add(WaveTable[WaveGroupNum][i]);
                }
                SetFlag = false;
                // Saved numbers outside the rebuilt list fall back to entry 0, and the left and
                // right sides are checked separately.
                if (Sav_PCMS_Wave[Sav_StudioSetPara.SelectedPart, 2].WaveNumL > (PCMS_WaveNumL3ComboBox.Items.Count) - 1)
                {
                    PCMS_WaveNumL3ComboBox.SelectedIndex = 0;
                }
                else
                {
                    PCMS_WaveNumL3ComboBox.SelectedIndex = Sav_PCMS_Wave[Sav_StudioSetPara.SelectedPart, 2].WaveNumL;
                }
                if (Sav_PCMS_Wave[Sav_StudioSetPara.SelectedPart, 2].WaveNumR > (PCMS_WaveNumR3ComboBox.Items.Count) - 1)
                {
                    PCMS_WaveNumR3ComboBox.SelectedIndex = 0;
                }
                else
                {
                    PCMS_WaveNumR3ComboBox.SelectedIndex = Sav_PCMS_Wave[Sav_StudioSetPara.SelectedPart, 2].WaveNumR;
                }
                Sav_PCMS_Wave[Sav_StudioSetPara.SelectedPart, 2].WaveGroup = (byte)PCMS_WaveGroup3ComboBox.SelectedIndex;
                // This is sent after any wave-number data that the index assignments above caused
                // the L3/R3 handlers to send.
                SendPCMSWaveSelectMIDIData("PCMS_WaveGroup", 2, Sav_StudioSetPara.SelectedPart, WaveGroupNum, PCMS_WaveNumL3ComboBox.SelectedIndex, PCMS_WaveNumR3ComboBox.SelectedIndex);
                //éƒ¨åˆ†é¸æŠžãªã‚‰
                if (PartialSelectFlag == true)
                {
                    // This copies the index to partials 1, 2 and 4 when they are ticked together
                    // with partial 3. Each target rebuilds and sends in turn, and the chain ends
                    // once all ticked boxes hold the same index.
                    if ((PCMS_PartialSelBox3.IsChecked == true) && (PCMS_PartialSelBox1.IsChecked == true))
                    {
                        PCMS_WaveGroup1ComboBox.SelectedIndex = PCMS_WaveGroup3ComboBox.SelectedIndex;
                    }
                    if ((PCMS_PartialSelBox3.IsChecked == true) && (PCMS_PartialSelBox2.IsChecked == true))
                    {
                        PCMS_WaveGroup2ComboBox.SelectedIndex = PCMS_WaveGroup3ComboBox.SelectedIndex;
                    }
                    if ((PCMS_PartialSelBox3.IsChecked == true) && (PCMS_PartialSelBox4.IsChecked == true))
                    {
                        PCMS_WaveGroup4ComboBox.SelectedIndex = PCMS_WaveGroup3ComboBox.SelectedIndex;
                    }
                }
            }
        }
        /// <summary>
        /// Follows the same steps as the other group handlers for the fourth partial: column 3 of
        /// Sav_PCMS_Wave, partial index 3 in the sent data, and the L4/R4 lists.
        /// </summary>
        private void PCMS_WaveGroup4ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (!BankComboBoxInitFlag)
            {
                // This must come before the clears so that the L4/R4 handlers skip the selection
                // loss caused by rebuilding.
                SetFlag = true;
                int WaveGroupNum = 0;
                //Portã§ä¿å­˜ã™ã‚‹æ³¢åž‹ãƒŠãƒ³ãƒãƒ¼ã®ã‚¢ãƒ‰ãƒ¬ã‚¹ãŒã‚°ãƒ«ãƒ¼ãƒ—ã§ç•°ãªã‚‹ã®ã§
                PCMS_WaveNumL4ComboBox.Items.Clear();
                PCMS_WaveNumR4ComboBox.Items.Clear();
                string WaveGroupNumChar = PCMS_WaveGroup4ComboBox.SelectedValue.ToString().Substring(0, 5);
                switch (WaveGroupNumChar)
                {
                    case "INT: ": WaveGroupNum = 0; break;
                    case "SRX01": WaveGroupNum = 1; break;
                    case "SRX02": WaveGroupNum = 2; break;
                    case "SRX03": WaveGroupNum = 3; break;
                    case "SRX04": WaveGroupNum = 4; break;
                    case "SRX05": WaveGroupNum = 5; break;
                    case "SRX06": WaveGroupNum = 6; break;
                    case "SRX07": WaveGroupNum = 7; break;
                    case "SRX08": WaveGroupNum = 8; break;
                    case "SRX09": WaveGroupNum = 9; break;
                    case "SRX10": WaveGroupNum = 10; break;
                    case "SRX11": WaveGroupNum = 11; break;
                    case "SRX12": WaveGroupNum = 12; break;
                }
                for (int i = 0; i < WaveTable[WaveGroupNum].Count(); i++)
                {
                    PCMS_WaveNumL4ComboBox.Items.Add(WaveTable[WaveGroupNum][i]);
                    PCMS_WaveNumR4ComboBox.Items.Add(WaveTable[WaveGroupNum][i]);
                }
                SetFlag = false;
                // For example, a saved left number of 400 in a 200-entry list selects entry 0, and
                // the handler that fires then stores 0.
                if (Sav_PCMS_Wave[Sav_StudioSetPara.SelectedPart, 3].WaveNumL > (PCMS_WaveNumL4ComboBox.Items.Count) - 1)
                {
                    PCMS_WaveNumL4ComboBox.SelectedIndex = 0;
                }
                else
                {
                    PCMS_WaveNumL4ComboBox.SelectedIndex = Sav_PCMS_Wave[Sav_StudioSetPara.SelectedPart, 3].WaveNumL;
                }
                if (Sav_PCMS_Wave[Sav_StudioSetPara.SelectedPart, 3].WaveNumR > (PCMS_WaveNumR4ComboBox.Items.Count) - 1)
                {
                    PCMS_WaveNumR4ComboBox.SelectedIndex = 0;
                }
                else
                {
                    PCMS_WaveNumR4ComboBox.SelectedIndex = Sav_PCMS_Wave[Sav_StudioSetPara.SelectedPart, 3].WaveNumR;
                }
                Sav_PCMS_Wave[Sav_StudioSetPara.SelectedPart, 3].WaveGroup = (byte)PCMS_WaveGroup4ComboBox.SelectedIndex;
                // Partial index 3 selects the fourth partial. Any left/right data sent by the
                // index assignments above goes out first.
                SendPCMSWaveSelectMIDIData("PCMS_WaveGroup", 3, Sav_StudioSetPara.SelectedPart, WaveGroupNum, PCMS_WaveNumL4ComboBox.SelectedIndex, PCMS_WaveNumR4ComboBox.SelectedIndex);
                //éƒ¨åˆ†é¸æŠžãªã‚‰
                if (PartialSelectFlag == true)
                {
                    // Partials 1 to 3 receive the group index only when they are ticked along with
                    // partial 4. Their handlers copy it back, but an unchanged index raises no
                    // further event.
                    if ((PCMS_PartialSelBox4.IsChecked == true) && (PCMS_PartialSelBox1.IsChecked == true))
                    {
                        PCMS_WaveGroup1ComboBox.SelectedIndex = PCMS_WaveGroup4ComboBox.SelectedIndex;
                    }
                    if ((PCMS_PartialSelBox4.IsChecked == true) && (PCMS_PartialSelBox2.IsChecked == true))
                    {
                        PCMS_WaveGroup2ComboBox.SelectedIndex = PCMS_WaveGroup4ComboBox.SelectedIndex;
                    }
                    if ((PCMS_PartialSelBox4.IsChecked == true) && (PCMS_PartialSelBox3.IsChecked == true))
                    {
                        PCMS_WaveGroup3ComboBox.SelectedIndex = PCMS_WaveGroup4ComboBox.SelectedIndex;
                    }
                }
            }
        }
        /// <summary>
        /// Stores and sends partial 1's left wave number after the user, or another partial's
        /// propagating handler, changes the selection.
        /// </summary>
        private void PCMS_WaveNumL1ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The handler runs only when SetFlag is not true, so it ignores the clearing and
            // refilling done inside a group handler.
            if (!(SetFlag == true))
            {
                int WaveGroupNum = 0;
                // The group is decoded again from partial 1's group box text rather than read from
                // Sav_PCMS_Wave, so the sent group is the one currently shown.
                string WaveGroupNumChar = PCMS_WaveGroup1ComboBox.SelectedValue.ToString().Substring(0, 5);
                switch (WaveGroupNumChar)
                {
                    case "INT: ": WaveGroupNum = 0; break;
                    case "SRX01": WaveGroupNum = 1; break;
                    case "SRX02": WaveGroupNum = 2; break;
                    case "SRX03": WaveGroupNum = 3; break;
                    case "SRX04": WaveGroupNum = 4; break;
                    case "SRX05": WaveGroupNum = 5; break;
                    case "SRX06": WaveGroupNum = 6; break;
                    case "SRX07": WaveGroupNum = 7; break;
                    case "SRX08": WaveGroupNum = 8; break;
                    case "SRX09": WaveGroupNum = 9; break;
                    case "SRX10": WaveGroupNum = 10; break;
                    case "SRX11": WaveGroupNum = 11; break;
                    case "SRX12": WaveGroupNum = 12; break;
                }
                // The list position is saved directly as the wave number, because the list mirrors
                // WaveTable row order. A selection of -1 is stored as -1.
                Sav_PCMS_Wave[Sav_StudioSetPara.SelectedPart, 0].WaveNumL = (short)PCMS_WaveNumL1ComboBox.SelectedIndex;
                // Both the current left and right indices are passed, with "PCMS_WaveNumL" naming
                // the parameter that changed.
                SendPCMSWaveSelectMIDIData("PCMS_WaveNumL", 0, Sav_StudioSetPara.SelectedPart, WaveGroupNum, PCMS_WaveNumL1ComboBox.SelectedIndex, PCMS_WaveNumR1ComboBox.SelectedIndex);
                //éƒ¨åˆ†é¸æŠžãªã‚‰
                if (PartialSelectFlag == true)
                {
                    // This copies the left index, not the group, to other ticked partials, so a
                    // target whose group differs selects the same position in its own list. Each
                    // target stores and sends its value and echoes back, and the echo stops when
                    // the indices match.
                    if ((PCMS_PartialSelBox1.IsChecked == true) && (PCMS_PartialSelBox2.IsChecked == true))
                    {
                        PCMS_WaveNumL2ComboBox.SelectedIndex = PCMS_WaveNumL1ComboBox.SelectedIndex;
                    }
                    if ((PCMS_PartialSelBox1.IsChecked == true) && (PCMS_PartialSelBox3.IsChecked == true))
                    {
                        PCMS_WaveNumL3ComboBox.SelectedIndex = PCMS_WaveNumL1ComboBox.SelectedIndex;
                    }
                    if ((PCMS_PartialSelBox1.IsChecked == true) && (PCMS_PartialSelBox4.IsChecked == true))
                    {
                        PCMS_WaveNumL4ComboBox.SelectedIndex = PCMS_WaveNumL1ComboBox.SelectedIndex;
                    }
                }
            }
        }
        /// <summary>
        /// Does the same for partial 2's left wave number, writing column 1 and sending partial
        /// index 1.
        /// </summary>
        private void PCMS_WaveNumL2ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (!(SetFlag == true))
            {
                int WaveGroupNum = 0;
                string WaveGroupNumChar = PCMS_WaveGroup2ComboBox.SelectedValue.ToString().Substring(0, 5);
                switch (WaveGroupNumChar)
                {
                    case "INT: ": WaveGroupNum = 0; break;
                    case "SRX01": WaveGroupNum = 1; break;
                    case "SRX02": WaveGroupNum = 2; break;
                    case "SRX03": WaveGroupNum = 3; break;
                    case "SRX04": WaveGroupNum = 4; break;
                    case "SRX05": WaveGroupNum = 5; break;
                    case "SRX06": WaveGroupNum = 6; break;
                    case "SRX07": WaveGroupNum = 7; break;
                    case "SRX08": WaveGroupNum = 8; break;
                    case "SRX09": WaveGroupNum = 9; break;
                    case "SRX10": WaveGroupNum = 10; break;
                    case "SRX11": WaveGroupNum = 11; break;
                    case "SRX12": WaveGroupNum = 12; break;
                }
                // This also runs when a group change restores or clamps the left index, so the
                // stored value then matches what the rebuilt list shows.
                Sav_PCMS_Wave[Sav_StudioSetPara.SelectedPart, 1].WaveNumL = (short)PCMS_WaveNumL2ComboBox.SelectedIndex;
                SendPCMSWaveSelectMIDIData("PCMS_WaveNumL", 1, Sav_StudioSetPara.SelectedPart, WaveGroupNum, PCMS_WaveNumL2ComboBox.SelectedIndex, PCMS_WaveNumR2ComboBox.SelectedIndex);
                //éƒ¨åˆ†é¸æŠžãªã‚‰
                if (PartialSelectFlag == true)
                {
                    // Targets are partials 1, 3 and 4, and only when they are ticked together with
                    // partial 2.
                    if ((PCMS_PartialSelBox2.IsChecked == true) && (PCMS_PartialSelBox1.IsChecked == true))
                    {
                        PCMS_WaveNumL1ComboBox.SelectedIndex = PCMS_WaveNumL2ComboBox.SelectedIndex;
                    }
                    if ((PCMS_PartialSelBox2.IsChecked == true) && (PCMS_PartialSelBox3.IsChecked == true))
                    {
                        PCMS_WaveNumL3ComboBox.SelectedIndex = PCMS_WaveNumL2ComboBox.SelectedIndex;
                    }
                    if ((PCMS_PartialSelBox2.IsChecked == true) && (PCMS_PartialSelBox4.IsChecked == true))
                    {
                        PCMS_WaveNumL4ComboBox.SelectedIndex = PCMS_WaveNumL2ComboBox.SelectedIndex;
                    }
                }
            }
        }
        /// <summary>
        /// Does the same for partial 3's left wave number, writing column 2 and sending partial
        /// index 2.
        /// </summary>
        private void PCMS_WaveNumL3ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (!(SetFlag == true))
            {
                int WaveGroupNum = 0;
                // The group is taken from partial 3's own group box, so the group number sent
                // always matches the list this index belongs to.
                string WaveGroupNumChar = PCMS_WaveGroup3ComboBox.SelectedValue.ToString().Substring(0, 5);
                switch (WaveGroupNumChar)
                {
                    case "INT: ": WaveGroupNum = 0; break;
                    case "SRX01": WaveGroupNum = 1; break;
                    case "SRX02": WaveGroupNum = 2; break;
                    case "SRX03": WaveGroupNum = 3; break;
                    case "SRX04": WaveGroupNum = 4; break;
                    case "SRX05": WaveGroupNum = 5; break;
                    case "SRX06": WaveGroupNum = 6; break;
                    case "SRX07": WaveGroupNum = 7; break;
                    case "SRX08": WaveGroupNum = 8; break;
                    case "SRX09": WaveGroupNum = 9; break;
                    case "SRX10": WaveGroupNum = 10; break;
                    case "SRX11": WaveGroupNum = 11; break;
                    case "SRX12": WaveGroupNum = 12; break;
                }
                // The stored short is what the partial-3 group handler later checks against the
                // length of a rebuilt list.
                Sav_PCMS_Wave[Sav_StudioSetPara.SelectedPart, 2].WaveNumL = (short)PCMS_WaveNumL3ComboBox.SelectedIndex;
                SendPCMSWaveSelectMIDIData("PCMS_WaveNumL", 2, Sav_StudioSetPara.SelectedPart, WaveGroupNum, PCMS_WaveNumL3ComboBox.SelectedIndex, PCMS_WaveNumR3ComboBox.SelectedIndex);
                //éƒ¨åˆ†é¸æŠžãªã‚‰
                if (PartialSelectFlag == true)
                {
                    // A copy into a target's left box raises that target's handler, which stores
                    // and sends its own value and then copies back here without further effect.
                    if ((PCMS_PartialSelBox3.IsChecked == true) && (PCMS_PartialSelBox1.IsChecked == true))
                    {
                        PCMS_WaveNumL1ComboBox.SelectedIndex = PCMS_WaveNumL3ComboBox.SelectedIndex;
                    }
                    if ((PCMS_PartialSelBox3.IsChecked == true) && (PCMS_PartialSelBox2.IsChecked == true))
                    {
                        PCMS_WaveNumL2ComboBox.SelectedIndex = PCMS_WaveNumL3ComboBox.SelectedIndex;
                    }
                    if ((PCMS_PartialSelBox3.IsChecked == true) && (PCMS_PartialSelBox4.IsChecked == true))
                    {
                        PCMS_WaveNumL4ComboBox.SelectedIndex = PCMS_WaveNumL3ComboBox.SelectedIndex;
                    }
                }
            }
        }
        /// <summary>
        /// Does the same for partial 4's left wave number, writing column 3 and sending partial
        /// index 3.
        /// </summary>
        private void PCMS_WaveNumL4ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (!(SetFlag == true))
            {
                int WaveGroupNum = 0;
                string WaveGroupNumChar = PCMS_WaveGroup4ComboBox.SelectedValue.ToString().Substring(0, 5);
                switch (WaveGroupNumChar)
                {
                    case "INT: ": WaveGroupNum = 0; break;
                    case "SRX01": WaveGroupNum = 1; break;
                    case "SRX02": WaveGroupNum = 2; break;
                    case "SRX03": WaveGroupNum = 3; break;
                    case "SRX04": WaveGroupNum = 4; break;
                    case "SRX05": WaveGroupNum = 5; break;
                    case "SRX06": WaveGroupNum = 6; break;
                    case "SRX07": WaveGroupNum = 7; break;
                    case "SRX08": WaveGroupNum = 8; break;
                    case "SRX09": WaveGroupNum = 9; break;
                    case "SRX10": WaveGroupNum = 10; break;
                    case "SRX11": WaveGroupNum = 11; break;
                    case "SRX12": WaveGroupNum = 12; break;
                }
                // The value is saved before sending, so Sav_PCMS_Wave already holds the new index
                // even if the send fails.
                Sav_PCMS_Wave[Sav_StudioSetPara.SelectedPart, 3].WaveNumL = (short)PCMS_WaveNumL4ComboBox.SelectedIndex;
                SendPCMSWaveSelectMIDIData("PCMS_WaveNumL", 3, Sav_StudioSetPara.SelectedPart, WaveGroupNum, PCMS_WaveNumL4ComboBox.SelectedIndex, PCMS_WaveNumR4ComboBox.SelectedIndex);
                //éƒ¨åˆ†é¸æŠžãªã‚‰
                if (PartialSelectFlag == true)
                {
                    // Only partials 1 to 3 that are ticked together with partial 4 receive the
                    // index. The other boxes keep their own selection.
                    if ((PCMS_PartialSelBox4.IsChecked == true) && (PCMS_PartialSelBox1.IsChecked == true))
                    {
                        PCMS_WaveNumL1ComboBox.SelectedIndex = PCMS_WaveNumL4ComboBox.SelectedIndex;
                    }
                    if ((PCMS_PartialSelBox4.IsChecked == true) && (PCMS_PartialSelBox2.IsChecked == true))
                    {
                        PCMS_WaveNumL2ComboBox.SelectedIndex = PCMS_WaveNumL4ComboBox.SelectedIndex;
                    }
                    if ((PCMS_PartialSelBox4.IsChecked == true) && (PCMS_PartialSelBox3.IsChecked == true))
                    {
                        PCMS_WaveNumL3ComboBox.SelectedIndex = PCMS_WaveNumL4ComboBox.SelectedIndex;
                    }
                }
            }
        }
        /// <summary>
        /// Handles partial 1's right wave number in the same way as the left handlers, writing
        /// WaveNumR instead.
        /// </summary>
        private void PCMS_WaveNumR1ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (!(SetFlag == true))
            {
                int WaveGroupNum = 0;
                // Uses the same prefix decoding as the left handler for partial 1, so both sides
                // send the same group number.
                string WaveGroupNumChar = PCMS_WaveGroup1ComboBox.SelectedValue.ToString().Substring(0, 5);
                switch (WaveGroupNumChar)
                {
                    case "INT: ": WaveGroupNum = 0; break;
                    case "SRX01": WaveGroupNum = 1; break;
                    case "SRX02": WaveGroupNum = 2; break;
                    case "SRX03": WaveGroupNum = 3; break;
                    case "SRX04": WaveGroupNum = 4; break;
                    case "SRX05": WaveGroupNum = 5; break;
                    case "SRX06": WaveGroupNum = 6; break;
                    case "SRX07": WaveGroupNum = 7; break;
                    case "SRX08": WaveGroupNum = 8; break;
                    case "SRX09": WaveGroupNum = 9; break;
                    case "SRX10": WaveGroupNum = 10; break;
                    case "SRX11": WaveGroupNum = 11; break;
                    case "SRX12": WaveGroupNum = 12; break;
                }
                // Only WaveNumR changes here. The saved left number is left alone even though it
                // is sent again below.
                Sav_PCMS_Wave[Sav_StudioSetPara.SelectedPart, 0].WaveNumR = (short)PCMS_WaveNumR1ComboBox.SelectedIndex;
                // "PCMS_WaveNumR" names the changed side. The left index is still passed, as the
                // send takes both.
                SendPCMSWaveSelectMIDIData("PCMS_WaveNumR", 0, Sav_StudioSetPara.SelectedPart, WaveGroupNum, PCMS_WaveNumL1ComboBox.SelectedIndex, PCMS_WaveNumR1ComboBox.SelectedIndex);
                //éƒ¨åˆ†é¸æŠžãªã‚‰
                if (PartialSelectFlag == true)
                {
                    // This copies only to right boxes, so left selections in the other partials
                    // are not touched.
                    if ((PCMS_PartialSelBox1.IsChecked == true) && (PCMS_PartialSelBox2.IsChecked == true))
                    {
                        PCMS_WaveNumR2ComboBox.SelectedIndex = PCMS_WaveNumR1ComboBox.SelectedIndex;
                    }
                    if ((PCMS_PartialSelBox1.IsChecked == true) && (PCMS_PartialSelBox3.IsChecked == true))
                    {
                        PCMS_WaveNumR3ComboBox.SelectedIndex = PCMS_WaveNumR1ComboBox.SelectedIndex;
                    }
                    if ((PCMS_PartialSelBox1.IsChecked == true) && (PCMS_PartialSelBox4.IsChecked == true))
                    {
                        PCMS_WaveNumR4ComboBox.SelectedIndex = PCMS_WaveNumR1ComboBox.SelectedIndex;
                    }
                }
            }
        }
        /// <summary>
        /// Handles partial 2's right wave number, writing column 1 and sending partial index 1.
        /// </summary>
        private void PCMS_WaveNumR2ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (!(SetFlag == true))
            {
                int WaveGroupNum = 0;
                string WaveGroupNumChar = PCMS_WaveGroup2ComboBox.SelectedValue.ToString().Substring(0, 5);
                switch (WaveGroupNumChar)
                {
                    case "INT: ": WaveGroupNum = 0; break;
                    case "SRX01": WaveGroupNum = 1; break;
                    case "SRX02": WaveGroupNum = 2; break;
                    case "SRX03": WaveGroupNum = 3; break;
                    case "SRX04": WaveGroupNum = 4; break;
                    case "SRX05": WaveGroupNum = 5; break;
                    case "SRX06": WaveGroupNum = 6; break;
                    case "SRX07": WaveGroupNum = 7; break;
                    case "SRX08": WaveGroupNum = 8; break;
                    case "SRX09": WaveGroupNum = 9; break;
                    case "SRX10": WaveGroupNum = 10; break;
                    case "SRX11": WaveGroupNum = 11; break;
                    case "SRX12": WaveGroupNum = 12; break;
                }
                // After a group change this captures the right index that was restored or clamped
                // to 0 in the rebuilt list.
                Sav_PCMS_Wave[Sav_StudioSetPara.SelectedPart, 1].WaveNumR = (short)PCMS_WaveNumR2ComboBox.SelectedIndex;
                SendPCMSWaveSelectMIDIData("PCMS_WaveNumR", 1, Sav_StudioSetPara.SelectedPart, WaveGroupNum, PCMS_WaveNumL2ComboBox.SelectedIndex, PCMS_WaveNumR2ComboBox.SelectedIndex);
                //éƒ¨åˆ†é¸æŠžãªã‚‰
                if (PartialSelectFlag == true)
                {
                    // Targets are partials 1, 3 and 4, and each one echoes back once before the
                    // chain stops.
                    if ((PCMS_PartialSelBox2.IsChecked == true) && (PCMS_PartialSelBox1.IsChecked == true))
                    {
                        PCMS_WaveNumR1ComboBox.SelectedIndex = PCMS_WaveNumR2ComboBox.SelectedIndex;
                    }
                    if ((PCMS_PartialSelBox2.IsChecked == true) && (PCMS_PartialSelBox3.IsChecked == true))
                    {
                        PCMS_WaveNumR3ComboBox.SelectedIndex = PCMS_WaveNumR2ComboBox.SelectedIndex;
                    }
                    if ((PCMS_PartialSelBox2.IsChecked == true) && (PCMS_PartialSelBox4.IsChecked == true))
                    {
                        PCMS_WaveNumR4ComboBox.SelectedIndex = PCMS_WaveNumR2ComboBox.SelectedIndex;
                    }
                }
            }
        }
        /// <summary>
        /// Handles partial 3's right wave number, writing column 2 and sending partial index 2.
        /// </summary>
        private void PCMS_WaveNumR3ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (!(SetFlag == true))
            {
                int WaveGroupNum = 0;
                string WaveGroupNumChar = PCMS_WaveGroup3ComboBox.SelectedValue.ToString().Substring(0, 5);
                switch (WaveGroupNumChar)
                {
                    case "INT: ": WaveGroupNum = 0; break;
                    case "SRX01": WaveGroupNum = 1; break;
                    case "SRX02": WaveGroupNum = 2; break;
                    case "SRX03": WaveGroupNum = 3; break;
                    case "SRX04": WaveGroupNum = 4; break;
                    case "SRX05": WaveGroupNum = 5; break;
                    case "SRX06": WaveGroupNum = 6; break;
                    case "SRX07": WaveGroupNum = 7; break;
                    case "SRX08": WaveGroupNum = 8; break;
                    case "SRX09": WaveGroupNum = 9; break;
                    case "SRX10": WaveGroupNum = 10; break;
                    case "SRX11": WaveGroupNum = 11; break;
                    case "SRX12": WaveGroupNum = 12; break;
                }
                // The cast to short keeps the list position unchanged, since any list index fits
                // in a short only while the table rows stay within that range.
                Sav_PCMS_Wave[Sav_StudioSetPara.SelectedPart, 2].WaveNumR = (short)PCMS_WaveNumR3ComboBox.SelectedIndex;
                SendPCMSWaveSelectMIDIData("PCMS_WaveNumR", 2, Sav_StudioSetPara.SelectedPart, WaveGroupNum, PCMS_WaveNumL3ComboBox.SelectedIndex, PCMS_WaveNumR3ComboBox.SelectedIndex);
                //éƒ¨åˆ†é¸æŠžãªã‚‰
                if (PartialSelectFlag == true)
                {
                    // Propagation needs partial 3 and the target both ticked, and each target then
                    // repeats the store and send for its own slot.
                    if ((PCMS_PartialSelBox3.IsChecked == true) && (PCMS_PartialSelBox1.IsChecked == true))
                    {
                        PCMS_WaveNumR1ComboBox.SelectedIndex = PCMS_WaveNumR3ComboBox.SelectedIndex;
                    }
                    if ((PCMS_PartialSelBox3.IsChecked == true) && (PCMS_PartialSelBox2.IsChecked == true))
                    {
                        PCMS_WaveNumR2ComboBox.SelectedIndex = PCMS_WaveNumR3ComboBox.SelectedIndex;
                    }
                    if ((PCMS_PartialSelBox3.IsChecked == true) && (PCMS_PartialSelBox4.IsChecked == true))
                    {
                        PCMS_WaveNumR4ComboBox.SelectedIndex = PCMS_WaveNumR3ComboBox.SelectedIndex;
                    }
                }
            }
        }
    }
}
