/*
 * Keeps four parallel partial panels (numbered 1 to 4) in step with a stored parameter table and
 * with outgoing MIDI parameter messages for the currently selected part. Each handler follows the
 * same sequence. It refreshes the control's own label and then, unless ParaDataSetFlag is set,
 * writes the new value into Sav_PCMS_TVA[selected part, partial index] and sends it through
 * SendPCMSParaMIDIData. When PartialSelectFlag is on and the source partial's select box is
 * checked, it then copies the value into the matching control of every other checked partial. That
 * copy fires the other control's own handler, so each linked partial stores and sends its own
 * value in turn.
 */
using Microsoft.Win32;
using System.Net.Sockets;
using System.Windows.Threading;
using System.Windows;
using System.Windows.Controls;

namespace Integra_7Editor
{
    public partial class MainWindow : Window
    {
        #region PCMS_PartialSel
        /// <summary>
        /// Handles a new Pan Keyfollow choice on partial 4, which is stored at column 3 of
        /// Sav_PCMS_TVA. Unlike the scroll-bar handlers below, there is no label to refresh. The
        /// combo's index itself is the stored value.
        /// </summary>
        private void PCMS_PanKF4ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // While ParaDataSetFlag is true, a selection change only reflects a value written in
            // from elsewhere. Nothing is saved, sent or copied to other partials.
            if (!ParaDataSetFlag)
            {
                // The row is the selected part cast to int, and the column is the zero-based
                // partial index. If the combo has no selection, SelectedIndex is -1, and the
                // default unchecked byte cast turns it into 255.
                Sav_PCMS_TVA[(int)Sav_StudioSetPara.SelectedPart, 3].PanKF = (byte)PCMS_PanKF4ComboBox.SelectedIndex;
                // The message is sent from the stored field rather than from the combo. This makes
                // the transmitted value exactly what was saved.
                SendPCMSParaMIDIData("PCMS_PanKF", Sav_PCMS_TVA[(int)Sav_StudioSetPara.SelectedPart, 3].PanKF, Sav_StudioSetPara.SelectedPart, 3);
                // Mirroring needs both PartialSelectFlag and a checked select box on the source
                // partial. If box 4 is unchecked, the edit affects partial 4 only, even when other
                // boxes are checked.
                if (PartialSelectFlag == true)
                {
                    if ((PCMS_PartialSelBox4.IsChecked == true) && (PCMS_PartialSelBox1.IsChecked == true))
                    {
                        // Assigning SelectedIndex raises partial 1's own SelectionChanged handler,
                        // which saves and sends for column 0. WPF raises no event when the index
                        // is already equal, so the copy back toward partial 4 from that handler
                        // stops there.
                        PCMS_PanKF1ComboBox.SelectedIndex = PCMS_PanKF4ComboBox.SelectedIndex;
                    }
                    if ((PCMS_PartialSelBox4.IsChecked == true) && (PCMS_PartialSelBox2.IsChecked == true))
                    {
                        PCMS_PanKF2ComboBox.SelectedIndex = PCMS_PanKF4ComboBox.SelectedIndex;
                    }
                    if ((PCMS_PartialSelBox4.IsChecked == true) && (PCMS_PartialSelBox3.IsChecked == true))
                    {
                        PCMS_PanKF3ComboBox.SelectedIndex = PCMS_PanKF4ComboBox.SelectedIndex;
                    }
                }
            }
        }

