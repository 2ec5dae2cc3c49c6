/*
 * Copies one partial's settings onto another when the user drags between the SNS and PCMS partial
 * tiles or between the PCMS pitch envelope canvases. A left press sets a static flag per source,
 * and MouseMove with that flag set and the button held starts a WPF drag. The drag's UnicodeText
 * payload is the source's name, ending in its one-based number. DragOver grants Copy only to
 * payloads from the same group that are not the target's own. Drop saves an undo snapshot, parses
 * the source number and calls DataSet methods with PartialSelectFlag lowered and BulkDataSendFlag
 * raised, then restores both flags.
 */
using System;
using System.IO.Ports;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
namespace Integra_7Editor
{
	/// <summary>
	/// MainWindow.xaml の相互作用ロジック
	/// </summary>
	public partial class MainWindow : Window
	{

		/// <summary>
		/// Drop target for SNS partial 1. While the SNS tab control is on index 6 the drop does
		/// nothing at all. Because the switch has no default, an index other than 0 to 6 copies the
		/// partial switch and no tab group.
		/// </summary>
		private void SNS_PartialSw1TextBlock_Drop(object sender, DragEventArgs e)
		{
			// Tab 6 is tested before anything else, so a drop there takes no undo snapshot and
			// leaves both flags untouched.
			if (this.SNS_TabCtrl.SelectedIndex != 6)
			{
				// The snapshot is taken before any value changes, so an undo returns to the state
				// from before the drop. UndoPart records which part that snapshot belongs to.
				this.UndoDataCreate();
				MainWindow.UndoPart = this.Sav_StudioSetPara.SelectedPart;
				// The payload is the source tile's name, and "SNS_PartialSwTextBlock" is 22
				// characters long, so index 22 holds the tile number. For
				// "SNS_PartialSwTextBlock3" Substring(22, 1) gives "3", and 3 - 1 = 2 is the
				// zero-based source partial. A payload with no digit at that index would make
				// int.Parse throw.
				int source = int.Parse(((string)e.Data.GetData(DataFormats.UnicodeText)).Substring(22, 1)) - 1;
				// PartialSelectFlag stays lowered and BulkDataSendFlag stays raised for the whole
				// series of DataSet calls below. The flags are put back in reverse order
				// afterwards, so every copy made by one drop runs under the same flag state.
				MainWindow.PartialSelectFlag = false;
				MainWindow.BulkDataSendFlag = true;
				// In every DataSet call the arguments are part, source partial (source), then
				// destination partial, which is zero-based. This handler is the drop target for
				// partial 1, so the destination is 0. The partial switch is copied on every
				// allowed tab, before the tab's own group.
				this.SNS_PartialSwDataSet(this.Sav_StudioSetPara.SelectedPart, source, 0);
				// Besides the partial switch, the tab index picks one group to copy: 0 OSC, 1
				// Pitch, 2 Filter, 3 AMP, 4 LFO and 5 ModLFO_AT, as the method names show.
				switch (this.SNS_TabCtrl.SelectedIndex)
				{
					case 0:
						this.SNS_OSCDataSet(this.Sav_StudioSetPara.SelectedPart, source, 0);
						break;
					case 1:
						this.SNS_PitchDataSet(this.Sav_StudioSetPara.SelectedPart, source, 0);
						break;
					case 2:
						this.SNS_FilterDataSet(this.Sav_StudioSetPara.SelectedPart, source, 0);
						break;
					case 3:
						this.SNS_AMPDataSet(this.Sav_StudioSetPara.SelectedPart, source, 0);
						break;
					case 4:
						this.SNS_LFODataSet(this.Sav_StudioSetPara.SelectedPart, source, 0);
						break;
					case 5:
						this.SNS_ModLFO_ATDataSet(this.Sav_StudioSetPara.SelectedPart, source, 0);
						break;
				}
				// The flags are set to fixed values here, not to values saved before the drop.
				// They end as false and true whatever they held when the drop began.
				MainWindow.BulkDataSendFlag = false;
				MainWindow.PartialSelectFlag = true;
			}
		}

		/// <summary>
		/// Static press state for SNS partial tile 2. It is true only between a left press on the
		/// tile and the next release, leave or finished drag. MouseMove checks it so that a drag
		/// starts only from a press that began on this tile.
		/// </summary>
		static private bool SNS_PartialSwTextBlock2MouseClicked = false;

		private void SNS_PartialSw2TextBlock_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
		{
			MainWindow.SNS_PartialSwTextBlock2MouseClicked = true;
		}

		private void SNS_PartialSw2TextBlock_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
		{
			// Releasing the button without dragging clears the press, so a later move over the
			// tile cannot start a drag from a stale press.
			MainWindow.SNS_PartialSwTextBlock2MouseClicked = false;
		}

		private void SNS_PartialSw2TextBlock_MouseLeave(object sender, MouseEventArgs e)
		{
			// Leaving the tile undoes the hand cursor set on enter and forgets the press. Moving
			// back in with the button still held therefore starts no drag.
			Mouse.OverrideCursor = null;
			MainWindow.SNS_PartialSwTextBlock2MouseClicked = false;
		}

