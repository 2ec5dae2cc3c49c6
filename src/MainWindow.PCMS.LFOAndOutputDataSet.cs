/*
 * Copies stored PCMS tone settings from the saved arrays into WPF controls laid out as four
 * identical columns whose control names end in 1 to 4. Each method reads one record chosen by
 * PartNum and Partial, plus CurrentLFO for LFO data. A separate Dest argument only picks which
 * column's controls receive the values, so the record read and the column shown are chosen
 * independently. Dest values 0 to 3 select a column; any other value matches no case and leaves
 * the columns untouched. The methods themselves only write control properties and never assign to
 * the Sav_ arrays.
 */
#pragma warning disable 1591

namespace Integra_7Editor {
    
    
    /// <summary>
    /// MainWindow
    /// </summary>
    public partial class MainWindow : System.Windows.Window, System.IDisposable, System.Windows.Markup.IComponentConnector {
        // --- PCMSカレントLFO切替時（表示先パーシャルは1～4） ---
        private void PCMS_LFODataSet(int PartNum, int Partial, int CurrentLFO, int Dest)
        {
            // The LFO1/LFO2 selector is repositioned only while PCMS_InitBtnClickFlag is false.
            // When the flag is true, the selector keeps whatever state it already has, and only
            // the column's detail controls below are refreshed.
            if (PCMS_InitBtnClickFlag == false)
            {
                // The selector follows LFO_Current stored per part in Sav_PCMS_Common, not the
                // CurrentLFO argument. A stored 0 checks LFO1, and any other value checks LFO2.
                // The detail values written below still come from Sav_PCMS_LFO at index
                // CurrentLFO, whatever the selector shows.
                if (Sav_PCMS_Common[PartNum].LFO_Current == 0)
                {
                    // Only true is ever written. The opposite button becomes unchecked solely
                    // through WPF radio-button grouping, because this code never sets either
                    // button to false.
                    this.PCMS_LFO1RadioBtn.IsChecked = true;
                }
                else
                {
                    this.PCMS_LFO2RadioBtn.IsChecked = true;
                }
            }
            // Dest picks the target column: 0 writes the controls ending in 1, 1 those ending in
            // 2, 2 those ending in 3, and 3 those ending in 4. Example: PartNum 5, Partial 1,
            // CurrentLFO 0 and Dest 1 read Sav_PCMS_LFO[5, 1, 0] and fill the column-2 controls.
            // Every line of a case reads that same element, so a bad index throws
            // IndexOutOfRangeException on the case's first read, before any control of that column
            // changes.
            switch (Dest)
            {
                case 0:// Partial1
                    // Waveform, Rate, Offset, DelayTimeKF and FadeMode are stored as list
                    // positions and written to SelectedIndex. Each stored number must therefore
                    // match the item order of its combo box; for example, a stored Waveform of 2
                    // selects the third item.
                    this.PCMS_LFOWaveform1ComboBox.SelectedIndex = Sav_PCMS_LFO[PartNum, Partial, CurrentLFO].Waveform;
                    this.PCMS_LFORate1ComboBox.SelectedIndex = Sav_PCMS_LFO[PartNum, Partial, CurrentLFO].Rate;
                    // RateDetune, DelayTime, FadeTime and the four depths go to ScrollBar.Value,
                    // which WPF coerces into the bar's Minimum..Maximum range. A stored value
                    // outside that range is displayed clamped rather than rejected. Each
                    // assignment that changes a value raises the control's change event, so any
                    // handler attached to these controls runs during this refresh.
                    this.PCMS_LFORateDetune1ScrollBar.Value = Sav_PCMS_LFO[PartNum, Partial, CurrentLFO].RateDetune;
                    this.PCMS_LFOOffset1ComboBox.SelectedIndex = Sav_PCMS_LFO[PartNum, Partial, CurrentLFO].Offset;
                    this.PCMS_LFODelayTime1ScrollBar.Value = Sav_PCMS_LFO[PartNum, Partial, CurrentLFO].DelayTime;
                    this.PCMS_LFODelayTimeKF1ComboBox.SelectedIndex = Sav_PCMS_LFO[PartNum, Partial, CurrentLFO].DelayTimeKF;
                    this.PCMS_LFOFadeMode1ComboBox.SelectedIndex = Sav_PCMS_LFO[PartNum, Partial, CurrentLFO].FadeMode;
                    this.PCMS_LFOFadeTime1ScrollBar.Value = Sav_PCMS_LFO[PartNum, Partial, CurrentLFO].FadeTime;
                    // KeyTrigger false checks the Off button and true checks the On button. As
                    // with the LFO selector, only the chosen button is set, and grouping clears
                    // its partner.
                    if (Sav_PCMS_LFO[PartNum, Partial, CurrentLFO].KeyTrigger == false)
                    {
                        this.PCMS_LFOKeyTriggerOff1RadioBtn.IsChecked = true;
                    }
                    else
                    {
                        this.PCMS_LFOKeyTriggerOn1RadioBtn.IsChecked = true;
                    }
                    // The four modulation depths are written in the same order in every case:
                    // Pitch, TVF, TVA, then Pan, each from the same LFO record.
                    this.PCMS_LFOPitchDepth1ScrollBar.Value = Sav_PCMS_LFO[PartNum, Partial, CurrentLFO].PitchDepth;
                    this.PCMS_LFOTVFDepth1ScrollBar.Value = Sav_PCMS_LFO[PartNum, Partial, CurrentLFO].TVFDepth;
                    this.PCMS_LFOTVADepth1ScrollBar.Value = Sav_PCMS_LFO[PartNum, Partial, CurrentLFO].TVADepth;
                    this.PCMS_LFOPanDepth1ScrollBar.Value = Sav_PCMS_LFO[PartNum, Partial, CurrentLFO].PanDepth;
                    // Leaving here skips the other three columns; a single call refreshes exactly
                    // one column.
                    break;
                // Column 2 receives the same field-by-field copy as case 0, differing only in
                // control names. A field added to the LFO record has to be added to all four
                // cases, or the columns will drift apart.
                case 1:// Partial2
                    this.PCMS_LFOWaveform2ComboBox.SelectedIndex = Sav_PCMS_LFO[PartNum, Partial, CurrentLFO].Waveform;
                    this.PCMS_LFORate2ComboBox.SelectedIndex = Sav_PCMS_LFO[PartNum, Partial, CurrentLFO].Rate;
                    this.PCMS_LFORateDetune2ScrollBar.Value = Sav_PCMS_LFO[PartNum, Partial, CurrentLFO].RateDetune;
                    this.PCMS_LFOOffset2ComboBox.SelectedIndex = Sav_PCMS_LFO[PartNum, Partial, CurrentLFO].Offset;
                    this.PCMS_LFODelayTime2ScrollBar.Value = Sav_PCMS_LFO[PartNum, Partial, CurrentLFO].DelayTime;
                    this.PCMS_LFODelayTimeKF2ComboBox.SelectedIndex = Sav_PCMS_LFO[PartNum, Partial, CurrentLFO].DelayTimeKF;
                    this.PCMS_LFOFadeMode2ComboBox.SelectedIndex = Sav_PCMS_LFO[PartNum, Partial, CurrentLFO].FadeMode;
                    this.PCMS_LFOFadeTime2ScrollBar.Value = Sav_PCMS_LFO[PartNum, Partial, CurrentLFO].FadeTime;
                    // The same false-to-Off, true-to-On mapping applies here, using the column-2
                    // key-trigger pair.
                    if (Sav_PCMS_LFO[PartNum, Partial, CurrentLFO].KeyTrigger == false)
                    {
                        this.PCMS_LFOKeyTriggerOff2RadioBtn.IsChecked = true;
                    }
                    else
                    {
                        this.PCMS_LFOKeyTriggerOn2RadioBtn.IsChecked = true;
                    }
                    this.PCMS_LFOPitchDepth2ScrollBar.Value = Sav_PCMS_LFO[PartNum, Partial, CurrentLFO].PitchDepth;
                    this.PCMS_LFOTVFDepth2ScrollBar.Value = Sav_PCMS_LFO[PartNum, Partial, CurrentLFO].TVFDepth;
                    this.PCMS_LFOTVADepth2ScrollBar.Value = Sav_PCMS_LFO[PartNum, Partial, CurrentLFO].TVADepth;
                    this.PCMS_LFOPanDepth2ScrollBar.Value = Sav_PCMS_LFO[PartNum, Partial, CurrentLFO].PanDepth;
                    break;
                // Column 3 repeats the identical sequence. The combo boxes get list indices and
                // the scroll bars get raw stored values.
                case 2:// Partial3
                    this.PCMS_LFOWaveform3ComboBox.SelectedIndex = Sav_PCMS_LFO[PartNum, Partial, CurrentLFO].Waveform;
                    this.PCMS_LFORate3ComboBox.SelectedIndex = Sav_PCMS_LFO[PartNum, Partial, CurrentLFO].Rate;
                    this.PCMS_LFORateDetune3ScrollBar.Value = Sav_PCMS_LFO[PartNum, Partial, CurrentLFO].RateDetune;
                    this.PCMS_LFOOffset3ComboBox.SelectedIndex = Sav_PCMS_LFO[PartNum, Partial, CurrentLFO].Offset;
                    this.PCMS_LFODelayTime3ScrollBar.Value = Sav_PCMS_LFO[PartNum, Partial, CurrentLFO].DelayTime;
                    this.PCMS_LFODelayTimeKF3ComboBox.SelectedIndex = Sav_PCMS_LFO[PartNum, Partial, CurrentLFO].DelayTimeKF;
                    this.PCMS_LFOFadeMode3ComboBox.SelectedIndex = Sav_PCMS_LFO[PartNum, Partial, CurrentLFO].FadeMode;
                    this.PCMS_LFOFadeTime3ScrollBar.Value = Sav_PCMS_LFO[PartNum, Partial, CurrentLFO].FadeTime;
                    // KeyTrigger selects between the column-3 Off and On buttons; only the chosen
                    // one is set.
                    if (Sav_PCMS_LFO[PartNum, Partial, CurrentLFO].KeyTrigger == false)
                    {
                        this.PCMS_LFOKeyTriggerOff3RadioBtn.IsChecked = true;
                    }
                    else
                    {
                        this.PCMS_LFOKeyTriggerOn3RadioBtn.IsChecked = true;
                    }
                    this.PCMS_LFOPitchDepth3ScrollBar.Value = Sav_PCMS_LFO[PartNum, Partial, CurrentLFO].PitchDepth;
                    this.PCMS_LFOTVFDepth3ScrollBar.Value = Sav_PCMS_LFO[PartNum, Partial, CurrentLFO].TVFDepth;
                    this.PCMS_LFOTVADepth3ScrollBar.Value = Sav_PCMS_LFO[PartNum, Partial, CurrentLFO].TVADepth;
                    this.PCMS_LFOPanDepth3ScrollBar.Value = Sav_PCMS_LFO[PartNum, Partial, CurrentLFO].PanDepth;
                    break;
                // Column 4, the last one, is reached with Dest 3. Example: PartNum 0, Partial 3,
                // CurrentLFO 1 and Dest 3 show the second LFO of the fourth partial in the
                // rightmost column.
                case 3:// Partial4
                    this.PCMS_LFOWaveform4ComboBox.SelectedIndex = Sav_PCMS_LFO[PartNum, Partial, CurrentLFO].Waveform;
                    this.PCMS_LFORate4ComboBox.SelectedIndex = Sav_PCMS_LFO[PartNum, Partial, CurrentLFO].Rate;
                    this.PCMS_LFORateDetune4ScrollBar.Value = Sav_PCMS_LFO[PartNum, Partial, CurrentLFO].RateDetune;
                    this.PCMS_LFOOffset4ComboBox.SelectedIndex = Sav_PCMS_LFO[PartNum, Partial, CurrentLFO].Offset;
                    this.PCMS_LFODelayTime4ScrollBar.Value = Sav_PCMS_LFO[PartNum, Partial, CurrentLFO].DelayTime;
                    this.PCMS_LFODelayTimeKF4ComboBox.SelectedIndex = Sav_PCMS_LFO[PartNum, Partial, CurrentLFO].DelayTimeKF;
                    this.PCMS_LFOFadeMode4ComboBox.SelectedIndex = Sav_PCMS_LFO[PartNum, Partial, CurrentLFO].FadeMode;
                    this.PCMS_LFOFadeTime4ScrollBar.Value = Sav_PCMS_LFO[PartNum, Partial, CurrentLFO].FadeTime;
                    // The key-trigger pair for column 4 follows the same bool mapping as the other
                    // columns.
                    if (Sav_PCMS_LFO[PartNum, Partial, CurrentLFO].KeyTrigger == false)
                    {
                        this.PCMS_LFOKeyTriggerOff4RadioBtn.IsChecked = true;
                    }
                    else
                    {
                        this.PCMS_LFOKeyTriggerOn4RadioBtn.IsChecked = true;
                    }
                    // The final depth writes for column 4 use the same Pitch, TVF, TVA, Pan order
                    // as the other cases.
                    this.PCMS_LFOPitchDepth4ScrollBar.Value = Sav_PCMS_LFO[PartNum, Partial, CurrentLFO].PitchDepth;
                    this.PCMS_LFOTVFDepth4ScrollBar.Value = Sav_PCMS_LFO[PartNum, Partial, CurrentLFO].TVFDepth;
                    this.PCMS_LFOTVADepth4ScrollBar.Value = Sav_PCMS_LFO[PartNum, Partial, CurrentLFO].TVADepth;
                    this.PCMS_LFOPanDepth4ScrollBar.Value = Sav_PCMS_LFO[PartNum, Partial, CurrentLFO].PanDepth;
                    break;
            }
        }

