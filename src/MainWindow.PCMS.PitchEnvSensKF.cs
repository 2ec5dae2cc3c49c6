/*
 * Event handlers for the pitch-envelope controls of four partials: the T1 and T4
 * velocity-sensitivity scroll bars, the time key-follow combo boxes and the first time scroll
 * bars. Each handler first refreshes its text label, if it has one. Unless ParaDataSetFlag is set,
 * it then writes the control value into Sav_PCMS_Pitch at [selected part, partial index] and
 * passes that stored byte to SendPCMSParaMIDIData under a parameter name. When PartialSelectFlag
 * is on and the source partial's box is checked, the value is copied onto the same control of
 * every other checked partial, and that control's own handler then stores and sends it. The Time1
 * handlers also call PCM_PitchEnvImageRendering for their partial.
 */
using System;
using System.IO.Ports;
using System.Media;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Ink;
using System.Windows.Markup;
using System.Windows.Media.Animation;
using System.Windows.Threading;

namespace Integra_7Editor
{
	public partial class MainWindow : Window, IDisposable, IComponentConnector
	{
		/// <summary>
		/// Handles partial 1 (array and send index 0) of the T1 velocity-sensitivity bar. The label
		/// shows the raw value minus 63, so a raw 63 reads as 0 and higher values carry a plus
		/// sign.
		/// </summary>
		private void PCMS_PitchEnvT1VSens1ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
		{
			// The plus sign is added only above 63; below it the subtraction already produces a
			// minus sign, and 63 itself shows a plain 0. For example, 70 shows +7 and 50 shows
			// -13.
			if ((int)this.PCMS_PitchEnvT1VSens1ScrollBar.Value > 63)
			{
				// The int cast truncates before the subtraction, so a fractional bar value such as
				// 70.6 still shows +7, matching the byte that is stored below.
				this.PCMS_PitchEnvT1VSens1TextBlock.Text = "+" + ((int)this.PCMS_PitchEnvT1VSens1ScrollBar.Value - 63).ToString();
			}
			else
			{
				this.PCMS_PitchEnvT1VSens1TextBlock.Text = ((int)this.PCMS_PitchEnvT1VSens1ScrollBar.Value - 63).ToString();
			}
			// The label is refreshed even while ParaDataSetFlag is set, but storing, sending and
			// linking are skipped then. Code that loads values into the controls with the flag set
			// therefore updates the display without writing back or sending MIDI data.
			if (!ParaDataSetFlag)
			{
				// The byte cast truncates the double Value. The send then reads the field back, so
				// the value sent is exactly the byte that was saved. The first index is the
				// selected part and the second is the partial, 0 here.
				this.Sav_PCMS_Pitch[(int)this.Sav_StudioSetPara.SelectedPart, 0].PitchEnvT1VSens = (byte)this.PCMS_PitchEnvT1VSens1ScrollBar.Value;
				this.SendPCMSParaMIDIData("PCMS_PitchEnvT1VSens", this.Sav_PCMS_Pitch[(int)this.Sav_StudioSetPara.SelectedPart, 0].PitchEnvT1VSens, (int)this.Sav_StudioSetPara.SelectedPart, 0);
				// Values spread only from a partial whose own box is checked; changing an
				// unchecked partial affects that partial alone, even when others are checked.
				if (PartialSelectFlag)
				{
					if (this.PCMS_PartialSelBox1.IsChecked == true)
					{
						if (this.PCMS_PartialSelBox2.IsChecked == true)
						{
							// Setting another bar's Value raises that bar's ValueChanged handler,
							// which stores and sends for its own partial. WPF raises ValueChanged
							// only when the value actually differs, so the linked handler's copy
							// back to this bar, and to bars already equal, raises nothing further
							// and the chain stops.
							this.PCMS_PitchEnvT1VSens2ScrollBar.Value = this.PCMS_PitchEnvT1VSens1ScrollBar.Value;
						}
						if (this.PCMS_PartialSelBox3.IsChecked == true)
						{
							this.PCMS_PitchEnvT1VSens3ScrollBar.Value = this.PCMS_PitchEnvT1VSens1ScrollBar.Value;
						}
						if (this.PCMS_PartialSelBox4.IsChecked == true)
						{
							this.PCMS_PitchEnvT1VSens4ScrollBar.Value = this.PCMS_PitchEnvT1VSens1ScrollBar.Value;
						}
					}
				}
			}
		}