		private void SNS_PartialSw2TextBlock_MouseEnter(object sender, MouseEventArgs e)
		{
			Mouse.OverrideCursor = Cursors.Hand;
		}

		private void SNS_PartialSw2TextBlock_MouseMove(object sender, MouseEventArgs e)
		{
			// DoDragDrop blocks until the drop ends or is cancelled. The flag is cleared after it
			// returns, so further moves with the button still held do not start a second drag.
			if (MainWindow.SNS_PartialSwTextBlock2MouseClicked && e.LeftButton == MouseButtonState.Pressed)
			{
				DataObject dataObject = new DataObject();
				// The payload's last character, 2, is what the Drop handlers parse as the source
				// tile number.
				dataObject.SetData(DataFormats.UnicodeText, "SNS_PartialSwTextBlock2");
				DragDrop.DoDragDrop((DependencyObject)e.Source, dataObject, DragDropEffects.Copy);
				MainWindow.SNS_PartialSwTextBlock2MouseClicked = false;
			}
		}

		private void SNS_PartialSw2TextBlock_DragOver(object sender, DragEventArgs e)
		{
			// GetData yields null when no UnicodeText is present, and the as cast yields null for
			// any non-string. The ?? turns both into an empty string, which fails the prefix test
			// and gets None.
			if ((e.Data.GetData(DataFormats.UnicodeText) as string ?? string.Empty).StartsWith("SNS_PartialSwTextBlock", StringComparison.Ordinal))
			{
				// A tile dropped on itself is refused, because source and destination would be the
				// same partial.
				if ((string)e.Data.GetData(DataFormats.UnicodeText) == "SNS_PartialSwTextBlock2")
				{
					e.Effects = DragDropEffects.None;
					return;
				}
				// Any other payload with the SNS tile prefix is granted Copy, matching the only
				// effect the drag sources offer.
				e.Effects = DragDropEffects.Copy;
				return;
			}
			else
			{
				e.Effects = DragDropEffects.None;
			}
		}

		/// <summary>
		/// Drop target for SNS partial 2, which runs the same steps as partial 1 with destination
		/// index 1. Dragging tile 3 here parses "3" at index 22 and copies from partial 2 to
		/// partial 1, both zero-based.
		/// </summary>
		private void SNS_PartialSw2TextBlock_Drop(object sender, DragEventArgs e)
		{
			if (this.SNS_TabCtrl.SelectedIndex != 6)
			{
				this.UndoDataCreate();
				MainWindow.UndoPart = this.Sav_StudioSetPara.SelectedPart;
				// Example: a payload of "SNS_PartialSwTextBlock1" gives "1" and source 0.
				int source = int.Parse(((string)e.Data.GetData(DataFormats.UnicodeText)).Substring(22, 1)) - 1;
				MainWindow.PartialSelectFlag = false;
				MainWindow.BulkDataSendFlag = true;
				this.SNS_PartialSwDataSet(this.Sav_StudioSetPara.SelectedPart, source, 1);
				switch (this.SNS_TabCtrl.SelectedIndex)
				{
					case 0:
						this.SNS_OSCDataSet(this.Sav_StudioSetPara.SelectedPart, source, 1);
						break;
					case 1:
						this.SNS_PitchDataSet(this.Sav_StudioSetPara.SelectedPart, source, 1);
						break;
					case 2:
						this.SNS_FilterDataSet(this.Sav_StudioSetPara.SelectedPart, source, 1);
						break;
					case 3:
						this.SNS_AMPDataSet(this.Sav_StudioSetPara.SelectedPart, source, 1);
						break;
					case 4:
						this.SNS_LFODataSet(this.Sav_StudioSetPara.SelectedPart, source, 1);
						break;
					case 5:
						this.SNS_ModLFO_ATDataSet(this.Sav_StudioSetPara.SelectedPart, source, 1);
						break;
				}
				MainWindow.BulkDataSendFlag = false;
				MainWindow.PartialSelectFlag = true;
			}
		}

		/// <summary>
		/// Press flag for SNS partial tile 3. It follows the same cycle as the tile 2 flag: set on
		/// press, cleared on release, on leave or after a drag.
		/// </summary>
		static private bool SNS_PartialSwTextBlock3MouseClicked = false;

		private void SNS_PartialSw3TextBlock_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
		{
			MainWindow.SNS_PartialSwTextBlock3MouseClicked = true;
		}

		private void SNS_PartialSw3TextBlock_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
		{
			MainWindow.SNS_PartialSwTextBlock3MouseClicked = false;
		}

		private void SNS_PartialSw3TextBlock_MouseLeave(object sender, MouseEventArgs e)
		{
			Mouse.OverrideCursor = null;
			MainWindow.SNS_PartialSwTextBlock3MouseClicked = false;
		}

