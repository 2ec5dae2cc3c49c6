/*
 * Event handlers that keep the per-part matrix control table in step with the editor's controls
 * and send each change out as MIDI. Every handler writes the control's current selection or
 * position into Sav_PCMS_MatrixCtrl. That table is indexed first by the selected part of
 * Sav_StudioSetPara, then by a zero-based controller slot (Ctrl1 is 0, Ctrl4 is 3). Each handler
 * then passes a parameter name, the value and the part to a sender. Source and destination combo
 * boxes send SelectedIndex through SendMIDIData, and sensitivity scroll bars also refresh a text
 * block with a signed reading centred on 63. Switch combo boxes go through SendPCMSParaMIDIData,
 * which takes one more argument, a zero-based partial index.
 */
using System;
using System.IO.Ports;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using System.Windows.Media;
using System.Media;

namespace Integra_7Editor
{
    public partial class MainWindow : Window, IDisposable
    {
        #region Matrix control
        /// <summary>
        /// Ctrl2 is slot 1 of the second table index. The value stored is the combo box's
        /// SelectedIndex, so the order of the items in the combo box fixes the code written and
        /// sent for each choice. Reordering the items changes what the table holds and what goes
        /// out.
        /// </summary>
        private void PCMS_MatrixCtrl2SourceComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The control is read by its field name, not through sender, so this handler only
            // reports the combo box it is named after even if wired to another one.
            Sav_PCMS_MatrixCtrl[(int)Sav_StudioSetPara.SelectedPart, 1].Source = (byte)PCMS_MatrixCtrl2SourceComboBox.SelectedIndex;
            // The name string selects the parameter SendMIDIData sends. It has to agree with the
            // slot used on the line above, here Ctrl2 with slot 1, or the table and the sent
            // parameter drift apart.
            SendMIDIData("PCMS_Ctrl2Source", PCMS_MatrixCtrl2SourceComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart);
        }
        /// <summary>
        /// WPF raises SelectionChanged when code sets SelectedIndex as well as when the user picks
        /// an item, so any change made from code also runs this handler and sends a message.
        /// </summary>
        private void PCMS_MatrixCtrl3SourceComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Ctrl3 maps to slot 2.
            Sav_PCMS_MatrixCtrl[(int)Sav_StudioSetPara.SelectedPart, 2].Source = (byte)PCMS_MatrixCtrl3SourceComboBox.SelectedIndex;
            // The part is passed to the sender as it is, without the int cast used for indexing.
            SendMIDIData("PCMS_Ctrl3Source", PCMS_MatrixCtrl3SourceComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart);
        }

        /// <summary>
        /// Ctrl4 maps to slot 3, the highest slot any handler here uses.
        /// </summary>
        private void PCMS_MatrixCtrl4SourceComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PCMS_MatrixCtrl[(int)Sav_StudioSetPara.SelectedPart, 3].Source = (byte)PCMS_MatrixCtrl4SourceComboBox.SelectedIndex;
            // Name and slot must again agree: PCMS_Ctrl4Source belongs with slot 3.
            SendMIDIData("PCMS_Ctrl4Source", PCMS_MatrixCtrl4SourceComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart);
        }

        /// <summary>
        /// Destination handlers follow the same store-then-send pattern. Dest1 to Dest4 are
        /// separate byte fields of one table entry, so the four Ctrl1 destination handlers all
        /// write to the slot 0 entry, each to its own field.
        /// </summary>
        private void PCMS_MatrixCtrl1Dest1ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The byte cast keeps the table compact; an index above 255 would not fit, so the
            // combo box's item count bounds what can be stored.
            Sav_PCMS_MatrixCtrl[(int)Sav_StudioSetPara.SelectedPart, 0].Dest1 = (byte)PCMS_MatrixCtrl1Dest1ComboBox.SelectedIndex;
            // The value sent is the int SelectedIndex read from the control, not the byte just
            // written to the table.
            SendMIDIData("PCMS_Ctrl1Dest1", PCMS_MatrixCtrl1Dest1ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart);
        }
        /// <summary>
        /// Same slot 0 entry as Dest1; only the Dest2 field and the parameter name change.
        /// </summary>
        private void PCMS_MatrixCtrl1Dest2ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PCMS_MatrixCtrl[(int)Sav_StudioSetPara.SelectedPart, 0].Dest2 = (byte)PCMS_MatrixCtrl1Dest2ComboBox.SelectedIndex;
            SendMIDIData("PCMS_Ctrl1Dest2", PCMS_MatrixCtrl1Dest2ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart);
        }
        /// <summary>
        /// Dest3 of Ctrl1, still slot 0.
        /// </summary>
        private void PCMS_MatrixCtrl1Dest3ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PCMS_MatrixCtrl[(int)Sav_StudioSetPara.SelectedPart, 0].Dest3 = (byte)PCMS_MatrixCtrl1Dest3ComboBox.SelectedIndex;
            SendMIDIData("PCMS_Ctrl1Dest3", PCMS_MatrixCtrl1Dest3ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart);
        }
        /// <summary>
        /// Dest4 of Ctrl1, the last destination field of the slot 0 entry.
        /// </summary>
        private void PCMS_MatrixCtrl1Dest4ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PCMS_MatrixCtrl[(int)Sav_StudioSetPara.SelectedPart, 0].Dest4 = (byte)PCMS_MatrixCtrl1Dest4ComboBox.SelectedIndex;
            SendMIDIData("PCMS_Ctrl1Dest4", PCMS_MatrixCtrl1Dest4ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart);
        }


        /// <summary>
        /// Ctrl2 destinations use slot 1. If the slot were changed here while the name stayed
        /// PCMS_Ctrl2Dest1, the table would update another controller's entry while the device
        /// received Ctrl2's value.
        /// </summary>
        private void PCMS_MatrixCtrl2Dest1ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PCMS_MatrixCtrl[(int)Sav_StudioSetPara.SelectedPart, 1].Dest1 = (byte)PCMS_MatrixCtrl2Dest1ComboBox.SelectedIndex;
            SendMIDIData("PCMS_Ctrl2Dest1", PCMS_MatrixCtrl2Dest1ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart);
        }
        /// <summary>
        /// Dest2 of Ctrl2, slot 1.
        /// </summary>
        private void PCMS_MatrixCtrl2Dest2ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PCMS_MatrixCtrl[(int)Sav_StudioSetPara.SelectedPart, 1].Dest2 = (byte)PCMS_MatrixCtrl2Dest2ComboBox.SelectedIndex;
            SendMIDIData("PCMS_Ctrl2Dest2", PCMS_MatrixCtrl2Dest2ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart);
        }
        /// <summary>
        /// Dest3 of Ctrl2, slot 1.
        /// </summary>
        private void PCMS_MatrixCtrl2Dest3ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PCMS_MatrixCtrl[(int)Sav_StudioSetPara.SelectedPart, 1].Dest3 = (byte)PCMS_MatrixCtrl2Dest3ComboBox.SelectedIndex;
            SendMIDIData("PCMS_Ctrl2Dest3", PCMS_MatrixCtrl2Dest3ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart);
        }
        /// <summary>
        /// Dest4 of Ctrl2, slot 1.
        /// </summary>
        private void PCMS_MatrixCtrl2Dest4ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PCMS_MatrixCtrl[(int)Sav_StudioSetPara.SelectedPart, 1].Dest4 = (byte)PCMS_MatrixCtrl2Dest4ComboBox.SelectedIndex;
            SendMIDIData("PCMS_Ctrl2Dest4", PCMS_MatrixCtrl2Dest4ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart);
        }

        /// <summary>
        /// Ctrl3 destinations use slot 2, paired with the PCMS_Ctrl3 names.
        /// </summary>
        private void PCMS_MatrixCtrl3Dest1ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PCMS_MatrixCtrl[(int)Sav_StudioSetPara.SelectedPart, 2].Dest1 = (byte)PCMS_MatrixCtrl3Dest1ComboBox.SelectedIndex;
            SendMIDIData("PCMS_Ctrl3Dest1", PCMS_MatrixCtrl3Dest1ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart);
        }
        /// <summary>
        /// Dest2 of Ctrl3, slot 2.
        /// </summary>
        private void PCMS_MatrixCtrl3Dest2ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PCMS_MatrixCtrl[(int)Sav_StudioSetPara.SelectedPart, 2].Dest2 = (byte)PCMS_MatrixCtrl3Dest2ComboBox.SelectedIndex;
            SendMIDIData("PCMS_Ctrl3Dest2", PCMS_MatrixCtrl3Dest2ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart);
        }
        /// <summary>
        /// Dest3 of Ctrl3, slot 2.
        /// </summary>
        private void PCMS_MatrixCtrl3Dest3ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PCMS_MatrixCtrl[(int)Sav_StudioSetPara.SelectedPart, 2].Dest3 = (byte)PCMS_MatrixCtrl3Dest3ComboBox.SelectedIndex;
            SendMIDIData("PCMS_Ctrl3Dest3", PCMS_MatrixCtrl3Dest3ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart);
        }
        /// <summary>
        /// Dest4 of Ctrl3, slot 2.
        /// </summary>
        private void PCMS_MatrixCtrl3Dest4ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PCMS_MatrixCtrl[(int)Sav_StudioSetPara.SelectedPart, 2].Dest4 = (byte)PCMS_MatrixCtrl3Dest4ComboBox.SelectedIndex;
            SendMIDIData("PCMS_Ctrl3Dest4", PCMS_MatrixCtrl3Dest4ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart);
        }

        /// <summary>
        /// Ctrl4 destinations use slot 3, paired with the PCMS_Ctrl4 names.
        /// </summary>
        private void PCMS_MatrixCtrl4Dest1ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PCMS_MatrixCtrl[(int)Sav_StudioSetPara.SelectedPart, 3].Dest1 = (byte)PCMS_MatrixCtrl4Dest1ComboBox.SelectedIndex;
            SendMIDIData("PCMS_Ctrl4Dest1", PCMS_MatrixCtrl4Dest1ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart);
        }
        /// <summary>
        /// Dest2 of Ctrl4, slot 3.
        /// </summary>
        private void PCMS_MatrixCtrl4Dest2ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PCMS_MatrixCtrl[(int)Sav_StudioSetPara.SelectedPart, 3].Dest2 = (byte)PCMS_MatrixCtrl4Dest2ComboBox.SelectedIndex;
            SendMIDIData("PCMS_Ctrl4Dest2", PCMS_MatrixCtrl4Dest2ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart);
        }
        /// <summary>
        /// Dest3 of Ctrl4, slot 3.
        /// </summary>
        private void PCMS_MatrixCtrl4Dest3ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PCMS_MatrixCtrl[(int)Sav_StudioSetPara.SelectedPart, 3].Dest3 = (byte)PCMS_MatrixCtrl4Dest3ComboBox.SelectedIndex;
            SendMIDIData("PCMS_Ctrl4Dest3", PCMS_MatrixCtrl4Dest3ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart);
        }
        /// <summary>
        /// Dest4 of Ctrl4, slot 3, the last destination handler.
        /// </summary>
        private void PCMS_MatrixCtrl4Dest4ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PCMS_MatrixCtrl[(int)Sav_StudioSetPara.SelectedPart, 3].Dest4 = (byte)PCMS_MatrixCtrl4Dest4ComboBox.SelectedIndex;
            SendMIDIData("PCMS_Ctrl4Dest4", PCMS_MatrixCtrl4Dest4ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart);
        }

        /// <summary>
        /// The scroll bar holds a raw position in which 63 means zero. The text shows the position
        /// minus 63, with a plus sign added above 63. For example, 80 shows +17, 63 shows 0, and 40
        /// shows -23.
        /// </summary>
        private void PCMS_MatrixCtrl1Sens1ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // The (int) cast truncates the double toward zero, so a position of 70.9 is read as 70
            // and shows +7. A position between 63 and 64 therefore counts as 63 and takes the
            // unsigned branch.
            if ((int)PCMS_MatrixCtrl1Sens1ScrollBar.Value > 63)
            {
                PCMS_MatrixCtrl1Sens1TextBlock.Text = "+" + ((int)PCMS_MatrixCtrl1Sens1ScrollBar.Value - 63).ToString();
            }
            else
            {
                // No sign is added here: zero prints as 0, and negative results already carry a
                // minus from ToString.
                PCMS_MatrixCtrl1Sens1TextBlock.Text = ((int)PCMS_MatrixCtrl1Sens1ScrollBar.Value - 63).ToString();
            }
            // The table keeps the raw position, not the signed display value, so a position of 80
            // is stored as 80, not 17.
            Sav_PCMS_MatrixCtrl[(int)Sav_StudioSetPara.SelectedPart, 0].Sens1 = (byte)PCMS_MatrixCtrl1Sens1ScrollBar.Value;
            // The send reads the value back from the table, so it must come after the store above.
            // Swapping the two lines would send the value left by the previous change.
            SendMIDIData("PCMS_Ctrl1Sens1", Sav_PCMS_MatrixCtrl[(int)Sav_StudioSetPara.SelectedPart, 0].Sens1, Sav_StudioSetPara.SelectedPart);
        }
        /// <summary>
        /// Sens2 of Ctrl1 repeats the Sens1 steps with its own scroll bar, text block and field.
        /// </summary>
        private void PCMS_MatrixCtrl1Sens2ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if ((int)PCMS_MatrixCtrl1Sens2ScrollBar.Value > 63)
            {
                PCMS_MatrixCtrl1Sens2TextBlock.Text = "+" + ((int)PCMS_MatrixCtrl1Sens2ScrollBar.Value - 63).ToString();
            }
            else
            {
                PCMS_MatrixCtrl1Sens2TextBlock.Text = ((int)PCMS_MatrixCtrl1Sens2ScrollBar.Value - 63).ToString();
            }
            // Stored in slot 0 like the other Ctrl1 sensitivities.
            Sav_PCMS_MatrixCtrl[(int)Sav_StudioSetPara.SelectedPart, 0].Sens2 = (byte)PCMS_MatrixCtrl1Sens2ScrollBar.Value;
            SendMIDIData("PCMS_Ctrl1Sens2", Sav_PCMS_MatrixCtrl[(int)Sav_StudioSetPara.SelectedPart, 0].Sens2, Sav_StudioSetPara.SelectedPart);
        }
        /// <summary>
        /// Sens3 of Ctrl1; the display rule is the same, so 127 would show +64 and 0 would show
        /// -63.
        /// </summary>
        private void PCMS_MatrixCtrl1Sens3ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if ((int)PCMS_MatrixCtrl1Sens3ScrollBar.Value > 63)
            {
                PCMS_MatrixCtrl1Sens3TextBlock.Text = "+" + ((int)PCMS_MatrixCtrl1Sens3ScrollBar.Value - 63).ToString();
            }
            else
            {
                PCMS_MatrixCtrl1Sens3TextBlock.Text = ((int)PCMS_MatrixCtrl1Sens3ScrollBar.Value - 63).ToString();
            }
            Sav_PCMS_MatrixCtrl[(int)Sav_StudioSetPara.SelectedPart, 0].Sens3 = (byte)PCMS_MatrixCtrl1Sens3ScrollBar.Value;
            SendMIDIData("PCMS_Ctrl1Sens3", Sav_PCMS_MatrixCtrl[(int)Sav_StudioSetPara.SelectedPart, 0].Sens3, Sav_StudioSetPara.SelectedPart);
        }
        /// <summary>
        /// Sens4 of Ctrl1, the last of the slot 0 sensitivity fields.
        /// </summary>
        private void PCMS_MatrixCtrl1Sens4ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if ((int)PCMS_MatrixCtrl1Sens4ScrollBar.Value > 63)
            {
                PCMS_MatrixCtrl1Sens4TextBlock.Text = "+" + ((int)PCMS_MatrixCtrl1Sens4ScrollBar.Value - 63).ToString();
            }
            else
            {
                PCMS_MatrixCtrl1Sens4TextBlock.Text = ((int)PCMS_MatrixCtrl1Sens4ScrollBar.Value - 63).ToString();
            }
            // Store before send, as in Sens1, because the next line reads this field back.
            Sav_PCMS_MatrixCtrl[(int)Sav_StudioSetPara.SelectedPart, 0].Sens4 = (byte)PCMS_MatrixCtrl1Sens4ScrollBar.Value;
            SendMIDIData("PCMS_Ctrl1Sens4", Sav_PCMS_MatrixCtrl[(int)Sav_StudioSetPara.SelectedPart, 0].Sens4, Sav_StudioSetPara.SelectedPart);
        }

        /// <summary>
        /// Ctrl2 sensitivities use slot 1 both for the store and for the value read back to send.
        /// The two indices must match, or another controller's stored value would be sent under a
        /// Ctrl2 name.
        /// </summary>
        private void PCMS_MatrixCtrl2Sens1ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if ((int)PCMS_MatrixCtrl2Sens1ScrollBar.Value > 63)
            {
               PCMS_MatrixCtrl2Sens1TextBlock.Text = "+" + ((int)PCMS_MatrixCtrl2Sens1ScrollBar.Value - 63).ToString();
            }
            else
            {
               PCMS_MatrixCtrl2Sens1TextBlock.Text = ((int)PCMS_MatrixCtrl2Sens1ScrollBar.Value - 63).ToString();
            }
            // The byte keeps the raw position; the signed text exists only in the text block.
            Sav_PCMS_MatrixCtrl[(int)Sav_StudioSetPara.SelectedPart, 1].Sens1 = (byte)PCMS_MatrixCtrl2Sens1ScrollBar.Value;
            SendMIDIData("PCMS_Ctrl2Sens1", Sav_PCMS_MatrixCtrl[(int)Sav_StudioSetPara.SelectedPart, 1].Sens1, Sav_StudioSetPara.SelectedPart);
        }
        /// <summary>
        /// Sens2 of Ctrl2, slot 1.
        /// </summary>
        private void PCMS_MatrixCtrl2Sens2ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if ((int)PCMS_MatrixCtrl2Sens2ScrollBar.Value > 63)
            {
                PCMS_MatrixCtrl2Sens2TextBlock.Text = "+" + ((int)PCMS_MatrixCtrl2Sens2ScrollBar.Value - 63).ToString();
            }
            else
            {
                PCMS_MatrixCtrl2Sens2TextBlock.Text = ((int)PCMS_MatrixCtrl2Sens2ScrollBar.Value - 63).ToString();
            }
            Sav_PCMS_MatrixCtrl[(int)Sav_StudioSetPara.SelectedPart, 1].Sens2 = (byte)PCMS_MatrixCtrl2Sens2ScrollBar.Value;
            SendMIDIData("PCMS_Ctrl2Sens2", Sav_PCMS_MatrixCtrl[(int)Sav_StudioSetPara.SelectedPart, 1].Sens2, Sav_StudioSetPara.SelectedPart);
        }
        /// <summary>
        /// Sens3 of Ctrl2, slot 1.
        /// </summary>
        private void PCMS_MatrixCtrl2Sens3ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if ((int)PCMS_MatrixCtrl2Sens3ScrollBar.Value > 63)
            {
                PCMS_MatrixCtrl2Sens3TextBlock.Text = "+" + ((int)PCMS_MatrixCtrl2Sens3ScrollBar.Value - 63).ToString();
            }
            else
            {
                PCMS_MatrixCtrl2Sens3TextBlock.Text = ((int)PCMS_MatrixCtrl2Sens3ScrollBar.Value - 63).ToString();
            }
            Sav_PCMS_MatrixCtrl[(int)Sav_StudioSetPara.SelectedPart, 1].Sens3 = (byte)PCMS_MatrixCtrl2Sens3ScrollBar.Value;
            SendMIDIData("PCMS_Ctrl2Sens3", Sav_PCMS_MatrixCtrl[(int)Sav_StudioSetPara.SelectedPart, 1].Sens3, Sav_StudioSetPara.SelectedPart);
        }
        /// <summary>
        /// Sens4 of Ctrl2, slot 1.
        /// </summary>
        private void PCMS_MatrixCtrl2Sens4ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if ((int)PCMS_MatrixCtrl2Sens4ScrollBar.Value > 63)
            {
                PCMS_MatrixCtrl2Sens4TextBlock.Text = "+" + ((int)PCMS_MatrixCtrl2Sens4ScrollBar.Value - 63).ToString();
            }
            else
            {
                PCMS_MatrixCtrl2Sens4TextBlock.Text = ((int)PCMS_MatrixCtrl2Sens4ScrollBar.Value - 63).ToString();
            }
            Sav_PCMS_MatrixCtrl[(int)Sav_StudioSetPara.SelectedPart, 1].Sens4 = (byte)PCMS_MatrixCtrl2Sens4ScrollBar.Value;
            SendMIDIData("PCMS_Ctrl2Sens4", Sav_PCMS_MatrixCtrl[(int)Sav_StudioSetPara.SelectedPart, 1].Sens4, Sav_StudioSetPara.SelectedPart);
        }

        /// <summary>
        /// Ctrl3 sensitivities use slot 2 for both the store and the read-back.
        /// </summary>
        private void PCMS_MatrixCtrl3Sens1ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if ((int)PCMS_MatrixCtrl3Sens1ScrollBar.Value > 63)
            {
                PCMS_MatrixCtrl3Sens1TextBlock.Text = "+" + ((int)PCMS_MatrixCtrl3Sens1ScrollBar.Value - 63).ToString();
            }
            else
            {
                PCMS_MatrixCtrl3Sens1TextBlock.Text = ((int)PCMS_MatrixCtrl3Sens1ScrollBar.Value - 63).ToString();
            }
            Sav_PCMS_MatrixCtrl[(int)Sav_StudioSetPara.SelectedPart, 2].Sens1 = (byte)PCMS_MatrixCtrl3Sens1ScrollBar.Value;
            SendMIDIData("PCMS_Ctrl3Sens1", Sav_PCMS_MatrixCtrl[(int)Sav_StudioSetPara.SelectedPart, 2].Sens1, Sav_StudioSetPara.SelectedPart);
        }
        /// <summary>
        /// Sens2 of Ctrl3, slot 2.
        /// </summary>
        private void PCMS_MatrixCtrl3Sens2ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if ((int)PCMS_MatrixCtrl3Sens2ScrollBar.Value > 63)
            {
                PCMS_MatrixCtrl3Sens2TextBlock.Text = "+" + ((int)PCMS_MatrixCtrl3Sens2ScrollBar.Value - 63).ToString();
            }
            else
            {
                PCMS_MatrixCtrl3Sens2TextBlock.Text = ((int)PCMS_MatrixCtrl3Sens2ScrollBar.Value - 63).ToString();
            }
            Sav_PCMS_MatrixCtrl[(int)Sav_StudioSetPara.SelectedPart, 2].Sens2 = (byte)PCMS_MatrixCtrl3Sens2ScrollBar.Value;
            SendMIDIData("PCMS_Ctrl3Sens2", Sav_PCMS_MatrixCtrl[(int)Sav_StudioSetPara.SelectedPart, 2].Sens2, Sav_StudioSetPara.SelectedPart);
        }
        /// <summary>
        /// Sens3 of Ctrl3, slot 2.
        /// </summary>
        private void PCMS_MatrixCtrl3Sens3ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if ((int)PCMS_MatrixCtrl3Sens3ScrollBar.Value > 63)
            {
                PCMS_MatrixCtrl3Sens3TextBlock.Text = "+" + ((int)PCMS_MatrixCtrl3Sens3ScrollBar.Value - 63).ToString();
            }
            else
            {
                PCMS_MatrixCtrl3Sens3TextBlock.Text = ((int)PCMS_MatrixCtrl3Sens3ScrollBar.Value - 63).ToString();
            }
            Sav_PCMS_MatrixCtrl[(int)Sav_StudioSetPara.SelectedPart, 2].Sens3 = (byte)PCMS_MatrixCtrl3Sens3ScrollBar.Value;
            SendMIDIData("PCMS_Ctrl3Sens3", Sav_PCMS_MatrixCtrl[(int)Sav_StudioSetPara.SelectedPart, 2].Sens3, Sav_StudioSetPara.SelectedPart);
        }
        /// <summary>
        /// Sens4 of Ctrl3, slot 2.
        /// </summary>
        private void PCMS_MatrixCtrl3Sens4ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if ((int)PCMS_MatrixCtrl3Sens4ScrollBar.Value > 63)
            {
                PCMS_MatrixCtrl3Sens4TextBlock.Text = "+" + ((int)PCMS_MatrixCtrl3Sens4ScrollBar.Value - 63).ToString();
            }
            else
            {
                PCMS_MatrixCtrl3Sens4TextBlock.Text = ((int)PCMS_MatrixCtrl3Sens4ScrollBar.Value - 63).ToString();
            }
            Sav_PCMS_MatrixCtrl[(int)Sav_StudioSetPara.SelectedPart, 2].Sens4 = (byte)PCMS_MatrixCtrl3Sens4ScrollBar.Value;
            SendMIDIData("PCMS_Ctrl3Sens4", Sav_PCMS_MatrixCtrl[(int)Sav_StudioSetPara.SelectedPart, 2].Sens4, Sav_StudioSetPara.SelectedPart);
        }

        /// <summary>
        /// Ctrl4 sensitivities use slot 3 for both the store and the read-back.
        /// </summary>
        private void PCMS_MatrixCtrl4Sens1ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if ((int)PCMS_MatrixCtrl4Sens1ScrollBar.Value > 63)
            {
                PCMS_MatrixCtrl4Sens1TextBlock.Text = "+" + ((int)PCMS_MatrixCtrl4Sens1ScrollBar.Value - 63).ToString();
            }
            else
            {
                PCMS_MatrixCtrl4Sens1TextBlock.Text = ((int)PCMS_MatrixCtrl4Sens1ScrollBar.Value - 63).ToString();
            }
            Sav_PCMS_MatrixCtrl[(int)Sav_StudioSetPara.SelectedPart, 3].Sens1 = (byte)PCMS_MatrixCtrl4Sens1ScrollBar.Value;
            SendMIDIData("PCMS_Ctrl4Sens1", Sav_PCMS_MatrixCtrl[(int)Sav_StudioSetPara.SelectedPart, 3].Sens1, Sav_StudioSetPara.SelectedPart);
        }
        /// <summary>
        /// Sens2 of Ctrl4, slot 3.
        /// </summary>
        private void PCMS_MatrixCtrl4Sens2ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if ((int)PCMS_MatrixCtrl4Sens2ScrollBar.Value > 63)
            {
                PCMS_MatrixCtrl4Sens2TextBlock.Text = "+" + ((int)PCMS_MatrixCtrl4Sens2ScrollBar.Value - 63).ToString();
            }
            else
            {
                PCMS_MatrixCtrl4Sens2TextBlock.Text = ((int)PCMS_MatrixCtrl4Sens2ScrollBar.Value - 63).ToString();
            }
            Sav_PCMS_MatrixCtrl[(int)Sav_StudioSetPara.SelectedPart, 3].Sens2 = (byte)PCMS_MatrixCtrl4Sens2ScrollBar.Value;
            SendMIDIData("PCMS_Ctrl4Sens2", Sav_PCMS_MatrixCtrl[(int)Sav_StudioSetPara.SelectedPart, 3].Sens2, Sav_StudioSetPara.SelectedPart);
        }
        /// <summary>
        /// Sens3 of Ctrl4, slot 3.
        /// </summary>
        private void PCMS_MatrixCtrl4Sens3ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if ((int)PCMS_MatrixCtrl4Sens3ScrollBar.Value > 63)
            {
                PCMS_MatrixCtrl4Sens3TextBlock.Text = "+" + ((int)PCMS_MatrixCtrl4Sens3ScrollBar.Value - 63).ToString();
            }
            else
            {
                PCMS_MatrixCtrl4Sens3TextBlock.Text = ((int)PCMS_MatrixCtrl4Sens3ScrollBar.Value - 63).ToString();
            }
            Sav_PCMS_MatrixCtrl[(int)Sav_StudioSetPara.SelectedPart, 3].Sens3 = (byte)PCMS_MatrixCtrl4Sens3ScrollBar.Value;
            SendMIDIData("PCMS_Ctrl4Sens3", Sav_PCMS_MatrixCtrl[(int)Sav_StudioSetPara.SelectedPart, 3].Sens3, Sav_StudioSetPara.SelectedPart);
        }
        /// <summary>
        /// Sens4 of Ctrl4, slot 3, the last sensitivity handler.
        /// </summary>
        private void PCMS_MatrixCtrl4Sens4ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if ((int)PCMS_MatrixCtrl4Sens4ScrollBar.Value > 63)
            {
                PCMS_MatrixCtrl4Sens4TextBlock.Text = "+" + ((int)PCMS_MatrixCtrl4Sens4ScrollBar.Value - 63).ToString();
            }
            else
            {
                PCMS_MatrixCtrl4Sens4TextBlock.Text = ((int)PCMS_MatrixCtrl4Sens4ScrollBar.Value - 63).ToString();
            }
            Sav_PCMS_MatrixCtrl[(int)Sav_StudioSetPara.SelectedPart, 3].Sens4 = (byte)PCMS_MatrixCtrl4Sens4ScrollBar.Value;
            // As elsewhere, this send depends on the field having just been written.
            SendMIDIData("PCMS_Ctrl4Sens4", Sav_PCMS_MatrixCtrl[(int)Sav_StudioSetPara.SelectedPart, 3].Sens4, Sav_StudioSetPara.SelectedPart);
        }

        /// <summary>
        /// Switch settings are kept per partial. The field name carries the partial number, and the
        /// last argument to SendPCMSParaMIDIData is that number minus one, so Partial1 goes out as
        /// 0. All partials of one switch share a single parameter name and differ only in that
        /// index.
        /// </summary>
        private void PCMS_MatrixCtrl1Sw1Partial1ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PCMS_MatrixCtrl[(int)Sav_StudioSetPara.SelectedPart, 0].Sw1Partial1 = (byte)PCMS_MatrixCtrl1Sw1Partial1ComboBox.SelectedIndex;
            // As with sources and destinations, the value sent is SelectedIndex rather than the
            // stored byte.
            SendPCMSParaMIDIData("PCMS_Ctrl1Sw1", PCMS_MatrixCtrl1Sw1Partial1ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart,0);
        }
        private void PCMS_MatrixCtrl1Sw1Partial2ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PCMS_MatrixCtrl[(int)Sav_StudioSetPara.SelectedPart, 0].Sw1Partial2 = (byte)PCMS_MatrixCtrl1Sw1Partial2ComboBox.SelectedIndex;
            // Partial2 is sent with index 1, under the same PCMS_Ctrl1Sw1 name.
            SendPCMSParaMIDIData("PCMS_Ctrl1Sw1", PCMS_MatrixCtrl1Sw1Partial2ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart, 1);
        }
        private void PCMS_MatrixCtrl1Sw1Partial3ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PCMS_MatrixCtrl[(int)Sav_StudioSetPara.SelectedPart, 0].Sw1Partial3 = (byte)PCMS_MatrixCtrl1Sw1Partial3ComboBox.SelectedIndex;
            // Partial3 is sent with index 2.
            SendPCMSParaMIDIData("PCMS_Ctrl1Sw1", PCMS_MatrixCtrl1Sw1Partial3ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart, 2);
        }
        private void PCMS_MatrixCtrl1Sw1Partial4ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PCMS_MatrixCtrl[(int)Sav_StudioSetPara.SelectedPart, 0].Sw1Partial4 = (byte)PCMS_MatrixCtrl1Sw1Partial4ComboBox.SelectedIndex;
            // Partial4 is sent with index 3, the highest partial index passed here.
            SendPCMSParaMIDIData("PCMS_Ctrl1Sw1", PCMS_MatrixCtrl1Sw1Partial4ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart, 3);
        }
        /// <summary>
        /// Sw2 has its own parameter name, PCMS_Ctrl1Sw2, with the same partial numbering. The
        /// table slot stays 0 because both switches belong to Ctrl1.
        /// </summary>
        private void PCMS_MatrixCtrl1Sw2Partial1ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PCMS_MatrixCtrl[(int)Sav_StudioSetPara.SelectedPart, 0].Sw2Partial1 = (byte)PCMS_MatrixCtrl1Sw2Partial1ComboBox.SelectedIndex;
            // Partial1 of Sw2 is sent with index 0.
            SendPCMSParaMIDIData("PCMS_Ctrl1Sw2", PCMS_MatrixCtrl1Sw2Partial1ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart,0);
        }
        private void PCMS_MatrixCtrl1Sw2Partial2ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PCMS_MatrixCtrl[(int)Sav_StudioSetPara.SelectedPart, 0].Sw2Partial2 = (byte)PCMS_MatrixCtrl1Sw2Partial2ComboBox.SelectedIndex;
            // Partial2 of Sw2 is sent with index 1.
            SendPCMSParaMIDIData("PCMS_Ctrl1Sw2", PCMS_MatrixCtrl1Sw2Partial2ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart, 1);
        }
        private void PCMS_MatrixCtrl1Sw2Partial3ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PCMS_MatrixCtrl[(int)Sav_StudioSetPara.SelectedPart, 0].Sw2Partial3 = (byte)PCMS_MatrixCtrl1Sw2Partial3ComboBox.SelectedIndex;
            // Partial3 of Sw2 is sent with index 2.
            SendPCMSParaMIDIData("PCMS_Ctrl1Sw2", PCMS_MatrixCtrl1Sw2Partial3ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart, 2);
        }
        #endregion
    }
}
