/*
 * Keeps part-view controls in step with the stored per-part settings and with outgoing MIDI sends.
 * Each handler writes a control's new value into the Sav_PartPara entry for its part, then calls
 * SendMIDIData with a parameter key string, the same value and the zero-based part index. Control
 * names carry a two-digit part number that is one higher than the index used in the body, so a
 * control numbered 13 works on index 12. Combo boxes store and send their SelectedIndex, and check
 * boxes store true or false while sending 1 or 0. The MouseEnter handlers change no data and only
 * move keyboard focus onto the hovered combo.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace Integra_7Editor
{
	public partial class MainWindow : Window, IDisposable
	{
		/// <summary>
		/// Output-assign combo for row 13. The body uses index 12 for both the array slot and the
		/// part argument, and that shared number is what ties this control to one part.
		/// </summary>
		private void PartView_Output13ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
            // The stored value is the combo's zero-based item position, not its label, so the item
            // order in the combo defines the stored code: picking the third item stores 2. With no
            // selection WPF reports -1, and the byte cast then gives 255 unless the build checks
            // overflow.
            Sav_PartPara[12].LevelCh_OutputAssign = (byte)PartView_Output13ComboBox.SelectedIndex;
            // The same position, still an int, goes out with the key and part index 12. The key is
            // a plain string literal, so the compiler does not check it against anything.
            SendMIDIData("PartPara_OutAssign", PartView_Output13ComboBox.SelectedIndex, 12);
        }

		/// <summary>
		/// Row 14 follows the same store-then-send pattern, with index 13 in both places.
		/// </summary>
		private void PartView_Output14ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
            Sav_PartPara[13].LevelCh_OutputAssign = (byte)PartView_Output14ComboBox.SelectedIndex;
            // WPF raises SelectionChanged when code sets SelectedIndex as well as when the user
            // picks an item. Filling the view from stored values therefore sends those values
            // again.
            SendMIDIData("PartPara_OutAssign", PartView_Output14ComboBox.SelectedIndex, 13);
        }

		/// <summary>
		/// Row 15 maps to index 14. The array slot and the part argument must stay equal, or the
		/// stored copy and the sent value would refer to different parts.
		/// </summary>
		private void PartView_Output15ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
            Sav_PartPara[14].LevelCh_OutputAssign = (byte)PartView_Output15ComboBox.SelectedIndex;
            SendMIDIData("PartPara_OutAssign", PartView_Output15ComboBox.SelectedIndex, 14);
        }

		/// <summary>
		/// Row 16 maps to index 15, the highest index these output handlers use.
		/// </summary>
		private void PartView_Output16ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
            Sav_PartPara[15].LevelCh_OutputAssign = (byte)PartView_Output16ComboBox.SelectedIndex;
            SendMIDIData("PartPara_OutAssign", PartView_Output16ComboBox.SelectedIndex, 15);
        }
		
		/// <summary>
		/// Runs when the receive-switch box for part 1 becomes checked, whether by a click or by
		/// code setting IsChecked to true. Together with the Unchecked handler below, it keeps the
		/// stored flag and the sent value in step.
		/// </summary>
		private void PartView_RxSw01CheckBox_Checked(object sender, RoutedEventArgs e)
		{
			// The stored flag is a bool, while the send below carries the number 1 for the same
			// state.
			Sav_PartPara[0].LevelCh_RxSw = true;
			// Box 01 maps to part index 0, the same slot written above.
			SendMIDIData("PartPara_RxSw", 1, 0);
		}

		/// <summary>
		/// Mirrors the Checked handler for part 1 by storing false and sending 0. Checking and then
		/// unchecking the box sends 1 and then 0, and leaves the flag false.
		/// </summary>
		private void PartView_RxSw01CheckBox_Unchecked(object sender, RoutedEventArgs e)
		{
			Sav_PartPara[0].LevelCh_RxSw = false;
			SendMIDIData("PartPara_RxSw", 0, 0);
		}

		/// <summary>
		/// Receive switch for part 2, index 1. Each numbered box has its own Checked and Unchecked
		/// pair with the index written into the body, rather than one handler that reads it from
		/// the sender.
		/// </summary>
		private void PartView_RxSw02CheckBox_Checked(object sender, RoutedEventArgs e)
		{
			Sav_PartPara[1].LevelCh_RxSw = true;
			SendMIDIData("PartPara_RxSw", 1, 1);
		}

		private void PartView_RxSw02CheckBox_Unchecked(object sender, RoutedEventArgs e)
		{
			Sav_PartPara[1].LevelCh_RxSw = false;
			SendMIDIData("PartPara_RxSw", 0, 1);
		}

		/// <summary>
		/// Box 03 uses index 2 for both the flag and the send.
		/// </summary>
		private void PartView_RxSw03CheckBox_Checked(object sender, RoutedEventArgs e)
		{
			Sav_PartPara[2].LevelCh_RxSw = true;
			SendMIDIData("PartPara_RxSw", 1, 2);
		}

		private void PartView_RxSw03CheckBox_Unchecked(object sender, RoutedEventArgs e)
		{
			Sav_PartPara[2].LevelCh_RxSw = false;
			SendMIDIData("PartPara_RxSw", 0, 2);
		}

		private void PartView_RxSw04CheckBox_Checked(object sender, RoutedEventArgs e)
		{
			Sav_PartPara[3].LevelCh_RxSw = true;
			SendMIDIData("PartPara_RxSw", 1, 3);
		}

		private void PartView_RxSw04CheckBox_Unchecked(object sender, RoutedEventArgs e)
		{
			Sav_PartPara[3].LevelCh_RxSw = false;
			SendMIDIData("PartPara_RxSw", 0, 3);
		}

		/// <summary>
		/// Box 05 uses index 4. For example, checking it sets Sav_PartPara[4].LevelCh_RxSw to true
		/// and sends 1 with part index 4.
		/// </summary>
		private void PartView_RxSw05CheckBox_Checked(object sender, RoutedEventArgs e)
		{
			Sav_PartPara[4].LevelCh_RxSw = true;
			SendMIDIData("PartPara_RxSw", 1, 4);
		}

		private void PartView_RxSw05CheckBox_Unchecked(object sender, RoutedEventArgs e)
		{
			Sav_PartPara[4].LevelCh_RxSw = false;
			SendMIDIData("PartPara_RxSw", 0, 4);
		}

		private void PartView_RxSw06CheckBox_Checked(object sender, RoutedEventArgs e)
		{
			Sav_PartPara[5].LevelCh_RxSw = true;
			SendMIDIData("PartPara_RxSw", 1, 5);
		}

		private void PartView_RxSw06CheckBox_Unchecked(object sender, RoutedEventArgs e)
		{
			Sav_PartPara[5].LevelCh_RxSw = false;
			SendMIDIData("PartPara_RxSw", 0, 5);
		}

		private void PartView_RxSw07CheckBox_Checked(object sender, RoutedEventArgs e)
		{
			Sav_PartPara[6].LevelCh_RxSw = true;
			SendMIDIData("PartPara_RxSw", 1, 6);
		}

		private void PartView_RxSw07CheckBox_Unchecked(object sender, RoutedEventArgs e)
		{
			Sav_PartPara[6].LevelCh_RxSw = false;
			SendMIDIData("PartPara_RxSw", 0, 6);
		}

		private void PartView_RxSw08CheckBox_Checked(object sender, RoutedEventArgs e)
		{
			Sav_PartPara[7].LevelCh_RxSw = true;
			SendMIDIData("PartPara_RxSw", 1, 7);
		}

		private void PartView_RxSw08CheckBox_Unchecked(object sender, RoutedEventArgs e)
		{
			Sav_PartPara[7].LevelCh_RxSw = false;
			SendMIDIData("PartPara_RxSw", 0, 7);
		}
		
		/// <summary>
		/// From box 09 on, the two-digit label and the index still differ by one, so box 09 uses
		/// index 8.
		/// </summary>
		private void PartView_RxSw09CheckBox_Checked(object sender, RoutedEventArgs e)
		{
			Sav_PartPara[8].LevelCh_RxSw = true;
			SendMIDIData("PartPara_RxSw", 1, 8);
		}

		private void PartView_RxSw09CheckBox_Unchecked(object sender, RoutedEventArgs e)
		{
			Sav_PartPara[8].LevelCh_RxSw = false;
			SendMIDIData("PartPara_RxSw", 0, 8);
		}

		private void PartView_RxSw10CheckBox_Checked(object sender, RoutedEventArgs e)
		{
			Sav_PartPara[9].LevelCh_RxSw = true;
			SendMIDIData("PartPara_RxSw", 1, 9);
		}

		private void PartView_RxSw10CheckBox_Unchecked(object sender, RoutedEventArgs e)
		{
			Sav_PartPara[9].LevelCh_RxSw = false;
			SendMIDIData("PartPara_RxSw", 0, 9);
		}

		private void PartView_RxSw11CheckBox_Checked(object sender, RoutedEventArgs e)
		{
			Sav_PartPara[10].LevelCh_RxSw = true;
			SendMIDIData("PartPara_RxSw", 1, 10);
		}

		private void PartView_RxSw11CheckBox_Unchecked(object sender, RoutedEventArgs e)
		{
			Sav_PartPara[10].LevelCh_RxSw = false;
			SendMIDIData("PartPara_RxSw", 0, 10);
		}

		/// <summary>
		/// Box 12 uses index 11.
		/// </summary>
		private void PartView_RxSw12CheckBox_Checked(object sender, RoutedEventArgs e)
		{
			Sav_PartPara[11].LevelCh_RxSw = true;
			SendMIDIData("PartPara_RxSw", 1, 11);
		}

		private void PartView_RxSw12CheckBox_Unchecked(object sender, RoutedEventArgs e)
		{
			Sav_PartPara[11].LevelCh_RxSw = false;
			SendMIDIData("PartPara_RxSw", 0, 11);
		}

		private void PartView_RxSw13CheckBox_Checked(object sender, RoutedEventArgs e)
		{
			Sav_PartPara[12].LevelCh_RxSw = true;
			SendMIDIData("PartPara_RxSw", 1, 12);
		}

		private void PartView_RxSw13CheckBox_Unchecked(object sender, RoutedEventArgs e)
		{
			Sav_PartPara[12].LevelCh_RxSw = false;
			SendMIDIData("PartPara_RxSw", 0, 12);
		}

		private void PartView_RxSw14CheckBox_Checked(object sender, RoutedEventArgs e)
		{
			Sav_PartPara[13].LevelCh_RxSw = true;
			SendMIDIData("PartPara_RxSw", 1, 13);
		}

		private void PartView_RxSw14CheckBox_Unchecked(object sender, RoutedEventArgs e)
		{
			Sav_PartPara[13].LevelCh_RxSw = false;
			SendMIDIData("PartPara_RxSw", 0, 13);
		}

		private void PartView_RxSw15CheckBox_Checked(object sender, RoutedEventArgs e)
		{
			Sav_PartPara[14].LevelCh_RxSw = true;
			SendMIDIData("PartPara_RxSw", 1, 14);
		}

		private void PartView_RxSw15CheckBox_Unchecked(object sender, RoutedEventArgs e)
		{
			Sav_PartPara[14].LevelCh_RxSw = false;
			SendMIDIData("PartPara_RxSw", 0, 14);
		}

		/// <summary>
		/// Box 16 uses index 15, the highest part index the receive-switch handlers touch.
		/// </summary>
		private void PartView_RxSw16CheckBox_Checked(object sender, RoutedEventArgs e)
		{
			Sav_PartPara[15].LevelCh_RxSw = true;
			SendMIDIData("PartPara_RxSw", 1, 15);
		}

		/// <summary>
		/// Unchecking box 16 stores false in slot 15 and sends 0 for part 15.
		/// </summary>
		private void PartView_RxSw16CheckBox_Unchecked(object sender, RoutedEventArgs e)
		{
			Sav_PartPara[15].LevelCh_RxSw = false;
			SendMIDIData("PartPara_RxSw", 0, 15);
		}
		
		/// <summary>
		/// Hovering over the part 1 MIDI channel combo moves keyboard focus to it, so keys such as
		/// the arrows act on that combo without a click. A selection changed that way still goes
		/// through the SelectionChanged handler below and is sent.
		/// </summary>
		private void PartView_MIDICh01ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
		{
			// The bool that Focus returns is ignored. If the combo cannot take focus, for example
			// because it is disabled or hidden, hovering has no effect.
			PartView_MIDICh01ComboBox.Focus();
		}

		private void PartView_MIDICh02ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
		{
			PartView_MIDICh02ComboBox.Focus();
		}

		private void PartView_MIDICh03ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
		{
			PartView_MIDICh03ComboBox.Focus();
		}

		private void PartView_MIDICh04ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
		{
			PartView_MIDICh04ComboBox.Focus();
		}

		private void PartView_MIDICh05ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
		{
			PartView_MIDICh05ComboBox.Focus();
		}

		private void PartView_MIDICh06ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
		{
			PartView_MIDICh06ComboBox.Focus();
		}

		private void PartView_MIDICh07ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
		{
			PartView_MIDICh07ComboBox.Focus();
		}

		private void PartView_MIDICh08ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
		{
			PartView_MIDICh08ComboBox.Focus();
		}
		
		/// <summary>
		/// Same hover-to-focus behaviour for the part 9 channel combo. Moving focus here takes it
		/// away from whichever control held it before.
		/// </summary>
		private void PartView_MIDICh09ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
		{
			PartView_MIDICh09ComboBox.Focus();
		}

		private void PartView_MIDICh10ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
		{
			PartView_MIDICh10ComboBox.Focus();
		}

		private void PartView_MIDICh11ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
		{
			PartView_MIDICh11ComboBox.Focus();
		}

		private void PartView_MIDICh12ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
		{
			PartView_MIDICh12ComboBox.Focus();
		}

		private void PartView_MIDICh13ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
		{
			PartView_MIDICh13ComboBox.Focus();
		}

		private void PartView_MIDICh14ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
		{
			PartView_MIDICh14ComboBox.Focus();
		}

		private void PartView_MIDICh15ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
		{
			PartView_MIDICh15ComboBox.Focus();
		}

		/// <summary>
		/// Part 16 channel combo. The hover handlers differ only in which named control they focus,
		/// and none of them read or write part data.
		/// </summary>
		private void PartView_MIDICh16ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
		{
			PartView_MIDICh16ComboBox.Focus();
		}

		/// <summary>
		/// Receive channel for part 1. The stored number is the item's position, not its label
		/// text, so with items listed in channel order, choosing the first item stores 0.
		/// </summary>
		private void PartView_MIDICh01ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
            Sav_PartPara[0].LevelCh_RxCh = (byte)PartView_MIDICh01ComboBox.SelectedIndex;
            // The store and the send each read SelectedIndex within this one handler call, so both
            // get the same value for part index 0.
            SendMIDIData("PartPara_RxCh", PartView_MIDICh01ComboBox.SelectedIndex, 0);
        }

		private void PartView_MIDICh02ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
            Sav_PartPara[1].LevelCh_RxCh = (byte)PartView_MIDICh02ComboBox.SelectedIndex;
            SendMIDIData("PartPara_RxCh", PartView_MIDICh02ComboBox.SelectedIndex, 1);
        }

		private void PartView_MIDICh03ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
            Sav_PartPara[2].LevelCh_RxCh = (byte)PartView_MIDICh03ComboBox.SelectedIndex;
            SendMIDIData("PartPara_RxCh", PartView_MIDICh03ComboBox.SelectedIndex, 2);
        }

		private void PartView_MIDICh04ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
            Sav_PartPara[3].LevelCh_RxCh = (byte)PartView_MIDICh04ComboBox.SelectedIndex;
            SendMIDIData("PartPara_RxCh", PartView_MIDICh04ComboBox.SelectedIndex, 3);
        }

		private void PartView_MIDICh05ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
            Sav_PartPara[4].LevelCh_RxCh = (byte)PartView_MIDICh05ComboBox.SelectedIndex;
            SendMIDIData("PartPara_RxCh", PartView_MIDICh05ComboBox.SelectedIndex, 4);
        }

		private void PartView_MIDICh06ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
            Sav_PartPara[5].LevelCh_RxCh = (byte)PartView_MIDICh06ComboBox.SelectedIndex;
            SendMIDIData("PartPara_RxCh", PartView_MIDICh06ComboBox.SelectedIndex, 5);
        }

		private void PartView_MIDICh07ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
            Sav_PartPara[6].LevelCh_RxCh = (byte)PartView_MIDICh07ComboBox.SelectedIndex;
            SendMIDIData("PartPara_RxCh", PartView_MIDICh07ComboBox.SelectedIndex, 6);
        }

		private void PartView_MIDICh08ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
            Sav_PartPara[7].LevelCh_RxCh = (byte)PartView_MIDICh08ComboBox.SelectedIndex;
            SendMIDIData("PartPara_RxCh", PartView_MIDICh08ComboBox.SelectedIndex, 7);
        }
		
		/// <summary>
		/// Part 9 channel combo writes slot 8. For example, choosing the tenth item stores 9 in
		/// Sav_PartPara[8].LevelCh_RxCh and sends 9 with part index 8.
		/// </summary>
		private void PartView_MIDICh09ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
            Sav_PartPara[8].LevelCh_RxCh = (byte)PartView_MIDICh09ComboBox.SelectedIndex;
            SendMIDIData("PartPara_RxCh", PartView_MIDICh09ComboBox.SelectedIndex, 8);
        }

		private void PartView_MIDICh10ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
            Sav_PartPara[9].LevelCh_RxCh = (byte)PartView_MIDICh10ComboBox.SelectedIndex;
            SendMIDIData("PartPara_RxCh", PartView_MIDICh10ComboBox.SelectedIndex, 9);
        }

		private void PartView_MIDICh11ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
            Sav_PartPara[10].LevelCh_RxCh = (byte)PartView_MIDICh11ComboBox.SelectedIndex;
            SendMIDIData("PartPara_RxCh", PartView_MIDICh11ComboBox.SelectedIndex, 10);
        }

		private void PartView_MIDICh12ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
            Sav_PartPara[11].LevelCh_RxCh = (byte)PartView_MIDICh12ComboBox.SelectedIndex;
            SendMIDIData("PartPara_RxCh", PartView_MIDICh12ComboBox.SelectedIndex, 11);
        }
			
		/// <summary>
		/// Part 13 channel combo, index 12.
		/// </summary>
		private void PartView_MIDICh13ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
            Sav_PartPara[12].LevelCh_RxCh = (byte)PartView_MIDICh13ComboBox.SelectedIndex;
            SendMIDIData("PartPara_RxCh", PartView_MIDICh13ComboBox.SelectedIndex, 12);
        }

		private void PartView_MIDICh14ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
            Sav_PartPara[13].LevelCh_RxCh = (byte)PartView_MIDICh14ComboBox.SelectedIndex;
            SendMIDIData("PartPara_RxCh", PartView_MIDICh14ComboBox.SelectedIndex, 13);
        }

		private void PartView_MIDICh15ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
            Sav_PartPara[14].LevelCh_RxCh = (byte)PartView_MIDICh15ComboBox.SelectedIndex;
            SendMIDIData("PartPara_RxCh", PartView_MIDICh15ComboBox.SelectedIndex, 14);
        }

		/// <summary>
		/// Part 16 channel combo, index 15. As with the other combos, a call with no selection
		/// stores 255 and sends -1.
		/// </summary>
		private void PartView_MIDICh16ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
            Sav_PartPara[15].LevelCh_RxCh = (byte)PartView_MIDICh16ComboBox.SelectedIndex;
            SendMIDIData("PartPara_RxCh", PartView_MIDICh16ComboBox.SelectedIndex, 15);
        }
		
		/// <summary>
		/// EQ switch for part 1. It follows the same Checked and Unchecked pattern as the receive
		/// switches, but writes EQ_Sw and uses the EQ switch key.
		/// </summary>
		private void PartView_EQSw01CheckBox_Checked(object sender, RoutedEventArgs e)
		{
			Sav_PartPara[0].EQ_Sw = true;
			SendMIDIData("PartPara_EQSw", 1, 0);
		}

		/// <summary>
		/// Turning the part 1 EQ box off stores false and sends 0 for part index 0.
		/// </summary>
		private void PartView_EQSw01CheckBox_Unchecked(object sender, RoutedEventArgs e)
		{
			Sav_PartPara[0].EQ_Sw = false;
			SendMIDIData("PartPara_EQSw", 0, 0);
		}

		private void PartView_EQSw02CheckBox_Checked(object sender, RoutedEventArgs e)
		{
			Sav_PartPara[1].EQ_Sw = true;
			SendMIDIData("PartPara_EQSw", 1, 1);
		}

		private void PartView_EQSw02CheckBox_Unchecked(object sender, RoutedEventArgs e)
		{
			Sav_PartPara[1].EQ_Sw = false;
			SendMIDIData("PartPara_EQSw", 0, 1);
		}

		private void PartView_EQSw03CheckBox_Checked(object sender, RoutedEventArgs e)
		{
			Sav_PartPara[2].EQ_Sw = true;
			SendMIDIData("PartPara_EQSw", 1, 2);
		}

		private void PartView_EQSw03CheckBox_Unchecked(object sender, RoutedEventArgs e)
		{
			Sav_PartPara[2].EQ_Sw = false;
			SendMIDIData("PartPara_EQSw", 0, 2);
		}

		private void PartView_EQSw04CheckBox_Checked(object sender, RoutedEventArgs e)
		{
			Sav_PartPara[3].EQ_Sw = true;
			SendMIDIData("PartPara_EQSw", 1, 3);
		}

		private void PartView_EQSw04CheckBox_Unchecked(object sender, RoutedEventArgs e)
		{
			Sav_PartPara[3].EQ_Sw = false;
			SendMIDIData("PartPara_EQSw", 0, 3);
		}

		/// <summary>
		/// EQ box 05 maps to index 4.
		/// </summary>
		private void PartView_EQSw05CheckBox_Checked(object sender, RoutedEventArgs e)
		{
			Sav_PartPara[4].EQ_Sw = true;
			SendMIDIData("PartPara_EQSw", 1, 4);
		}

		private void PartView_EQSw05CheckBox_Unchecked(object sender, RoutedEventArgs e)
		{
			Sav_PartPara[4].EQ_Sw = false;
			SendMIDIData("PartPara_EQSw", 0, 4);
		}

		private void PartView_EQSw06CheckBox_Checked(object sender, RoutedEventArgs e)
		{
			Sav_PartPara[5].EQ_Sw = true;
			SendMIDIData("PartPara_EQSw", 1, 5);
		}

		private void PartView_EQSw06CheckBox_Unchecked(object sender, RoutedEventArgs e)
		{
			Sav_PartPara[5].EQ_Sw = false;
			SendMIDIData("PartPara_EQSw", 0, 5);
		}

		private void PartView_EQSw07CheckBox_Checked(object sender, RoutedEventArgs e)
		{
			Sav_PartPara[6].EQ_Sw = true;
			SendMIDIData("PartPara_EQSw", 1, 6);
		}

		private void PartView_EQSw07CheckBox_Unchecked(object sender, RoutedEventArgs e)
		{
			Sav_PartPara[6].EQ_Sw = false;
			SendMIDIData("PartPara_EQSw", 0, 6);
		}

		private void PartView_EQSw08CheckBox_Checked(object sender, RoutedEventArgs e)
		{
			Sav_PartPara[7].EQ_Sw = true;
			SendMIDIData("PartPara_EQSw", 1, 7);
		}

		private void PartView_EQSw08CheckBox_Unchecked(object sender, RoutedEventArgs e)
		{
			Sav_PartPara[7].EQ_Sw = false;
			SendMIDIData("PartPara_EQSw", 0, 7);
		}
		
		/// <summary>
		/// EQ box 09 maps to index 8, the same off-by-one mapping that every index-using handler
		/// here follows.
		/// </summary>
		private void PartView_EQSw09CheckBox_Checked(object sender, RoutedEventArgs e)
		{
			Sav_PartPara[8].EQ_Sw = true;
			SendMIDIData("PartPara_EQSw", 1, 8);
		}

		private void PartView_EQSw09CheckBox_Unchecked(object sender, RoutedEventArgs e)
		{
			Sav_PartPara[8].EQ_Sw = false;
			SendMIDIData("PartPara_EQSw", 0, 8);
		}

		private void PartView_EQSw10CheckBox_Checked(object sender, RoutedEventArgs e)
		{
			Sav_PartPara[9].EQ_Sw = true;
			SendMIDIData("PartPara_EQSw", 1, 9);
		}

		private void PartView_EQSw10CheckBox_Unchecked(object sender, RoutedEventArgs e)
		{
			Sav_PartPara[9].EQ_Sw = false;
			SendMIDIData("PartPara_EQSw", 0, 9);
		}

		private void PartView_EQSw11CheckBox_Checked(object sender, RoutedEventArgs e)
		{
			Sav_PartPara[10].EQ_Sw = true;
			SendMIDIData("PartPara_EQSw", 1, 10);
		}

		private void PartView_EQSw11CheckBox_Unchecked(object sender, RoutedEventArgs e)
		{
			Sav_PartPara[10].EQ_Sw = false;
			SendMIDIData("PartPara_EQSw", 0, 10);
		}

		private void PartView_EQSw12CheckBox_Checked(object sender, RoutedEventArgs e)
		{
			Sav_PartPara[11].EQ_Sw = true;
			SendMIDIData("PartPara_EQSw", 1, 11);
		}

		private void PartView_EQSw12CheckBox_Unchecked(object sender, RoutedEventArgs e)
		{
			Sav_PartPara[11].EQ_Sw = false;
			SendMIDIData("PartPara_EQSw", 0, 11);
		}

		/// <summary>
		/// EQ box 13 maps to index 12.
		/// </summary>
		private void PartView_EQSw13CheckBox_Checked(object sender, RoutedEventArgs e)
		{
			Sav_PartPara[12].EQ_Sw = true;
			SendMIDIData("PartPara_EQSw", 1, 12);
		}

		private void PartView_EQSw13CheckBox_Unchecked(object sender, RoutedEventArgs e)
		{
			Sav_PartPara[12].EQ_Sw = false;
			SendMIDIData("PartPara_EQSw", 0, 12);
		}

		private void PartView_EQSw14CheckBox_Checked(object sender, RoutedEventArgs e)
		{
			Sav_PartPara[13].EQ_Sw = true;
			SendMIDIData("PartPara_EQSw", 1, 13);
		}

		private void PartView_EQSw14CheckBox_Unchecked(object sender, RoutedEventArgs e)
		{
			Sav_PartPara[13].EQ_Sw = false;
			SendMIDIData("PartPara_EQSw", 0, 13);
		}

		private void PartView_EQSw15CheckBox_Checked(object sender, RoutedEventArgs e)
		{
			Sav_PartPara[14].EQ_Sw = true;
			SendMIDIData("PartPara_EQSw", 1, 14);
		}

		private void PartView_EQSw15CheckBox_Unchecked(object sender, RoutedEventArgs e)
		{
			Sav_PartPara[14].EQ_Sw = false;
			SendMIDIData("PartPara_EQSw", 0, 14);
		}

		/// <summary>
		/// EQ switch for part 16, slot 15.
		/// </summary>
		private void PartView_EQSw16CheckBox_Checked(object sender, RoutedEventArgs e)
		{
			Sav_PartPara[15].EQ_Sw = true;
			SendMIDIData("PartPara_EQSw", 1, 15);
		}

		/// <summary>
		/// Unchecking EQ box 16 stores false in slot 15 and sends 0 for part 15. Setting IsChecked
		/// from code raises this handler too.
		/// </summary>
		private void PartView_EQSw16CheckBox_Unchecked(object sender, RoutedEventArgs e)
		{
			Sav_PartPara[15].EQ_Sw = false;
			SendMIDIData("PartPara_EQSw", 0, 15);
		}
		
		/// <summary>
		/// Hovering over the part 1 low EQ gain combo gives it keyboard focus, as the channel
		/// combos do.
		/// </summary>
		private void PartView_EQLow01ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
		{
			PartView_EQLow01ComboBox.Focus();
		}

		private void PartView_EQLow02ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
		{
			PartView_EQLow02ComboBox.Focus();
		}

		private void PartView_EQLow03ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
		{
			PartView_EQLow03ComboBox.Focus();
		}

		private void PartView_EQLow04ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
		{
			PartView_EQLow04ComboBox.Focus();
		}

		private void PartView_EQLow05ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
		{
			PartView_EQLow05ComboBox.Focus();
		}

		private void PartView_EQLow06ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
		{
			PartView_EQLow06ComboBox.Focus();
		}

		private void PartView_EQLow07ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
		{
			PartView_EQLow07ComboBox.Focus();
		}

		private void PartView_EQLow08ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
		{
			PartView_EQLow08ComboBox.Focus();
		}
		
		/// <summary>
		/// Same hover focus for the part 9 low-gain combo. Only focus changes, and no value is
		/// stored or sent until the selection changes.
		/// </summary>
		private void PartView_EQLow09ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
		{
			PartView_EQLow09ComboBox.Focus();
		}

		private void PartView_EQLow10ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
		{
			PartView_EQLow10ComboBox.Focus();
		}

		private void PartView_EQLow11ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
		{
			PartView_EQLow11ComboBox.Focus();
		}

		private void PartView_EQLow12ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
		{
			PartView_EQLow12ComboBox.Focus();
		}

		private void PartView_EQLow13ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
		{
			PartView_EQLow13ComboBox.Focus();
		}

		private void PartView_EQLow14ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
		{
			PartView_EQLow14ComboBox.Focus();
		}

		private void PartView_EQLow15ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
		{
			PartView_EQLow15ComboBox.Focus();
		}

		/// <summary>
		/// Part 16 low-gain combo, hover focus only.
		/// </summary>
		private void PartView_EQLow16ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
		{
			PartView_EQLow16ComboBox.Focus();
		}

		/// <summary>
		/// Low EQ gain for part 1. The stored gain is the selected list position, not a decibel
		/// figure, so the combo's item order defines the encoding: the fifth item stores 4 whatever
		/// its label reads.
		/// </summary>
		private void PartView_EQLow01ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
            Sav_PartPara[0].EQ_LowGain = (byte)PartView_EQLow01ComboBox.SelectedIndex;
            // The same position goes out with the low-gain key for part index 0.
            SendMIDIData("PartPara_EQLowGain", PartView_EQLow01ComboBox.SelectedIndex, 0);
        }

		private void PartView_EQLow02ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
            Sav_PartPara[1].EQ_LowGain = (byte)PartView_EQLow02ComboBox.SelectedIndex;
            SendMIDIData("PartPara_EQLowGain", PartView_EQLow02ComboBox.SelectedIndex, 1);
        }

		private void PartView_EQLow03ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
            Sav_PartPara[2].EQ_LowGain = (byte)PartView_EQLow03ComboBox.SelectedIndex;
            SendMIDIData("PartPara_EQLowGain", PartView_EQLow03ComboBox.SelectedIndex, 2);
        }

		private void PartView_EQLow04ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
            Sav_PartPara[3].EQ_LowGain = (byte)PartView_EQLow04ComboBox.SelectedIndex;
            SendMIDIData("PartPara_EQLowGain", PartView_EQLow04ComboBox.SelectedIndex, 3);
        }

		/// <summary>
		/// Part 5 low gain uses slot and part index 4.
		/// </summary>
		private void PartView_EQLow05ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
            Sav_PartPara[4].EQ_LowGain = (byte)PartView_EQLow05ComboBox.SelectedIndex;
            SendMIDIData("PartPara_EQLowGain", PartView_EQLow05ComboBox.SelectedIndex, 4);
        }

		private void PartView_EQLow06ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
            Sav_PartPara[5].EQ_LowGain = (byte)PartView_EQLow06ComboBox.SelectedIndex;
            SendMIDIData("PartPara_EQLowGain", PartView_EQLow06ComboBox.SelectedIndex, 5);
        }

		private void PartView_EQLow07ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
            Sav_PartPara[6].EQ_LowGain = (byte)PartView_EQLow07ComboBox.SelectedIndex;
            SendMIDIData("PartPara_EQLowGain", PartView_EQLow07ComboBox.SelectedIndex, 6);
        }

		/// <summary>
		/// Part 8 low gain writes slot 7 and sends part index 7. Choosing the first item stores and
		/// sends 0.
		/// </summary>
		private void PartView_EQLow08ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
            Sav_PartPara[7].EQ_LowGain = (byte)PartView_EQLow08ComboBox.SelectedIndex;
            SendMIDIData("PartPara_EQLowGain", PartView_EQLow08ComboBox.SelectedIndex, 7);
        }
	}
}