        /// <summary>
        /// Handles Random Pan Depth on partial 1, which is column 0. The label shows the bar's
        /// value truncated to an integer, so 42.7 displays as "42".
        /// </summary>
        private void PCMS_RandomPanDepth1ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // The label is refreshed before the ParaDataSetFlag check. This lets values set
            // programmatically still show their numbers even though they are not re-sent.
            PCMS_RandomPanDepth1TextBlock.Text = ((int)PCMS_RandomPanDepth1ScrollBar.Value).ToString();
            if (!ParaDataSetFlag)
            {
                // The double is truncated by the byte cast, in the same way as the label. A bar at
                // 42.7 therefore stores and sends 42.
                Sav_PCMS_TVA[(int)Sav_StudioSetPara.SelectedPart, 0].RandomPanDepth = (byte)PCMS_RandomPanDepth1ScrollBar.Value;
                SendPCMSParaMIDIData("PCMS_RandomPanDepth", Sav_PCMS_TVA[(int)Sav_StudioSetPara.SelectedPart, 0].RandomPanDepth, Sav_StudioSetPara.SelectedPart, 0);
                // Worked cascade with boxes 1, 2 and 3 checked. Moving bar 1 to 50 sends column 0,
                // then sets bar 2 to 50. Bar 2's handler sends column 1, leaves bar 1 alone
                // because it is already 50 and no event fires, and sets bar 3. Bar 3's handler
                // sends column 2. Each checked partial is sent exactly once.
                if (PartialSelectFlag == true)
                {
                    if ((PCMS_PartialSelBox1.IsChecked == true) && (PCMS_PartialSelBox2.IsChecked == true))
                    {
                        PCMS_RandomPanDepth2ScrollBar.Value = PCMS_RandomPanDepth1ScrollBar.Value;
                    }
                    if ((PCMS_PartialSelBox1.IsChecked == true) && (PCMS_PartialSelBox3.IsChecked == true))
                    {
                        PCMS_RandomPanDepth3ScrollBar.Value = PCMS_RandomPanDepth1ScrollBar.Value;
                    }
                    // Partial 4 is copied only if its box is checked. An unchecked partial keeps
                    // its own value even while linked partials change.
                    if ((PCMS_PartialSelBox1.IsChecked == true) && (PCMS_PartialSelBox4.IsChecked == true))
                    {
                        PCMS_RandomPanDepth4ScrollBar.Value = PCMS_RandomPanDepth1ScrollBar.Value;
                    }
                }
            }
        }

        /// <summary>
        /// Same pattern for partial 2, column 1. Partials 1, 3 and 4 receive the value only when
        /// their boxes and box 2 are all checked.
        /// </summary>
        private void PCMS_RandomPanDepth2ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            PCMS_RandomPanDepth2TextBlock.Text = ((int)PCMS_RandomPanDepth2ScrollBar.Value).ToString();
            if (!ParaDataSetFlag)
            {
                // Column 1 belongs to partial 2. Writing to the wrong column would overwrite
                // another partial's saved setting for this part.
                Sav_PCMS_TVA[(int)Sav_StudioSetPara.SelectedPart, 1].RandomPanDepth = (byte)PCMS_RandomPanDepth2ScrollBar.Value;
                SendPCMSParaMIDIData("PCMS_RandomPanDepth", Sav_PCMS_TVA[(int)Sav_StudioSetPara.SelectedPart, 1].RandomPanDepth, Sav_StudioSetPara.SelectedPart, 1);
                if (PartialSelectFlag == true)
                {
                    // When this handler runs because partial 1 copied into it, bar 1 already holds
                    // the same value. The assignment here then raises no ValueChanged, which is
                    // what ends the mutual copying between these handlers.
                    if ((PCMS_PartialSelBox2.IsChecked == true) && (PCMS_PartialSelBox1.IsChecked == true))
                    {
                        PCMS_RandomPanDepth1ScrollBar.Value = PCMS_RandomPanDepth2ScrollBar.Value;
                    }
                    if ((PCMS_PartialSelBox2.IsChecked == true) && (PCMS_PartialSelBox3.IsChecked == true))
                    {
                        PCMS_RandomPanDepth3ScrollBar.Value = PCMS_RandomPanDepth2ScrollBar.Value;
                    }
                    if ((PCMS_PartialSelBox2.IsChecked == true) && (PCMS_PartialSelBox4.IsChecked == true))
                    {
                        PCMS_RandomPanDepth4ScrollBar.Value = PCMS_RandomPanDepth2ScrollBar.Value;
                    }
                }
            }

        }

        /// <summary>
        /// Same pattern for partial 3, column 2.
        /// </summary>
        private void PCMS_RandomPanDepth3ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            PCMS_RandomPanDepth3TextBlock.Text = ((int)PCMS_RandomPanDepth3ScrollBar.Value).ToString();
            if (!ParaDataSetFlag)
            {
                Sav_PCMS_TVA[(int)Sav_StudioSetPara.SelectedPart, 2].RandomPanDepth = (byte)PCMS_RandomPanDepth3ScrollBar.Value;
                SendPCMSParaMIDIData("PCMS_RandomPanDepth", Sav_PCMS_TVA[(int)Sav_StudioSetPara.SelectedPart, 2].RandomPanDepth, Sav_StudioSetPara.SelectedPart, 2);
                if (PartialSelectFlag == true)
                {
                    // The copy targets are visited in the order 1, 2, 4. Any that already match
                    // the value are skipped silently by WPF, because an unchanged Value raises no
                    // event.
                    if ((PCMS_PartialSelBox3.IsChecked == true) && (PCMS_PartialSelBox1.IsChecked == true))
                    {
                        PCMS_RandomPanDepth1ScrollBar.Value = PCMS_RandomPanDepth3ScrollBar.Value;
                    }
                    if ((PCMS_PartialSelBox3.IsChecked == true) && (PCMS_PartialSelBox2.IsChecked == true))
                    {
                        PCMS_RandomPanDepth2ScrollBar.Value = PCMS_RandomPanDepth3ScrollBar.Value;
                    }
                    if ((PCMS_PartialSelBox3.IsChecked == true) && (PCMS_PartialSelBox4.IsChecked == true))
                    {
                        PCMS_RandomPanDepth4ScrollBar.Value = PCMS_RandomPanDepth3ScrollBar.Value;
                    }
                }
            }
        }

        /// <summary>
        /// Same pattern for partial 4, column 3. This is the last Random Pan Depth bar.
        /// </summary>
        private void PCMS_RandomPanDepth4ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            PCMS_RandomPanDepth4TextBlock.Text = ((int)PCMS_RandomPanDepth4ScrollBar.Value).ToString();
            if (!ParaDataSetFlag)
            {
                // The saved byte is taken from the truncated bar value, as in the other three
                // Random Pan Depth handlers.
                Sav_PCMS_TVA[(int)Sav_StudioSetPara.SelectedPart, 3].RandomPanDepth = (byte)PCMS_RandomPanDepth4ScrollBar.Value;
                SendPCMSParaMIDIData("PCMS_RandomPanDepth", Sav_PCMS_TVA[(int)Sav_StudioSetPara.SelectedPart, 3].RandomPanDepth, Sav_StudioSetPara.SelectedPart, 3);
                if (PartialSelectFlag == true)
                {
                    if ((PCMS_PartialSelBox4.IsChecked == true) && (PCMS_PartialSelBox1.IsChecked == true))
                    {
                        PCMS_RandomPanDepth1ScrollBar.Value = PCMS_RandomPanDepth4ScrollBar.Value;
                    }
                    if ((PCMS_PartialSelBox4.IsChecked == true) && (PCMS_PartialSelBox2.IsChecked == true))
                    {
                        PCMS_RandomPanDepth2ScrollBar.Value = PCMS_RandomPanDepth4ScrollBar.Value;
                    }
                    if ((PCMS_PartialSelBox4.IsChecked == true) && (PCMS_PartialSelBox3.IsChecked == true))
                    {
                        PCMS_RandomPanDepth3ScrollBar.Value = PCMS_RandomPanDepth4ScrollBar.Value;
                    }
                }
            }
        }


        /// <summary>
        /// Handles Alternate Pan Depth on partial 1, column 0. The label text comes from
        /// ConvertPanType2 applied to the truncated integer value, not from the raw number.
        /// </summary>
        private void PCMS_AlternatePanDepth1ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // Only the label uses ConvertPanType2. The stored and sent value is the plain
            // truncated bar value.
            PCMS_AlternatePanDepth1TextBlock.Text = ConvertPanType2((int)PCMS_AlternatePanDepth1ScrollBar.Value);
            if (!ParaDataSetFlag)
            {
                Sav_PCMS_TVA[(int)Sav_StudioSetPara.SelectedPart, 0].AlternatePanDepth = (byte)PCMS_AlternatePanDepth1ScrollBar.Value;
                SendPCMSParaMIDIData("PCMS_AlternatePanDepth", Sav_PCMS_TVA[(int)Sav_StudioSetPara.SelectedPart, 0].AlternatePanDepth, Sav_StudioSetPara.SelectedPart, 0);
                // Linked partials receive the bar's double value. Their handlers truncate it the
                // same way, so every checked partial stores the same byte.
                if (PartialSelectFlag == true)
                {
                    if ((PCMS_PartialSelBox1.IsChecked == true) && (PCMS_PartialSelBox2.IsChecked == true))
                    {
                        PCMS_AlternatePanDepth2ScrollBar.Value = PCMS_AlternatePanDepth1ScrollBar.Value;
                    }
                    if ((PCMS_PartialSelBox1.IsChecked == true) && (PCMS_PartialSelBox3.IsChecked == true))
                    {
                        PCMS_AlternatePanDepth3ScrollBar.Value = PCMS_AlternatePanDepth1ScrollBar.Value;
                    }
                    if ((PCMS_PartialSelBox1.IsChecked == true) && (PCMS_PartialSelBox4.IsChecked == true))
                    {
                        PCMS_AlternatePanDepth4ScrollBar.Value = PCMS_AlternatePanDepth1ScrollBar.Value;
                    }
                }
            }
        }

        /// <summary>
        /// Same pattern for partial 2, column 1, with the label again formatted through
        /// ConvertPanType2.
        /// </summary>
        private void PCMS_AlternatePanDepth2ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            PCMS_AlternatePanDepth2TextBlock.Text = ConvertPanType2((int)PCMS_AlternatePanDepth2ScrollBar.Value);
            if (!ParaDataSetFlag)
            {
                Sav_PCMS_TVA[(int)Sav_StudioSetPara.SelectedPart, 1].AlternatePanDepth = (byte)PCMS_AlternatePanDepth2ScrollBar.Value;
                SendPCMSParaMIDIData("PCMS_AlternatePanDepth", Sav_PCMS_TVA[(int)Sav_StudioSetPara.SelectedPart, 1].AlternatePanDepth, Sav_StudioSetPara.SelectedPart, 1);
                // A copy from here into partial 1, 3 or 4 runs that partial's handler, which
                // stores and sends its own column before returning here.
                if (PartialSelectFlag == true)
                {
                    if ((PCMS_PartialSelBox2.IsChecked == true) && (PCMS_PartialSelBox1.IsChecked == true))
                    {
                        PCMS_AlternatePanDepth1ScrollBar.Value = PCMS_AlternatePanDepth2ScrollBar.Value;
                    }
                    if ((PCMS_PartialSelBox2.IsChecked == true) && (PCMS_PartialSelBox3.IsChecked == true))
                    {
                        PCMS_AlternatePanDepth3ScrollBar.Value = PCMS_AlternatePanDepth2ScrollBar.Value;
                    }
                    if ((PCMS_PartialSelBox2.IsChecked == true) && (PCMS_PartialSelBox4.IsChecked == true))
                    {
                        PCMS_AlternatePanDepth4ScrollBar.Value = PCMS_AlternatePanDepth2ScrollBar.Value;
                    }
                }
            }
        }

        /// <summary>
        /// Same pattern for partial 3, column 2.
        /// </summary>
        private void PCMS_AlternatePanDepth3ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            PCMS_AlternatePanDepth3TextBlock.Text = ConvertPanType2((int)PCMS_AlternatePanDepth3ScrollBar.Value);
            if (!ParaDataSetFlag)
            {
                // Column 2 is the third partial.
                Sav_PCMS_TVA[(int)Sav_StudioSetPara.SelectedPart, 2].AlternatePanDepth = (byte)PCMS_AlternatePanDepth3ScrollBar.Value;
                SendPCMSParaMIDIData("PCMS_AlternatePanDepth", Sav_PCMS_TVA[(int)Sav_StudioSetPara.SelectedPart, 2].AlternatePanDepth, Sav_StudioSetPara.SelectedPart, 2);
                if (PartialSelectFlag == true)
                {
                    if ((PCMS_PartialSelBox3.IsChecked == true) && (PCMS_PartialSelBox1.IsChecked == true))
                    {
                        PCMS_AlternatePanDepth1ScrollBar.Value = PCMS_AlternatePanDepth3ScrollBar.Value;
                    }
                    if ((PCMS_PartialSelBox3.IsChecked == true) && (PCMS_PartialSelBox2.IsChecked == true))
                    {
                        PCMS_AlternatePanDepth2ScrollBar.Value = PCMS_AlternatePanDepth3ScrollBar.Value;
                    }
                    if ((PCMS_PartialSelBox3.IsChecked == true) && (PCMS_PartialSelBox4.IsChecked == true))
                    {
                        PCMS_AlternatePanDepth4ScrollBar.Value = PCMS_AlternatePanDepth3ScrollBar.Value;
                    }
                }
            }
        }

        /// <summary>
        /// Same pattern for partial 4, column 3.
        /// </summary>
        private void PCMS_AlternatePanDepth4ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            PCMS_AlternatePanDepth4TextBlock.Text = ConvertPanType2((int)PCMS_AlternatePanDepth4ScrollBar.Value);
            if (!ParaDataSetFlag)
            {
                Sav_PCMS_TVA[(int)Sav_StudioSetPara.SelectedPart, 3].AlternatePanDepth = (byte)PCMS_AlternatePanDepth4ScrollBar.Value;
                SendPCMSParaMIDIData("PCMS_AlternatePanDepth", Sav_PCMS_TVA[(int)Sav_StudioSetPara.SelectedPart, 3].AlternatePanDepth, Sav_StudioSetPara.SelectedPart, 3);
                // Nothing in these handlers clears the select boxes. A linked group therefore
                // stays linked across successive edits until boxes are unchecked elsewhere.
                if (PartialSelectFlag == true)
                {
                    if ((PCMS_PartialSelBox4.IsChecked == true) && (PCMS_PartialSelBox1.IsChecked == true))
                    {
                        PCMS_AlternatePanDepth1ScrollBar.Value = PCMS_AlternatePanDepth4ScrollBar.Value;
                    }
                    if ((PCMS_PartialSelBox4.IsChecked == true) && (PCMS_PartialSelBox2.IsChecked == true))
                    {
                        PCMS_AlternatePanDepth2ScrollBar.Value = PCMS_AlternatePanDepth4ScrollBar.Value;
                    }
                    if ((PCMS_PartialSelBox4.IsChecked == true) && (PCMS_PartialSelBox3.IsChecked == true))
                    {
                        PCMS_AlternatePanDepth3ScrollBar.Value = PCMS_AlternatePanDepth4ScrollBar.Value;
                    }
                }
            }
        }


        /// <summary>
        /// Handles the TVA envelope time 1 velocity sensitivity on partial 1, column 0. The bar
        /// value is shown as an offset from 63, while the raw value is what gets stored and sent.
        /// </summary>
        private void PCMS_TVAEnvT1VSens1ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // Values above 63 get an explicit plus sign, because int.ToString adds a minus sign to
            // negative numbers but nothing to positive ones. For example, a bar at 70 shows "+7".
            if ((int)PCMS_TVAEnvT1VSens1ScrollBar.Value > 63)
            {
                PCMS_TVAEnvT1VSens1TextBlock.Text = "+" + ((int)PCMS_TVAEnvT1VSens1ScrollBar.Value - 63).ToString();
            }
            else
            {
                // Values of 63 or below fall through to here. A bar at 63 shows "0" with no sign,
                // and a bar at 10 shows "-53".
                PCMS_TVAEnvT1VSens1TextBlock.Text = ((int)PCMS_TVAEnvT1VSens1ScrollBar.Value - 63).ToString();
            }
            if (!ParaDataSetFlag)
            {
                // The stored byte is the raw bar value, not the offset shown in the label. A
                // display of "+7" saves and sends 70.
                Sav_PCMS_TVA[(int)Sav_StudioSetPara.SelectedPart, 0].TVAEnvT1VSens = (byte)PCMS_TVAEnvT1VSens1ScrollBar.Value;
                SendPCMSParaMIDIData("PCMS_TVAEnvT1VSens", Sav_PCMS_TVA[(int)Sav_StudioSetPara.SelectedPart, 0].TVAEnvT1VSens, Sav_StudioSetPara.SelectedPart, 0);
                // Linked partials get the raw value too, and each recomputes its own signed label
                // from it.
                if (PartialSelectFlag == true)
                {
                    if ((PCMS_PartialSelBox1.IsChecked == true) && (PCMS_PartialSelBox2.IsChecked == true))
                    {
                        PCMS_TVAEnvT1VSens2ScrollBar.Value = PCMS_TVAEnvT1VSens1ScrollBar.Value;
                    }
                    if ((PCMS_PartialSelBox1.IsChecked == true) && (PCMS_PartialSelBox3.IsChecked == true))
                    {
                        PCMS_TVAEnvT1VSens3ScrollBar.Value = PCMS_TVAEnvT1VSens1ScrollBar.Value;
                    }
                    if ((PCMS_PartialSelBox1.IsChecked == true) && (PCMS_PartialSelBox4.IsChecked == true))
                    {
                        PCMS_TVAEnvT1VSens4ScrollBar.Value = PCMS_TVAEnvT1VSens1ScrollBar.Value;
                    }
                }
            }
        }

        /// <summary>
        /// Same offset display and pattern for partial 2, column 1.
        /// </summary>
        private void PCMS_TVAEnvT1VSens2ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if ((int)PCMS_TVAEnvT1VSens2ScrollBar.Value > 63)
            {
                PCMS_TVAEnvT1VSens2TextBlock.Text = "+" + ((int)PCMS_TVAEnvT1VSens2ScrollBar.Value - 63).ToString();
            }
            else
            {
                PCMS_TVAEnvT1VSens2TextBlock.Text = ((int)PCMS_TVAEnvT1VSens2ScrollBar.Value - 63).ToString();
            }
            if (!ParaDataSetFlag)
            {
                // Column 1 keeps partial 2's raw value, with the offset applied only in the label.
                Sav_PCMS_TVA[(int)Sav_StudioSetPara.SelectedPart, 1].TVAEnvT1VSens = (byte)PCMS_TVAEnvT1VSens2ScrollBar.Value;
                SendPCMSParaMIDIData("PCMS_TVAEnvT1VSens", Sav_PCMS_TVA[(int)Sav_StudioSetPara.SelectedPart, 1].TVAEnvT1VSens, Sav_StudioSetPara.SelectedPart, 1);
                if (PartialSelectFlag == true)
                {
                    if ((PCMS_PartialSelBox2.IsChecked == true) && (PCMS_PartialSelBox1.IsChecked == true))
                    {
                        PCMS_TVAEnvT1VSens1ScrollBar.Value = PCMS_TVAEnvT1VSens2ScrollBar.Value;
                    }
                    if ((PCMS_PartialSelBox2.IsChecked == true) && (PCMS_PartialSelBox3.IsChecked == true))
                    {
                        PCMS_TVAEnvT1VSens3ScrollBar.Value = PCMS_TVAEnvT1VSens2ScrollBar.Value;
                    }
                    if ((PCMS_PartialSelBox2.IsChecked == true) && (PCMS_PartialSelBox4.IsChecked == true))
                    {
                        PCMS_TVAEnvT1VSens4ScrollBar.Value = PCMS_TVAEnvT1VSens2ScrollBar.Value;
                    }
                }
            }
        }

        /// <summary>
        /// Same offset display and pattern for partial 3, column 2.
        /// </summary>
        private void PCMS_TVAEnvT1VSens3ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if ((int)PCMS_TVAEnvT1VSens3ScrollBar.Value > 63)
            {
                PCMS_TVAEnvT1VSens3TextBlock.Text = "+" + ((int)PCMS_TVAEnvT1VSens3ScrollBar.Value - 63).ToString();
            }
            else
            {
                PCMS_TVAEnvT1VSens3TextBlock.Text = ((int)PCMS_TVAEnvT1VSens3ScrollBar.Value - 63).ToString();
            }
            if (!ParaDataSetFlag)
            {
                // Column 2 is partial 3.
                Sav_PCMS_TVA[(int)Sav_StudioSetPara.SelectedPart, 2].TVAEnvT1VSens = (byte)PCMS_TVAEnvT1VSens3ScrollBar.Value;
                SendPCMSParaMIDIData("PCMS_TVAEnvT1VSens", Sav_PCMS_TVA[(int)Sav_StudioSetPara.SelectedPart, 2].TVAEnvT1VSens, Sav_StudioSetPara.SelectedPart, 2);
                if (PartialSelectFlag == true)
                {
                    if ((PCMS_PartialSelBox3.IsChecked == true) && (PCMS_PartialSelBox1.IsChecked == true))
                    {
                        PCMS_TVAEnvT1VSens1ScrollBar.Value = PCMS_TVAEnvT1VSens3ScrollBar.Value;
                    }
                    if ((PCMS_PartialSelBox3.IsChecked == true) && (PCMS_PartialSelBox2.IsChecked == true))
                    {
                        PCMS_TVAEnvT1VSens2ScrollBar.Value = PCMS_TVAEnvT1VSens3ScrollBar.Value;
                    }
                    if ((PCMS_PartialSelBox3.IsChecked == true) && (PCMS_PartialSelBox4.IsChecked == true))
                    {
                        PCMS_TVAEnvT1VSens4ScrollBar.Value = PCMS_TVAEnvT1VSens3ScrollBar.Value;
                    }
                }
            }
        }

        /// <summary>
        /// Same offset display and pattern for partial 4, column 3.
        /// </summary>
        private void PCMS_TVAEnvT1VSens4ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if ((int)PCMS_TVAEnvT1VSens4ScrollBar.Value > 63)
            {
                PCMS_TVAEnvT1VSens4TextBlock.Text = "+" + ((int)PCMS_TVAEnvT1VSens4ScrollBar.Value - 63).ToString();
            }
            else
            {
                PCMS_TVAEnvT1VSens4TextBlock.Text = ((int)PCMS_TVAEnvT1VSens4ScrollBar.Value - 63).ToString();
            }
            if (!ParaDataSetFlag)
            {
                Sav_PCMS_TVA[(int)Sav_StudioSetPara.SelectedPart, 3].TVAEnvT1VSens = (byte)PCMS_TVAEnvT1VSens4ScrollBar.Value;
                SendPCMSParaMIDIData("PCMS_TVAEnvT1VSens", Sav_PCMS_TVA[(int)Sav_StudioSetPara.SelectedPart, 3].TVAEnvT1VSens, Sav_StudioSetPara.SelectedPart, 3);
                if (PartialSelectFlag == true)
                {
                    // The copies run in the order 1, 2, 3, so partial 1's handler may already have
                    // updated 2 and 3 by the time these checks are reached.
                    if ((PCMS_PartialSelBox4.IsChecked == true) && (PCMS_PartialSelBox1.IsChecked == true))
                    {
                        PCMS_TVAEnvT1VSens1ScrollBar.Value = PCMS_TVAEnvT1VSens4ScrollBar.Value;
                    }
                    if ((PCMS_PartialSelBox4.IsChecked == true) && (PCMS_PartialSelBox2.IsChecked == true))
                    {
                        PCMS_TVAEnvT1VSens2ScrollBar.Value = PCMS_TVAEnvT1VSens4ScrollBar.Value;
                    }
                    if ((PCMS_PartialSelBox4.IsChecked == true) && (PCMS_PartialSelBox3.IsChecked == true))
                    {
                        PCMS_TVAEnvT1VSens3ScrollBar.Value = PCMS_TVAEnvT1VSens4ScrollBar.Value;
                    }
                }
            }
        }

        /// <summary>
        /// Handles the TVA envelope time 4 velocity sensitivity on partial 1, column 0. It uses the
        /// same signed offset from 63 as the time 1 handlers, so a bar at 60 shows "-3".
        /// </summary>
        private void PCMS_TVAEnvT4VSens1ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if ((int)PCMS_TVAEnvT4VSens1ScrollBar.Value > 63)
            {
                PCMS_TVAEnvT4VSens1TextBlock.Text = "+" + ((int)PCMS_TVAEnvT4VSens1ScrollBar.Value - 63).ToString();
            }
            else
            {
                PCMS_TVAEnvT4VSens1TextBlock.Text = ((int)PCMS_TVAEnvT4VSens1ScrollBar.Value - 63).ToString();
            }
            if (!ParaDataSetFlag)
            {
                // The time 4 field is stored separately from time 1 in the same Sav_PCMS_TVA
                // entry, and goes out under its own parameter name.
                Sav_PCMS_TVA[(int)Sav_StudioSetPara.SelectedPart, 0].TVAEnvT4VSens = (byte)PCMS_TVAEnvT4VSens1ScrollBar.Value;
                SendPCMSParaMIDIData("PCMS_TVAEnvT4VSens", Sav_PCMS_TVA[(int)Sav_StudioSetPara.SelectedPart, 0].TVAEnvT4VSens, Sav_StudioSetPara.SelectedPart, 0);
                if (PartialSelectFlag == true)
                {
                    // Only partials 2 to 4 are copy targets here. Each target handler repeats the
                    // store and send for its own column.
                    if ((PCMS_PartialSelBox1.IsChecked == true) && (PCMS_PartialSelBox2.IsChecked == true))
                    {
                        PCMS_TVAEnvT4VSens2ScrollBar.Value = PCMS_TVAEnvT4VSens1ScrollBar.Value;
                    }
                    if ((PCMS_PartialSelBox1.IsChecked == true) && (PCMS_PartialSelBox3.IsChecked == true))
                    {
                        PCMS_TVAEnvT4VSens3ScrollBar.Value = PCMS_TVAEnvT4VSens1ScrollBar.Value;
                    }
                    if ((PCMS_PartialSelBox1.IsChecked == true) && (PCMS_PartialSelBox4.IsChecked == true))
                    {
                        PCMS_TVAEnvT4VSens4ScrollBar.Value = PCMS_TVAEnvT4VSens1ScrollBar.Value;
                    }
                }
            }
        }

        /// <summary>
        /// Same pattern for partial 2, column 1. The same rules apply: signed label, raw stored
        /// value, and copying only between checked partials.
        /// </summary>
        private void PCMS_TVAEnvT4VSens2ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if ((int)PCMS_TVAEnvT4VSens2ScrollBar.Value > 63)
            {
                PCMS_TVAEnvT4VSens2TextBlock.Text = "+" + ((int)PCMS_TVAEnvT4VSens2ScrollBar.Value - 63).ToString();
            }
            else
            {
                PCMS_TVAEnvT4VSens2TextBlock.Text = ((int)PCMS_TVAEnvT4VSens2ScrollBar.Value - 63).ToString();
            }
            if (!ParaDataSetFlag)
            {
                // The raw value goes to column 1. A bar at 64 is stored as 64 while the label
                // reads "+1".
                Sav_PCMS_TVA[(int)Sav_StudioSetPara.SelectedPart, 1].TVAEnvT4VSens = (byte)PCMS_TVAEnvT4VSens2ScrollBar.Value;
                SendPCMSParaMIDIData("PCMS_TVAEnvT4VSens", Sav_PCMS_TVA[(int)Sav_StudioSetPara.SelectedPart, 1].TVAEnvT4VSens, Sav_StudioSetPara.SelectedPart, 1);
                if (PartialSelectFlag == true)
                {
                    // Partial 1 is updated only if box 2 is also checked. An edit on an unchecked
                    // partial never spreads to the others.
                    if ((PCMS_PartialSelBox2.IsChecked == true) && (PCMS_PartialSelBox1.IsChecked == true))
                    {
                        PCMS_TVAEnvT4VSens1ScrollBar.Value = PCMS_TVAEnvT4VSens2ScrollBar.Value;
                    }
                    if ((PCMS_PartialSelBox2.IsChecked == true) && (PCMS_PartialSelBox3.IsChecked == true))
                    {
                        PCMS_TVAEnvT4VSens3ScrollBar.Value = PCMS_TVAEnvT4VSens2ScrollBar.Value;
                    }
                    if ((PCMS_PartialSelBox2.IsChecked == true) && (PCMS_PartialSelBox4.IsChecked == true))
                    {
                        PCMS_TVAEnvT4VSens4ScrollBar.Value = PCMS_TVAEnvT4VSens2ScrollBar.Value;
                    }
                }
            }
        }
        #endregion
    }
}
