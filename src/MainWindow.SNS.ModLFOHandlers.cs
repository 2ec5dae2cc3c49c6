/*
 * Turns edits to the SNS ModLFO controls of three partials into stored settings and outgoing
 * messages, and lets the mouse wheel step the SNS_ scroll bars. Each change handler writes its
 * value into Sav_SNS_ModLFO_AT at row Sav_StudioSetPara.SelectedPart and at column 0, 1 or 2 for
 * its partial. It then passes the same value to SendSNSParaMIDIData with a parameter name, the
 * selected part and that column. When PartialSelectFlag is set and the edited partial's
 * SNS_PartialSelBox is checked, the value is copied onto the same control of every other checked
 * partial. That control's own handler then stores and sends the value for its partial.
 */
using System.Windows;
using System.Windows.Controls;

namespace Integra_7Editor
{
	public partial class MainWindow : Window
	{
        /// <summary>
        /// Each wheel handler moves its scroll bar one unit per standard 120-unit wheel notch,
        /// against the wheel direction. A Delta of +240 (two notches turned away from the user)
        /// lowers Value by 2, and a Delta of -120 raises it by 1. The division is integer, so a
        /// Delta whose size is below 120 moves nothing. WPF keeps Value between the bar's Minimum
        /// and Maximum. Any real change raises ValueChanged for whatever handler is attached to
        /// that bar.
        /// </summary>
        private void SNS_ModLFOPitchDepth1ScrollBar_MouseWheel (object sender, System.Windows.Input.MouseWheelEventArgs e)
        {
            SNS_ModLFOPitchDepth1ScrollBar.Value -= e.Delta / 120;
        }
		
        /// <summary>
        /// The same one-unit-per-notch rule applies to the second and third pitch depth bars.
        /// </summary>
        private void SNS_ModLFOPitchDepth2ScrollBar_MouseWheel (object sender, System.Windows.Input.MouseWheelEventArgs e)
        {
            SNS_ModLFOPitchDepth2ScrollBar.Value -= e.Delta / 120;
        }
		
        private void SNS_ModLFOPitchDepth3ScrollBar_MouseWheel (object sender, System.Windows.Input.MouseWheelEventArgs e)
        {
            SNS_ModLFOPitchDepth3ScrollBar.Value -= e.Delta / 120;
        }
		
        /// <summary>
        /// The same rule applies to the filter depth bars: Delta -120 raises the value by 1 and
        /// +120 lowers it by 1.
        /// </summary>
        private void SNS_ModLFOFilterDepth1ScrollBar_MouseWheel (object sender, System.Windows.Input.MouseWheelEventArgs e)
        {
            SNS_ModLFOFilterDepth1ScrollBar.Value -= e.Delta / 120;
        }
		
        private void SNS_ModLFOFilterDepth2ScrollBar_MouseWheel (object sender, System.Windows.Input.MouseWheelEventArgs e)
        {
            SNS_ModLFOFilterDepth2ScrollBar.Value -= e.Delta / 120;
        }
		
        private void SNS_ModLFOFilterDepth3ScrollBar_MouseWheel (object sender, System.Windows.Input.MouseWheelEventArgs e)
        {
            SNS_ModLFOFilterDepth3ScrollBar.Value -= e.Delta / 120;
        }
		
        /// <summary>
        /// The amp depth bars follow the same rule, one unit per notch against the wheel direction.
        /// </summary>
        private void SNS_ModLFOAMPDepth1ScrollBar_MouseWheel (object sender, System.Windows.Input.MouseWheelEventArgs e)
        {
            SNS_ModLFOAMPDepth1ScrollBar.Value -= e.Delta / 120;
        }
		
        private void SNS_ModLFOAMPDepth2ScrollBar_MouseWheel (object sender, System.Windows.Input.MouseWheelEventArgs e)
        {
            SNS_ModLFOAMPDepth2ScrollBar.Value -= e.Delta / 120;
        }
		
        private void SNS_ModLFOAMPDepth3ScrollBar_MouseWheel (object sender, System.Windows.Input.MouseWheelEventArgs e)
        {
            SNS_ModLFOAMPDepth3ScrollBar.Value -= e.Delta / 120;
        }
		
