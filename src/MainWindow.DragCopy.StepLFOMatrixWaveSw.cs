/*
 * Lets the user copy a parameter block from one editor panel to another panel of the same kind by
 * dragging with the mouse. This covers step LFO canvases 1–4, matrix control text blocks 1–4 and
 * wave switch text blocks, plus TVA envelope canvas 4, which is handled here only as a drop
 * target. Pressing the left button sets a static per-control flag, and a mouse move with that flag
 * set and the button still down starts a WPF drag. The drag carries a text tag made of a kind
 * prefix and a one-digit source number. A target's DragOver accepts only tags with its own prefix
 * that are not its own tag. Its Drop takes an undo snapshot, turns the trailing digit into a
 * zero-based source index, and calls the matching data-set method for the selected part while
 * PartialSelectFlag is cleared and BulkDataSendFlag is set.
 */
using System.IO.Ports;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Shapes = System.Windows.Shapes;

namespace Integra_7Editor
{
    public partial class MainWindow : Window
    {

        /// <summary>
        /// Decides whether TVA envelope canvas 4 accepts the dragged data. Only tags from other TVA
        /// envelope canvases get the Copy effect; everything else gets None.
        /// </summary>
        private void PCMS_TVAEnv4Canvas_DragOver(object sender, DragEventArgs e)
        {
            // Anything that is not a string is refused first. The length test then keeps the
            // 17-character Substring below from throwing on a short string such as "PCMS_Step".
            if(!(e.Data.GetData(DataFormats.UnicodeText) is string) || ((string)e.Data.GetData(DataFormats.UnicodeText)).Length < 17)
            {
                e.Effects = DragDropEffects.None;
                return;
            }

            // The first 17 characters "PCMS_TVAEnvCanvas" identify the kind of panel; the trailing
            // digit, read in Drop, identifies which envelope it came from.
            if (((string)e.Data.GetData(DataFormats.UnicodeText)).Substring(0, 17) == "PCMS_TVAEnvCanvas")
            {
                // A drag that started on envelope 4 itself would copy the envelope onto itself, so
                // its exact tag is refused even though the prefix matches.
                if ((string)e.Data.GetData(DataFormats.UnicodeText) == "PCMS_TVAEnvCanvas4")
                {
                    e.Effects = DragDropEffects.None;
                    return;
                }

                e.Effects = DragDropEffects.Copy;
            }
            else
            {
                e.Effects = DragDropEffects.None;
            }
        }

        /// <summary>
        /// Copies the dragged envelope into envelope 4 of the currently selected part.
        /// </summary>
        private void PCMS_TVAEnv4Canvas_Drop(object sender, DragEventArgs e)
        {
            // The snapshot is taken before anything changes, so an undo restores the state from
            // before the copy. UndoPart records which part that snapshot belongs to.
            UndoDataCreate();       // Save data for undo
            UndoPart = Sav_StudioSetPara.SelectedPart;

            // The digit follows the 17-character prefix, so it sits at index 17. For
            // "PCMS_TVAEnvCanvas2", Substring(17,1) gives "2", and subtracting 1 gives the
            // zero-based source 1.
            int SrcEnv = int.Parse(((string)e.Data.GetData(DataFormats.UnicodeText)).Substring(17,1)) - 1;

            // Both flags are switched only for the duration of the copy and restored in reverse
            // order afterwards. Every drop handler that performs a copy here brackets it the same
            // way.
            PartialSelectFlag = false;
            BulkDataSendFlag = true;
            // The last argument is the zero-based destination, so 3 is fixed here because this
            // canvas is envelope 4.
            PCMS_TVADataSet(Sav_StudioSetPara.SelectedPart, SrcEnv, 3);
            BulkDataSendFlag = false;
            PartialSelectFlag = true;
        }

// --------------------------------------------------------------------------------------

        static private bool PCMS_StepLFO1CanvasMouseClicked = false;

        /// <summary>
        /// Arms the drag; no drag starts until the mouse also moves while the button is held.
        /// </summary>
        private void PCMS_StepLFO1Canvas_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            PCMS_StepLFO1CanvasMouseClicked = true;
        }

