/*
 * Handles the editor's controls for the four partials of the selected part: upper and lower
 * velocity range, lower velocity fade, the PMT control switch, focus-on-hover for pitch combo
 * boxes and wheel stepping for tune and pitch scroll bars. Each ValueChanged handler runs in the
 * same order: show the value, store it in Sav_PCMS_PMT at [selected part, partial index], keep
 * lower at or below upper, redraw the velocity image, send the value, then copy it to other
 * checked partials. Clamping and copying assign other scroll bars' Value, so their handlers run
 * nested inside the first one.
 */
using System.Xml.Serialization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using System.Diagnostics.Eventing.Reader;

namespace Integra_7Editor
{
    public partial class MainWindow : Window
    {

        /// <summary>
        /// Upper velocity range for the third partial, which is column 2 of Sav_PCMS_PMT. Example:
        /// lower is 60 and the bar moves to 40. Upper is stored as 40, the check finds 60 &gt; 40,
        /// and the lower bar is set to 40. Its handler stores and sends the new lower value.
        /// Control then returns here, and this handler draws the range as 40..40 and sends upper
        /// 40.
        /// </summary>
        private void PCMS_VeloRangeUpper3ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // Stored values are zero-based and the label is one-based. A bar value of 0 shows "1",
            // and 126 shows "127". The int cast drops any fraction left by dragging.
            PCMS_VeloRangeUpper3TextBlock.Text = ((int)PCMS_VeloRangeUpper3ScrollBar.Value + 1).ToString();

            // Upper is stored before the comparison below, so the check sees the new upper and not
            // the previous one.
            Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 2].VeloRangeUpper = (byte)PCMS_VeloRangeUpper3ScrollBar.Value;