		/// <summary>
		/// Partial 2 version of the T1 handler, using array and send index 1. Box 2 is the source
		/// check here, and the value is copied to boxes 1, 3 and 4.
		/// </summary>
		private void PCMS_PitchEnvT1VSens2ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
		{
			if ((int)this.PCMS_PitchEnvT1VSens2ScrollBar.Value > 63)
			{
				this.PCMS_PitchEnvT1VSens2TextBlock.Text = "+" + ((int)this.PCMS_PitchEnvT1VSens2ScrollBar.Value - 63).ToString();
			}
			else
			{
				this.PCMS_PitchEnvT1VSens2TextBlock.Text = ((int)this.PCMS_PitchEnvT1VSens2ScrollBar.Value - 63).ToString();
			}
			// As for partial 1, a set ParaDataSetFlag leaves only the label refresh above in
			// effect.
			if (!ParaDataSetFlag)
			{
				this.Sav_PCMS_Pitch[(int)this.Sav_StudioSetPara.SelectedPart, 1].PitchEnvT1VSens = (byte)this.PCMS_PitchEnvT1VSens2ScrollBar.Value;
				this.SendPCMSParaMIDIData("PCMS_PitchEnvT1VSens", this.Sav_PCMS_Pitch[(int)this.Sav_StudioSetPara.SelectedPart, 1].PitchEnvT1VSens, (int)this.Sav_StudioSetPara.SelectedPart, 1);
				// Linking is tested after the send, so this partial's own data goes out before any
				// linked partial's handler runs.
				if (PartialSelectFlag)
				{
					if (this.PCMS_PartialSelBox2.IsChecked == true)
					{
						if (this.PCMS_PartialSelBox1.IsChecked == true)
						{
							this.PCMS_PitchEnvT1VSens1ScrollBar.Value = this.PCMS_PitchEnvT1VSens2ScrollBar.Value;
						}
						if (this.PCMS_PartialSelBox3.IsChecked == true)
						{
							this.PCMS_PitchEnvT1VSens3ScrollBar.Value = this.PCMS_PitchEnvT1VSens2ScrollBar.Value;
						}
						if (this.PCMS_PartialSelBox4.IsChecked == true)
						{
							this.PCMS_PitchEnvT1VSens4ScrollBar.Value = this.PCMS_PitchEnvT1VSens2ScrollBar.Value;
						}
					}
				}
			}
		}

		/// <summary>
		/// Partial 3 version, using index 2. A raw 0 would show -63 under the same offset rule.
		/// </summary>
		private void PCMS_PitchEnvT1VSens3ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
		{
			if ((int)this.PCMS_PitchEnvT1VSens3ScrollBar.Value > 63)
			{
				this.PCMS_PitchEnvT1VSens3TextBlock.Text = "+" + ((int)this.PCMS_PitchEnvT1VSens3ScrollBar.Value - 63).ToString();
			}
			else
			{
				this.PCMS_PitchEnvT1VSens3TextBlock.Text = ((int)this.PCMS_PitchEnvT1VSens3ScrollBar.Value - 63).ToString();
			}
			if (!ParaDataSetFlag)
			{
				this.Sav_PCMS_Pitch[(int)this.Sav_StudioSetPara.SelectedPart, 2].PitchEnvT1VSens = (byte)this.PCMS_PitchEnvT1VSens3ScrollBar.Value;
				this.SendPCMSParaMIDIData("PCMS_PitchEnvT1VSens", this.Sav_PCMS_Pitch[(int)this.Sav_StudioSetPara.SelectedPart, 2].PitchEnvT1VSens, (int)this.Sav_StudioSetPara.SelectedPart, 2);
				if (PartialSelectFlag)
				{
					// Box 3 must be checked for this partial to drive the others; boxes 1, 2 and 4
					// are the targets.
					if (this.PCMS_PartialSelBox3.IsChecked == true)
					{
						if (this.PCMS_PartialSelBox1.IsChecked == true)
						{
							this.PCMS_PitchEnvT1VSens1ScrollBar.Value = this.PCMS_PitchEnvT1VSens3ScrollBar.Value;
						}
						if (this.PCMS_PartialSelBox2.IsChecked == true)
						{
							this.PCMS_PitchEnvT1VSens2ScrollBar.Value = this.PCMS_PitchEnvT1VSens3ScrollBar.Value;
						}
						if (this.PCMS_PartialSelBox4.IsChecked == true)
						{
							this.PCMS_PitchEnvT1VSens4ScrollBar.Value = this.PCMS_PitchEnvT1VSens3ScrollBar.Value;
						}
					}
				}
			}
		}