        /// <summary>
        /// Releasing the button without moving disarms the drag, so a plain click copies nothing.
        /// </summary>
        private void PCMS_StepLFO1Canvas_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            PCMS_StepLFO1CanvasMouseClicked = false;
        }

        /// <summary>
        /// Leaving the canvas restores the application-wide cursor and disarms the drag. A press
        /// that started on this canvas therefore cannot turn into a drag once the pointer is
        /// outside it.
        /// </summary>
        private void PCMS_StepLFO1Canvas_MouseLeave(object sender, MouseEventArgs e)
        {
            Mouse.OverrideCursor = null;
            PCMS_StepLFO1CanvasMouseClicked = false;
        }

        /// <summary>
        /// Mouse.OverrideCursor affects the whole application, which is why MouseLeave sets it back
        /// to null.
        /// </summary>
        private void PCMS_StepLFO1Canvas_MouseEnter(object sender, MouseEventArgs e)
        {
            Mouse.OverrideCursor = System.Windows.Input.Cursors.Hand;
        }

        /// <summary>
        /// Starts the drag only when the flag set by a press on this canvas is still on and the
        /// button is still down.
        /// </summary>
        private void PCMS_StepLFO1Canvas_MouseMove(object sender, MouseEventArgs e)
        {
            if(PCMS_StepLFO1CanvasMouseClicked == true && e.LeftButton == MouseButtonState.Pressed)
            {
                // The tag is the 18-character kind prefix followed by this canvas's number;
                // targets parse that last character back into a source index.
                DataObject obj = new DataObject(DataFormats.UnicodeText, "PCMS_StepLFOCanvas1");
                // In WPF, DoDragDrop returns only once the drag is dropped or cancelled. Clearing
                // the flag afterwards means the next drag needs a fresh button press.
                DragDrop.DoDragDrop((DependencyObject)e.Source, obj, DragDropEffects.Copy);
                PCMS_StepLFO1CanvasMouseClicked = false;
            }
        }

        /// <summary>
        /// Accepts data from step LFO canvases 2–4 onto canvas 1, with the same three checks as the
        /// envelope target but an 18-character prefix.
        /// </summary>
        private void PCMS_StepLFO1Canvas_DragOver(object sender, DragEventArgs e)
        {
            // The length of 18 matches the prefix "PCMS_StepLFOCanvas"; shorter strings are
            // refused before Substring can throw.
            if(!(e.Data.GetData(DataFormats.UnicodeText) is string) || ((string)e.Data.GetData(DataFormats.UnicodeText)).Length < 18)
            {
                e.Effects = DragDropEffects.None;
                return;
            }

            if (((string)e.Data.GetData(DataFormats.UnicodeText)).Substring(0, 18) == "PCMS_StepLFOCanvas")
            {
                // A drag from canvas 1 onto canvas 1 is refused.
                if ((string)e.Data.GetData(DataFormats.UnicodeText) == "PCMS_StepLFOCanvas1")
                {
                    e.Effects = DragDropEffects.None;
                    return;
                }

                e.Effects = DragDropEffects.Copy;
            }
            else
            {
                e.Effects = DragDropEffects.None;
            }
        }

        /// <summary>
        /// Copies the dragged step LFO into LFO 1 of the selected part.
        /// </summary>
        private void PCMS_StepLFO1Canvas_Drop(object sender, DragEventArgs e)
        {
            UndoDataCreate();       // Save data for undo
            UndoPart = Sav_StudioSetPara.SelectedPart;

            // For "PCMS_StepLFOCanvas3", the character at index 18 is "3", so SrcLFO is 2. A
            // non-digit there would make int.Parse throw after the undo snapshot has already been
            // taken.
            int SrcLFO = int.Parse(((string)e.Data.GetData(DataFormats.UnicodeText)).Substring(18,1)) - 1;

            PartialSelectFlag = false;
            BulkDataSendFlag = true;
            // Destination 0 is LFO 1. The other LFO canvases pass 1, 2 and 3.
            PCMS_StepLFODataSet(Sav_StudioSetPara.SelectedPart, SrcLFO, 0);
            BulkDataSendFlag = false;
            PartialSelectFlag = true;
        }

// --------------------------------------------------------------------------------------

        static private bool PCMS_StepLFO2CanvasMouseClicked = false;

        /// <summary>
        /// Same press, release, leave and enter handling as canvas 1, using this canvas's own
        /// static flag.
        /// </summary>
        private void PCMS_StepLFO2Canvas_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            PCMS_StepLFO2CanvasMouseClicked = true;
        }

        private void PCMS_StepLFO2Canvas_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            PCMS_StepLFO2CanvasMouseClicked = false;
        }

        private void PCMS_StepLFO2Canvas_MouseLeave(object sender, MouseEventArgs e)
        {
            Mouse.OverrideCursor = null;
            PCMS_StepLFO2CanvasMouseClicked = false;
        }

        private void PCMS_StepLFO2Canvas_MouseEnter(object sender, MouseEventArgs e)
        {
            Mouse.OverrideCursor = System.Windows.Input.Cursors.Hand;
        }

        /// <summary>
        /// Starts a drag tagged "PCMS_StepLFOCanvas2" only while the press flag is set and the left
        /// button is down.
        /// </summary>
        private void PCMS_StepLFO2Canvas_MouseMove(object sender, MouseEventArgs e)
        {
            if(PCMS_StepLFO2CanvasMouseClicked == true && e.LeftButton == MouseButtonState.Pressed)
            {
                DataObject obj = new DataObject(DataFormats.UnicodeText, "PCMS_StepLFOCanvas2");
                // The flag is cleared after the blocking drag returns, whether the copy was
                // dropped or cancelled.
                DragDrop.DoDragDrop((DependencyObject)e.Source, obj, DragDropEffects.Copy);
                PCMS_StepLFO2CanvasMouseClicked = false;
            }
        }

        /// <summary>
        /// Canvas 2 accepts step LFO tags from canvases 1, 3 and 4 and refuses its own.
        /// </summary>
        private void PCMS_StepLFO2Canvas_DragOver(object sender, DragEventArgs e)
        {
            if(!(e.Data.GetData(DataFormats.UnicodeText) is string) || ((string)e.Data.GetData(DataFormats.UnicodeText)).Length < 18)
            {
                e.Effects = DragDropEffects.None;
                return;
            }

            if (((string)e.Data.GetData(DataFormats.UnicodeText)).Substring(0, 18) == "PCMS_StepLFOCanvas")
            {
                if ((string)e.Data.GetData(DataFormats.UnicodeText) == "PCMS_StepLFOCanvas2")
                {
                    e.Effects = DragDropEffects.None;
                    return;
                }

                e.Effects = DragDropEffects.Copy;
            }
            else
            {
                e.Effects = DragDropEffects.None;
            }
        }

        /// <summary>
        /// Copies the dragged step LFO into LFO 2, which is zero-based destination 1.
        /// </summary>
        private void PCMS_StepLFO2Canvas_Drop(object sender, DragEventArgs e)
        {
            UndoDataCreate();       // Save data for undo
            UndoPart = Sav_StudioSetPara.SelectedPart;

            // For example, a drag from canvas 4 carries "PCMS_StepLFOCanvas4", which gives SrcLFO
            // 3.
            int SrcLFO = int.Parse(((string)e.Data.GetData(DataFormats.UnicodeText)).Substring(18,1)) - 1;

            PartialSelectFlag = false;
            BulkDataSendFlag = true;
            // The copy runs with the same flag bracketing as the other drop handlers.
            PCMS_StepLFODataSet(Sav_StudioSetPara.SelectedPart, SrcLFO, 1);
            BulkDataSendFlag = false;
            PartialSelectFlag = true;
        }