		private void SNS_PartialSw3TextBlock_MouseEnter(object sender, MouseEventArgs e)
		{
			Mouse.OverrideCursor = Cursors.Hand;
		}

		private void SNS_PartialSw3TextBlock_MouseMove(object sender, MouseEventArgs e)
		{
			if (MainWindow.SNS_PartialSwTextBlock3MouseClicked && e.LeftButton == MouseButtonState.Pressed)
			{
				DataObject dataObject = new DataObject();
				// The payload ends in 3, which a Drop handler turns into source partial 2.
				dataObject.SetData(DataFormats.UnicodeText, "SNS_PartialSwTextBlock3");
				DragDrop.DoDragDrop((DependencyObject)e.Source, dataObject, DragDropEffects.Copy);
				MainWindow.SNS_PartialSwTextBlock3MouseClicked = false;
			}
		}

		private void SNS_PartialSw3TextBlock_DragOver(object sender, DragEventArgs e)
		{
			if ((e.Data.GetData(DataFormats.UnicodeText) as string ?? string.Empty).StartsWith("SNS_PartialSwTextBlock", StringComparison.Ordinal))
			{
				if ((string)e.Data.GetData(DataFormats.UnicodeText) == "SNS_PartialSwTextBlock3")
				{
					e.Effects = DragDropEffects.None;
					return;
				}
				e.Effects = DragDropEffects.Copy;
				return;
			}
			else
			{
				e.Effects = DragDropEffects.None;
			}
		}

		/// <summary>
		/// Drop target for SNS partial 3, with destination 2. Like the other SNS targets, it does
		/// nothing while tab 6 is selected.
		/// </summary>
		private void SNS_PartialSw3TextBlock_Drop(object sender, DragEventArgs e)
		{
			if (this.SNS_TabCtrl.SelectedIndex != 6)
			{
				this.UndoDataCreate();
				MainWindow.UndoPart = this.Sav_StudioSetPara.SelectedPart;
				int source = int.Parse(((string)e.Data.GetData(DataFormats.UnicodeText)).Substring(22, 1)) - 1;
				MainWindow.PartialSelectFlag = false;
				MainWindow.BulkDataSendFlag = true;
				this.SNS_PartialSwDataSet(this.Sav_StudioSetPara.SelectedPart, source, 2);
				switch (this.SNS_TabCtrl.SelectedIndex)
				{
					case 0:
						this.SNS_OSCDataSet(this.Sav_StudioSetPara.SelectedPart, source, 2);
						break;
					case 1:
						this.SNS_PitchDataSet(this.Sav_StudioSetPara.SelectedPart, source, 2);
						break;
					case 2:
						this.SNS_FilterDataSet(this.Sav_StudioSetPara.SelectedPart, source, 2);
						break;
					case 3:
						this.SNS_AMPDataSet(this.Sav_StudioSetPara.SelectedPart, source, 2);
						break;
					case 4:
						this.SNS_LFODataSet(this.Sav_StudioSetPara.SelectedPart, source, 2);
						break;
					case 5:
						this.SNS_ModLFO_ATDataSet(this.Sav_StudioSetPara.SelectedPart, source, 2);
						break;
				}
				MainWindow.BulkDataSendFlag = false;
				MainWindow.PartialSelectFlag = true;
			}
		}

		/// <summary>
		/// Press flag for PCMS partial tile 1. The PCMS tiles keep their own flags and use a
		/// payload prefix that differs from the SNS one, so a DragOver here refuses an SNS payload
		/// and an SNS DragOver refuses a PCMS one.
		/// </summary>
		static private bool PCMS_PartialSwTextBlock1MouseClicked = false;

		private void PCMS_PartialSw1TextBlock_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
		{
			MainWindow.PCMS_PartialSwTextBlock1MouseClicked = true;
		}

		private void PCMS_PartialSw1TextBlock_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
		{
			MainWindow.PCMS_PartialSwTextBlock1MouseClicked = false;
		}

		private void PCMS_PartialSw1TextBlock_MouseLeave(object sender, MouseEventArgs e)
		{
			Mouse.OverrideCursor = null;
			MainWindow.PCMS_PartialSwTextBlock1MouseClicked = false;
		}

		private void PCMS_PartialSw1TextBlock_MouseEnter(object sender, MouseEventArgs e)
		{
			Mouse.OverrideCursor = Cursors.Hand;
		}

		private void PCMS_PartialSw1TextBlock_MouseMove(object sender, MouseEventArgs e)
		{
			if (MainWindow.PCMS_PartialSwTextBlock1MouseClicked && e.LeftButton == MouseButtonState.Pressed)
			{
				DataObject dataObject = new DataObject();
				// "PCMS_PartialSwTextBlock" is one character longer than the SNS prefix, which is
				// why the PCMS Drop handlers read the tile number at index 23.
				dataObject.SetData(DataFormats.UnicodeText, "PCMS_PartialSwTextBlock1");
				DragDrop.DoDragDrop((DependencyObject)e.Source, dataObject, DragDropEffects.Copy);
				MainWindow.PCMS_PartialSwTextBlock1MouseClicked = false;
			}
		}