		/// <summary>
		/// Partial 4 version, using index 3, with box 4 as the source and boxes 1 to 3 as targets.
		/// </summary>
		private void PCMS_PitchEnvT1VSens4ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
		{
			if ((int)this.PCMS_PitchEnvT1VSens4ScrollBar.Value > 63)
			{
				this.PCMS_PitchEnvT1VSens4TextBlock.Text = "+" + ((int)this.PCMS_PitchEnvT1VSens4ScrollBar.Value - 63).ToString();
			}
			else
			{
				this.PCMS_PitchEnvT1VSens4TextBlock.Text = ((int)this.PCMS_PitchEnvT1VSens4ScrollBar.Value - 63).ToString();
			}
			if (!ParaDataSetFlag)
			{
				// With several boxes checked, the first partial changed writes its field here, and
				// then each linked partial's handler writes its own slot in the same part row.
				this.Sav_PCMS_Pitch[(int)this.Sav_StudioSetPara.SelectedPart, 3].PitchEnvT1VSens = (byte)this.PCMS_PitchEnvT1VSens4ScrollBar.Value;
				this.SendPCMSParaMIDIData("PCMS_PitchEnvT1VSens", this.Sav_PCMS_Pitch[(int)this.Sav_StudioSetPara.SelectedPart, 3].PitchEnvT1VSens, (int)this.Sav_StudioSetPara.SelectedPart, 3);
				if (PartialSelectFlag)
				{
					if (this.PCMS_PartialSelBox4.IsChecked == true)
					{
						if (this.PCMS_PartialSelBox1.IsChecked == true)
						{
							this.PCMS_PitchEnvT1VSens1ScrollBar.Value = this.PCMS_PitchEnvT1VSens4ScrollBar.Value;
						}
						if (this.PCMS_PartialSelBox2.IsChecked == true)
						{
							this.PCMS_PitchEnvT1VSens2ScrollBar.Value = this.PCMS_PitchEnvT1VSens4ScrollBar.Value;
						}
						if (this.PCMS_PartialSelBox3.IsChecked == true)
						{
							this.PCMS_PitchEnvT1VSens3ScrollBar.Value = this.PCMS_PitchEnvT1VSens4ScrollBar.Value;
						}
					}
				}
			}
		}