        /// <summary>
        /// The pan depth bars step the same way. The result still passes through the bar's own
        /// range limits before any ValueChanged handler sees it.
        /// </summary>
        private void SNS_ModLFOPanDepth1ScrollBar_MouseWheel (object sender, System.Windows.Input.MouseWheelEventArgs e)
        {
            SNS_ModLFOPanDepth1ScrollBar.Value -= e.Delta / 120;
        }
		
        private void SNS_ModLFOPanDepth2ScrollBar_MouseWheel (object sender, System.Windows.Input.MouseWheelEventArgs e)
        {
            SNS_ModLFOPanDepth2ScrollBar.Value -= e.Delta / 120;
        }
		
        private void SNS_ModLFOPanDepth3ScrollBar_MouseWheel (object sender, System.Windows.Input.MouseWheelEventArgs e)
        {
            SNS_ModLFOPanDepth3ScrollBar.Value -= e.Delta / 120;
        }
		
        /// <summary>
        /// The rate control bars use the same integer step. Two notches move the value by 2, and a
        /// partial notch moves it by 0.
        /// </summary>
        private void SNS_ModLFORateCtrl1ScrollBar_MouseWheel (object sender, System.Windows.Input.MouseWheelEventArgs e)
		{
			SNS_ModLFORateCtrl1ScrollBar.Value -= e.Delta / 120;
		}
		
        private void SNS_ModLFORateCtrl2ScrollBar_MouseWheel (object sender, System.Windows.Input.MouseWheelEventArgs e)
        {
            SNS_ModLFORateCtrl2ScrollBar.Value -= e.Delta / 120;
        }
		
        private void SNS_ModLFORateCtrl3ScrollBar_MouseWheel (object sender, System.Windows.Input.MouseWheelEventArgs e)
        {
            SNS_ModLFORateCtrl3ScrollBar.Value -= e.Delta / 120;
        }
		
        /// <summary>
        /// The cutoff sensitivity bars use the same one-unit-per-notch step.
        /// </summary>
        private void SNS_CutoffATSens1ScrollBar_MouseWheel (object sender, System.Windows.Input.MouseWheelEventArgs e)
		{
			SNS_CutoffATSens1ScrollBar.Value -= e.Delta / 120;
		}
		
        private void SNS_CutoffATSens2ScrollBar_MouseWheel (object sender, System.Windows.Input.MouseWheelEventArgs e)
        {
            SNS_CutoffATSens2ScrollBar.Value -= e.Delta / 120;
        }
		
        private void SNS_CutoffATSens3ScrollBar_MouseWheel (object sender, System.Windows.Input.MouseWheelEventArgs e)
        {
            SNS_CutoffATSens3ScrollBar.Value -= e.Delta / 120;
        }
		
        /// <summary>
        /// The level sensitivity bars use the same step, and this block ends the wheel handlers.
        /// </summary>
        private void SNS_LevelATSens1ScrollBar_MouseWheel (object sender, System.Windows.Input.MouseWheelEventArgs e)
		{
			SNS_LevelATSens1ScrollBar.Value -= e.Delta / 120;
		}
		
        private void SNS_LevelATSens2ScrollBar_MouseWheel (object sender, System.Windows.Input.MouseWheelEventArgs e)
        {
            SNS_LevelATSens2ScrollBar.Value -= e.Delta / 120;
        }
		
        private void SNS_LevelATSens3ScrollBar_MouseWheel (object sender, System.Windows.Input.MouseWheelEventArgs e)
        {
            SNS_LevelATSens3ScrollBar.Value -= e.Delta / 120;
        }
		