		private void PCMS_PartialSw1TextBlock_DragOver(object sender, DragEventArgs e)
		{
			// Grants Copy to payloads from the other PCMS partial tiles and refuses this tile's
			// own payload.
			if ((e.Data.GetData(DataFormats.UnicodeText) as string ?? string.Empty).StartsWith("PCMS_PartialSwTextBlock", StringComparison.Ordinal))
			{
				if ((string)e.Data.GetData(DataFormats.UnicodeText) == "PCMS_PartialSwTextBlock1")
				{
					e.Effects = DragDropEffects.None;
					return;
				}
				e.Effects = DragDropEffects.Copy;
				return;
			}
			else
			{
				e.Effects = DragDropEffects.None;
			}
		}

		/// <summary>
		/// Drop target for PCMS partial 1, with destination 0. Tab indexes 0 and 9 copy nothing.
		/// Any other index copies the partial switch, and indexes 1 to 8 then copy the open tab's
		/// group: Wave, PMT, Pitch, TVF, TVA, LFO, StepLFO or OutputCtrl.
		/// </summary>
		private void PCMS_PartialSw1TextBlock_Drop(object sender, DragEventArgs e)
		{
			if (this.PCMS_TabCtrl.SelectedIndex != 0 && this.PCMS_TabCtrl.SelectedIndex != 9)
			{
				this.UndoDataCreate();
				MainWindow.UndoPart = this.Sav_StudioSetPara.SelectedPart;
				// Example: the payload "PCMS_PartialSwTextBlock4" has "4" at index 23, so source =
				// 4 - 1 = 3.
				int source = int.Parse(((string)e.Data.GetData(DataFormats.UnicodeText)).Substring(23, 1)) - 1;
				MainWindow.PartialSelectFlag = false;
				MainWindow.BulkDataSendFlag = true;
				this.PCMS_PartialSwDataSet(this.Sav_StudioSetPara.SelectedPart, source, 0);
				switch (this.PCMS_TabCtrl.SelectedIndex)
				{
					case 1:
						this.PCMS_WaveDataSet(this.Sav_StudioSetPara.SelectedPart, source, 0);
						break;
					case 2:
						this.PCMS_PMTDataSet(this.Sav_StudioSetPara.SelectedPart, source, 0);
						break;
					case 3:
						this.PCMS_PitchDataSet(this.Sav_StudioSetPara.SelectedPart, source, 0);
						break;
					case 4:
						this.PCMS_TVFDataSet(this.Sav_StudioSetPara.SelectedPart, source, 0);
						break;
					case 5:
						this.PCMS_TVADataSet(this.Sav_StudioSetPara.SelectedPart, source, 0);
						break;
					case 6:
						// Only the LFO copy takes an extra argument: the LFO_Current value stored
						// for the selected part in Sav_PCMS_Common, read at the moment of the
						// drop. The part value is cast to int to index Sav_PCMS_Common.
						this.PCMS_LFODataSet(this.Sav_StudioSetPara.SelectedPart, source, this.Sav_PCMS_Common[(int)this.Sav_StudioSetPara.SelectedPart].LFO_Current, 0);
						break;
					case 7:
						this.PCMS_StepLFODataSet(this.Sav_StudioSetPara.SelectedPart, source, 0);
						break;
					case 8:
						this.PCMS_OutputCtrlDataSet(this.Sav_StudioSetPara.SelectedPart, source, 0);
						break;
				}
				MainWindow.BulkDataSendFlag = false;
				MainWindow.PartialSelectFlag = true;
			}
		}

		/// <summary>
		/// Press flag for PCMS partial tile 2. Because it is static, one flag is shared by every
		/// MainWindow instance rather than kept for each window.
		/// </summary>
		static private bool PCMS_PartialSwTextBlock2MouseClicked = false;

		private void PCMS_PartialSw2TextBlock_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
		{
			MainWindow.PCMS_PartialSwTextBlock2MouseClicked = true;
		}

		private void PCMS_PartialSw2TextBlock_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
		{
			MainWindow.PCMS_PartialSwTextBlock2MouseClicked = false;
		}

		private void PCMS_PartialSw2TextBlock_MouseLeave(object sender, MouseEventArgs e)
		{
			Mouse.OverrideCursor = null;
			MainWindow.PCMS_PartialSwTextBlock2MouseClicked = false;
		}

		private void PCMS_PartialSw2TextBlock_MouseEnter(object sender, MouseEventArgs e)
		{
			Mouse.OverrideCursor = Cursors.Hand;
		}

		private void PCMS_PartialSw2TextBlock_MouseMove(object sender, MouseEventArgs e)
		{
			if (MainWindow.PCMS_PartialSwTextBlock2MouseClicked && e.LeftButton == MouseButtonState.Pressed)
			{
				DataObject dataObject = new DataObject();
				dataObject.SetData(DataFormats.UnicodeText, "PCMS_PartialSwTextBlock2");
				// Only Copy is offered, and it is the effect every DragOver in this class grants.
				DragDrop.DoDragDrop((DependencyObject)e.Source, dataObject, DragDropEffects.Copy);
				MainWindow.PCMS_PartialSwTextBlock2MouseClicked = false;
			}
		}

