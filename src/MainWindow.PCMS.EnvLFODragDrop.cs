/*
 * Lets the user copy settings between sibling pitch, TVF and TVA envelope canvases, and between
 * the two LFO text blocks, by dragging one element onto another. Each source element pairs a
 * static pressed flag with its mouse handlers: left-button down sets the flag, button up or
 * leaving clears it, and the first MouseMove with the button still held starts a copy drag. That
 * drag carries a text token made of a family prefix plus one digit, such as "PCMS_TVFEnvCanvas2".
 * DragOver on each target accepts only tokens from its own family and refuses its own token. For
 * envelopes, Drop takes an undo snapshot, reads the source number from the token's digit, and
 * calls the family's data-set method with PartialSelectFlag cleared and BulkDataSendFlag set
 * around the call, writing into a destination index fixed per handler.
 */
using System;
using System.IO.Ports;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Threading;
namespace Integra_7Editor
{
    public partial class MainWindow
    {

        // ── Pitch envelope drag & drop ──────────────────────────────────────

        private void PCMS_PitchEnv3Canvas_MouseMove(object sender, MouseEventArgs e)
        {
            // A drag begins only when the press started on this canvas (the flag is set on
            // button-down) and the left button is still held. Pressing elsewhere and sliding in
            // with the button down starts nothing, because MouseEnter never sets the flag.
            if (PCMS_PitchEnv3CanvasMouseClicked && e.LeftButton == MouseButtonState.Pressed)
            {
                // The token is the family prefix "PCMS_PitchEnvCanvas" followed by this canvas's
                // one-based number. The drop handlers read only the character after the prefix, so
                // the digit must stay the token's last character.
                DataObject data = new DataObject(DataFormats.UnicodeText, "PCMS_PitchEnvCanvas3");
                // DoDragDrop runs modally and returns only when the drag is dropped or cancelled.
                // Only Copy is offered, which matches the effect the DragOver handlers grant.
                DragDrop.DoDragDrop((DependencyObject)e.Source, data, DragDropEffects.Copy);
                // The flag is cleared once DoDragDrop returns. Further MouseMove events from the
                // same press therefore cannot start a second drag.
                PCMS_PitchEnv3CanvasMouseClicked = false;
            }
        }

        private void PCMS_PitchEnv3Canvas_DragOver(object sender, DragEventArgs e)
        {
            // The cast with as yields null when the payload has no Unicode text or the text is not
            // a string. This keeps foreign drags, such as files from the shell, from reaching
            // StartsWith.
            string dragText = e.Data.GetData(DataFormats.UnicodeText) as string;
            // An ordinal prefix check limits targets to pitch envelope tokens. TVF, TVA and LFO
            // tokens fail here and fall through to None.
            if (dragText != null && dragText.StartsWith("PCMS_PitchEnvCanvas", StringComparison.Ordinal))
            {
                // Dropping a canvas onto itself would copy a slot over itself, so its own token is
                // refused.
                if (dragText == "PCMS_PitchEnvCanvas3")
                {
                    e.Effects = DragDropEffects.None;
                    return;
                }
                e.Effects = DragDropEffects.Copy;
                return;
            }
            // Any other payload, including null text, shows the no-drop cursor.
            e.Effects = DragDropEffects.None;
        }

        private void PCMS_PitchEnv3Canvas_Drop(object sender, DragEventArgs e)
        {
            // The undo snapshot is taken before anything is written, so undo restores the state
            // that existed before the copy. UndoPart records which part the snapshot belongs to.
            UndoDataCreate();
            UndoPart = Sav_StudioSetPara.SelectedPart;
            // "PCMS_PitchEnvCanvas" is 19 characters long, so index 19 is the digit. For
            // "PCMS_PitchEnvCanvas4", the character '4' parses to 4, and subtracting 1 gives
            // source 3. The token must be at least 20 characters long and hold a digit there,
            // which the DragOver filter ensures for tokens it accepts.
            int source = int.Parse(((string)e.Data.GetData(DataFormats.UnicodeText)).Substring(19, 1)) - 1;
            // Both flags are changed only for the duration of the copy and are restored afterwards
            // in reverse order. The data-set call therefore runs with partial selection off and
            // bulk sending on.
            PartialSelectFlag = false;
            BulkDataSendFlag = true;
            // The third argument is this canvas's fixed zero-based slot: canvas 3 maps to 2. The
            // source comes from the token and the part from the current studio-set selection.
            PCMS_PitchDataSet(Sav_StudioSetPara.SelectedPart, source, 2);
            BulkDataSendFlag = false;
            PartialSelectFlag = true;
        }

