/*
 * Loads one stored partial's filter and amplifier settings into the editor's controls. Each method
 * reads a single record from a two-dimensional store indexed by part number and partial. It then
 * writes that record's fields into one of four parallel sets of controls chosen by Dest: Dest 0 to
 * 3 select the controls whose names end in 1 to 4, and any other Dest leaves every control as it
 * was. Numeric fields go to a scroll bar's Value and fields shown as list choices go to a combo
 * box's SelectedIndex. The two methods share nothing but the stored arrays and the window's
 * controls, so they can be called in either order.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace Integra_7Editor
{
    /// <summary>
    /// MainWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class MainWindow : Window
    {
        #region ---------- DataSet ----------

        /// <summary>
        /// Copies the filter record stored at [PartNum, Partial] in Sav_PCMS_TVF into the filter
        /// controls of display slot Dest, reading the store and never writing to it. For example,
        /// PCMS_TVFDataSet(2, 1, 3) reads Sav_PCMS_TVF[2, 1] and fills the controls whose names end
        /// in 4, such as PCMS_CutoffFreq4ScrollBar and PCMS_FilterType4ComboBox.
        /// </summary>
        private void PCMS_TVFDataSet(int PartNum, int Partial, int Dest)
        {
            // Dest alone picks which of the four control sets receives the values. PartNum and
            // Partial only choose the source record, so the same partial can be shown in any slot.
            switch (Dest)
            {
                // A Dest below 0 or above 3 returns before the store is indexed, so no control
                // changes, no change event fires and PartNum and Partial are not used at all.
                default:
                    return;

                case 0:
                    // Each assignment to SelectedIndex or Value raises the control's
                    // SelectionChanged or ValueChanged event when the new value differs from the
                    // current one. Any handler attached to these controls therefore runs during
                    // the load, one control at a time in the order written below.
                    PCMS_FilterType1ComboBox.SelectedIndex = Sav_PCMS_TVF[PartNum, Partial].FilterType;
                    // ScrollBar derives from RangeBase, which coerces Value into its Minimum to
                    // Maximum range, so a stored number outside the bar's range is shown clamped
                    // rather than rejected.
                    PCMS_CutoffFreq1ScrollBar.Value = Sav_PCMS_TVF[PartNum, Partial].CutoffFreq;
                    PCMS_Resonance1ScrollBar.Value = Sav_PCMS_TVF[PartNum, Partial].Resonance;
                    PCMS_CutoffKF1ComboBox.SelectedIndex = Sav_PCMS_TVF[PartNum, Partial].CutoffKF;
                    PCMS_CutoffVCurve1ComboBox.SelectedIndex = Sav_PCMS_TVF[PartNum, Partial].CutoffVCurve;
                    PCMS_CutoffVSens1ScrollBar.Value = Sav_PCMS_TVF[PartNum, Partial].CutoffVSens;
                    PCMS_ResonanceVSens1ScrollBar.Value = Sav_PCMS_TVF[PartNum, Partial].ResonanceVSens;
                    // The envelope group starts here: depth, velocity curve and velocity
                    // sensitivity, the T1 and T4 time sensitivities and time key follow come
                    // first, then the envelope points.
                    PCMS_TVFEnvDepth1ScrollBar.Value = Sav_PCMS_TVF[PartNum, Partial].TVFEnvDepth;
                    PCMS_TVFEnvVCurve1ComboBox.SelectedIndex = Sav_PCMS_TVF[PartNum, Partial].TVFEnvVCurve;
                    PCMS_TVFEnvVSens1ScrollBar.Value = Sav_PCMS_TVF[PartNum, Partial].TVFEnvVSens;
                    PCMS_TVFEnvT1VSens1ScrollBar.Value = Sav_PCMS_TVF[PartNum, Partial].TVFEnvT1VSens;
                    PCMS_TVFEnvT4VSens1ScrollBar.Value = Sav_PCMS_TVF[PartNum, Partial].TVFEnvT4VSens;
                    PCMS_TVFEnvTimeKF1ComboBox.SelectedIndex = Sav_PCMS_TVF[PartNum, Partial].TVFEnvTimeKF;
                    // The slot suffix follows an underscore in these names (Lvl0_1, Time1_1)
                    // because the level and time names already end in a digit; the digit before
                    // the underscore is the envelope point and the one after it is the slot.
                    // Levels run from Lvl0 to Lvl4 and times from Time1 to Time4, written
                    // alternately, for five levels and four times.
                    PCMS_TVFEnvLvl0_1ScrollBar.Value = Sav_PCMS_TVF[PartNum, Partial].TVFEnvLvl0;
                    PCMS_TVFEnvLvl1_1ScrollBar.Value = Sav_PCMS_TVF[PartNum, Partial].TVFEnvLvl1;
                    PCMS_TVFEnvTime1_1ScrollBar.Value = Sav_PCMS_TVF[PartNum, Partial].TVFEnvTime1;
                    PCMS_TVFEnvLvl2_1ScrollBar.Value = Sav_PCMS_TVF[PartNum, Partial].TVFEnvLvl2;
                    PCMS_TVFEnvTime2_1ScrollBar.Value = Sav_PCMS_TVF[PartNum, Partial].TVFEnvTime2;
                    PCMS_TVFEnvLvl3_1ScrollBar.Value = Sav_PCMS_TVF[PartNum, Partial].TVFEnvLvl3;
                    PCMS_TVFEnvTime3_1ScrollBar.Value = Sav_PCMS_TVF[PartNum, Partial].TVFEnvTime3;
                    PCMS_TVFEnvLvl4_1ScrollBar.Value = Sav_PCMS_TVF[PartNum, Partial].TVFEnvLvl4;
                    PCMS_TVFEnvTime4_1ScrollBar.Value = Sav_PCMS_TVF[PartNum, Partial].TVFEnvTime4;
                    // Each case ends with break; since nothing follows the switch, the method
                    // returns right after the last control of the chosen slot is set.
                    break;

                // Slot 1 repeats slot 0 field for field, using the controls whose names end in 2.
                // A field added to the stored record needs a matching line in all four cases to
                // appear in every slot.
                case 1:
                    PCMS_FilterType2ComboBox.SelectedIndex = Sav_PCMS_TVF[PartNum, Partial].FilterType;
                    PCMS_CutoffFreq2ScrollBar.Value = Sav_PCMS_TVF[PartNum, Partial].CutoffFreq;
                    PCMS_Resonance2ScrollBar.Value = Sav_PCMS_TVF[PartNum, Partial].Resonance;
                    PCMS_CutoffKF2ComboBox.SelectedIndex = Sav_PCMS_TVF[PartNum, Partial].CutoffKF;
                    PCMS_CutoffVCurve2ComboBox.SelectedIndex = Sav_PCMS_TVF[PartNum, Partial].CutoffVCurve;
                    PCMS_CutoffVSens2ScrollBar.Value = Sav_PCMS_TVF[PartNum, Partial].CutoffVSens;
                    PCMS_ResonanceVSens2ScrollBar.Value = Sav_PCMS_TVF[PartNum, Partial].ResonanceVSens;
                    PCMS_TVFEnvDepth2ScrollBar.Value = Sav_PCMS_TVF[PartNum, Partial].TVFEnvDepth;
                    PCMS_TVFEnvVCurve2ComboBox.SelectedIndex = Sav_PCMS_TVF[PartNum, Partial].TVFEnvVCurve;
                    PCMS_TVFEnvVSens2ScrollBar.Value = Sav_PCMS_TVF[PartNum, Partial].TVFEnvVSens;
                    PCMS_TVFEnvT1VSens2ScrollBar.Value = Sav_PCMS_TVF[PartNum, Partial].TVFEnvT1VSens;
                    PCMS_TVFEnvT4VSens2ScrollBar.Value = Sav_PCMS_TVF[PartNum, Partial].TVFEnvT4VSens;
                    PCMS_TVFEnvTimeKF2ComboBox.SelectedIndex = Sav_PCMS_TVF[PartNum, Partial].TVFEnvTimeKF;
                    PCMS_TVFEnvLvl0_2ScrollBar.Value = Sav_PCMS_TVF[PartNum, Partial].TVFEnvLvl0;
                    PCMS_TVFEnvLvl1_2ScrollBar.Value = Sav_PCMS_TVF[PartNum, Partial].TVFEnvLvl1;
                    PCMS_TVFEnvTime1_2ScrollBar.Value = Sav_PCMS_TVF[PartNum, Partial].TVFEnvTime1;
                    PCMS_TVFEnvLvl2_2ScrollBar.Value = Sav_PCMS_TVF[PartNum, Partial].TVFEnvLvl2;
                    PCMS_TVFEnvTime2_2ScrollBar.Value = Sav_PCMS_TVF[PartNum, Partial].TVFEnvTime2;
                    PCMS_TVFEnvLvl3_2ScrollBar.Value = Sav_PCMS_TVF[PartNum, Partial].TVFEnvLvl3;
                    PCMS_TVFEnvTime3_2ScrollBar.Value = Sav_PCMS_TVF[PartNum, Partial].TVFEnvTime3;
                    PCMS_TVFEnvLvl4_2ScrollBar.Value = Sav_PCMS_TVF[PartNum, Partial].TVFEnvLvl4;
                    PCMS_TVFEnvTime4_2ScrollBar.Value = Sav_PCMS_TVF[PartNum, Partial].TVFEnvTime4;
                    break;

                // Slot 2 writes the same fields, in the same order, into the controls whose names
                // end in 3.
                case 2:
                    PCMS_FilterType3ComboBox.SelectedIndex = Sav_PCMS_TVF[PartNum, Partial].FilterType;
                    PCMS_CutoffFreq3ScrollBar.Value = Sav_PCMS_TVF[PartNum, Partial].CutoffFreq;
                    PCMS_Resonance3ScrollBar.Value = Sav_PCMS_TVF[PartNum, Partial].Resonance;
                    PCMS_CutoffKF3ComboBox.SelectedIndex = Sav_PCMS_TVF[PartNum, Partial].CutoffKF;
                    PCMS_CutoffVCurve3ComboBox.SelectedIndex = Sav_PCMS_TVF[PartNum, Partial].CutoffVCurve;
                    PCMS_CutoffVSens3ScrollBar.Value = Sav_PCMS_TVF[PartNum, Partial].CutoffVSens;
                    PCMS_ResonanceVSens3ScrollBar.Value = Sav_PCMS_TVF[PartNum, Partial].ResonanceVSens;
                    PCMS_TVFEnvDepth3ScrollBar.Value = Sav_PCMS_TVF[PartNum, Partial].TVFEnvDepth;
                    PCMS_TVFEnvVCurve3ComboBox.SelectedIndex = Sav_PCMS_TVF[PartNum, Partial].TVFEnvVCurve;
                    PCMS_TVFEnvVSens3ScrollBar.Value = Sav_PCMS_TVF[PartNum, Partial].TVFEnvVSens;
                    PCMS_TVFEnvT1VSens3ScrollBar.Value = Sav_PCMS_TVF[PartNum, Partial].TVFEnvT1VSens;
                    PCMS_TVFEnvT4VSens3ScrollBar.Value = Sav_PCMS_TVF[PartNum, Partial].TVFEnvT4VSens;
                    PCMS_TVFEnvTimeKF3ComboBox.SelectedIndex = Sav_PCMS_TVF[PartNum, Partial].TVFEnvTimeKF;
                    PCMS_TVFEnvLvl0_3ScrollBar.Value = Sav_PCMS_TVF[PartNum, Partial].TVFEnvLvl0;
                    PCMS_TVFEnvLvl1_3ScrollBar.Value = Sav_PCMS_TVF[PartNum, Partial].TVFEnvLvl1;
                    PCMS_TVFEnvTime1_3ScrollBar.Value = Sav_PCMS_TVF[PartNum, Partial].TVFEnvTime1;
                    PCMS_TVFEnvLvl2_3ScrollBar.Value = Sav_PCMS_TVF[PartNum, Partial].TVFEnvLvl2;
                    PCMS_TVFEnvTime2_3ScrollBar.Value = Sav_PCMS_TVF[PartNum, Partial].TVFEnvTime2;
                    PCMS_TVFEnvLvl3_3ScrollBar.Value = Sav_PCMS_TVF[PartNum, Partial].TVFEnvLvl3;
                    PCMS_TVFEnvTime3_3ScrollBar.Value = Sav_PCMS_TVF[PartNum, Partial].TVFEnvTime3;
                    PCMS_TVFEnvLvl4_3ScrollBar.Value = Sav_PCMS_TVF[PartNum, Partial].TVFEnvLvl4;
                    PCMS_TVFEnvTime4_3ScrollBar.Value = Sav_PCMS_TVF[PartNum, Partial].TVFEnvTime4;
                    break;

                // Slot 3 is the last slot handled and writes into the controls ending in 4. Dest 4
                // or higher falls to the default and does nothing.
                case 3:
                    PCMS_FilterType4ComboBox.SelectedIndex = Sav_PCMS_TVF[PartNum, Partial].FilterType;
                    PCMS_CutoffFreq4ScrollBar.Value = Sav_PCMS_TVF[PartNum, Partial].CutoffFreq;
                    PCMS_Resonance4ScrollBar.Value = Sav_PCMS_TVF[PartNum, Partial].Resonance;
                    PCMS_CutoffKF4ComboBox.SelectedIndex = Sav_PCMS_TVF[PartNum, Partial].CutoffKF;
                    PCMS_CutoffVCurve4ComboBox.SelectedIndex = Sav_PCMS_TVF[PartNum, Partial].CutoffVCurve;
                    PCMS_CutoffVSens4ScrollBar.Value = Sav_PCMS_TVF[PartNum, Partial].CutoffVSens;
                    PCMS_ResonanceVSens4ScrollBar.Value = Sav_PCMS_TVF[PartNum, Partial].ResonanceVSens;
                    PCMS_TVFEnvDepth4ScrollBar.Value = Sav_PCMS_TVF[PartNum, Partial].TVFEnvDepth;
                    PCMS_TVFEnvVCurve4ComboBox.SelectedIndex = Sav_PCMS_TVF[PartNum, Partial].TVFEnvVCurve;
                    PCMS_TVFEnvVSens4ScrollBar.Value = Sav_PCMS_TVF[PartNum, Partial].TVFEnvVSens;
                    PCMS_TVFEnvT1VSens4ScrollBar.Value = Sav_PCMS_TVF[PartNum, Partial].TVFEnvT1VSens;
                    PCMS_TVFEnvT4VSens4ScrollBar.Value = Sav_PCMS_TVF[PartNum, Partial].TVFEnvT4VSens;
                    PCMS_TVFEnvTimeKF4ComboBox.SelectedIndex = Sav_PCMS_TVF[PartNum, Partial].TVFEnvTimeKF;
                    PCMS_TVFEnvLvl0_4ScrollBar.Value = Sav_PCMS_TVF[PartNum, Partial].TVFEnvLvl0;
                    PCMS_TVFEnvLvl1_4ScrollBar.Value = Sav_PCMS_TVF[PartNum, Partial].TVFEnvLvl1;
                    PCMS_TVFEnvTime1_4ScrollBar.Value = Sav_PCMS_TVF[PartNum, Partial].TVFEnvTime1;
                    PCMS_TVFEnvLvl2_4ScrollBar.Value = Sav_PCMS_TVF[PartNum, Partial].TVFEnvLvl2;
                    PCMS_TVFEnvTime2_4ScrollBar.Value = Sav_PCMS_TVF[PartNum, Partial].TVFEnvTime2;
                    PCMS_TVFEnvLvl3_4ScrollBar.Value = Sav_PCMS_TVF[PartNum, Partial].TVFEnvLvl3;
                    PCMS_TVFEnvTime3_4ScrollBar.Value = Sav_PCMS_TVF[PartNum, Partial].TVFEnvTime3;
                    PCMS_TVFEnvLvl4_4ScrollBar.Value = Sav_PCMS_TVF[PartNum, Partial].TVFEnvLvl4;
                    PCMS_TVFEnvTime4_4ScrollBar.Value = Sav_PCMS_TVF[PartNum, Partial].TVFEnvTime4;
                    break;
            }
        }

        /// <summary>
        /// Copies the amplifier record stored at [PartNum, Partial] in Sav_PCMS_TVA into the
        /// amplifier controls of slot Dest, using the same Dest-to-suffix mapping as
        /// PCMS_TVFDataSet. Calling both methods with the same arguments fills a slot's filter and
        /// amplifier controls from one partial. Calling them with different arguments leaves that
        /// slot showing a mix of two records.
        /// </summary>
        private void PCMS_TVADataSet(int PartNum, int Partial, int Dest)
        {
            // As in the filter method, only Dest selects the control set; the source record is
            // fixed by PartNum and Partial before any control is touched.
            switch (Dest)
            {
                // An out-of-range Dest returns without reading Sav_PCMS_TVA, so PartNum and
                // Partial are never used as indexes in that case and all amplifier controls keep
                // their current values.
                default:
                    return;

                case 0:
                    // Level, velocity curve and velocity sensitivity come first. The three bias
                    // settings that follow are all list choices and so go to SelectedIndex.
                    PCMS_PartialLvl1ScrollBar.Value = Sav_PCMS_TVA[PartNum, Partial].PartialLvl;
                    PCMS_LvlVCurve1ComboBox.SelectedIndex = Sav_PCMS_TVA[PartNum, Partial].LvlVCurve;
                    PCMS_LvlVSens1ScrollBar.Value = Sav_PCMS_TVA[PartNum, Partial].LvlVSens;
                    PCMS_BiasLvl1ComboBox.SelectedIndex = Sav_PCMS_TVA[PartNum, Partial].BiasLvl;
                    PCMS_BiasPosition1ComboBox.SelectedIndex = Sav_PCMS_TVA[PartNum, Partial].BiasPosition;
                    PCMS_BiasDirection1ComboBox.SelectedIndex = Sav_PCMS_TVA[PartNum, Partial].BiasDirection;
                    // For pan, the fixed pan and the random and alternate pan depths go to scroll
                    // bars, while the pan key-follow setting is a list choice.
                    PCMS_PartialPan1ScrollBar.Value = Sav_PCMS_TVA[PartNum, Partial].PartialPan;
                    PCMS_PanKF1ComboBox.SelectedIndex = Sav_PCMS_TVA[PartNum, Partial].PanKF;
                    PCMS_RandomPanDepth1ScrollBar.Value = Sav_PCMS_TVA[PartNum, Partial].RandomPanDepth;
                    PCMS_AlternatePanDepth1ScrollBar.Value = Sav_PCMS_TVA[PartNum, Partial].AlternatePanDepth;
                    // Unlike the filter set, the amplifier envelope writes no depth, velocity
                    // curve or envelope velocity sensitivity control. Only the T1 and T4 time
                    // sensitivities and time key follow are loaded before the envelope points.
                    PCMS_TVAEnvT1VSens1ScrollBar.Value = Sav_PCMS_TVA[PartNum, Partial].TVAEnvT1VSens;
                    PCMS_TVAEnvT4VSens1ScrollBar.Value = Sav_PCMS_TVA[PartNum, Partial].TVAEnvT4VSens;
                    PCMS_TVAEnvTimeKF1ComboBox.SelectedIndex = Sav_PCMS_TVA[PartNum, Partial].TVAEnvTimeKF;
                    // The amplifier envelope writes three levels, Lvl1 to Lvl3, and four times,
                    // Time1 to Time4, with no Lvl0 or Lvl4 control. Each level is followed by its
                    // matching time, except that Time1 comes right after Lvl1 and Time4 stands
                    // alone at the end.
                    PCMS_TVAEnvLvl1_1ScrollBar.Value = Sav_PCMS_TVA[PartNum, Partial].TVAEnvLvl1;
                    PCMS_TVAEnvTime1_1ScrollBar.Value = Sav_PCMS_TVA[PartNum, Partial].TVAEnvTime1;
                    PCMS_TVAEnvLvl2_1ScrollBar.Value = Sav_PCMS_TVA[PartNum, Partial].TVAEnvLvl2;
                    PCMS_TVAEnvTime2_1ScrollBar.Value = Sav_PCMS_TVA[PartNum, Partial].TVAEnvTime2;
                    PCMS_TVAEnvLvl3_1ScrollBar.Value = Sav_PCMS_TVA[PartNum, Partial].TVAEnvLvl3;
                    PCMS_TVAEnvTime3_1ScrollBar.Value = Sav_PCMS_TVA[PartNum, Partial].TVAEnvTime3;
                    // No level is written after Time4, so this time control is the final control
                    // set for slot 0.
                    PCMS_TVAEnvTime4_1ScrollBar.Value = Sav_PCMS_TVA[PartNum, Partial].TVAEnvTime4;
                    break;

                // Slot 1 mirrors slot 0 using the controls ending in 2. Keep the four cases in
                // step when a field is added to or removed from the amplifier record.
                case 1:
                    PCMS_PartialLvl2ScrollBar.Value = Sav_PCMS_TVA[PartNum, Partial].PartialLvl;
                    PCMS_LvlVCurve2ComboBox.SelectedIndex = Sav_PCMS_TVA[PartNum, Partial].LvlVCurve;
                    PCMS_LvlVSens2ScrollBar.Value = Sav_PCMS_TVA[PartNum, Partial].LvlVSens;
                    PCMS_BiasLvl2ComboBox.SelectedIndex = Sav_PCMS_TVA[PartNum, Partial].BiasLvl;
                    PCMS_BiasPosition2ComboBox.SelectedIndex = Sav_PCMS_TVA[PartNum, Partial].BiasPosition;
                    PCMS_BiasDirection2ComboBox.SelectedIndex = Sav_PCMS_TVA[PartNum, Partial].BiasDirection;
                    PCMS_PartialPan2ScrollBar.Value = Sav_PCMS_TVA[PartNum, Partial].PartialPan;
                    PCMS_PanKF2ComboBox.SelectedIndex = Sav_PCMS_TVA[PartNum, Partial].PanKF;
                    PCMS_RandomPanDepth2ScrollBar.Value = Sav_PCMS_TVA[PartNum, Partial].RandomPanDepth;
                    PCMS_AlternatePanDepth2ScrollBar.Value = Sav_PCMS_TVA[PartNum, Partial].AlternatePanDepth;
                    PCMS_TVAEnvT1VSens2ScrollBar.Value = Sav_PCMS_TVA[PartNum, Partial].TVAEnvT1VSens;
                    PCMS_TVAEnvT4VSens2ScrollBar.Value = Sav_PCMS_TVA[PartNum, Partial].TVAEnvT4VSens;
                    PCMS_TVAEnvTimeKF2ComboBox.SelectedIndex = Sav_PCMS_TVA[PartNum, Partial].TVAEnvTimeKF;
                    PCMS_TVAEnvLvl1_2ScrollBar.Value = Sav_PCMS_TVA[PartNum, Partial].TVAEnvLvl1;
                    PCMS_TVAEnvTime1_2ScrollBar.Value = Sav_PCMS_TVA[PartNum, Partial].TVAEnvTime1;
                    PCMS_TVAEnvLvl2_2ScrollBar.Value = Sav_PCMS_TVA[PartNum, Partial].TVAEnvLvl2;
                    PCMS_TVAEnvTime2_2ScrollBar.Value = Sav_PCMS_TVA[PartNum, Partial].TVAEnvTime2;
                    PCMS_TVAEnvLvl3_2ScrollBar.Value = Sav_PCMS_TVA[PartNum, Partial].TVAEnvLvl3;
                    PCMS_TVAEnvTime3_2ScrollBar.Value = Sav_PCMS_TVA[PartNum, Partial].TVAEnvTime3;
                    PCMS_TVAEnvTime4_2ScrollBar.Value = Sav_PCMS_TVA[PartNum, Partial].TVAEnvTime4;
                    break;

                // Slot 2 loads the same amplifier fields, in the same order, into the controls
                // ending in 3.
                case 2:
                    PCMS_PartialLvl3ScrollBar.Value = Sav_PCMS_TVA[PartNum, Partial].PartialLvl;
                    PCMS_LvlVCurve3ComboBox.SelectedIndex = Sav_PCMS_TVA[PartNum, Partial].LvlVCurve;
                    PCMS_LvlVSens3ScrollBar.Value = Sav_PCMS_TVA[PartNum, Partial].LvlVSens;
                    PCMS_BiasLvl3ComboBox.SelectedIndex = Sav_PCMS_TVA[PartNum, Partial].BiasLvl;
                    PCMS_BiasPosition3ComboBox.SelectedIndex = Sav_PCMS_TVA[PartNum, Partial].BiasPosition;
                    PCMS_BiasDirection3ComboBox.SelectedIndex = Sav_PCMS_TVA[PartNum, Partial].BiasDirection;
                    PCMS_PartialPan3ScrollBar.Value = Sav_PCMS_TVA[PartNum, Partial].PartialPan;
                    PCMS_PanKF3ComboBox.SelectedIndex = Sav_PCMS_TVA[PartNum, Partial].PanKF;
                    PCMS_RandomPanDepth3ScrollBar.Value = Sav_PCMS_TVA[PartNum, Partial].RandomPanDepth;
                    PCMS_AlternatePanDepth3ScrollBar.Value = Sav_PCMS_TVA[PartNum, Partial].AlternatePanDepth;
                    PCMS_TVAEnvT1VSens3ScrollBar.Value = Sav_PCMS_TVA[PartNum, Partial].TVAEnvT1VSens;
                    PCMS_TVAEnvT4VSens3ScrollBar.Value = Sav_PCMS_TVA[PartNum, Partial].TVAEnvT4VSens;
                    PCMS_TVAEnvTimeKF3ComboBox.SelectedIndex = Sav_PCMS_TVA[PartNum, Partial].TVAEnvTimeKF;
                    PCMS_TVAEnvLvl1_3ScrollBar.Value = Sav_PCMS_TVA[PartNum, Partial].TVAEnvLvl1;
                    PCMS_TVAEnvTime1_3ScrollBar.Value = Sav_PCMS_TVA[PartNum, Partial].TVAEnvTime1;
                    PCMS_TVAEnvLvl2_3ScrollBar.Value = Sav_PCMS_TVA[PartNum, Partial].TVAEnvLvl2;
                    PCMS_TVAEnvTime2_3ScrollBar.Value = Sav_PCMS_TVA[PartNum, Partial].TVAEnvTime2;
                    PCMS_TVAEnvLvl3_3ScrollBar.Value = Sav_PCMS_TVA[PartNum, Partial].TVAEnvLvl3;
                    PCMS_TVAEnvTime3_3ScrollBar.Value = Sav_PCMS_TVA[PartNum, Partial].TVAEnvTime3;
                    PCMS_TVAEnvTime4_3ScrollBar.Value = Sav_PCMS_TVA[PartNum, Partial].TVAEnvTime4;
                    break;

                // Slot 3 loads into the controls ending in 4 and is the last slot; any higher Dest
                // was already sent to the default case.
                case 3:
                    PCMS_PartialLvl4ScrollBar.Value = Sav_PCMS_TVA[PartNum, Partial].PartialLvl;
                    PCMS_LvlVCurve4ComboBox.SelectedIndex = Sav_PCMS_TVA[PartNum, Partial].LvlVCurve;
                    PCMS_LvlVSens4ScrollBar.Value = Sav_PCMS_TVA[PartNum, Partial].LvlVSens;
                    PCMS_BiasLvl4ComboBox.SelectedIndex = Sav_PCMS_TVA[PartNum, Partial].BiasLvl;
                    PCMS_BiasPosition4ComboBox.SelectedIndex = Sav_PCMS_TVA[PartNum, Partial].BiasPosition;
                    PCMS_BiasDirection4ComboBox.SelectedIndex = Sav_PCMS_TVA[PartNum, Partial].BiasDirection;
                    PCMS_PartialPan4ScrollBar.Value = Sav_PCMS_TVA[PartNum, Partial].PartialPan;
                    PCMS_PanKF4ComboBox.SelectedIndex = Sav_PCMS_TVA[PartNum, Partial].PanKF;
                    PCMS_RandomPanDepth4ScrollBar.Value = Sav_PCMS_TVA[PartNum, Partial].RandomPanDepth;
                    PCMS_AlternatePanDepth4ScrollBar.Value = Sav_PCMS_TVA[PartNum, Partial].AlternatePanDepth;
                    PCMS_TVAEnvT1VSens4ScrollBar.Value = Sav_PCMS_TVA[PartNum, Partial].TVAEnvT1VSens;
                    PCMS_TVAEnvT4VSens4ScrollBar.Value = Sav_PCMS_TVA[PartNum, Partial].TVAEnvT4VSens;
                    PCMS_TVAEnvTimeKF4ComboBox.SelectedIndex = Sav_PCMS_TVA[PartNum, Partial].TVAEnvTimeKF;
                    PCMS_TVAEnvLvl1_4ScrollBar.Value = Sav_PCMS_TVA[PartNum, Partial].TVAEnvLvl1;
                    PCMS_TVAEnvTime1_4ScrollBar.Value = Sav_PCMS_TVA[PartNum, Partial].TVAEnvTime1;
                    PCMS_TVAEnvLvl2_4ScrollBar.Value = Sav_PCMS_TVA[PartNum, Partial].TVAEnvLvl2;
                    PCMS_TVAEnvTime2_4ScrollBar.Value = Sav_PCMS_TVA[PartNum, Partial].TVAEnvTime2;
                    PCMS_TVAEnvLvl3_4ScrollBar.Value = Sav_PCMS_TVA[PartNum, Partial].TVAEnvLvl3;
                    PCMS_TVAEnvTime3_4ScrollBar.Value = Sav_PCMS_TVA[PartNum, Partial].TVAEnvTime3;
                    PCMS_TVAEnvTime4_4ScrollBar.Value = Sav_PCMS_TVA[PartNum, Partial].TVAEnvTime4;
                    break;
            }
        }
        #endregion
    }
}
