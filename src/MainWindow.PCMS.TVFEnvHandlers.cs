/*
 * Handles value changes on the scroll bars for TVF envelope times 3 and 4 and levels 0 to 2. Each
 * parameter has one bar per partial, and bar suffixes _1 to _4 map to second index 0 to 3 of
 * Sav_PCMS_TVF. Each handler shows the whole-number value in its text block. Unless
 * ParaDataSetFlag is set, it then stores the value as a byte for the selected part and partial,
 * sends it with SendPCMSParaMIDIData under a parameter name string, and calls
 * PCM_TVFEnvImageRendering for that partial. When PartialSelectFlag is set and the moved bar's
 * partial box is checked, the value is copied into the matching bars of the other checked
 * partials, and their own handlers then store, send and redraw. Every handler reads
 * Sav_StudioSetPara.SelectedPart at the moment of the event to decide which part is written.
 */
#pragma warning disable 1998

using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Security.Cryptography;
using System.Xml.Serialization;
using DR = System.Drawing;
using SIO = System.IO.Ports;
using static System.Net.Mime.MediaTypeNames;
using System.Collections.Concurrent;
using System.Security.Policy;

namespace Integra_7Editor
{
    public partial class MainWindow : Window, IDisposable
    {

        #region "イベント関連"

        /// <summary>
        /// Handles envelope time 3 for the fourth partial, which is index 3 in Sav_PCMS_TVF; it
        /// copies to bars _1 to _3.
        /// </summary>
        private void PCMS_TVFEnvTime3_4ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // The label is refreshed before the guard, so it follows the bar even while
            // ParaDataSetFlag is set; the Int32 cast drops any fraction, so 42.9 shows as 42.
            PCMS_TVFEnvTime3_4TextBlock.Text = ((Int32)PCMS_TVFEnvTime3_4ScrollBar.Value).ToString();

            // While ParaDataSetFlag is true the handler stops here, so nothing is stored, sent,
            // redrawn or copied to other partials, and only the label changes.
            if (ParaDataSetFlag == true) return;

            // The byte cast drops the fraction the same way as the label; the store comes before
            // the send because the send is given the value read back from this array slot.
            Sav_PCMS_TVF[(int)Sav_StudioSetPara.SelectedPart, 3].TVFEnvTime3 = (Byte)PCMS_TVFEnvTime3_4ScrollBar.Value;
            // The string names the parameter, and the part and partial index 3 say which slot it
            // belongs to; the value passed is the one just stored.
            SendPCMSParaMIDIData("PCMS_TVFEnvTime3", Sav_PCMS_TVF[(int)Sav_StudioSetPara.SelectedPart, 3].TVFEnvTime3,
                            Sav_StudioSetPara.SelectedPart, 3);

            // Redraws the envelope picture only for partial index 3, after its stored value has
            // changed.
            PCM_TVFEnvImageRendering(3);

            // Without PartialSelectFlag the edit stays on this one partial.
            if (PartialSelectFlag == false) return;

            // Copying happens only when the bar that moved belongs to a checked partial, so moving
            // an unchecked partial's bar leaves the others alone even if they are checked.
            if (PCMS_PartialSelBox4.IsChecked == true)
            {
                // Assigning Value raises the target bar's own ValueChanged, and that handler
                // stores and sends for its partial. It then tries to copy back, but WPF raises no
                // change when a value is set to what it already holds, so the chain stops after
                // one round.
                if (PCMS_PartialSelBox1.IsChecked == true) PCMS_TVFEnvTime3_1ScrollBar.Value = PCMS_TVFEnvTime3_4ScrollBar.Value;
                if (PCMS_PartialSelBox2.IsChecked == true) PCMS_TVFEnvTime3_2ScrollBar.Value = PCMS_TVFEnvTime3_4ScrollBar.Value;
                if (PCMS_PartialSelBox3.IsChecked == true) PCMS_TVFEnvTime3_3ScrollBar.Value = PCMS_TVFEnvTime3_4ScrollBar.Value;
            }
        }

