/*
 * Copies settings between the PCMD wave-switch text blocks by drag and drop. A left-button press
 * on a block sets a per-block flag, and moving with the button held starts a copy drag whose
 * payload is the block's name as Unicode text. DragOver accepts only payloads from a different
 * wave-switch block. Drop, when the tab control's second tab is selected, saves undo data, takes
 * the source number from the payload and calls two data-set methods with the source index and the
 * target's zero-based index.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using System.Windows.Markup;

namespace Integra_7Editor
{
    public partial class MainWindow : Window, IDisposable
    {

        private void PCMD_WaveSw3TextBlock_MouseMove(object sender, MouseEventArgs e)
        {
            // A drag starts only when the flag is set and the left button is still held, so moving
            // across the block with a button pressed elsewhere does nothing.
            if (PCMD_WaveSwTextBlock3MouseClicked && e.LeftButton == MouseButtonState.Pressed)
            {
                DataObject data = new DataObject(DataFormats.UnicodeText, "PCMD_WaveSwTextBlock3");
                // DoDragDrop returns only when the drag ends, so clearing the flag afterwards
                // means a new press is needed before another drag.
                System.Windows.DragDrop.DoDragDrop((System.Windows.DependencyObject)e.Source, data, DragDropEffects.Copy);
                PCMD_WaveSwTextBlock3MouseClicked = false;
            }
        }
        private void PCMD_WaveSw3TextBlock_DragOver(object sender, DragEventArgs e)
        {
            string dragText = e.Data.GetData(DataFormats.UnicodeText) as string;
            // The ordinal prefix test turns away text from other sources, and the exact-name test
            // below refuses a drop of the block onto itself.
            if (dragText != null && dragText.StartsWith("PCMD_WaveSwTextBlock", StringComparison.Ordinal))
            {
                if ((string)e.Data.GetData(DataFormats.UnicodeText) == "PCMD_WaveSwTextBlock3")
                    e.Effects = DragDropEffects.None;
                else
                    e.Effects = DragDropEffects.Copy;
            }
            else
                e.Effects = DragDropEffects.None;
        }
        private void PCMD_WaveSw3TextBlock_Drop(object sender, DragEventArgs e)
        {
            if (PCMD_TabCtrl.SelectedIndex == 1)
            {
                UndoDataCreate(); UndoPart = Sav_StudioSetPara.SelectedPart;
                // Index 20 is the first character after the 20-character prefix, so
                // "PCMD_WaveSwTextBlock4" gives 4 - 1 = 3. Only one digit is read.
                int idx = int.Parse(((string)e.Data.GetData(DataFormats.UnicodeText)).Substring(20, 1)) - 1;
                // The two flags are changed only around the data-set calls and are then set back
                // in reverse order.
                PartialSelectFlag = false; BulkDataSendFlag = true;
                // The last argument, 2, is this block's zero-based index, which pairs with the
                // source index parsed above.
                PCMD_WaveSwDataSet(Sav_StudioSetPara.SelectedPart, Sav_PCMD_Common[Sav_StudioSetPara.SelectedPart].CurrentPartial, idx, 2);
                PCMD_Wave_WMTDataSet(Sav_StudioSetPara.SelectedPart, Sav_PCMD_Common[Sav_StudioSetPara.SelectedPart].CurrentPartial, idx, 2);
                BulkDataSendFlag = false; PartialSelectFlag = true;
            }
        }
        /// <summary>
        /// This field is static, so every instance of the window shares it.
        /// </summary>
        static private bool PCMD_WaveSwTextBlock4MouseClicked = false;

        private void PCMD_WaveSw4TextBlock_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            PCMD_WaveSwTextBlock4MouseClicked = true;
        }
        private void PCMD_WaveSw4TextBlock_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            PCMD_WaveSwTextBlock4MouseClicked = false;
        }
        private void PCMD_WaveSw4TextBlock_MouseLeave(object sender, MouseEventArgs e)
        {
            // This clears the hand cursor set on mouse enter and disarms the drag, so leaving the
            // block with the button held does not start one.
            System.Windows.Input.Mouse.OverrideCursor = null;
            PCMD_WaveSwTextBlock4MouseClicked = false;
        }
        private void PCMD_WaveSw4TextBlock_MouseEnter(object sender, MouseEventArgs e)
        {
            System.Windows.Input.Mouse.OverrideCursor = System.Windows.Input.Cursors.Hand;
        }
        private void PCMD_WaveSw4TextBlock_MouseMove(object sender, MouseEventArgs e)
        {
            if (PCMD_WaveSwTextBlock4MouseClicked && e.LeftButton == MouseButtonState.Pressed)
            {
                DataObject data = new DataObject(DataFormats.UnicodeText, "PCMD_WaveSwTextBlock4");
                System.Windows.DragDrop.DoDragDrop((System.Windows.DependencyObject)e.Source, data, DragDropEffects.Copy);
                PCMD_WaveSwTextBlock4MouseClicked = false;
            }
        }
        private void PCMD_WaveSw4TextBlock_DragOver(object sender, DragEventArgs e)
        {
            string dragText = e.Data.GetData(DataFormats.UnicodeText) as string;
            if (dragText != null && dragText.StartsWith("PCMD_WaveSwTextBlock", StringComparison.Ordinal))
            {
                if ((string)e.Data.GetData(DataFormats.UnicodeText) == "PCMD_WaveSwTextBlock4")
                    e.Effects = DragDropEffects.None;
                else
                    e.Effects = DragDropEffects.Copy;
            }
            else
                e.Effects = DragDropEffects.None;
        }
        private void PCMD_WaveSw4TextBlock_Drop(object sender, DragEventArgs e)
        {
            if (PCMD_TabCtrl.SelectedIndex == 1)
            {
                UndoDataCreate(); UndoPart = Sav_StudioSetPara.SelectedPart;
                int idx = int.Parse(((string)e.Data.GetData(DataFormats.UnicodeText)).Substring(20, 1)) - 1;
                PartialSelectFlag = false; BulkDataSendFlag = true;
                // Here the target index is 3, block 4 counted from zero.
                PCMD_WaveSwDataSet(Sav_StudioSetPara.SelectedPart, Sav_PCMD_Common[Sav_StudioSetPara.SelectedPart].CurrentPartial, idx, 3);
                PCMD_Wave_WMTDataSet(Sav_StudioSetPara.SelectedPart, Sav_PCMD_Common[Sav_StudioSetPara.SelectedPart].CurrentPartial, idx, 3);
                BulkDataSendFlag = false; PartialSelectFlag = true;
            }
        }
    }
}
