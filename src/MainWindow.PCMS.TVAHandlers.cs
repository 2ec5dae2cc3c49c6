/*
 * Handles the mouse-wheel, scroll-bar and combo-box events for the TVA settings of each of four
 * partials in the selected part. Wheel handlers step an envelope scroll bar by whole wheel
 * notches. Each value handler first refreshes its label. Unless ParaDataSetFlag is set, it then
 * writes the new value into Sav_PCMS_TVA[part, partial] and passes it to SendPCMSParaMIDIData.
 * When PartialSelectFlag is set, it also copies the value to the matching control of every other
 * checked partial. Each copy raises that control's own handler, which stores and sends the value
 * for its partial in turn.
 */
#region using
using System;
using System.IO;
using System.Timers;
using System.Windows;
using System.Windows.Media;
using System.Windows.Input;
using System.Windows.Controls;
using Microsoft.Win32;
using System.Security.Cryptography;
using System.Media;
using Microsoft.Win32.SafeHandles;
using static System.Net.Mime.MediaTypeNames;
using System.Windows.Threading;
using System.Windows.Shapes;
using Path = System.IO.Path;
using System.Windows.Media.Animation;
using Colors = System.Windows.Media.Colors;
using System.Security.Permissions;
using System.Windows.Interop;
using System.Linq.Expressions;
#endregion using

namespace Integra_7Editor
{
    public partial class MainWindow : Window
    {