// --------------------------------------------------------------------------------------

        static private bool PCMS_StepLFO3CanvasMouseClicked = false;

        /// <summary>
        /// The press flag for canvas 3 is separate from those of the other canvases, so a press on
        /// one canvas never arms another.
        /// </summary>
        private void PCMS_StepLFO3Canvas_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            PCMS_StepLFO3CanvasMouseClicked = true;
        }

        private void PCMS_StepLFO3Canvas_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            PCMS_StepLFO3CanvasMouseClicked = false;
        }

        private void PCMS_StepLFO3Canvas_MouseLeave(object sender, MouseEventArgs e)
        {
            Mouse.OverrideCursor = null;
            PCMS_StepLFO3CanvasMouseClicked = false;
        }

        private void PCMS_StepLFO3Canvas_MouseEnter(object sender, MouseEventArgs e)
        {
            Mouse.OverrideCursor = System.Windows.Input.Cursors.Hand;
        }

        /// <summary>
        /// Starts a drag tagged "PCMS_StepLFOCanvas3" when a held press moves over canvas 3.
        /// </summary>
        private void PCMS_StepLFO3Canvas_MouseMove(object sender, MouseEventArgs e)
        {
            if(PCMS_StepLFO3CanvasMouseClicked == true && e.LeftButton == MouseButtonState.Pressed)
            {
                DataObject obj = new DataObject(DataFormats.UnicodeText, "PCMS_StepLFOCanvas3");
                DragDrop.DoDragDrop((DependencyObject)e.Source, obj, DragDropEffects.Copy);
                PCMS_StepLFO3CanvasMouseClicked = false;
            }
        }

        /// <summary>
        /// Canvas 3 accepts tags from canvases 1, 2 and 4.
        /// </summary>
        private void PCMS_StepLFO3Canvas_DragOver(object sender, DragEventArgs e)
        {
            if(!(e.Data.GetData(DataFormats.UnicodeText) is string) || ((string)e.Data.GetData(DataFormats.UnicodeText)).Length < 18)
            {
                e.Effects = DragDropEffects.None;
                return;
            }

            if (((string)e.Data.GetData(DataFormats.UnicodeText)).Substring(0, 18) == "PCMS_StepLFOCanvas")
            {
                // Its own tag "PCMS_StepLFOCanvas3" is refused so the LFO is not copied onto
                // itself.
                if ((string)e.Data.GetData(DataFormats.UnicodeText) == "PCMS_StepLFOCanvas3")
                {
                    e.Effects = DragDropEffects.None;
                    return;
                }

                e.Effects = DragDropEffects.Copy;
            }
            else
            {
                e.Effects = DragDropEffects.None;
            }
        }

        /// <summary>
        /// Copies the dragged step LFO into LFO 3, which is zero-based destination 2.
        /// </summary>
        private void PCMS_StepLFO3Canvas_Drop(object sender, DragEventArgs e)
        {
            UndoDataCreate();       // Save data for undo
            UndoPart = Sav_StudioSetPara.SelectedPart;

            // For "PCMS_StepLFOCanvas1", SrcLFO is 0.
            int SrcLFO = int.Parse(((string)e.Data.GetData(DataFormats.UnicodeText)).Substring(18,1)) - 1;

            PartialSelectFlag = false;
            BulkDataSendFlag = true;
            PCMS_StepLFODataSet(Sav_StudioSetPara.SelectedPart, SrcLFO, 2);
            BulkDataSendFlag = false;
            PartialSelectFlag = true;
        }

