/*
 * Mirrors each change of a PCMS matrix-control switch combo box into the in-memory table
 * Sav_PCMS_MatrixCtrl, then passes the same selection on through SendPCMSParaMIDIData. Every
 * handler reads Sav_StudioSetPara.SelectedPart, which becomes both the table's first index and the
 * send's third argument, so an edit always applies to the currently selected part. The table's
 * second index is the controller number minus one, and the send's last argument is the partial
 * number minus one. The parameter name string carries only the controller and the switch, so the
 * four partials of one switch share a name and differ only by that last argument. Each handler
 * writes the table before it sends, so the stored copy already holds the new value when the send
 * starts.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using System.Windows.Media.Animation;
using System.Timers;
using Timers = System.Timers;
using Microsoft.Win32;


namespace Integra_7Editor
{
    public partial class MainWindow : Window
    {

        /// <summary>
        /// Controller 1 maps to column 0 and Partial4 to send index 3. With SelectedPart 2 and
        /// selection 5, element [2,0].Sw2Partial4 becomes 5 and ("PCMS_Ctrl1Sw2", 5, 2, 3) is sent.
        /// The table gets SelectedIndex cast to byte, while the send gets the int itself. With
        /// nothing selected, SelectedIndex is -1, which the default unchecked cast stores as 255
        /// and the send receives as -1.
        /// </summary>
        private void PCMS_MatrixCtrl1Sw2Partial4ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Update Source Variable
            Sav_PCMS_MatrixCtrl[Sav_StudioSetPara.SelectedPart, 0].Sw2Partial4 = (byte)PCMS_MatrixCtrl1Sw2Partial4ComboBox.SelectedIndex;

            // Send MIDI Data, refer to TComboBox_Edits.pas #1408 ~ 1414
            SendPCMSParaMIDIData("PCMS_Ctrl1Sw2", PCMS_MatrixCtrl1Sw2Partial4ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart, 3);
        }

        /// <summary>
        /// Switch 3 has its own name, "PCMS_Ctrl1Sw3", and Partial1 takes the lowest partial index,
        /// 0. If the table lookup throws for an out-of-range SelectedPart, the send is never
        /// reached.
        /// </summary>
        private void PCMS_MatrixCtrl1Sw3Partial1ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Update Source Variable
            Sav_PCMS_MatrixCtrl[Sav_StudioSetPara.SelectedPart, 0].Sw3Partial1 = (byte)PCMS_MatrixCtrl1Sw3Partial1ComboBox.SelectedIndex;

            // Send MIDI Data, refer to TComboBox_Edits.pas #1424 ~ 1430
            SendPCMSParaMIDIData("PCMS_Ctrl1Sw3", PCMS_MatrixCtrl1Sw3Partial1ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart, 0);
        }

        /// <summary>
        /// Uses the same name as the Partial1 handler for this switch. Only the final argument, 1,
        /// marks that the second partial changed.
        /// </summary>
        private void PCMS_MatrixCtrl1Sw3Partial2ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Update Source Variable
            Sav_PCMS_MatrixCtrl[Sav_StudioSetPara.SelectedPart,0].Sw3Partial2 = (byte)PCMS_MatrixCtrl1Sw3Partial2ComboBox.SelectedIndex;

            // Send MIDI Data, refer to TComboBox_Edits.pas #1440 ~ 1446
            SendPCMSParaMIDIData("PCMS_Ctrl1Sw3", PCMS_MatrixCtrl1Sw3Partial2ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart, 1);
        }

        /// <summary>
        /// Partial3 maps to index 2. With SelectedPart 0 and selection 1, [0,0].Sw3Partial3 becomes
        /// 1 and ("PCMS_Ctrl1Sw3", 1, 0, 2) is sent.
        /// </summary>
        private void PCMS_MatrixCtrl1Sw3Partial3ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Update Source Variable
            Sav_PCMS_MatrixCtrl[Sav_StudioSetPara.SelectedPart,0].Sw3Partial3 = (byte)PCMS_MatrixCtrl1Sw3Partial3ComboBox.SelectedIndex;

            // Send MIDI Data, refer to TComboBox_Edits.pas #1456 ~ 1462
            SendPCMSParaMIDIData("PCMS_Ctrl1Sw3", PCMS_MatrixCtrl1Sw3Partial3ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart, 2);
        }

        /// <summary>
        /// SelectedPart is read twice, once for the table and once for the send. Nothing between
        /// the two reads changes it, so both refer to the same part.
        /// </summary>
        private void PCMS_MatrixCtrl1Sw3Partial4ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Update Source Variable
            Sav_PCMS_MatrixCtrl[Sav_StudioSetPara.SelectedPart, 0].Sw3Partial4 = (byte)PCMS_MatrixCtrl1Sw3Partial4ComboBox.SelectedIndex;

            // Send MIDI Data, refer to TComboBox_Edits.pas #1472 ~ 1478
            SendPCMSParaMIDIData("PCMS_Ctrl1Sw3", PCMS_MatrixCtrl1Sw3Partial4ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart, 3);
        }

        /// <summary>
        /// Switch 4 starts here, with name "PCMS_Ctrl1Sw4", field Sw4Partial1 and partial index 0.
        /// The column stays 0 because this is still controller 1.
        /// </summary>
        private void PCMS_MatrixCtrl1Sw4Partial1ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Update Source Variable
            Sav_PCMS_MatrixCtrl[Sav_StudioSetPara.SelectedPart, 0].Sw4Partial1 = (byte)PCMS_MatrixCtrl1Sw4Partial1ComboBox.SelectedIndex;

            // Send MIDI Data, refer to TComboBox_Edits.pas #1488 ~ 1494
            SendPCMSParaMIDIData("PCMS_Ctrl1Sw4", PCMS_MatrixCtrl1Sw4Partial1ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart, 0);
        }

        /// <summary>
        /// The sender and e arguments are unused. The handler reads its own named combo box, so it
        /// only behaves correctly when attached to that control.
        /// </summary>
        private void PCMS_MatrixCtrl1Sw4Partial2ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Update Source Variable
            Sav_PCMS_MatrixCtrl[Sav_StudioSetPara.SelectedPart,0].Sw4Partial2 = (byte)PCMS_MatrixCtrl1Sw4Partial2ComboBox.SelectedIndex;

            // Send MIDI Data, refer to TComboBox_Edits.pas #1504 ~ 1510
            SendPCMSParaMIDIData("PCMS_Ctrl1Sw4", PCMS_MatrixCtrl1Sw4Partial2ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart, 1);
        }

        /// <summary>
        /// Partial3 of switch 4 goes to index 2. Selection 3 on part 6 stores [6,0].Sw4Partial3 = 3
        /// and sends ("PCMS_Ctrl1Sw4", 3, 6, 2).
        /// </summary>
        private void PCMS_MatrixCtrl1Sw4Partial3ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Update Source Variable
            Sav_PCMS_MatrixCtrl[Sav_StudioSetPara.SelectedPart,0].Sw4Partial3 = (byte)PCMS_MatrixCtrl1Sw4Partial3ComboBox.SelectedIndex;

            // Send MIDI Data, refer to TComboBox_Edits.pas #1520 ~ 1526
            SendPCMSParaMIDIData("PCMS_Ctrl1Sw4", PCMS_MatrixCtrl1Sw4Partial3ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart, 2);
        }

        /// <summary>
        /// Last handler for controller 1; every column-0 write in this group uses the same
        /// field-name pattern, SwNPartialM. The byte cast wraps any index above 255 (256 would
        /// store 0), but the send still receives the unwrapped int.
        /// </summary>
        private void PCMS_MatrixCtrl1Sw4Partial4ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Update Source Variable
            Sav_PCMS_MatrixCtrl[Sav_StudioSetPara.SelectedPart, 0].Sw4Partial4 = (byte)PCMS_MatrixCtrl1Sw4Partial4ComboBox.SelectedIndex;

            // Send MIDI Data, refer to TComboBox_Edits.pas #1536 ~ 1542
            SendPCMSParaMIDIData("PCMS_Ctrl1Sw4", PCMS_MatrixCtrl1Sw4Partial4ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart, 3);
        }

        /// <summary>
        /// Controller 2 moves the table column to 1. With SelectedPart 3 and selection 4,
        /// [3,1].Sw1Partial1 becomes 4 and ("PCMS_Ctrl2Sw1", 4, 3, 0) is sent.
        /// </summary>
        private void PCMS_MatrixCtrl2Sw1Partial1ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Update Source Variable
            Sav_PCMS_MatrixCtrl[Sav_StudioSetPara.SelectedPart, 1].Sw1Partial1 = (byte)PCMS_MatrixCtrl2Sw1Partial1ComboBox.SelectedIndex;

            // Send MIDI Data, refer to TComboBox_Edits.pas #2088 ~ 2094
            SendPCMSParaMIDIData("PCMS_Ctrl2Sw1", PCMS_MatrixCtrl2Sw1Partial1ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart, 0);
        }

        /// <summary>
        /// SelectionChanged is also raised when code sets SelectedIndex, so refreshing this combo
        /// from stored data writes the value back to the table and sends it again.
        /// </summary>
        private void PCMS_MatrixCtrl2Sw1Partial2ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Update Source Variable
            Sav_PCMS_MatrixCtrl[Sav_StudioSetPara.SelectedPart,1].Sw1Partial2 = (byte)PCMS_MatrixCtrl2Sw1Partial2ComboBox.SelectedIndex;

            // Send MIDI Data, refer to TComboBox_Edits.pas #2104 ~ 2110
            SendPCMSParaMIDIData("PCMS_Ctrl2Sw1", PCMS_MatrixCtrl2Sw1Partial2ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart, 1);
        }

        /// <summary>
        /// Partial3 of controller 2, switch 1 maps to index 2. The name prefix changes with the
        /// controller, so this and the controller 1 handlers never share a name.
        /// </summary>
        private void PCMS_MatrixCtrl2Sw1Partial3ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Update Source Variable
            Sav_PCMS_MatrixCtrl[Sav_StudioSetPara.SelectedPart, 1].Sw1Partial3 = (byte)PCMS_MatrixCtrl2Sw1Partial3ComboBox.SelectedIndex;

            // Send MIDI Data, refer to TComboBox_Edits.pas #2120 ~ 2126
            SendPCMSParaMIDIData("PCMS_Ctrl2Sw1", PCMS_MatrixCtrl2Sw1Partial3ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart, 2);
        }

        /// <summary>
        /// Column 1 and partial index 3. Selection 0 on part 0 stores [0,1].Sw1Partial4 = 0 and
        /// sends ("PCMS_Ctrl2Sw1", 0, 0, 3).
        /// </summary>
        private void PCMS_MatrixCtrl2Sw1Partial4ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Update Source Variable
            Sav_PCMS_MatrixCtrl[Sav_StudioSetPara.SelectedPart, 1].Sw1Partial4 = (byte)PCMS_MatrixCtrl2Sw1Partial4ComboBox.SelectedIndex;

            // Send MIDI Data, refer to TComboBox_Edits.pas #2136 ~ 2142
            SendPCMSParaMIDIData("PCMS_Ctrl2Sw1", PCMS_MatrixCtrl2Sw1Partial4ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart, 3);
        }

        /// <summary>
        /// Switch 2 of controller 2 starts, with name "PCMS_Ctrl2Sw2", field Sw2Partial1 and index
        /// 0.
        /// </summary>
        private void PCMS_MatrixCtrl2Sw2Partial1ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Update Source Variable
            Sav_PCMS_MatrixCtrl[Sav_StudioSetPara.SelectedPart, 1].Sw2Partial1 = (byte)PCMS_MatrixCtrl2Sw2Partial1ComboBox.SelectedIndex;

            // Send MIDI Data, refer to TComboBox_Edits.pas #2152 ~ 2158
            SendPCMSParaMIDIData("PCMS_Ctrl2Sw2", PCMS_MatrixCtrl2Sw2Partial1ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart, 0);
        }


        /// <summary>
        /// Index 1 for Partial2. The table assignment comes first, so it is stored even if the send
        /// that follows fails.
        /// </summary>
        private void PCMS_MatrixCtrl2Sw2Partial2ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Update Source Variable
            Sav_PCMS_MatrixCtrl[Sav_StudioSetPara.SelectedPart, 1].Sw2Partial2 = (byte)PCMS_MatrixCtrl2Sw2Partial2ComboBox.SelectedIndex;

            // Send MIDI Data, refer to TComboBox_Edits.pas #2168 ~ 2174
            SendPCMSParaMIDIData("PCMS_Ctrl2Sw2", PCMS_MatrixCtrl2Sw2Partial2ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart, 1);
        }

        /// <summary>
        /// Partial3 maps to index 2. With SelectedPart 5 and selection 2, [5,1].Sw2Partial3 becomes
        /// 2 and ("PCMS_Ctrl2Sw2", 2, 5, 2) is sent.
        /// </summary>
        private void PCMS_MatrixCtrl2Sw2Partial3ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Update Source Variable
            Sav_PCMS_MatrixCtrl[Sav_StudioSetPara.SelectedPart, 1].Sw2Partial3 = (byte)PCMS_MatrixCtrl2Sw2Partial3ComboBox.SelectedIndex;

            // Send MIDI Data, refer to TComboBox_Edits.pas #2184 ~ 2190
            SendPCMSParaMIDIData("PCMS_Ctrl2Sw2", PCMS_MatrixCtrl2Sw2Partial3ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart, 2);
        }

        /// <summary>
        /// Final partial of switch 2. The send receives the raw SelectedIndex, so any range limit
        /// on the value depends on the combo's item count and on SendPCMSParaMIDIData.
        /// </summary>
        private void PCMS_MatrixCtrl2Sw2Partial4ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Update Source Variable
            Sav_PCMS_MatrixCtrl[Sav_StudioSetPara.SelectedPart, 1].Sw2Partial4 = (byte)PCMS_MatrixCtrl2Sw2Partial4ComboBox.SelectedIndex;

            // Send MIDI Data, refer to TComboBox_Edits.pas #2200 ~ 2206
            SendPCMSParaMIDIData("PCMS_Ctrl2Sw2", PCMS_MatrixCtrl2Sw2Partial4ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart, 3);
        }

        /// <summary>
        /// Switch 3 of controller 2 begins at partial index 0 and is written to Sw3Partial1 in
        /// column 1.
        /// </summary>
        private void PCMS_MatrixCtrl2Sw3Partial1ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Update Source Variable
            Sav_PCMS_MatrixCtrl[Sav_StudioSetPara.SelectedPart, 1].Sw3Partial1 = (byte)PCMS_MatrixCtrl2Sw3Partial1ComboBox.SelectedIndex;

            // Send MIDI Data, refer to TComboBox_Edits.pas #2216 ~ 2222
            SendPCMSParaMIDIData("PCMS_Ctrl2Sw3", PCMS_MatrixCtrl2Sw3Partial1ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart, 0);
        }

        /// <summary>
        /// Same name as the Partial1 handler above it; argument 1 alone tells the two apart.
        /// </summary>
        private void PCMS_MatrixCtrl2Sw3Partial2ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Update Source Variable
            Sav_PCMS_MatrixCtrl[Sav_StudioSetPara.SelectedPart, 1].Sw3Partial2 = (byte)PCMS_MatrixCtrl2Sw3Partial2ComboBox.SelectedIndex;

            // Send MIDI Data, refer to TComboBox_Edits.pas #2232 ~ 2238
            SendPCMSParaMIDIData("PCMS_Ctrl2Sw3", PCMS_MatrixCtrl2Sw3Partial2ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart, 1);
        }

        /// <summary>
        /// Selection 7 on part 1 stores [1,1].Sw3Partial3 = 7 and sends ("PCMS_Ctrl2Sw3", 7, 1, 2).
        /// </summary>
        private void PCMS_MatrixCtrl2Sw3Partial3ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Update Source Variable
            Sav_PCMS_MatrixCtrl[Sav_StudioSetPara.SelectedPart, 1].Sw3Partial3 = (byte)PCMS_MatrixCtrl2Sw3Partial3ComboBox.SelectedIndex;

            // Send MIDI Data, refer to TComboBox_Edits.pas #2248 ~ 2254
            SendPCMSParaMIDIData("PCMS_Ctrl2Sw3", PCMS_MatrixCtrl2Sw3Partial3ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart, 2);
        }

        /// <summary>
        /// Index 3 and field Sw3Partial4. Each handler changes a single field, so the other partial
        /// fields of this controller and part keep their values.
        /// </summary>
        private void PCMS_MatrixCtrl2Sw3Partial4ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Update Source Variable
            Sav_PCMS_MatrixCtrl[Sav_StudioSetPara.SelectedPart, 1].Sw3Partial4 = (byte)PCMS_MatrixCtrl2Sw3Partial4ComboBox.SelectedIndex;

            // Send MIDI Data, refer to TComboBox_Edits.pas #2264 ~ 2270
            SendPCMSParaMIDIData("PCMS_Ctrl2Sw3", PCMS_MatrixCtrl2Sw3Partial4ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart, 3);
        }

        /// <summary>
        /// Switch 4 of controller 2 starts, with name "PCMS_Ctrl2Sw4" and index 0.
        /// </summary>
        private void PCMS_MatrixCtrl2Sw4Partial1ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Update Source Variable
            Sav_PCMS_MatrixCtrl[Sav_StudioSetPara.SelectedPart, 1].Sw4Partial1 = (byte)PCMS_MatrixCtrl2Sw4Partial1ComboBox.SelectedIndex;

            // Send MIDI Data, refer to TComboBox_Edits.pas #2280 ~ 2286
            SendPCMSParaMIDIData("PCMS_Ctrl2Sw4", PCMS_MatrixCtrl2Sw4Partial1ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart, 0);
        }

        /// <summary>
        /// Partial2 maps to index 1. The selected part decides which row of the table changes;
        /// other parts' rows are never touched.
        /// </summary>
        private void PCMS_MatrixCtrl2Sw4Partial2ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Update Source Variable
            Sav_PCMS_MatrixCtrl[Sav_StudioSetPara.SelectedPart, 1].Sw4Partial2 = (byte)PCMS_MatrixCtrl2Sw4Partial2ComboBox.SelectedIndex;

            // Send MIDI Data, refer to TComboBox_Edits.pas #2296 ~ 2302
            SendPCMSParaMIDIData("PCMS_Ctrl2Sw4", PCMS_MatrixCtrl2Sw4Partial2ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart, 1);
        }

        /// <summary>
        /// With SelectedPart 8 and selection 4, [8,1].Sw4Partial3 becomes 4 and ("PCMS_Ctrl2Sw4",
        /// 4, 8, 2) is sent.
        /// </summary>
        private void PCMS_MatrixCtrl2Sw4Partial3ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Update Source Variable
            Sav_PCMS_MatrixCtrl[Sav_StudioSetPara.SelectedPart, 1].Sw4Partial3 = (byte)PCMS_MatrixCtrl2Sw4Partial3ComboBox.SelectedIndex;

            // Send MIDI Data, refer to TComboBox_Edits.pas #2312 ~ 2318
            SendPCMSParaMIDIData("PCMS_Ctrl2Sw4", PCMS_MatrixCtrl2Sw4Partial3ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart, 2);
        }

        /// <summary>
        /// Last handler of controller 2: column 1, field Sw4Partial4, index 3.
        /// </summary>
        private void PCMS_MatrixCtrl2Sw4Partial4ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Update Source Variable
            Sav_PCMS_MatrixCtrl[Sav_StudioSetPara.SelectedPart, 1].Sw4Partial4 = (byte)PCMS_MatrixCtrl2Sw4Partial4ComboBox.SelectedIndex;

            // Send MIDI Data, refer to TComboBox_Edits.pas #2328 ~ 2334
            SendPCMSParaMIDIData("PCMS_Ctrl2Sw4", PCMS_MatrixCtrl2Sw4Partial4ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart, 3);
        }

        /// <summary>
        /// Controller 3 moves the column to 2. With part 2 and selection 1, [2,2].Sw1Partial1
        /// becomes 1 and ("PCMS_Ctrl3Sw1", 1, 2, 0) is sent.
        /// </summary>
        private void PCMS_MatrixCtrl3Sw1Partial1ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Update Source Variable
            Sav_PCMS_MatrixCtrl[Sav_StudioSetPara.SelectedPart, 2].Sw1Partial1 = (byte)PCMS_MatrixCtrl3Sw1Partial1ComboBox.SelectedIndex;

            // Send MIDI Data, refer to TComboBox_Edits.pas #2344 ~ 2350
            SendPCMSParaMIDIData("PCMS_Ctrl3Sw1", PCMS_MatrixCtrl3Sw1Partial1ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart, 0);
        }

        /// <summary>
        /// Partial2 maps to index 1 under the shared name "PCMS_Ctrl3Sw1".
        /// </summary>
        private void PCMS_MatrixCtrl3Sw1Partial2ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Update Source Variable
            Sav_PCMS_MatrixCtrl[Sav_StudioSetPara.SelectedPart, 2].Sw1Partial2 = (byte)PCMS_MatrixCtrl3Sw1Partial2ComboBox.SelectedIndex;

            // Send MIDI Data, refer to TComboBox_Edits.pas #2360 ~ 2366
            SendPCMSParaMIDIData("PCMS_Ctrl3Sw1", PCMS_MatrixCtrl3Sw1Partial2ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart, 1);
        }

        /// <summary>
        /// Index 2 for Partial3. When no item is selected, the table gets 255 and the send gets -1,
        /// as in every handler here.
        /// </summary>
        private void PCMS_MatrixCtrl3Sw1Partial3ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Update Source Variable
            Sav_PCMS_MatrixCtrl[Sav_StudioSetPara.SelectedPart, 2].Sw1Partial3 = (byte)PCMS_MatrixCtrl3Sw1Partial3ComboBox.SelectedIndex;

            // Send MIDI Data, refer to TComboBox_Edits.pas #2376 ~ 2382
            SendPCMSParaMIDIData("PCMS_Ctrl3Sw1", PCMS_MatrixCtrl3Sw1Partial3ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart, 2);
        }

        /// <summary>
        /// Index 3, field Sw1Partial4, column 2; this completes switch 1 of controller 3.
        /// </summary>
        private void PCMS_MatrixCtrl3Sw1Partial4ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Update Source Variable
            Sav_PCMS_MatrixCtrl[Sav_StudioSetPara.SelectedPart, 2].Sw1Partial4 = (byte)PCMS_MatrixCtrl3Sw1Partial4ComboBox.SelectedIndex;

            // Send MIDI Data, refer to TComboBox_Edits.pas #2392 ~ 2398
            SendPCMSParaMIDIData("PCMS_Ctrl3Sw1", PCMS_MatrixCtrl3Sw1Partial4ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart, 3);
        }

        /// <summary>
        /// Switch 2 of controller 3 starts: name "PCMS_Ctrl3Sw2", field Sw2Partial1, index 0.
        /// </summary>
        private void PCMS_MatrixCtrl3Sw2Partial1ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Update Source Variable
            Sav_PCMS_MatrixCtrl[Sav_StudioSetPara.SelectedPart, 2].Sw2Partial1 = (byte)PCMS_MatrixCtrl3Sw2Partial1ComboBox.SelectedIndex;

            // Send MIDI Data, refer to TComboBox_Edits.pas #2408 ~ 2414
            SendPCMSParaMIDIData("PCMS_Ctrl3Sw2", PCMS_MatrixCtrl3Sw2Partial1ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart, 0);
        }


        /// <summary>
        /// Partial2 maps to index 1. Selection 6 on part 4 stores [4,2].Sw2Partial2 = 6 and sends
        /// ("PCMS_Ctrl3Sw2", 6, 4, 1).
        /// </summary>
        private void PCMS_MatrixCtrl3Sw2Partial2ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Update Source Variable
            Sav_PCMS_MatrixCtrl[Sav_StudioSetPara.SelectedPart, 2].Sw2Partial2 = (byte)PCMS_MatrixCtrl3Sw2Partial2ComboBox.SelectedIndex;

            // Send MIDI Data, refer to TComboBox_Edits.pas #2424 ~ 2430
            SendPCMSParaMIDIData("PCMS_Ctrl3Sw2", PCMS_MatrixCtrl3Sw2Partial2ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart, 1);
        }

        /// <summary>
        /// Index 2 and field Sw2Partial3. The column index and the name prefix both follow from
        /// controller 3, so changing one without the other splits the table from what is sent.
        /// </summary>
        private void PCMS_MatrixCtrl3Sw2Partial3ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Update Source Variable
            Sav_PCMS_MatrixCtrl[Sav_StudioSetPara.SelectedPart, 2].Sw2Partial3 = (byte)PCMS_MatrixCtrl3Sw2Partial3ComboBox.SelectedIndex;

            // Send MIDI Data, refer to TComboBox_Edits.pas #2440 ~ 2446
            SendPCMSParaMIDIData("PCMS_Ctrl3Sw2", PCMS_MatrixCtrl3Sw2Partial3ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart, 2);
        }

        /// <summary>
        /// Final partial of controller 3, switch 2, sent with index 3.
        /// </summary>
        private void PCMS_MatrixCtrl3Sw2Partial4ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Update Source Variable
            Sav_PCMS_MatrixCtrl[Sav_StudioSetPara.SelectedPart, 2].Sw2Partial4 = (byte)PCMS_MatrixCtrl3Sw2Partial4ComboBox.SelectedIndex;

            // Send MIDI Data, refer to TComboBox_Edits.pas #2456 ~ 2462
            SendPCMSParaMIDIData("PCMS_Ctrl3Sw2", PCMS_MatrixCtrl3Sw2Partial4ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart, 3);
        }

        /// <summary>
        /// Switch 3 of controller 3 starts at index 0 under the name "PCMS_Ctrl3Sw3".
        /// </summary>
        private void PCMS_MatrixCtrl3Sw3Partial1ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Update Source Variable
            Sav_PCMS_MatrixCtrl[Sav_StudioSetPara.SelectedPart, 2].Sw3Partial1 = (byte)PCMS_MatrixCtrl3Sw3Partial1ComboBox.SelectedIndex;

            // Send MIDI Data, refer to TComboBox_Edits.pas #2472 ~ 2478
            SendPCMSParaMIDIData("PCMS_Ctrl3Sw3", PCMS_MatrixCtrl3Sw3Partial1ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart, 0);
        }

        /// <summary>
        /// Partial2 maps to index 1. With part 0 and selection 2, [0,2].Sw3Partial2 becomes 2 and
        /// ("PCMS_Ctrl3Sw3", 2, 0, 1) is sent.
        /// </summary>
        private void PCMS_MatrixCtrl3Sw3Partial2ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Update Source Variable
            Sav_PCMS_MatrixCtrl[Sav_StudioSetPara.SelectedPart, 2].Sw3Partial2 = (byte)PCMS_MatrixCtrl3Sw3Partial2ComboBox.SelectedIndex;

            // Send MIDI Data, refer to TComboBox_Edits.pas #2488 ~ 2494
            SendPCMSParaMIDIData("PCMS_Ctrl3Sw3", PCMS_MatrixCtrl3Sw3Partial2ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart, 1);
        }

        /// <summary>
        /// Index 2 and field Sw3Partial3 in column 2.
        /// </summary>
        private void PCMS_MatrixCtrl3Sw3Partial3ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Update Source Variable
            Sav_PCMS_MatrixCtrl[Sav_StudioSetPara.SelectedPart, 2].Sw3Partial3 = (byte)PCMS_MatrixCtrl3Sw3Partial3ComboBox.SelectedIndex;

            // Send MIDI Data, refer to TComboBox_Edits.pas #2504 ~ 2510
            SendPCMSParaMIDIData("PCMS_Ctrl3Sw3", PCMS_MatrixCtrl3Sw3Partial3ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart, 2);
        }

        /// <summary>
        /// Index 3 completes switch 3 of controller 3. A programmatic SelectedIndex change here
        /// also triggers a send.
        /// </summary>
        private void PCMS_MatrixCtrl3Sw3Partial4ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Update Source Variable
            Sav_PCMS_MatrixCtrl[Sav_StudioSetPara.SelectedPart, 2].Sw3Partial4 = (byte)PCMS_MatrixCtrl3Sw3Partial4ComboBox.SelectedIndex;

            // Send MIDI Data, refer to TComboBox_Edits.pas #2520 ~ 2526
            SendPCMSParaMIDIData("PCMS_Ctrl3Sw3", PCMS_MatrixCtrl3Sw3Partial4ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart, 3);
        }

        /// <summary>
        /// Switch 4 of controller 3 begins: name "PCMS_Ctrl3Sw4", field Sw4Partial1, index 0.
        /// </summary>
        private void PCMS_MatrixCtrl3Sw4Partial1ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Update Source Variable
            Sav_PCMS_MatrixCtrl[Sav_StudioSetPara.SelectedPart, 2].Sw4Partial1 = (byte)PCMS_MatrixCtrl3Sw4Partial1ComboBox.SelectedIndex;

            // Send MIDI Data, refer to TComboBox_Edits.pas #2536 ~ 2542
            SendPCMSParaMIDIData("PCMS_Ctrl3Sw4", PCMS_MatrixCtrl3Sw4Partial1ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart, 0);
        }

        /// <summary>
        /// Partial2 maps to index 1. Selection 3 on part 9 stores [9,2].Sw4Partial2 = 3 and sends
        /// ("PCMS_Ctrl3Sw4", 3, 9, 1).
        /// </summary>
        private void PCMS_MatrixCtrl3Sw4Partial2ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Update Source Variable
            Sav_PCMS_MatrixCtrl[Sav_StudioSetPara.SelectedPart, 2].Sw4Partial2 = (byte)PCMS_MatrixCtrl3Sw4Partial2ComboBox.SelectedIndex;

            // Send MIDI Data, refer to TComboBox_Edits.pas #2552 ~ 2558
            SendPCMSParaMIDIData("PCMS_Ctrl3Sw4", PCMS_MatrixCtrl3Sw4Partial2ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart, 1);
        }

        /// <summary>
        /// Index 2, field Sw4Partial3, column 2.
        /// </summary>
        private void PCMS_MatrixCtrl3Sw4Partial3ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Update Source Variable
            Sav_PCMS_MatrixCtrl[Sav_StudioSetPara.SelectedPart, 2].Sw4Partial3 = (byte)PCMS_MatrixCtrl3Sw4Partial3ComboBox.SelectedIndex;

            // Send MIDI Data, refer to TComboBox_Edits.pas #2568 ~ 2574
            SendPCMSParaMIDIData("PCMS_Ctrl3Sw4", PCMS_MatrixCtrl3Sw4Partial3ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart, 2);
        }

        /// <summary>
        /// Last handler of controller 3; the field Sw4Partial4 and index 3 both match the control's
        /// name.
        /// </summary>
        private void PCMS_MatrixCtrl3Sw4Partial4ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Update Source Variable
            Sav_PCMS_MatrixCtrl[Sav_StudioSetPara.SelectedPart, 2].Sw4Partial4 = (byte)PCMS_MatrixCtrl3Sw4Partial4ComboBox.SelectedIndex;

            // Send MIDI Data, refer to TComboBox_Edits.pas #2584 ~ 2590
            SendPCMSParaMIDIData("PCMS_Ctrl3Sw4", PCMS_MatrixCtrl3Sw4Partial4ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart, 3);
        }

        /// <summary>
        /// Controller 4 moves the column to 3. With part 1 and selection 5, [1,3].Sw1Partial1
        /// becomes 5 and ("PCMS_Ctrl4Sw1", 5, 1, 0) is sent.
        /// </summary>
        private void PCMS_MatrixCtrl4Sw1Partial1ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Update Source Variable
            Sav_PCMS_MatrixCtrl[Sav_StudioSetPara.SelectedPart, 3].Sw1Partial1 = (byte)PCMS_MatrixCtrl4Sw1Partial1ComboBox.SelectedIndex;

            // Send MIDI Data, refer to TComboBox_Edits.pas #2600 ~ 2606
            SendPCMSParaMIDIData("PCMS_Ctrl4Sw1", PCMS_MatrixCtrl4Sw1Partial1ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart, 0);
        }

        /// <summary>
        /// Partial2 maps to index 1 under the name "PCMS_Ctrl4Sw1".
        /// </summary>
        private void PCMS_MatrixCtrl4Sw1Partial2ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Update Source Variable
            Sav_PCMS_MatrixCtrl[Sav_StudioSetPara.SelectedPart, 3].Sw1Partial2 = (byte)PCMS_MatrixCtrl4Sw1Partial2ComboBox.SelectedIndex;

            // Send MIDI Data, refer to TComboBox_Edits.pas #2616 ~ 2622
            SendPCMSParaMIDIData("PCMS_Ctrl4Sw1", PCMS_MatrixCtrl4Sw1Partial2ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart, 1);
        }

        /// <summary>
        /// Index 2 and field Sw1Partial3 in column 3.
        /// </summary>
        private void PCMS_MatrixCtrl4Sw1Partial3ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Update Source Variable
            Sav_PCMS_MatrixCtrl[Sav_StudioSetPara.SelectedPart, 3].Sw1Partial3 = (byte)PCMS_MatrixCtrl4Sw1Partial3ComboBox.SelectedIndex;

            // Send MIDI Data, refer to TComboBox_Edits.pas #2632 ~ 2638
            SendPCMSParaMIDIData("PCMS_Ctrl4Sw1", PCMS_MatrixCtrl4Sw1Partial3ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart, 2);
        }

        /// <summary>
        /// Index 3 completes switch 1 of controller 4.
        /// </summary>
        private void PCMS_MatrixCtrl4Sw1Partial4ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Update Source Variable
            Sav_PCMS_MatrixCtrl[Sav_StudioSetPara.SelectedPart, 3].Sw1Partial4 = (byte)PCMS_MatrixCtrl4Sw1Partial4ComboBox.SelectedIndex;

            // Send MIDI Data, refer to TComboBox_Edits.pas #2648 ~ 2654
            SendPCMSParaMIDIData("PCMS_Ctrl4Sw1", PCMS_MatrixCtrl4Sw1Partial4ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart, 3);
        }

        /// <summary>
        /// Switch 2 of controller 4 starts: name "PCMS_Ctrl4Sw2", field Sw2Partial1, index 0.
        /// </summary>
        private void PCMS_MatrixCtrl4Sw2Partial1ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Update Source Variable
            Sav_PCMS_MatrixCtrl[Sav_StudioSetPara.SelectedPart, 3].Sw2Partial1 = (byte)PCMS_MatrixCtrl4Sw2Partial1ComboBox.SelectedIndex;

            // Send MIDI Data, refer to TComboBox_Edits.pas #2664 ~ 2670
            SendPCMSParaMIDIData("PCMS_Ctrl4Sw2", PCMS_MatrixCtrl4Sw2Partial1ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart, 0);
        }


        /// <summary>
        /// Partial2 maps to index 1. Selection 2 on part 3 stores [3,3].Sw2Partial2 = 2 and sends
        /// ("PCMS_Ctrl4Sw2", 2, 3, 1).
        /// </summary>
        private void PCMS_MatrixCtrl4Sw2Partial2ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Update Source Variable
            Sav_PCMS_MatrixCtrl[Sav_StudioSetPara.SelectedPart, 3].Sw2Partial2 = (byte)PCMS_MatrixCtrl4Sw2Partial2ComboBox.SelectedIndex;

            // Send MIDI Data, refer to TComboBox_Edits.pas #2680 ~ 2686
            SendPCMSParaMIDIData("PCMS_Ctrl4Sw2", PCMS_MatrixCtrl4Sw2Partial2ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart, 1);
        }

        /// <summary>
        /// Index 2 and field Sw2Partial3, column 3.
        /// </summary>
        private void PCMS_MatrixCtrl4Sw2Partial3ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Update Source Variable
            Sav_PCMS_MatrixCtrl[Sav_StudioSetPara.SelectedPart, 3].Sw2Partial3 = (byte)PCMS_MatrixCtrl4Sw2Partial3ComboBox.SelectedIndex;

            // Send MIDI Data, refer to TComboBox_Edits.pas #2696 ~ 2702
            SendPCMSParaMIDIData("PCMS_Ctrl4Sw2", PCMS_MatrixCtrl4Sw2Partial3ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart, 2);
        }

        /// <summary>
        /// Final partial of controller 4, switch 2, with index 3 and field Sw2Partial4.
        /// </summary>
        private void PCMS_MatrixCtrl4Sw2Partial4ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Update Source Variable
            Sav_PCMS_MatrixCtrl[Sav_StudioSetPara.SelectedPart, 3].Sw2Partial4 = (byte)PCMS_MatrixCtrl4Sw2Partial4ComboBox.SelectedIndex;

            // Send MIDI Data, refer to TComboBox_Edits.pas #2712 ~ 2718
            SendPCMSParaMIDIData("PCMS_Ctrl4Sw2", PCMS_MatrixCtrl4Sw2Partial4ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart, 3);
        }

        /// <summary>
        /// Switch 3 of controller 4 starts at index 0 under the name "PCMS_Ctrl4Sw3", written to
        /// Sw3Partial1.
        /// </summary>
        private void PCMS_MatrixCtrl4Sw3Partial1ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Update Source Variable
            Sav_PCMS_MatrixCtrl[Sav_StudioSetPara.SelectedPart, 3].Sw3Partial1 = (byte)PCMS_MatrixCtrl4Sw3Partial1ComboBox.SelectedIndex;

            // Send MIDI Data, refer to TComboBox_Edits.pas #2728 ~ 2734
            SendPCMSParaMIDIData("PCMS_Ctrl4Sw3", PCMS_MatrixCtrl4Sw3Partial1ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart, 0);
        }

        /// <summary>
        /// Partial2 maps to index 1. With part 5 and selection 4, [5,3].Sw3Partial2 becomes 4 and
        /// ("PCMS_Ctrl4Sw3", 4, 5, 1) is sent.
        /// </summary>
        private void PCMS_MatrixCtrl4Sw3Partial2ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Update Source Variable
            Sav_PCMS_MatrixCtrl[Sav_StudioSetPara.SelectedPart, 3].Sw3Partial2 = (byte)PCMS_MatrixCtrl4Sw3Partial2ComboBox.SelectedIndex;

            // Send MIDI Data, refer to TComboBox_Edits.pas #2744 ~ 2750
            SendPCMSParaMIDIData("PCMS_Ctrl4Sw3", PCMS_MatrixCtrl4Sw3Partial2ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart, 1);
        }
    }

}