		private void PCMS_PartialSw2TextBlock_DragOver(object sender, DragEventArgs e)
		{
			if ((e.Data.GetData(DataFormats.UnicodeText) as string ?? string.Empty).StartsWith("PCMS_PartialSwTextBlock", StringComparison.Ordinal))
			{
				if ((string)e.Data.GetData(DataFormats.UnicodeText) == "PCMS_PartialSwTextBlock2")
				{
					e.Effects = DragDropEffects.None;
					return;
				}
				e.Effects = DragDropEffects.Copy;
				return;
			}
			else
			{
				e.Effects = DragDropEffects.None;
			}
		}

		/// <summary>
		/// Drop target for PCMS partial 2, with destination 1. Tiles 1, 3 and 4 dropped here give
		/// sources 0, 2 and 3.
		/// </summary>
		private void PCMS_PartialSw2TextBlock_Drop(object sender, DragEventArgs e)
		{
			if (this.PCMS_TabCtrl.SelectedIndex != 0 && this.PCMS_TabCtrl.SelectedIndex != 9)
			{
				this.UndoDataCreate();
				MainWindow.UndoPart = this.Sav_StudioSetPara.SelectedPart;
				int source = int.Parse(((string)e.Data.GetData(DataFormats.UnicodeText)).Substring(23, 1)) - 1;
				MainWindow.PartialSelectFlag = false;
				MainWindow.BulkDataSendFlag = true;
				this.PCMS_PartialSwDataSet(this.Sav_StudioSetPara.SelectedPart, source, 1);
				switch (this.PCMS_TabCtrl.SelectedIndex)
				{
					case 1:
						this.PCMS_WaveDataSet(this.Sav_StudioSetPara.SelectedPart, source, 1);
						break;
					case 2:
						this.PCMS_PMTDataSet(this.Sav_StudioSetPara.SelectedPart, source, 1);
						break;
					case 3:
						this.PCMS_PitchDataSet(this.Sav_StudioSetPara.SelectedPart, source, 1);
						break;
					case 4:
						this.PCMS_TVFDataSet(this.Sav_StudioSetPara.SelectedPart, source, 1);
						break;
					case 5:
						this.PCMS_TVADataSet(this.Sav_StudioSetPara.SelectedPart, source, 1);
						break;
					case 6:
						// This is the same LFO_Current lookup as for partial 1; only the
						// destination, 1, differs.
						this.PCMS_LFODataSet(this.Sav_StudioSetPara.SelectedPart, source, this.Sav_PCMS_Common[(int)this.Sav_StudioSetPara.SelectedPart].LFO_Current, 1);
						break;
					case 7:
						this.PCMS_StepLFODataSet(this.Sav_StudioSetPara.SelectedPart, source, 1);
						break;
					case 8:
						this.PCMS_OutputCtrlDataSet(this.Sav_StudioSetPara.SelectedPart, source, 1);
						break;
				}
				MainWindow.BulkDataSendFlag = false;
				MainWindow.PartialSelectFlag = true;
			}
		}

		/// <summary>
		/// Press flag for PCMS partial tile 3, set and cleared by the four mouse handlers below.
		/// </summary>
		static private bool PCMS_PartialSwTextBlock3MouseClicked = false;

		private void PCMS_PartialSw3TextBlock_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
		{
			MainWindow.PCMS_PartialSwTextBlock3MouseClicked = true;
		}

		private void PCMS_PartialSw3TextBlock_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
		{
			MainWindow.PCMS_PartialSwTextBlock3MouseClicked = false;
		}

		private void PCMS_PartialSw3TextBlock_MouseLeave(object sender, MouseEventArgs e)
		{
			Mouse.OverrideCursor = null;
			MainWindow.PCMS_PartialSwTextBlock3MouseClicked = false;
		}

		private void PCMS_PartialSw3TextBlock_MouseEnter(object sender, MouseEventArgs e)
		{
			Mouse.OverrideCursor = Cursors.Hand;
		}

		private void PCMS_PartialSw3TextBlock_MouseMove(object sender, MouseEventArgs e)
		{
			if (MainWindow.PCMS_PartialSwTextBlock3MouseClicked && e.LeftButton == MouseButtonState.Pressed)
			{
				DataObject dataObject = new DataObject();
				dataObject.SetData(DataFormats.UnicodeText, "PCMS_PartialSwTextBlock3");
				DragDrop.DoDragDrop((DependencyObject)e.Source, dataObject, DragDropEffects.Copy);
				MainWindow.PCMS_PartialSwTextBlock3MouseClicked = false;
			}
		}