        /// <summary>
        /// This handler covers partial 1, which is column 0. The stored value is the position of
        /// the chosen item, so reordering the combo box items changes what is stored and sent.
        /// </summary>
        private void SNS_ModLFOShape1ComboBox_SelectionChanged (object sender, SelectionChangedEventArgs e)
		{
			Sav_SNS_ModLFO_AT[(int)Sav_StudioSetPara.SelectedPart, 0].ModLFOShape = (byte)SNS_ModLFOShape1ComboBox.SelectedIndex;
			// The value is stored before it is sent, here and in every handler in this file. The
			// rate and pitch depth handlers send the value they read back from the array, so this
			// order matters there.
			SendSNSParaMIDIData ("SNS_ModLFOShape", SNS_ModLFOShape1ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart, 0);
			// Worked trace with all three boxes checked and Shape1 changed to index 2. This
			// handler stores and sends partial 0, then sets Shape2 to 2. Shape2's handler stores
			// and sends partial 1, sets Shape1 to 2 (already 2, so no event), then sets Shape3 to
			// 2. Shape3's handler stores and sends partial 2. Back here Shape3 is already 2, so
			// nothing more fires, and each partial is sent once.
			if (PartialSelectFlag)
			{
				// Values are copied only from a checked partial. Editing partial 1 while its box
				// is clear changes partial 1 alone, even if boxes 2 and 3 are checked.
				if(SNS_PartialSelBox1.IsChecked == true)
				{
					if(SNS_PartialSelBox2.IsChecked == true)
					{
						// Assigning SelectedIndex raises SelectionChanged only when the index
						// really changes. That stops the copying from looping between the three
						// combo boxes.
						SNS_ModLFOShape2ComboBox.SelectedIndex = SNS_ModLFOShape1ComboBox.SelectedIndex;
					}
					if(SNS_PartialSelBox3.IsChecked == true)
					{
						SNS_ModLFOShape3ComboBox.SelectedIndex = SNS_ModLFOShape1ComboBox.SelectedIndex;
					}
				}
            }
		}
		
        /// <summary>
        /// This handler does the same for partial 2. It writes column 1 and copies to partials 1
        /// and 3 only while box 2 is checked.
        /// </summary>
        private void SNS_ModLFOShape2ComboBox_SelectionChanged (object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            Sav_SNS_ModLFO_AT[(int)Sav_StudioSetPara.SelectedPart, 1].ModLFOShape = (byte)SNS_ModLFOShape2ComboBox.SelectedIndex;
            SendSNSParaMIDIData("SNS_ModLFOShape", SNS_ModLFOShape2ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart, 1);
            if (PartialSelectFlag)
            {
                if (SNS_PartialSelBox2.IsChecked == true)
                {
                    if (SNS_PartialSelBox1.IsChecked == true)
                    {
                        SNS_ModLFOShape1ComboBox.SelectedIndex = SNS_ModLFOShape2ComboBox.SelectedIndex;
                    }
                    if (SNS_PartialSelBox3.IsChecked == true)
                    {
                        SNS_ModLFOShape3ComboBox.SelectedIndex = SNS_ModLFOShape2ComboBox.SelectedIndex;
                    }
                }
            }
        }
		
        /// <summary>
        /// This handler covers partial 3. It writes column 2 and copies to partials 1 and 2 only
        /// while box 3 is checked.
        /// </summary>
        private void SNS_ModLFOShape3ComboBox_SelectionChanged (object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            Sav_SNS_ModLFO_AT[(int)Sav_StudioSetPara.SelectedPart, 2].ModLFOShape = (byte)SNS_ModLFOShape3ComboBox.SelectedIndex;
            SendSNSParaMIDIData("SNS_ModLFOShape", SNS_ModLFOShape3ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart, 2);
            if (PartialSelectFlag)
            {
                if (SNS_PartialSelBox3.IsChecked == true)
                {
                    if (SNS_PartialSelBox1.IsChecked == true)
                    {
                        SNS_ModLFOShape1ComboBox.SelectedIndex = SNS_ModLFOShape3ComboBox.SelectedIndex;
                    }
                    if (SNS_PartialSelBox2.IsChecked == true)
                    {
                        SNS_ModLFOShape2ComboBox.SelectedIndex = SNS_ModLFOShape3ComboBox.SelectedIndex;
                    }
                }
            }
        }
		