            // Keeps lower no higher than upper for this partial. Moving upper below lower pulls
            // lower down to match.
            if (Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 2].VeloRangeLower > Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 2].VeloRangeUpper)
            {
                // Setting Value raises the lower bar's ValueChanged event, and any handler
                // attached to it runs before this line returns. In that handler lower now equals
                // upper, so its own clamp does not fire again and the two handlers cannot bounce
                // back and forth.
                PCMS_VeloRangeLower3ScrollBar.Value = (int)PCMS_VeloRangeUpper3ScrollBar.Value;
            }

            // The first argument picks the drawing for this partial; partials one to four pass 10
            // to 13 in order. The four values are read after any clamp, so the image shows the
            // final pair. They are passed as lower fade, lower range, upper range, upper fade.
            VeloRangeImageRendering(12, Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 2].VeloFadeLower,
                Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 2].VeloRangeLower,
                Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 2].VeloRangeUpper,
                Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 2].VeloFadeUpper);
            // Sends the parameter name, the stored byte, the part and the partial index, so the
            // device receives the same value that was saved.
            SendPCMSParaMIDIData("PCMS_VeloRangeUpper", Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 2].VeloRangeUpper,
                Sav_StudioSetPara.SelectedPart, 2);
            // Mirroring runs only when PartialSelectFlag is set and this partial's own box is
            // checked. Each other partial receives the value only if its box is checked too.
            if (PartialSelectFlag == true)
            {
                if (PCMS_PartialSelBox3.IsChecked == true)
                {
                    if (PCMS_PartialSelBox1.IsChecked == true)
                    {
                        // Each assignment runs that partial's own handler, which stores, clamps,
                        // draws and sends its copy and then tries to mirror back. Mirroring back
                        // to this bar changes nothing, because WPF raises ValueChanged only when a
                        // value actually differs, so the chain ends.
                        PCMS_VeloRangeUpper1ScrollBar.Value = PCMS_VeloRangeUpper3ScrollBar.Value;
                    }
                    if (PCMS_PartialSelBox2.IsChecked == true)
                    {
                        PCMS_VeloRangeUpper2ScrollBar.Value = PCMS_VeloRangeUpper3ScrollBar.Value;
                    }
                    if (PCMS_PartialSelBox4.IsChecked == true)
                    {
                        PCMS_VeloRangeUpper4ScrollBar.Value = PCMS_VeloRangeUpper3ScrollBar.Value;
                    }
                }
            }
        }

        /// <summary>
        /// Same sequence as the third partial's upper handler, applied to the fourth partial
        /// (column 3) with drawing number 13.
        /// </summary>
        private void PCMS_VeloRangeUpper4ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            PCMS_VeloRangeUpper4TextBlock.Text = ((int)PCMS_VeloRangeUpper4ScrollBar.Value + 1).ToString();

            Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 3].VeloRangeUpper = (byte)PCMS_VeloRangeUpper4ScrollBar.Value;

            if (Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 3].VeloRangeLower > Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 3].VeloRangeUpper)
            {
                // Pulls the fourth partial's lower bar down to the new upper. Its handler stores
                // and sends the lower value before the drawing below.
                PCMS_VeloRangeLower4ScrollBar.Value = (int)PCMS_VeloRangeUpper4ScrollBar.Value;
            }

            VeloRangeImageRendering(13, Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 3].VeloFadeLower,
                Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 3].VeloRangeLower,
                Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 3].VeloRangeUpper,
                Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 3].VeloFadeUpper);
            SendPCMSParaMIDIData("PCMS_VeloRangeUpper", Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 3].VeloRangeUpper,
                Sav_StudioSetPara.SelectedPart, 3);
            // Copies the new upper value to partials one to three, but only those whose boxes are
            // checked, and only when the fourth partial's own box is checked.
            if (PartialSelectFlag == true)
            {
                if (PCMS_PartialSelBox4.IsChecked == true)
                {
                    if (PCMS_PartialSelBox1.IsChecked == true)
                    {
                        PCMS_VeloRangeUpper1ScrollBar.Value = PCMS_VeloRangeUpper4ScrollBar.Value;
                    }
                    if (PCMS_PartialSelBox2.IsChecked == true)
                    {
                        PCMS_VeloRangeUpper2ScrollBar.Value = PCMS_VeloRangeUpper4ScrollBar.Value;
                    }
                    if (PCMS_PartialSelBox3.IsChecked == true)
                    {
                        PCMS_VeloRangeUpper3ScrollBar.Value = PCMS_VeloRangeUpper4ScrollBar.Value;
                    }
                }
            }
        }

        /// <summary>
        /// Lower velocity range for the first partial (column 0). It mirrors the upper handlers,
        /// but the clamp pushes upper up instead of pulling lower down. Example: upper is 90 and
        /// lower moves to 100, so the upper bar is set to 100 and then draws and sends its own
        /// value.
        /// </summary>
        private void PCMS_VeloRangeLower1ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // Lower is also stored zero-based, so the label adds one in the same way as the upper
            // labels.
            PCMS_VeloRangeLower1TextBlock.Text = ((int)PCMS_VeloRangeLower1ScrollBar.Value + 1).ToString();

            Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 0].VeloRangeLower = (byte)PCMS_VeloRangeLower1ScrollBar.Value;

            // The stored lower is compared with the upper currently stored for the same part and
            // partial. Upper may have been written by its own handler or loaded elsewhere.
            if (Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 0].VeloRangeLower > Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 0].VeloRangeUpper)
            {
                // Raises the upper bar's ValueChanged event for this partial. Inside that handler
                // the two values are equal, so it does not clamp back.
                PCMS_VeloRangeUpper1ScrollBar.Value = (int)PCMS_VeloRangeLower1ScrollBar.Value;
            }

            // Drawing number 10 belongs to the first partial.
            VeloRangeImageRendering(10, Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 0].VeloFadeLower,
                Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 0].VeloRangeLower,
                Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 0].VeloRangeUpper,
                Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 0].VeloFadeUpper);
            SendPCMSParaMIDIData("PCMS_VeloRangeLower", Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 0].VeloRangeLower,
                Sav_StudioSetPara.SelectedPart, 0);
            // Mirrors to partials two to four when editing is linked and partial one is checked.
            // Each copied partial then applies its own lower and upper clamp.
            if (PartialSelectFlag == true)
            {
                if (PCMS_PartialSelBox1.IsChecked == true)
                {
                    if (PCMS_PartialSelBox2.IsChecked == true)
                    {
                        PCMS_VeloRangeLower2ScrollBar.Value = PCMS_VeloRangeLower1ScrollBar.Value;
                    }
                    if (PCMS_PartialSelBox3.IsChecked == true)
                    {
                        PCMS_VeloRangeLower3ScrollBar.Value = PCMS_VeloRangeLower1ScrollBar.Value;
                    }
                    if (PCMS_PartialSelBox4.IsChecked == true)
                    {
                        PCMS_VeloRangeLower4ScrollBar.Value = PCMS_VeloRangeLower1ScrollBar.Value;
                    }
                }
            }
        }

        /// <summary>
        /// Lower velocity range for the second partial (column 1), using drawing number 11.
        /// Otherwise it is identical to the first partial's handler.
        /// </summary>
        private void PCMS_VeloRangeLower2ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            PCMS_VeloRangeLower2TextBlock.Text = ((int)PCMS_VeloRangeLower2ScrollBar.Value + 1).ToString();

            Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 1].VeloRangeLower = (byte)PCMS_VeloRangeLower2ScrollBar.Value;

            if (Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 1].VeloRangeLower > Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 1].VeloRangeUpper)
            {
                // Pushes this partial's upper up to the new lower. The nested upper handler sends
                // its value before this handler sends the lower value.
                PCMS_VeloRangeUpper2ScrollBar.Value = (int)PCMS_VeloRangeLower2ScrollBar.Value;
            }

            VeloRangeImageRendering(11, Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 1].VeloFadeLower,
                Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 1].VeloRangeLower,
                Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 1].VeloRangeUpper,
                Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 1].VeloFadeUpper);
            SendPCMSParaMIDIData("PCMS_VeloRangeLower", Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 1].VeloRangeLower,
                Sav_StudioSetPara.SelectedPart, 1);
            // Mirroring here starts from partial two, so partial one can receive the value
            // together with partials three and four.
            if (PartialSelectFlag == true)
            {
                if (PCMS_PartialSelBox2.IsChecked == true)
                {
                    if (PCMS_PartialSelBox1.IsChecked == true)
                    {
                        PCMS_VeloRangeLower1ScrollBar.Value = PCMS_VeloRangeLower2ScrollBar.Value;
                    }
                    if (PCMS_PartialSelBox3.IsChecked == true)
                    {
                        PCMS_VeloRangeLower3ScrollBar.Value = PCMS_VeloRangeLower2ScrollBar.Value;
                    }
                    if (PCMS_PartialSelBox4.IsChecked == true)
                    {
                        PCMS_VeloRangeLower4ScrollBar.Value = PCMS_VeloRangeLower2ScrollBar.Value;
                    }
                }
            }
        }

        /// <summary>
        /// Lower velocity range for the third partial (column 2), using drawing number 12.
        /// </summary>
        private void PCMS_VeloRangeLower3ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            PCMS_VeloRangeLower3TextBlock.Text = ((int)PCMS_VeloRangeLower3ScrollBar.Value + 1).ToString();

            Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 2].VeloRangeLower = (byte)PCMS_VeloRangeLower3ScrollBar.Value;

            if (Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 2].VeloRangeLower > Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 2].VeloRangeUpper)
            {
                // Pushes the third partial's upper up to match, so lower never exceeds upper after
                // this handler finishes.
                PCMS_VeloRangeUpper3ScrollBar.Value = (int)PCMS_VeloRangeLower3ScrollBar.Value;
            }

            VeloRangeImageRendering(12, Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 2].VeloFadeLower,
                Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 2].VeloRangeLower,
                Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 2].VeloRangeUpper,
                Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 2].VeloFadeUpper);
            SendPCMSParaMIDIData("PCMS_VeloRangeLower", Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 2].VeloRangeLower,
                Sav_StudioSetPara.SelectedPart, 2);
            if (PartialSelectFlag == true)
            {
                // Copies to partials one, two and four when their boxes are checked, and only when
                // this partial's own box is checked.
                if (PCMS_PartialSelBox3.IsChecked == true)
                {
                    if (PCMS_PartialSelBox1.IsChecked == true)
                    {
                        PCMS_VeloRangeLower1ScrollBar.Value = PCMS_VeloRangeLower3ScrollBar.Value;
                    }
                    if (PCMS_PartialSelBox2.IsChecked == true)
                    {
                        PCMS_VeloRangeLower2ScrollBar.Value = PCMS_VeloRangeLower3ScrollBar.Value;
                    }
                    if (PCMS_PartialSelBox4.IsChecked == true)
                    {
                        PCMS_VeloRangeLower4ScrollBar.Value = PCMS_VeloRangeLower3ScrollBar.Value;
                    }
                }
            }
        }

        /// <summary>
        /// Lower velocity range for the fourth partial (column 3), using drawing number 13.
        /// </summary>
        private void PCMS_VeloRangeLower4ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            PCMS_VeloRangeLower4TextBlock.Text = ((int)PCMS_VeloRangeLower4ScrollBar.Value + 1).ToString();

            Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 3].VeloRangeLower = (byte)PCMS_VeloRangeLower4ScrollBar.Value;

            if (Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 3].VeloRangeLower > Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 3].VeloRangeUpper)
            {
                // Pushes the fourth partial's upper up to the new lower, through its handler,
                // before the drawing below.
                PCMS_VeloRangeUpper4ScrollBar.Value = (int)PCMS_VeloRangeLower4ScrollBar.Value;
            }

            VeloRangeImageRendering(13, Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 3].VeloFadeLower,
                Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 3].VeloRangeLower,
                Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 3].VeloRangeUpper,
                Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 3].VeloFadeUpper);
            SendPCMSParaMIDIData("PCMS_VeloRangeLower", Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 3].VeloRangeLower,
                Sav_StudioSetPara.SelectedPart, 3);
            if (PartialSelectFlag == true)
            {
                if (PCMS_PartialSelBox4.IsChecked == true)
                {
                    if (PCMS_PartialSelBox1.IsChecked == true)
                    {
                        PCMS_VeloRangeLower1ScrollBar.Value = PCMS_VeloRangeLower4ScrollBar.Value;
                    }
                    if (PCMS_PartialSelBox2.IsChecked == true)
                    {
                        PCMS_VeloRangeLower2ScrollBar.Value = PCMS_VeloRangeLower4ScrollBar.Value;
                    }
                    if (PCMS_PartialSelBox3.IsChecked == true)
                    {
                        PCMS_VeloRangeLower3ScrollBar.Value = PCMS_VeloRangeLower4ScrollBar.Value;
                    }
                }
            }
        }

        /// <summary>
        /// Lower velocity fade for the first partial. Unlike the range handlers, this one does not
        /// clamp against lower or upper, because fade is stored and drawn on its own.
        /// </summary>
        private void PCMS_VeloFadeLower1ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // The fade label shows the raw value with no one-based offset, unlike the range
            // labels.
            PCMS_VeloFadeLower1TextBlock.Text = ((int)PCMS_VeloFadeLower1ScrollBar.Value).ToString();

            Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 0].VeloFadeLower = (byte)PCMS_VeloFadeLower1ScrollBar.Value;

            // The range values are redrawn too, so the fade is shown against the current lower and
            // upper of this partial.
            VeloRangeImageRendering(10, Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 0].VeloFadeLower,
                Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 0].VeloRangeLower,
                Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 0].VeloRangeUpper,
                Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 0].VeloFadeUpper);
            SendPCMSParaMIDIData("PCMS_VeloFadeLower", Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 0].VeloFadeLower,
                Sav_StudioSetPara.SelectedPart, 0);
            // Linked editing copies the fade to other checked partials. Each copy runs that
            // partial's fade handler, which draws and sends it.
            if (PartialSelectFlag == true)
            {
                if (PCMS_PartialSelBox1.IsChecked == true)
                {
                    if (PCMS_PartialSelBox2.IsChecked == true)
                    {
                        PCMS_VeloFadeLower2ScrollBar.Value = PCMS_VeloFadeLower1ScrollBar.Value;
                    }
                    if (PCMS_PartialSelBox3.IsChecked == true)
                    {
                        PCMS_VeloFadeLower3ScrollBar.Value = PCMS_VeloFadeLower1ScrollBar.Value;
                    }
                    if (PCMS_PartialSelBox4.IsChecked == true)
                    {
                        PCMS_VeloFadeLower4ScrollBar.Value = PCMS_VeloFadeLower1ScrollBar.Value;
                    }
                }
            }
        }

        /// <summary>
        /// Lower velocity fade for the second partial (column 1), using drawing number 11.
        /// </summary>
        private void PCMS_VeloFadeLower2ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            PCMS_VeloFadeLower2TextBlock.Text = ((int)PCMS_VeloFadeLower2ScrollBar.Value).ToString();

            Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 1].VeloFadeLower = (byte)PCMS_VeloFadeLower2ScrollBar.Value;

            VeloRangeImageRendering(11, Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 1].VeloFadeLower,
                Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 1].VeloRangeLower,
                Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 1].VeloRangeUpper,
                Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 1].VeloFadeUpper);
            SendPCMSParaMIDIData("PCMS_VeloFadeLower", Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 1].VeloFadeLower,
                Sav_StudioSetPara.SelectedPart, 1);
            if (PartialSelectFlag == true)
            {
                if (PCMS_PartialSelBox2.IsChecked == true)
                {
                    if (PCMS_PartialSelBox1.IsChecked == true)
                    {
                        PCMS_VeloFadeLower1ScrollBar.Value = PCMS_VeloFadeLower2ScrollBar.Value;
                    }
                    if (PCMS_PartialSelBox3.IsChecked == true)
                    {
                        PCMS_VeloFadeLower3ScrollBar.Value = PCMS_VeloFadeLower2ScrollBar.Value;
                    }
                    if (PCMS_PartialSelBox4.IsChecked == true)
                    {
                        PCMS_VeloFadeLower4ScrollBar.Value = PCMS_VeloFadeLower2ScrollBar.Value;
                    }
                }
            }
        }

        /// <summary>
        /// Lower velocity fade for the third partial (column 2), using drawing number 12.
        /// </summary>
        private void PCMS_VeloFadeLower3ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            PCMS_VeloFadeLower3TextBlock.Text = ((int)PCMS_VeloFadeLower3ScrollBar.Value).ToString();

            Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 2].VeloFadeLower = (byte)PCMS_VeloFadeLower3ScrollBar.Value;

            VeloRangeImageRendering(12, Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 2].VeloFadeLower,
                Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 2].VeloRangeLower,
                Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 2].VeloRangeUpper,
                Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 2].VeloFadeUpper);
            SendPCMSParaMIDIData("PCMS_VeloFadeLower", Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 2].VeloFadeLower,
                Sav_StudioSetPara.SelectedPart, 2);
            if (PartialSelectFlag == true)
            {
                if (PCMS_PartialSelBox3.IsChecked == true)
                {
                    if (PCMS_PartialSelBox1.IsChecked == true)
                    {
                        PCMS_VeloFadeLower1ScrollBar.Value = PCMS_VeloFadeLower3ScrollBar.Value;
                    }
                    if (PCMS_PartialSelBox2.IsChecked == true)
                    {
                        PCMS_VeloFadeLower2ScrollBar.Value = PCMS_VeloFadeLower3ScrollBar.Value;
                    }
                    if (PCMS_PartialSelBox4.IsChecked == true)
                    {
                        PCMS_VeloFadeLower4ScrollBar.Value = PCMS_VeloFadeLower3ScrollBar.Value;
                    }
                }
            }
        }

        /// <summary>
        /// Lower velocity fade for the fourth partial (column 3), using drawing number 13.
        /// </summary>
        private void PCMS_VeloFadeLower4ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            PCMS_VeloFadeLower4TextBlock.Text = ((int)PCMS_VeloFadeLower4ScrollBar.Value).ToString();

            Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 3].VeloFadeLower = (byte)PCMS_VeloFadeLower4ScrollBar.Value;

            VeloRangeImageRendering(13, Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 3].VeloFadeLower,
                Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 3].VeloRangeLower,
                Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 3].VeloRangeUpper,
                Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 3].VeloFadeUpper);
            SendPCMSParaMIDIData("PCMS_VeloFadeLower", Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 3].VeloFadeLower,
                Sav_StudioSetPara.SelectedPart, 3);
            if (PartialSelectFlag == true)
            {
                // Copies the fade only from partial four, and only to partials one to three whose
                // boxes are checked.
                if (PCMS_PartialSelBox4.IsChecked == true)
                {
                    if (PCMS_PartialSelBox1.IsChecked == true)
                    {
                        PCMS_VeloFadeLower1ScrollBar.Value = PCMS_VeloFadeLower4ScrollBar.Value;
                    }
                    if (PCMS_PartialSelBox2.IsChecked == true)
                    {
                        PCMS_VeloFadeLower2ScrollBar.Value = PCMS_VeloFadeLower4ScrollBar.Value;
                    }
                    if (PCMS_PartialSelBox3.IsChecked == true)
                    {
                        PCMS_VeloFadeLower3ScrollBar.Value = PCMS_VeloFadeLower4ScrollBar.Value;
                    }
                }
            }
        }
        /// <summary>
        /// PMT control switch, turned off. It is stored once per part in Sav_PCMS_Common, not per
        /// partial, and sent with SendMIDIData, which takes no partial index. The device receives 0
        /// for off.
        /// </summary>
        private void PCMS_PMTControlSwOffRadioBtn_Checked(object sender, RoutedEventArgs e)
        {
            Sav_PCMS_Common[(int)Sav_StudioSetPara.SelectedPart].PMT_CtrlSw = false;
            SendMIDIData("PCMS_PMTCtrlSw", 0, (Sav_StudioSetPara.SelectedPart));
        }

        /// <summary>
        /// The matching on-state handler stores true and sends 1. Only Checked is handled, so each
        /// state is written when its own button becomes checked.
        /// </summary>
        private void PCMS_PMTControlSwOnRadioBtn_Checked(object sender, RoutedEventArgs e)
        {
            Sav_PCMS_Common[(int)Sav_StudioSetPara.SelectedPart].PMT_CtrlSw = true;
            SendMIDIData("PCMS_PMTCtrlSw", 1, (Sav_StudioSetPara.SelectedPart));
        }


        /// <summary>
        /// Gives this combo box keyboard focus as soon as the pointer enters it, so keyboard input
        /// reaches it without a click. The same one-line pattern repeats for each
        /// random-pitch-depth and pitch combo box below.
        /// </summary>
        private void PCMS_RandomPitchDepth1ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            PCMS_RandomPitchDepth1ComboBox.Focus();
        }

        private void PCMS_RandomPitchDepth2ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            PCMS_RandomPitchDepth2ComboBox.Focus();
        }

        private void PCMS_RandomPitchDepth3ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            PCMS_RandomPitchDepth3ComboBox.Focus();
        }

        private void PCMS_RandomPitchDepth4ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            PCMS_RandomPitchDepth4ComboBox.Focus();
        }
        /// <summary>
        /// Focus-on-hover for the first partial's pitch combo box.
        /// </summary>
        private void PCMS_PitchKF1ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            PCMS_PitchKF1ComboBox.Focus();
        }
        private void PCMS_PitchKF2ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            PCMS_PitchKF2ComboBox.Focus();
        }

        private void PCMS_PitchKF3ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            PCMS_PitchKF3ComboBox.Focus();
        }

        private void PCMS_PitchKF4ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            PCMS_PitchKF4ComboBox.Focus();
        }

        /// <summary>
        /// Focus-on-hover for the pitch envelope time combo boxes, one handler per partial.
        /// </summary>
        private void PCMS_PitchEnvTimeKF1ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            PCMS_PitchEnvTimeKF1ComboBox.Focus();
        }

        private void PCMS_PitchEnvTimeKF2ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            PCMS_PitchEnvTimeKF2ComboBox.Focus();
        }

        private void PCMS_PitchEnvTimeKF3ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            PCMS_PitchEnvTimeKF3ComboBox.Focus();
        }

        private void PCMS_PitchEnvTimeKF4ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            PCMS_PitchEnvTimeKF4ComboBox.Focus();
        }


        /// <summary>
        /// Steps the coarse tune bar by whole wheel notches. Delta is an int, so the division
        /// truncates. One notch (120) lowers Value by 1, 240 lowers it by 2, and -120 raises it by
        /// 1. A delta below 120 in size gives 0 and leaves the value unchanged. WPF keeps the
        /// result within Minimum and Maximum, and the change then runs the bar's ValueChanged
        /// handling.
        /// </summary>
        private void PCMS_PartialCoarseTune1ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_PartialCoarseTune1ScrollBar.Value -= e.Delta / 120;
        }

        private void PCMS_PartialCoarseTune2ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_PartialCoarseTune2ScrollBar.Value -= e.Delta / 120;
        }

        private void PCMS_PartialCoarseTune3ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_PartialCoarseTune3ScrollBar.Value -= e.Delta / 120;
        }

        private void PCMS_PartialCoarseTune4ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_PartialCoarseTune4ScrollBar.Value -= e.Delta / 120;
        }

        /// <summary>
        /// Fine tune bars step the same way, one unit per full wheel notch, with rolling up
        /// lowering the value.
        /// </summary>
        private void PCMS_PartialFineTune1ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_PartialFineTune1ScrollBar.Value -= e.Delta / 120;
        }

        private void PCMS_PartialFineTune2ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_PartialFineTune2ScrollBar.Value -= e.Delta / 120;
        }

        private void PCMS_PartialFineTune3ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_PartialFineTune3ScrollBar.Value -= e.Delta / 120;
        }

        private void PCMS_PartialFineTune4ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_PartialFineTune4ScrollBar.Value -= e.Delta / 120;
        }

        /// <summary>
        /// Pitch envelope depth bars use the same notch stepping. Any attached ValueChanged handler
        /// then stores and sends the new depth.
        /// </summary>
        private void PCMS_PitchEnvDepth1ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_PitchEnvDepth1ScrollBar.Value -= e.Delta / 120;
        }

        private void PCMS_PitchEnvDepth2ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_PitchEnvDepth2ScrollBar.Value -= e.Delta / 120;
        }

        private void PCMS_PitchEnvDepth3ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_PitchEnvDepth3ScrollBar.Value -= e.Delta / 120;
        }

        private void PCMS_PitchEnvDepth4ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_PitchEnvDepth4ScrollBar.Value -= e.Delta / 120;
        }

        /// <summary>
        /// Wheel stepping for the first partial's pitch envelope velocity sensitivity bar,
        /// following the same rule: Value drops by Delta divided by 120, truncated.
        /// </summary>
        private void PCMS_PitchEnvVSens1ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_PitchEnvVSens1ScrollBar.Value -= e.Delta / 120;
        }
    }
}
