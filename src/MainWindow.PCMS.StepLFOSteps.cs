/*
 * Event handlers for the step-LFO controls of a four-partial PCM structure keep three things in
 * step for each partial: the on-screen labels, the saved parameter array and the synth. Each
 * scroll-bar handler first writes a signed label from the raw value. Unless ParaDataSetFlag shows
 * that code is loading values, it then stores the value as a byte in Sav_PCMS_StepLFO at the
 * selected part and the partial's index, sends it with SendPCMSStepLFOMIDIData and redraws that
 * partial's LFO image. The store must come before the send, because the send is passed the stored
 * field. When PartialSelectFlag is on and the edited partial's select box is ticked, the value is
 * copied into the same control of each other ticked partial, and that control's own handler then
 * stores and sends it.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Win32;
using System.Security.Cryptography;
using System.Windows.Threading;
using System.IO.Compression;
using Path = System.IO.Path;
using UserControl = System.Windows.Controls.UserControl;
using Application = System.Windows.Application;
using Clipboard = System.Windows.Clipboard;
using Point = System.Windows.Point;

namespace Integra_7Editor
{
    /// <summary>
    /// MainWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class MainWindow : Window
    {
        //
        // PCM Structure Step LFO Step Type Change
        //
        private void PCMS_StepLFOTypeType2_4RadioBtn_Checked(object sender, RoutedEventArgs e)
        {
            // While ParaDataSetFlag is set, the radio button is being checked by code that is
            // loading values, so nothing is stored, sent or mirrored. Only a check that arrives
            // with the flag clear reaches the block below.
            if (!ParaDataSetFlag)
            {
                // Part-4
                Sav_PCMS_StepLFO[Sav_StudioSetPara.SelectedPart, 3].StepType = true;
                // The step type is kept as a bool in the array but sent as the literal 1, which
                // matches the true just stored. The second array index, 3, is the fourth partial,
                // and the first index is the part currently selected in the studio set.
                SendPCMSStepLFOMIDIData("PCMS_StepType", 1, Sav_StudioSetPara.SelectedPart, 3);
                // The redraw for partial index 3 runs after the array already holds the new step
                // type.
                PCMS_StepLFOImageRendering(3);

                // Partial-Select処理
                if (PartialSelectFlag)
                {
                    // Mirroring starts only when the partial being edited is itself ticked. A
                    // change on an unticked partial stays local even if other partials are ticked.
                    if (PCMS_PartialSelBox4.IsChecked == true)
                    {
                        if (PCMS_PartialSelBox1.IsChecked == true)
                        {
                            // Checking another partial's radio button raises its Checked handler,
                            // which stores and sends the type for that partial. If that button is
                            // already checked, WPF raises no Checked event and nothing is sent
                            // again.
                            PCMS_StepLFOTypeType2_1RadioBtn.IsChecked = true;
                        }
                        if (PCMS_PartialSelBox2.IsChecked == true)
                        {
                            PCMS_StepLFOTypeType2_2RadioBtn.IsChecked = true;
                        }
                        if (PCMS_PartialSelBox3.IsChecked == true)
                        {
                            PCMS_StepLFOTypeType2_3RadioBtn.IsChecked = true;
                        }
                    }
                }
            }
        }

        //
        // PCM Structure Step LFO Step01 Change
        //
        private void PCMS_StepLFOStep01_1ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // Parameter display setting
            if ((int)PCMS_StepLFOStep01_1ScrollBar.Value > 36)
            {
                // The raw scroll value is shown centred on 36. For example, 50 shows "+14", 36
                // shows "0" and 20 shows "-16". Only values above 36 get an explicit plus sign, so
                // the centre shows a bare zero.
                PCMS_StepLFOStep01_1TextBlock.Text = "+" + ((int)PCMS_StepLFOStep01_1ScrollBar.Value - 36).ToString();
            }
            else
            {
                // At or below 36 the difference is zero or negative, and ToString already supplies
                // the minus sign for negative values.
                PCMS_StepLFOStep01_1TextBlock.Text = ((int)PCMS_StepLFOStep01_1ScrollBar.Value - 36).ToString();
            }

            // The label above is updated even when code sets the value, so loaded data still
            // displays. Only storing, sending and mirroring are skipped while the flag is set.
            if (!ParaDataSetFlag)// Skip midi send when data set by program
            {
                // Part-1
                Sav_PCMS_StepLFO[Sav_StudioSetPara.SelectedPart, 0].Step01 = (byte)PCMS_StepLFOStep01_1ScrollBar.Value;
                // The double scroll value is truncated to a byte and stored, and the stored byte
                // is what gets sent, so the array and the outgoing message always carry the same
                // number. The parameter name, the selected part and partial index 0 pick the
                // target.
                SendPCMSStepLFOMIDIData("PCMS_LFOStep01", Sav_PCMS_StepLFO[Sav_StudioSetPara.SelectedPart, 0].Step01, Sav_StudioSetPara.SelectedPart, 0);
                // The redraw for partial index 0 comes after the store, so it runs with the new
                // Step01 value already in the array.
                PCMS_StepLFOImageRendering(0);

                // Partial-Select処理
                if (PartialSelectFlag)
                {
                    // Copying to the other partials applies only when partial 1's own select box
                    // is ticked. Otherwise this change affects partial 1 alone.
                    if (PCMS_PartialSelBox1.IsChecked == true)
                    {
                        if (PCMS_PartialSelBox2.IsChecked == true)
                        {
                            // Setting another scroll bar's Value raises its ValueChanged handler
                            // at once, and that handler stores and sends for its partial. That
                            // handler copies back to the ticked partials, but a bar already
                            // holding the same value raises no event in WPF, so the chain ends
                            // instead of looping. Example: with boxes 1, 2 and 3 ticked, moving
                            // partial 1 to 50 sets partial 2, whose handler sets partial 3. When
                            // control returns here, partial 3 already holds 50 and is not sent
                            // twice.
                            PCMS_StepLFOStep01_2ScrollBar.Value = PCMS_StepLFOStep01_1ScrollBar.Value;
                        }
                        if (PCMS_PartialSelBox3.IsChecked == true)
                        {
                            // Partial 3 may already have been set by the chain started from
                            // partial 2's handler, in which case this assignment changes nothing
                            // and raises no event.
                            PCMS_StepLFOStep01_3ScrollBar.Value = PCMS_StepLFOStep01_1ScrollBar.Value;
                        }
                        if (PCMS_PartialSelBox4.IsChecked == true)
                        {
                            // Partial 4 follows the same rule: it gets the value only if its box
                            // is ticked. It is sent through its own handler, not from here.
                            PCMS_StepLFOStep01_4ScrollBar.Value = PCMS_StepLFOStep01_1ScrollBar.Value;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// This handler repeats the partial-1 pattern for the second partial. Writes go to index 1
        /// of Sav_PCMS_StepLFO, and copying starts only when box 2 is ticked.
        /// </summary>
        private void PCMS_StepLFOStep01_2ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // Parameter display setting
            if ((int)PCMS_StepLFOStep01_2ScrollBar.Value > 36)
            {
                // Same centring as partial 1: for example, a raw 40 shows "+4".
                PCMS_StepLFOStep01_2TextBlock.Text = "+" + ((int)PCMS_StepLFOStep01_2ScrollBar.Value - 36).ToString();
            }
            else
            {
                PCMS_StepLFOStep01_2TextBlock.Text = ((int)PCMS_StepLFOStep01_2ScrollBar.Value - 36).ToString();
            }

            // When this handler runs because partial 1 copied its value here, the flag is still
            // clear, so partial 2 stores and sends its own copy.
            if (!ParaDataSetFlag)// Skip midi send when data set by program
            {
                // Part-2
                Sav_PCMS_StepLFO[Sav_StudioSetPara.SelectedPart, 1].Step01 = (byte)PCMS_StepLFOStep01_2ScrollBar.Value;
                // Partial index 1 is passed both to the array and to the send, so the message
                // targets the second partial of the selected part.
                SendPCMSStepLFOMIDIData("PCMS_LFOStep01", Sav_PCMS_StepLFO[Sav_StudioSetPara.SelectedPart, 1].Step01, Sav_StudioSetPara.SelectedPart, 1);
                PCMS_StepLFOImageRendering(1);

                // Partial-Select処理
                if (PartialSelectFlag)
                {
                    // Partial 2's box is tested first. Without it ticked, a change here is never
                    // copied, even to ticked partners.
                    if (PCMS_PartialSelBox2.IsChecked == true)
                    {
                        if (PCMS_PartialSelBox1.IsChecked == true)
                        {
                            // Writing back to partial 1 during a chain that partial 1 started
                            // finds the same value already there, so no second send happens.
                            PCMS_StepLFOStep01_1ScrollBar.Value = PCMS_StepLFOStep01_2ScrollBar.Value;
                        }
                        if (PCMS_PartialSelBox3.IsChecked == true)
                        {
                            PCMS_StepLFOStep01_3ScrollBar.Value = PCMS_StepLFOStep01_2ScrollBar.Value;
                        }
                        if (PCMS_PartialSelBox4.IsChecked == true)
                        {
                            PCMS_StepLFOStep01_4ScrollBar.Value = PCMS_StepLFOStep01_2ScrollBar.Value;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// This is the handler for the third partial. Its array and send index is 2, and its gate
        /// box is box 3.
        /// </summary>
        private void PCMS_StepLFOStep01_3ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // Parameter display setting
            if ((int)PCMS_StepLFOStep01_3ScrollBar.Value > 36)
            {
                // For example, a raw 37 shows "+1", the smallest positive offset.
                PCMS_StepLFOStep01_3TextBlock.Text = "+" + ((int)PCMS_StepLFOStep01_3ScrollBar.Value - 36).ToString();
            }
            else
            {
                PCMS_StepLFOStep01_3TextBlock.Text = ((int)PCMS_StepLFOStep01_3ScrollBar.Value - 36).ToString();
            }

            // Skipping here also stops the copy to other partials, so loading a patch never
            // spreads one partial's value over others.
            if (!ParaDataSetFlag)// Skip midi send when data set by program
            {
                // Part-3
                Sav_PCMS_StepLFO[Sav_StudioSetPara.SelectedPart, 2].Step01 = (byte)PCMS_StepLFOStep01_3ScrollBar.Value;
                // The Step01 slot of partial index 2 is stored and sent as the same byte.
                SendPCMSStepLFOMIDIData("PCMS_LFOStep01", Sav_PCMS_StepLFO[Sav_StudioSetPara.SelectedPart, 2].Step01, Sav_StudioSetPara.SelectedPart, 2);
                PCMS_StepLFOImageRendering(2);

                // Partial-Select処理
                if (PartialSelectFlag)
                {
                    // Copying from partial 3 needs box 3 ticked, mirroring the gate used by the
                    // other handlers.
                    if (PCMS_PartialSelBox3.IsChecked == true)
                    {
                        if (PCMS_PartialSelBox1.IsChecked == true)
                        {
                            // Each assignment triggers that partial's handler only if the target
                            // bar's value actually changes.
                            PCMS_StepLFOStep01_1ScrollBar.Value = PCMS_StepLFOStep01_3ScrollBar.Value;
                        }
                        if (PCMS_PartialSelBox2.IsChecked == true)
                        {
                            PCMS_StepLFOStep01_2ScrollBar.Value = PCMS_StepLFOStep01_3ScrollBar.Value;
                        }
                        if (PCMS_PartialSelBox4.IsChecked == true)
                        {
                            PCMS_StepLFOStep01_4ScrollBar.Value = PCMS_StepLFOStep01_3ScrollBar.Value;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// This is the handler for the fourth partial. It writes index 3 and uses box 4 as the gate
        /// for copying.
        /// </summary>
        private void PCMS_StepLFOStep01_4ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // Parameter display setting
            if ((int)PCMS_StepLFOStep01_4ScrollBar.Value > 36)
            {
                // Example: a raw 72 shows "+36", and a raw 0 shows "-36" through the else branch.
                PCMS_StepLFOStep01_4TextBlock.Text = "+" + ((int)PCMS_StepLFOStep01_4ScrollBar.Value - 36).ToString();
            }
            else
            {
                PCMS_StepLFOStep01_4TextBlock.Text = ((int)PCMS_StepLFOStep01_4ScrollBar.Value - 36).ToString();
            }

            if (!ParaDataSetFlag)// Skip midi send when data set by program
            {
                // Part-4
                Sav_PCMS_StepLFO[Sav_StudioSetPara.SelectedPart, 3].Step01 = (byte)PCMS_StepLFOStep01_4ScrollBar.Value;
                // The fourth partial's Step01 is stored and then sent from the stored byte.
                SendPCMSStepLFOMIDIData("PCMS_LFOStep01", Sav_PCMS_StepLFO[Sav_StudioSetPara.SelectedPart, 3].Step01, Sav_StudioSetPara.SelectedPart, 3);
                PCMS_StepLFOImageRendering(3);

                // Partial-Select処理
                if (PartialSelectFlag)
                {
                    // Copying from partial 4 starts only when box 4 is ticked, whatever the state
                    // of boxes 1 to 3.
                    if (PCMS_PartialSelBox4.IsChecked == true)
                    {
                        if (PCMS_PartialSelBox1.IsChecked == true)
                        {
                            PCMS_StepLFOStep01_1ScrollBar.Value = PCMS_StepLFOStep01_4ScrollBar.Value;
                        }
                        if (PCMS_PartialSelBox2.IsChecked == true)
                        {
                            PCMS_StepLFOStep01_2ScrollBar.Value = PCMS_StepLFOStep01_4ScrollBar.Value;
                        }
                        if (PCMS_PartialSelBox3.IsChecked == true)
                        {
                            // The last assignment may already be a no-op if a handler earlier in
                            // the chain has set partial 3.
                            PCMS_StepLFOStep01_3ScrollBar.Value = PCMS_StepLFOStep01_4ScrollBar.Value;
                        }
                    }
                }
            }
        }

        //
        // PCM Structure Part Step LFO Step02 Change
        //
        private void PCMS_StepLFOStep02_1ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // Parameter display setting
            if ((int)PCMS_StepLFOStep02_1ScrollBar.Value > 36)
            {
                // Step02 uses the same 36-centred display as Step01. A raw 36 shows "0" without a
                // sign.
                PCMS_StepLFOStep02_1TextBlock.Text = "+" + ((int)PCMS_StepLFOStep02_1ScrollBar.Value - 36).ToString();
            }
            else
            {
                PCMS_StepLFOStep02_1TextBlock.Text = ((int)PCMS_StepLFOStep02_1ScrollBar.Value - 36).ToString();
            }

            // A clear flag means the change came from the user or from another partial's copy, and
            // both cases must be stored and sent.
            if (!ParaDataSetFlag)// Skip midi send when data set by program
            {
                // Part-1
                Sav_PCMS_StepLFO[Sav_StudioSetPara.SelectedPart, 0].Step02 = (byte)PCMS_StepLFOStep02_1ScrollBar.Value;
                // The parameter name now selects Step02, and the remaining arguments choose part
                // and partial index 0 as before.
                SendPCMSStepLFOMIDIData("PCMS_LFOStep02", Sav_PCMS_StepLFO[Sav_StudioSetPara.SelectedPart, 0].Step02, Sav_StudioSetPara.SelectedPart, 0);
                PCMS_StepLFOImageRendering(0);

                // Partial-Select処理
                if (PartialSelectFlag)
                {
                    // Copying Step02 is gated by box 1, independently of how Step01 was copied.
                    if (PCMS_PartialSelBox1.IsChecked == true)
                    {
                        if (PCMS_PartialSelBox2.IsChecked == true)
                        {
                            // Only the Step02 bars of the ticked partners are touched, so their
                            // other steps stay as they are.
                            PCMS_StepLFOStep02_2ScrollBar.Value = PCMS_StepLFOStep02_1ScrollBar.Value;
                        }
                        if (PCMS_PartialSelBox3.IsChecked == true)
                        {
                            PCMS_StepLFOStep02_3ScrollBar.Value = PCMS_StepLFOStep02_1ScrollBar.Value;
                        }
                        if (PCMS_PartialSelBox4.IsChecked == true)
                        {
                            PCMS_StepLFOStep02_4ScrollBar.Value = PCMS_StepLFOStep02_1ScrollBar.Value;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// This is the Step02 handler for the second partial, which writes index 1 and is gated by
        /// box 2.
        /// </summary>
        private void PCMS_StepLFOStep02_2ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // Parameter display setting
            if ((int)PCMS_StepLFOStep02_2ScrollBar.Value > 36)
            {
                PCMS_StepLFOStep02_2TextBlock.Text = "+" + ((int)PCMS_StepLFOStep02_2ScrollBar.Value - 36).ToString();
            }
            else
            {
                PCMS_StepLFOStep02_2TextBlock.Text = ((int)PCMS_StepLFOStep02_2ScrollBar.Value - 36).ToString();
            }

            if (!ParaDataSetFlag)// Skip midi send when data set by program
            {
                // Part-2
                Sav_PCMS_StepLFO[Sav_StudioSetPara.SelectedPart, 1].Step02 = (byte)PCMS_StepLFOStep02_2ScrollBar.Value;
                // The stored Step02 byte for partial index 1 is what the send receives.
                SendPCMSStepLFOMIDIData("PCMS_LFOStep02", Sav_PCMS_StepLFO[Sav_StudioSetPara.SelectedPart, 1].Step02, Sav_StudioSetPara.SelectedPart, 1);
                PCMS_StepLFOImageRendering(1);

                // Partial-Select処理
                if (PartialSelectFlag)
                {
                    // Nothing is copied unless box 2 is ticked, so a user can change partial 2
                    // alone by unticking it.
                    if (PCMS_PartialSelBox2.IsChecked == true)
                    {
                        if (PCMS_PartialSelBox1.IsChecked == true)
                        {
                            PCMS_StepLFOStep02_1ScrollBar.Value = PCMS_StepLFOStep02_2ScrollBar.Value;
                        }
                        if (PCMS_PartialSelBox3.IsChecked == true)
                        {
                            PCMS_StepLFOStep02_3ScrollBar.Value = PCMS_StepLFOStep02_2ScrollBar.Value;
                        }
                        if (PCMS_PartialSelBox4.IsChecked == true)
                        {
                            PCMS_StepLFOStep02_4ScrollBar.Value = PCMS_StepLFOStep02_2ScrollBar.Value;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// This is the Step02 handler for the third partial, which writes index 2 and is gated by
        /// box 3.
        /// </summary>
        private void PCMS_StepLFOStep02_3ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // Parameter display setting
            if ((int)PCMS_StepLFOStep02_3ScrollBar.Value > 36)
            {
                PCMS_StepLFOStep02_3TextBlock.Text = "+" + ((int)PCMS_StepLFOStep02_3ScrollBar.Value - 36).ToString();
            }
            else
            {
                PCMS_StepLFOStep02_3TextBlock.Text = ((int)PCMS_StepLFOStep02_3ScrollBar.Value - 36).ToString();
            }

            if (!ParaDataSetFlag)// Skip midi send when data set by program
            {
                // Part-3
                Sav_PCMS_StepLFO[Sav_StudioSetPara.SelectedPart, 2].Step02 = (byte)PCMS_StepLFOStep02_3ScrollBar.Value;
                // Partial index 2 is used for both the store and the send.
                SendPCMSStepLFOMIDIData("PCMS_LFOStep02", Sav_PCMS_StepLFO[Sav_StudioSetPara.SelectedPart, 2].Step02, Sav_StudioSetPara.SelectedPart, 2);
                PCMS_StepLFOImageRendering(2);

                // Partial-Select処理
                if (PartialSelectFlag)
                {
                    // Copying from partial 3's Step02 depends on box 3 being ticked.
                    if (PCMS_PartialSelBox3.IsChecked == true)
                    {
                        if (PCMS_PartialSelBox1.IsChecked == true)
                        {
                            PCMS_StepLFOStep02_1ScrollBar.Value = PCMS_StepLFOStep02_3ScrollBar.Value;
                        }
                        if (PCMS_PartialSelBox2.IsChecked == true)
                        {
                            PCMS_StepLFOStep02_2ScrollBar.Value = PCMS_StepLFOStep02_3ScrollBar.Value;
                        }
                        if (PCMS_PartialSelBox4.IsChecked == true)
                        {
                            PCMS_StepLFOStep02_4ScrollBar.Value = PCMS_StepLFOStep02_3ScrollBar.Value;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// This is the Step02 handler for the fourth partial, which writes index 3 and is gated by
        /// box 4.
        /// </summary>
        private void PCMS_StepLFOStep02_4ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // Parameter display setting
            if ((int)PCMS_StepLFOStep02_4ScrollBar.Value > 36)
            {
                PCMS_StepLFOStep02_4TextBlock.Text = "+" + ((int)PCMS_StepLFOStep02_4ScrollBar.Value - 36).ToString();
            }
            else
            {
                PCMS_StepLFOStep02_4TextBlock.Text = ((int)PCMS_StepLFOStep02_4ScrollBar.Value - 36).ToString();
            }

            if (!ParaDataSetFlag)// Skip midi send when data set by program
            {
                // Part-4
                Sav_PCMS_StepLFO[Sav_StudioSetPara.SelectedPart, 3].Step02 = (byte)PCMS_StepLFOStep02_4ScrollBar.Value;
                // The fourth partial's Step02 is sent from the array after being stored.
                SendPCMSStepLFOMIDIData("PCMS_LFOStep02", Sav_PCMS_StepLFO[Sav_StudioSetPara.SelectedPart, 3].Step02, Sav_StudioSetPara.SelectedPart, 3);
                PCMS_StepLFOImageRendering(3);

                // Partial-Select処理
                if (PartialSelectFlag)
                {
                    // Copying from partial 4 happens only with box 4 ticked, and each ticked
                    // partner then runs its own store and send.
                    if (PCMS_PartialSelBox4.IsChecked == true)
                    {
                        if (PCMS_PartialSelBox1.IsChecked == true)
                        {
                            PCMS_StepLFOStep02_1ScrollBar.Value = PCMS_StepLFOStep02_4ScrollBar.Value;
                        }
                        if (PCMS_PartialSelBox2.IsChecked == true)
                        {
                            PCMS_StepLFOStep02_2ScrollBar.Value = PCMS_StepLFOStep02_4ScrollBar.Value;
                        }
                        if (PCMS_PartialSelBox3.IsChecked == true)
                        {
                            PCMS_StepLFOStep02_3ScrollBar.Value = PCMS_StepLFOStep02_4ScrollBar.Value;
                        }
                    }
                }
            }
        }

        //
        // PCM Structure Part Step LFO Step03 Change
        //
        private void PCMS_StepLFOStep03_1ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // Parameter display setting
            if ((int)PCMS_StepLFOStep03_1ScrollBar.Value > 36)
            {
                // Step03 shares the same display offset, so a raw 30 shows "-6".
                PCMS_StepLFOStep03_1TextBlock.Text = "+" + ((int)PCMS_StepLFOStep03_1ScrollBar.Value - 36).ToString();
            }
            else
            {
                PCMS_StepLFOStep03_1TextBlock.Text = ((int)PCMS_StepLFOStep03_1ScrollBar.Value - 36).ToString();
            }

            // With the flag set, only the label changes, and the array and synth keep their
            // previous Step03.
            if (!ParaDataSetFlag)// Skip midi send when data set by program
            {
                // Part-1
                Sav_PCMS_StepLFO[Sav_StudioSetPara.SelectedPart, 0].Step03 = (byte)PCMS_StepLFOStep03_1ScrollBar.Value;
                // The parameter name selects Step03 for partial index 0 of the selected part.
                SendPCMSStepLFOMIDIData("PCMS_LFOStep03", Sav_PCMS_StepLFO[Sav_StudioSetPara.SelectedPart, 0].Step03, Sav_StudioSetPara.SelectedPart, 0);
                PCMS_StepLFOImageRendering(0);

                // Partial-Select処理
                if (PartialSelectFlag)
                {
                    // Copying Step03 from partial 1 needs box 1 ticked.
                    if (PCMS_PartialSelBox1.IsChecked == true)
                    {
                        if (PCMS_PartialSelBox2.IsChecked == true)
                        {
                            PCMS_StepLFOStep03_2ScrollBar.Value = PCMS_StepLFOStep03_1ScrollBar.Value;
                        }
                        if (PCMS_PartialSelBox3.IsChecked == true)
                        {
                            PCMS_StepLFOStep03_3ScrollBar.Value = PCMS_StepLFOStep03_1ScrollBar.Value;
                        }
                        if (PCMS_PartialSelBox4.IsChecked == true)
                        {
                            PCMS_StepLFOStep03_4ScrollBar.Value = PCMS_StepLFOStep03_1ScrollBar.Value;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// This is the Step03 handler for the second partial, which writes index 1 and is gated by
        /// box 2.
        /// </summary>
        private void PCMS_StepLFOStep03_2ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // Parameter display setting
            if ((int)PCMS_StepLFOStep03_2ScrollBar.Value > 36)
            {
                PCMS_StepLFOStep03_2TextBlock.Text = "+" + ((int)PCMS_StepLFOStep03_2ScrollBar.Value - 36).ToString();
            }
            else
            {
                PCMS_StepLFOStep03_2TextBlock.Text = ((int)PCMS_StepLFOStep03_2ScrollBar.Value - 36).ToString();
            }

            if (!ParaDataSetFlag)// Skip midi send when data set by program
            {
                // Part-2
                Sav_PCMS_StepLFO[Sav_StudioSetPara.SelectedPart, 1].Step03 = (byte)PCMS_StepLFOStep03_2ScrollBar.Value;
                // Partial index 1's Step03 is stored before it is sent, because the send reads the
                // array field.
                SendPCMSStepLFOMIDIData("PCMS_LFOStep03", Sav_PCMS_StepLFO[Sav_StudioSetPara.SelectedPart, 1].Step03, Sav_StudioSetPara.SelectedPart, 1);
                PCMS_StepLFOImageRendering(1);

                // Partial-Select処理
                if (PartialSelectFlag)
                {
                    // Box 2 must be ticked before partial 2's Step03 reaches the others.
                    if (PCMS_PartialSelBox2.IsChecked == true)
                    {
                        if (PCMS_PartialSelBox1.IsChecked == true)
                        {
                            PCMS_StepLFOStep03_1ScrollBar.Value = PCMS_StepLFOStep03_2ScrollBar.Value;
                        }
                        if (PCMS_PartialSelBox3.IsChecked == true)
                        {
                            PCMS_StepLFOStep03_3ScrollBar.Value = PCMS_StepLFOStep03_2ScrollBar.Value;
                        }
                        if (PCMS_PartialSelBox4.IsChecked == true)
                        {
                            PCMS_StepLFOStep03_4ScrollBar.Value = PCMS_StepLFOStep03_2ScrollBar.Value;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// This is the Step03 handler for the third partial, which writes index 2 and is gated by
        /// box 3.
        /// </summary>
        private void PCMS_StepLFOStep03_3ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // Parameter display setting
            if ((int)PCMS_StepLFOStep03_3ScrollBar.Value > 36)
            {
                PCMS_StepLFOStep03_3TextBlock.Text = "+" + ((int)PCMS_StepLFOStep03_3ScrollBar.Value - 36).ToString();
            }
            else
            {
                PCMS_StepLFOStep03_3TextBlock.Text = ((int)PCMS_StepLFOStep03_3ScrollBar.Value - 36).ToString();
            }

            if (!ParaDataSetFlag)// Skip midi send when data set by program
            {
                // Part-3
                Sav_PCMS_StepLFO[Sav_StudioSetPara.SelectedPart, 2].Step03 = (byte)PCMS_StepLFOStep03_3ScrollBar.Value;
                // The Step03 of partial index 2 is sent as the byte just stored.
                SendPCMSStepLFOMIDIData("PCMS_LFOStep03", Sav_PCMS_StepLFO[Sav_StudioSetPara.SelectedPart, 2].Step03, Sav_StudioSetPara.SelectedPart, 2);
                PCMS_StepLFOImageRendering(2);

                // Partial-Select処理
                if (PartialSelectFlag)
                {
                    // Copying from partial 3 requires box 3, and targets receive the value through
                    // their own handlers.
                    if (PCMS_PartialSelBox3.IsChecked == true)
                    {
                        if (PCMS_PartialSelBox1.IsChecked == true)
                        {
                            PCMS_StepLFOStep03_1ScrollBar.Value = PCMS_StepLFOStep03_3ScrollBar.Value;
                        }
                        if (PCMS_PartialSelBox2.IsChecked == true)
                        {
                            PCMS_StepLFOStep03_2ScrollBar.Value = PCMS_StepLFOStep03_3ScrollBar.Value;
                        }
                        if (PCMS_PartialSelBox4.IsChecked == true)
                        {
                            PCMS_StepLFOStep03_4ScrollBar.Value = PCMS_StepLFOStep03_3ScrollBar.Value;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// This is the Step03 handler for the fourth partial, which writes index 3 and is gated by
        /// box 4.
        /// </summary>
        private void PCMS_StepLFOStep03_4ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // Parameter display setting
            if ((int)PCMS_StepLFOStep03_4ScrollBar.Value > 36)
            {
                PCMS_StepLFOStep03_4TextBlock.Text = "+" + ((int)PCMS_StepLFOStep03_4ScrollBar.Value - 36).ToString();
            }
            else
            {
                PCMS_StepLFOStep03_4TextBlock.Text = ((int)PCMS_StepLFOStep03_4ScrollBar.Value - 36).ToString();
            }

            if (!ParaDataSetFlag)// Skip midi send when data set by program
            {
                // Part-4
                Sav_PCMS_StepLFO[Sav_StudioSetPara.SelectedPart, 3].Step03 = (byte)PCMS_StepLFOStep03_4ScrollBar.Value;
                // Partial index 3's Step03 goes out with the selected part as its target part.
                SendPCMSStepLFOMIDIData("PCMS_LFOStep03", Sav_PCMS_StepLFO[Sav_StudioSetPara.SelectedPart, 3].Step03, Sav_StudioSetPara.SelectedPart, 3);
                PCMS_StepLFOImageRendering(3);

                // Partial-Select処理
                if (PartialSelectFlag)
                {
                    // Without box 4 ticked, partial 4's Step03 change is not copied.
                    if (PCMS_PartialSelBox4.IsChecked == true)
                    {
                        if (PCMS_PartialSelBox1.IsChecked == true)
                        {
                            PCMS_StepLFOStep03_1ScrollBar.Value = PCMS_StepLFOStep03_4ScrollBar.Value;
                        }
                        if (PCMS_PartialSelBox2.IsChecked == true)
                        {
                            PCMS_StepLFOStep03_2ScrollBar.Value = PCMS_StepLFOStep03_4ScrollBar.Value;
                        }
                        if (PCMS_PartialSelBox3.IsChecked == true)
                        {
                            PCMS_StepLFOStep03_3ScrollBar.Value = PCMS_StepLFOStep03_4ScrollBar.Value;
                        }
                    }
                }
            }
        }

        //
        // PCM Structure Step LFO Step04 Change
        //
        private void PCMS_StepLFOStep04_1ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // Parameter display setting
            if ((int)PCMS_StepLFOStep04_1ScrollBar.Value > 36)
            {
                // Step04 labels use the same rule: above 36 gets a plus sign, so a raw 45 shows
                // "+9".
                PCMS_StepLFOStep04_1TextBlock.Text = "+" + ((int)PCMS_StepLFOStep04_1ScrollBar.Value - 36).ToString();
            }
            else
            {
                PCMS_StepLFOStep04_1TextBlock.Text = ((int)PCMS_StepLFOStep04_1ScrollBar.Value - 36).ToString();
            }

            // Copies made by code that is loading values are suppressed here along with the store
            // and send.
            if (!ParaDataSetFlag)// Skip midi send when data set by program
            {
                // Part-1
                Sav_PCMS_StepLFO[Sav_StudioSetPara.SelectedPart, 0].Step04 = (byte)PCMS_StepLFOStep04_1ScrollBar.Value;
                // The parameter name selects Step04 for partial index 0, and the value sent is the
                // stored byte.
                SendPCMSStepLFOMIDIData("PCMS_LFOStep04", Sav_PCMS_StepLFO[Sav_StudioSetPara.SelectedPart, 0].Step04, Sav_StudioSetPara.SelectedPart, 0);
                PCMS_StepLFOImageRendering(0);

                // Partial-Select処理
                if (PartialSelectFlag)
                {
                    // Copying Step04 from partial 1 requires box 1 ticked.
                    if (PCMS_PartialSelBox1.IsChecked == true)
                    {
                        if (PCMS_PartialSelBox2.IsChecked == true)
                        {
                            // Setting partial 2's Step04 bar runs its handler, which stores and
                            // sends for partial 2 and may continue the chain to other ticked
                            // partials.
                            PCMS_StepLFOStep04_2ScrollBar.Value = PCMS_StepLFOStep04_1ScrollBar.Value;
                        }
                        if (PCMS_PartialSelBox3.IsChecked == true)
                        {
                            PCMS_StepLFOStep04_3ScrollBar.Value = PCMS_StepLFOStep04_1ScrollBar.Value;
                        }
                        if (PCMS_PartialSelBox4.IsChecked == true)
                        {
                            // If the chain has already brought partial 4 to this value, the
                            // assignment raises no event and the partial is not sent again.
                            PCMS_StepLFOStep04_4ScrollBar.Value = PCMS_StepLFOStep04_1ScrollBar.Value;
                        }
                    }
                }
            }
        }
    }
}