		/// <summary>
		/// T4 velocity-sensitivity handler for partial 1. It matches the T1 handlers step for step,
		/// and differs only in the controls, the PitchEnvT4VSens field and the parameter name.
		/// </summary>
		private void PCMS_PitchEnvT4VSens1ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
		{
			// Uses the same 63-offset display as T1, so 64 shows +1 and 62 shows -1.
			if ((int)this.PCMS_PitchEnvT4VSens1ScrollBar.Value > 63)
			{
				this.PCMS_PitchEnvT4VSens1TextBlock.Text = "+" + ((int)this.PCMS_PitchEnvT4VSens1ScrollBar.Value - 63).ToString();
			}
			else
			{
				this.PCMS_PitchEnvT4VSens1TextBlock.Text = ((int)this.PCMS_PitchEnvT4VSens1ScrollBar.Value - 63).ToString();
			}
			if (!ParaDataSetFlag)
			{
				this.Sav_PCMS_Pitch[(int)this.Sav_StudioSetPara.SelectedPart, 0].PitchEnvT4VSens = (byte)this.PCMS_PitchEnvT4VSens1ScrollBar.Value;
				// When editing these handlers, keep the name string in step with the field written
				// just above; here both are the T4 sensitivity.
				this.SendPCMSParaMIDIData("PCMS_PitchEnvT4VSens", this.Sav_PCMS_Pitch[(int)this.Sav_StudioSetPara.SelectedPart, 0].PitchEnvT4VSens, (int)this.Sav_StudioSetPara.SelectedPart, 0);
				if (PartialSelectFlag)
				{
					if (this.PCMS_PartialSelBox1.IsChecked == true)
					{
						if (this.PCMS_PartialSelBox2.IsChecked == true)
						{
							this.PCMS_PitchEnvT4VSens2ScrollBar.Value = this.PCMS_PitchEnvT4VSens1ScrollBar.Value;
						}
						if (this.PCMS_PartialSelBox3.IsChecked == true)
						{
							this.PCMS_PitchEnvT4VSens3ScrollBar.Value = this.PCMS_PitchEnvT4VSens1ScrollBar.Value;
						}
						if (this.PCMS_PartialSelBox4.IsChecked == true)
						{
							this.PCMS_PitchEnvT4VSens4ScrollBar.Value = this.PCMS_PitchEnvT4VSens1ScrollBar.Value;
						}
					}
				}
			}
		}

		/// <summary>
		/// Partial 2 T4 handler, using index 1 for both the array and the send.
		/// </summary>
		private void PCMS_PitchEnvT4VSens2ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
		{
			if ((int)this.PCMS_PitchEnvT4VSens2ScrollBar.Value > 63)
			{
				this.PCMS_PitchEnvT4VSens2TextBlock.Text = "+" + ((int)this.PCMS_PitchEnvT4VSens2ScrollBar.Value - 63).ToString();
			}
			else
			{
				this.PCMS_PitchEnvT4VSens2TextBlock.Text = ((int)this.PCMS_PitchEnvT4VSens2ScrollBar.Value - 63).ToString();
			}
			if (!ParaDataSetFlag)
			{
				this.Sav_PCMS_Pitch[(int)this.Sav_StudioSetPara.SelectedPart, 1].PitchEnvT4VSens = (byte)this.PCMS_PitchEnvT4VSens2ScrollBar.Value;
				this.SendPCMSParaMIDIData("PCMS_PitchEnvT4VSens", this.Sav_PCMS_Pitch[(int)this.Sav_StudioSetPara.SelectedPart, 1].PitchEnvT4VSens, (int)this.Sav_StudioSetPara.SelectedPart, 1);
				if (PartialSelectFlag)
				{
					if (this.PCMS_PartialSelBox2.IsChecked == true)
					{
						if (this.PCMS_PartialSelBox1.IsChecked == true)
						{
							// This assignment runs partial 1's T4 handler, which stores and sends
							// at index 0 before control returns here to check boxes 3 and 4.
							this.PCMS_PitchEnvT4VSens1ScrollBar.Value = this.PCMS_PitchEnvT4VSens2ScrollBar.Value;
						}
						if (this.PCMS_PartialSelBox3.IsChecked == true)
						{
							this.PCMS_PitchEnvT4VSens3ScrollBar.Value = this.PCMS_PitchEnvT4VSens2ScrollBar.Value;
						}
						if (this.PCMS_PartialSelBox4.IsChecked == true)
						{
							this.PCMS_PitchEnvT4VSens4ScrollBar.Value = this.PCMS_PitchEnvT4VSens2ScrollBar.Value;
						}
					}
				}
			}
		}

