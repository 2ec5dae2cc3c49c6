/*
 * Event handlers for one part's partial-structure and key-range controls. Each handler reads its
 * control and writes the value into the saved arrays, indexed by the selected part and, for
 * per-partial values, by partial 0 to 3. Key handlers then redraw the key-range picture, and every
 * handler sends the stored byte through SendMIDIData or SendPCMSParaMIDIData. Mouse-wheel handlers
 * just nudge a scroll bar, so any further work happens in that bar's ValueChanged handler. With
 * PartialSelectFlag set, a change on one checked partial is copied to the controls of the other
 * checked partials, which re-enters their handlers; the chain ends because WPF raises change
 * events only when a value actually differs.
 */
using System;
using System.IO.Pipes;
using System.Runtime.ExceptionServices;
using System.Security;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Threading;

namespace Integra_7Editor
{
    public partial class MainWindow : Window
    {
        private void PCMS_VeloFadeUpper1ScrollBar_MouseWheel(object sender, System.Windows.Input.MouseWheelEventArgs e)
        {
            // The wheel delta is integer-divided by 120, the standard delta of one notch. One
            // notch up (Delta 120) lowers Value by 1 and one notch down (Delta -120) raises it by
            // 1. A fine-grained delta such as 60 divides to 0 and changes nothing. The ScrollBar
            // coerces the result into its Minimum..Maximum range.
            PCMS_VeloFadeUpper1ScrollBar.Value -= e.Delta / 120;
        }

        private void PCMS_VeloFadeUpper2ScrollBar_MouseWheel(object sender, System.Windows.Input.MouseWheelEventArgs e)
        {
            // Same notch-to-step rule as the Upper1 bar, so wheel-up moves this bar toward its
            // minimum.
            PCMS_VeloFadeUpper2ScrollBar.Value -= e.Delta / 120;
        }

        private void PCMS_VeloFadeUpper3ScrollBar_MouseWheel(object sender, System.Windows.Input.MouseWheelEventArgs e)
        {
            PCMS_VeloFadeUpper3ScrollBar.Value -= e.Delta / 120;
        }

        private void PCMS_VeloFadeUpper4ScrollBar_MouseWheel(object sender, System.Windows.Input.MouseWheelEventArgs e)
        {
            // Setting Value raises this bar's ValueChanged event only if the coerced value
            // differs, for example not when the bar is already at its limit.
            PCMS_VeloFadeUpper4ScrollBar.Value -= e.Delta / 120;
        }

        private void PCMS_VeloRangeUpper1ScrollBar_MouseWheel(object sender, System.Windows.Input.MouseWheelEventArgs e)
        {
            // Same one-step-per-notch rule; the stored velocity data changes only through whatever
            // ValueChanged handler this bar has.
            PCMS_VeloRangeUpper1ScrollBar.Value -= e.Delta / 120;
        }

        private void PCMS_VeloRangeUpper2ScrollBar_MouseWheel(object sender, System.Windows.Input.MouseWheelEventArgs e)
        {
            PCMS_VeloRangeUpper2ScrollBar.Value -= e.Delta / 120;
        }

        private void PCMS_VeloRangeUpper3ScrollBar_MouseWheel(object sender, System.Windows.Input.MouseWheelEventArgs e)
        {
            PCMS_VeloRangeUpper3ScrollBar.Value -= e.Delta / 120;
        }

        private void PCMS_VeloRangeUpper4ScrollBar_MouseWheel(object sender, System.Windows.Input.MouseWheelEventArgs e)
        {
            // Same step rule as the other wheel handlers; a two-notch delta of -240 raises Value
            // by 2.
            PCMS_VeloRangeUpper4ScrollBar.Value -= e.Delta / 120;
        }

        private void PCMS_VeloRangeLower1ScrollBar_MouseWheel(object sender, System.Windows.Input.MouseWheelEventArgs e)
        {
            // Same step rule for the lower range bars; wheel-up lowers the value.
            PCMS_VeloRangeLower1ScrollBar.Value -= e.Delta / 120;
        }

        private void PCMS_VeloRangeLower2ScrollBar_MouseWheel(object sender, System.Windows.Input.MouseWheelEventArgs e)
        {
            PCMS_VeloRangeLower2ScrollBar.Value -= e.Delta / 120;
        }

