/*
 * Handles the Filter envelope sustain, release and depth bars, the HPF cutoff bars and the AMP
 * level bars of the three SNS partials, plus mouse-wheel stepping for the AMP bars and
 * focus-on-hover for the AMP level key-follow combo boxes. Each ValueChanged handler first shows
 * the bar's integer value. Unless ParaDataSetFlag is set, it then writes the value as a byte into
 * Sav_SNS_Filter or Sav_SNS_AMP at [selected part, partial index 0–2], sends it through
 * SendSNSParaMIDIData under a parameter name and, for envelope values, redraws the matching
 * envelope picture. When PartialSelectFlag is on, a value is copied to the sibling partials whose
 * select boxes are checked together with this one, and those bars' own handlers then store and
 * send it. Wheel handlers only move a bar's Value, and for the AMP level bars that change flows
 * through the ValueChanged handlers here.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using System.IO.Ports;
using Microsoft.Win32;

namespace Integra_7Editor {
	public partial class MainWindow : Window {
		/// <summary>
		/// Partial 1 (array and MIDI index 0) filter envelope sustain: the same three steps recur
		/// below for every partial and parameter, varying only the bar, the field, the parameter
		/// name and the index.
		/// </summary>
		private void SNS_FilterEnvSustain1ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<Double> e) {
			// The Double value is truncated for display, so 45.7 shows as "45".
			SNS_FilterEnvSustain1TextBlock.Text = ((int)SNS_FilterEnvSustain1ScrollBar.Value).ToString();
			// While ParaDataSetFlag is set, only the text follows the bar and nothing is stored,
			// sent or redrawn.
			if (!ParaDataSetFlag) {
				// The casts truncate the Double: a bar at 45.7 stores 45, and the row index is the
				// studio set's selected part.
				Sav_SNS_Filter[(int)Sav_StudioSetPara.SelectedPart, 0].FilterEnvSustain = (Byte)SNS_FilterEnvSustain1ScrollBar.Value;
				// The value sent is read back from the stored field, so the instrument receives
				// exactly the byte that was saved, together with the part and the partial index 0.
				SendSNSParaMIDIData("SNS_FilterEnvSustain",	Sav_SNS_Filter[(int)Sav_StudioSetPara.SelectedPart, 0].FilterEnvSustain, Sav_StudioSetPara.SelectedPart, 0);
				// Redraws only partial 0's filter envelope picture, which must come after the
				// store so it reflects the new sustain.
				SNS_FilterEnvImageRendering(0);
			}
			// Linking runs even while ParaDataSetFlag is set. In WPF, setting a bar to the value
			// it already holds raises no ValueChanged, so the handlers calling each other stop
			// once all linked bars agree.
			if (PartialSelectFlag) {
				// Example with boxes 1, 2 and 3 checked: moving bar 1 to 80 sets bar 2 to 80,
				// whose handler stores and sends for partial 1, copies back to bar 1 with no event
				// and sets bar 3, which stores and sends for partial 2.
				if ((SNS_PartialSelBox1.IsChecked == true) && (SNS_PartialSelBox2.IsChecked == true)) { SNS_FilterEnvSustain2ScrollBar.Value = SNS_FilterEnvSustain1ScrollBar.Value; }
				if ((SNS_PartialSelBox1.IsChecked == true) && (SNS_PartialSelBox3.IsChecked == true)) { SNS_FilterEnvSustain3ScrollBar.Value = SNS_FilterEnvSustain1ScrollBar.Value; }
			}
		}

		/// <summary>
		/// Partial 2 (index 1) sustain; links to partials 1 and 3 only if box 2 itself is checked.
		/// </summary>
		private void SNS_FilterEnvSustain2ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<Double> e) {
			SNS_FilterEnvSustain2TextBlock.Text = ((int)SNS_FilterEnvSustain2ScrollBar.Value).ToString();
			if (!ParaDataSetFlag) {
				Sav_SNS_Filter[(int)Sav_StudioSetPara.SelectedPart, 1].FilterEnvSustain = (Byte)SNS_FilterEnvSustain2ScrollBar.Value;
				SendSNSParaMIDIData("SNS_FilterEnvSustain", Sav_SNS_Filter[(int)Sav_StudioSetPara.SelectedPart, 1].FilterEnvSustain, Sav_StudioSetPara.SelectedPart, 1);
				SNS_FilterEnvImageRendering(1);
			}
			if (PartialSelectFlag) {
				// Requires box 2 checked as well as the target's box, so an unchecked source
				// partial never drives the others.
				if ((SNS_PartialSelBox2.IsChecked == true) && (SNS_PartialSelBox1.IsChecked == true)) { SNS_FilterEnvSustain1ScrollBar.Value = SNS_FilterEnvSustain2ScrollBar.Value; }
				if ((SNS_PartialSelBox2.IsChecked == true) && (SNS_PartialSelBox3.IsChecked == true)) { SNS_FilterEnvSustain3ScrollBar.Value = SNS_FilterEnvSustain2ScrollBar.Value; }
			}
		}

		/// <summary>
		/// Partial 3 (index 2) sustain, linking back to partials 1 and 2.
		/// </summary>
		private void SNS_FilterEnvSustain3ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<Double> e) {
			SNS_FilterEnvSustain3TextBlock.Text = ((int)SNS_FilterEnvSustain3ScrollBar.Value).ToString();
			if (!ParaDataSetFlag) {
				Sav_SNS_Filter[(int)Sav_StudioSetPara.SelectedPart, 2].FilterEnvSustain = (Byte)SNS_FilterEnvSustain3ScrollBar.Value;
				SendSNSParaMIDIData("SNS_FilterEnvSustain", Sav_SNS_Filter[(int)Sav_StudioSetPara.SelectedPart, 2].FilterEnvSustain, Sav_StudioSetPara.SelectedPart, 2);
				SNS_FilterEnvImageRendering(2);
			}
			if (PartialSelectFlag) {
				if ((SNS_PartialSelBox3.IsChecked == true) && (SNS_PartialSelBox1.IsChecked == true)) { SNS_FilterEnvSustain1ScrollBar.Value = SNS_FilterEnvSustain3ScrollBar.Value; }
				if ((SNS_PartialSelBox3.IsChecked == true) && (SNS_PartialSelBox2.IsChecked == true)) { SNS_FilterEnvSustain2ScrollBar.Value = SNS_FilterEnvSustain3ScrollBar.Value; }
			}
		}

		/// <summary>
		/// Partial 1 filter envelope release, following the sustain pattern with the
		/// FilterEnvRelease field.
		/// </summary>
		private void SNS_FilterEnvRelease1ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<Double> e) {
			SNS_FilterEnvRelease1TextBlock.Text = ((int)SNS_FilterEnvRelease1ScrollBar.Value).ToString();
			if (!ParaDataSetFlag) {
				Sav_SNS_Filter[(int)Sav_StudioSetPara.SelectedPart, 0].FilterEnvRelease = (Byte)SNS_FilterEnvRelease1ScrollBar.Value;
				SendSNSParaMIDIData("SNS_FilterEnvRelease",	Sav_SNS_Filter[(int)Sav_StudioSetPara.SelectedPart, 0].FilterEnvRelease, Sav_StudioSetPara.SelectedPart, 0);
				SNS_FilterEnvImageRendering(0);
			}
			if (PartialSelectFlag) {
				if ((SNS_PartialSelBox1.IsChecked == true) && (SNS_PartialSelBox2.IsChecked == true)) { SNS_FilterEnvRelease2ScrollBar.Value = SNS_FilterEnvRelease1ScrollBar.Value; }
				if ((SNS_PartialSelBox1.IsChecked == true) && (SNS_PartialSelBox3.IsChecked == true)) { SNS_FilterEnvRelease3ScrollBar.Value = SNS_FilterEnvRelease1ScrollBar.Value; }
			}
		}

		/// <summary>
		/// Partial 2 (index 1) filter envelope release.
		/// </summary>
		private void SNS_FilterEnvRelease2ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<Double> e) {
			SNS_FilterEnvRelease2TextBlock.Text = ((int)SNS_FilterEnvRelease2ScrollBar.Value).ToString();
			if (!ParaDataSetFlag) {
				Sav_SNS_Filter[(int)Sav_StudioSetPara.SelectedPart, 1].FilterEnvRelease = (Byte)SNS_FilterEnvRelease2ScrollBar.Value;
				SendSNSParaMIDIData("SNS_FilterEnvRelease", Sav_SNS_Filter[(int)Sav_StudioSetPara.SelectedPart, 1].FilterEnvRelease, Sav_StudioSetPara.SelectedPart, 1);
				SNS_FilterEnvImageRendering(1);
			}
			if (PartialSelectFlag) {
				if ((SNS_PartialSelBox2.IsChecked == true) && (SNS_PartialSelBox1.IsChecked == true)) { SNS_FilterEnvRelease1ScrollBar.Value = SNS_FilterEnvRelease2ScrollBar.Value; }
				if ((SNS_PartialSelBox2.IsChecked == true) && (SNS_PartialSelBox3.IsChecked == true)) { SNS_FilterEnvRelease3ScrollBar.Value = SNS_FilterEnvRelease2ScrollBar.Value; }
			}
		}

		/// <summary>
		/// Partial 3 (index 2) filter envelope release.
		/// </summary>
		private void SNS_FilterEnvRelease3ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<Double> e) {
			SNS_FilterEnvRelease3TextBlock.Text = ((int)SNS_FilterEnvRelease3ScrollBar.Value).ToString();
			if (!ParaDataSetFlag) {
				Sav_SNS_Filter[(int)Sav_StudioSetPara.SelectedPart, 2].FilterEnvRelease = (Byte)SNS_FilterEnvRelease3ScrollBar.Value;
				SendSNSParaMIDIData("SNS_FilterEnvRelease", Sav_SNS_Filter[(int)Sav_StudioSetPara.SelectedPart, 2].FilterEnvRelease, Sav_StudioSetPara.SelectedPart, 2);
				SNS_FilterEnvImageRendering(2);
			}
			if (PartialSelectFlag) {
				if ((SNS_PartialSelBox3.IsChecked == true) && (SNS_PartialSelBox1.IsChecked == true)) { SNS_FilterEnvRelease1ScrollBar.Value = SNS_FilterEnvRelease3ScrollBar.Value; }
				if ((SNS_PartialSelBox3.IsChecked == true) && (SNS_PartialSelBox2.IsChecked == true)) { SNS_FilterEnvRelease2ScrollBar.Value = SNS_FilterEnvRelease3ScrollBar.Value; }
			}
		}

		/// <summary>
		/// Partial 1 filter envelope depth, stored raw but shown centred on 63.
		/// </summary>
		private void SNS_FilterEnvDepth1ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<Double> e) {
			// The text shows value minus 63 and adds "+" only above 63: 70 shows "+7", 63 shows
			// "0", 50 shows "-13" because a negative int already carries its sign.
			if ((int)SNS_FilterEnvDepth1ScrollBar.Value > 63) { SNS_FilterEnvDepth1TextBlock.Text = "+" + ((int)SNS_FilterEnvDepth1ScrollBar.Value - 63).ToString(); }
			else { SNS_FilterEnvDepth1TextBlock.Text = ((int)SNS_FilterEnvDepth1ScrollBar.Value - 63).ToString(); }
			if (!ParaDataSetFlag) {
				// The raw bar value is stored and sent, not the centred display number, so 50 is
				// saved as 50 and never as -13.
				Sav_SNS_Filter[(int)Sav_StudioSetPara.SelectedPart, 0].FilterEnvDepth = (Byte)SNS_FilterEnvDepth1ScrollBar.Value;
				SendSNSParaMIDIData("SNS_FilterEnvDepth", Sav_SNS_Filter[(int)Sav_StudioSetPara.SelectedPart, 0].FilterEnvDepth, Sav_StudioSetPara.SelectedPart, 0);
				SNS_FilterEnvImageRendering(0);
			}
			// Linked partials receive the raw value and then apply the same centred display in
			// their own handlers.
			if (PartialSelectFlag) {
				if ((SNS_PartialSelBox1.IsChecked == true) && (SNS_PartialSelBox2.IsChecked == true)) { SNS_FilterEnvDepth2ScrollBar.Value = SNS_FilterEnvDepth1ScrollBar.Value; }
				if ((SNS_PartialSelBox1.IsChecked == true) && (SNS_PartialSelBox3.IsChecked == true)) { SNS_FilterEnvDepth3ScrollBar.Value = SNS_FilterEnvDepth1ScrollBar.Value; }
			}
		}

		/// <summary>
		/// Partial 2 (index 1) depth, with the same centred display around 63.
		/// </summary>
		private void SNS_FilterEnvDepth2ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<Double> e) {
			if ((int)SNS_FilterEnvDepth2ScrollBar.Value > 63) { SNS_FilterEnvDepth2TextBlock.Text = "+" + ((int)SNS_FilterEnvDepth2ScrollBar.Value - 63).ToString(); }
			else { SNS_FilterEnvDepth2TextBlock.Text = ((int)SNS_FilterEnvDepth2ScrollBar.Value - 63).ToString(); }
			if (!ParaDataSetFlag) {
				Sav_SNS_Filter[(int)Sav_StudioSetPara.SelectedPart, 1].FilterEnvDepth = (Byte)SNS_FilterEnvDepth2ScrollBar.Value;
				SendSNSParaMIDIData("SNS_FilterEnvDepth", Sav_SNS_Filter[(int)Sav_StudioSetPara.SelectedPart, 1].FilterEnvDepth, Sav_StudioSetPara.SelectedPart, 1);
				SNS_FilterEnvImageRendering(1);
			}
			if (PartialSelectFlag) {
				if ((SNS_PartialSelBox2.IsChecked == true) && (SNS_PartialSelBox1.IsChecked == true)) { SNS_FilterEnvDepth1ScrollBar.Value = SNS_FilterEnvDepth2ScrollBar.Value; }
				if ((SNS_PartialSelBox2.IsChecked == true) && (SNS_PartialSelBox3.IsChecked == true)) { SNS_FilterEnvDepth3ScrollBar.Value = SNS_FilterEnvDepth2ScrollBar.Value; }
			}
		}

		/// <summary>
		/// Partial 3 (index 2) depth, with the same centred display around 63.
		/// </summary>
		private void SNS_FilterEnvDepth3ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<Double> e) {
			if ((int)SNS_FilterEnvDepth3ScrollBar.Value > 63) { SNS_FilterEnvDepth3TextBlock.Text = "+" + ((int)SNS_FilterEnvDepth3ScrollBar.Value - 63).ToString(); }
			else { SNS_FilterEnvDepth3TextBlock.Text = ((int)SNS_FilterEnvDepth3ScrollBar.Value - 63).ToString(); }
			if (!ParaDataSetFlag) {
				Sav_SNS_Filter[(int)Sav_StudioSetPara.SelectedPart, 2].FilterEnvDepth = (Byte)SNS_FilterEnvDepth3ScrollBar.Value;
				SendSNSParaMIDIData("SNS_FilterEnvDepth", Sav_SNS_Filter[(int)Sav_StudioSetPara.SelectedPart, 2].FilterEnvDepth, Sav_StudioSetPara.SelectedPart, 2);
				SNS_FilterEnvImageRendering(2);
			}
			if (PartialSelectFlag) {
			    if ((SNS_PartialSelBox3.IsChecked == true) && (SNS_PartialSelBox1.IsChecked == true)) { SNS_FilterEnvDepth1ScrollBar.Value = SNS_FilterEnvDepth3ScrollBar.Value; }
			    if ((SNS_PartialSelBox3.IsChecked == true) && (SNS_PartialSelBox2.IsChecked == true)) { SNS_FilterEnvDepth2ScrollBar.Value = SNS_FilterEnvDepth3ScrollBar.Value; }
			}
		}

		/// <summary>
		/// Partial 1 HPF cutoff: stored in the filter record but, unlike the envelope handlers, it
		/// triggers no envelope redraw.
		/// </summary>
		private void SNS_HPFCutoff1ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<Double> e) {
			SNS_HPFCutoff1TextBlock.Text = ((int)SNS_HPFCutoff1ScrollBar.Value).ToString();
			// The guarded block only stores and sends, because the cutoff is not part of the
			// envelope picture.
			if (!ParaDataSetFlag) {
				Sav_SNS_Filter[(int)Sav_StudioSetPara.SelectedPart, 0].HPFCutoff = (Byte)SNS_HPFCutoff1ScrollBar.Value;
				SendSNSParaMIDIData("SNS_HPFCutoff", Sav_SNS_Filter[(int)Sav_StudioSetPara.SelectedPart, 0].HPFCutoff, Sav_StudioSetPara.SelectedPart, 0);
			}
			if (PartialSelectFlag) {
			    if ((SNS_PartialSelBox1.IsChecked == true) && (SNS_PartialSelBox2.IsChecked == true)) { SNS_HPFCutoff2ScrollBar.Value = SNS_HPFCutoff1ScrollBar.Value; }
			    if ((SNS_PartialSelBox1.IsChecked == true) && (SNS_PartialSelBox3.IsChecked == true)) { SNS_HPFCutoff3ScrollBar.Value = SNS_HPFCutoff1ScrollBar.Value; }
			}
		}

		/// <summary>
		/// Partial 2 (index 1) HPF cutoff.
		/// </summary>
		private void SNS_HPFCutoff2ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<Double> e) {
			SNS_HPFCutoff2TextBlock.Text = ((int)SNS_HPFCutoff2ScrollBar.Value).ToString();
			if (!ParaDataSetFlag) {
				Sav_SNS_Filter[(int)Sav_StudioSetPara.SelectedPart, 1].HPFCutoff = (Byte)SNS_HPFCutoff2ScrollBar.Value;
				SendSNSParaMIDIData("SNS_HPFCutoff", Sav_SNS_Filter[(int)Sav_StudioSetPara.SelectedPart, 1].HPFCutoff, Sav_StudioSetPara.SelectedPart, 1);
			}
			if (PartialSelectFlag) {
			    if ((SNS_PartialSelBox2.IsChecked == true) && (SNS_PartialSelBox1.IsChecked == true)) { SNS_HPFCutoff1ScrollBar.Value = SNS_HPFCutoff2ScrollBar.Value; }
			    if ((SNS_PartialSelBox2.IsChecked == true) && (SNS_PartialSelBox3.IsChecked == true)) { SNS_HPFCutoff3ScrollBar.Value = SNS_HPFCutoff2ScrollBar.Value; }
			}
		}

		/// <summary>
		/// Partial 3 (index 2) HPF cutoff.
		/// </summary>
		private void SNS_HPFCutoff3ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<Double> e) {
			SNS_HPFCutoff3TextBlock.Text = ((int)SNS_HPFCutoff3ScrollBar.Value).ToString();
			if (!ParaDataSetFlag) {
				Sav_SNS_Filter[(int)Sav_StudioSetPara.SelectedPart, 2].HPFCutoff = (Byte)SNS_HPFCutoff3ScrollBar.Value;
				SendSNSParaMIDIData("SNS_HPFCutoff", Sav_SNS_Filter[(int)Sav_StudioSetPara.SelectedPart, 2].HPFCutoff, Sav_StudioSetPara.SelectedPart, 2);
			}
			if (PartialSelectFlag) {
			    if ((SNS_PartialSelBox3.IsChecked == true) && (SNS_PartialSelBox1.IsChecked == true)) { SNS_HPFCutoff1ScrollBar.Value = SNS_HPFCutoff3ScrollBar.Value; }
			    if ((SNS_PartialSelBox3.IsChecked == true) && (SNS_PartialSelBox2.IsChecked == true)) { SNS_HPFCutoff2ScrollBar.Value = SNS_HPFCutoff3ScrollBar.Value; }
			}
		}

		/// <summary>
		/// Pulls keyboard focus onto the key-follow combo box as soon as the pointer enters it, so
		/// keyboard input reaches it without a click.
		/// </summary>
		private void SNS_AMPLvlKeyFollow1ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e) {
			SNS_AMPLvlKeyFollow1ComboBox.Focus();
		}

		/// <summary>
		/// Same focus-on-hover for partial 2's key-follow combo box.
		/// </summary>
		private void SNS_AMPLvlKeyFollow2ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e) {
			SNS_AMPLvlKeyFollow2ComboBox.Focus();
		}

		/// <summary>
		/// Same focus-on-hover for partial 3's key-follow combo box.
		/// </summary>
		private void SNS_AMPLvlKeyFollow3ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e) {
			SNS_AMPLvlKeyFollow3ComboBox.Focus();
		}

		/// <summary>
		/// Steps the bar once per wheel notch, with the sign reversed.
		/// </summary>
		private void SNS_AMPLvl1ScrollBar_MouseWheel(object sender, System.Windows.Input.MouseWheelEventArgs e) {
			// Delta is an int, so the division truncates: one notch up (+120) lowers the value by
			// 1, one notch down (-120) raises it by 1, +240 lowers it by 2, and deltas under 120
			// in size, such as 60, give 0 and move nothing.
			SNS_AMPLvl1ScrollBar.Value -= e.Delta / 120;
		}		
		/// <summary>
		/// Same one-step-per-notch wheel handling for partial 2's AMP level.
		/// </summary>
		private void SNS_AMPLvl2ScrollBar_MouseWheel(object sender, System.Windows.Input.MouseWheelEventArgs e) {
			SNS_AMPLvl2ScrollBar.Value -= e.Delta / 120;
		}		
		private void SNS_AMPLvl3ScrollBar_MouseWheel(object sender, System.Windows.Input.MouseWheelEventArgs e) {
			SNS_AMPLvl3ScrollBar.Value -= e.Delta / 120;
		}		
		/// <summary>
		/// Wheel stepping for partial 1's AMP level velocity sensitivity, with the same truncating
		/// Delta / 120 step.
		/// </summary>
		private void SNS_AMPLvlV_Sens1ScrollBar_MouseWheel(object sender, System.Windows.Input.MouseWheelEventArgs e) {
			SNS_AMPLvlV_Sens1ScrollBar.Value -= e.Delta / 120;
		}		
		private void SNS_AMPLvlV_Sens2ScrollBar_MouseWheel(object sender, System.Windows.Input.MouseWheelEventArgs e) {
			SNS_AMPLvlV_Sens2ScrollBar.Value -= e.Delta / 120;
		}		
		private void SNS_AMPLvlV_Sens3ScrollBar_MouseWheel(object sender, System.Windows.Input.MouseWheelEventArgs e) {
			SNS_AMPLvlV_Sens3ScrollBar.Value -= e.Delta / 120;
		}		
		/// <summary>
		/// Wheel stepping for the AMP pan bars, using the same truncating Delta / 120 step.
		/// </summary>
		private void SNS_AMPPan1ScrollBar_MouseWheel(object sender, System.Windows.Input.MouseWheelEventArgs e) {
			SNS_AMPPan1ScrollBar.Value -= e.Delta / 120;
		}		
		private void SNS_AMPPan2ScrollBar_MouseWheel(object sender, System.Windows.Input.MouseWheelEventArgs e) {
			SNS_AMPPan2ScrollBar.Value -= e.Delta / 120;
		}		
		private void SNS_AMPPan3ScrollBar_MouseWheel(object sender, System.Windows.Input.MouseWheelEventArgs e) {
			SNS_AMPPan3ScrollBar.Value -= e.Delta / 120;
		}		
		/// <summary>
		/// Wheel stepping for the AMP envelope attack bars; decay, sustain and release below repeat
		/// it for each partial.
		/// </summary>
		private void SNS_AMPEnvAttack1ScrollBar_MouseWheel(object sender, System.Windows.Input.MouseWheelEventArgs e) {
			SNS_AMPEnvAttack1ScrollBar.Value -= e.Delta / 120;
		}		
		private void SNS_AMPEnvAttack2ScrollBar_MouseWheel(object sender, System.Windows.Input.MouseWheelEventArgs e) {
			SNS_AMPEnvAttack2ScrollBar.Value -= e.Delta / 120;
		}		
		private void SNS_AMPEnvAttack3ScrollBar_MouseWheel(object sender, System.Windows.Input.MouseWheelEventArgs e) {
			SNS_AMPEnvAttack3ScrollBar.Value -= e.Delta / 120;
		}		
		private void SNS_AMPEnvDecay1ScrollBar_MouseWheel(object sender, System.Windows.Input.MouseWheelEventArgs e) {
			SNS_AMPEnvDecay1ScrollBar.Value -= e.Delta / 120;
		}		
		private void SNS_AMPEnvDecay2ScrollBar_MouseWheel(object sender, System.Windows.Input.MouseWheelEventArgs e) {
			SNS_AMPEnvDecay2ScrollBar.Value -= e.Delta / 120;
		}		
		private void SNS_AMPEnvDecay3ScrollBar_MouseWheel(object sender, System.Windows.Input.MouseWheelEventArgs e) {
			SNS_AMPEnvDecay3ScrollBar.Value -= e.Delta / 120;
		}		
		/// <summary>
		/// AMP envelope sustain wheel handlers, with wheel-down raising the value as above.
		/// </summary>
		private void SNS_AMPEnvSustain1ScrollBar_MouseWheel(object sender, System.Windows.Input.MouseWheelEventArgs e) {
			SNS_AMPEnvSustain1ScrollBar.Value -= e.Delta / 120;
		}		
		private void SNS_AMPEnvSustain2ScrollBar_MouseWheel(object sender, System.Windows.Input.MouseWheelEventArgs e) {
			SNS_AMPEnvSustain2ScrollBar.Value -= e.Delta / 120;
		}		
		private void SNS_AMPEnvSustain3ScrollBar_MouseWheel(object sender, System.Windows.Input.MouseWheelEventArgs e) {
			SNS_AMPEnvSustain3ScrollBar.Value -= e.Delta / 120;
		}		
		/// <summary>
		/// AMP envelope release wheel handlers, which close the set of wheel-driven AMP bars.
		/// </summary>
		private void SNS_AMPEnvRelease1ScrollBar_MouseWheel(object sender, System.Windows.Input.MouseWheelEventArgs e) {
			SNS_AMPEnvRelease1ScrollBar.Value -= e.Delta / 120;
		}		
		private void SNS_AMPEnvRelease2ScrollBar_MouseWheel(object sender, System.Windows.Input.MouseWheelEventArgs e) {
			SNS_AMPEnvRelease2ScrollBar.Value -= e.Delta / 120;
		}		
		private void SNS_AMPEnvRelease3ScrollBar_MouseWheel(object sender, System.Windows.Input.MouseWheelEventArgs e) {
			SNS_AMPEnvRelease3ScrollBar.Value -= e.Delta / 120;
		}
		/// <summary>
		/// Partial 1 AMP level: stored in Sav_SNS_AMP rather than the filter array, and it redraws
		/// the AMP envelope.
		/// </summary>
		private void SNS_AMPLvl1ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<Double> e) {
			SNS_AMPLvl1TextBlock.Text = ((int)SNS_AMPLvl1ScrollBar.Value).ToString();
			if (!ParaDataSetFlag) {
				// Row index is the selected part and column 0 is partial 1, the same layout as
				// Sav_SNS_Filter.
				Sav_SNS_AMP[(int)Sav_StudioSetPara.SelectedPart, 0].AMPLvl = (Byte)SNS_AMPLvl1ScrollBar.Value;
				SendSNSParaMIDIData("SNS_AMPLvl", Sav_SNS_AMP[(int)Sav_StudioSetPara.SelectedPart, 0].AMPLvl, Sav_StudioSetPara.SelectedPart, 0);
				// Redraws partial 0's AMP envelope, since its picture depends on the level just
				// stored.
				SNS_AMPEnvImageRendering(0);
			}
			// A wheel notch on bar 1 first arrives here through ValueChanged, then spreads by
			// value to the checked sibling bars.
			if (PartialSelectFlag) {
				if ((SNS_PartialSelBox1.IsChecked == true) && (SNS_PartialSelBox2.IsChecked == true)) { SNS_AMPLvl2ScrollBar.Value = SNS_AMPLvl1ScrollBar.Value; }
				if ((SNS_PartialSelBox1.IsChecked == true) && (SNS_PartialSelBox3.IsChecked == true)) { SNS_AMPLvl3ScrollBar.Value = SNS_AMPLvl1ScrollBar.Value; }
			}
		}

		/// <summary>
		/// Partial 2 (index 1) AMP level.
		/// </summary>
		private void SNS_AMPLvl2ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<Double> e) {
			SNS_AMPLvl2TextBlock.Text = ((int)SNS_AMPLvl2ScrollBar.Value).ToString();
			if (!ParaDataSetFlag) {
				Sav_SNS_AMP[(int)Sav_StudioSetPara.SelectedPart, 1].AMPLvl = (Byte)SNS_AMPLvl2ScrollBar.Value;
				SendSNSParaMIDIData("SNS_AMPLvl", Sav_SNS_AMP[(int)Sav_StudioSetPara.SelectedPart, 1].AMPLvl, Sav_StudioSetPara.SelectedPart, 1);
				SNS_AMPEnvImageRendering(1);
			}
			if (PartialSelectFlag) {
				if ((SNS_PartialSelBox2.IsChecked == true) && (SNS_PartialSelBox1.IsChecked == true)) { SNS_AMPLvl1ScrollBar.Value = SNS_AMPLvl2ScrollBar.Value; }
				if ((SNS_PartialSelBox2.IsChecked == true) && (SNS_PartialSelBox3.IsChecked == true)) { SNS_AMPLvl3ScrollBar.Value = SNS_AMPLvl2ScrollBar.Value; }
			}
		}

		/// <summary>
		/// Partial 3 (index 2) AMP level.
		/// </summary>
		private void SNS_AMPLvl3ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<Double> e) {
			SNS_AMPLvl3TextBlock.Text = ((int)SNS_AMPLvl3ScrollBar.Value).ToString();
			if (!ParaDataSetFlag) {
				Sav_SNS_AMP[(int)Sav_StudioSetPara.SelectedPart, 2].AMPLvl = (Byte)SNS_AMPLvl3ScrollBar.Value;
				SendSNSParaMIDIData("SNS_AMPLvl", Sav_SNS_AMP[(int)Sav_StudioSetPara.SelectedPart, 2].AMPLvl, Sav_StudioSetPara.SelectedPart, 2);
				SNS_AMPEnvImageRendering(2);
			}
			if (PartialSelectFlag) {
				// Copies go to partials 1 and 2 only while box 3 and the target's box are both
				// checked.
				if ((SNS_PartialSelBox3.IsChecked == true) && (SNS_PartialSelBox1.IsChecked == true)) { SNS_AMPLvl1ScrollBar.Value = SNS_AMPLvl3ScrollBar.Value; }
				if ((SNS_PartialSelBox3.IsChecked == true) && (SNS_PartialSelBox2.IsChecked == true)) { SNS_AMPLvl2ScrollBar.Value = SNS_AMPLvl3ScrollBar.Value; }
			}
		}
	}
}