        /// <summary>
        /// Rate handler for partial 1. It updates the label, stores the value in column 0, sends
        /// it, and then copies it to the other checked partials.
        /// </summary>
        private void SNS_ModLFORate1ScrollBar_ValueChanged (object sender, RoutedPropertyChangedEventArgs<double> e)
        {
			// The label shows Value truncated toward zero, so a fractional position such as 37.9
			// displays as 37. That is the same number the byte cast below stores.
			SNS_ModLFORate1TextBlock.Text = ((int)SNS_ModLFORate1ScrollBar.Value).ToString();
			Sav_SNS_ModLFO_AT[(int)Sav_StudioSetPara.SelectedPart, 0].ModLFORate =(byte)SNS_ModLFORate1ScrollBar.Value;
			// The stored byte is sent rather than the raw double, so the sent number always equals
			// the saved and displayed one.
			SendSNSParaMIDIData ("SNS_ModLFORate", Sav_SNS_ModLFO_AT[(int)Sav_StudioSetPara.SelectedPart, 0].ModLFORate, Sav_StudioSetPara.SelectedPart, 0);
			if (PartialSelectFlag)
			{
				if(SNS_PartialSelBox1.IsChecked == true)
				{
					if(SNS_PartialSelBox2.IsChecked == true)
					{
						// Setting another bar's Value raises its ValueChanged only if the number
						// differs. That runs the other partial's handler, which updates its label,
						// stores and sends. Equal values end the chain.
						SNS_ModLFORate2ScrollBar.Value = SNS_ModLFORate1ScrollBar.Value;
					}
					if(SNS_PartialSelBox3.IsChecked == true)
					{
						SNS_ModLFORate3ScrollBar.Value = SNS_ModLFORate1ScrollBar.Value;
					}
				}
			}
        }
		
        /// <summary>
        /// Partial 2 version of the rate handler, using column 1. It copies only while box 2 is
        /// checked.
        /// </summary>
        private void SNS_ModLFORate2ScrollBar_ValueChanged (object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            SNS_ModLFORate2TextBlock.Text = ((int)SNS_ModLFORate2ScrollBar.Value).ToString();
            Sav_SNS_ModLFO_AT[(int)Sav_StudioSetPara.SelectedPart, 1].ModLFORate = (byte)SNS_ModLFORate2ScrollBar.Value;
            SendSNSParaMIDIData("SNS_ModLFORate", Sav_SNS_ModLFO_AT[(int)Sav_StudioSetPara.SelectedPart, 1].ModLFORate, Sav_StudioSetPara.SelectedPart, 1);
            if (PartialSelectFlag)
            {
                if (SNS_PartialSelBox2.IsChecked == true)
                {
                    if (SNS_PartialSelBox1.IsChecked == true)
                    {
                        SNS_ModLFORate1ScrollBar.Value = SNS_ModLFORate2ScrollBar.Value;
                    }
                    if (SNS_PartialSelBox3.IsChecked == true)
                    {
                        SNS_ModLFORate3ScrollBar.Value = SNS_ModLFORate2ScrollBar.Value;
                    }
                }
            }
        }
		
        /// <summary>
        /// Partial 3 version of the rate handler, using column 2. It copies only while box 3 is
        /// checked.
        /// </summary>
        private void SNS_ModLFORate3ScrollBar_ValueChanged (object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            SNS_ModLFORate3TextBlock.Text = ((int)SNS_ModLFORate3ScrollBar.Value).ToString();
            Sav_SNS_ModLFO_AT[(int)Sav_StudioSetPara.SelectedPart, 2].ModLFORate = (byte)SNS_ModLFORate3ScrollBar.Value;
            SendSNSParaMIDIData("SNS_ModLFORate", Sav_SNS_ModLFO_AT[(int)Sav_StudioSetPara.SelectedPart, 2].ModLFORate, Sav_StudioSetPara.SelectedPart, 2);
            if (PartialSelectFlag)
            {
                if (SNS_PartialSelBox3.IsChecked == true)
                {
                    if (SNS_PartialSelBox1.IsChecked == true)
                    {
                        SNS_ModLFORate1ScrollBar.Value = SNS_ModLFORate3ScrollBar.Value;
                    }
                    if (SNS_PartialSelBox2.IsChecked == true)
                    {
                        SNS_ModLFORate2ScrollBar.Value = SNS_ModLFORate3ScrollBar.Value;
                    }
                }
            }
        }