		private void PCMS_PartialSw3TextBlock_DragOver(object sender, DragEventArgs e)
		{
			if ((e.Data.GetData(DataFormats.UnicodeText) as string ?? string.Empty).StartsWith("PCMS_PartialSwTextBlock", StringComparison.Ordinal))
			{
				if ((string)e.Data.GetData(DataFormats.UnicodeText) == "PCMS_PartialSwTextBlock3")
				{
					e.Effects = DragDropEffects.None;
					return;
				}
				e.Effects = DragDropEffects.Copy;
				return;
			}
			else
			{
				e.Effects = DragDropEffects.None;
			}
		}

		/// <summary>
		/// Drop target for PCMS partial 3, with destination 2. It skips tab indexes 0 and 9 like
		/// the other PCMS targets.
		/// </summary>
		private void PCMS_PartialSw3TextBlock_Drop(object sender, DragEventArgs e)
		{
			if (this.PCMS_TabCtrl.SelectedIndex != 0 && this.PCMS_TabCtrl.SelectedIndex != 9)
			{
				this.UndoDataCreate();
				MainWindow.UndoPart = this.Sav_StudioSetPara.SelectedPart;
				int source = int.Parse(((string)e.Data.GetData(DataFormats.UnicodeText)).Substring(23, 1)) - 1;
				MainWindow.PartialSelectFlag = false;
				MainWindow.BulkDataSendFlag = true;
				this.PCMS_PartialSwDataSet(this.Sav_StudioSetPara.SelectedPart, source, 2);
				switch (this.PCMS_TabCtrl.SelectedIndex)
				{
					case 1:
						this.PCMS_WaveDataSet(this.Sav_StudioSetPara.SelectedPart, source, 2);
						break;
					case 2:
						this.PCMS_PMTDataSet(this.Sav_StudioSetPara.SelectedPart, source, 2);
						break;
					case 3:
						this.PCMS_PitchDataSet(this.Sav_StudioSetPara.SelectedPart, source, 2);
						break;
					case 4:
						this.PCMS_TVFDataSet(this.Sav_StudioSetPara.SelectedPart, source, 2);
						break;
					case 5:
						this.PCMS_TVADataSet(this.Sav_StudioSetPara.SelectedPart, source, 2);
						break;
					case 6:
						this.PCMS_LFODataSet(this.Sav_StudioSetPara.SelectedPart, source, this.Sav_PCMS_Common[(int)this.Sav_StudioSetPara.SelectedPart].LFO_Current, 2);
						break;
					case 7:
						this.PCMS_StepLFODataSet(this.Sav_StudioSetPara.SelectedPart, source, 2);
						break;
					case 8:
						this.PCMS_OutputCtrlDataSet(this.Sav_StudioSetPara.SelectedPart, source, 2);
						break;
				}
				MainWindow.BulkDataSendFlag = false;
				MainWindow.PartialSelectFlag = true;
			}
		}

		/// <summary>
		/// Press flag for PCMS partial tile 4.
		/// </summary>
		static private bool PCMS_PartialSwTextBlock4MouseClicked = false;

		private void PCMS_PartialSw4TextBlock_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
		{
			MainWindow.PCMS_PartialSwTextBlock4MouseClicked = true;
		}

		private void PCMS_PartialSw4TextBlock_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
		{
			MainWindow.PCMS_PartialSwTextBlock4MouseClicked = false;
		}

		private void PCMS_PartialSw4TextBlock_MouseLeave(object sender, MouseEventArgs e)
		{
			Mouse.OverrideCursor = null;
			MainWindow.PCMS_PartialSwTextBlock4MouseClicked = false;
		}

		private void PCMS_PartialSw4TextBlock_MouseEnter(object sender, MouseEventArgs e)
		{
			Mouse.OverrideCursor = Cursors.Hand;
		}

		private void PCMS_PartialSw4TextBlock_MouseMove(object sender, MouseEventArgs e)
		{
			if (MainWindow.PCMS_PartialSwTextBlock4MouseClicked && e.LeftButton == MouseButtonState.Pressed)
			{
				DataObject dataObject = new DataObject();
				dataObject.SetData(DataFormats.UnicodeText, "PCMS_PartialSwTextBlock4");
				DragDrop.DoDragDrop((DependencyObject)e.Source, dataObject, DragDropEffects.Copy);
				MainWindow.PCMS_PartialSwTextBlock4MouseClicked = false;
			}
		}

		private void PCMS_PartialSw4TextBlock_DragOver(object sender, DragEventArgs e)
		{
			if ((e.Data.GetData(DataFormats.UnicodeText) as string ?? string.Empty).StartsWith("PCMS_PartialSwTextBlock", StringComparison.Ordinal))
			{
				if ((string)e.Data.GetData(DataFormats.UnicodeText) == "PCMS_PartialSwTextBlock4")
				{
					e.Effects = DragDropEffects.None;
					return;
				}
				e.Effects = DragDropEffects.Copy;
				return;
			}
			else
			{
				e.Effects = DragDropEffects.None;
			}
		}