		/// <summary>
		/// Partial 3 T4 handler, using index 2.
		/// </summary>
		private void PCMS_PitchEnvT4VSens3ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
		{
			if ((int)this.PCMS_PitchEnvT4VSens3ScrollBar.Value > 63)
			{
				this.PCMS_PitchEnvT4VSens3TextBlock.Text = "+" + ((int)this.PCMS_PitchEnvT4VSens3ScrollBar.Value - 63).ToString();
			}
			else
			{
				this.PCMS_PitchEnvT4VSens3TextBlock.Text = ((int)this.PCMS_PitchEnvT4VSens3ScrollBar.Value - 63).ToString();
			}
			if (!ParaDataSetFlag)
			{
				this.Sav_PCMS_Pitch[(int)this.Sav_StudioSetPara.SelectedPart, 2].PitchEnvT4VSens = (byte)this.PCMS_PitchEnvT4VSens3ScrollBar.Value;
				this.SendPCMSParaMIDIData("PCMS_PitchEnvT4VSens", this.Sav_PCMS_Pitch[(int)this.Sav_StudioSetPara.SelectedPart, 2].PitchEnvT4VSens, (int)this.Sav_StudioSetPara.SelectedPart, 2);
				if (PartialSelectFlag)
				{
					if (this.PCMS_PartialSelBox3.IsChecked == true)
					{
						if (this.PCMS_PartialSelBox1.IsChecked == true)
						{
							this.PCMS_PitchEnvT4VSens1ScrollBar.Value = this.PCMS_PitchEnvT4VSens3ScrollBar.Value;
						}
						if (this.PCMS_PartialSelBox2.IsChecked == true)
						{
							this.PCMS_PitchEnvT4VSens2ScrollBar.Value = this.PCMS_PitchEnvT4VSens3ScrollBar.Value;
						}
						if (this.PCMS_PartialSelBox4.IsChecked == true)
						{
							this.PCMS_PitchEnvT4VSens4ScrollBar.Value = this.PCMS_PitchEnvT4VSens3ScrollBar.Value;
						}
					}
				}
			}
		}

		/// <summary>
		/// Partial 4 T4 handler, using index 3.
		/// </summary>
		private void PCMS_PitchEnvT4VSens4ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
		{
			if ((int)this.PCMS_PitchEnvT4VSens4ScrollBar.Value > 63)
			{
				this.PCMS_PitchEnvT4VSens4TextBlock.Text = "+" + ((int)this.PCMS_PitchEnvT4VSens4ScrollBar.Value - 63).ToString();
			}
			else
			{
				this.PCMS_PitchEnvT4VSens4TextBlock.Text = ((int)this.PCMS_PitchEnvT4VSens4ScrollBar.Value - 63).ToString();
			}
			if (!ParaDataSetFlag)
			{
				this.Sav_PCMS_Pitch[(int)this.Sav_StudioSetPara.SelectedPart, 3].PitchEnvT4VSens = (byte)this.PCMS_PitchEnvT4VSens4ScrollBar.Value;
				this.SendPCMSParaMIDIData("PCMS_PitchEnvT4VSens", this.Sav_PCMS_Pitch[(int)this.Sav_StudioSetPara.SelectedPart, 3].PitchEnvT4VSens, (int)this.Sav_StudioSetPara.SelectedPart, 3);
				if (PartialSelectFlag)
				{
					if (this.PCMS_PartialSelBox4.IsChecked == true)
					{
						if (this.PCMS_PartialSelBox1.IsChecked == true)
						{
							this.PCMS_PitchEnvT4VSens1ScrollBar.Value = this.PCMS_PitchEnvT4VSens4ScrollBar.Value;
						}
						if (this.PCMS_PartialSelBox2.IsChecked == true)
						{
							this.PCMS_PitchEnvT4VSens2ScrollBar.Value = this.PCMS_PitchEnvT4VSens4ScrollBar.Value;
						}
						if (this.PCMS_PartialSelBox3.IsChecked == true)
						{
							this.PCMS_PitchEnvT4VSens3ScrollBar.Value = this.PCMS_PitchEnvT4VSens4ScrollBar.Value;
						}
					}
				}
			}
		}