        /// <summary>
        /// Only the Checked event is handled. The switch is written when one of a partial's two
        /// buttons becomes checked, with Off storing false and On storing true.
        /// </summary>
        private void SNS_ModLFOTempoSyncSw1_OffRadioBtn_Checked (object sender, RoutedEventArgs e)
        {
            Sav_SNS_ModLFO_AT[(int)Sav_StudioSetPara.SelectedPart, 0].ModLFOTempoSyncSw = false;
            // The switch is stored as a bool but sent as a number: 0 for Off and 1 for On.
            SendSNSParaMIDIData ("SNS_ModLFOTempoSyncSw", 0, Sav_StudioSetPara.SelectedPart, 0);
            if (PartialSelectFlag)
            {
                if(SNS_PartialSelBox1.IsChecked == true)
                {
                    if(SNS_PartialSelBox2.IsChecked == true)
                    {
                        // Setting IsChecked to true on a button that is already checked raises no
                        // Checked event. That is what ends the copying between partials here.
                        SNS_ModLFOTempoSyncSw2_OffRadioBtn.IsChecked = true;
                    }
                    if(SNS_PartialSelBox3.IsChecked == true)
                    {
                        SNS_ModLFOTempoSyncSw3_OffRadioBtn.IsChecked = true;
                    }
                }
            }
        }

        /// <summary>
        /// On counterpart for partial 1. It stores true, sends 1, and copies the On state to every
        /// other checked partial.
        /// </summary>
        private void SNS_ModLFOTempoSyncSw1_OnRadioBtn_Checked (object sender, RoutedEventArgs e)
        {
            Sav_SNS_ModLFO_AT[(int)Sav_StudioSetPara.SelectedPart, 0].ModLFOTempoSyncSw = true;
            SendSNSParaMIDIData ("SNS_ModLFOTempoSyncSw", 1, Sav_StudioSetPara.SelectedPart, 0);
            if (PartialSelectFlag)
            {
                if(SNS_PartialSelBox1.IsChecked == true)
                {
                    if(SNS_PartialSelBox2.IsChecked == true)
                    {
                        SNS_ModLFOTempoSyncSw2_OnRadioBtn.IsChecked = true;
                    }
                    if(SNS_PartialSelBox3.IsChecked == true)
                    {
                        SNS_ModLFOTempoSyncSw3_OnRadioBtn.IsChecked = true;
                    }
                }
            }
        }
		
        /// <summary>
        /// Off handler for partial 2, using column 1. It copies only while box 2 is checked.
        /// </summary>
        private void SNS_ModLFOTempoSyncSw2_OffRadioBtn_Checked (object sender, System.Windows.RoutedEventArgs e)
        {
            Sav_SNS_ModLFO_AT[(int)Sav_StudioSetPara.SelectedPart, 1].ModLFOTempoSyncSw = false;
            SendSNSParaMIDIData("SNS_ModLFOTempoSyncSw", 0, Sav_StudioSetPara.SelectedPart, 1);
            if (PartialSelectFlag)
            {
                if (SNS_PartialSelBox2.IsChecked == true)
                {
                    if (SNS_PartialSelBox1.IsChecked == true)
                    {
                        SNS_ModLFOTempoSyncSw1_OffRadioBtn.IsChecked = true;
                    }
                    if (SNS_PartialSelBox3.IsChecked == true)
                    {
                        SNS_ModLFOTempoSyncSw3_OffRadioBtn.IsChecked = true;
                    }
                }
            }
        }
		
        /// <summary>
        /// On handler for partial 2. It stores true in column 1 and sends 1.
        /// </summary>
        private void SNS_ModLFOTempoSyncSw2_OnRadioBtn_Checked (object sender, System.Windows.RoutedEventArgs e)
        {
            Sav_SNS_ModLFO_AT[(int)Sav_StudioSetPara.SelectedPart, 1].ModLFOTempoSyncSw = true;
            SendSNSParaMIDIData("SNS_ModLFOTempoSyncSw", 1, Sav_StudioSetPara.SelectedPart, 1);
            if (PartialSelectFlag)
            {
                if (SNS_PartialSelBox2.IsChecked == true)
                {
                    if (SNS_PartialSelBox1.IsChecked == true)
                    {
                        SNS_ModLFOTempoSyncSw1_OnRadioBtn.IsChecked = true;
                    }
                    if (SNS_PartialSelBox3.IsChecked == true)
                    {
                        SNS_ModLFOTempoSyncSw3_OnRadioBtn.IsChecked = true;
                    }
                }
            }
        }
		