		/// <summary>
		/// Drop target for PCMS partial 4, with destination 3. The PCMS targets reach destination
		/// 3, while the SNS targets stop at 2.
		/// </summary>
		private void PCMS_PartialSw4TextBlock_Drop(object sender, DragEventArgs e)
		{
			if (this.PCMS_TabCtrl.SelectedIndex != 0 && this.PCMS_TabCtrl.SelectedIndex != 9)
			{
				this.UndoDataCreate();
				MainWindow.UndoPart = this.Sav_StudioSetPara.SelectedPart;
				int source = int.Parse(((string)e.Data.GetData(DataFormats.UnicodeText)).Substring(23, 1)) - 1;
				MainWindow.PartialSelectFlag = false;
				MainWindow.BulkDataSendFlag = true;
				this.PCMS_PartialSwDataSet(this.Sav_StudioSetPara.SelectedPart, source, 3);
				switch (this.PCMS_TabCtrl.SelectedIndex)
				{
					case 1:
						this.PCMS_WaveDataSet(this.Sav_StudioSetPara.SelectedPart, source, 3);
						break;
					case 2:
						this.PCMS_PMTDataSet(this.Sav_StudioSetPara.SelectedPart, source, 3);
						break;
					case 3:
						this.PCMS_PitchDataSet(this.Sav_StudioSetPara.SelectedPart, source, 3);
						break;
					case 4:
						this.PCMS_TVFDataSet(this.Sav_StudioSetPara.SelectedPart, source, 3);
						break;
					case 5:
						this.PCMS_TVADataSet(this.Sav_StudioSetPara.SelectedPart, source, 3);
						break;
					case 6:
						this.PCMS_LFODataSet(this.Sav_StudioSetPara.SelectedPart, source, this.Sav_PCMS_Common[(int)this.Sav_StudioSetPara.SelectedPart].LFO_Current, 3);
						break;
					case 7:
						this.PCMS_StepLFODataSet(this.Sav_StudioSetPara.SelectedPart, source, 3);
						break;
					case 8:
						this.PCMS_OutputCtrlDataSet(this.Sav_StudioSetPara.SelectedPart, source, 3);
						break;
				}
				MainWindow.BulkDataSendFlag = false;
				MainWindow.PartialSelectFlag = true;
			}
		}

		/// <summary>
		/// Press flag for the first PCMS pitch envelope canvas. The canvases form their own drag
		/// group with the payload prefix "PCMS_PitchEnvCanvas", separate from the partial tiles.
		/// </summary>
		static private bool PCMS_PitchEnv1CanvasMouseClicked = false;

		private void PCMS_PitchEnv1Canvas_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
		{
			MainWindow.PCMS_PitchEnv1CanvasMouseClicked = true;
		}

		private void PCMS_PitchEnv1Canvas_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
		{
			MainWindow.PCMS_PitchEnv1CanvasMouseClicked = false;
		}

		private void PCMS_PitchEnv1Canvas_MouseLeave(object sender, MouseEventArgs e)
		{
			Mouse.OverrideCursor = null;
			MainWindow.PCMS_PitchEnv1CanvasMouseClicked = false;
		}

		private void PCMS_PitchEnv1Canvas_MouseEnter(object sender, MouseEventArgs e)
		{
			Mouse.OverrideCursor = Cursors.Hand;
		}

		private void PCMS_PitchEnv1Canvas_MouseMove(object sender, MouseEventArgs e)
		{
			if (MainWindow.PCMS_PitchEnv1CanvasMouseClicked && e.LeftButton == MouseButtonState.Pressed)
			{
				DataObject dataObject = new DataObject();
				// The payload puts the number after "Canvas", not after "PitchEnv" as the member
				// names do. The number therefore sits at index 19, the length of
				// "PCMS_PitchEnvCanvas".
				dataObject.SetData(DataFormats.UnicodeText, "PCMS_PitchEnvCanvas1");
				DragDrop.DoDragDrop((DependencyObject)e.Source, dataObject, DragDropEffects.Copy);
				MainWindow.PCMS_PitchEnv1CanvasMouseClicked = false;
			}
		}

		private void PCMS_PitchEnv1Canvas_DragOver(object sender, DragEventArgs e)
		{
			// Only payloads from the pitch envelope canvases pass this test; partial tile payloads
			// get None here.
			if ((e.Data.GetData(DataFormats.UnicodeText) as string ?? string.Empty).StartsWith("PCMS_PitchEnvCanvas", StringComparison.Ordinal))
			{
				if ((string)e.Data.GetData(DataFormats.UnicodeText) == "PCMS_PitchEnvCanvas1")
				{
					e.Effects = DragDropEffects.None;
					return;
				}
				e.Effects = DragDropEffects.Copy;
				return;
			}
			else
			{
				e.Effects = DragDropEffects.None;
			}
		}