// --------------------------------------------------------------------------------------

        static private bool PCMS_StepLFO4CanvasMouseClicked = false;

        /// <summary>
        /// Press handling for canvas 4, the last of the four step LFO canvases.
        /// </summary>
        private void PCMS_StepLFO4Canvas_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            PCMS_StepLFO4CanvasMouseClicked = true;
        }

        private void PCMS_StepLFO4Canvas_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            PCMS_StepLFO4CanvasMouseClicked = false;
        }

        private void PCMS_StepLFO4Canvas_MouseLeave(object sender, MouseEventArgs e)
        {
            Mouse.OverrideCursor = null;
            PCMS_StepLFO4CanvasMouseClicked = false;
        }

        private void PCMS_StepLFO4Canvas_MouseEnter(object sender, MouseEventArgs e)
        {
            Mouse.OverrideCursor = System.Windows.Input.Cursors.Hand;
        }

        /// <summary>
        /// Starts a drag tagged "PCMS_StepLFOCanvas4".
        /// </summary>
        private void PCMS_StepLFO4Canvas_MouseMove(object sender, MouseEventArgs e)
        {
            if(PCMS_StepLFO4CanvasMouseClicked == true && e.LeftButton == MouseButtonState.Pressed)
            {
                DataObject obj = new DataObject(DataFormats.UnicodeText, "PCMS_StepLFOCanvas4");
                DragDrop.DoDragDrop((DependencyObject)e.Source, obj, DragDropEffects.Copy);
                PCMS_StepLFO4CanvasMouseClicked = false;
            }
        }

        /// <summary>
        /// Canvas 4 accepts tags from canvases 1–3.
        /// </summary>
        private void PCMS_StepLFO4Canvas_DragOver(object sender, DragEventArgs e)
        {
            if(!(e.Data.GetData(DataFormats.UnicodeText) is string) || ((string)e.Data.GetData(DataFormats.UnicodeText)).Length < 18)
            {
                e.Effects = DragDropEffects.None;
                return;
            }

            if (((string)e.Data.GetData(DataFormats.UnicodeText)).Substring(0, 18) == "PCMS_StepLFOCanvas")
            {
                if ((string)e.Data.GetData(DataFormats.UnicodeText) == "PCMS_StepLFOCanvas4")
                {
                    e.Effects = DragDropEffects.None;
                    return;
                }

                e.Effects = DragDropEffects.Copy;
            }
            else
            {
                e.Effects = DragDropEffects.None;
            }
        }

        /// <summary>
        /// Copies the dragged step LFO into LFO 4, which is zero-based destination 3.
        /// </summary>
        private void PCMS_StepLFO4Canvas_Drop(object sender, DragEventArgs e)
        {
            UndoDataCreate();       // Save data for undo
            UndoPart = Sav_StudioSetPara.SelectedPart;

            // For "PCMS_StepLFOCanvas2", SrcLFO is 1.
            int SrcLFO = int.Parse(((string)e.Data.GetData(DataFormats.UnicodeText)).Substring(18,1)) - 1;

            PartialSelectFlag = false;
            BulkDataSendFlag = true;
            PCMS_StepLFODataSet(Sav_StudioSetPara.SelectedPart, SrcLFO, 3);
            BulkDataSendFlag = false;
            PartialSelectFlag = true;
        }

// --------------------------------------------------------------------------------------

        static private bool PCMS_MatrixCtrl1TextBlockMouseClicked = false;

        /// <summary>
        /// Matrix control blocks follow the same press-then-move pattern as the canvases, with text
        /// blocks as the drag sources.
        /// </summary>
        private void PCMS_MatrixCtrl1TextBlock_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            PCMS_MatrixCtrl1TextBlockMouseClicked = true;
        }
        private void PCMS_MatrixCtrl1TextBlock_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            PCMS_MatrixCtrl1TextBlockMouseClicked = false;
        }

        private void PCMS_MatrixCtrl1TextBlock_MouseLeave(object sender, MouseEventArgs e)
        {
            Mouse.OverrideCursor = null;
            PCMS_MatrixCtrl1TextBlockMouseClicked = false;
        }

        private void PCMS_MatrixCtrl1TextBlock_MouseEnter(object sender, MouseEventArgs e)
        {
            Mouse.OverrideCursor = System.Windows.Input.Cursors.Hand;
        }

        /// <summary>
        /// Starts a drag tagged "PCMS_MatrixCtrlTextBlock1" while the press flag is set and the
        /// button is held.
        /// </summary>
        private void PCMS_MatrixCtrl1TextBlock_MouseMove(object sender, MouseEventArgs e)
        {
            if(PCMS_MatrixCtrl1TextBlockMouseClicked == true && e.LeftButton == MouseButtonState.Pressed)
            {
                DataObject obj = new DataObject(DataFormats.UnicodeText, "PCMS_MatrixCtrlTextBlock1");
                DragDrop.DoDragDrop((DependencyObject)e.Source, obj, DragDropEffects.Copy);
                PCMS_MatrixCtrl1TextBlockMouseClicked = false;
            }
        }

        /// <summary>
        /// Accepts matrix control tags from blocks 2–4 onto block 1.
        /// </summary>
        private void PCMS_MatrixCtrl1TextBlock_DragOver(object sender, DragEventArgs e)
        {
            // 24 is the length of the prefix "PCMS_MatrixCtrlTextBlock", so the Substring below
            // always has enough characters.
            if(!(e.Data.GetData(DataFormats.UnicodeText) is string) || ((string)e.Data.GetData(DataFormats.UnicodeText)).Length < 24)
            {
                e.Effects = DragDropEffects.None;
                return;
            }

            // Tags from LFO or envelope panels fail this prefix test, so data cannot be copied
            // between different kinds of panel.
            if (((string)e.Data.GetData(DataFormats.UnicodeText)).Substring(0, 24) == "PCMS_MatrixCtrlTextBlock")
            {
                if ((string)e.Data.GetData(DataFormats.UnicodeText) == "PCMS_MatrixCtrlTextBlock1")
                {
                    e.Effects = DragDropEffects.None;
                    return;
                }

                e.Effects = DragDropEffects.Copy;
            }
            else
            {
                e.Effects = DragDropEffects.None;
            }
        }

        /// <summary>
        /// Copies the dragged matrix control into control 1 of the selected part.
        /// </summary>
        private void PCMS_MatrixCtrl1TextBlock_Drop(object sender, DragEventArgs e)
        {
            UndoDataCreate();       // Save data for undo
            UndoPart = Sav_StudioSetPara.SelectedPart;

            // The digit sits after the 24-character prefix. For "PCMS_MatrixCtrlTextBlock3",
            // Substring(24,1) is "3", giving SrcMatrixCtrl 2.
            int SrcMatrixCtrl = int.Parse(((string)e.Data.GetData(DataFormats.UnicodeText)).Substring(24,1)) - 1;

            PartialSelectFlag = false;
            BulkDataSendFlag = true;
            // Destination 0 is matrix control 1.
            PCMS_MatrixCtrlDataSet(Sav_StudioSetPara.SelectedPart, SrcMatrixCtrl, 0);
            BulkDataSendFlag = false;
            PartialSelectFlag = true;
        }