        /// <summary>
        /// Off handler for partial 3, using column 2. It copies only while box 3 is checked.
        /// </summary>
        private void SNS_ModLFOTempoSyncSw3_OffRadioBtn_Checked (object sender, System.Windows.RoutedEventArgs e)
        {
            Sav_SNS_ModLFO_AT[(int)Sav_StudioSetPara.SelectedPart, 2].ModLFOTempoSyncSw = false;
            SendSNSParaMIDIData("SNS_ModLFOTempoSyncSw", 0, Sav_StudioSetPara.SelectedPart, 2);
            if (PartialSelectFlag)
            {
                if (SNS_PartialSelBox3.IsChecked == true)
                {
                    if (SNS_PartialSelBox1.IsChecked == true)
                    {
                        SNS_ModLFOTempoSyncSw1_OffRadioBtn.IsChecked = true;
                    }
                    if (SNS_PartialSelBox2.IsChecked == true)
                    {
                        SNS_ModLFOTempoSyncSw2_OffRadioBtn.IsChecked = true;
                    }
                }
            }
        }
		
        /// <summary>
        /// On handler for partial 3. It stores true in column 2 and sends 1.
        /// </summary>
        private void SNS_ModLFOTempoSyncSw3_OnRadioBtn_Checked (object sender, System.Windows.RoutedEventArgs e)
        {
            Sav_SNS_ModLFO_AT[(int)Sav_StudioSetPara.SelectedPart, 2].ModLFOTempoSyncSw = true;
            SendSNSParaMIDIData("SNS_ModLFOTempoSyncSw", 1, Sav_StudioSetPara.SelectedPart, 2);
            if (PartialSelectFlag)
            {
                if (SNS_PartialSelBox3.IsChecked == true)
                {
                    if (SNS_PartialSelBox1.IsChecked == true)
                    {
                        SNS_ModLFOTempoSyncSw1_OnRadioBtn.IsChecked = true;
                    }
                    if (SNS_PartialSelBox2.IsChecked == true)
                    {
                        SNS_ModLFOTempoSyncSw2_OnRadioBtn.IsChecked = true;
                    }
                }
            }
        }
		
        /// <summary>
        /// As with the shape boxes, the tempo sync note is the combo box's item position. It is
        /// stored as a byte in column 0 and sent as the unconverted index.
        /// </summary>
        private void SNS_ModLFOTempoSyncNote1ComboBox_SelectionChanged (object sender, SelectionChangedEventArgs e)
        {
            Sav_SNS_ModLFO_AT[(int)Sav_StudioSetPara.SelectedPart, 0].ModLFOTempoSyncNote = (byte)SNS_ModLFOTempoSyncNote1ComboBox.SelectedIndex;
            SendSNSParaMIDIData("SNS_ModLFOTempoSyncNote", SNS_ModLFOTempoSyncNote1ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart, 0);
            if (PartialSelectFlag)
            {
                if(SNS_PartialSelBox1.IsChecked == true)
                {
                    if(SNS_PartialSelBox2.IsChecked == true)
                    {
                        // Copying the index triggers partial 2's own note handler, which stores
                        // and sends for column 1.
                        SNS_ModLFOTempoSyncNote2ComboBox.SelectedIndex = SNS_ModLFOTempoSyncNote1ComboBox.SelectedIndex;
                    }
                    if(SNS_PartialSelBox3.IsChecked == true)
                    {
                        SNS_ModLFOTempoSyncNote3ComboBox.SelectedIndex = SNS_ModLFOTempoSyncNote1ComboBox.SelectedIndex;
                    }
                }
            }
        }
		