		/// <summary>
		/// Unlike the tile drops, a canvas drop has no tab check and copies no partial switch: it
		/// copies only the pitch data, here into partial 0. Dropping canvas 2 gives Substring(19,
		/// 1) = "2" and source 1.
		/// </summary>
		private void PCMS_PitchEnv1Canvas_Drop(object sender, DragEventArgs e)
		{
			this.UndoDataCreate();
			MainWindow.UndoPart = this.Sav_StudioSetPara.SelectedPart;
			int source = int.Parse(((string)e.Data.GetData(DataFormats.UnicodeText)).Substring(19, 1)) - 1;
			MainWindow.PartialSelectFlag = false;
			MainWindow.BulkDataSendFlag = true;
			this.PCMS_PitchDataSet(this.Sav_StudioSetPara.SelectedPart, source, 0);
			MainWindow.BulkDataSendFlag = false;
			MainWindow.PartialSelectFlag = true;
		}

		/// <summary>
		/// Press flag for the second pitch envelope canvas.
		/// </summary>
		static private bool PCMS_PitchEnv2CanvasMouseClicked = false;

		private void PCMS_PitchEnv2Canvas_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
		{
			MainWindow.PCMS_PitchEnv2CanvasMouseClicked = true;
		}

		private void PCMS_PitchEnv2Canvas_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
		{
			MainWindow.PCMS_PitchEnv2CanvasMouseClicked = false;
		}

		private void PCMS_PitchEnv2Canvas_MouseLeave(object sender, MouseEventArgs e)
		{
			Mouse.OverrideCursor = null;
			MainWindow.PCMS_PitchEnv2CanvasMouseClicked = false;
		}

		private void PCMS_PitchEnv2Canvas_MouseEnter(object sender, MouseEventArgs e)
		{
			Mouse.OverrideCursor = Cursors.Hand;
		}

		private void PCMS_PitchEnv2Canvas_MouseMove(object sender, MouseEventArgs e)
		{
			if (MainWindow.PCMS_PitchEnv2CanvasMouseClicked && e.LeftButton == MouseButtonState.Pressed)
			{
				DataObject dataObject = new DataObject();
				dataObject.SetData(DataFormats.UnicodeText, "PCMS_PitchEnvCanvas2");
				DragDrop.DoDragDrop((DependencyObject)e.Source, dataObject, DragDropEffects.Copy);
				MainWindow.PCMS_PitchEnv2CanvasMouseClicked = false;
			}
		}

		private void PCMS_PitchEnv2Canvas_DragOver(object sender, DragEventArgs e)
		{
			if ((e.Data.GetData(DataFormats.UnicodeText) as string ?? string.Empty).StartsWith("PCMS_PitchEnvCanvas", StringComparison.Ordinal))
			{
				if ((string)e.Data.GetData(DataFormats.UnicodeText) == "PCMS_PitchEnvCanvas2")
				{
					e.Effects = DragDropEffects.None;
					return;
				}
				e.Effects = DragDropEffects.Copy;
				return;
			}
			else
			{
				e.Effects = DragDropEffects.None;
			}
		}

		/// <summary>
		/// Copies pitch data into partial 1 from the canvas named in the payload; for example,
		/// canvas 1 gives source 0 and canvas 3 gives source 2.
		/// </summary>
		private void PCMS_PitchEnv2Canvas_Drop(object sender, DragEventArgs e)
		{
			this.UndoDataCreate();
			MainWindow.UndoPart = this.Sav_StudioSetPara.SelectedPart;
			int source = int.Parse(((string)e.Data.GetData(DataFormats.UnicodeText)).Substring(19, 1)) - 1;
			MainWindow.PartialSelectFlag = false;
			MainWindow.BulkDataSendFlag = true;
			this.PCMS_PitchDataSet(this.Sav_StudioSetPara.SelectedPart, source, 1);
			MainWindow.BulkDataSendFlag = false;
			MainWindow.PartialSelectFlag = true;
		}

		/// <summary>
		/// Press flag for the third pitch envelope canvas. The handlers below set and clear it in
		/// the same way as the other canvas flags.
		/// </summary>
		static private bool PCMS_PitchEnv3CanvasMouseClicked = false;

		private void PCMS_PitchEnv3Canvas_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
		{
			MainWindow.PCMS_PitchEnv3CanvasMouseClicked = true;
		}

		private void PCMS_PitchEnv3Canvas_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
		{
			MainWindow.PCMS_PitchEnv3CanvasMouseClicked = false;
		}

		private void PCMS_PitchEnv3Canvas_MouseLeave(object sender, MouseEventArgs e)
		{
			// Leaving canvas 3 undoes its hand cursor and forgets any press.
			Mouse.OverrideCursor = null;
			MainWindow.PCMS_PitchEnv3CanvasMouseClicked = false;
		}

		private void PCMS_PitchEnv3Canvas_MouseEnter(object sender, MouseEventArgs e)
		{
			Mouse.OverrideCursor = Cursors.Hand;
		}


		/// <summary>
		/// A uint constant equal to zero. As a private member of the partial class MainWindow, it
		/// is visible from every part of that class.
		/// </summary>
		private const uint None = 0U;


	}
}