        // --- PCMSステップLFO切替時 ---
        private void PCMS_StepLFODataSet(int PartNum, int Partial, int Dest)
        {
            // No LFO index is taken here: each PartNum and Partial pair owns a single record in
            // Sav_PCMS_StepLFO. Dest again only chooses columns 1 to 4, and a value outside 0 to 3
            // writes nothing. Example: PartNum 2, Partial 0 and Dest 2 fill the controls ending in
            // _3 from Sav_PCMS_StepLFO[2, 0].
            switch (Dest)
            {
                case 0:// Partial1
                    // StepType is a bool: false checks the Type1 button of the column and true
                    // checks the Type2 button. Only the chosen one is set to true.
                    if (Sav_PCMS_StepLFO[PartNum, Partial].StepType == false)
                    {
                        this.PCMS_StepLFOTypeType1_1RadioBtn.IsChecked = true;
                    }
                    else
                    {
                        this.PCMS_StepLFOTypeType2_1RadioBtn.IsChecked = true;
                    }
                    // The record holds one named field per step, Step01 to Step16, so the sixteen
                    // steps are copied line by line. Each goes to the scroll bar with the matching
                    // step number. The order of these lines has no effect, because each write
                    // targets a different control.
                    this.PCMS_StepLFOStep01_1ScrollBar.Value = Sav_PCMS_StepLFO[PartNum, Partial].Step01;
                    this.PCMS_StepLFOStep02_1ScrollBar.Value = Sav_PCMS_StepLFO[PartNum, Partial].Step02;
                    this.PCMS_StepLFOStep03_1ScrollBar.Value = Sav_PCMS_StepLFO[PartNum, Partial].Step03;
                    this.PCMS_StepLFOStep04_1ScrollBar.Value = Sav_PCMS_StepLFO[PartNum, Partial].Step04;
                    this.PCMS_StepLFOStep05_1ScrollBar.Value = Sav_PCMS_StepLFO[PartNum, Partial].Step05;
                    this.PCMS_StepLFOStep06_1ScrollBar.Value = Sav_PCMS_StepLFO[PartNum, Partial].Step06;
                    this.PCMS_StepLFOStep07_1ScrollBar.Value = Sav_PCMS_StepLFO[PartNum, Partial].Step07;
                    this.PCMS_StepLFOStep08_1ScrollBar.Value = Sav_PCMS_StepLFO[PartNum, Partial].Step08;
                    this.PCMS_StepLFOStep09_1ScrollBar.Value = Sav_PCMS_StepLFO[PartNum, Partial].Step09;
                    this.PCMS_StepLFOStep10_1ScrollBar.Value = Sav_PCMS_StepLFO[PartNum, Partial].Step10;
                    this.PCMS_StepLFOStep11_1ScrollBar.Value = Sav_PCMS_StepLFO[PartNum, Partial].Step11;
                    this.PCMS_StepLFOStep12_1ScrollBar.Value = Sav_PCMS_StepLFO[PartNum, Partial].Step12;
                    this.PCMS_StepLFOStep13_1ScrollBar.Value = Sav_PCMS_StepLFO[PartNum, Partial].Step13;
                    this.PCMS_StepLFOStep14_1ScrollBar.Value = Sav_PCMS_StepLFO[PartNum, Partial].Step14;
                    this.PCMS_StepLFOStep15_1ScrollBar.Value = Sav_PCMS_StepLFO[PartNum, Partial].Step15;
                    // Step16 is the last step field copied. A scroll bar's own range still limits
                    // what it displays for any stored step value.
                    this.PCMS_StepLFOStep16_1ScrollBar.Value = Sav_PCMS_StepLFO[PartNum, Partial].Step16;
                    break;
                // Column 2 copies the same type flag and sixteen steps into the controls suffixed
                // _2. A change to the step record has to be repeated in each of the four cases.
                case 1:// Partial2
                    // Same mapping as case 0: false checks Type1_2 and true checks Type2_2.
                    if (Sav_PCMS_StepLFO[PartNum, Partial].StepType == false)
                    {
                        this.PCMS_StepLFOTypeType1_2RadioBtn.IsChecked = true;
                    }
                    else
                    {
                        this.PCMS_StepLFOTypeType2_2RadioBtn.IsChecked = true;
                    }
                    this.PCMS_StepLFOStep01_2ScrollBar.Value = Sav_PCMS_StepLFO[PartNum, Partial].Step01;
                    this.PCMS_StepLFOStep02_2ScrollBar.Value = Sav_PCMS_StepLFO[PartNum, Partial].Step02;
                    this.PCMS_StepLFOStep03_2ScrollBar.Value = Sav_PCMS_StepLFO[PartNum, Partial].Step03;
                    this.PCMS_StepLFOStep04_2ScrollBar.Value = Sav_PCMS_StepLFO[PartNum, Partial].Step04;
                    this.PCMS_StepLFOStep05_2ScrollBar.Value = Sav_PCMS_StepLFO[PartNum, Partial].Step05;
                    this.PCMS_StepLFOStep06_2ScrollBar.Value = Sav_PCMS_StepLFO[PartNum, Partial].Step06;
                    this.PCMS_StepLFOStep07_2ScrollBar.Value = Sav_PCMS_StepLFO[PartNum, Partial].Step07;
                    this.PCMS_StepLFOStep08_2ScrollBar.Value = Sav_PCMS_StepLFO[PartNum, Partial].Step08;
                    this.PCMS_StepLFOStep09_2ScrollBar.Value = Sav_PCMS_StepLFO[PartNum, Partial].Step09;
                    this.PCMS_StepLFOStep10_2ScrollBar.Value = Sav_PCMS_StepLFO[PartNum, Partial].Step10;
                    this.PCMS_StepLFOStep11_2ScrollBar.Value = Sav_PCMS_StepLFO[PartNum, Partial].Step11;
                    this.PCMS_StepLFOStep12_2ScrollBar.Value = Sav_PCMS_StepLFO[PartNum, Partial].Step12;
                    this.PCMS_StepLFOStep13_2ScrollBar.Value = Sav_PCMS_StepLFO[PartNum, Partial].Step13;
                    this.PCMS_StepLFOStep14_2ScrollBar.Value = Sav_PCMS_StepLFO[PartNum, Partial].Step14;
                    this.PCMS_StepLFOStep15_2ScrollBar.Value = Sav_PCMS_StepLFO[PartNum, Partial].Step15;
                    this.PCMS_StepLFOStep16_2ScrollBar.Value = Sav_PCMS_StepLFO[PartNum, Partial].Step16;
                    break;
                // Column 3 copies into the controls suffixed _3, reading the identical source
                // element as every other case for these arguments.
                case 2:// Partial3
                    // The type flag again picks exactly one of the two column-3 type buttons.
                    if (Sav_PCMS_StepLFO[PartNum, Partial].StepType == false)
                    {
                        this.PCMS_StepLFOTypeType1_3RadioBtn.IsChecked = true;
                    }
                    else
                    {
                        this.PCMS_StepLFOTypeType2_3RadioBtn.IsChecked = true;
                    }
                    this.PCMS_StepLFOStep01_3ScrollBar.Value = Sav_PCMS_StepLFO[PartNum, Partial].Step01;
                    this.PCMS_StepLFOStep02_3ScrollBar.Value = Sav_PCMS_StepLFO[PartNum, Partial].Step02;
                    this.PCMS_StepLFOStep03_3ScrollBar.Value = Sav_PCMS_StepLFO[PartNum, Partial].Step03;
                    this.PCMS_StepLFOStep04_3ScrollBar.Value = Sav_PCMS_StepLFO[PartNum, Partial].Step04;
                    this.PCMS_StepLFOStep05_3ScrollBar.Value = Sav_PCMS_StepLFO[PartNum, Partial].Step05;
                    this.PCMS_StepLFOStep06_3ScrollBar.Value = Sav_PCMS_StepLFO[PartNum, Partial].Step06;
                    this.PCMS_StepLFOStep07_3ScrollBar.Value = Sav_PCMS_StepLFO[PartNum, Partial].Step07;
                    this.PCMS_StepLFOStep08_3ScrollBar.Value = Sav_PCMS_StepLFO[PartNum, Partial].Step08;
                    this.PCMS_StepLFOStep09_3ScrollBar.Value = Sav_PCMS_StepLFO[PartNum, Partial].Step09;
                    this.PCMS_StepLFOStep10_3ScrollBar.Value = Sav_PCMS_StepLFO[PartNum, Partial].Step10;
                    this.PCMS_StepLFOStep11_3ScrollBar.Value = Sav_PCMS_StepLFO[PartNum, Partial].Step11;
                    this.PCMS_StepLFOStep12_3ScrollBar.Value = Sav_PCMS_StepLFO[PartNum, Partial].Step12;
                    this.PCMS_StepLFOStep13_3ScrollBar.Value = Sav_PCMS_StepLFO[PartNum, Partial].Step13;
                    this.PCMS_StepLFOStep14_3ScrollBar.Value = Sav_PCMS_StepLFO[PartNum, Partial].Step14;
                    this.PCMS_StepLFOStep15_3ScrollBar.Value = Sav_PCMS_StepLFO[PartNum, Partial].Step15;
                    this.PCMS_StepLFOStep16_3ScrollBar.Value = Sav_PCMS_StepLFO[PartNum, Partial].Step16;
                    break;
                // Column 4, the controls suffixed _4, is selected by Dest 3. It ends the switch
                // for the step-LFO display.
                case 3:// Partial4
                    // false checks Type1_4 and true checks Type2_4, the same convention as the
                    // other columns.
                    if (Sav_PCMS_StepLFO[PartNum, Partial].StepType == false)
                    {
                        this.PCMS_StepLFOTypeType1_4RadioBtn.IsChecked = true;
                    }
                    else
                    {
                        this.PCMS_StepLFOTypeType2_4RadioBtn.IsChecked = true;
                    }
                    this.PCMS_StepLFOStep01_4ScrollBar.Value = Sav_PCMS_StepLFO[PartNum, Partial].Step01;
                    this.PCMS_StepLFOStep02_4ScrollBar.Value = Sav_PCMS_StepLFO[PartNum, Partial].Step02;
                    this.PCMS_StepLFOStep03_4ScrollBar.Value = Sav_PCMS_StepLFO[PartNum, Partial].Step03;
                    this.PCMS_StepLFOStep04_4ScrollBar.Value = Sav_PCMS_StepLFO[PartNum, Partial].Step04;
                    this.PCMS_StepLFOStep05_4ScrollBar.Value = Sav_PCMS_StepLFO[PartNum, Partial].Step05;
                    this.PCMS_StepLFOStep06_4ScrollBar.Value = Sav_PCMS_StepLFO[PartNum, Partial].Step06;
                    this.PCMS_StepLFOStep07_4ScrollBar.Value = Sav_PCMS_StepLFO[PartNum, Partial].Step07;
                    this.PCMS_StepLFOStep08_4ScrollBar.Value = Sav_PCMS_StepLFO[PartNum, Partial].Step08;
                    this.PCMS_StepLFOStep09_4ScrollBar.Value = Sav_PCMS_StepLFO[PartNum, Partial].Step09;
                    this.PCMS_StepLFOStep10_4ScrollBar.Value = Sav_PCMS_StepLFO[PartNum, Partial].Step10;
                    this.PCMS_StepLFOStep11_4ScrollBar.Value = Sav_PCMS_StepLFO[PartNum, Partial].Step11;
                    this.PCMS_StepLFOStep12_4ScrollBar.Value = Sav_PCMS_StepLFO[PartNum, Partial].Step12;
                    this.PCMS_StepLFOStep13_4ScrollBar.Value = Sav_PCMS_StepLFO[PartNum, Partial].Step13;
                    this.PCMS_StepLFOStep14_4ScrollBar.Value = Sav_PCMS_StepLFO[PartNum, Partial].Step14;
                    this.PCMS_StepLFOStep15_4ScrollBar.Value = Sav_PCMS_StepLFO[PartNum, Partial].Step15;
                    // Step16 completes the copy for column 4. Afterward all sixteen step bars of
                    // that column reflect the chosen record.
                    this.PCMS_StepLFOStep16_4ScrollBar.Value = Sav_PCMS_StepLFO[PartNum, Partial].Step16;
                    break;
            }
        }