// --------------------------------------------------------------------------------------

        static private bool PCMS_MatrixCtrl2TextBlockMouseClicked = false;

        /// <summary>
        /// Press flag for matrix control block 2.
        /// </summary>
        private void PCMS_MatrixCtrl2TextBlock_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            PCMS_MatrixCtrl2TextBlockMouseClicked = true;
        }

        private void PCMS_MatrixCtrl2TextBlock_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            PCMS_MatrixCtrl2TextBlockMouseClicked = false;
        }

        private void PCMS_MatrixCtrl2TextBlock_MouseLeave(object sender, MouseEventArgs e)
        {
            Mouse.OverrideCursor = null;
            PCMS_MatrixCtrl2TextBlockMouseClicked = false;
        }

        private void PCMS_MatrixCtrl2TextBlock_MouseEnter(object sender, MouseEventArgs e)
        {
            Mouse.OverrideCursor = System.Windows.Input.Cursors.Hand;
        }

        /// <summary>
        /// Starts a drag tagged "PCMS_MatrixCtrlTextBlock2".
        /// </summary>
        private void PCMS_MatrixCtrl2TextBlock_MouseMove(object sender, MouseEventArgs e)
        {
            if(PCMS_MatrixCtrl2TextBlockMouseClicked == true && e.LeftButton == MouseButtonState.Pressed)
            {
                DataObject obj = new DataObject(DataFormats.UnicodeText, "PCMS_MatrixCtrlTextBlock2");
                DragDrop.DoDragDrop((DependencyObject)e.Source, obj, DragDropEffects.Copy);
                PCMS_MatrixCtrl2TextBlockMouseClicked = false;
            }
        }

        /// <summary>
        /// Block 2 accepts tags from blocks 1, 3 and 4.
        /// </summary>
        private void PCMS_MatrixCtrl2TextBlock_DragOver(object sender, DragEventArgs e)
        {
            if(!(e.Data.GetData(DataFormats.UnicodeText) is string) || ((string)e.Data.GetData(DataFormats.UnicodeText)).Length < 24)
            {
                e.Effects = DragDropEffects.None;
                return;
            }

            if (((string)e.Data.GetData(DataFormats.UnicodeText)).Substring(0, 24) == "PCMS_MatrixCtrlTextBlock")
            {
                if ((string)e.Data.GetData(DataFormats.UnicodeText) == "PCMS_MatrixCtrlTextBlock2")
                {
                    e.Effects = DragDropEffects.None;
                    return;
                }

                e.Effects = DragDropEffects.Copy;
            }
            else
            {
                e.Effects = DragDropEffects.None;
            }
        }

        /// <summary>
        /// Copies the dragged matrix control into control 2, which is zero-based destination 1.
        /// </summary>
        private void PCMS_MatrixCtrl2TextBlock_Drop(object sender, DragEventArgs e)
        {
            UndoDataCreate();       // Save data for undo
            UndoPart = Sav_StudioSetPara.SelectedPart;

            // For "PCMS_MatrixCtrlTextBlock4", SrcMatrixCtrl is 3.
            int SrcMatrixCtrl = int.Parse(((string)e.Data.GetData(DataFormats.UnicodeText)).Substring(24,1)) - 1;

            PartialSelectFlag = false;
            BulkDataSendFlag = true;
            PCMS_MatrixCtrlDataSet(Sav_StudioSetPara.SelectedPart, SrcMatrixCtrl, 1);
            BulkDataSendFlag = false;
            PartialSelectFlag = true;
        }