        /// <summary>
        /// Partial 2 note handler, using column 1. It copies only while box 2 is checked.
        /// </summary>
        private void SNS_ModLFOTempoSyncNote2ComboBox_SelectionChanged (object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            Sav_SNS_ModLFO_AT[(int)Sav_StudioSetPara.SelectedPart, 1].ModLFOTempoSyncNote = (byte)SNS_ModLFOTempoSyncNote2ComboBox.SelectedIndex;
            SendSNSParaMIDIData("SNS_ModLFOTempoSyncNote", SNS_ModLFOTempoSyncNote2ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart, 1);
            if (PartialSelectFlag)
            {
                if (SNS_PartialSelBox2.IsChecked == true)
                {
                    if (SNS_PartialSelBox1.IsChecked == true)
                    {
                        SNS_ModLFOTempoSyncNote1ComboBox.SelectedIndex = SNS_ModLFOTempoSyncNote2ComboBox.SelectedIndex;
                    }
                    if (SNS_PartialSelBox3.IsChecked == true)
                    {
                        SNS_ModLFOTempoSyncNote3ComboBox.SelectedIndex = SNS_ModLFOTempoSyncNote2ComboBox.SelectedIndex;
                    }
                }
            }
        }
		
        /// <summary>
        /// Partial 3 note handler, using column 2. It copies only while box 3 is checked.
        /// </summary>
        private void SNS_ModLFOTempoSyncNote3ComboBox_SelectionChanged (object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            Sav_SNS_ModLFO_AT[(int)Sav_StudioSetPara.SelectedPart, 2].ModLFOTempoSyncNote = (byte)SNS_ModLFOTempoSyncNote3ComboBox.SelectedIndex;
            SendSNSParaMIDIData("SNS_ModLFOTempoSyncNote", SNS_ModLFOTempoSyncNote3ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart, 2);
            if (PartialSelectFlag)
            {
                if (SNS_PartialSelBox3.IsChecked == true)
                {
                    if (SNS_PartialSelBox1.IsChecked == true)
                    {
                        SNS_ModLFOTempoSyncNote1ComboBox.SelectedIndex = SNS_ModLFOTempoSyncNote3ComboBox.SelectedIndex;
                    }
                    if (SNS_PartialSelBox2.IsChecked == true)
                    {
                        SNS_ModLFOTempoSyncNote2ComboBox.SelectedIndex = SNS_ModLFOTempoSyncNote3ComboBox.SelectedIndex;
                    }
                }
            }
        }
		
        /// <summary>
        /// The stored and sent pitch depth is the raw bar position. Only the label is centred on
        /// 63.
        /// </summary>
        private void SNS_ModLFOPitchDepth1ScrollBar_ValueChanged (object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // Label examples: 64 shows +1, 63 shows 0 and 0 shows -63. ToString already supplies
            // the minus sign, so only offsets above zero need the added plus.
            if ((int)SNS_ModLFOPitchDepth1ScrollBar.Value > 63)
            {
                SNS_ModLFOPitchDepth1TextBlock.Text = "+" + ((int)SNS_ModLFOPitchDepth1ScrollBar.Value - 63).ToString();
            }
            else
            {
                SNS_ModLFOPitchDepth1TextBlock.Text = ((int)SNS_ModLFOPitchDepth1ScrollBar.Value - 63).ToString();
            }
            // This stores the uncentred position, so a label of +1 is saved as 64 and a label of
            // -63 as 0.
            Sav_SNS_ModLFO_AT[(int)Sav_StudioSetPara.SelectedPart, 0].ModLFOPitchDepth = (byte)SNS_ModLFOPitchDepth1ScrollBar.Value;
            // The byte just stored is what gets sent, so the offset of 63 never reaches
            // SendSNSParaMIDIData.
            SendSNSParaMIDIData("SNS_ModLFOPitchDepth", Sav_SNS_ModLFO_AT[(int)Sav_StudioSetPara.SelectedPart, 0].ModLFOPitchDepth, Sav_StudioSetPara.SelectedPart, 0);
            if (PartialSelectFlag)
            {
                if (SNS_PartialSelBox1.IsChecked == true)
                {
                    if (SNS_PartialSelBox2.IsChecked == true)
                    {
                        // The raw Value is copied, not the label text. The target bar's handler
                        // then recomputes its own centred label from the same number.
                        SNS_ModLFOPitchDepth2ScrollBar.Value = SNS_ModLFOPitchDepth1ScrollBar.Value;
                    }
                    if (SNS_PartialSelBox3.IsChecked == true)
                    {
                        SNS_ModLFOPitchDepth3ScrollBar.Value = SNS_ModLFOPitchDepth1ScrollBar.Value;
                    }
                }
            }
        }
		