        // --- PCMSアウトプット設定の画面表示 ---
        private void PCMS_OutputCtrlDataSet(int PartNum, int Partial, int Dest)
        {
            // The record read is Sav_PCMS_OutputCtrl[PartNum, Partial], with no LFO index. It
            // supplies three levels shown on scroll bars and five bool switches shown as radio
            // pairs. Dest maps 0 to 3 onto the controls ending in 1 to 4; for example, Dest 0 with
            // Partial 2 shows the third partial's output settings in the first column.
            switch (Dest)
            {
                case 0:// Partial1
                    // OutputLvl, ChorusSendLvl and ReverbSendLvl are written straight to
                    // scroll-bar values and are coerced into each bar's range by WPF.
                    this.PCMS_OutputLvl1ScrollBar.Value = Sav_PCMS_OutputCtrl[PartNum, Partial].OutputLvl;
                    this.PCMS_ChorusSendLvl1ScrollBar.Value = Sav_PCMS_OutputCtrl[PartNum, Partial].ChorusSendLvl;
                    this.PCMS_ReverbSendLvl1ScrollBar.Value = Sav_PCMS_OutputCtrl[PartNum, Partial].ReverbSendLvl;
                    // EnvMode false checks the Nosus button and true checks the Sus button. As
                    // elsewhere, only true is written, and grouping unchecks the partner.
                    if (Sav_PCMS_OutputCtrl[PartNum, Partial].EnvMode == false)
                    {
                        this.PCMS_EnvModeNosus1RadioBtn.IsChecked = true;
                    }
                    else
                    {
                        this.PCMS_EnvModeSus1RadioBtn.IsChecked = true;
                    }
                    // RxBender, RxExpression, RxHold1 and RedamperSw all follow the same
                    // convention: false checks the Off button and true checks the On button of
                    // that column.
                    if (Sav_PCMS_OutputCtrl[PartNum, Partial].RxBender == false)
                    {
                        this.PCMS_RxBenderOff1RadioBtn.IsChecked = true;
                    }
                    else
                    {
                        this.PCMS_RxBenderOn1RadioBtn.IsChecked = true;
                    }
                    if (Sav_PCMS_OutputCtrl[PartNum, Partial].RxExpression == false)
                    {
                        this.PCMS_RxExpressionOff1RadioBtn.IsChecked = true;
                    }
                    else
                    {
                        this.PCMS_RxExpressionOn1RadioBtn.IsChecked = true;
                    }
                    if (Sav_PCMS_OutputCtrl[PartNum, Partial].RxHold1 == false)
                    {
                        this.PCMS_RxHold1Off1RadioBtn.IsChecked = true;
                    }
                    else
                    {
                        this.PCMS_RxHold1On1RadioBtn.IsChecked = true;
                    }
                    if (Sav_PCMS_OutputCtrl[PartNum, Partial].RedamperSw == false)
                    {
                        this.PCMS_RedamperSwOff1RadioBtn.IsChecked = true;
                    }
                    else
                    {
                        this.PCMS_RedamperSwOn1RadioBtn.IsChecked = true;
                    }
                    break;
                // Column 2 receives the same three levels and five switches as case 0. A new
                // output field needs a matching line in all four cases.
                case 1:// Partial2
                    this.PCMS_OutputLvl2ScrollBar.Value = Sav_PCMS_OutputCtrl[PartNum, Partial].OutputLvl;
                    this.PCMS_ChorusSendLvl2ScrollBar.Value = Sav_PCMS_OutputCtrl[PartNum, Partial].ChorusSendLvl;
                    this.PCMS_ReverbSendLvl2ScrollBar.Value = Sav_PCMS_OutputCtrl[PartNum, Partial].ReverbSendLvl;
                    // The EnvMode mapping for column 2 matches case 0: false checks Nosus2 and
                    // true checks Sus2.
                    if (Sav_PCMS_OutputCtrl[PartNum, Partial].EnvMode == false)
                    {
                        this.PCMS_EnvModeNosus2RadioBtn.IsChecked = true;
                    }
                    else
                    {
                        this.PCMS_EnvModeSus2RadioBtn.IsChecked = true;
                    }
                    if (Sav_PCMS_OutputCtrl[PartNum, Partial].RxBender == false)
                    {
                        this.PCMS_RxBenderOff2RadioBtn.IsChecked = true;
                    }
                    else
                    {
                        this.PCMS_RxBenderOn2RadioBtn.IsChecked = true;
                    }
                    if (Sav_PCMS_OutputCtrl[PartNum, Partial].RxExpression == false)
                    {
                        this.PCMS_RxExpressionOff2RadioBtn.IsChecked = true;
                    }
                    else
                    {
                        this.PCMS_RxExpressionOn2RadioBtn.IsChecked = true;
                    }
                    if (Sav_PCMS_OutputCtrl[PartNum, Partial].RxHold1 == false)
                    {
                        this.PCMS_RxHold1Off2RadioBtn.IsChecked = true;
                    }
                    else
                    {
                        this.PCMS_RxHold1On2RadioBtn.IsChecked = true;
                    }
                    if (Sav_PCMS_OutputCtrl[PartNum, Partial].RedamperSw == false)
                    {
                        this.PCMS_RedamperSwOff2RadioBtn.IsChecked = true;
                    }
                    else
                    {
                        this.PCMS_RedamperSwOn2RadioBtn.IsChecked = true;
                    }
                    break;
                // Column 3 repeats the sequence, with the levels first and then the five switch
                // pairs in the same order.
                case 2:// Partial3
                    this.PCMS_OutputLvl3ScrollBar.Value = Sav_PCMS_OutputCtrl[PartNum, Partial].OutputLvl;
                    this.PCMS_ChorusSendLvl3ScrollBar.Value = Sav_PCMS_OutputCtrl[PartNum, Partial].ChorusSendLvl;
                    this.PCMS_ReverbSendLvl3ScrollBar.Value = Sav_PCMS_OutputCtrl[PartNum, Partial].ReverbSendLvl;
                    if (Sav_PCMS_OutputCtrl[PartNum, Partial].EnvMode == false)
                    {
                        this.PCMS_EnvModeNosus3RadioBtn.IsChecked = true;
                    }
                    else
                    {
                        this.PCMS_EnvModeSus3RadioBtn.IsChecked = true;
                    }
                    if (Sav_PCMS_OutputCtrl[PartNum, Partial].RxBender == false)
                    {
                        this.PCMS_RxBenderOff3RadioBtn.IsChecked = true;
                    }
                    else
                    {
                        this.PCMS_RxBenderOn3RadioBtn.IsChecked = true;
                    }
                    if (Sav_PCMS_OutputCtrl[PartNum, Partial].RxExpression == false)
                    {
                        this.PCMS_RxExpressionOff3RadioBtn.IsChecked = true;
                    }
                    else
                    {
                        this.PCMS_RxExpressionOn3RadioBtn.IsChecked = true;
                    }
                    if (Sav_PCMS_OutputCtrl[PartNum, Partial].RxHold1 == false)
                    {
                        this.PCMS_RxHold1Off3RadioBtn.IsChecked = true;
                    }
                    else
                    {
                        this.PCMS_RxHold1On3RadioBtn.IsChecked = true;
                    }
                    // RedamperSw is the last switch written for column 3; false checks
                    // RedamperSwOff3 and true checks RedamperSwOn3.
                    if (Sav_PCMS_OutputCtrl[PartNum, Partial].RedamperSw == false)
                    {
                        this.PCMS_RedamperSwOff3RadioBtn.IsChecked = true;
                    }
                    else
                    {
                        this.PCMS_RedamperSwOn3RadioBtn.IsChecked = true;
                    }
                    break;
                // Column 4 is reached with Dest 3 and completes the switch for the output display.
                case 3:// Partial4
                    this.PCMS_OutputLvl4ScrollBar.Value = Sav_PCMS_OutputCtrl[PartNum, Partial].OutputLvl;
                    this.PCMS_ChorusSendLvl4ScrollBar.Value = Sav_PCMS_OutputCtrl[PartNum, Partial].ChorusSendLvl;
                    this.PCMS_ReverbSendLvl4ScrollBar.Value = Sav_PCMS_OutputCtrl[PartNum, Partial].ReverbSendLvl;
                    if (Sav_PCMS_OutputCtrl[PartNum, Partial].EnvMode == false)
                    {
                        this.PCMS_EnvModeNosus4RadioBtn.IsChecked = true;
                    }
                    else
                    {
                        this.PCMS_EnvModeSus4RadioBtn.IsChecked = true;
                    }
                    if (Sav_PCMS_OutputCtrl[PartNum, Partial].RxBender == false)
                    {
                        this.PCMS_RxBenderOff4RadioBtn.IsChecked = true;
                    }
                    else
                    {
                        this.PCMS_RxBenderOn4RadioBtn.IsChecked = true;
                    }
                    if (Sav_PCMS_OutputCtrl[PartNum, Partial].RxExpression == false)
                    {
                        this.PCMS_RxExpressionOff4RadioBtn.IsChecked = true;
                    }
                    else
                    {
                        this.PCMS_RxExpressionOn4RadioBtn.IsChecked = true;
                    }
                    if (Sav_PCMS_OutputCtrl[PartNum, Partial].RxHold1 == false)
                    {
                        this.PCMS_RxHold1Off4RadioBtn.IsChecked = true;
                    }
                    else
                    {
                        this.PCMS_RxHold1On4RadioBtn.IsChecked = true;
                    }
                    // The final switch pair for column 4 uses the same bool mapping. Once this
                    // runs, every output control of that column reflects the chosen record.
                    if (Sav_PCMS_OutputCtrl[PartNum, Partial].RedamperSw == false)
                    {
                        this.PCMS_RedamperSwOff4RadioBtn.IsChecked = true;
                    }
                    else
                    {
                        this.PCMS_RedamperSwOn4RadioBtn.IsChecked = true;
                    }
                    break;
            }
        }
    }
}

#pragma warning restore 1591