		/// <summary>
		/// Time key-follow handler for partial 1. The byte saved is the position of the selected
		/// item, not its text, so the order of the items in the list defines the values sent. There
		/// is no label, so the handler does nothing while ParaDataSetFlag is set.
		/// </summary>
		private void PCMS_PitchEnvTimeKF1ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			if (!ParaDataSetFlag)
			{
				this.Sav_PCMS_Pitch[(int)this.Sav_StudioSetPara.SelectedPart, 0].PitchEnvTimeKF = (byte)this.PCMS_PitchEnvTimeKF1ComboBox.SelectedIndex;
				this.SendPCMSParaMIDIData("PCMS_PitchEnvTimeKF", this.Sav_PCMS_Pitch[(int)this.Sav_StudioSetPara.SelectedPart, 0].PitchEnvTimeKF, (int)this.Sav_StudioSetPara.SelectedPart, 0);
				if (PartialSelectFlag)
				{
					if (this.PCMS_PartialSelBox1.IsChecked == true)
					{
						if (this.PCMS_PartialSelBox2.IsChecked == true)
						{
							// Assigning SelectedIndex on a linked combo box raises its
							// SelectionChanged handler, which saves and sends for that partial.
							// Assigning an index a box already has changes no selection, so the
							// echo back to this box ends the chain.
							this.PCMS_PitchEnvTimeKF2ComboBox.SelectedIndex = this.PCMS_PitchEnvTimeKF1ComboBox.SelectedIndex;
						}
						if (this.PCMS_PartialSelBox3.IsChecked == true)
						{
							this.PCMS_PitchEnvTimeKF3ComboBox.SelectedIndex = this.PCMS_PitchEnvTimeKF1ComboBox.SelectedIndex;
						}
						if (this.PCMS_PartialSelBox4.IsChecked == true)
						{
							this.PCMS_PitchEnvTimeKF4ComboBox.SelectedIndex = this.PCMS_PitchEnvTimeKF1ComboBox.SelectedIndex;
						}
					}
				}
			}
		}