// --------------------------------------------------------------------------------------

        static private bool PCMS_MatrixCtrl3TextBlockMouseClicked = false;

        /// <summary>
        /// Press flag for matrix control block 3.
        /// </summary>
        private void PCMS_MatrixCtrl3TextBlock_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            PCMS_MatrixCtrl3TextBlockMouseClicked = true;
        }

        private void PCMS_MatrixCtrl3TextBlock_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            PCMS_MatrixCtrl3TextBlockMouseClicked = false;
        }

        private void PCMS_MatrixCtrl3TextBlock_MouseLeave(object sender, MouseEventArgs e)
        {
            Mouse.OverrideCursor = null;
            PCMS_MatrixCtrl3TextBlockMouseClicked = false;
        }

        private void PCMS_MatrixCtrl3TextBlock_MouseEnter(object sender, MouseEventArgs e)
        {
            Mouse.OverrideCursor = System.Windows.Input.Cursors.Hand;
        }

        /// <summary>
        /// Starts a drag tagged "PCMS_MatrixCtrlTextBlock3".
        /// </summary>
        private void PCMS_MatrixCtrl3TextBlock_MouseMove(object sender, MouseEventArgs e)
        {
            if(PCMS_MatrixCtrl3TextBlockMouseClicked == true && e.LeftButton == MouseButtonState.Pressed)
            {
                DataObject obj = new DataObject(DataFormats.UnicodeText, "PCMS_MatrixCtrlTextBlock3");
                DragDrop.DoDragDrop((DependencyObject)e.Source, obj, DragDropEffects.Copy);
                PCMS_MatrixCtrl3TextBlockMouseClicked = false;
            }
        }

        /// <summary>
        /// Block 3 accepts tags from blocks 1, 2 and 4.
        /// </summary>
        private void PCMS_MatrixCtrl3TextBlock_DragOver(object sender, DragEventArgs e)
        {
            if(!(e.Data.GetData(DataFormats.UnicodeText) is string) || ((string)e.Data.GetData(DataFormats.UnicodeText)).Length < 24)
            {
                e.Effects = DragDropEffects.None;
                return;
            }

            if (((string)e.Data.GetData(DataFormats.UnicodeText)).Substring(0, 24) == "PCMS_MatrixCtrlTextBlock")
            {
                if ((string)e.Data.GetData(DataFormats.UnicodeText) == "PCMS_MatrixCtrlTextBlock3")
                {
                    e.Effects = DragDropEffects.None;
                    return;
                }

                e.Effects = DragDropEffects.Copy;
            }
            else
            {
                e.Effects = DragDropEffects.None;
            }
        }

        /// <summary>
        /// Copies the dragged matrix control into control 3, which is zero-based destination 2.
        /// </summary>
        private void PCMS_MatrixCtrl3TextBlock_Drop(object sender, DragEventArgs e)
        {
            UndoDataCreate();       // Save data for undo
            UndoPart = Sav_StudioSetPara.SelectedPart;

            // For "PCMS_MatrixCtrlTextBlock1", SrcMatrixCtrl is 0.
            int SrcMatrixCtrl = int.Parse(((string)e.Data.GetData(DataFormats.UnicodeText)).Substring(24,1)) - 1;

            PartialSelectFlag = false;
            BulkDataSendFlag = true;
            PCMS_MatrixCtrlDataSet(Sav_StudioSetPara.SelectedPart, SrcMatrixCtrl, 2);
            BulkDataSendFlag = false;
            PartialSelectFlag = true;
        }

// --------------------------------------------------------------------------------------

        static private bool PCMS_MatrixCtrl4TextBlockMouseClicked = false;

        /// <summary>
        /// Press flag for matrix control block 4.
        /// </summary>
        private void PCMS_MatrixCtrl4TextBlock_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            PCMS_MatrixCtrl4TextBlockMouseClicked = true;
        }

        private void PCMS_MatrixCtrl4TextBlock_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            PCMS_MatrixCtrl4TextBlockMouseClicked = false;
        }

        private void PCMS_MatrixCtrl4TextBlock_MouseLeave(object sender, MouseEventArgs e)
        {
            Mouse.OverrideCursor = null;
            PCMS_MatrixCtrl4TextBlockMouseClicked = false;
        }

        private void PCMS_MatrixCtrl4TextBlock_MouseEnter(object sender, MouseEventArgs e)
        {
            Mouse.OverrideCursor = System.Windows.Input.Cursors.Hand;
        }

        /// <summary>
        /// Starts a drag tagged "PCMS_MatrixCtrlTextBlock4".
        /// </summary>
        private void PCMS_MatrixCtrl4TextBlock_MouseMove(object sender, MouseEventArgs e)
        {
            if(PCMS_MatrixCtrl4TextBlockMouseClicked == true && e.LeftButton == MouseButtonState.Pressed)
            {
                DataObject obj = new DataObject(DataFormats.UnicodeText, "PCMS_MatrixCtrlTextBlock4");
                DragDrop.DoDragDrop((DependencyObject)e.Source, obj, DragDropEffects.Copy);
                PCMS_MatrixCtrl4TextBlockMouseClicked = false;
            }
        }

        /// <summary>
        /// Block 4 accepts tags from blocks 1–3.
        /// </summary>
        private void PCMS_MatrixCtrl4TextBlock_DragOver(object sender, DragEventArgs e)
        {
            if(!(e.Data.GetData(DataFormats.UnicodeText) is string) || ((string)e.Data.GetData(DataFormats.UnicodeText)).Length < 24)
            {
                e.Effects = DragDropEffects.None;
                return;
            }

            if (((string)e.Data.GetData(DataFormats.UnicodeText)).Substring(0, 24) == "PCMS_MatrixCtrlTextBlock")
            {
                if ((string)e.Data.GetData(DataFormats.UnicodeText) == "PCMS_MatrixCtrlTextBlock4")
                {
                    e.Effects = DragDropEffects.None;
                    return;
                }

                e.Effects = DragDropEffects.Copy;
            }
            else
            {
                e.Effects = DragDropEffects.None;
            }
        }

        /// <summary>
        /// Copies the dragged matrix control into control 4, which is zero-based destination 3.
        /// </summary>
        private void PCMS_MatrixCtrl4TextBlock_Drop(object sender, DragEventArgs e)
        {
            UndoDataCreate();       // Save data for undo
            UndoPart = Sav_StudioSetPara.SelectedPart;

            // For "PCMS_MatrixCtrlTextBlock2", SrcMatrixCtrl is 1.
            int SrcMatrixCtrl = int.Parse(((string)e.Data.GetData(DataFormats.UnicodeText)).Substring(24,1)) - 1;

            PartialSelectFlag = false;
            BulkDataSendFlag = true;
            PCMS_MatrixCtrlDataSet(Sav_StudioSetPara.SelectedPart, SrcMatrixCtrl, 3);
            BulkDataSendFlag = false;
            PartialSelectFlag = true;
        }