        /// <summary>
        /// Handles envelope time 4 for the first partial, index 0. For example, with boxes 1 and 3
        /// checked and PartialSelectFlag set, moving this bar to 50 stores 50 at [part,0], sends it
        /// and redraws index 0. It then sets Time4_3 to 50, whose handler stores 50 at [part,2],
        /// sends and redraws index 2, and its copy back to bar _1 changes nothing.
        /// </summary>
        private void PCMS_TVFEnvTime4_1ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            PCMS_TVFEnvTime4_1TextBlock.Text = ((Int32)PCMS_TVFEnvTime4_1ScrollBar.Value).ToString();

            // Same guard as the other handlers: during ParaDataSetFlag only the label above is
            // updated.
            if (ParaDataSetFlag == true) return;

            Sav_PCMS_TVF[(int)Sav_StudioSetPara.SelectedPart, 0].TVFEnvTime4 = (byte)PCMS_TVFEnvTime4_1ScrollBar.Value;
            SendPCMSParaMIDIData("PCMS_TVFEnvTime4", Sav_PCMS_TVF[(int)Sav_StudioSetPara.SelectedPart, 0].TVFEnvTime4,
                            Sav_StudioSetPara.SelectedPart, 0);

            // The redraw is tied to index 0, matching the slot written two steps earlier.
            PCM_TVFEnvImageRendering(0);

            if (PartialSelectFlag == false) return;