        private void PCMS_VeloRangeLower3ScrollBar_MouseWheel(object sender, System.Windows.Input.MouseWheelEventArgs e)
        {
            PCMS_VeloRangeLower3ScrollBar.Value -= e.Delta / 120;
        }

        private void PCMS_VeloRangeLower4ScrollBar_MouseWheel(object sender, System.Windows.Input.MouseWheelEventArgs e)
        {
            // Same one-step-per-notch rule as the other wheel handlers.
            PCMS_VeloRangeLower4ScrollBar.Value -= e.Delta / 120;
        }

        private void PCMS_VeloFadeLower1ScrollBar_MouseWheel(object sender, System.Windows.Input.MouseWheelEventArgs e)
        {
            // Same step rule for the lower fade bars.
            PCMS_VeloFadeLower1ScrollBar.Value -= e.Delta / 120;
        }

        private void PCMS_VeloFadeLower2ScrollBar_MouseWheel(object sender, System.Windows.Input.MouseWheelEventArgs e)
        {
            PCMS_VeloFadeLower2ScrollBar.Value -= e.Delta / 120;
        }

        private void PCMS_VeloFadeLower3ScrollBar_MouseWheel(object sender, System.Windows.Input.MouseWheelEventArgs e)
        {
            PCMS_VeloFadeLower3ScrollBar.Value -= e.Delta / 120;
        }

        private void PCMS_VeloFadeLower4ScrollBar_MouseWheel(object sender, System.Windows.Input.MouseWheelEventArgs e)
        {
            // Same one-step-per-notch rule; a delta below one notch is dropped by the integer
            // division.
            PCMS_VeloFadeLower4ScrollBar.Value -= e.Delta / 120;
        }