		/// <summary>
		/// Partial 2 key-follow handler, using index 1, with box 2 as the source check.
		/// </summary>
		private void PCMS_PitchEnvTimeKF2ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			if (!ParaDataSetFlag)
			{
				this.Sav_PCMS_Pitch[(int)this.Sav_StudioSetPara.SelectedPart, 1].PitchEnvTimeKF = (byte)this.PCMS_PitchEnvTimeKF2ComboBox.SelectedIndex;
				this.SendPCMSParaMIDIData("PCMS_PitchEnvTimeKF", this.Sav_PCMS_Pitch[(int)this.Sav_StudioSetPara.SelectedPart, 1].PitchEnvTimeKF, (int)this.Sav_StudioSetPara.SelectedPart, 1);
				if (PartialSelectFlag)
				{
					if (this.PCMS_PartialSelBox2.IsChecked == true)
					{
						if (this.PCMS_PartialSelBox1.IsChecked == true)
						{
							this.PCMS_PitchEnvTimeKF1ComboBox.SelectedIndex = this.PCMS_PitchEnvTimeKF2ComboBox.SelectedIndex;
						}
						if (this.PCMS_PartialSelBox3.IsChecked == true)
						{
							this.PCMS_PitchEnvTimeKF3ComboBox.SelectedIndex = this.PCMS_PitchEnvTimeKF2ComboBox.SelectedIndex;
						}
						if (this.PCMS_PartialSelBox4.IsChecked == true)
						{
							this.PCMS_PitchEnvTimeKF4ComboBox.SelectedIndex = this.PCMS_PitchEnvTimeKF2ComboBox.SelectedIndex;
						}
					}
				}
			}
		}

		/// <summary>
		/// Partial 3 key-follow handler, using index 2.
		/// </summary>
		private void PCMS_PitchEnvTimeKF3ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			if (!ParaDataSetFlag)
			{
				this.Sav_PCMS_Pitch[(int)this.Sav_StudioSetPara.SelectedPart, 2].PitchEnvTimeKF = (byte)this.PCMS_PitchEnvTimeKF3ComboBox.SelectedIndex;
				this.SendPCMSParaMIDIData("PCMS_PitchEnvTimeKF", this.Sav_PCMS_Pitch[(int)this.Sav_StudioSetPara.SelectedPart, 2].PitchEnvTimeKF, (int)this.Sav_StudioSetPara.SelectedPart, 2);
				if (PartialSelectFlag)
				{
					if (this.PCMS_PartialSelBox3.IsChecked == true)
					{
						if (this.PCMS_PartialSelBox1.IsChecked == true)
						{
							this.PCMS_PitchEnvTimeKF1ComboBox.SelectedIndex = this.PCMS_PitchEnvTimeKF3ComboBox.SelectedIndex;
						}
						if (this.PCMS_PartialSelBox2.IsChecked == true)
						{
							this.PCMS_PitchEnvTimeKF2ComboBox.SelectedIndex = this.PCMS_PitchEnvTimeKF3ComboBox.SelectedIndex;
						}
						if (this.PCMS_PartialSelBox4.IsChecked == true)
						{
							this.PCMS_PitchEnvTimeKF4ComboBox.SelectedIndex = this.PCMS_PitchEnvTimeKF3ComboBox.SelectedIndex;
						}
					}
				}
			}
		}

		/// <summary>
		/// Partial 4 key-follow handler, using index 3; the copies go to the boxes for partials 1
		/// to 3.
		/// </summary>
		private void PCMS_PitchEnvTimeKF4ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			if (!ParaDataSetFlag)
			{
				this.Sav_PCMS_Pitch[(int)this.Sav_StudioSetPara.SelectedPart, 3].PitchEnvTimeKF = (byte)this.PCMS_PitchEnvTimeKF4ComboBox.SelectedIndex;
				this.SendPCMSParaMIDIData("PCMS_PitchEnvTimeKF", this.Sav_PCMS_Pitch[(int)this.Sav_StudioSetPara.SelectedPart, 3].PitchEnvTimeKF, (int)this.Sav_StudioSetPara.SelectedPart, 3);
				if (PartialSelectFlag)
				{
					if (this.PCMS_PartialSelBox4.IsChecked == true)
					{
						if (this.PCMS_PartialSelBox1.IsChecked == true)
						{
							this.PCMS_PitchEnvTimeKF1ComboBox.SelectedIndex = this.PCMS_PitchEnvTimeKF4ComboBox.SelectedIndex;
						}
						if (this.PCMS_PartialSelBox2.IsChecked == true)
						{
							this.PCMS_PitchEnvTimeKF2ComboBox.SelectedIndex = this.PCMS_PitchEnvTimeKF4ComboBox.SelectedIndex;
						}
						if (this.PCMS_PartialSelBox3.IsChecked == true)
						{
							this.PCMS_PitchEnvTimeKF3ComboBox.SelectedIndex = this.PCMS_PitchEnvTimeKF4ComboBox.SelectedIndex;
						}
					}
				}
			}
		}

		/// <summary>
		/// Time1 handler for partial 1. Unlike the sensitivity labels, this label shows the raw
		/// integer value with no offset, so 40 shows 40.
		/// </summary>
		private void PCMS_PitchEnvTime1_1ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
		{
			this.PCMS_PitchEnvTime1_1TextBlock.Text = ((int)this.PCMS_PitchEnvTime1_1ScrollBar.Value).ToString();
			if (!ParaDataSetFlag)
			{
				this.Sav_PCMS_Pitch[(int)this.Sav_StudioSetPara.SelectedPart, 0].PitchEnvTime1 = (byte)this.PCMS_PitchEnvTime1_1ScrollBar.Value;
				this.SendPCMSParaMIDIData("PCMS_PitchEnvTime1", this.Sav_PCMS_Pitch[(int)this.Sav_StudioSetPara.SelectedPart, 0].PitchEnvTime1, (int)this.Sav_StudioSetPara.SelectedPart, 0);
				// Redraws the envelope image for partial index 0 after its field has been updated
				// and sent. Like the store and send, the redraw is skipped while ParaDataSetFlag
				// is set.
				this.PCM_PitchEnvImageRendering(0);
				if (PartialSelectFlag)
				{
					if (this.PCMS_PartialSelBox1.IsChecked == true)
					{
						if (this.PCMS_PartialSelBox2.IsChecked == true)
						{
							// Each linked Time1 bar's own handler also stores, sends and redraws
							// its partial, so one change with all four boxes checked results in
							// four sends and four redraws.
							this.PCMS_PitchEnvTime1_2ScrollBar.Value = this.PCMS_PitchEnvTime1_1ScrollBar.Value;
						}
						if (this.PCMS_PartialSelBox3.IsChecked == true)
						{
							this.PCMS_PitchEnvTime1_3ScrollBar.Value = this.PCMS_PitchEnvTime1_1ScrollBar.Value;
						}
						if (this.PCMS_PartialSelBox4.IsChecked == true)
						{
							this.PCMS_PitchEnvTime1_4ScrollBar.Value = this.PCMS_PitchEnvTime1_1ScrollBar.Value;
						}
					}
				}
			}
		}

		/// <summary>
		/// Partial 2 Time1 handler, using index 1 for the array, the send and the rendering call.
		/// </summary>
		private void PCMS_PitchEnvTime1_2ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
		{
			this.PCMS_PitchEnvTime1_2TextBlock.Text = ((int)this.PCMS_PitchEnvTime1_2ScrollBar.Value).ToString();
			if (!ParaDataSetFlag)
			{
				this.Sav_PCMS_Pitch[(int)this.Sav_StudioSetPara.SelectedPart, 1].PitchEnvTime1 = (byte)this.PCMS_PitchEnvTime1_2ScrollBar.Value;
				this.SendPCMSParaMIDIData("PCMS_PitchEnvTime1", this.Sav_PCMS_Pitch[(int)this.Sav_StudioSetPara.SelectedPart, 1].PitchEnvTime1, (int)this.Sav_StudioSetPara.SelectedPart, 1);
				// The rendering index must match the partial index used in the store above, or the
				// wrong partial's picture would be redrawn.
				this.PCM_PitchEnvImageRendering(1);
				if (PartialSelectFlag)
				{
					if (this.PCMS_PartialSelBox2.IsChecked == true)
					{
						if (this.PCMS_PartialSelBox1.IsChecked == true)
						{
							this.PCMS_PitchEnvTime1_1ScrollBar.Value = this.PCMS_PitchEnvTime1_2ScrollBar.Value;
						}
						if (this.PCMS_PartialSelBox3.IsChecked == true)
						{
							this.PCMS_PitchEnvTime1_3ScrollBar.Value = this.PCMS_PitchEnvTime1_2ScrollBar.Value;
						}
						if (this.PCMS_PartialSelBox4.IsChecked == true)
						{
							this.PCMS_PitchEnvTime1_4ScrollBar.Value = this.PCMS_PitchEnvTime1_2ScrollBar.Value;
						}
					}
				}
			}
		}

		/// <summary>
		/// Partial 3 Time1 handler, using index 2 throughout, with box 3 as the source check.
		/// </summary>
		private void PCMS_PitchEnvTime1_3ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
		{
			this.PCMS_PitchEnvTime1_3TextBlock.Text = ((int)this.PCMS_PitchEnvTime1_3ScrollBar.Value).ToString();
			if (!ParaDataSetFlag)
			{
				this.Sav_PCMS_Pitch[(int)this.Sav_StudioSetPara.SelectedPart, 2].PitchEnvTime1 = (byte)this.PCMS_PitchEnvTime1_3ScrollBar.Value;
				this.SendPCMSParaMIDIData("PCMS_PitchEnvTime1", this.Sav_PCMS_Pitch[(int)this.Sav_StudioSetPara.SelectedPart, 2].PitchEnvTime1, (int)this.Sav_StudioSetPara.SelectedPart, 2);
				// Redraws partial index 2 only; linked partials redraw through their own handlers
				// when their bars change below.
				this.PCM_PitchEnvImageRendering(2);
				if (PartialSelectFlag)
				{
					if (this.PCMS_PartialSelBox3.IsChecked == true)
					{
						if (this.PCMS_PartialSelBox1.IsChecked == true)
						{
							this.PCMS_PitchEnvTime1_1ScrollBar.Value = this.PCMS_PitchEnvTime1_3ScrollBar.Value;
						}
						if (this.PCMS_PartialSelBox2.IsChecked == true)
						{
							this.PCMS_PitchEnvTime1_2ScrollBar.Value = this.PCMS_PitchEnvTime1_3ScrollBar.Value;
						}
						if (this.PCMS_PartialSelBox4.IsChecked == true)
						{
							// The partial 4 bar's own handler runs from this assignment, storing,
							// sending and rendering at index 3.
							this.PCMS_PitchEnvTime1_4ScrollBar.Value = this.PCMS_PitchEnvTime1_3ScrollBar.Value;
						}
					}
				}
			}
		}
	}
}