            // Box 1 belongs to this bar, so it gates copying to bars _2 to _4.
            if (PCMS_PartialSelBox1.IsChecked == true)
            {
                if (PCMS_PartialSelBox2.IsChecked == true) PCMS_TVFEnvTime4_2ScrollBar.Value = PCMS_TVFEnvTime4_1ScrollBar.Value;
                if (PCMS_PartialSelBox3.IsChecked == true) PCMS_TVFEnvTime4_3ScrollBar.Value = PCMS_TVFEnvTime4_1ScrollBar.Value;
                if (PCMS_PartialSelBox4.IsChecked == true) PCMS_TVFEnvTime4_4ScrollBar.Value = PCMS_TVFEnvTime4_1ScrollBar.Value;
            }
        }

        /// <summary>
        /// Handles envelope time 4 for the second partial, index 1; box 2 gates copying to bars _1,
        /// _3 and _4.
        /// </summary>
        private void PCMS_TVFEnvTime4_2ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            PCMS_TVFEnvTime4_2TextBlock.Text = ((Int32)PCMS_TVFEnvTime4_2ScrollBar.Value).ToString();

            if (ParaDataSetFlag == true) return;

            Sav_PCMS_TVF[(int)Sav_StudioSetPara.SelectedPart, 1].TVFEnvTime4 = (byte)PCMS_TVFEnvTime4_2ScrollBar.Value;
            SendPCMSParaMIDIData("PCMS_TVFEnvTime4", Sav_PCMS_TVF[(int)Sav_StudioSetPara.SelectedPart, 1].TVFEnvTime4,
                            Sav_StudioSetPara.SelectedPart, 1);

            // Only partial index 1 is redrawn here; any copied partials are redrawn by their own
            // handlers.
            PCM_TVFEnvImageRendering(1);

            if (PartialSelectFlag == false) return;

            // If box 2 is unchecked, nothing is copied even when boxes 1, 3 or 4 are checked.
            if (PCMS_PartialSelBox2.IsChecked == true)
            {
                if (PCMS_PartialSelBox1.IsChecked == true) PCMS_TVFEnvTime4_1ScrollBar.Value = PCMS_TVFEnvTime4_2ScrollBar.Value;
                if (PCMS_PartialSelBox3.IsChecked == true) PCMS_TVFEnvTime4_3ScrollBar.Value = PCMS_TVFEnvTime4_2ScrollBar.Value;
                if (PCMS_PartialSelBox4.IsChecked == true) PCMS_TVFEnvTime4_4ScrollBar.Value = PCMS_TVFEnvTime4_2ScrollBar.Value;
            }
        }

        /// <summary>
        /// Handles envelope time 4 for the third partial, index 2; box 3 gates copying to bars _1,
        /// _2 and _4.
        /// </summary>
        private void PCMS_TVFEnvTime4_3ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            PCMS_TVFEnvTime4_3TextBlock.Text = ((Int32)PCMS_TVFEnvTime4_3ScrollBar.Value).ToString();

            if (ParaDataSetFlag == true) return;

            // Writes index 2 of the selected part; another part's data for the same partial is
            // untouched.
            Sav_PCMS_TVF[(int)Sav_StudioSetPara.SelectedPart, 2].TVFEnvTime4 = (byte)PCMS_TVFEnvTime4_3ScrollBar.Value;
            SendPCMSParaMIDIData("PCMS_TVFEnvTime4", Sav_PCMS_TVF[(int)Sav_StudioSetPara.SelectedPart, 2].TVFEnvTime4,
                            Sav_StudioSetPara.SelectedPart, 2);

            PCM_TVFEnvImageRendering(2);

            if (PartialSelectFlag == false) return;


            // Each target bar is set only if its own box is checked, so with boxes 3 and 4 checked
            // only bar _4 receives the value.
            if (PCMS_PartialSelBox3.IsChecked == true)
            {
                if (PCMS_PartialSelBox1.IsChecked == true) PCMS_TVFEnvTime4_1ScrollBar.Value = PCMS_TVFEnvTime4_3ScrollBar.Value;
                if (PCMS_PartialSelBox2.IsChecked == true) PCMS_TVFEnvTime4_2ScrollBar.Value = PCMS_TVFEnvTime4_3ScrollBar.Value;
                if (PCMS_PartialSelBox4.IsChecked == true) PCMS_TVFEnvTime4_4ScrollBar.Value = PCMS_TVFEnvTime4_3ScrollBar.Value;
            }
        }

        /// <summary>
        /// Handles envelope time 4 for the fourth partial, index 3; box 4 gates copying to bars _1
        /// to _3.
        /// </summary>
        private void PCMS_TVFEnvTime4_4ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            PCMS_TVFEnvTime4_4TextBlock.Text = ((Int32)PCMS_TVFEnvTime4_4ScrollBar.Value).ToString();

            if (ParaDataSetFlag == true) return;

            // Stores time 4 at index 3; the send that follows reads this same slot.
            Sav_PCMS_TVF[(int)Sav_StudioSetPara.SelectedPart, 3].TVFEnvTime4 = (byte)PCMS_TVFEnvTime4_4ScrollBar.Value;
            SendPCMSParaMIDIData("PCMS_TVFEnvTime4", Sav_PCMS_TVF[(int)Sav_StudioSetPara.SelectedPart, 3].TVFEnvTime4,
                            Sav_StudioSetPara.SelectedPart, 3);

            PCM_TVFEnvImageRendering(3);

            if (PartialSelectFlag == false) return;

            // The targets are updated in order _1, _2, _3, and each assignment runs its bar's full
            // handler before the next line.
            if (PCMS_PartialSelBox4.IsChecked == true)
            {
                if (PCMS_PartialSelBox1.IsChecked == true) PCMS_TVFEnvTime4_1ScrollBar.Value = PCMS_TVFEnvTime4_4ScrollBar.Value;
                if (PCMS_PartialSelBox2.IsChecked == true) PCMS_TVFEnvTime4_2ScrollBar.Value = PCMS_TVFEnvTime4_4ScrollBar.Value;
                if (PCMS_PartialSelBox3.IsChecked == true) PCMS_TVFEnvTime4_3ScrollBar.Value = PCMS_TVFEnvTime4_4ScrollBar.Value;
            }
        }

        /// <summary>
        /// Handles envelope level 0 for the first partial, index 0. It follows the same label,
        /// guard, store, send, redraw and copy sequence as the time handlers, under the name
        /// "PCMS_TVFEnvLvl0".
        /// </summary>
        private void PCMS_TVFEnvLvl0_1ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            PCMS_TVFEnvLvl0_1TextBlock.Text = ((Int32)PCMS_TVFEnvLvl0_1ScrollBar.Value).ToString();

            if (ParaDataSetFlag == true) return;

            // Level 0 goes into the TVFEnvLvl0 field; the bar value is truncated to a byte as
            // elsewhere.
            Sav_PCMS_TVF[(int)Sav_StudioSetPara.SelectedPart, 0].TVFEnvLvl0 = (byte)PCMS_TVFEnvLvl0_1ScrollBar.Value;
            SendPCMSParaMIDIData("PCMS_TVFEnvLvl0", Sav_PCMS_TVF[(int)Sav_StudioSetPara.SelectedPart, 0].TVFEnvLvl0,
                            Sav_StudioSetPara.SelectedPart, 0);

            PCM_TVFEnvImageRendering(0);

            if (PartialSelectFlag == false) return;

            // The copy targets are the level 0 bars of the other partials, never bars of a
            // different parameter.
            if (PCMS_PartialSelBox1.IsChecked == true)
            {
                if (PCMS_PartialSelBox2.IsChecked == true) PCMS_TVFEnvLvl0_2ScrollBar.Value = PCMS_TVFEnvLvl0_1ScrollBar.Value;
                if (PCMS_PartialSelBox3.IsChecked == true) PCMS_TVFEnvLvl0_3ScrollBar.Value = PCMS_TVFEnvLvl0_1ScrollBar.Value;
                if (PCMS_PartialSelBox4.IsChecked == true) PCMS_TVFEnvLvl0_4ScrollBar.Value = PCMS_TVFEnvLvl0_1ScrollBar.Value;
            }
        }

        /// <summary>
        /// Handles envelope level 0 for the second partial, index 1, with box 2 gating copies to
        /// bars _1, _3 and _4.
        /// </summary>
        private void PCMS_TVFEnvLvl0_2ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            PCMS_TVFEnvLvl0_2TextBlock.Text = ((Int32)PCMS_TVFEnvLvl0_2ScrollBar.Value).ToString();

            if (ParaDataSetFlag == true) return;

            Sav_PCMS_TVF[(int)Sav_StudioSetPara.SelectedPart, 1].TVFEnvLvl0 = (byte)PCMS_TVFEnvLvl0_2ScrollBar.Value;
            SendPCMSParaMIDIData("PCMS_TVFEnvLvl0", Sav_PCMS_TVF[(int)Sav_StudioSetPara.SelectedPart, 1].TVFEnvLvl0,
                            Sav_StudioSetPara.SelectedPart, 1);

            // Redraw follows the store, so the picture for index 1 is built after TVFEnvLvl0 has
            // changed.
            PCM_TVFEnvImageRendering(1);

            if (PartialSelectFlag == false) return;

            if (PCMS_PartialSelBox2.IsChecked == true)
            {
                if (PCMS_PartialSelBox1.IsChecked == true) PCMS_TVFEnvLvl0_1ScrollBar.Value = PCMS_TVFEnvLvl0_2ScrollBar.Value;
                if (PCMS_PartialSelBox3.IsChecked == true) PCMS_TVFEnvLvl0_3ScrollBar.Value = PCMS_TVFEnvLvl0_2ScrollBar.Value;
                if (PCMS_PartialSelBox4.IsChecked == true) PCMS_TVFEnvLvl0_4ScrollBar.Value = PCMS_TVFEnvLvl0_2ScrollBar.Value;
            }
        }

        /// <summary>
        /// Handles envelope level 0 for the third partial, index 2, with box 3 gating copies to
        /// bars _1, _2 and _4.
        /// </summary>
        private void PCMS_TVFEnvLvl0_3ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            PCMS_TVFEnvLvl0_3TextBlock.Text = ((Int32)PCMS_TVFEnvLvl0_3ScrollBar.Value).ToString();

            if (ParaDataSetFlag == true) return;

            Sav_PCMS_TVF[(int)Sav_StudioSetPara.SelectedPart, 2].TVFEnvLvl0 = (byte)PCMS_TVFEnvLvl0_3ScrollBar.Value;
            SendPCMSParaMIDIData("PCMS_TVFEnvLvl0", Sav_PCMS_TVF[(int)Sav_StudioSetPara.SelectedPart, 2].TVFEnvLvl0,
                            Sav_StudioSetPara.SelectedPart, 2);

            PCM_TVFEnvImageRendering(2);

            if (PartialSelectFlag == false) return;

            // When the copied value equals a target bar's current value, that bar raises no
            // change, so nothing is resent for it.
            if (PCMS_PartialSelBox3.IsChecked == true)
            {
                if (PCMS_PartialSelBox1.IsChecked == true) PCMS_TVFEnvLvl0_1ScrollBar.Value = PCMS_TVFEnvLvl0_3ScrollBar.Value;
                if (PCMS_PartialSelBox2.IsChecked == true) PCMS_TVFEnvLvl0_2ScrollBar.Value = PCMS_TVFEnvLvl0_3ScrollBar.Value;
                if (PCMS_PartialSelBox4.IsChecked == true) PCMS_TVFEnvLvl0_4ScrollBar.Value = PCMS_TVFEnvLvl0_3ScrollBar.Value;
            }
        }

        /// <summary>
        /// Handles envelope level 0 for the fourth partial, index 3, with box 4 gating copies to
        /// bars _1 to _3.
        /// </summary>
        private void PCMS_TVFEnvLvl0_4ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            PCMS_TVFEnvLvl0_4TextBlock.Text = ((Int32)PCMS_TVFEnvLvl0_4ScrollBar.Value).ToString();

            if (ParaDataSetFlag == true) return;

            Sav_PCMS_TVF[(int)Sav_StudioSetPara.SelectedPart, 3].TVFEnvLvl0 = (byte)PCMS_TVFEnvLvl0_4ScrollBar.Value;
            SendPCMSParaMIDIData("PCMS_TVFEnvLvl0", Sav_PCMS_TVF[(int)Sav_StudioSetPara.SelectedPart, 3].TVFEnvLvl0,
                            Sav_StudioSetPara.SelectedPart, 3);

            // Redraws index 3 only; the other partials' pictures change only if their bars are
            // updated below.
            PCM_TVFEnvImageRendering(3);

            if (PartialSelectFlag == false) return;

            if (PCMS_PartialSelBox4.IsChecked == true)
            {
                if (PCMS_PartialSelBox1.IsChecked == true) PCMS_TVFEnvLvl0_1ScrollBar.Value = PCMS_TVFEnvLvl0_4ScrollBar.Value;
                if (PCMS_PartialSelBox2.IsChecked == true) PCMS_TVFEnvLvl0_2ScrollBar.Value = PCMS_TVFEnvLvl0_4ScrollBar.Value;
                if (PCMS_PartialSelBox3.IsChecked == true) PCMS_TVFEnvLvl0_3ScrollBar.Value = PCMS_TVFEnvLvl0_4ScrollBar.Value;

            }
        }

        /// <summary>
        /// Handles envelope level 1 for the first partial, index 0, sending under
        /// "PCMS_TVFEnvLvl1".
        /// </summary>
        private void PCMS_TVFEnvLvl1_1ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            PCMS_TVFEnvLvl1_1TextBlock.Text = ((Int32)PCMS_TVFEnvLvl1_1ScrollBar.Value).ToString();
            // With ParaDataSetFlag set, the handler returns right after the label update, before
            // any store.
            if (ParaDataSetFlag == true) return;

            Sav_PCMS_TVF[(int)Sav_StudioSetPara.SelectedPart, 0].TVFEnvLvl1 = (byte)PCMS_TVFEnvLvl1_1ScrollBar.Value;
            SendPCMSParaMIDIData("PCMS_TVFEnvLvl1", Sav_PCMS_TVF[(int)Sav_StudioSetPara.SelectedPart, 0].TVFEnvLvl1,
                                      Sav_StudioSetPara.SelectedPart, 0);

            PCM_TVFEnvImageRendering(0);

            if (PartialSelectFlag == false) return;

            // Box 1 is this bar's own partial and must be checked for the value to reach bars _2
            // to _4.
            if (PCMS_PartialSelBox1.IsChecked == true)
            {
                if (PCMS_PartialSelBox2.IsChecked == true) PCMS_TVFEnvLvl1_2ScrollBar.Value = PCMS_TVFEnvLvl1_1ScrollBar.Value;
                if (PCMS_PartialSelBox3.IsChecked == true) PCMS_TVFEnvLvl1_3ScrollBar.Value = PCMS_TVFEnvLvl1_1ScrollBar.Value;
                if (PCMS_PartialSelBox4.IsChecked == true) PCMS_TVFEnvLvl1_4ScrollBar.Value = PCMS_TVFEnvLvl1_1ScrollBar.Value;
            }
        }

        /// <summary>
        /// Handles envelope level 1 for the second partial, index 1, with box 2 gating copies to
        /// bars _1, _3 and _4.
        /// </summary>
        private void PCMS_TVFEnvLvl1_2ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            PCMS_TVFEnvLvl1_2TextBlock.Text = ((Int32)PCMS_TVFEnvLvl1_2ScrollBar.Value).ToString();

            if (ParaDataSetFlag == true) return;

            Sav_PCMS_TVF[(int)Sav_StudioSetPara.SelectedPart, 1].TVFEnvLvl1 = (byte)PCMS_TVFEnvLvl1_2ScrollBar.Value;
            SendPCMSParaMIDIData("PCMS_TVFEnvLvl1", Sav_PCMS_TVF[(int)Sav_StudioSetPara.SelectedPart, 1].TVFEnvLvl1,
                            Sav_StudioSetPara.SelectedPart, 1);

            // Redraws index 1 after TVFEnvLvl1 at that index has been written.
            PCM_TVFEnvImageRendering(1);

            if (PartialSelectFlag == false) return;

            if (PCMS_PartialSelBox2.IsChecked == true)
            {
                if (PCMS_PartialSelBox1.IsChecked == true) PCMS_TVFEnvLvl1_1ScrollBar.Value = PCMS_TVFEnvLvl1_2ScrollBar.Value;
                if (PCMS_PartialSelBox3.IsChecked == true) PCMS_TVFEnvLvl1_3ScrollBar.Value = PCMS_TVFEnvLvl1_2ScrollBar.Value;
                if (PCMS_PartialSelBox4.IsChecked == true) PCMS_TVFEnvLvl1_4ScrollBar.Value = PCMS_TVFEnvLvl1_2ScrollBar.Value;
            }
        }

        /// <summary>
        /// Handles envelope level 1 for the third partial, index 2, with box 3 gating copies to
        /// bars _1, _2 and _4.
        /// </summary>
        private void PCMS_TVFEnvLvl1_3ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            PCMS_TVFEnvLvl1_3TextBlock.Text = ((Int32)PCMS_TVFEnvLvl1_3ScrollBar.Value).ToString();

            if (ParaDataSetFlag == true) return;

            Sav_PCMS_TVF[(int)Sav_StudioSetPara.SelectedPart, 2].TVFEnvLvl1 = (byte)PCMS_TVFEnvLvl1_3ScrollBar.Value;
            SendPCMSParaMIDIData("PCMS_TVFEnvLvl1", Sav_PCMS_TVF[(int)Sav_StudioSetPara.SelectedPart, 2].TVFEnvLvl1,
                            Sav_StudioSetPara.SelectedPart, 2);

            PCM_TVFEnvImageRendering(2);

            if (PartialSelectFlag == false) return;

            // Each copied bar re-enters its own handler, so the store and send for index 0, 1 or 3
            // happen there rather than here.
            if (PCMS_PartialSelBox3.IsChecked == true)
            {
                if (PCMS_PartialSelBox1.IsChecked == true) PCMS_TVFEnvLvl1_1ScrollBar.Value = PCMS_TVFEnvLvl1_3ScrollBar.Value;
                if (PCMS_PartialSelBox2.IsChecked == true) PCMS_TVFEnvLvl1_2ScrollBar.Value = PCMS_TVFEnvLvl1_3ScrollBar.Value;
                if (PCMS_PartialSelBox4.IsChecked == true) PCMS_TVFEnvLvl1_4ScrollBar.Value = PCMS_TVFEnvLvl1_3ScrollBar.Value;
            }
        }

        /// <summary>
        /// Handles envelope level 1 for the fourth partial, index 3, with box 4 gating copies to
        /// bars _1 to _3.
        /// </summary>
        private void PCMS_TVFEnvLvl1_4ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            PCMS_TVFEnvLvl1_4TextBlock.Text = ((Int32)PCMS_TVFEnvLvl1_4ScrollBar.Value).ToString();

            if (ParaDataSetFlag == true) return;

            Sav_PCMS_TVF[(int)Sav_StudioSetPara.SelectedPart, 3].TVFEnvLvl1 = (byte)PCMS_TVFEnvLvl1_4ScrollBar.Value;
            SendPCMSParaMIDIData("PCMS_TVFEnvLvl1", Sav_PCMS_TVF[(int)Sav_StudioSetPara.SelectedPart, 3].TVFEnvLvl1,
                            Sav_StudioSetPara.SelectedPart, 3);

            PCM_TVFEnvImageRendering(3);

            if (PartialSelectFlag == false) return;

            // Copying needs both PartialSelectFlag, checked above, and box 4 checked here.
            if (PCMS_PartialSelBox4.IsChecked == true)
            {
                if (PCMS_PartialSelBox1.IsChecked == true) PCMS_TVFEnvLvl1_1ScrollBar.Value = PCMS_TVFEnvLvl1_4ScrollBar.Value;
                if (PCMS_PartialSelBox2.IsChecked == true) PCMS_TVFEnvLvl1_2ScrollBar.Value = PCMS_TVFEnvLvl1_4ScrollBar.Value;
                if (PCMS_PartialSelBox3.IsChecked == true) PCMS_TVFEnvLvl1_3ScrollBar.Value = PCMS_TVFEnvLvl1_4ScrollBar.Value;
            }
        }

        /// <summary>
        /// Handles envelope level 2 for the first partial, index 0, sending under
        /// "PCMS_TVFEnvLvl2".
        /// </summary>
        private void PCMS_TVFEnvLvl2_1ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            PCMS_TVFEnvLvl2_1TextBlock.Text = ((Int32)PCMS_TVFEnvLvl2_1ScrollBar.Value).ToString();

            if (ParaDataSetFlag == true) return;

            // Level 2 is kept in TVFEnvLvl2 at index 0 of the selected part.
            Sav_PCMS_TVF[(int)Sav_StudioSetPara.SelectedPart, 0].TVFEnvLvl2 = (byte)PCMS_TVFEnvLvl2_1ScrollBar.Value;
            SendPCMSParaMIDIData("PCMS_TVFEnvLvl2", Sav_PCMS_TVF[(int)Sav_StudioSetPara.SelectedPart, 0].TVFEnvLvl2,
                            Sav_StudioSetPara.SelectedPart, 0);

            PCM_TVFEnvImageRendering(0);

            if (PartialSelectFlag == false) return;

            // Box 1 gates copying the level 2 value to bars _2 to _4.
            if (PCMS_PartialSelBox1.IsChecked == true)
            {
                if (PCMS_PartialSelBox2.IsChecked == true) PCMS_TVFEnvLvl2_2ScrollBar.Value = PCMS_TVFEnvLvl2_1ScrollBar.Value;
                if (PCMS_PartialSelBox3.IsChecked == true) PCMS_TVFEnvLvl2_3ScrollBar.Value = PCMS_TVFEnvLvl2_1ScrollBar.Value;
                if (PCMS_PartialSelBox4.IsChecked == true) PCMS_TVFEnvLvl2_4ScrollBar.Value = PCMS_TVFEnvLvl2_1ScrollBar.Value;
            }
        }

        /// <summary>
        /// Handles envelope level 2 for the second partial, index 1, with box 2 gating copies to
        /// bars _1, _3 and _4.
        /// </summary>
        private void PCMS_TVFEnvLvl2_2ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            PCMS_TVFEnvLvl2_2TextBlock.Text = ((Int32)PCMS_TVFEnvLvl2_2ScrollBar.Value).ToString();

            if (ParaDataSetFlag == true) return;

            Sav_PCMS_TVF[(int)Sav_StudioSetPara.SelectedPart, 1].TVFEnvLvl2 = (byte)PCMS_TVFEnvLvl2_2ScrollBar.Value;
            SendPCMSParaMIDIData("PCMS_TVFEnvLvl2", Sav_PCMS_TVF[(int)Sav_StudioSetPara.SelectedPart, 1].TVFEnvLvl2,
                            Sav_StudioSetPara.SelectedPart, 1);

            // Redraws index 1 once the new level 2 value is stored and sent.
            PCM_TVFEnvImageRendering(1);

            if (PartialSelectFlag == false) return;

            // As in every handler here, the copied bars run their own store, send and redraw, and
            // copying back to this bar stops because its value is already equal.
            if (PCMS_PartialSelBox2.IsChecked == true)
            {
                if (PCMS_PartialSelBox1.IsChecked == true) PCMS_TVFEnvLvl2_1ScrollBar.Value = PCMS_TVFEnvLvl2_2ScrollBar.Value;
                if (PCMS_PartialSelBox3.IsChecked == true) PCMS_TVFEnvLvl2_3ScrollBar.Value = PCMS_TVFEnvLvl2_2ScrollBar.Value;
                if (PCMS_PartialSelBox4.IsChecked == true) PCMS_TVFEnvLvl2_4ScrollBar.Value = PCMS_TVFEnvLvl2_2ScrollBar.Value;
            }
        }

        #endregion

    }
}