        #region PCMS TVA
        /// <summary>
        /// Each wheel handler moves one fixed scroll bar and ignores sender, so it has to be
        /// attached to that same bar, or a notch would move a control other than the one under the
        /// pointer.
        /// </summary>
        private void PCMS_TVAEnvTime1_2ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            // Integer division turns Delta into whole notches. Delta 120 lowers Value by 1, -240
            // raises it by 2, and a fine-grained delta such as 40 becomes 0 and moves nothing.
            // ScrollBar coerces the result into its Minimum..Maximum range.
            PCMS_TVAEnvTime1_2ScrollBar.Value -= e.Delta / 120;
        }
        private void PCMS_TVAEnvTime1_3ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_TVAEnvTime1_3ScrollBar.Value -= e.Delta / 120;
        }
        private void PCMS_TVAEnvTime1_4ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_TVAEnvTime1_4ScrollBar.Value -= e.Delta / 120;
        }
        /// <summary>
        /// The envelope 1 level bars use the same fixed step of one unit per notch as the time
        /// bars, whatever SmallChange the bar defines.
        /// </summary>
        private void PCMS_TVAEnvLvl1_1ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_TVAEnvLvl1_1ScrollBar.Value -= e.Delta / 120;
        }
        private void PCMS_TVAEnvLvl1_2ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_TVAEnvLvl1_2ScrollBar.Value -= e.Delta / 120;
        }
        private void PCMS_TVAEnvLvl1_3ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_TVAEnvLvl1_3ScrollBar.Value -= e.Delta / 120;
        }
        private void PCMS_TVAEnvLvl1_4ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_TVAEnvLvl1_4ScrollBar.Value -= e.Delta / 120;
        }

        /// <summary>
        /// The envelope 2 time bars follow the same notch arithmetic. The step does not scale with
        /// a bar's range, so crossing a wide range takes one notch per unit.
        /// </summary>
        private void PCMS_TVAEnvTime2_1ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_TVAEnvTime2_1ScrollBar.Value -= e.Delta / 120;
        }
        private void PCMS_TVAEnvTime2_2ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_TVAEnvTime2_2ScrollBar.Value -= e.Delta / 120;
        }
        private void PCMS_TVAEnvTime2_3ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_TVAEnvTime2_3ScrollBar.Value -= e.Delta / 120;
        }
        private void PCMS_TVAEnvTime2_4ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_TVAEnvTime2_4ScrollBar.Value -= e.Delta / 120;
        }
        /// <summary>
        /// The envelope 2 level bars repeat the wheel pattern of the envelope 1 level bars.
        /// </summary>
        private void PCMS_TVAEnvLvl2_1ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_TVAEnvLvl2_1ScrollBar.Value -= e.Delta / 120;
        }
        private void PCMS_TVAEnvLvl2_2ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_TVAEnvLvl2_2ScrollBar.Value -= e.Delta / 120;
        }
        private void PCMS_TVAEnvLvl2_3ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_TVAEnvLvl2_3ScrollBar.Value -= e.Delta / 120;
        }
        private void PCMS_TVAEnvLvl2_4ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_TVAEnvLvl2_4ScrollBar.Value -= e.Delta / 120;
        }

        /// <summary>
        /// The envelope 3 time and level handlers step their bars the same way, by one unit per
        /// notch, with the sign reversed from Delta.
        /// </summary>
        private void PCMS_TVAEnvTime3_1ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_TVAEnvTime3_1ScrollBar.Value -= e.Delta / 120;
        }
        private void PCMS_TVAEnvTime3_2ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_TVAEnvTime3_2ScrollBar.Value -= e.Delta / 120;
        }
        private void PCMS_TVAEnvTime3_3ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_TVAEnvTime3_3ScrollBar.Value -= e.Delta / 120;
        }
        private void PCMS_TVAEnvTime3_4ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_TVAEnvTime3_4ScrollBar.Value -= e.Delta / 120;
        }
        private void PCMS_TVAEnvLvl3_1ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_TVAEnvLvl3_1ScrollBar.Value -= e.Delta / 120;
        }
        private void PCMS_TVAEnvLvl3_2ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_TVAEnvLvl3_2ScrollBar.Value -= e.Delta / 120;
        }
        private void PCMS_TVAEnvLvl3_3ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_TVAEnvLvl3_3ScrollBar.Value -= e.Delta / 120;
        }
        private void PCMS_TVAEnvLvl3_4ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_TVAEnvLvl3_4ScrollBar.Value -= e.Delta / 120;
        }

        /// <summary>
        /// The envelope 4 time handlers close the wheel group with the same one-unit-per-notch
        /// step.
        /// </summary>
        private void PCMS_TVAEnvTime4_1ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_TVAEnvTime4_1ScrollBar.Value -= e.Delta / 120;
        }
        private void PCMS_TVAEnvTime4_2ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_TVAEnvTime4_2ScrollBar.Value -= e.Delta / 120;
        }
        private void PCMS_TVAEnvTime4_3ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_TVAEnvTime4_3ScrollBar.Value -= e.Delta / 120;
        }
        private void PCMS_TVAEnvTime4_4ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_TVAEnvTime4_4ScrollBar.Value -= e.Delta / 120;
        }

        /// <summary>
        /// Partial 1 level: shows the bar value, stores and sends it for partial index 0, then
        /// copies it to the other checked partials' level bars.
        /// </summary>
        private void PCMS_PartialLvl1ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // The label is refreshed before the ParaDataSetFlag check, so programmatic loads still
            // update the display while sending nothing.
            PCMS_PartialLvl1TextBlock.Text = ((Int32)PCMS_PartialLvl1ScrollBar.Value).ToString();
            // ParaDataSetFlag set means the controls are being filled from stored data. Skipping
            // the rest avoids writing the value back and sending it again.
            if (!ParaDataSetFlag)
            {
                // The value is stored before the send because the send call reads it back from
                // Sav_PCMS_TVA. The row is the selected part and the column is partial index 0.
                Sav_PCMS_TVA[(Int32)Sav_StudioSetPara.SelectedPart, 0].PartialLvl = (Byte)PCMS_PartialLvl1ScrollBar.Value;
                // The parameter name, the value, the part and the partial index 0 together
                // identify what SendPCMSParaMIDIData transmits.
                SendPCMSParaMIDIData("PCMS_PartialLvl", Sav_PCMS_TVA[(Int32)Sav_StudioSetPara.SelectedPart, 0].PartialLvl, Sav_StudioSetPara.SelectedPart, 0);
                // Copying happens only when PartialSelectFlag is set and this partial's own box is
                // checked. With its box unchecked, only partial 1 changes.
                if (PartialSelectFlag)
                {
                    // Example with boxes 1, 2 and 3 checked, moving bar 1 to 100. Setting bar 2
                    // runs its handler, which stores and sends partial 2 and sets bar 3, whose
                    // handler stores and sends partial 3. Writes back to bars that already hold
                    // 100 raise no ValueChanged, so each partial is sent once and the chain ends.
                    if (PCMS_PartialSelBox1.IsChecked == true && PCMS_PartialSelBox2.IsChecked == true)
                    {
                        // Assigning Value raises partial 2's ValueChanged when the value differs,
                        // and that handler does the storing and sending for partial 2.
                        PCMS_PartialLvl2ScrollBar.Value = PCMS_PartialLvl1ScrollBar.Value;
                    }
                    if (PCMS_PartialSelBox1.IsChecked == true && PCMS_PartialSelBox3.IsChecked == true)
                    {
                        PCMS_PartialLvl3ScrollBar.Value = PCMS_PartialLvl1ScrollBar.Value;
                    }
                    if (PCMS_PartialSelBox1.IsChecked == true && PCMS_PartialSelBox4.IsChecked == true)
                    {
                        PCMS_PartialLvl4ScrollBar.Value = PCMS_PartialLvl1ScrollBar.Value;
                    }
                }
            }
        }
        /// <summary>
        /// Partial 2 level mirrors the partial 1 handler with column 1. Its copy back to partial 1
        /// during a fan-out is a no-op because the values already match.
        /// </summary>
        private void PCMS_PartialLvl2ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            PCMS_PartialLvl2TextBlock.Text = ((Int32)PCMS_PartialLvl2ScrollBar.Value).ToString();
            if (!ParaDataSetFlag)
            {
                // Column 1 of Sav_PCMS_TVA holds partial 2, so the column index is always one less
                // than the control's number.
                Sav_PCMS_TVA[(Int32)Sav_StudioSetPara.SelectedPart, 1].PartialLvl = (Byte)PCMS_PartialLvl2ScrollBar.Value;
                SendPCMSParaMIDIData("PCMS_PartialLvl", Sav_PCMS_TVA[(Int32)Sav_StudioSetPara.SelectedPart, 1].PartialLvl, Sav_StudioSetPara.SelectedPart, 1);
                if (PartialSelectFlag)
                {
                    if (PCMS_PartialSelBox2.IsChecked == true && PCMS_PartialSelBox1.IsChecked == true)
                    {
                        PCMS_PartialLvl1ScrollBar.Value = PCMS_PartialLvl2ScrollBar.Value;
                    }
                    if (PCMS_PartialSelBox2.IsChecked == true && PCMS_PartialSelBox3.IsChecked == true)
                    {
                        PCMS_PartialLvl3ScrollBar.Value = PCMS_PartialLvl2ScrollBar.Value;
                    }
                    if (PCMS_PartialSelBox2.IsChecked == true && PCMS_PartialSelBox4.IsChecked == true)
                    {
                        PCMS_PartialLvl4ScrollBar.Value = PCMS_PartialLvl2ScrollBar.Value;
                    }
                }
            }
        }
        /// <summary>
        /// Partial 3 level, the same store, send and fan-out sequence using column 2.
        /// </summary>
        private void PCMS_PartialLvl3ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            PCMS_PartialLvl3TextBlock.Text = ((Int32)PCMS_PartialLvl3ScrollBar.Value).ToString();
            if (!ParaDataSetFlag)
            {
                // The cast to Byte drops any fraction, so the stored value matches the integer
                // shown in the label.
                Sav_PCMS_TVA[(Int32)Sav_StudioSetPara.SelectedPart, 2].PartialLvl = (Byte)PCMS_PartialLvl3ScrollBar.Value;
                SendPCMSParaMIDIData("PCMS_PartialLvl", Sav_PCMS_TVA[(Int32)Sav_StudioSetPara.SelectedPart, 2].PartialLvl, Sav_StudioSetPara.SelectedPart, 2);
                if (PartialSelectFlag)
                {
                    if (PCMS_PartialSelBox3.IsChecked == true && PCMS_PartialSelBox1.IsChecked == true)
                    {
                        PCMS_PartialLvl1ScrollBar.Value = PCMS_PartialLvl3ScrollBar.Value;
                    }
                    if (PCMS_PartialSelBox3.IsChecked == true && PCMS_PartialSelBox2.IsChecked == true)
                    {
                        PCMS_PartialLvl2ScrollBar.Value = PCMS_PartialLvl3ScrollBar.Value;
                    }
                    if (PCMS_PartialSelBox3.IsChecked == true && PCMS_PartialSelBox4.IsChecked == true)
                    {
                        PCMS_PartialLvl4ScrollBar.Value = PCMS_PartialLvl3ScrollBar.Value;
                    }
                }
            }
        }
        /// <summary>
        /// Partial 4 level, the same sequence using column 3, the last of the four partial columns.
        /// </summary>
        private void PCMS_PartialLvl4ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            PCMS_PartialLvl4TextBlock.Text = ((Int32)PCMS_PartialLvl4ScrollBar.Value).ToString();
            if (!ParaDataSetFlag)
            {
                Sav_PCMS_TVA[(Int32)Sav_StudioSetPara.SelectedPart, 3].PartialLvl = (Byte)PCMS_PartialLvl4ScrollBar.Value;
                SendPCMSParaMIDIData("PCMS_PartialLvl", Sav_PCMS_TVA[(Int32)Sav_StudioSetPara.SelectedPart, 3].PartialLvl, Sav_StudioSetPara.SelectedPart, 3);
                if (PartialSelectFlag)
                {
                    if (PCMS_PartialSelBox4.IsChecked == true && PCMS_PartialSelBox1.IsChecked == true)
                    {
                        PCMS_PartialLvl1ScrollBar.Value = PCMS_PartialLvl4ScrollBar.Value;
                    }
                    if (PCMS_PartialSelBox4.IsChecked == true && PCMS_PartialSelBox2.IsChecked == true)
                    {
                        PCMS_PartialLvl2ScrollBar.Value = PCMS_PartialLvl4ScrollBar.Value;
                    }
                    if (PCMS_PartialSelBox4.IsChecked == true && PCMS_PartialSelBox3.IsChecked == true)
                    {
                        PCMS_PartialLvl3ScrollBar.Value = PCMS_PartialLvl4ScrollBar.Value;
                    }
                }
            }
        }
        /// <summary>
        /// Partial 1 level velocity curve. The combo box's SelectedIndex is stored directly as the
        /// parameter value, so the item order in the XAML must follow the parameter's numbering
        /// from 0.
        /// </summary>
        private void PCMS_LvlVCurve1ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (!ParaDataSetFlag)
            {
                // Stored before sending because SendPCMSParaMIDIData is passed the value read back
                // from the array.
                Sav_PCMS_TVA[(Int32)Sav_StudioSetPara.SelectedPart, 0].LvlVCurve = (Byte)PCMS_LvlVCurve1ComboBox.SelectedIndex;
                SendPCMSParaMIDIData("PCMS_LvlVCurve", Sav_PCMS_TVA[(Int32)Sav_StudioSetPara.SelectedPart, 0].LvlVCurve, Sav_StudioSetPara.SelectedPart, 0);
                if (PartialSelectFlag)
                {
                    if (PCMS_PartialSelBox1.IsChecked == true && PCMS_PartialSelBox2.IsChecked == true)
                    {
                        // Setting SelectedIndex raises SelectionChanged only when the index
                        // actually changes. This limits the chain between linked combo boxes to
                        // one store and send per partial.
                        PCMS_LvlVCurve2ComboBox.SelectedIndex = PCMS_LvlVCurve1ComboBox.SelectedIndex;
                    }
                    if (PCMS_PartialSelBox1.IsChecked == true && PCMS_PartialSelBox3.IsChecked == true)
                    {
                        PCMS_LvlVCurve3ComboBox.SelectedIndex = PCMS_LvlVCurve1ComboBox.SelectedIndex;
                    }
                    if (PCMS_PartialSelBox1.IsChecked == true && PCMS_PartialSelBox4.IsChecked == true)
                    {
                        PCMS_LvlVCurve4ComboBox.SelectedIndex = PCMS_LvlVCurve1ComboBox.SelectedIndex;
                    }
                }
            }
        }
        /// <summary>
        /// Partial 2 velocity curve, with column 1 and copies to the other checked partials' curve
        /// boxes.
        /// </summary>
        private void PCMS_LvlVCurve2ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (!ParaDataSetFlag)
            {
                Sav_PCMS_TVA[(Int32)Sav_StudioSetPara.SelectedPart, 1].LvlVCurve = (Byte)PCMS_LvlVCurve2ComboBox.SelectedIndex;
                SendPCMSParaMIDIData("PCMS_LvlVCurve", Sav_PCMS_TVA[(Int32)Sav_StudioSetPara.SelectedPart, 1].LvlVCurve, Sav_StudioSetPara.SelectedPart, 1);
                if (PartialSelectFlag)
                {
                    if (PCMS_PartialSelBox2.IsChecked == true && PCMS_PartialSelBox1.IsChecked == true)
                    {
                        PCMS_LvlVCurve1ComboBox.SelectedIndex = PCMS_LvlVCurve2ComboBox.SelectedIndex;
                    }
                    if (PCMS_PartialSelBox2.IsChecked == true && PCMS_PartialSelBox3.IsChecked == true)
                    {
                        PCMS_LvlVCurve3ComboBox.SelectedIndex = PCMS_LvlVCurve2ComboBox.SelectedIndex;
                    }
                    if (PCMS_PartialSelBox2.IsChecked == true && PCMS_PartialSelBox4.IsChecked == true)
                    {
                        PCMS_LvlVCurve4ComboBox.SelectedIndex = PCMS_LvlVCurve2ComboBox.SelectedIndex;
                    }
                }
            }
        }
        /// <summary>
        /// Partial 3 velocity curve, with column 2. Its fan-out reaches partials 1, 2 and 4.
        /// </summary>
        private void PCMS_LvlVCurve3ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (!ParaDataSetFlag)
            {
                Sav_PCMS_TVA[(Int32)Sav_StudioSetPara.SelectedPart, 2].LvlVCurve = (Byte)PCMS_LvlVCurve3ComboBox.SelectedIndex;
                SendPCMSParaMIDIData("PCMS_LvlVCurve", Sav_PCMS_TVA[(Int32)Sav_StudioSetPara.SelectedPart, 2].LvlVCurve, Sav_StudioSetPara.SelectedPart, 2);
                if (PartialSelectFlag)
                {
                    if (PCMS_PartialSelBox3.IsChecked == true && PCMS_PartialSelBox1.IsChecked == true)
                    {
                        PCMS_LvlVCurve1ComboBox.SelectedIndex = PCMS_LvlVCurve3ComboBox.SelectedIndex;
                    }
                    if (PCMS_PartialSelBox3.IsChecked == true && PCMS_PartialSelBox2.IsChecked == true)
                    {
                        PCMS_LvlVCurve2ComboBox.SelectedIndex = PCMS_LvlVCurve3ComboBox.SelectedIndex;
                    }
                    if (PCMS_PartialSelBox3.IsChecked == true && PCMS_PartialSelBox4.IsChecked == true)
                    {
                        PCMS_LvlVCurve4ComboBox.SelectedIndex = PCMS_LvlVCurve3ComboBox.SelectedIndex;
                    }
                }
            }
        }
        /// <summary>
        /// Partial 4 velocity curve, with column 3. Its fan-out reaches partials 1, 2 and 3.
        /// </summary>
        private void PCMS_LvlVCurve4ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (!ParaDataSetFlag)
            {
                Sav_PCMS_TVA[(Int32)Sav_StudioSetPara.SelectedPart, 3].LvlVCurve = (Byte)PCMS_LvlVCurve4ComboBox.SelectedIndex;
                SendPCMSParaMIDIData("PCMS_LvlVCurve", Sav_PCMS_TVA[(Int32)Sav_StudioSetPara.SelectedPart, 3].LvlVCurve, Sav_StudioSetPara.SelectedPart, 3);
                if (PartialSelectFlag)
                {
                    if (PCMS_PartialSelBox4.IsChecked == true && PCMS_PartialSelBox1.IsChecked == true)
                    {
                        PCMS_LvlVCurve1ComboBox.SelectedIndex = PCMS_LvlVCurve4ComboBox.SelectedIndex;
                    }
                    if (PCMS_PartialSelBox4.IsChecked == true && PCMS_PartialSelBox2.IsChecked == true)
                    {
                        PCMS_LvlVCurve2ComboBox.SelectedIndex = PCMS_LvlVCurve4ComboBox.SelectedIndex;
                    }
                    if (PCMS_PartialSelBox4.IsChecked == true && PCMS_PartialSelBox3.IsChecked == true)
                    {
                        PCMS_LvlVCurve3ComboBox.SelectedIndex = PCMS_LvlVCurve4ComboBox.SelectedIndex;
                    }
                }
            }
        }
        /// <summary>
        /// Partial 1 level velocity sensitivity. The raw bar value is shown offset by 63, so 63
        /// displays as 0.
        /// </summary>
        private void PCMS_LvlVSens1ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // Values above 63 get an explicit plus sign. For example, 64 shows "+1" and 126 shows
            // "+63".
            if ((Int32)PCMS_LvlVSens1ScrollBar.Value > 63)
            {
                PCMS_LvlVSens1TextBlock.Text = "+" + ((Int32)PCMS_LvlVSens1ScrollBar.Value - 63).ToString();
            }
            else
            {
                // At 63 or below, the subtraction gives 0 or a negative number whose ToString
                // already has its minus sign. For example, 63 shows "0" and 0 shows "-63".
                PCMS_LvlVSens1TextBlock.Text = ((Int32)PCMS_LvlVSens1ScrollBar.Value - 63).ToString();
            }
            if (!ParaDataSetFlag)
            {
                // The raw, un-offset bar value is stored and sent. The offset of 63 exists only in
                // the label.
                Sav_PCMS_TVA[(Int32)Sav_StudioSetPara.SelectedPart, 0].LvlVSens = (Byte)PCMS_LvlVSens1ScrollBar.Value;
                SendPCMSParaMIDIData("PCMS_LvlVSens", Sav_PCMS_TVA[(Int32)Sav_StudioSetPara.SelectedPart, 0].LvlVSens, Sav_StudioSetPara.SelectedPart, 0);
                if (PartialSelectFlag)
                {
                    if (PCMS_PartialSelBox1.IsChecked == true && PCMS_PartialSelBox2.IsChecked == true)
                    {
                        PCMS_LvlVSens2ScrollBar.Value = PCMS_LvlVSens1ScrollBar.Value;
                    }
                    if (PCMS_PartialSelBox1.IsChecked == true && PCMS_PartialSelBox3.IsChecked == true)
                    {
                        PCMS_LvlVSens3ScrollBar.Value = PCMS_LvlVSens1ScrollBar.Value;
                    }
                    if (PCMS_PartialSelBox1.IsChecked == true && PCMS_PartialSelBox4.IsChecked == true)
                    {
                        PCMS_LvlVSens4ScrollBar.Value = PCMS_LvlVSens1ScrollBar.Value;
                    }
                }
            }
        }
        /// <summary>
        /// Partial 2 sensitivity, with the same offset display and column 1.
        /// </summary>
        private void PCMS_LvlVSens2ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if ((Int32)PCMS_LvlVSens2ScrollBar.Value > 63)
            {
                PCMS_LvlVSens2TextBlock.Text = "+" + ((Int32)PCMS_LvlVSens2ScrollBar.Value - 63).ToString();
            }
            else
            {
                PCMS_LvlVSens2TextBlock.Text = ((Int32)PCMS_LvlVSens2ScrollBar.Value - 63).ToString();
            }
            if (!ParaDataSetFlag)
            {
                // Linked partials receive the raw bar value, so each one's own handler recomputes
                // its signed label from it.
                Sav_PCMS_TVA[(Int32)Sav_StudioSetPara.SelectedPart, 1].LvlVSens = (Byte)PCMS_LvlVSens2ScrollBar.Value;
                SendPCMSParaMIDIData("PCMS_LvlVSens", Sav_PCMS_TVA[(Int32)Sav_StudioSetPara.SelectedPart, 1].LvlVSens, Sav_StudioSetPara.SelectedPart, 1);
                if (PartialSelectFlag)
                {
                    if (PCMS_PartialSelBox2.IsChecked == true && PCMS_PartialSelBox1.IsChecked == true)
                    {
                        PCMS_LvlVSens1ScrollBar.Value = PCMS_LvlVSens2ScrollBar.Value;
                    }
                    if (PCMS_PartialSelBox2.IsChecked == true && PCMS_PartialSelBox3.IsChecked == true)
                    {
                        PCMS_LvlVSens3ScrollBar.Value = PCMS_LvlVSens2ScrollBar.Value;
                    }
                    if (PCMS_PartialSelBox2.IsChecked == true && PCMS_PartialSelBox4.IsChecked == true)
                    {
                        PCMS_LvlVSens4ScrollBar.Value = PCMS_LvlVSens2ScrollBar.Value;
                    }
                }
            }
        }
        /// <summary>
        /// Partial 3 sensitivity, with the same offset display and column 2.
        /// </summary>
        private void PCMS_LvlVSens3ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if ((Int32)PCMS_LvlVSens3ScrollBar.Value > 63)
            {
                PCMS_LvlVSens3TextBlock.Text = "+" + ((Int32)PCMS_LvlVSens3ScrollBar.Value - 63).ToString();
            }
            else
            {
                PCMS_LvlVSens3TextBlock.Text = ((Int32)PCMS_LvlVSens3ScrollBar.Value - 63).ToString();
            }
            if (!ParaDataSetFlag)
            {
                Sav_PCMS_TVA[(Int32)Sav_StudioSetPara.SelectedPart, 2].LvlVSens = (Byte)PCMS_LvlVSens3ScrollBar.Value;
                SendPCMSParaMIDIData("PCMS_LvlVSens", Sav_PCMS_TVA[(Int32)Sav_StudioSetPara.SelectedPart, 2].LvlVSens, Sav_StudioSetPara.SelectedPart, 2);
                if (PartialSelectFlag)
                {
                    if (PCMS_PartialSelBox3.IsChecked == true && PCMS_PartialSelBox1.IsChecked == true)
                    {
                        PCMS_LvlVSens1ScrollBar.Value = PCMS_LvlVSens3ScrollBar.Value;
                    }
                    if (PCMS_PartialSelBox3.IsChecked == true && PCMS_PartialSelBox2.IsChecked == true)
                    {
                        PCMS_LvlVSens2ScrollBar.Value = PCMS_LvlVSens3ScrollBar.Value;
                    }
                    if (PCMS_PartialSelBox3.IsChecked == true && PCMS_PartialSelBox4.IsChecked == true)
                    {
                        PCMS_LvlVSens4ScrollBar.Value = PCMS_LvlVSens3ScrollBar.Value;
                    }
                }
            }
        }
        /// <summary>
        /// Partial 4 sensitivity, with the same offset display and column 3.
        /// </summary>
        private void PCMS_LvlVSens4ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if ((Int32)PCMS_LvlVSens4ScrollBar.Value > 63)
            {
                PCMS_LvlVSens4TextBlock.Text = "+" + ((Int32)PCMS_LvlVSens4ScrollBar.Value - 63).ToString();
            }
            else
            {
                PCMS_LvlVSens4TextBlock.Text = ((Int32)PCMS_LvlVSens4ScrollBar.Value - 63).ToString();
            }
            if (!ParaDataSetFlag)
            {
                Sav_PCMS_TVA[(Int32)Sav_StudioSetPara.SelectedPart, 3].LvlVSens = (Byte)PCMS_LvlVSens4ScrollBar.Value;
                SendPCMSParaMIDIData("PCMS_LvlVSens", Sav_PCMS_TVA[(Int32)Sav_StudioSetPara.SelectedPart, 3].LvlVSens, Sav_StudioSetPara.SelectedPart, 3);
                if (PartialSelectFlag)
                {
                    if (PCMS_PartialSelBox4.IsChecked == true && PCMS_PartialSelBox1.IsChecked == true)
                    {
                        PCMS_LvlVSens1ScrollBar.Value = PCMS_LvlVSens4ScrollBar.Value;
                    }
                    if (PCMS_PartialSelBox4.IsChecked == true && PCMS_PartialSelBox2.IsChecked == true)
                    {
                        PCMS_LvlVSens2ScrollBar.Value = PCMS_LvlVSens4ScrollBar.Value;
                    }
                    if (PCMS_PartialSelBox4.IsChecked == true && PCMS_PartialSelBox3.IsChecked == true)
                    {
                        PCMS_LvlVSens3ScrollBar.Value = PCMS_LvlVSens4ScrollBar.Value;
                    }
                }
            }
        }

        /// <summary>
        /// Partial 1 bias level. The selected index is stored and sent for column 0 and copied to
        /// the other checked partials' bias boxes.
        /// </summary>
        private void PCMS_BiasLvl1ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (!ParaDataSetFlag)
            {
                // As with the curve boxes, the item position is the parameter value, so reordering
                // items changes what is stored and sent.
                Sav_PCMS_TVA[(Int32)Sav_StudioSetPara.SelectedPart, 0].BiasLvl = (Byte)PCMS_BiasLvl1ComboBox.SelectedIndex;
                SendPCMSParaMIDIData("PCMS_BiasLvl", Sav_PCMS_TVA[(Int32)Sav_StudioSetPara.SelectedPart, 0].BiasLvl, Sav_StudioSetPara.SelectedPart, 0);
                if (PartialSelectFlag)
                {
                    if (PCMS_PartialSelBox1.IsChecked == true && PCMS_PartialSelBox2.IsChecked == true)
                    {
                        PCMS_BiasLvl2ComboBox.SelectedIndex = PCMS_BiasLvl1ComboBox.SelectedIndex;
                    }
                    if (PCMS_PartialSelBox1.IsChecked == true && PCMS_PartialSelBox3.IsChecked == true)
                    {
                        PCMS_BiasLvl3ComboBox.SelectedIndex = PCMS_BiasLvl1ComboBox.SelectedIndex;
                    }
                    if (PCMS_PartialSelBox1.IsChecked == true && PCMS_PartialSelBox4.IsChecked == true)
                    {
                        PCMS_BiasLvl4ComboBox.SelectedIndex = PCMS_BiasLvl1ComboBox.SelectedIndex;
                    }
                }
            }
        }
        #endregion PCMS TVA
    }
}