//---------------------------------------------------------------------------------------------


        static private bool PCMD_WaveSwTextBlock1MouseClicked = false;

        /// <summary>
        /// Wave switch blocks use the prefix "PCMD_" rather than "PCMS_", so their tags never match
        /// the other targets in this class.
        /// </summary>
        private void PCMD_WaveSw1TextBlock_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            PCMD_WaveSwTextBlock1MouseClicked = true;
        }

        private void PCMD_WaveSw1TextBlock_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            PCMD_WaveSwTextBlock1MouseClicked = false;
        }

        private void PCMD_WaveSw1TextBlock_MouseLeave(object sender, MouseEventArgs e)
        {
            Mouse.OverrideCursor = null;
            PCMD_WaveSwTextBlock1MouseClicked = false;
        }

        private void PCMD_WaveSw1TextBlock_MouseEnter(object sender, MouseEventArgs e)
        {
            Mouse.OverrideCursor = System.Windows.Input.Cursors.Hand;
        }

        /// <summary>
        /// Starts a drag tagged "PCMD_WaveSwTextBlock1" while the press flag is set and the button
        /// is held.
        /// </summary>
        private void PCMD_WaveSw1TextBlock_MouseMove(object sender, MouseEventArgs e)
        {
            if(PCMD_WaveSwTextBlock1MouseClicked == true && e.LeftButton == MouseButtonState.Pressed)
            {
                DataObject obj = new DataObject(DataFormats.UnicodeText, "PCMD_WaveSwTextBlock1");
                DragDrop.DoDragDrop((DependencyObject)e.Source, obj, DragDropEffects.Copy);
                PCMD_WaveSwTextBlock1MouseClicked = false;
            }
        }

        /// <summary>
        /// Accepts wave switch tags from other switches onto switch 1. The prefix is 20 characters
        /// long.
        /// </summary>
        private void PCMD_WaveSw1TextBlock_DragOver(object sender, DragEventArgs e)
        {
            if(!(e.Data.GetData(DataFormats.UnicodeText) is string) || ((string)e.Data.GetData(DataFormats.UnicodeText)).Length < 20)
            {
                e.Effects = DragDropEffects.None;
                return;
            }

            // Comparing the first 20 characters, "PCMD_WaveSwTextBlock", keeps out the step LFO
            // and matrix tags.
            if (((string)e.Data.GetData(DataFormats.UnicodeText)).Substring(0, 20) == "PCMD_WaveSwTextBlock")
            {
                if ((string)e.Data.GetData(DataFormats.UnicodeText) == "PCMD_WaveSwTextBlock1")
                {
                    e.Effects = DragDropEffects.None;
                    return;
                }

                e.Effects = DragDropEffects.Copy;
            }
            else
            {
                e.Effects = DragDropEffects.None;
            }
        }

        /// <summary>
        /// Copies a wave switch within the current partial of the selected part. It does this only
        /// when PCMD_TabCtrl shows tab index 1; on any other tab the drop changes nothing and takes
        /// no undo snapshot.
        /// </summary>
        private void PCMD_WaveSw1TextBlock_Drop(object sender, DragEventArgs e)
        {
            if(PCMD_TabCtrl.SelectedIndex == 1)
            {
                UndoDataCreate();       // Save data for undo
                UndoPart = Sav_StudioSetPara.SelectedPart;

                // The digit follows the 20-character prefix. For "PCMD_WaveSwTextBlock2",
                // SrcSwitch is 1.
                int SrcSwitch = int.Parse(((string)e.Data.GetData(DataFormats.UnicodeText)).Substring(20,1)) - 1;

                PartialSelectFlag = false;
                BulkDataSendFlag = true;
                // Unlike the other copies, this one also passes the selected part's
                // CurrentPartial, so source and destination switches belong to the same partial.
                PCMD_WaveSwDataSet(Sav_StudioSetPara.SelectedPart, Sav_PCMD_Common[Sav_StudioSetPara.SelectedPart].CurrentPartial, SrcSwitch, 0);
                // A second data-set call for the same source and destination 0 runs inside the
                // same flag bracket, straight after the wave switch copy.
                PCMD_Wave_WMTDataSet(Sav_StudioSetPara.SelectedPart, Sav_PCMD_Common[Sav_StudioSetPara.SelectedPart].CurrentPartial, SrcSwitch, 0);
                BulkDataSendFlag = false;
                PartialSelectFlag = true;
            }
        }