        private void PCMS_StructureType12ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The zero-based index is shifted by one and zero-padded to two digits. Index 0 gives
            // Graphics/structure01.png and index 9 gives structure10.png.
            string targetFile =
                "Graphics/structure" + (PCMS_StructureType12ComboBox.SelectedIndex + 1).ToString("D2") + ".png";
            PCMS_StructureType12Image.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri(targetFile, UriKind.Relative));
            // The stored value is the zero-based index, not the image number. It goes into the
            // common record of whichever part SelectedPart names at this moment.
            Sav_PCMS_Common[(int)Sav_StudioSetPara.SelectedPart].PMT_StructureType12 = (Byte)PCMS_StructureType12ComboBox.SelectedIndex;
            // The sent value is read back from the saved record, so the outgoing byte is exactly
            // what was stored.
            SendMIDIData("PCMS_StructureType12", Sav_PCMS_Common[(int)Sav_StudioSetPara.SelectedPart].PMT_StructureType12, Sav_StudioSetPara.SelectedPart);
            return;
        }

        private void PCMS_StructureType34ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Same mapping as the 1-2 structure image: index plus one, two digits.
            string targetFile =
                "Graphics/structure" + (PCMS_StructureType34ComboBox.SelectedIndex + 1).ToString("D2") + ".png";
            PCMS_StructureType34Image.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri(targetFile, UriKind.Relative));
            // As for the 1-2 structure, the index is stored into the selected part's common record
            // before it is sent.
            Sav_PCMS_Common[(int)Sav_StudioSetPara.SelectedPart].PMT_StructureType34 = (Byte)PCMS_StructureType34ComboBox.SelectedIndex;
            SendMIDIData("PCMS_StructureType34", Sav_PCMS_Common[(int)Sav_StudioSetPara.SelectedPart].PMT_StructureType34, Sav_StudioSetPara.SelectedPart);
            return;
        }

        private void PCMS_Booster12ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The booster choice is kept as its zero-based combo index, with no image to update.
            Sav_PCMS_Common[(int)Sav_StudioSetPara.SelectedPart].PMT_Booster12 = (Byte)PCMS_Booster12ComboBox.SelectedIndex;
            SendMIDIData("PCMS_Booster12", Sav_PCMS_Common[(int)Sav_StudioSetPara.SelectedPart].PMT_Booster12, Sav_StudioSetPara.SelectedPart);
            return;
        }

        private void PCMS_Booster34ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Same as the 1-2 booster but written to the separate PMT_Booster34 field.
            Sav_PCMS_Common[(int)Sav_StudioSetPara.SelectedPart].PMT_Booster34 = (Byte)PCMS_Booster34ComboBox.SelectedIndex;

            SendMIDIData("PCMS_Booster34", Sav_PCMS_Common[(int)Sav_StudioSetPara.SelectedPart].PMT_Booster34, Sav_StudioSetPara.SelectedPart);
            return;
        }

        private void PCMS_KeyFadeUpper1ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // The (int) cast truncates toward zero, so a dragged Value of 63.7 shows 63. The
            // (Byte) cast below truncates the same way, so the label and the stored value agree.
            PCMS_KeyFadeUpper1TextBlock.Text = ((int)PCMS_KeyFadeUpper1ScrollBar.Value).ToString();
            // Partial index 0 is partial 1. The per-partial array is indexed by both part and
            // partial, unlike the common record.
            Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 0].KeyFadeUpper = (Byte)PCMS_KeyFadeUpper1ScrollBar.Value;

            // The redraw reads all four stored key values after the store above, so the picture
            // includes the new fade. Partial 1's handlers always pass 100 first; partials 2 to 4
            // pass 101 to 103.
            KeyRangeImageRendering(100,
                Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 0].KeyFadeLower,
                Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 0].KeyRangeLower,
                Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 0].KeyRangeUpper,
                Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 0].KeyFadeUpper
                );

            // The send comes after the store, so it carries the truncated byte rather than the raw
            // double.
            SendPCMSParaMIDIData("PCMS_KeyFadeUpper", Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 0].KeyFadeUpper, Sav_StudioSetPara.SelectedPart, 0);

            // Example: partials 1 and 3 are checked and bar 1 moves to 40. Bar 3 is set to 40, and
            // the partial-3 handler stores, redraws and sends for partial 3. It then sets bar 1 to
            // 40 again; no event fires for an equal value, so the chain stops.
            if (PartialSelectFlag)
            {
                // Copying requires the source partial's own box to be checked as well as the
                // target's. IsChecked is bool?, so an indeterminate (null) box counts as
                // unchecked.
                if (PCMS_PartialSelBox1.IsChecked == true && PCMS_PartialSelBox2.IsChecked == true)
                {
                    PCMS_KeyFadeUpper2ScrollBar.Value = PCMS_KeyFadeUpper1ScrollBar.Value;
                }
                if (PCMS_PartialSelBox1.IsChecked == true && PCMS_PartialSelBox3.IsChecked == true)
                {
                    PCMS_KeyFadeUpper3ScrollBar.Value = PCMS_KeyFadeUpper1ScrollBar.Value;
                }
                if (PCMS_PartialSelBox1.IsChecked == true && PCMS_PartialSelBox4.IsChecked == true)
                {
                    PCMS_KeyFadeUpper4ScrollBar.Value = PCMS_KeyFadeUpper1ScrollBar.Value;
                }
            }
        }
        private void PCMS_KeyFadeUpper2ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // Same truncation as partial 1; the label and the stored byte come from the same
            // Value.
            PCMS_KeyFadeUpper2TextBlock.Text = ((int)PCMS_KeyFadeUpper2ScrollBar.Value).ToString();
            Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 1].KeyFadeUpper = (Byte)PCMS_KeyFadeUpper2ScrollBar.Value;

            // The redraw for partial 2 uses 101 as its first argument and partial 2's stored key
            // values.
            KeyRangeImageRendering(101,
                Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 1].KeyFadeLower,
                Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 1].KeyRangeLower,
                Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 1].KeyRangeUpper,
                Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 1].KeyFadeUpper
                );

            SendPCMSParaMIDIData("PCMS_KeyFadeUpper", Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 1].KeyFadeUpper, Sav_StudioSetPara.SelectedPart, 1);

            // Copies go to partials 1, 3 and 4 only when partial 2 is itself checked. Each target
            // handler copies back an equal value, which raises no further event.
            if (PartialSelectFlag)
            {
                if (PCMS_PartialSelBox2.IsChecked == true && PCMS_PartialSelBox1.IsChecked == true)
                {
                    PCMS_KeyFadeUpper1ScrollBar.Value = PCMS_KeyFadeUpper2ScrollBar.Value;
                }
                if (PCMS_PartialSelBox2.IsChecked == true && PCMS_PartialSelBox3.IsChecked == true)
                {
                    PCMS_KeyFadeUpper3ScrollBar.Value = PCMS_KeyFadeUpper2ScrollBar.Value;
                }
                if (PCMS_PartialSelBox2.IsChecked == true && PCMS_PartialSelBox4.IsChecked == true)
                {
                    PCMS_KeyFadeUpper4ScrollBar.Value = PCMS_KeyFadeUpper2ScrollBar.Value;
                }
            }
        }

        private void PCMS_KeyFadeUpper3ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            PCMS_KeyFadeUpper3TextBlock.Text = ((int)PCMS_KeyFadeUpper3ScrollBar.Value).ToString();
            // Partial index 2 is partial 3; the value is stored before the redraw and the send
            // read it.
            Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 2].KeyFadeUpper = (Byte)PCMS_KeyFadeUpper3ScrollBar.Value;

            KeyRangeImageRendering(102,
                Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 2].KeyFadeLower,
                Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 2].KeyRangeLower,
                Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 2].KeyRangeUpper,
                Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 2].KeyFadeUpper
                );

            SendPCMSParaMIDIData("PCMS_KeyFadeUpper", Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 2].KeyFadeUpper, Sav_StudioSetPara.SelectedPart, 2);

            // Same propagation rule, with partial 3 as the source.
            if (PartialSelectFlag)
            {
                if (PCMS_PartialSelBox3.IsChecked == true && PCMS_PartialSelBox1.IsChecked == true)
                {
                    PCMS_KeyFadeUpper1ScrollBar.Value = PCMS_KeyFadeUpper3ScrollBar.Value;
                }
                if (PCMS_PartialSelBox3.IsChecked == true && PCMS_PartialSelBox2.IsChecked == true)
                {
                    PCMS_KeyFadeUpper2ScrollBar.Value = PCMS_KeyFadeUpper3ScrollBar.Value;
                }
                if (PCMS_PartialSelBox3.IsChecked == true && PCMS_PartialSelBox4.IsChecked == true)
                {
                    PCMS_KeyFadeUpper4ScrollBar.Value = PCMS_KeyFadeUpper3ScrollBar.Value;
                }
            }
        }

        private void PCMS_KeyFadeUpper4ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            PCMS_KeyFadeUpper4TextBlock.Text = ((int)PCMS_KeyFadeUpper4ScrollBar.Value).ToString();
            // Partial index 3 is partial 4, the last one the arrays are indexed with here.
            Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 3].KeyFadeUpper = (Byte)PCMS_KeyFadeUpper4ScrollBar.Value;

            KeyRangeImageRendering(103,
                Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 3].KeyFadeLower,
                Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 3].KeyRangeLower,
                Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 3].KeyRangeUpper,
                Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 3].KeyFadeUpper
                );

            SendPCMSParaMIDIData("PCMS_KeyFadeUpper", Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 3].KeyFadeUpper, Sav_StudioSetPara.SelectedPart, 3);

            // Same propagation rule, with partial 4 as the source.
            if (PartialSelectFlag)
            {
                if (PCMS_PartialSelBox4.IsChecked == true && PCMS_PartialSelBox1.IsChecked == true)
                {
                    PCMS_KeyFadeUpper1ScrollBar.Value = PCMS_KeyFadeUpper4ScrollBar.Value;
                }
                if (PCMS_PartialSelBox4.IsChecked == true && PCMS_PartialSelBox2.IsChecked == true)
                {
                    PCMS_KeyFadeUpper2ScrollBar.Value = PCMS_KeyFadeUpper4ScrollBar.Value;
                }
                if (PCMS_PartialSelBox4.IsChecked == true && PCMS_PartialSelBox3.IsChecked == true)
                {
                    PCMS_KeyFadeUpper3ScrollBar.Value = PCMS_KeyFadeUpper4ScrollBar.Value;
                }
            }
        }

        private void PCMS_KeyRangeUpper1ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The new upper key is stored before the comparison, so the check below sees it.
            Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 0].KeyRangeUpper = (Byte)PCMS_KeyRangeUpper1ComboBox.SelectedIndex;

            // Keyの大小関係を修正
            if (Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 0].KeyRangeLower > Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 0].KeyRangeUpper)
            {
                // Example: lower is 60 and upper is set to 48. The lower combo is set to 48, and
                // its SelectionChanged handler, when it is
                // PCMS_KeyRangeLower1ComboBox_SelectionChanged, stores 48. Its own check then
                // finds 48 > 48 false, so no ping-pong follows. That handler redraws and sends the
                // lower key before control returns here.
                PCMS_KeyRangeLower1ComboBox.SelectedIndex = PCMS_KeyRangeUpper1ComboBox.SelectedIndex;
            }

            // The redraw runs after the lower key may have been corrected, so the picture shows
            // the repaired range.
            KeyRangeImageRendering(100,
                Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 0].KeyFadeLower,
                Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 0].KeyRangeLower,
                Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 0].KeyRangeUpper,
                Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 0].KeyFadeUpper
                );

            // When a correction happened, the lower key was already sent from the nested handler,
            // so the device receives lower first and upper second.
            SendPCMSParaMIDIData("PCMS_KeyRangeUpper", Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 0].KeyRangeUpper, Sav_StudioSetPara.SelectedPart, 0);

            // Each target combo's own handler runs its own lower/upper correction for that partial
            // before copying back an equal index, which raises no event.
            if (PartialSelectFlag)
            {
                if (PCMS_PartialSelBox1.IsChecked == true && PCMS_PartialSelBox2.IsChecked == true)
                {
                    PCMS_KeyRangeUpper2ComboBox.SelectedIndex = PCMS_KeyRangeUpper1ComboBox.SelectedIndex;
                }
                if (PCMS_PartialSelBox1.IsChecked == true && PCMS_PartialSelBox3.IsChecked == true)
                {
                    PCMS_KeyRangeUpper3ComboBox.SelectedIndex = PCMS_KeyRangeUpper1ComboBox.SelectedIndex;
                }
                if (PCMS_PartialSelBox1.IsChecked == true && PCMS_PartialSelBox4.IsChecked == true)
                {
                    PCMS_KeyRangeUpper4ComboBox.SelectedIndex = PCMS_KeyRangeUpper1ComboBox.SelectedIndex;
                }
            }
        }

        private void PCMS_KeyRangeUpper2ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Partial 2's upper key is stored before it is compared with partial 2's lower key.
            Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 1].KeyRangeUpper = (Byte)PCMS_KeyRangeUpper2ComboBox.SelectedIndex;

            // Keyの大小関係を修正
            if (Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 1].KeyRangeLower > Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 1].KeyRangeUpper)
            {
                // Pulling lower down to the new upper keeps lower <= upper. Setting SelectedIndex
                // raises SelectionChanged on the lower-2 combo within this call.
                PCMS_KeyRangeLower2ComboBox.SelectedIndex = PCMS_KeyRangeUpper2ComboBox.SelectedIndex;
            }

            KeyRangeImageRendering(101,
                Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 1].KeyFadeLower,
                Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 1].KeyRangeLower,
                Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 1].KeyRangeUpper,
                Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 1].KeyFadeUpper
                );

            // The upper key is sent after any nested lower-key send triggered above.
            SendPCMSParaMIDIData("PCMS_KeyRangeUpper", Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 1].KeyRangeUpper, Sav_StudioSetPara.SelectedPart, 1);

            // Same propagation rule, with partial 2 as the source.
            if (PartialSelectFlag)
            {
                if (PCMS_PartialSelBox2.IsChecked == true && PCMS_PartialSelBox1.IsChecked == true)
                {
                    PCMS_KeyRangeUpper1ComboBox.SelectedIndex = PCMS_KeyRangeUpper2ComboBox.SelectedIndex;
                }
                if (PCMS_PartialSelBox2.IsChecked == true && PCMS_PartialSelBox3.IsChecked == true)
                {
                    PCMS_KeyRangeUpper3ComboBox.SelectedIndex = PCMS_KeyRangeUpper2ComboBox.SelectedIndex;
                }
                if (PCMS_PartialSelBox2.IsChecked == true && PCMS_PartialSelBox4.IsChecked == true)
                {
                    PCMS_KeyRangeUpper4ComboBox.SelectedIndex = PCMS_KeyRangeUpper2ComboBox.SelectedIndex;
                }
            }
        }

        private void PCMS_KeyRangeUpper3ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Partial 3's upper key is stored first so the comparison uses the new value.
            Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 2].KeyRangeUpper = (Byte)PCMS_KeyRangeUpper3ComboBox.SelectedIndex;

            // Keyの大小関係を修正
            if (Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 2].KeyRangeLower > Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 2].KeyRangeUpper)
            {
                // Equal keys are allowed; only lower > upper triggers the correction.
                PCMS_KeyRangeLower3ComboBox.SelectedIndex = PCMS_KeyRangeUpper3ComboBox.SelectedIndex;
            }

            KeyRangeImageRendering(102,
                Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 2].KeyFadeLower,
                Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 2].KeyRangeLower,
                Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 2].KeyRangeUpper,
                Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 2].KeyFadeUpper
                );

            SendPCMSParaMIDIData("PCMS_KeyRangeUpper", Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 2].KeyRangeUpper, Sav_StudioSetPara.SelectedPart, 2);

            // Same propagation rule, with partial 3 as the source.
            if (PartialSelectFlag)
            {
                if (PCMS_PartialSelBox3.IsChecked == true && PCMS_PartialSelBox1.IsChecked == true)
                {
                    PCMS_KeyRangeUpper1ComboBox.SelectedIndex = PCMS_KeyRangeUpper3ComboBox.SelectedIndex;
                }
                if (PCMS_PartialSelBox3.IsChecked == true && PCMS_PartialSelBox2.IsChecked == true)
                {
                    PCMS_KeyRangeUpper2ComboBox.SelectedIndex = PCMS_KeyRangeUpper3ComboBox.SelectedIndex;
                }
                if (PCMS_PartialSelBox3.IsChecked == true && PCMS_PartialSelBox4.IsChecked == true)
                {
                    PCMS_KeyRangeUpper4ComboBox.SelectedIndex = PCMS_KeyRangeUpper3ComboBox.SelectedIndex;
                }
            }
        }

        private void PCMS_KeyRangeUpper4ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Partial 4's upper key is stored first so the comparison uses the new value.
            Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 3].KeyRangeUpper = (Byte)PCMS_KeyRangeUpper4ComboBox.SelectedIndex;

            // Keyの大小関係を修正
            if (Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 3].KeyRangeLower > Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 3].KeyRangeUpper)
            {
                // Lower is moved down to match upper, for example from 72 to 64 when upper becomes
                // 64.
                PCMS_KeyRangeLower4ComboBox.SelectedIndex = PCMS_KeyRangeUpper4ComboBox.SelectedIndex;
            }

            KeyRangeImageRendering(103,
                Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 3].KeyFadeLower,
                Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 3].KeyRangeLower,
                Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 3].KeyRangeUpper,
                Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 3].KeyFadeUpper
                );

            SendPCMSParaMIDIData("PCMS_KeyRangeUpper", Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 3].KeyRangeUpper, Sav_StudioSetPara.SelectedPart, 3);

            // Same propagation rule, with partial 4 as the source.
            if (PartialSelectFlag)
            {
                if (PCMS_PartialSelBox4.IsChecked == true && PCMS_PartialSelBox1.IsChecked == true)
                {
                    PCMS_KeyRangeUpper1ComboBox.SelectedIndex = PCMS_KeyRangeUpper4ComboBox.SelectedIndex;
                }
                if (PCMS_PartialSelBox4.IsChecked == true && PCMS_PartialSelBox2.IsChecked == true)
                {
                    PCMS_KeyRangeUpper2ComboBox.SelectedIndex = PCMS_KeyRangeUpper4ComboBox.SelectedIndex;
                }
                if (PCMS_PartialSelBox4.IsChecked == true && PCMS_PartialSelBox3.IsChecked == true)
                {
                    PCMS_KeyRangeUpper3ComboBox.SelectedIndex = PCMS_KeyRangeUpper4ComboBox.SelectedIndex;
                }
            }
        }

        private void PCMS_KeyRangeLower1ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The new lower key is stored before the comparison, mirroring the upper-key handlers.
            Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 0].KeyRangeLower = (Byte)PCMS_KeyRangeLower1ComboBox.SelectedIndex;

            // Keyの大小関係を修正
            if (Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 0].KeyRangeLower > Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 0].KeyRangeUpper)
            {
                // This is the mirror case, where upper is raised to meet lower. Example: upper is
                // 64 and lower is set to 72, so the upper combo is set to 72. Its handler stores
                // 72, finds 72 > 72 false, then redraws and sends the upper key. Control returns
                // here to redraw and send the lower key.
                PCMS_KeyRangeUpper1ComboBox.SelectedIndex = PCMS_KeyRangeLower1ComboBox.SelectedIndex;
            }

            // The redraw follows the correction, so the upper key it reads is already raised when
            // needed.
            KeyRangeImageRendering(100,
                Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 0].KeyFadeLower,
                Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 0].KeyRangeLower,
                Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 0].KeyRangeUpper,
                Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 0].KeyFadeUpper
                );

            // After a correction, the upper key went out first from the nested handler and this
            // lower-key send follows it.
            SendPCMSParaMIDIData("PCMS_KeyRangeLower", Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 0].KeyRangeLower, Sav_StudioSetPara.SelectedPart, 0);

            // Targets receive the same lower index, and each corrects its own upper key when that
            // key is now below it.
            if (PartialSelectFlag)
            {
                if (PCMS_PartialSelBox1.IsChecked == true && PCMS_PartialSelBox2.IsChecked == true)
                {
                    PCMS_KeyRangeLower2ComboBox.SelectedIndex = PCMS_KeyRangeLower1ComboBox.SelectedIndex;
                }
                if (PCMS_PartialSelBox1.IsChecked == true && PCMS_PartialSelBox3.IsChecked == true)
                {
                    PCMS_KeyRangeLower3ComboBox.SelectedIndex = PCMS_KeyRangeLower1ComboBox.SelectedIndex;
                }
                if (PCMS_PartialSelBox1.IsChecked == true && PCMS_PartialSelBox4.IsChecked == true)
                {
                    PCMS_KeyRangeLower4ComboBox.SelectedIndex = PCMS_KeyRangeLower1ComboBox.SelectedIndex;
                }
            }
        }

        private void PCMS_KeyRangeLower2ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Partial 2's lower key is stored before it is compared with partial 2's upper key.
            Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 1].KeyRangeLower = (Byte)PCMS_KeyRangeLower2ComboBox.SelectedIndex;

            // Keyの大小関係を修正
            if (Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 1].KeyRangeLower > Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 1].KeyRangeUpper)
            {
                // Raising upper to the new lower keeps lower <= upper. The nested SelectionChanged
                // on the upper-2 combo runs before this handler continues.
                PCMS_KeyRangeUpper2ComboBox.SelectedIndex = PCMS_KeyRangeLower2ComboBox.SelectedIndex;
            }

            // The redraw for partial 2 reflects any raised upper key.
            KeyRangeImageRendering(101,
                Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 1].KeyFadeLower,
                Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 1].KeyRangeLower,
                Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 1].KeyRangeUpper,
                Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 1].KeyFadeUpper
                );

            // This send follows any nested upper-key send from the correction above.
            SendPCMSParaMIDIData("PCMS_KeyRangeLower", Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 1].KeyRangeLower, Sav_StudioSetPara.SelectedPart, 1);

            // Same propagation rule, with partial 2 as the source. Each copy re-enters the
            // target's lower-key handler, which may in turn raise that partial's upper key.
            if (PartialSelectFlag)
            {
                if (PCMS_PartialSelBox2.IsChecked == true && PCMS_PartialSelBox1.IsChecked == true)
                {
                    PCMS_KeyRangeLower1ComboBox.SelectedIndex = PCMS_KeyRangeLower2ComboBox.SelectedIndex;
                }
                if (PCMS_PartialSelBox2.IsChecked == true && PCMS_PartialSelBox3.IsChecked == true)
                {
                    PCMS_KeyRangeLower3ComboBox.SelectedIndex = PCMS_KeyRangeLower2ComboBox.SelectedIndex;
                }
                if (PCMS_PartialSelBox2.IsChecked == true && PCMS_PartialSelBox4.IsChecked == true)
                {
                    PCMS_KeyRangeLower4ComboBox.SelectedIndex = PCMS_KeyRangeLower2ComboBox.SelectedIndex;
                }
            }
        }
    }
}