        /// <summary>
        /// The flag is static, so every MainWindow instance shares one pressed state for this
        /// canvas.
        /// </summary>
        static private bool PCMS_PitchEnv4CanvasMouseClicked = false;

        private void PCMS_PitchEnv4Canvas_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Only marks that a press began here; the drag itself waits for MouseMove.
            PCMS_PitchEnv4CanvasMouseClicked = true;
        }

        private void PCMS_PitchEnv4Canvas_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // A release before any movement counts as a plain click, so no drag follows.
            PCMS_PitchEnv4CanvasMouseClicked = false;
        }

        private void PCMS_PitchEnv4Canvas_MouseLeave(object sender, MouseEventArgs e)
        {
            // Setting the override to null hands cursor control back to the elements. Clearing the
            // flag means a press that leaves the canvas before moving never turns into a drag.
            Mouse.OverrideCursor = null;
            PCMS_PitchEnv4CanvasMouseClicked = false;
        }

        private void PCMS_PitchEnv4Canvas_MouseEnter(object sender, MouseEventArgs e)
        {
            // Mouse.OverrideCursor applies to the whole application, not just this canvas. The
            // MouseLeave handler undoes it.
            Mouse.OverrideCursor = Cursors.Hand;
        }

        private void PCMS_PitchEnv4Canvas_MouseMove(object sender, MouseEventArgs e)
        {
            if (PCMS_PitchEnv4CanvasMouseClicked && e.LeftButton == MouseButtonState.Pressed)
            {
                // Token for canvas 4; its digit '4' becomes source index 3 at the target.
                DataObject data = new DataObject(DataFormats.UnicodeText, "PCMS_PitchEnvCanvas4");
                DragDrop.DoDragDrop((DependencyObject)e.Source, data, DragDropEffects.Copy);
                PCMS_PitchEnv4CanvasMouseClicked = false;
            }
        }

        private void PCMS_PitchEnv4Canvas_DragOver(object sender, DragEventArgs e)
        {
            string dragText = e.Data.GetData(DataFormats.UnicodeText) as string;
            if (dragText != null && dragText.StartsWith("PCMS_PitchEnvCanvas", StringComparison.Ordinal))
            {
                // Refusing its own token keeps canvas 4 from copying onto itself. Tokens from
                // canvases 1 to 3 get Copy.
                if (dragText == "PCMS_PitchEnvCanvas4")
                {
                    e.Effects = DragDropEffects.None;
                    return;
                }
                e.Effects = DragDropEffects.Copy;
                return;
            }
            e.Effects = DragDropEffects.None;
        }

        private void PCMS_PitchEnv4Canvas_Drop(object sender, DragEventArgs e)
        {
            UndoDataCreate();
            UndoPart = Sav_StudioSetPara.SelectedPart;
            // Same parse as the other pitch targets. A token from canvas 1,
            // "PCMS_PitchEnvCanvas1", gives source 0.
            int source = int.Parse(((string)e.Data.GetData(DataFormats.UnicodeText)).Substring(19, 1)) - 1;
            PartialSelectFlag = false;
            BulkDataSendFlag = true;
            // Destination slot 3 is fixed for canvas 4. A drag from canvas 2 therefore calls
            // PCMS_PitchDataSet(part, 1, 3).
            PCMS_PitchDataSet(Sav_StudioSetPara.SelectedPart, source, 3);
            BulkDataSendFlag = false;
            PartialSelectFlag = true;
        }

        // ── TVF envelope drag & drop ────────────────────────────────────────

        static private bool PCMS_TVFEnv1CanvasMouseClicked = false;

        private void PCMS_TVFEnv1Canvas_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            PCMS_TVFEnv1CanvasMouseClicked = true;
        }

        private void PCMS_TVFEnv1Canvas_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            PCMS_TVFEnv1CanvasMouseClicked = false;
        }

        private void PCMS_TVFEnv1Canvas_MouseLeave(object sender, MouseEventArgs e)
        {
            Mouse.OverrideCursor = null;
            PCMS_TVFEnv1CanvasMouseClicked = false;
        }

        private void PCMS_TVFEnv1Canvas_MouseEnter(object sender, MouseEventArgs e)
        {
            Mouse.OverrideCursor = Cursors.Hand;
        }

        private void PCMS_TVFEnv1Canvas_MouseMove(object sender, MouseEventArgs e)
        {
            if (PCMS_TVFEnv1CanvasMouseClicked && e.LeftButton == MouseButtonState.Pressed)
            {
                // TVF tokens use the shorter prefix "PCMS_TVFEnvCanvas", which is 17 characters.
                // The digit therefore sits at index 17, not 19.
                DataObject data = new DataObject(DataFormats.UnicodeText, "PCMS_TVFEnvCanvas1");
                DragDrop.DoDragDrop((DependencyObject)e.Source, data, DragDropEffects.Copy);
                PCMS_TVFEnv1CanvasMouseClicked = false;
            }
        }

        private void PCMS_TVFEnv1Canvas_DragOver(object sender, DragEventArgs e)
        {
            string dragText = e.Data.GetData(DataFormats.UnicodeText) as string;
            // Pitch, TVA and LFO tokens fail this prefix test. Cross-family drops therefore never
            // reach PCMS_TVFDataSet.
            if (dragText != null && dragText.StartsWith("PCMS_TVFEnvCanvas", StringComparison.Ordinal))
            {
                if (dragText == "PCMS_TVFEnvCanvas1")
                {
                    e.Effects = DragDropEffects.None;
                    return;
                }
                e.Effects = DragDropEffects.Copy;
                return;
            }
            e.Effects = DragDropEffects.None;
        }

        private void PCMS_TVFEnv1Canvas_Drop(object sender, DragEventArgs e)
        {
            UndoDataCreate();
            UndoPart = Sav_StudioSetPara.SelectedPart;
            // With the 17-character prefix, "PCMS_TVFEnvCanvas3" yields '3', so source becomes 2.
            // Reusing the pitch offset of 19 here would run past the end of the string.
            int source = int.Parse(((string)e.Data.GetData(DataFormats.UnicodeText)).Substring(17, 1)) - 1;
            PartialSelectFlag = false;
            BulkDataSendFlag = true;
            // TVF canvas 1 always writes slot 0.
            PCMS_TVFDataSet(Sav_StudioSetPara.SelectedPart, source, 0);
            BulkDataSendFlag = false;
            PartialSelectFlag = true;
        }

        static private bool PCMS_TVFEnv2CanvasMouseClicked = false;

        private void PCMS_TVFEnv2Canvas_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            PCMS_TVFEnv2CanvasMouseClicked = true;
        }

        private void PCMS_TVFEnv2Canvas_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            PCMS_TVFEnv2CanvasMouseClicked = false;
        }

        private void PCMS_TVFEnv2Canvas_MouseLeave(object sender, MouseEventArgs e)
        {
            Mouse.OverrideCursor = null;
            PCMS_TVFEnv2CanvasMouseClicked = false;
        }

        private void PCMS_TVFEnv2Canvas_MouseEnter(object sender, MouseEventArgs e)
        {
            Mouse.OverrideCursor = Cursors.Hand;
        }

        private void PCMS_TVFEnv2Canvas_MouseMove(object sender, MouseEventArgs e)
        {
            if (PCMS_TVFEnv2CanvasMouseClicked && e.LeftButton == MouseButtonState.Pressed)
            {
                // Token for TVF canvas 2, read as source index 1 by the other TVF targets.
                DataObject data = new DataObject(DataFormats.UnicodeText, "PCMS_TVFEnvCanvas2");
                DragDrop.DoDragDrop((DependencyObject)e.Source, data, DragDropEffects.Copy);
                PCMS_TVFEnv2CanvasMouseClicked = false;
            }
        }

        private void PCMS_TVFEnv2Canvas_DragOver(object sender, DragEventArgs e)
        {
            string dragText = e.Data.GetData(DataFormats.UnicodeText) as string;
            if (dragText != null && dragText.StartsWith("PCMS_TVFEnvCanvas", StringComparison.Ordinal))
            {
                // Canvas 2 refuses only its own token; canvases 1, 3 and 4 may drop here.
                if (dragText == "PCMS_TVFEnvCanvas2")
                {
                    e.Effects = DragDropEffects.None;
                    return;
                }
                e.Effects = DragDropEffects.Copy;
                return;
            }
            e.Effects = DragDropEffects.None;
        }

        private void PCMS_TVFEnv2Canvas_Drop(object sender, DragEventArgs e)
        {
            UndoDataCreate();
            UndoPart = Sav_StudioSetPara.SelectedPart;
            int source = int.Parse(((string)e.Data.GetData(DataFormats.UnicodeText)).Substring(17, 1)) - 1;
            PartialSelectFlag = false;
            BulkDataSendFlag = true;
            // Destination slot 1, for example copying from canvas 4 calls PCMS_TVFDataSet(part, 3,
            // 1).
            PCMS_TVFDataSet(Sav_StudioSetPara.SelectedPart, source, 1);
            BulkDataSendFlag = false;
            PartialSelectFlag = true;
        }

        static private bool PCMS_TVFEnv3CanvasMouseClicked = false;

        private void PCMS_TVFEnv3Canvas_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            PCMS_TVFEnv3CanvasMouseClicked = true;
        }

        private void PCMS_TVFEnv3Canvas_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            PCMS_TVFEnv3CanvasMouseClicked = false;
        }

        private void PCMS_TVFEnv3Canvas_MouseLeave(object sender, MouseEventArgs e)
        {
            Mouse.OverrideCursor = null;
            PCMS_TVFEnv3CanvasMouseClicked = false;
        }

        private void PCMS_TVFEnv3Canvas_MouseEnter(object sender, MouseEventArgs e)
        {
            Mouse.OverrideCursor = Cursors.Hand;
        }

        private void PCMS_TVFEnv3Canvas_MouseMove(object sender, MouseEventArgs e)
        {
            if (PCMS_TVFEnv3CanvasMouseClicked && e.LeftButton == MouseButtonState.Pressed)
            {
                DataObject data = new DataObject(DataFormats.UnicodeText, "PCMS_TVFEnvCanvas3");
                DragDrop.DoDragDrop((DependencyObject)e.Source, data, DragDropEffects.Copy);
                PCMS_TVFEnv3CanvasMouseClicked = false;
            }
        }

        private void PCMS_TVFEnv3Canvas_DragOver(object sender, DragEventArgs e)
        {
            string dragText = e.Data.GetData(DataFormats.UnicodeText) as string;
            if (dragText != null && dragText.StartsWith("PCMS_TVFEnvCanvas", StringComparison.Ordinal))
            {
                // Self-drop check for TVF canvas 3.
                if (dragText == "PCMS_TVFEnvCanvas3")
                {
                    e.Effects = DragDropEffects.None;
                    return;
                }
                e.Effects = DragDropEffects.Copy;
                return;
            }
            e.Effects = DragDropEffects.None;
        }

        private void PCMS_TVFEnv3Canvas_Drop(object sender, DragEventArgs e)
        {
            UndoDataCreate();
            UndoPart = Sav_StudioSetPara.SelectedPart;
            int source = int.Parse(((string)e.Data.GetData(DataFormats.UnicodeText)).Substring(17, 1)) - 1;
            PartialSelectFlag = false;
            BulkDataSendFlag = true;
            // Destination slot 2 is fixed for TVF canvas 3.
            PCMS_TVFDataSet(Sav_StudioSetPara.SelectedPart, source, 2);
            BulkDataSendFlag = false;
            PartialSelectFlag = true;
        }

        static private bool PCMS_TVFEnv4CanvasMouseClicked = false;

        private void PCMS_TVFEnv4Canvas_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            PCMS_TVFEnv4CanvasMouseClicked = true;
        }

        private void PCMS_TVFEnv4Canvas_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            PCMS_TVFEnv4CanvasMouseClicked = false;
        }

        private void PCMS_TVFEnv4Canvas_MouseLeave(object sender, MouseEventArgs e)
        {
            Mouse.OverrideCursor = null;
            PCMS_TVFEnv4CanvasMouseClicked = false;
        }

        private void PCMS_TVFEnv4Canvas_MouseEnter(object sender, MouseEventArgs e)
        {
            Mouse.OverrideCursor = Cursors.Hand;
        }

        private void PCMS_TVFEnv4Canvas_MouseMove(object sender, MouseEventArgs e)
        {
            if (PCMS_TVFEnv4CanvasMouseClicked && e.LeftButton == MouseButtonState.Pressed)
            {
                DataObject data = new DataObject(DataFormats.UnicodeText, "PCMS_TVFEnvCanvas4");
                DragDrop.DoDragDrop((DependencyObject)e.Source, data, DragDropEffects.Copy);
                PCMS_TVFEnv4CanvasMouseClicked = false;
            }
        }

        private void PCMS_TVFEnv4Canvas_DragOver(object sender, DragEventArgs e)
        {
            string dragText = e.Data.GetData(DataFormats.UnicodeText) as string;
            if (dragText != null && dragText.StartsWith("PCMS_TVFEnvCanvas", StringComparison.Ordinal))
            {
                // Self-drop check for TVF canvas 4.
                if (dragText == "PCMS_TVFEnvCanvas4")
                {
                    e.Effects = DragDropEffects.None;
                    return;
                }
                e.Effects = DragDropEffects.Copy;
                return;
            }
            e.Effects = DragDropEffects.None;
        }

        private void PCMS_TVFEnv4Canvas_Drop(object sender, DragEventArgs e)
        {
            UndoDataCreate();
            UndoPart = Sav_StudioSetPara.SelectedPart;
            int source = int.Parse(((string)e.Data.GetData(DataFormats.UnicodeText)).Substring(17, 1)) - 1;
            PartialSelectFlag = false;
            BulkDataSendFlag = true;
            // Destination slot 3 is fixed for TVF canvas 4.
            PCMS_TVFDataSet(Sav_StudioSetPara.SelectedPart, source, 3);
            BulkDataSendFlag = false;
            PartialSelectFlag = true;
        }

        // ── LFO drag & drop ─────────────────────────────────────────────────

        static private bool PCMS_LFO1TextBlockMouseClicked = false;

        private void PCMS_LFO1TextBlock_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            PCMS_LFO1TextBlockMouseClicked = true;
        }

        private void PCMS_LFO1TextBlock_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            PCMS_LFO1TextBlockMouseClicked = false;
        }

        private void PCMS_LFO1TextBlock_MouseLeave(object sender, MouseEventArgs e)
        {
            Mouse.OverrideCursor = null;
            PCMS_LFO1TextBlockMouseClicked = false;
        }

        private void PCMS_LFO1TextBlock_MouseEnter(object sender, MouseEventArgs e)
        {
            Mouse.OverrideCursor = Cursors.Hand;
        }

        private void PCMS_LFO1TextBlock_MouseMove(object sender, MouseEventArgs e)
        {
            if (PCMS_LFO1TextBlockMouseClicked && e.LeftButton == MouseButtonState.Pressed)
            {
                // LFO tokens carry a digit like the others, but the LFO drop handlers never parse
                // it. The token only has to pass the prefix and self checks.
                DataObject data = new DataObject(DataFormats.UnicodeText, "PCMS_LFOTextBlock1");
                DragDrop.DoDragDrop((DependencyObject)e.Source, data, DragDropEffects.Copy);
                PCMS_LFO1TextBlockMouseClicked = false;
            }
        }

        private void PCMS_LFO1TextBlock_DragOver(object sender, DragEventArgs e)
        {
            string dragText = e.Data.GetData(DataFormats.UnicodeText) as string;
            // Only "PCMS_LFOTextBlock" tokens pass. With two blocks, the only accepted drop on
            // block 1 is the token from block 2.
            if (dragText != null && dragText.StartsWith("PCMS_LFOTextBlock", StringComparison.Ordinal))
            {
                if (dragText == "PCMS_LFOTextBlock1")
                {
                    e.Effects = DragDropEffects.None;
                    return;
                }
                e.Effects = DragDropEffects.Copy;
                return;
            }
            e.Effects = DragDropEffects.None;
        }

        /// <summary>
        /// Unlike the envelope drops, the direction here is fixed instead of read from the token.
        /// Block 1 receives data and the source is implied by the constant passed below.
        /// </summary>
        private void PCMS_LFO1TextBlock_Drop(object sender, DragEventArgs e)
        {
            UndoDataCreate();
            UndoPart = Sav_StudioSetPara.SelectedPart;
            // The LFO1 radio button is checked before any data is written, so the selection is
            // already on the target LFO when the writes run.
            PCMS_LFO1RadioBtn.IsChecked = true;
            PartialSelectFlag = false;
            BulkDataSendFlag = true;
            // Runs once for each partial index 0 to 3. Each pass passes the same index as the
            // second and fourth arguments, with the constant 1 as the third.
            for (int partial = 0; partial < 4; partial++)
            {
                // For partial 2, this calls PCMS_LFODataSet(part, 2, 1, 2).
                PCMS_LFODataSet(Sav_StudioSetPara.SelectedPart, partial, 1, partial);
            }
            BulkDataSendFlag = false;
            PartialSelectFlag = true;
        }

        static private bool PCMS_LFO2TextBlockMouseClicked = false;

        private void PCMS_LFO2TextBlock_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            PCMS_LFO2TextBlockMouseClicked = true;
        }

        private void PCMS_LFO2TextBlock_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            PCMS_LFO2TextBlockMouseClicked = false;
        }

        private void PCMS_LFO2TextBlock_MouseLeave(object sender, MouseEventArgs e)
        {
            Mouse.OverrideCursor = null;
            PCMS_LFO2TextBlockMouseClicked = false;
        }

        private void PCMS_LFO2TextBlock_MouseEnter(object sender, MouseEventArgs e)
        {
            Mouse.OverrideCursor = Cursors.Hand;
        }

        private void PCMS_LFO2TextBlock_MouseMove(object sender, MouseEventArgs e)
        {
            if (PCMS_LFO2TextBlockMouseClicked && e.LeftButton == MouseButtonState.Pressed)
            {
                // Token for the second LFO block; block 1's DragOver accepts it.
                DataObject data = new DataObject(DataFormats.UnicodeText, "PCMS_LFOTextBlock2");
                DragDrop.DoDragDrop((DependencyObject)e.Source, data, DragDropEffects.Copy);
                PCMS_LFO2TextBlockMouseClicked = false;
            }
        }

        private void PCMS_LFO2TextBlock_DragOver(object sender, DragEventArgs e)
        {
            string dragText = e.Data.GetData(DataFormats.UnicodeText) as string;
            if (dragText != null && dragText.StartsWith("PCMS_LFOTextBlock", StringComparison.Ordinal))
            {
                // Block 2 refuses its own token, so only the token from block 1 gets Copy here.
                if (dragText == "PCMS_LFOTextBlock2")
                {
                    e.Effects = DragDropEffects.None;
                    return;
                }
                e.Effects = DragDropEffects.Copy;
                return;
            }
            e.Effects = DragDropEffects.None;
        }

        private void PCMS_LFO2TextBlock_Drop(object sender, DragEventArgs e)
        {
            UndoDataCreate();
            UndoPart = Sav_StudioSetPara.SelectedPart;
            // Mirrors the LFO1 drop but selects the LFO2 radio button.
            PCMS_LFO2RadioBtn.IsChecked = true;
            PartialSelectFlag = false;
            BulkDataSendFlag = true;
            // Four passes as in the LFO1 drop, differing only in the third argument, 0 instead of
            // 1.
            for (int partial = 0; partial < 4; partial++)
            {
                PCMS_LFODataSet(Sav_StudioSetPara.SelectedPart, partial, 0, partial);
            }
            BulkDataSendFlag = false;
            PartialSelectFlag = true;
        }

        // ── TVA envelope drag & drop ────────────────────────────────────────

        static private bool PCMS_TVAEnv1CanvasMouseClicked = false;

        private void PCMS_TVAEnv1Canvas_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            PCMS_TVAEnv1CanvasMouseClicked = true;
        }

        private void PCMS_TVAEnv1Canvas_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            PCMS_TVAEnv1CanvasMouseClicked = false;
        }

        private void PCMS_TVAEnv1Canvas_MouseLeave(object sender, MouseEventArgs e)
        {
            Mouse.OverrideCursor = null;
            PCMS_TVAEnv1CanvasMouseClicked = false;
        }

        private void PCMS_TVAEnv1Canvas_MouseEnter(object sender, MouseEventArgs e)
        {
            Mouse.OverrideCursor = Cursors.Hand;
        }

        private void PCMS_TVAEnv1Canvas_MouseMove(object sender, MouseEventArgs e)
        {
            if (PCMS_TVAEnv1CanvasMouseClicked && e.LeftButton == MouseButtonState.Pressed)
            {
                // TVA tokens use the prefix "PCMS_TVAEnvCanvas", the same 17-character length as
                // the TVF prefix.
                DataObject data = new DataObject(DataFormats.UnicodeText, "PCMS_TVAEnvCanvas1");
                DragDrop.DoDragDrop((DependencyObject)e.Source, data, DragDropEffects.Copy);
                PCMS_TVAEnv1CanvasMouseClicked = false;
            }
        }

        private void PCMS_TVAEnv1Canvas_DragOver(object sender, DragEventArgs e)
        {
            string dragText = e.Data.GetData(DataFormats.UnicodeText) as string;
            // The prefix test keeps TVF tokens out even though their prefix has the same length,
            // because the letters differ.
            if (dragText != null && dragText.StartsWith("PCMS_TVAEnvCanvas", StringComparison.Ordinal))
            {
                if (dragText == "PCMS_TVAEnvCanvas1")
                {
                    e.Effects = DragDropEffects.None;
                    return;
                }
                e.Effects = DragDropEffects.Copy;
                return;
            }
            e.Effects = DragDropEffects.None;
        }

        private void PCMS_TVAEnv1Canvas_Drop(object sender, DragEventArgs e)
        {
            UndoDataCreate();
            UndoPart = Sav_StudioSetPara.SelectedPart;
            // "PCMS_TVAEnvCanvas2" yields '2' at index 17, so source becomes 1.
            int source = int.Parse(((string)e.Data.GetData(DataFormats.UnicodeText)).Substring(17, 1)) - 1;
            PartialSelectFlag = false;
            BulkDataSendFlag = true;
            // TVA canvas 1 always writes slot 0.
            PCMS_TVADataSet(Sav_StudioSetPara.SelectedPart, source, 0);
            BulkDataSendFlag = false;
            PartialSelectFlag = true;
        }

        static private bool PCMS_TVAEnv2CanvasMouseClicked = false;

        private void PCMS_TVAEnv2Canvas_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            PCMS_TVAEnv2CanvasMouseClicked = true;
        }

        private void PCMS_TVAEnv2Canvas_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            PCMS_TVAEnv2CanvasMouseClicked = false;
        }

        private void PCMS_TVAEnv2Canvas_MouseLeave(object sender, MouseEventArgs e)
        {
            Mouse.OverrideCursor = null;
            PCMS_TVAEnv2CanvasMouseClicked = false;
        }

        private void PCMS_TVAEnv2Canvas_MouseEnter(object sender, MouseEventArgs e)
        {
            Mouse.OverrideCursor = Cursors.Hand;
        }

        private void PCMS_TVAEnv2Canvas_MouseMove(object sender, MouseEventArgs e)
        {
            if (PCMS_TVAEnv2CanvasMouseClicked && e.LeftButton == MouseButtonState.Pressed)
            {
                DataObject data = new DataObject(DataFormats.UnicodeText, "PCMS_TVAEnvCanvas2");
                DragDrop.DoDragDrop((DependencyObject)e.Source, data, DragDropEffects.Copy);
                PCMS_TVAEnv2CanvasMouseClicked = false;
            }
        }

        private void PCMS_TVAEnv2Canvas_DragOver(object sender, DragEventArgs e)
        {
            string dragText = e.Data.GetData(DataFormats.UnicodeText) as string;
            if (dragText != null && dragText.StartsWith("PCMS_TVAEnvCanvas", StringComparison.Ordinal))
            {
                // Self-drop check for TVA canvas 2.
                if (dragText == "PCMS_TVAEnvCanvas2")
                {
                    e.Effects = DragDropEffects.None;
                    return;
                }
                e.Effects = DragDropEffects.Copy;
                return;
            }
            e.Effects = DragDropEffects.None;
        }

        private void PCMS_TVAEnv2Canvas_Drop(object sender, DragEventArgs e)
        {
            UndoDataCreate();
            UndoPart = Sav_StudioSetPara.SelectedPart;
            int source = int.Parse(((string)e.Data.GetData(DataFormats.UnicodeText)).Substring(17, 1)) - 1;
            PartialSelectFlag = false;
            BulkDataSendFlag = true;
            // Destination slot 1; a drag from canvas 3 calls PCMS_TVADataSet(part, 2, 1).
            PCMS_TVADataSet(Sav_StudioSetPara.SelectedPart, source, 1);
            BulkDataSendFlag = false;
            PartialSelectFlag = true;
        }

        static private bool PCMS_TVAEnv3CanvasMouseClicked = false;

        private void PCMS_TVAEnv3Canvas_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            PCMS_TVAEnv3CanvasMouseClicked = true;
        }

        private void PCMS_TVAEnv3Canvas_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            PCMS_TVAEnv3CanvasMouseClicked = false;
        }

        private void PCMS_TVAEnv3Canvas_MouseLeave(object sender, MouseEventArgs e)
        {
            Mouse.OverrideCursor = null;
            PCMS_TVAEnv3CanvasMouseClicked = false;
        }

        private void PCMS_TVAEnv3Canvas_MouseEnter(object sender, MouseEventArgs e)
        {
            Mouse.OverrideCursor = Cursors.Hand;
        }

        private void PCMS_TVAEnv3Canvas_MouseMove(object sender, MouseEventArgs e)
        {
            if (PCMS_TVAEnv3CanvasMouseClicked && e.LeftButton == MouseButtonState.Pressed)
            {
                DataObject data = new DataObject(DataFormats.UnicodeText, "PCMS_TVAEnvCanvas3");
                DragDrop.DoDragDrop((DependencyObject)e.Source, data, DragDropEffects.Copy);
                PCMS_TVAEnv3CanvasMouseClicked = false;
            }
        }

        private void PCMS_TVAEnv3Canvas_DragOver(object sender, DragEventArgs e)
        {
            string dragText = e.Data.GetData(DataFormats.UnicodeText) as string;
            if (dragText != null && dragText.StartsWith("PCMS_TVAEnvCanvas", StringComparison.Ordinal))
            {
                // Self-drop check for TVA canvas 3.
                if (dragText == "PCMS_TVAEnvCanvas3")
                {
                    e.Effects = DragDropEffects.None;
                    return;
                }
                e.Effects = DragDropEffects.Copy;
                return;
            }
            e.Effects = DragDropEffects.None;
        }

        private void PCMS_TVAEnv3Canvas_Drop(object sender, DragEventArgs e)
        {
            UndoDataCreate();
            UndoPart = Sav_StudioSetPara.SelectedPart;
            int source = int.Parse(((string)e.Data.GetData(DataFormats.UnicodeText)).Substring(17, 1)) - 1;
            PartialSelectFlag = false;
            BulkDataSendFlag = true;
            // Destination slot 2 is fixed for TVA canvas 3.
            PCMS_TVADataSet(Sav_StudioSetPara.SelectedPart, source, 2);
            BulkDataSendFlag = false;
            PartialSelectFlag = true;
        }

        /// <summary>
        /// Static pressed flag for TVA canvas 4, shared by its mouse handlers below.
        /// </summary>
        static private bool PCMS_TVAEnv4CanvasMouseClicked = false;

        private void PCMS_TVAEnv4Canvas_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            PCMS_TVAEnv4CanvasMouseClicked = true;
        }

        private void PCMS_TVAEnv4Canvas_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            PCMS_TVAEnv4CanvasMouseClicked = false;
        }

        private void PCMS_TVAEnv4Canvas_MouseLeave(object sender, MouseEventArgs e)
        {
            // Clears the global hand cursor and the pressed flag together, as the other canvases
            // do.
            Mouse.OverrideCursor = null;
            PCMS_TVAEnv4CanvasMouseClicked = false;
        }

        private void PCMS_TVAEnv4Canvas_MouseEnter(object sender, MouseEventArgs e)
        {
            Mouse.OverrideCursor = Cursors.Hand;
        }

        private void PCMS_TVAEnv4Canvas_MouseMove(object sender, MouseEventArgs e)
        {
            // Same start condition as the other sources: the press began here and the left button
            // is still held.
            if (PCMS_TVAEnv4CanvasMouseClicked && e.LeftButton == MouseButtonState.Pressed)
            {
                // Token for TVA canvas 4; the other TVA targets read its digit as source index 3.
                DataObject data = new DataObject(DataFormats.UnicodeText, "PCMS_TVAEnvCanvas4");
                DragDrop.DoDragDrop((DependencyObject)e.Source, data, DragDropEffects.Copy);
                PCMS_TVAEnv4CanvasMouseClicked = false;
            }
        }
    }
}