// --------------------------------------------------------------------------------------

        static private bool PCMD_WaveSwTextBlock2MouseClicked = false;

        /// <summary>
        /// Press flag for wave switch block 2.
        /// </summary>
        private void PCMD_WaveSw2TextBlock_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            PCMD_WaveSwTextBlock2MouseClicked = true;
        }

        private void PCMD_WaveSw2TextBlock_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            PCMD_WaveSwTextBlock2MouseClicked = false;
        }

        private void PCMD_WaveSw2TextBlock_MouseLeave(object sender, MouseEventArgs e)
        {
            Mouse.OverrideCursor = null;
            PCMD_WaveSwTextBlock2MouseClicked = false;
        }

        private void PCMD_WaveSw2TextBlock_MouseEnter(object sender, MouseEventArgs e)
        {
            Mouse.OverrideCursor = System.Windows.Input.Cursors.Hand;
        }

        /// <summary>
        /// Starts a drag tagged "PCMD_WaveSwTextBlock2".
        /// </summary>
        private void PCMD_WaveSw2TextBlock_MouseMove(object sender, MouseEventArgs e)
        {
            if(PCMD_WaveSwTextBlock2MouseClicked == true && e.LeftButton == MouseButtonState.Pressed)
            {
                DataObject obj = new DataObject(DataFormats.UnicodeText, "PCMD_WaveSwTextBlock2");
                DragDrop.DoDragDrop((DependencyObject)e.Source, obj, DragDropEffects.Copy);
                PCMD_WaveSwTextBlock2MouseClicked = false;
            }
        }

        /// <summary>
        /// Switch 2 accepts wave switch tags other than its own.
        /// </summary>
        private void PCMD_WaveSw2TextBlock_DragOver(object sender, DragEventArgs e)
        {
            if(!(e.Data.GetData(DataFormats.UnicodeText) is string) || ((string)e.Data.GetData(DataFormats.UnicodeText)).Length < 20)
            {
                e.Effects = DragDropEffects.None;
                return;
            }

            if (((string)e.Data.GetData(DataFormats.UnicodeText)).Substring(0, 20) == "PCMD_WaveSwTextBlock")
            {
                if ((string)e.Data.GetData(DataFormats.UnicodeText) == "PCMD_WaveSwTextBlock2")
                {
                    e.Effects = DragDropEffects.None;
                    return;
                }

                e.Effects = DragDropEffects.Copy;
            }
            else
            {
                e.Effects = DragDropEffects.None;
            }
        }

        /// <summary>
        /// Copies into wave switch 2, which is zero-based destination 1, only when PCMD_TabCtrl is
        /// on tab index 1.
        /// </summary>
        private void PCMD_WaveSw2TextBlock_Drop(object sender, DragEventArgs e)
        {
            if(PCMD_TabCtrl.SelectedIndex == 1)
            {
                UndoDataCreate();       // Save data for undo
                UndoPart = Sav_StudioSetPara.SelectedPart;

                // For "PCMD_WaveSwTextBlock1", SrcSwitch is 0.
                int SrcSwitch = int.Parse(((string)e.Data.GetData(DataFormats.UnicodeText)).Substring(20,1)) - 1;

                PartialSelectFlag = false;
                BulkDataSendFlag = true;
                // Both data-set calls use the same part, the same current partial, the same source
                // and destination 1.
                PCMD_WaveSwDataSet(Sav_StudioSetPara.SelectedPart, Sav_PCMD_Common[Sav_StudioSetPara.SelectedPart].CurrentPartial, SrcSwitch, 1);
                PCMD_Wave_WMTDataSet(Sav_StudioSetPara.SelectedPart, Sav_PCMD_Common[Sav_StudioSetPara.SelectedPart].CurrentPartial, SrcSwitch, 1);
                BulkDataSendFlag = false;
                PartialSelectFlag = true;
            }
        }

//---------------------------------------------------------------------------------------------

        static private bool PCMD_WaveSwTextBlock3MouseClicked = false;

        /// <summary>
        /// Sets the press flag for wave switch block 3; release and leave clear it.
        /// </summary>
        private void PCMD_WaveSw3TextBlock_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            PCMD_WaveSwTextBlock3MouseClicked = true;
        }

        private void PCMD_WaveSw3TextBlock_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            PCMD_WaveSwTextBlock3MouseClicked = false;
        }

        private void PCMD_WaveSw3TextBlock_MouseLeave(object sender, MouseEventArgs e)
        {
            Mouse.OverrideCursor = null;
            PCMD_WaveSwTextBlock3MouseClicked = false;
        }

        /// <summary>
        /// Shows the hand cursor application-wide over block 3 until MouseLeave resets it.
        /// </summary>
        private void PCMD_WaveSw3TextBlock_MouseEnter(object sender, MouseEventArgs e)
        {
            Mouse.OverrideCursor = System.Windows.Input.Cursors.Hand;
        }


    }
}
