/*
 * Copies stored sound-edit values from the window's saved arrays into its WPF controls, so the
 * screen shows the chosen part, partial, wave or effect entry. Each method reads one record,
 * selected by its index arguments, and writes each field to a matching control. Combo boxes get
 * the value cast to int as their SelectedIndex. Scroll bars get it as their Value. Booleans become
 * check-box states or a checked radio button. Nothing is read back or sent anywhere here, but WPF
 * raises SelectionChanged, ValueChanged and Checked events when these properties change, so any
 * handlers attached to the controls run during these calls.
 */
using System;
using System.Diagnostics.Eventing.Reader;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using System.Windows.Threading;
using Microsoft.Win32;
using System.IO.Ports;
using System.Linq.Expressions;
using System.Windows.Media.Effects;

namespace Integra_7Editor
{
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Fills one of four on-screen wave control groups from a stored wave record. PartNum and
        /// Partial pick the partial, WaveSw picks the wave entry inside it, and Dest picks the
        /// group: 0 to 3 map to the controls with suffix 1 to 4. Source and target are independent,
        /// so WaveSw 0 with Dest 2 shows wave 0 in the "3" controls. A Dest outside 0 to 3 matches
        /// no case, so at most the velocity-control combo changes. An index beyond the arrays'
        /// bounds throws IndexOutOfRangeException before any control of that group is touched.
        /// </summary>
        private void PCMD_Wave_WMTDataSet(int PartNum, int Partial, int WaveSw, int Dest)
        {
            // The velocity-control combo is set from the partial's common record only when
            // PCMD_InitBtnClickFlag is false. When the flag is true, the combo keeps whatever it
            // already shows, while the wave controls below are still refreshed.
            if (PCMD_InitBtnClickFlag == false)
            {
                // The stored value is used as a position in the combo's item list, so a value of 3
                // selects the fourth item. This only lines up if the items are listed in the same
                // order as the stored values.
                PCMD_WMTVeloCtrlComboBox.SelectedIndex = (int)Sav_PCMD_PartialCommon[PartNum, Partial].WMT_VeloCtrl;
            }
            // Every case below writes the same fields in the same order and differs only in the
            // numbered control set. A field added to one case has to be added to all four.
            switch (Dest)
            {
                case 0:
                    // Group, left and right wave numbers and gain are all positions in their combo
                    // lists. They are written group first, so any handler on the group combo runs
                    // before the wave-number combos are set.
                    PCMD_WaveGroup1ComboBox.SelectedIndex = (int)Sav_PCMD_Wave_WMT[PartNum, Partial, WaveSw].WaveGroup;
                    PCMD_WaveNumL1ComboBox.SelectedIndex = (int)Sav_PCMD_Wave_WMT[PartNum, Partial, WaveSw].WaveNumL;
                    PCMD_WaveNumR1ComboBox.SelectedIndex = (int)Sav_PCMD_Wave_WMT[PartNum, Partial, WaveSw].WaveNumR;
                    PCMD_WaveGain1ComboBox.SelectedIndex = (int)Sav_PCMD_Wave_WMT[PartNum, Partial, WaveSw].WaveGain;
                    // Each boolean is shown by checking exactly one of an Off/On radio pair. The
                    // partner button is never set to false here, so clearing it depends on the two
                    // buttons belonging to the same radio group.
                    if (Sav_PCMD_Wave_WMT[PartNum, Partial, WaveSw].WaveTempoSync == false)
                    {
                        PCMD_WaveTempoSyncOff1RadioBtn.IsChecked = true;
                    }
                    else
                    {
                        PCMD_WaveTempoSyncOn1RadioBtn.IsChecked = true;
                    }
                    if (Sav_PCMD_Wave_WMT[PartNum, Partial, WaveSw].FXMSw == false)
                    {
                        PCMD_FXMSwitchOff1RadioBtn.IsChecked = true;
                    }
                    else
                    {
                        PCMD_FXMSwitchOn1RadioBtn.IsChecked = true;
                    }
                    // Color is a list position. Depth and tune go straight to scroll bars, and
                    // RangeBase coerces a stored value outside a bar's Minimum..Maximum to the
                    // nearest limit.
                    PCMD_FXMColor1ComboBox.SelectedIndex = (int)Sav_PCMD_Wave_WMT[PartNum, Partial, WaveSw].FXMColor;
                    PCMD_FXMDepth1ScrollBar.Value = Sav_PCMD_Wave_WMT[PartNum, Partial, WaveSw].FXMDepth;
                    PCMD_WaveCoarseTune1ScrollBar.Value = Sav_PCMD_Wave_WMT[PartNum, Partial, WaveSw].WaveCoarseTune;
                    PCMD_WaveFineTune1ScrollBar.Value = Sav_PCMD_Wave_WMT[PartNum, Partial, WaveSw].WaveFineTune;
                    PCMD_WaveLvl1ScrollBar.Value = Sav_PCMD_Wave_WMT[PartNum, Partial, WaveSw].WaveLvl;
                    // The explicit double cast gives the same result as the implicit numeric
                    // conversion used on the neighbouring scroll-bar lines.
                    PCMD_WavePan1ScrollBar.Value = (double)(Sav_PCMD_Wave_WMT[PartNum, Partial, WaveSw].WavePan);
                    if (Sav_PCMD_Wave_WMT[PartNum, Partial, WaveSw].WaveRandomPanSw == false)
                    {
                        PCMD_WaveRandomPanSwOff1RadioBtn.IsChecked = true;
                    }
                    else
                    {
                        PCMD_WaveRandomPanSwOn1RadioBtn.IsChecked = true;
                    }
                    // Unlike the random-pan switch above it, the alternate-pan setting is a combo
                    // position rather than an On/Off radio pair.
                    PCMD_WaveAlterPanSw1ComboBox.SelectedIndex = (int)Sav_PCMD_Wave_WMT[PartNum, Partial, WaveSw].WaveAlterPanSw;
                    // The four velocity bounds are written one by one with no ordering check
                    // between them. If a lower value is stored above an upper one, it is shown as
                    // stored.
                    PCMD_VeloFadeUpper1ScrollBar.Value = Sav_PCMD_Wave_WMT[PartNum, Partial, WaveSw].VeloFadeUpper;
                    PCMD_VeloRangeUpper1ScrollBar.Value = Sav_PCMD_Wave_WMT[PartNum, Partial, WaveSw].VeloRangeUpper;
                    PCMD_VeloRangeLower1ScrollBar.Value = Sav_PCMD_Wave_WMT[PartNum, Partial, WaveSw].VeloRangeLower;
                    PCMD_VeloFadeLower1ScrollBar.Value = Sav_PCMD_Wave_WMT[PartNum, Partial, WaveSw].VeloFadeLower;
                    // Without this break the C# compiler rejects fall-through into the next case,
                    // so each group is filled exactly once.
                    break;
                // Same mapping as case 0, aimed at the controls with suffix 2.
                case 1:
                    PCMD_WaveGroup2ComboBox.SelectedIndex = (int)Sav_PCMD_Wave_WMT[PartNum, Partial, WaveSw].WaveGroup;
                    PCMD_WaveNumL2ComboBox.SelectedIndex = (int)Sav_PCMD_Wave_WMT[PartNum, Partial, WaveSw].WaveNumL;
                    PCMD_WaveNumR2ComboBox.SelectedIndex = (int)Sav_PCMD_Wave_WMT[PartNum, Partial, WaveSw].WaveNumR;
                    PCMD_WaveGain2ComboBox.SelectedIndex = (int)Sav_PCMD_Wave_WMT[PartNum, Partial, WaveSw].WaveGain;
                    // Tempo sync and FXM switch again become one checked radio button each, in the
                    // "2" pairs.
                    if (Sav_PCMD_Wave_WMT[PartNum, Partial, WaveSw].WaveTempoSync == false)
                    {
                        PCMD_WaveTempoSyncOff2RadioBtn.IsChecked = true;
                    }
                    else
                    {
                        PCMD_WaveTempoSyncOn2RadioBtn.IsChecked = true;
                    }
                    if (Sav_PCMD_Wave_WMT[PartNum, Partial, WaveSw].FXMSw == false)
                    {
                        PCMD_FXMSwitchOff2RadioBtn.IsChecked = true;
                    }
                    else
                    {
                        PCMD_FXMSwitchOn2RadioBtn.IsChecked = true;
                    }
                    PCMD_FXMColor2ComboBox.SelectedIndex = (int)Sav_PCMD_Wave_WMT[PartNum, Partial, WaveSw].FXMColor;
                    PCMD_FXMDepth2ScrollBar.Value = Sav_PCMD_Wave_WMT[PartNum, Partial, WaveSw].FXMDepth;
                    PCMD_WaveCoarseTune2ScrollBar.Value = Sav_PCMD_Wave_WMT[PartNum, Partial, WaveSw].WaveCoarseTune;
                    PCMD_WaveFineTune2ScrollBar.Value = Sav_PCMD_Wave_WMT[PartNum, Partial, WaveSw].WaveFineTune;
                    PCMD_WaveLvl2ScrollBar.Value = Sav_PCMD_Wave_WMT[PartNum, Partial, WaveSw].WaveLvl;
                    // Pan takes the explicit double cast, just as in the first group.
                    PCMD_WavePan2ScrollBar.Value = (double)(Sav_PCMD_Wave_WMT[PartNum, Partial, WaveSw].WavePan);
                    if (Sav_PCMD_Wave_WMT[PartNum, Partial, WaveSw].WaveRandomPanSw == false)
                    {
                        PCMD_WaveRandomPanSwOff2RadioBtn.IsChecked = true;
                    }
                    else
                    {
                        PCMD_WaveRandomPanSwOn2RadioBtn.IsChecked = true;
                    }
                    PCMD_WaveAlterPanSw2ComboBox.SelectedIndex = (int)Sav_PCMD_Wave_WMT[PartNum, Partial, WaveSw].WaveAlterPanSw;
                    PCMD_VeloFadeUpper2ScrollBar.Value = Sav_PCMD_Wave_WMT[PartNum, Partial, WaveSw].VeloFadeUpper;
                    PCMD_VeloRangeUpper2ScrollBar.Value = Sav_PCMD_Wave_WMT[PartNum, Partial, WaveSw].VeloRangeUpper;
                    PCMD_VeloRangeLower2ScrollBar.Value = Sav_PCMD_Wave_WMT[PartNum, Partial, WaveSw].VeloRangeLower;
                    PCMD_VeloFadeLower2ScrollBar.Value = Sav_PCMD_Wave_WMT[PartNum, Partial, WaveSw].VeloFadeLower;
                    break;
                // Same mapping as case 0, aimed at the controls with suffix 3.
                case 2:
                    PCMD_WaveGroup3ComboBox.SelectedIndex = (int)Sav_PCMD_Wave_WMT[PartNum, Partial, WaveSw].WaveGroup;
                    PCMD_WaveNumL3ComboBox.SelectedIndex = (int)Sav_PCMD_Wave_WMT[PartNum, Partial, WaveSw].WaveNumL;
                    PCMD_WaveNumR3ComboBox.SelectedIndex = (int)Sav_PCMD_Wave_WMT[PartNum, Partial, WaveSw].WaveNumR;
                    PCMD_WaveGain3ComboBox.SelectedIndex = (int)Sav_PCMD_Wave_WMT[PartNum, Partial, WaveSw].WaveGain;
                    // Tempo sync and FXM switch set the "3" radio pairs.
                    if (Sav_PCMD_Wave_WMT[PartNum, Partial, WaveSw].WaveTempoSync == false)
                    {
                        PCMD_WaveTempoSyncOff3RadioBtn.IsChecked = true;
                    }
                    else
                    {
                        PCMD_WaveTempoSyncOn3RadioBtn.IsChecked = true;
                    }
                    if (Sav_PCMD_Wave_WMT[PartNum, Partial, WaveSw].FXMSw == false)
                    {
                        PCMD_FXMSwitchOff3RadioBtn.IsChecked = true;
                    }
                    else
                    {
                        PCMD_FXMSwitchOn3RadioBtn.IsChecked = true;
                    }
                    PCMD_FXMColor3ComboBox.SelectedIndex = (int)Sav_PCMD_Wave_WMT[PartNum, Partial, WaveSw].FXMColor;
                    PCMD_FXMDepth3ScrollBar.Value = Sav_PCMD_Wave_WMT[PartNum, Partial, WaveSw].FXMDepth;
                    PCMD_WaveCoarseTune3ScrollBar.Value = Sav_PCMD_Wave_WMT[PartNum, Partial, WaveSw].WaveCoarseTune;
                    PCMD_WaveFineTune3ScrollBar.Value = Sav_PCMD_Wave_WMT[PartNum, Partial, WaveSw].WaveFineTune;
                    PCMD_WaveLvl3ScrollBar.Value = Sav_PCMD_Wave_WMT[PartNum, Partial, WaveSw].WaveLvl;
                    // Pan takes the explicit double cast, just as in the first group.
                    PCMD_WavePan3ScrollBar.Value = (double)(Sav_PCMD_Wave_WMT[PartNum, Partial, WaveSw].WavePan);
                    if (Sav_PCMD_Wave_WMT[PartNum, Partial, WaveSw].WaveRandomPanSw == false)
                    {
                        PCMD_WaveRandomPanSwOff3RadioBtn.IsChecked = true;
                    }
                    else
                    {
                        PCMD_WaveRandomPanSwOn3RadioBtn.IsChecked = true;
                    }
                    PCMD_WaveAlterPanSw3ComboBox.SelectedIndex = (int)Sav_PCMD_Wave_WMT[PartNum, Partial, WaveSw].WaveAlterPanSw;
                    PCMD_VeloFadeUpper3ScrollBar.Value = Sav_PCMD_Wave_WMT[PartNum, Partial, WaveSw].VeloFadeUpper;
                    PCMD_VeloRangeUpper3ScrollBar.Value = Sav_PCMD_Wave_WMT[PartNum, Partial, WaveSw].VeloRangeUpper;
                    PCMD_VeloRangeLower3ScrollBar.Value = Sav_PCMD_Wave_WMT[PartNum, Partial, WaveSw].VeloRangeLower;
                    PCMD_VeloFadeLower3ScrollBar.Value = Sav_PCMD_Wave_WMT[PartNum, Partial, WaveSw].VeloFadeLower;
                    break;
                // Same mapping as case 0, aimed at the controls with suffix 4, the last group a
                // Dest value can reach.
                case 3:
                    PCMD_WaveGroup4ComboBox.SelectedIndex = (int)Sav_PCMD_Wave_WMT[PartNum, Partial, WaveSw].WaveGroup;
                    PCMD_WaveNumL4ComboBox.SelectedIndex = (int)Sav_PCMD_Wave_WMT[PartNum, Partial, WaveSw].WaveNumL;
                    PCMD_WaveNumR4ComboBox.SelectedIndex = (int)Sav_PCMD_Wave_WMT[PartNum, Partial, WaveSw].WaveNumR;
                    PCMD_WaveGain4ComboBox.SelectedIndex = (int)Sav_PCMD_Wave_WMT[PartNum, Partial, WaveSw].WaveGain;
                    // Tempo sync and FXM switch set the "4" radio pairs.
                    if (Sav_PCMD_Wave_WMT[PartNum, Partial, WaveSw].WaveTempoSync == false)
                    {
                        PCMD_WaveTempoSyncOff4RadioBtn.IsChecked = true;
                    }
                    else
                    {
                        PCMD_WaveTempoSyncOn4RadioBtn.IsChecked = true;
                    }
                    if (Sav_PCMD_Wave_WMT[PartNum, Partial, WaveSw].FXMSw == false)
                    {
                        PCMD_FXMSwitchOff4RadioBtn.IsChecked = true;
                    }
                    else
                    {
                        PCMD_FXMSwitchOn4RadioBtn.IsChecked = true;
                    }
                    PCMD_FXMColor4ComboBox.SelectedIndex = (int)Sav_PCMD_Wave_WMT[PartNum, Partial, WaveSw].FXMColor;
                    PCMD_FXMDepth4ScrollBar.Value = Sav_PCMD_Wave_WMT[PartNum, Partial, WaveSw].FXMDepth;
                    PCMD_WaveCoarseTune4ScrollBar.Value = Sav_PCMD_Wave_WMT[PartNum, Partial, WaveSw].WaveCoarseTune;
                    PCMD_WaveFineTune4ScrollBar.Value = Sav_PCMD_Wave_WMT[PartNum, Partial, WaveSw].WaveFineTune;
                    PCMD_WaveLvl4ScrollBar.Value = Sav_PCMD_Wave_WMT[PartNum, Partial, WaveSw].WaveLvl;
                    // Pan takes the explicit double cast, just as in the first group.
                    PCMD_WavePan4ScrollBar.Value = (double)(Sav_PCMD_Wave_WMT[PartNum, Partial, WaveSw].WavePan);
                    if (Sav_PCMD_Wave_WMT[PartNum, Partial, WaveSw].WaveRandomPanSw == false)
                    {
                        PCMD_WaveRandomPanSwOff4RadioBtn.IsChecked = true;
                    }
                    else
                    {
                        PCMD_WaveRandomPanSwOn4RadioBtn.IsChecked = true;
                    }
                    PCMD_WaveAlterPanSw4ComboBox.SelectedIndex = (int)Sav_PCMD_Wave_WMT[PartNum, Partial, WaveSw].WaveAlterPanSw;
                    PCMD_VeloFadeUpper4ScrollBar.Value = Sav_PCMD_Wave_WMT[PartNum, Partial, WaveSw].VeloFadeUpper;
                    PCMD_VeloRangeUpper4ScrollBar.Value = Sav_PCMD_Wave_WMT[PartNum, Partial, WaveSw].VeloRangeUpper;
                    PCMD_VeloRangeLower4ScrollBar.Value = Sav_PCMD_Wave_WMT[PartNum, Partial, WaveSw].VeloRangeLower;
                    PCMD_VeloFadeLower4ScrollBar.Value = Sav_PCMD_Wave_WMT[PartNum, Partial, WaveSw].VeloFadeLower;
                    break;
            }
        }
        /// <summary>
        /// Shows the stored pitch record of one partial. Unlike the wave method, it has a single
        /// control set, so only PartNum and Partial are needed.
        /// </summary>
        private void PCMD_PitchDataSet(int PartNum, int Partial)
        {
            // Coarse tune and random pitch depth are combo positions. Fine tune and all envelope
            // values go straight into scroll bars, clamped to each bar's range.
            PCMD_PartialCoarseTuneComboBox.SelectedIndex = (int)Sav_PCMD_Pitch[PartNum, Partial].PartialCoarseTune;
            PCMD_PartialFineTuneScrollBar.Value = Sav_PCMD_Pitch[PartNum, Partial].PartialFineTune;
            PCMD_RandomPitchDepthComboBox.SelectedIndex = (int)Sav_PCMD_Pitch[PartNum, Partial].RandomPitchDepth;
            PCMD_PitchEnvDepthScrollBar.Value = Sav_PCMD_Pitch[PartNum, Partial].PitchEnvDepth;
            // The velocity sensitivity and the T1 and T4 time sensitivities are written before the
            // envelope points.
            PCMD_PitchEnvVSensScrollBar.Value = Sav_PCMD_Pitch[PartNum, Partial].PitchEnvVSens;
            PCMD_PitchEnvT1VSensScrollBar.Value = Sav_PCMD_Pitch[PartNum, Partial].PitchEnvT1VSens;
            PCMD_PitchEnvT4VSensScrollBar.Value = Sav_PCMD_Pitch[PartNum, Partial].PitchEnvT4VSens;
            // The envelope is written as level 0, then level/time pairs 1 to 4, which is five
            // levels and four times in all.
            PCMD_PitchEnvLvl0ScrollBar.Value = Sav_PCMD_Pitch[PartNum, Partial].PitchEnvLvl0;
            PCMD_PitchEnvLvl1ScrollBar.Value = Sav_PCMD_Pitch[PartNum, Partial].PitchEnvLvl1;
            PCMD_PitchEnvTime1ScrollBar.Value = Sav_PCMD_Pitch[PartNum, Partial].PitchEnvTime1;
            PCMD_PitchEnvLvl2ScrollBar.Value = Sav_PCMD_Pitch[PartNum, Partial].PitchEnvLvl2;
            PCMD_PitchEnvTime2ScrollBar.Value = Sav_PCMD_Pitch[PartNum, Partial].PitchEnvTime2;
            PCMD_PitchEnvLvl3ScrollBar.Value = Sav_PCMD_Pitch[PartNum, Partial].PitchEnvLvl3;
            PCMD_PitchEnvTime3ScrollBar.Value = Sav_PCMD_Pitch[PartNum, Partial].PitchEnvTime3;
            PCMD_PitchEnvLvl4ScrollBar.Value = Sav_PCMD_Pitch[PartNum, Partial].PitchEnvLvl4;
            PCMD_PitchEnvTime4ScrollBar.Value = Sav_PCMD_Pitch[PartNum, Partial].PitchEnvTime4;
        }
        /// <summary>
        /// Shows the stored filter record of one partial, using the same PartNum/Partial indexing
        /// as the pitch method.
        /// </summary>
        private void PCMD_TVFDataSet(int PartNum, int Partial)
        {
            // The filter type is a list position and is written first, so any handler reacting to
            // a type change runs before cutoff and resonance are set.
            PCMD_FilterTypeComboBox.SelectedIndex = (int)Sav_PCMD_TVF[PartNum, Partial].FilterType;
            PCMD_CutoffFrequencyScrollBar.Value = Sav_PCMD_TVF[PartNum, Partial].CutoffFreq;
            PCMD_ResonanceScrollBar.Value = Sav_PCMD_TVF[PartNum, Partial].Resonance;
            // The two velocity-curve values are combo positions. The sensitivities and depth
            // beside them are plain scroll-bar values.
            PCMD_CutoffVCurveComboBox.SelectedIndex = (int)Sav_PCMD_TVF[PartNum, Partial].CutoffVCurve;
            PCMD_CutoffVSensScrollBar.Value = Sav_PCMD_TVF[PartNum, Partial].CutoffVSens;
            PCMD_ResonanceVSensScrollBar.Value = Sav_PCMD_TVF[PartNum, Partial].ResonanceVSens;
            PCMD_TVFEnvVCurveComboBox.SelectedIndex = (int)Sav_PCMD_TVF[PartNum, Partial].TVFEnvVCurve;
            PCMD_TVFEnvVSensScrollBar.Value = Sav_PCMD_TVF[PartNum, Partial].TVFEnvVSens;
            PCMD_TVFEnvT1VSensScrollBar.Value = Sav_PCMD_TVF[PartNum, Partial].TVFEnvT1VSens;
            PCMD_TVFEnvT4VSensScrollBar.Value = Sav_PCMD_TVF[PartNum, Partial].TVFEnvT4VSens;
            PCMD_TVFEnvDepthScrollBar.Value = Sav_PCMD_TVF[PartNum, Partial].TVFEnvDepth;
            // The filter envelope follows the pitch pattern: level 0, then level/time pairs 1 to
            // 4.
            PCMD_TVFEnvLvl0ScrollBar.Value = Sav_PCMD_TVF[PartNum, Partial].TVFEnvLvl0;
            PCMD_TVFEnvLvl1ScrollBar.Value = Sav_PCMD_TVF[PartNum, Partial].TVFEnvLvl1;
            PCMD_TVFEnvTime1ScrollBar.Value = Sav_PCMD_TVF[PartNum, Partial].TVFEnvTime1;
            PCMD_TVFEnvLvl2ScrollBar.Value = Sav_PCMD_TVF[PartNum, Partial].TVFEnvLvl2;
            PCMD_TVFEnvTime2ScrollBar.Value = Sav_PCMD_TVF[PartNum, Partial].TVFEnvTime2;
            PCMD_TVFEnvLvl3ScrollBar.Value = Sav_PCMD_TVF[PartNum, Partial].TVFEnvLvl3;
            PCMD_TVFEnvTime3ScrollBar.Value = Sav_PCMD_TVF[PartNum, Partial].TVFEnvTime3;
            PCMD_TVFEnvLvl4ScrollBar.Value = Sav_PCMD_TVF[PartNum, Partial].TVFEnvLvl4;
            PCMD_TVFEnvTime4ScrollBar.Value = Sav_PCMD_TVF[PartNum, Partial].TVFEnvTime4;
        }
        /// <summary>
        /// Shows the stored amplitude record of one partial. Apart from the level-curve combo,
        /// every field goes to a scroll bar.
        /// </summary>
        private void PCMD_TVADataSet(int PartNum, int Partial)
        {
            PCMD_PartialLvlScrollBar.Value = Sav_PCMD_TVA[PartNum, Partial].PartialLvl;
            PCMD_LvlVCurveComboBox.SelectedIndex = (int)Sav_PCMD_TVA[PartNum, Partial].LvlVCurve;
            PCMD_LvlVSensScrollBar.Value = Sav_PCMD_TVA[PartNum, Partial].LvlVSens;
            // Partial pan and alternate pan depth are cast to double explicitly; the other bars
            // use the implicit conversion.
            PCMD_PartialPanScrollBar.Value = (double)(Sav_PCMD_TVA[PartNum, Partial].PartialPan);
            PCMD_RandomPanDepthScrollBar.Value = Sav_PCMD_TVA[PartNum, Partial].RandomPanDepth;
            PCMD_AlternatePanDepthScrollBar.Value = (double)(Sav_PCMD_TVA[PartNum, Partial].AlternatePanDepth);
            PCMD_RelativeLvlScrollBar.Value = Sav_PCMD_TVA[PartNum, Partial].RelativeLvl;
            PCMD_TVAEnvT1VSensScrollBar.Value = Sav_PCMD_TVA[PartNum, Partial].TVAEnvT1VSens;
            PCMD_TVAEnvT4VSensScrollBar.Value = Sav_PCMD_TVA[PartNum, Partial].TVAEnvT4VSens;
            // This envelope writes levels 1 to 3 and times 1 to 4. It has no level-0 or level-4
            // control, unlike the pitch and filter envelopes.
            PCMD_TVAEnvLvl1ScrollBar.Value = Sav_PCMD_TVA[PartNum, Partial].TVAEnvLvl1;
            PCMD_TVAEnvTime1ScrollBar.Value = Sav_PCMD_TVA[PartNum, Partial].TVAEnvTime1;
            PCMD_TVAEnvLvl2ScrollBar.Value = Sav_PCMD_TVA[PartNum, Partial].TVAEnvLvl2;
            PCMD_TVAEnvTime2ScrollBar.Value = Sav_PCMD_TVA[PartNum, Partial].TVAEnvTime2;
            PCMD_TVAEnvLvl3ScrollBar.Value = Sav_PCMD_TVA[PartNum, Partial].TVAEnvLvl3;
            PCMD_TVAEnvTime3ScrollBar.Value = Sav_PCMD_TVA[PartNum, Partial].TVAEnvTime3;
            PCMD_TVAEnvTime4ScrollBar.Value = Sav_PCMD_TVA[PartNum, Partial].TVAEnvTime4;
        }
        /// <summary>
        /// Shows one part's multi-effect settings: the switch, type, two send levels, 27 numbered
        /// parameters and four control routings. The record is picked by PartNum alone, with no
        /// partial index.
        /// </summary>
        private void MFX_MFXCtrlDataSet(int PartNum)
        {
                  // This if/else has the same effect as assigning the stored boolean straight to
                  // IsChecked.
                  if (Sav_MFX_MFXCtrl[PartNum].Sw == true)
                  {
                        MFXSwCheckBox.IsChecked = true;
                  }
                  else
                  {
                        MFXSwCheckBox.IsChecked = false;
                  }
                  // The type is set before the parameter combos, so a handler that reacts to a
                  // type change runs first and the stored parameters are applied after it.
                  MFXTypeComboBox.SelectedIndex = (int)Sav_MFX_MFXCtrl[PartNum].Type;
                  MFXChorusSendLvlScrollBar.Value = Sav_MFX_MFXCtrl[PartNum].ChorusSendLvl;
                  MFXReverbSendLvlScrollBar.Value =  Sav_MFX_MFXCtrl[PartNum].ReverbSendLvl;

                  // All 27 parameters are shown as combo positions. Each combo needs at least
                  // value+1 items for the stored selection to be shown.
                  MFXPara01ComboBox.SelectedIndex = (int)Sav_MFX_MFXCtrl[PartNum].Para01;
                  MFXPara02ComboBox.SelectedIndex = (int)Sav_MFX_MFXCtrl[PartNum].Para02;
                  MFXPara03ComboBox.SelectedIndex = (int)Sav_MFX_MFXCtrl[PartNum].Para03;
                  MFXPara04ComboBox.SelectedIndex = (int)Sav_MFX_MFXCtrl[PartNum].Para04;
                  MFXPara05ComboBox.SelectedIndex = (int)Sav_MFX_MFXCtrl[PartNum].Para05;
                  MFXPara06ComboBox.SelectedIndex = (int)Sav_MFX_MFXCtrl[PartNum].Para06;
                  MFXPara07ComboBox.SelectedIndex = (int)Sav_MFX_MFXCtrl[PartNum].Para07;
                  MFXPara08ComboBox.SelectedIndex = (int)Sav_MFX_MFXCtrl[PartNum].Para08;
                  MFXPara09ComboBox.SelectedIndex = (int)Sav_MFX_MFXCtrl[PartNum].Para09;
                  MFXPara10ComboBox.SelectedIndex = (int)Sav_MFX_MFXCtrl[PartNum].Para10;

                  MFXPara11ComboBox.SelectedIndex = (int)Sav_MFX_MFXCtrl[PartNum].Para11;
                  MFXPara12ComboBox.SelectedIndex = (int)Sav_MFX_MFXCtrl[PartNum].Para12;
                  MFXPara13ComboBox.SelectedIndex = (int)Sav_MFX_MFXCtrl[PartNum].Para13;
                  MFXPara14ComboBox.SelectedIndex = (int)Sav_MFX_MFXCtrl[PartNum].Para14;
                  MFXPara15ComboBox.SelectedIndex = (int)Sav_MFX_MFXCtrl[PartNum].Para15;
                  MFXPara16ComboBox.SelectedIndex = (int)Sav_MFX_MFXCtrl[PartNum].Para16;
                  MFXPara17ComboBox.SelectedIndex = (int)Sav_MFX_MFXCtrl[PartNum].Para17;
                  MFXPara18ComboBox.SelectedIndex = (int)Sav_MFX_MFXCtrl[PartNum].Para18;
                  MFXPara19ComboBox.SelectedIndex = (int)Sav_MFX_MFXCtrl[PartNum].Para19;
                  MFXPara20ComboBox.SelectedIndex = (int)Sav_MFX_MFXCtrl[PartNum].Para20;

                  MFXPara21ComboBox.SelectedIndex = (int)Sav_MFX_MFXCtrl[PartNum].Para21;
                  MFXPara22ComboBox.SelectedIndex = (int)Sav_MFX_MFXCtrl[PartNum].Para22;
                  MFXPara23ComboBox.SelectedIndex = (int)Sav_MFX_MFXCtrl[PartNum].Para23;
                  MFXPara24ComboBox.SelectedIndex = (int)Sav_MFX_MFXCtrl[PartNum].Para24;
                  MFXPara25ComboBox.SelectedIndex = (int)Sav_MFX_MFXCtrl[PartNum].Para25;
                  MFXPara26ComboBox.SelectedIndex = (int)Sav_MFX_MFXCtrl[PartNum].Para26;
                  MFXPara27ComboBox.SelectedIndex = (int)Sav_MFX_MFXCtrl[PartNum].Para27;

                  // Each of the four routings is a source combo, a destination combo and a
                  // sensitivity scroll bar, written in that order for 1 through 4.
                  MFXCtrlSource1ComboBox.SelectedIndex = (int)Sav_MFX_MFXCtrl[PartNum].CtrlSource1;
                  MFXCtrlDest1ComboBox.SelectedIndex = (int)Sav_MFX_MFXCtrl[PartNum].CtrlDest1;
                  MFXCtrlSens1ScrollBar.Value = Sav_MFX_MFXCtrl[PartNum].CtrlSens1;
                  MFXCtrlSource2ComboBox.SelectedIndex = (int)Sav_MFX_MFXCtrl[PartNum].CtrlSource2;
                  MFXCtrlDest2ComboBox.SelectedIndex = (int)Sav_MFX_MFXCtrl[PartNum].CtrlDest2;
                  MFXCtrlSens2ScrollBar.Value = Sav_MFX_MFXCtrl[PartNum].CtrlSens2;

                  // Routings 3 and 4 follow the same source, destination, sensitivity pattern.
                  MFXCtrlSource3ComboBox.SelectedIndex = (int)Sav_MFX_MFXCtrl[PartNum].CtrlSource3;
                  MFXCtrlDest3ComboBox.SelectedIndex = (int)Sav_MFX_MFXCtrl[PartNum].CtrlDest3;
                  MFXCtrlSens3ScrollBar.Value = Sav_MFX_MFXCtrl[PartNum].CtrlSens3;
                  MFXCtrlSource4ComboBox.SelectedIndex = (int)Sav_MFX_MFXCtrl[PartNum].CtrlSource4;
                  MFXCtrlDest4ComboBox.SelectedIndex = (int)Sav_MFX_MFXCtrl[PartNum].CtrlDest4;
                  MFXCtrlSens4ScrollBar.Value = Sav_MFX_MFXCtrl[PartNum].CtrlSens4;
         }
         /// <summary>
         /// Shows compressor and EQ settings. The overall switch comes from the single
         /// Sav_CompEQOutput record, which takes no index. Everything else comes from Sav_CompEQ at
         /// [PartNum, Current], so the overall check box looks the same for every part and entry.
         /// </summary>
         private void CompEQDataSet(int PartNum ,int Current)
        {
            // This if/else copies the overall switch into its check box one-for-one.
            if (Sav_CompEQOutput.CompEQSw == true) 
            { 
                Comp_EQ_SwCheckBox.IsChecked = true; 
            }
            else 
            { 
                Comp_EQ_SwCheckBox.IsChecked = false; 
            } 
            // This switch belongs to the selected entry alone. It is separate from the overall
            // switch above.
            if (Sav_CompEQ[PartNum, Current].Comp_Sw == true) 
            { 
                Comp_SwCheckBox.IsChecked = true; 
            }
            else 
            { 
                Comp_SwCheckBox.IsChecked = false; 
            }
            // The five compressor settings are all combo positions.
            Comp_AttackTimeComboBox.SelectedIndex = (int)Sav_CompEQ[PartNum, Current].AttackTime;
            // The stored field here is named Release, while the combo it feeds is named
            // ReleaseTime.
            Comp_ReleaseTimeComboBox.SelectedIndex = (int)Sav_CompEQ[PartNum, Current].Release;
            Comp_ThresholdComboBox.SelectedIndex = (int)Sav_CompEQ[PartNum, Current].Threshold;
            Comp_RatioComboBox.SelectedIndex = (int)Sav_CompEQ[PartNum, Current].Ratio;
            Comp_OutputGainComboBox.SelectedIndex = (int)Sav_CompEQ[PartNum, Current].OutputGain;

            // The test is written as == false, unlike the compressor switch, but the outcome is
            // still a direct copy of EQ_Sw.
            if (Sav_CompEQ[PartNum, Current].EQ_Sw == false)
            {
                EQ_SwCheckBox.IsChecked = false;
            }
            else
            {
                EQ_SwCheckBox.IsChecked = true;
            }

            // The seven EQ values are combo positions, written low band, then mid band with its Q,
            // then high band.
            EQ_LowFreqComboBox.SelectedIndex = (int)Sav_CompEQ[PartNum, Current].LowFreq;
            EQ_LowGainComboBox.SelectedIndex = (int)Sav_CompEQ[PartNum, Current].LowGain;
            EQ_MidFreqComboBox.SelectedIndex = (int)Sav_CompEQ[PartNum, Current].MidFreq;
            EQ_MidGainComboBox.SelectedIndex = (int)Sav_CompEQ[PartNum, Current].MidGain;
            EQ_MidQComboBox.SelectedIndex = (int)Sav_CompEQ[PartNum, Current].MidQ;
            // The high band is written last, after the mid-band Q.
            EQ_HighFreqComboBox.SelectedIndex = (int)Sav_CompEQ[PartNum, Current].HighFreq;
            EQ_HighGainComboBox.SelectedIndex = (int)Sav_CompEQ[PartNum, Current].HighGain;
        }
    }
}