        /// <summary>
        /// Partial 2 pitch depth handler, using column 1. Its label uses the same 63-centred
        /// display as partial 1.
        /// </summary>
        private void SNS_ModLFOPitchDepth2ScrollBar_ValueChanged (object sender, System.Windows.RoutedPropertyChangedEventArgs<double> e)
        {
            if ((int)SNS_ModLFOPitchDepth2ScrollBar.Value > 63)
            {
                SNS_ModLFOPitchDepth2TextBlock.Text = "+" + ((int)SNS_ModLFOPitchDepth2ScrollBar.Value - 63).ToString();
            }
            else
            {
                SNS_ModLFOPitchDepth2TextBlock.Text = ((int)SNS_ModLFOPitchDepth2ScrollBar.Value - 63).ToString();
            }
            Sav_SNS_ModLFO_AT[(int)Sav_StudioSetPara.SelectedPart, 1].ModLFOPitchDepth = (byte)SNS_ModLFOPitchDepth2ScrollBar.Value;
            SendSNSParaMIDIData("SNS_ModLFOPitchDepth", Sav_SNS_ModLFO_AT[(int)Sav_StudioSetPara.SelectedPart, 1].ModLFOPitchDepth, Sav_StudioSetPara.SelectedPart, 1);
            // Copying happens only while box 2 is checked. Each target's ValueChanged fires only
            // if its position differs.
            if (PartialSelectFlag)
            {
                if (SNS_PartialSelBox2.IsChecked == true)
                {
                    if (SNS_PartialSelBox1.IsChecked == true)
                    {
                        SNS_ModLFOPitchDepth1ScrollBar.Value = SNS_ModLFOPitchDepth2ScrollBar.Value;
                    }
                    if (SNS_PartialSelBox3.IsChecked == true)
                    {
                        SNS_ModLFOPitchDepth3ScrollBar.Value = SNS_ModLFOPitchDepth2ScrollBar.Value;
                    }
                }
            }
        }
		
        /// <summary>
        /// Partial 3 pitch depth handler, using column 2. It copies only while box 3 is checked.
        /// </summary>
        private void SNS_ModLFOPitchDepth3ScrollBar_ValueChanged (object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if ((int)SNS_ModLFOPitchDepth3ScrollBar.Value > 63)
            {
                SNS_ModLFOPitchDepth3TextBlock.Text = "+" + ((int)SNS_ModLFOPitchDepth3ScrollBar.Value - 63).ToString();
            }
            else
            {
                SNS_ModLFOPitchDepth3TextBlock.Text = ((int)SNS_ModLFOPitchDepth3ScrollBar.Value - 63).ToString();
            }
            // The uncentred position is stored here too, so 63 is saved for a label of 0.
            Sav_SNS_ModLFO_AT[(int)Sav_StudioSetPara.SelectedPart, 2].ModLFOPitchDepth = (byte)SNS_ModLFOPitchDepth3ScrollBar.Value;
            SendSNSParaMIDIData("SNS_ModLFOPitchDepth", Sav_SNS_ModLFO_AT[(int)Sav_StudioSetPara.SelectedPart, 2].ModLFOPitchDepth, Sav_StudioSetPara.SelectedPart, 2);
            if (PartialSelectFlag)
            {
                if (SNS_PartialSelBox3.IsChecked == true)
                {
                    if (SNS_PartialSelBox1.IsChecked == true)
                    {
                        // This assignment runs partial 1's handler only when the positions differ.
                        // Otherwise the chain stops here.
                        SNS_ModLFOPitchDepth1ScrollBar.Value = SNS_ModLFOPitchDepth3ScrollBar.Value;
                    }
                    if (SNS_PartialSelBox2.IsChecked == true)
                    {
                        SNS_ModLFOPitchDepth2ScrollBar.Value = SNS_ModLFOPitchDepth3ScrollBar.Value;
                    }
                }
            }
        }
    }
}
