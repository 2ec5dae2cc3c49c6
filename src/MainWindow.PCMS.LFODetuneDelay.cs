/*
 * Event handlers for the per-partial LFO rate, rate detune, offset, delay time and delay time KF
 * controls. Each kind has four controls, one per partial. Each handler reads its control's value
 * and stores it as a byte in Sav_PCMS_LFO, indexed by the selected part, the control's zero-based
 * partial index and the LFO chosen by LFO_Current. It then passes the same value, with a parameter
 * name string, to SendPCMSLFOParaMIDIData. When PartialSelectFlag is true and the source partial's
 * box is checked, the value is copied into the matching controls of the other checked partials,
 * which raises their own handlers so those partials are stored and sent too.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace Integra_7Editor {

	public partial class MainWindow : Window, IDisposable {
		/// <summary>
		/// Event handler. Called by PCMS_LFORate4ComboBox for selection changed event.
		/// </summary>
		/// <param name="sender">Event source.</param>
		/// <param name="e">Event arguments.</param>
		private void PCMS_LFORate4ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e) {
			// Control suffix 4 maps to partial index 3, because the array's second index is
			// zero-based and suffixes 1 to 4 become 0 to 3. The third index is read from
			// LFO_Current of the selected part, so this control writes into whichever LFO that
			// part currently has selected.
			Sav_PCMS_LFO[(int)Sav_StudioSetPara.SelectedPart,
						 3,
						 Sav_PCMS_Common[(int)Sav_StudioSetPara.SelectedPart].LFO_Current].Rate =
				(byte)PCMS_LFORate4ComboBox.SelectedIndex;

			// The store above comes first, so the saved state already holds the new rate when this
			// call runs. The raw SelectedIndex is passed, the same number that was just stored as
			// a byte, with the same part, partial and LFO indexes used for the array slot.
			SendPCMSLFOParaMIDIData(
					"PCMS_LFORate",
					PCMS_LFORate4ComboBox.SelectedIndex,
					Sav_StudioSetPara.SelectedPart,
					3,
					Sav_PCMS_Common[(int)Sav_StudioSetPara.SelectedPart].LFO_Current);

			// Linking happens only while PartialSelectFlag is true and the partial that changed is
			// itself checked. If the source box is unchecked, checked targets keep their own
			// values.
			if (true == PartialSelectFlag) {
				if (true == PCMS_PartialSelBox4.IsChecked) {
					// Each assignment raises the target combo box's own handler, which stores and
					// sends that partial. WPF raises no selection change when the index already
					// matches, so the target's handler cannot bounce the value back here
					// endlessly.
					if (true == PCMS_PartialSelBox1.IsChecked)
						PCMS_LFORate1ComboBox.SelectedIndex = PCMS_LFORate4ComboBox.SelectedIndex;
					if (true == PCMS_PartialSelBox2.IsChecked)
						PCMS_LFORate2ComboBox.SelectedIndex = PCMS_LFORate4ComboBox.SelectedIndex;
					if (true == PCMS_PartialSelBox3.IsChecked)
						PCMS_LFORate3ComboBox.SelectedIndex = PCMS_LFORate4ComboBox.SelectedIndex;
				}
			}

		}

		/// <summary>
		/// Event handler. Called by PCMS_LFORateDetune1ScrollBar for value changed event.
		/// </summary>
		/// <param name="sender">Event source.</param>
		/// <param name="e">Event arguments.</param>
		private void PCMS_LFORateDetune1ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e) {
			// The text block shows the value truncated toward zero, so a Value of 12.7 shows as
			// 12, the same number stored and sent below.
			PCMS_LFORateDetune1TextBlock.Text = ((int)PCMS_LFORateDetune1ScrollBar.Value).ToString();
			// Partial index 0 for control suffix 1. The double is cast straight to byte, which
			// also truncates, so a Value of 12.7 is saved as RateDetune 12.
			Sav_PCMS_LFO[(int)Sav_StudioSetPara.SelectedPart,
						 0,
						 Sav_PCMS_Common[(int)Sav_StudioSetPara.SelectedPart].LFO_Current].RateDetune =
				(byte)PCMS_LFORateDetune1ScrollBar.Value;

			// The value is cast to int for sending, so it matches the byte stored above and the
			// number shown in the text block.
			SendPCMSLFOParaMIDIData(
					"PCMS_LFORateDetune",
					(int)PCMS_LFORateDetune1ScrollBar.Value,
					Sav_StudioSetPara.SelectedPart,
					0,
					Sav_PCMS_Common[(int)Sav_StudioSetPara.SelectedPart].LFO_Current);

			// Example: boxes 1, 2 and 4 are checked and this scroll bar moves to 30. Partial 2's
			// scroll bar is set to 30, and its handler stores and sends that partial. It also sets
			// partial 4 to 30, whose handler stores and sends before control returns here. The
			// later assignment to partial 4 then finds 30 already set and raises nothing.
			if (true == PartialSelectFlag) {
				if (true == PCMS_PartialSelBox1.IsChecked) {
					if (true == PCMS_PartialSelBox2.IsChecked)
						PCMS_LFORateDetune2ScrollBar.Value = PCMS_LFORateDetune1ScrollBar.Value;
					if (true == PCMS_PartialSelBox3.IsChecked)
						PCMS_LFORateDetune3ScrollBar.Value = PCMS_LFORateDetune1ScrollBar.Value;
					if (true == PCMS_PartialSelBox4.IsChecked)
						PCMS_LFORateDetune4ScrollBar.Value = PCMS_LFORateDetune1ScrollBar.Value;
				}
			}

		}

		/// <summary>
		/// Event handler. Called by PCMS_LFORateDetune2ScrollBar for value changed event.
		/// </summary>
		/// <param name="sender">Event source.</param>
		/// <param name="e">Event arguments.</param>
		private void PCMS_LFORateDetune2ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e) {
			// Same steps as the partial 1 handler: the text block is updated first, then the slot
			// for partial index 1 is written.
			PCMS_LFORateDetune2TextBlock.Text = ((int)PCMS_LFORateDetune2ScrollBar.Value).ToString();
			Sav_PCMS_LFO[(int)Sav_StudioSetPara.SelectedPart,
						 1,
						 Sav_PCMS_Common[(int)Sav_StudioSetPara.SelectedPart].LFO_Current].RateDetune =
				(byte)PCMS_LFORateDetune2ScrollBar.Value;

			// Index 1 here must agree with the index used in the store above, or the saved state
			// and the sent message would describe different partials.
			SendPCMSLFOParaMIDIData(
					"PCMS_LFORateDetune",
					(int)PCMS_LFORateDetune2ScrollBar.Value,
					Sav_StudioSetPara.SelectedPart,
					1,
					Sav_PCMS_Common[(int)Sav_StudioSetPara.SelectedPart].LFO_Current);

			// Partial 2 copies to partials 1, 3 and 4 in that order, skipping itself. Each copy
			// that changes a value sends its own message before the next box is checked.
			if (true == PartialSelectFlag) {
				if (true == PCMS_PartialSelBox2.IsChecked) {
					if (true == PCMS_PartialSelBox1.IsChecked)
						PCMS_LFORateDetune1ScrollBar.Value = PCMS_LFORateDetune2ScrollBar.Value;
					if (true == PCMS_PartialSelBox3.IsChecked)
						PCMS_LFORateDetune3ScrollBar.Value = PCMS_LFORateDetune2ScrollBar.Value;
					if (true == PCMS_PartialSelBox4.IsChecked)
						PCMS_LFORateDetune4ScrollBar.Value = PCMS_LFORateDetune2ScrollBar.Value;
				}
			}

		}

		/// <summary>
		/// Event handler. Called by PCMS_LFORateDetune3ScrollBar for value changed event.
		/// </summary>
		/// <param name="sender">Event source.</param>
		/// <param name="e">Event arguments.</param>
		private void PCMS_LFORateDetune3ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e) {
			// The displayed text and the stored byte both come from the same truncated Value, so
			// they never disagree for partial 3.
			PCMS_LFORateDetune3TextBlock.Text = ((int)PCMS_LFORateDetune3ScrollBar.Value).ToString();
			// Partial index 2 for control suffix 3.
			Sav_PCMS_LFO[(int)Sav_StudioSetPara.SelectedPart,
						 2,
						 Sav_PCMS_Common[(int)Sav_StudioSetPara.SelectedPart].LFO_Current].RateDetune =
				(byte)PCMS_LFORateDetune3ScrollBar.Value;

			SendPCMSLFOParaMIDIData(
					"PCMS_LFORateDetune",
					(int)PCMS_LFORateDetune3ScrollBar.Value,
					Sav_StudioSetPara.SelectedPart,
					2,
					Sav_PCMS_Common[(int)Sav_StudioSetPara.SelectedPart].LFO_Current);

			// Only partial 3's own box gates the copying. Partials 1, 2 and 4 are each copied on
			// their own checks, so any subset of them can follow.
			if (true == PartialSelectFlag) {
				if (true == PCMS_PartialSelBox3.IsChecked) {
					if (true == PCMS_PartialSelBox1.IsChecked)
						PCMS_LFORateDetune1ScrollBar.Value = PCMS_LFORateDetune3ScrollBar.Value;
					if (true == PCMS_PartialSelBox2.IsChecked)
						PCMS_LFORateDetune2ScrollBar.Value = PCMS_LFORateDetune3ScrollBar.Value;
					if (true == PCMS_PartialSelBox4.IsChecked)
						PCMS_LFORateDetune4ScrollBar.Value = PCMS_LFORateDetune3ScrollBar.Value;
				}
			}

		}

		/// <summary>
		/// Event handler. Called by PCMS_LFORateDetune4ScrollBar for value changed event.
		/// </summary>
		/// <param name="sender">Event source.</param>
		/// <param name="e">Event arguments.</param>
		private void PCMS_LFORateDetune4ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e) {
			// Partial 4 handler, the last of the four rate detune handlers, writing partial index
			// 3.
			PCMS_LFORateDetune4TextBlock.Text = ((int)PCMS_LFORateDetune4ScrollBar.Value).ToString();
			Sav_PCMS_LFO[(int)Sav_StudioSetPara.SelectedPart,
						 3,
						 Sav_PCMS_Common[(int)Sav_StudioSetPara.SelectedPart].LFO_Current].RateDetune =
				(byte)PCMS_LFORateDetune4ScrollBar.Value;

			SendPCMSLFOParaMIDIData(
					"PCMS_LFORateDetune",
					(int)PCMS_LFORateDetune4ScrollBar.Value,
					Sav_StudioSetPara.SelectedPart,
					3,
					Sav_PCMS_Common[(int)Sav_StudioSetPara.SelectedPart].LFO_Current);

			// When this handler runs because another partial copied into it, this box is already
			// checked. Any copies back to partials that already hold the value raise no further
			// events.
			if (true == PartialSelectFlag) {
				if (true == PCMS_PartialSelBox4.IsChecked) {
					if (true == PCMS_PartialSelBox1.IsChecked)
						PCMS_LFORateDetune1ScrollBar.Value = PCMS_LFORateDetune4ScrollBar.Value;
					if (true == PCMS_PartialSelBox2.IsChecked)
						PCMS_LFORateDetune2ScrollBar.Value = PCMS_LFORateDetune4ScrollBar.Value;
					if (true == PCMS_PartialSelBox3.IsChecked)
						PCMS_LFORateDetune3ScrollBar.Value = PCMS_LFORateDetune4ScrollBar.Value;
				}
			}

		}

		/// <summary>
		/// Event handler. Called by PCMS_LFOOffset1ComboBox for selection changed event.
		/// </summary>
		/// <param name="sender">Event source.</param>
		/// <param name="e">Event arguments.</param>
		private void PCMS_LFOOffset1ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e) {
			// The offset list's SelectedIndex is stored as the byte itself, so the order of the
			// list's items defines the numbers kept and sent. For example, the item at position 2
			// is stored and sent as 2.
			Sav_PCMS_LFO[(int)Sav_StudioSetPara.SelectedPart,
						 0,
						 Sav_PCMS_Common[(int)Sav_StudioSetPara.SelectedPart].LFO_Current].Offset =
				(byte)PCMS_LFOOffset1ComboBox.SelectedIndex;

			// Besides the value and indexes, the name string is the only thing that distinguishes
			// this call from the other handlers' calls, so it must stay paired with the Offset
			// field written above.
			SendPCMSLFOParaMIDIData(
					"PCMS_LFOOffset",
					PCMS_LFOOffset1ComboBox.SelectedIndex,
					Sav_StudioSetPara.SelectedPart,
					0,
					Sav_PCMS_Common[(int)Sav_StudioSetPara.SelectedPart].LFO_Current);

			// Same linking rule as the other parameters: partial 1 must be checked before its
			// offset is copied to partials 2, 3 and 4.
			if (true == PartialSelectFlag) {
				if (true == PCMS_PartialSelBox1.IsChecked) {
					if (true == PCMS_PartialSelBox2.IsChecked)
						PCMS_LFOOffset2ComboBox.SelectedIndex = PCMS_LFOOffset1ComboBox.SelectedIndex;
					if (true == PCMS_PartialSelBox3.IsChecked)
						PCMS_LFOOffset3ComboBox.SelectedIndex = PCMS_LFOOffset1ComboBox.SelectedIndex;
					if (true == PCMS_PartialSelBox4.IsChecked)
						PCMS_LFOOffset4ComboBox.SelectedIndex = PCMS_LFOOffset1ComboBox.SelectedIndex;
				}
			}

		}

		/// <summary>
		/// Event handler. Called by PCMS_LFOOffset2ComboBox for selection changed event.
		/// </summary>
		/// <param name="sender">Event source.</param>
		/// <param name="e">Event arguments.</param>
		private void PCMS_LFOOffset2ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e) {
			// Partial index 1. LFO_Current is read again for each use, so the store and the send
			// both use whichever LFO the selected part has at this moment.
			Sav_PCMS_LFO[(int)Sav_StudioSetPara.SelectedPart,
						 1,
						 Sav_PCMS_Common[(int)Sav_StudioSetPara.SelectedPart].LFO_Current].Offset =
				(byte)PCMS_LFOOffset2ComboBox.SelectedIndex;

			SendPCMSLFOParaMIDIData(
					"PCMS_LFOOffset",
					PCMS_LFOOffset2ComboBox.SelectedIndex,
					Sav_StudioSetPara.SelectedPart,
					1,
					Sav_PCMS_Common[(int)Sav_StudioSetPara.SelectedPart].LFO_Current);

			// Copies of partial 2's offset run the target handlers synchronously, one after
			// another, before this handler returns.
			if (true == PartialSelectFlag) {
				if (true == PCMS_PartialSelBox2.IsChecked) {
					if (true == PCMS_PartialSelBox1.IsChecked)
						PCMS_LFOOffset1ComboBox.SelectedIndex = PCMS_LFOOffset2ComboBox.SelectedIndex;
					if (true == PCMS_PartialSelBox3.IsChecked)
						PCMS_LFOOffset3ComboBox.SelectedIndex = PCMS_LFOOffset2ComboBox.SelectedIndex;
					if (true == PCMS_PartialSelBox4.IsChecked)
						PCMS_LFOOffset4ComboBox.SelectedIndex = PCMS_LFOOffset2ComboBox.SelectedIndex;
				}
			}

		}

		/// <summary>
		/// Event handler. Called by PCMS_LFOOffset3ComboBox for selection changed event.
		/// </summary>
		/// <param name="sender">Event source.</param>
		/// <param name="e">Event arguments.</param>
		private void PCMS_LFOOffset3ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e) {
			// Partial index 2 for control suffix 3.
			Sav_PCMS_LFO[(int)Sav_StudioSetPara.SelectedPart,
						 2,
						 Sav_PCMS_Common[(int)Sav_StudioSetPara.SelectedPart].LFO_Current].Offset =
				(byte)PCMS_LFOOffset3ComboBox.SelectedIndex;

			SendPCMSLFOParaMIDIData(
					"PCMS_LFOOffset",
					PCMS_LFOOffset3ComboBox.SelectedIndex,
					Sav_StudioSetPara.SelectedPart,
					2,
					Sav_PCMS_Common[(int)Sav_StudioSetPara.SelectedPart].LFO_Current);

			// Copies go to partials 1, 2 and 4 only when partial 3 is checked. A partial whose box
			// is unchecked keeps its own offset.
			if (true == PartialSelectFlag) {
				if (true == PCMS_PartialSelBox3.IsChecked) {
					if (true == PCMS_PartialSelBox1.IsChecked)
						PCMS_LFOOffset1ComboBox.SelectedIndex = PCMS_LFOOffset3ComboBox.SelectedIndex;
					if (true == PCMS_PartialSelBox2.IsChecked)
						PCMS_LFOOffset2ComboBox.SelectedIndex = PCMS_LFOOffset3ComboBox.SelectedIndex;
					if (true == PCMS_PartialSelBox4.IsChecked)
						PCMS_LFOOffset4ComboBox.SelectedIndex = PCMS_LFOOffset3ComboBox.SelectedIndex;
				}
			}

		}

		/// <summary>
		/// Event handler. Called by PCMS_LFOOffset4ComboBox for selection changed event.
		/// </summary>
		/// <param name="sender">Event source.</param>
		/// <param name="e">Event arguments.</param>
		private void PCMS_LFOOffset4ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e) {
			// Partial index 3 for control suffix 4, the last offset control.
			Sav_PCMS_LFO[(int)Sav_StudioSetPara.SelectedPart,
						 3,
						 Sav_PCMS_Common[(int)Sav_StudioSetPara.SelectedPart].LFO_Current].Offset =
				(byte)PCMS_LFOOffset4ComboBox.SelectedIndex;

			SendPCMSLFOParaMIDIData(
					"PCMS_LFOOffset",
					PCMS_LFOOffset4ComboBox.SelectedIndex,
					Sav_StudioSetPara.SelectedPart,
					3,
					Sav_PCMS_Common[(int)Sav_StudioSetPara.SelectedPart].LFO_Current);

			// Targets are visited in ascending order, 1, 2 then 3, so their messages are sent in
			// that order unless a nested handler has already set one of them.
			if (true == PartialSelectFlag) {
				if (true == PCMS_PartialSelBox4.IsChecked) {
					if (true == PCMS_PartialSelBox1.IsChecked)
						PCMS_LFOOffset1ComboBox.SelectedIndex = PCMS_LFOOffset4ComboBox.SelectedIndex;
					if (true == PCMS_PartialSelBox2.IsChecked)
						PCMS_LFOOffset2ComboBox.SelectedIndex = PCMS_LFOOffset4ComboBox.SelectedIndex;
					if (true == PCMS_PartialSelBox3.IsChecked)
						PCMS_LFOOffset3ComboBox.SelectedIndex = PCMS_LFOOffset4ComboBox.SelectedIndex;
				}
			}

		}

		/// <summary>
		/// Event handler. Called by PCMS_LFODelayTime1ScrollBar for value changed event.
		/// </summary>
		/// <param name="sender">Event source.</param>
		/// <param name="e">Event arguments.</param>
		private void PCMS_LFODelayTime1ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e) {
			// Delay time follows the same display, truncate and store steps as rate detune, but
			// writes the DelayTime field.
			PCMS_LFODelayTime1TextBlock.Text = ((int)PCMS_LFODelayTime1ScrollBar.Value).ToString();
			Sav_PCMS_LFO[(int)Sav_StudioSetPara.SelectedPart,
						 0,
						 Sav_PCMS_Common[(int)Sav_StudioSetPara.SelectedPart].LFO_Current].DelayTime =
				(byte)PCMS_LFODelayTime1ScrollBar.Value;

			// The name "PCMS_LFODelayTime" pairs this call with the DelayTime field written above.
			SendPCMSLFOParaMIDIData(
					"PCMS_LFODelayTime",
					(int)PCMS_LFODelayTime1ScrollBar.Value,
					Sav_StudioSetPara.SelectedPart,
					0,
					Sav_PCMS_Common[(int)Sav_StudioSetPara.SelectedPart].LFO_Current);

			// Example: only boxes 1 and 3 are checked and this scroll bar moves to 64. Partial 3
			// is set to 64, and its handler stores and sends that partial. Partials 2 and 4 are
			// untouched.
			if (true == PartialSelectFlag) {
				if (true == PCMS_PartialSelBox1.IsChecked) {
					if (true == PCMS_PartialSelBox2.IsChecked)
						PCMS_LFODelayTime2ScrollBar.Value = PCMS_LFODelayTime1ScrollBar.Value;
					if (true == PCMS_PartialSelBox3.IsChecked)
						PCMS_LFODelayTime3ScrollBar.Value = PCMS_LFODelayTime1ScrollBar.Value;
					if (true == PCMS_PartialSelBox4.IsChecked)
						PCMS_LFODelayTime4ScrollBar.Value = PCMS_LFODelayTime1ScrollBar.Value;
				}
			}

		}

		/// <summary>
		/// Event handler. Called by PCMS_LFODelayTime2ScrollBar for value changed event.
		/// </summary>
		/// <param name="sender">Event source.</param>
		/// <param name="e">Event arguments.</param>
		private void PCMS_LFODelayTime2ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e) {
			// Partial 2's delay time, shown truncated, so a Value of 5.9 shows as 5 and is stored
			// and sent as 5.
			PCMS_LFODelayTime2TextBlock.Text = ((int)PCMS_LFODelayTime2ScrollBar.Value).ToString();
			// Partial index 1 for control suffix 2.
			Sav_PCMS_LFO[(int)Sav_StudioSetPara.SelectedPart,
						 1,
						 Sav_PCMS_Common[(int)Sav_StudioSetPara.SelectedPart].LFO_Current].DelayTime =
				(byte)PCMS_LFODelayTime2ScrollBar.Value;

			SendPCMSLFOParaMIDIData(
					"PCMS_LFODelayTime",
					(int)PCMS_LFODelayTime2ScrollBar.Value,
					Sav_StudioSetPara.SelectedPart,
					1,
					Sav_PCMS_Common[(int)Sav_StudioSetPara.SelectedPart].LFO_Current);

			// The linked copies reuse partial 2's Value as a double, so every target receives
			// exactly the same number before its own truncation.
			if (true == PartialSelectFlag) {
				if (true == PCMS_PartialSelBox2.IsChecked) {
					if (true == PCMS_PartialSelBox1.IsChecked)
						PCMS_LFODelayTime1ScrollBar.Value = PCMS_LFODelayTime2ScrollBar.Value;
					if (true == PCMS_PartialSelBox3.IsChecked)
						PCMS_LFODelayTime3ScrollBar.Value = PCMS_LFODelayTime2ScrollBar.Value;
					if (true == PCMS_PartialSelBox4.IsChecked)
						PCMS_LFODelayTime4ScrollBar.Value = PCMS_LFODelayTime2ScrollBar.Value;
				}
			}

		}

		/// <summary>
		/// Event handler. Called by PCMS_LFODelayTime3ScrollBar for value changed event.
		/// </summary>
		/// <param name="sender">Event source.</param>
		/// <param name="e">Event arguments.</param>
		private void PCMS_LFODelayTime3ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e) {
			// Partial 3 delay time handler, writing partial index 2.
			PCMS_LFODelayTime3TextBlock.Text = ((int)PCMS_LFODelayTime3ScrollBar.Value).ToString();
			Sav_PCMS_LFO[(int)Sav_StudioSetPara.SelectedPart,
						 2,
						 Sav_PCMS_Common[(int)Sav_StudioSetPara.SelectedPart].LFO_Current].DelayTime =
				(byte)PCMS_LFODelayTime3ScrollBar.Value;

			SendPCMSLFOParaMIDIData(
					"PCMS_LFODelayTime",
					(int)PCMS_LFODelayTime3ScrollBar.Value,
					Sav_StudioSetPara.SelectedPart,
					2,
					Sav_PCMS_Common[(int)Sav_StudioSetPara.SelectedPart].LFO_Current);

			// Partial 3 gates the copy to partials 1, 2 and 4.
			if (true == PartialSelectFlag) {
				if (true == PCMS_PartialSelBox3.IsChecked) {
					if (true == PCMS_PartialSelBox1.IsChecked)
						PCMS_LFODelayTime1ScrollBar.Value = PCMS_LFODelayTime3ScrollBar.Value;
					if (true == PCMS_PartialSelBox2.IsChecked)
						PCMS_LFODelayTime2ScrollBar.Value = PCMS_LFODelayTime3ScrollBar.Value;
					if (true == PCMS_PartialSelBox4.IsChecked)
						PCMS_LFODelayTime4ScrollBar.Value = PCMS_LFODelayTime3ScrollBar.Value;
				}
			}

		}

		/// <summary>
		/// Event handler. Called by PCMS_LFODelayTime4ScrollBar for value changed event.
		/// </summary>
		/// <param name="sender">Event source.</param>
		/// <param name="e">Event arguments.</param>
		private void PCMS_LFODelayTime4ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e) {
			// Partial 4 delay time handler, writing partial index 3.
			PCMS_LFODelayTime4TextBlock.Text = ((int)PCMS_LFODelayTime4ScrollBar.Value).ToString();
			Sav_PCMS_LFO[(int)Sav_StudioSetPara.SelectedPart,
						 3,
						 Sav_PCMS_Common[(int)Sav_StudioSetPara.SelectedPart].LFO_Current].DelayTime =
				(byte)PCMS_LFODelayTime4ScrollBar.Value;

			SendPCMSLFOParaMIDIData(
					"PCMS_LFODelayTime",
					(int)PCMS_LFODelayTime4ScrollBar.Value,
					Sav_StudioSetPara.SelectedPart,
					3,
					Sav_PCMS_Common[(int)Sav_StudioSetPara.SelectedPart].LFO_Current);

			// Partial 4 gates the copy to partials 1, 2 and 3, in that order.
			if (true == PartialSelectFlag) {
				if (true == PCMS_PartialSelBox4.IsChecked) {
					if (true == PCMS_PartialSelBox1.IsChecked)
						PCMS_LFODelayTime1ScrollBar.Value = PCMS_LFODelayTime4ScrollBar.Value;
					if (true == PCMS_PartialSelBox2.IsChecked)
						PCMS_LFODelayTime2ScrollBar.Value = PCMS_LFODelayTime4ScrollBar.Value;
					if (true == PCMS_PartialSelBox3.IsChecked)
						PCMS_LFODelayTime3ScrollBar.Value = PCMS_LFODelayTime4ScrollBar.Value;
				}
			}

		}

		/// <summary>
		/// Event handler. Called by PCMS_LFODelayTimeKF1ComboBox for selection changed event.
		/// </summary>
		/// <param name="sender">Event source.</param>
		/// <param name="e">Event arguments.</param>
		private void PCMS_LFODelayTimeKF1ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e) {
			// Delay time KF comes from a combo box, so no text block is updated. The selection
			// index itself is the value stored in DelayTimeKF and sent.
			Sav_PCMS_LFO[(int)Sav_StudioSetPara.SelectedPart,
						 0,
						 Sav_PCMS_Common[(int)Sav_StudioSetPara.SelectedPart].LFO_Current].DelayTimeKF =
				(byte)PCMS_LFODelayTimeKF1ComboBox.SelectedIndex;

			// Sent with partial index 0, matching the slot written above.
			SendPCMSLFOParaMIDIData(
					"PCMS_LFODelayTimeKF",
					PCMS_LFODelayTimeKF1ComboBox.SelectedIndex,
					Sav_StudioSetPara.SelectedPart,
					0,
					Sav_PCMS_Common[(int)Sav_StudioSetPara.SelectedPart].LFO_Current);

			// Partial 1's KF choice is copied to partials 2, 3 and 4 only while linking is on and
			// partial 1 is checked.
			if (true == PartialSelectFlag) {
				if (true == PCMS_PartialSelBox1.IsChecked) {
					if (true == PCMS_PartialSelBox2.IsChecked)
						PCMS_LFODelayTimeKF2ComboBox.SelectedIndex = PCMS_LFODelayTimeKF1ComboBox.SelectedIndex;
					if (true == PCMS_PartialSelBox3.IsChecked)
						PCMS_LFODelayTimeKF3ComboBox.SelectedIndex = PCMS_LFODelayTimeKF1ComboBox.SelectedIndex;
					if (true == PCMS_PartialSelBox4.IsChecked)
						PCMS_LFODelayTimeKF4ComboBox.SelectedIndex = PCMS_LFODelayTimeKF1ComboBox.SelectedIndex;
				}
			}

		}

		/// <summary>
		/// Event handler. Called by PCMS_LFODelayTimeKF2ComboBox for selection changed event.
		/// </summary>
		/// <param name="sender">Event source.</param>
		/// <param name="e">Event arguments.</param>
		private void PCMS_LFODelayTimeKF2ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e) {
			// Partial index 1 for control suffix 2.
			Sav_PCMS_LFO[(int)Sav_StudioSetPara.SelectedPart,
						 1,
						 Sav_PCMS_Common[(int)Sav_StudioSetPara.SelectedPart].LFO_Current].DelayTimeKF =
				(byte)PCMS_LFODelayTimeKF2ComboBox.SelectedIndex;

			SendPCMSLFOParaMIDIData(
					"PCMS_LFODelayTimeKF",
					PCMS_LFODelayTimeKF2ComboBox.SelectedIndex,
					Sav_StudioSetPara.SelectedPart,
					1,
					Sav_PCMS_Common[(int)Sav_StudioSetPara.SelectedPart].LFO_Current);

			// A target whose selection already matches raises no SelectionChanged, so no duplicate
			// message is sent for it.
			if (true == PartialSelectFlag) {
				if (true == PCMS_PartialSelBox2.IsChecked) {
					if (true == PCMS_PartialSelBox1.IsChecked)
						PCMS_LFODelayTimeKF1ComboBox.SelectedIndex = PCMS_LFODelayTimeKF2ComboBox.SelectedIndex;
					if (true == PCMS_PartialSelBox3.IsChecked)
						PCMS_LFODelayTimeKF3ComboBox.SelectedIndex = PCMS_LFODelayTimeKF2ComboBox.SelectedIndex;
					if (true == PCMS_PartialSelBox4.IsChecked)
						PCMS_LFODelayTimeKF4ComboBox.SelectedIndex = PCMS_LFODelayTimeKF2ComboBox.SelectedIndex;
				}
			}

		}

		/// <summary>
		/// Event handler. Called by PCMS_LFODelayTimeKF3ComboBox for selection changed event.
		/// </summary>
		/// <param name="sender">Event source.</param>
		/// <param name="e">Event arguments.</param>
		private void PCMS_LFODelayTimeKF3ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e) {
			// Partial index 2 for control suffix 3.
			Sav_PCMS_LFO[(int)Sav_StudioSetPara.SelectedPart,
						 2,
						 Sav_PCMS_Common[(int)Sav_StudioSetPara.SelectedPart].LFO_Current].DelayTimeKF =
				(byte)PCMS_LFODelayTimeKF3ComboBox.SelectedIndex;

			SendPCMSLFOParaMIDIData(
					"PCMS_LFODelayTimeKF",
					PCMS_LFODelayTimeKF3ComboBox.SelectedIndex,
					Sav_StudioSetPara.SelectedPart,
					2,
					Sav_PCMS_Common[(int)Sav_StudioSetPara.SelectedPart].LFO_Current);

			// Partial 3 gates the copy of its KF choice to partials 1, 2 and 4, each of which then
			// runs its own store and send.
			if (true == PartialSelectFlag) {
				if (true == PCMS_PartialSelBox3.IsChecked) {
					if (true == PCMS_PartialSelBox1.IsChecked)
						PCMS_LFODelayTimeKF1ComboBox.SelectedIndex = PCMS_LFODelayTimeKF3ComboBox.SelectedIndex;
					if (true == PCMS_PartialSelBox2.IsChecked)
						PCMS_LFODelayTimeKF2ComboBox.SelectedIndex = PCMS_LFODelayTimeKF3ComboBox.SelectedIndex;
					if (true == PCMS_PartialSelBox4.IsChecked)
						PCMS_LFODelayTimeKF4ComboBox.SelectedIndex = PCMS_LFODelayTimeKF3ComboBox.SelectedIndex;
				}
			}

		}
	}
}
