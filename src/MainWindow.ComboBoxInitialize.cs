/*
 * Fills the item lists of the main window's combo boxes with the values each setting can take, in
 * one long method that runs on the window's named controls. A first loop walks one integer from
 * -64 to 127, and a series of range tests hands each slice of that walk to the boxes that use it,
 * as ints or as signed text. Two more integer loops build the tempo and tuning lists. After that,
 * a single string array, ToneTypes, is reassigned for each named list and copied into one or more
 * boxes. Each item's index is set by the order of the Add calls, so reordering or inserting an
 * entry moves every later value to a new index.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Integra_7Editor
{
    /// <summary>
    /// MainWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// コンボボックスの生成
        /// </summary>
        void ComboBoxInitialize()
        {
            // i drives every loop. In the first loop it rises from -64 to 127, which covers every
            // numeric range tested below, and each if-block picks the slice its boxes need.
            // Because i only rises, every box fills in ascending order, and a value's item index
            // is its distance from the low end of its range. For example, a box filled over
            // -64..63 holds value v at index v + 64.
            int i;
            // temp holds the signed text of i and is rebuilt on every pass, before the tuning, EQ
            // and key-follow blocks that share it. i = 5 gives "+5", i = 0 gives "0" and i = -5
            // gives "-5": int.ToString already writes the minus sign, so only positive values get
            // a prefix.
            string temp;

            // Receive Ch, Part Level Ch
            for (i = -64; i <= 127; i++)
            {
                // PCM Synth Tone Common - Partial 1 & 2 Structure Type
                if (i >= 1 && i <= 10)
                {
                    // Both structure-type boxes hold boxed ints 1 to 10, so value n sits at index
                    // n - 1 and SelectedItem comes back as an int, not as text.
                    PCMS_StructureType12ComboBox.Items.Add(i);
                    PCMS_StructureType34ComboBox.Items.Add(i);
                }

                // System Common, Part Level
                if (i >= 1 && i <= 16)
                {
                    // The channel boxes in this block hold boxed ints 1 to 16, with channel n at
                    // index n - 1. SYS_StudioSetCtrlChComboBox is the one box here that holds
                    // text, such as "Ch1" to "Ch16", so reading it as an int would fail.
                    SYS_DrumCompEQAssignComboBox.Items.Add(i);
                    Part_LevelCh_RxChComboBox.Items.Add(i);
                    MS_ExtPartCtrlChComboBox.Items.Add(i);
                    SYS_StudioSetCtrlChComboBox.Items.Add("Ch" + i.ToString());
                    // OFF is appended in the same pass that adds 16, right after it, so it lands
                    // at index 16, one past the last channel. Only the two boxes inside this test
                    // get OFF. The other channel boxes in this block end at index 15.
                    if (i == 16)
                    {
                        MS_ExtPartCtrlChComboBox.Items.Add("OFF");
                        SYS_StudioSetCtrlChComboBox.Items.Add("OFF");
                    }

                    // Each of the sixteen per-part MIDI channel boxes gets its own copy of the
                    // list 1..16. An ItemCollection belongs to one control, so one list cannot be
                    // shared between boxes, and each box needs its own Add call.
                    PartView_MIDICh01ComboBox.Items.Add(i);
                    PartView_MIDICh02ComboBox.Items.Add(i);
                    PartView_MIDICh03ComboBox.Items.Add(i);
                    PartView_MIDICh04ComboBox.Items.Add(i);
                    PartView_MIDICh05ComboBox.Items.Add(i);
                    PartView_MIDICh06ComboBox.Items.Add(i);
                    PartView_MIDICh07ComboBox.Items.Add(i);
                    PartView_MIDICh08ComboBox.Items.Add(i);
                    PartView_MIDICh09ComboBox.Items.Add(i);
                    PartView_MIDICh10ComboBox.Items.Add(i);
                    PartView_MIDICh11ComboBox.Items.Add(i);
                    PartView_MIDICh12ComboBox.Items.Add(i);
                    PartView_MIDICh13ComboBox.Items.Add(i);
                    PartView_MIDICh14ComboBox.Items.Add(i);
                    PartView_MIDICh15ComboBox.Items.Add(i);
                    PartView_MIDICh16ComboBox.Items.Add(i);
                }

                // Bend Range
                if (i >= 0 && i <= 24)
                {
                    // The bend-range boxes hold ints 0 to 24, so the index equals the number of
                    // semitones. The per-part boxes and the single part-edit box receive identical
                    // lists.
                    Part_Pitch_BendRangeComboBox.Items.Add(i);
                    PartView_BendRange01ComboBox.Items.Add(i);
                    PartView_BendRange02ComboBox.Items.Add(i);
                    PartView_BendRange03ComboBox.Items.Add(i);
                    PartView_BendRange04ComboBox.Items.Add(i);
                    PartView_BendRange05ComboBox.Items.Add(i);
                    PartView_BendRange06ComboBox.Items.Add(i);
                    PartView_BendRange07ComboBox.Items.Add(i);
                    PartView_BendRange08ComboBox.Items.Add(i);
                    PartView_BendRange09ComboBox.Items.Add(i);
                    PartView_BendRange10ComboBox.Items.Add(i);
                    PartView_BendRange11ComboBox.Items.Add(i);
                    PartView_BendRange12ComboBox.Items.Add(i);
                    PartView_BendRange13ComboBox.Items.Add(i);
                    PartView_BendRange14ComboBox.Items.Add(i);
                    PartView_BendRange15ComboBox.Items.Add(i);
                    PartView_BendRange16ComboBox.Items.Add(i);

                    // "TONE" is added only on the pass where i is 24, so it follows the last
                    // number and sits at index 25 of a 26-item list. These boxes hold both int
                    // items and one string item, so code that reads SelectedItem must handle both
                    // types. Comparing by index avoids that.
                    if (i == 24)
                    {
                        Part_Pitch_BendRangeComboBox.Items.Add("TONE");
                        PartView_BendRange01ComboBox.Items.Add("TONE");
                        PartView_BendRange02ComboBox.Items.Add("TONE");
                        PartView_BendRange03ComboBox.Items.Add("TONE");
                        PartView_BendRange04ComboBox.Items.Add("TONE");
                        PartView_BendRange05ComboBox.Items.Add("TONE");
                        PartView_BendRange06ComboBox.Items.Add("TONE");
                        PartView_BendRange07ComboBox.Items.Add("TONE");
                        PartView_BendRange08ComboBox.Items.Add("TONE");
                        PartView_BendRange09ComboBox.Items.Add("TONE");
                        PartView_BendRange10ComboBox.Items.Add("TONE");
                        PartView_BendRange11ComboBox.Items.Add("TONE");
                        PartView_BendRange12ComboBox.Items.Add("TONE");
                        PartView_BendRange13ComboBox.Items.Add("TONE");
                        PartView_BendRange14ComboBox.Items.Add("TONE");
                        PartView_BendRange15ComboBox.Items.Add("TONE");
                        PartView_BendRange16ComboBox.Items.Add("TONE");
                    }
                }

                // Pitch Bend Range up
                if (i >= 0 && i <= 48)
                {
                    // Every item here is a string with a plus sign, including "+0" when i is 0,
                    // because the prefix is added without any test. This gives 49 items from "+0"
                    // to "+48", and the index equals the value.
                    PCMS_PitchBendRangeUpComboBox.Items.Add("+" + i.ToString());
                }

                // Mute Group
                if (i >= 0 && i <= 31)
                {
                    // Index 0 is the text "OFF" and indices 1 to 31 hold the ints 1 to 31, so the
                    // group number equals the index over all 32 items, even though the item types
                    // differ.
                    if (i == 0)
                    {
                        PCMD_MuteGroupComboBox.Items.Add("OFF");
                    }
                    else
                    {
                        PCMD_MuteGroupComboBox.Items.Add(i);
                    }
                }

                // Level, Chorus, Reverb, Port Time, Velocity, Key Fade, Comp Threshold 
                if (i >= 0 && i <= 127)
                {
                    // Each box in this block gets 128 boxed ints, 0 to 127, with index equal to
                    // value. The boxes cover several kinds of settings: per-part level, chorus and
                    // reverb send, key-fade width, compressor threshold, and the PCM partial delay
                    // and LFO rate boxes further down.
                    Part_Pitch_PortaTimeComboBox.Items.Add(i);
                    PartView_Lvl01ComboBox.Items.Add(i);
                    PartView_Lvl02ComboBox.Items.Add(i);
                    PartView_Lvl03ComboBox.Items.Add(i);
                    PartView_Lvl04ComboBox.Items.Add(i);
                    PartView_Lvl05ComboBox.Items.Add(i);
                    PartView_Lvl06ComboBox.Items.Add(i);
                    PartView_Lvl07ComboBox.Items.Add(i);
                    PartView_Lvl08ComboBox.Items.Add(i);
                    PartView_Lvl09ComboBox.Items.Add(i);
                    PartView_Lvl10ComboBox.Items.Add(i);
                    PartView_Lvl11ComboBox.Items.Add(i);
                    PartView_Lvl12ComboBox.Items.Add(i);
                    PartView_Lvl13ComboBox.Items.Add(i);
                    PartView_Lvl14ComboBox.Items.Add(i);
                    PartView_Lvl15ComboBox.Items.Add(i);
                    PartView_Lvl16ComboBox.Items.Add(i);
                    // The three EX boxes for level, chorus and reverb are single boxes that sit
                    // beside the sixteen numbered part boxes. Their lists are the same 0..127
                    // range.
                    PartView_LvlEXComboBox.Items.Add(i);
                    PartView_Chorus01ComboBox.Items.Add(i);
                    PartView_Chorus02ComboBox.Items.Add(i);
                    PartView_Chorus03ComboBox.Items.Add(i);
                    PartView_Chorus04ComboBox.Items.Add(i);
                    PartView_Chorus05ComboBox.Items.Add(i);
                    PartView_Chorus06ComboBox.Items.Add(i);
                    PartView_Chorus07ComboBox.Items.Add(i);
                    PartView_Chorus08ComboBox.Items.Add(i);
                    PartView_Chorus09ComboBox.Items.Add(i);
                    PartView_Chorus10ComboBox.Items.Add(i);
                    PartView_Chorus11ComboBox.Items.Add(i);
                    PartView_Chorus12ComboBox.Items.Add(i);
                    PartView_Chorus13ComboBox.Items.Add(i);
                    PartView_Chorus14ComboBox.Items.Add(i);
                    PartView_Chorus15ComboBox.Items.Add(i);
                    PartView_Chorus16ComboBox.Items.Add(i);
                    PartView_ChorusEXComboBox.Items.Add(i);
                    PartView_Reverb01ComboBox.Items.Add(i);
                    PartView_Reverb02ComboBox.Items.Add(i);
                    PartView_Reverb03ComboBox.Items.Add(i);
                    PartView_Reverb04ComboBox.Items.Add(i);
                    PartView_Reverb05ComboBox.Items.Add(i);
                    PartView_Reverb06ComboBox.Items.Add(i);
                    PartView_Reverb07ComboBox.Items.Add(i);
                    PartView_Reverb08ComboBox.Items.Add(i);
                    PartView_Reverb09ComboBox.Items.Add(i);
                    PartView_Reverb10ComboBox.Items.Add(i);
                    PartView_Reverb11ComboBox.Items.Add(i);
                    PartView_Reverb12ComboBox.Items.Add(i);
                    PartView_Reverb13ComboBox.Items.Add(i);
                    PartView_Reverb14ComboBox.Items.Add(i);
                    PartView_Reverb15ComboBox.Items.Add(i);
                    PartView_Reverb16ComboBox.Items.Add(i);
                    PartView_ReverbEXComboBox.Items.Add(i);
                    // Lower and upper key-fade boxes for every part share the 0..127 range, so a
                    // fade width of n is at index n.
                    PartView_KeyFadeLower01ComboBox.Items.Add(i);
                    PartView_KeyFadeLower02ComboBox.Items.Add(i);
                    PartView_KeyFadeLower03ComboBox.Items.Add(i);
                    PartView_KeyFadeLower04ComboBox.Items.Add(i);
                    PartView_KeyFadeLower05ComboBox.Items.Add(i);
                    PartView_KeyFadeLower06ComboBox.Items.Add(i);
                    PartView_KeyFadeLower07ComboBox.Items.Add(i);
                    PartView_KeyFadeLower08ComboBox.Items.Add(i);
                    PartView_KeyFadeLower09ComboBox.Items.Add(i);
                    PartView_KeyFadeLower10ComboBox.Items.Add(i);
                    PartView_KeyFadeLower11ComboBox.Items.Add(i);
                    PartView_KeyFadeLower12ComboBox.Items.Add(i);
                    PartView_KeyFadeLower13ComboBox.Items.Add(i);
                    PartView_KeyFadeLower14ComboBox.Items.Add(i);
                    PartView_KeyFadeLower15ComboBox.Items.Add(i);
                    PartView_KeyFadeLower16ComboBox.Items.Add(i);
                    PartView_KeyFadeUpper01ComboBox.Items.Add(i);
                    PartView_KeyFadeUpper02ComboBox.Items.Add(i);
                    PartView_KeyFadeUpper03ComboBox.Items.Add(i);
                    PartView_KeyFadeUpper04ComboBox.Items.Add(i);
                    PartView_KeyFadeUpper05ComboBox.Items.Add(i);
                    PartView_KeyFadeUpper06ComboBox.Items.Add(i);
                    PartView_KeyFadeUpper07ComboBox.Items.Add(i);
                    PartView_KeyFadeUpper08ComboBox.Items.Add(i);
                    PartView_KeyFadeUpper09ComboBox.Items.Add(i);
                    PartView_KeyFadeUpper10ComboBox.Items.Add(i);
                    PartView_KeyFadeUpper11ComboBox.Items.Add(i);
                    PartView_KeyFadeUpper12ComboBox.Items.Add(i);
                    PartView_KeyFadeUpper13ComboBox.Items.Add(i);
                    PartView_KeyFadeUpper14ComboBox.Items.Add(i);
                    PartView_KeyFadeUpper15ComboBox.Items.Add(i);
                    PartView_KeyFadeUpper16ComboBox.Items.Add(i);
                    // The compressor threshold box is a single box, not one per part. It still
                    // takes the plain 0..127 int list.
                    Comp_ThresholdComboBox.Items.Add(i);
                    // The partial delay time and LFO rate boxes get 0..127 here. Later in the
                    // method the 22 note-length strings are appended after these numbers, so in
                    // the final list index 128 is "1/64T" and index 149 is "2/1".
                    PCMS_PartialDelayTime1ComboBox.Items.Add(i);
                    PCMS_PartialDelayTime2ComboBox.Items.Add(i);
                    PCMS_PartialDelayTime3ComboBox.Items.Add(i);
                    PCMS_PartialDelayTime4ComboBox.Items.Add(i);
                    PCMS_LFORate1ComboBox.Items.Add(i);
                    PCMS_LFORate2ComboBox.Items.Add(i);
                    PCMS_LFORate3ComboBox.Items.Add(i);
                    PCMS_LFORate4ComboBox.Items.Add(i);

                    // Portamento time gets "TONE" once the number 127 has been added, which puts
                    // it at index 128 after 128 int items. Like the bend-range boxes, this box
                    // mixes ints with one string.
                    if (i == 127)
                    {
                        Part_Pitch_PortaTimeComboBox.Items.Add("TONE");
                    }
                }

                // Pitch Bend Range Down, Comp Output Gain
                if (i >= 0 && i <= 24)
                {
                    // Both boxes get 25 text items with index equal to the magnitude. Zero has no
                    // sign: "0" and "0 dB". From i = 1 the sign is forced, so i = 3 gives "-3" for
                    // the bend-down box and "+3 dB" for the output gain box.
                    if (i > 0)
                    {
                        SNS_PitchBendRangeDownComboBox.Items.Add("-" + i.ToString());
                        Comp_OutputGainComboBox.Items.Add("+" + i.ToString() + " dB");
                    }
                    else
                    {
                        SNS_PitchBendRangeDownComboBox.Items.Add("0");
                        Comp_OutputGainComboBox.Items.Add("0 dB");
                    }
                }

                // Pitch Bend Range
                if (i >= 0 && i <= 48)
                {
                    // The PCM bend-down list runs "0", "-1" to "-48", giving 49 strings. The sign
                    // is written by hand because i itself is never negative inside this range
                    // test.
                    if (i > 0)
                    {
                        PCMS_PitchBendRangeDownComboBox.Items.Add("-" + i.ToString());
                    }
                    else
                    {
                        PCMS_PitchBendRangeDownComboBox.Items.Add("0");
                    }
                }

                // These key-follow boxes cover -10..10 scaled by ten, giving 21 values from -100
                // to +100. "0" sits at index 10, so a value v is at index v / 10 + 10. For
                // example, -30 is at index 7.
                if (i >= -10 && i <= 10)
                {
                    // tempKF is declared inside each range block, so the name can be reused by the
                    // wider key-follow block further down without any clash.
                    int tempKF = i * 10;
                    // Positive values are added as strings such as "+30", while zero and negative
                    // values are added as boxed ints such as 0 or -100. One box therefore holds
                    // two item types, and only ToString or the index gives a uniform way to read a
                    // selection.
                    if (i > 0)
                    {
                        PCMS_PitchEnvTimeKF1ComboBox.Items.Add("+" + tempKF.ToString());
                        PCMS_PitchEnvTimeKF2ComboBox.Items.Add("+" + tempKF.ToString());
                        PCMS_PitchEnvTimeKF3ComboBox.Items.Add("+" + tempKF.ToString());
                        PCMS_PitchEnvTimeKF4ComboBox.Items.Add("+" + tempKF.ToString());
                        PCMS_TVFEnvTimeKF1ComboBox.Items.Add("+" + tempKF.ToString());
                        PCMS_TVFEnvTimeKF2ComboBox.Items.Add("+" + tempKF.ToString());
                        PCMS_TVFEnvTimeKF3ComboBox.Items.Add("+" + tempKF.ToString());
                        PCMS_TVFEnvTimeKF4ComboBox.Items.Add("+" + tempKF.ToString());
                        PCMS_BiasLvl1ComboBox.Items.Add("+" + tempKF.ToString());
                        PCMS_BiasLvl2ComboBox.Items.Add("+" + tempKF.ToString());
                        PCMS_BiasLvl3ComboBox.Items.Add("+" + tempKF.ToString());
                        PCMS_BiasLvl4ComboBox.Items.Add("+" + tempKF.ToString());
                        PCMS_PanKF1ComboBox.Items.Add("+" + tempKF.ToString());
                        PCMS_PanKF2ComboBox.Items.Add("+" + tempKF.ToString());
                        PCMS_PanKF3ComboBox.Items.Add("+" + tempKF.ToString());
                        PCMS_PanKF4ComboBox.Items.Add("+" + tempKF.ToString());
                        PCMS_TVAEnvTimeKF1ComboBox.Items.Add("+" + tempKF.ToString());
                        PCMS_TVAEnvTimeKF2ComboBox.Items.Add("+" + tempKF.ToString());
                        PCMS_TVAEnvTimeKF3ComboBox.Items.Add("+" + tempKF.ToString());
                        PCMS_TVAEnvTimeKF4ComboBox.Items.Add("+" + tempKF.ToString());
                        PCMS_LFODelayTimeKF1ComboBox.Items.Add("+" + tempKF.ToString());
                        PCMS_LFODelayTimeKF2ComboBox.Items.Add("+" + tempKF.ToString());
                        PCMS_LFODelayTimeKF3ComboBox.Items.Add("+" + tempKF.ToString());
                        PCMS_LFODelayTimeKF4ComboBox.Items.Add("+" + tempKF.ToString());
                    }
                    else
                    {
                        // This branch also takes i = 0, so the middle item of every box in this
                        // block is the int 0, not a string.
                        PCMS_PitchEnvTimeKF1ComboBox.Items.Add(tempKF);
                        PCMS_PitchEnvTimeKF2ComboBox.Items.Add(tempKF);
                        PCMS_PitchEnvTimeKF3ComboBox.Items.Add(tempKF);
                        PCMS_PitchEnvTimeKF4ComboBox.Items.Add(tempKF);
                        PCMS_TVFEnvTimeKF1ComboBox.Items.Add(tempKF);
                        PCMS_TVFEnvTimeKF2ComboBox.Items.Add(tempKF);
                        PCMS_TVFEnvTimeKF3ComboBox.Items.Add(tempKF);
                        PCMS_TVFEnvTimeKF4ComboBox.Items.Add(tempKF);
                        PCMS_BiasLvl1ComboBox.Items.Add(tempKF);
                        PCMS_BiasLvl2ComboBox.Items.Add(tempKF);
                        PCMS_BiasLvl3ComboBox.Items.Add(tempKF);
                        PCMS_BiasLvl4ComboBox.Items.Add(tempKF);
                        PCMS_PanKF1ComboBox.Items.Add(tempKF);
                        PCMS_PanKF2ComboBox.Items.Add(tempKF);
                        PCMS_PanKF3ComboBox.Items.Add(tempKF);
                        PCMS_PanKF4ComboBox.Items.Add(tempKF);
                        PCMS_TVAEnvTimeKF1ComboBox.Items.Add(tempKF);
                        PCMS_TVAEnvTimeKF2ComboBox.Items.Add(tempKF);
                        PCMS_TVAEnvTimeKF3ComboBox.Items.Add(tempKF);
                        PCMS_TVAEnvTimeKF4ComboBox.Items.Add(tempKF);
                        PCMS_LFODelayTimeKF1ComboBox.Items.Add(tempKF);
                        PCMS_LFODelayTimeKF2ComboBox.Items.Add(tempKF);
                        PCMS_LFODelayTimeKF3ComboBox.Items.Add(tempKF);
                        PCMS_LFODelayTimeKF4ComboBox.Items.Add(tempKF);
                    }
                }

                // The pitch and cutoff key-follow boxes use the wider range -20..20, scaled by
                // ten, giving 41 values from -200 to +200. "0" is at index 20, and the same mix of
                // string positives and int non-positives applies.
                if (i >= -20 && i <= 20)
                {
                    int tempKF = i * 10;
                    if (i > 0)
                    {
                        PCMS_PitchKF1ComboBox.Items.Add("+" + tempKF.ToString());
                        PCMS_PitchKF2ComboBox.Items.Add("+" + tempKF.ToString());
                        PCMS_PitchKF3ComboBox.Items.Add("+" + tempKF.ToString());
                        PCMS_PitchKF4ComboBox.Items.Add("+" + tempKF.ToString());
                        PCMS_CutoffKF1ComboBox.Items.Add("+" + tempKF.ToString());
                        PCMS_CutoffKF2ComboBox.Items.Add("+" + tempKF.ToString());
                        PCMS_CutoffKF3ComboBox.Items.Add("+" + tempKF.ToString());
                        PCMS_CutoffKF4ComboBox.Items.Add("+" + tempKF.ToString());
                    }
                    else
                    {
                        PCMS_PitchKF1ComboBox.Items.Add(tempKF);
                        PCMS_PitchKF2ComboBox.Items.Add(tempKF);
                        PCMS_PitchKF3ComboBox.Items.Add(tempKF);
                        PCMS_PitchKF4ComboBox.Items.Add(tempKF);
                        PCMS_CutoffKF1ComboBox.Items.Add(tempKF);
                        PCMS_CutoffKF2ComboBox.Items.Add(tempKF);
                        PCMS_CutoffKF3ComboBox.Items.Add(tempKF);
                        PCMS_CutoffKF4ComboBox.Items.Add(tempKF);
                    }
                }

                // Tone Tune, EQ
                temp = i.ToString();
                // The plus sign is added before any range test, so every later block that uses
                // temp gets the same signed text. For example, "+12" for i = 12 appears in coarse
                // tune, scale tune and key shift alike.
                if (i > 0)
                {
                    temp = "+" + temp;
                }

                // EQ gains cover -15..+15 with " dB" appended, for example "-15 dB", "0 dB" and
                // "+4 dB". That gives 31 strings with "0 dB" at index 15, so a gain g is at index
                // g + 15.
                if (i >= -15 && i <= 15)
                {
                    // tempDB is built once per pass and shared by every EQ box: the part, tone and
                    // master EQ triples and the per-part views.
                    string tempDB = temp + " dB";
                    Part_EQ_LowGainComboBox.Items.Add(tempDB);
                    Part_EQ_MidGainComboBox.Items.Add(tempDB);
                    Part_EQ_HighGainComboBox.Items.Add(tempDB);
                    EQ_LowGainComboBox.Items.Add(tempDB);
                    EQ_MidGainComboBox.Items.Add(tempDB);
                    EQ_HighGainComboBox.Items.Add(tempDB);
                    MasterEQ_LowGainComboBox.Items.Add(tempDB);
                    MasterEQ_MidGainComboBox.Items.Add(tempDB);
                    MasterEQ_HighGainComboBox.Items.Add(tempDB);

                    // The per-part EQ boxes for low, mid and high each get the same 31-item gain
                    // list as the single EQ boxes above, so any part's index matches the part-edit
                    // box's index for the same gain.
                    PartView_EQLow01ComboBox.Items.Add(tempDB);
                    PartView_EQLow02ComboBox.Items.Add(tempDB);
                    PartView_EQLow03ComboBox.Items.Add(tempDB);
                    PartView_EQLow04ComboBox.Items.Add(tempDB);
                    PartView_EQLow05ComboBox.Items.Add(tempDB);
                    PartView_EQLow06ComboBox.Items.Add(tempDB);
                    PartView_EQLow07ComboBox.Items.Add(tempDB);
                    PartView_EQLow08ComboBox.Items.Add(tempDB);
                    PartView_EQLow09ComboBox.Items.Add(tempDB);
                    PartView_EQLow10ComboBox.Items.Add(tempDB);
                    PartView_EQLow11ComboBox.Items.Add(tempDB);
                    PartView_EQLow12ComboBox.Items.Add(tempDB);
                    PartView_EQLow13ComboBox.Items.Add(tempDB);
                    PartView_EQLow14ComboBox.Items.Add(tempDB);
                    PartView_EQLow15ComboBox.Items.Add(tempDB);
                    PartView_EQLow16ComboBox.Items.Add(tempDB);
                    PartView_EQMid01ComboBox.Items.Add(tempDB);
                    PartView_EQMid02ComboBox.Items.Add(tempDB);
                    PartView_EQMid03ComboBox.Items.Add(tempDB);
                    PartView_EQMid04ComboBox.Items.Add(tempDB);
                    PartView_EQMid05ComboBox.Items.Add(tempDB);
                    PartView_EQMid06ComboBox.Items.Add(tempDB);
                    PartView_EQMid07ComboBox.Items.Add(tempDB);
                    PartView_EQMid08ComboBox.Items.Add(tempDB);
                    PartView_EQMid09ComboBox.Items.Add(tempDB);
                    PartView_EQMid10ComboBox.Items.Add(tempDB);
                    PartView_EQMid11ComboBox.Items.Add(tempDB);
                    PartView_EQMid12ComboBox.Items.Add(tempDB);
                    PartView_EQMid13ComboBox.Items.Add(tempDB);
                    PartView_EQMid14ComboBox.Items.Add(tempDB);
                    PartView_EQMid15ComboBox.Items.Add(tempDB);
                    PartView_EQMid16ComboBox.Items.Add(tempDB);
                    PartView_EQHigh01ComboBox.Items.Add(tempDB);
                    PartView_EQHigh02ComboBox.Items.Add(tempDB);
                    PartView_EQHigh03ComboBox.Items.Add(tempDB);
                    PartView_EQHigh04ComboBox.Items.Add(tempDB);
                    PartView_EQHigh05ComboBox.Items.Add(tempDB);
                    PartView_EQHigh06ComboBox.Items.Add(tempDB);
                    PartView_EQHigh07ComboBox.Items.Add(tempDB);
                    PartView_EQHigh08ComboBox.Items.Add(tempDB);
                    PartView_EQHigh09ComboBox.Items.Add(tempDB);
                    PartView_EQHigh10ComboBox.Items.Add(tempDB);
                    PartView_EQHigh11ComboBox.Items.Add(tempDB);
                    PartView_EQHigh12ComboBox.Items.Add(tempDB);
                    PartView_EQHigh13ComboBox.Items.Add(tempDB);
                    PartView_EQHigh14ComboBox.Items.Add(tempDB);
                    PartView_EQHigh15ComboBox.Items.Add(tempDB);
                    PartView_EQHigh16ComboBox.Items.Add(tempDB);
                }


                // Fine tune runs from -50 to +50 as signed text, giving 101 items with "0" at
                // index 50.
                if (i >= -50 && i <= 50)
                {
                    Part_Pitch_FineTuneComboBox.Items.Add(temp);
                    PartView_Fine01ComboBox.Items.Add(temp);
                    PartView_Fine02ComboBox.Items.Add(temp);
                    PartView_Fine03ComboBox.Items.Add(temp);
                    PartView_Fine04ComboBox.Items.Add(temp);
                    PartView_Fine05ComboBox.Items.Add(temp);
                    PartView_Fine06ComboBox.Items.Add(temp);
                    PartView_Fine07ComboBox.Items.Add(temp);
                    PartView_Fine08ComboBox.Items.Add(temp);
                    PartView_Fine09ComboBox.Items.Add(temp);
                    PartView_Fine10ComboBox.Items.Add(temp);
                    PartView_Fine11ComboBox.Items.Add(temp);
                    PartView_Fine12ComboBox.Items.Add(temp);
                    PartView_Fine13ComboBox.Items.Add(temp);
                    PartView_Fine14ComboBox.Items.Add(temp);
                    PartView_Fine15ComboBox.Items.Add(temp);
                    PartView_Fine16ComboBox.Items.Add(temp);
                }

                // Coarse tune runs from -48 to +48, giving 97 items with "0" at index 48, so a
                // shift of s semitones is at index s + 48.
                if (i >= -48 && i <= 48)
                {
                    Part_Pitch_CoarseTuneComboBox.Items.Add(temp);
                    PartView_Coarse01ComboBox.Items.Add(temp);
                    PartView_Coarse02ComboBox.Items.Add(temp);
                    PartView_Coarse03ComboBox.Items.Add(temp);
                    PartView_Coarse04ComboBox.Items.Add(temp);
                    PartView_Coarse05ComboBox.Items.Add(temp);
                    PartView_Coarse06ComboBox.Items.Add(temp);
                    PartView_Coarse07ComboBox.Items.Add(temp);
                    PartView_Coarse08ComboBox.Items.Add(temp);
                    PartView_Coarse09ComboBox.Items.Add(temp);
                    PartView_Coarse10ComboBox.Items.Add(temp);
                    PartView_Coarse11ComboBox.Items.Add(temp);
                    PartView_Coarse12ComboBox.Items.Add(temp);
                    PartView_Coarse13ComboBox.Items.Add(temp);
                    PartView_Coarse14ComboBox.Items.Add(temp);
                    PartView_Coarse15ComboBox.Items.Add(temp);
                    PartView_Coarse16ComboBox.Items.Add(temp);
                }

                // Octave shift covers -3..+3, giving seven items with "0" at index 3. Besides the
                // part boxes, the phrase-octave and octave-shift boxes for the three tone editors
                // use this same list.
                if (i >= -3 && i <= 3)
                {
                    Part_Pitch_OctShiftComboBox.Items.Add(temp);
                    PartView_Octave01ComboBox.Items.Add(temp);
                    PartView_Octave02ComboBox.Items.Add(temp);
                    PartView_Octave03ComboBox.Items.Add(temp);
                    PartView_Octave04ComboBox.Items.Add(temp);
                    PartView_Octave05ComboBox.Items.Add(temp);
                    PartView_Octave06ComboBox.Items.Add(temp);
                    PartView_Octave07ComboBox.Items.Add(temp);
                    PartView_Octave08ComboBox.Items.Add(temp);
                    PartView_Octave09ComboBox.Items.Add(temp);
                    PartView_Octave10ComboBox.Items.Add(temp);
                    PartView_Octave11ComboBox.Items.Add(temp);
                    PartView_Octave12ComboBox.Items.Add(temp);
                    PartView_Octave13ComboBox.Items.Add(temp);
                    PartView_Octave14ComboBox.Items.Add(temp);
                    PartView_Octave15ComboBox.Items.Add(temp);
                    PartView_Octave16ComboBox.Items.Add(temp);
                    SNA_PhraseOctShiftComboBox.Items.Add(temp);
                    SNA_OctShiftComboBox.Items.Add(temp);
                    SNS_PhraseOctShiftComboBox.Items.Add(temp);
                    SNS_OctShiftComboBox.Items.Add(temp);
                    PCMS_PhraseOctShiftComboBox.Items.Add(temp);
                    PCMS_OctShiftComboBox.Items.Add(temp);
                }

                // This block holds 128 signed strings from "-64" to "+63", with "0" at index 64,
                // so a value v is at index v + 64. The twelve scale-tune boxes, one per pitch
                // class, and the per-part cutoff, resonance, attack, decay and release offsets all
                // share it.
                if (i >= -64 && i <= 63)
                {
                    Part_Scale_TuneCComboBox.Items.Add(temp);
                    Part_Scale_TuneCSharpComboBox.Items.Add(temp);
                    Part_Scale_TuneDComboBox.Items.Add(temp);
                    Part_Scale_TuneEFlatComboBox.Items.Add(temp);
                    Part_Scale_TuneEComboBox.Items.Add(temp);
                    Part_Scale_TuneFComboBox.Items.Add(temp);
                    Part_Scale_TuneFSharpComboBox.Items.Add(temp);
                    Part_Scale_TuneGComboBox.Items.Add(temp);
                    Part_Scale_TuneGSharpComboBox.Items.Add(temp);
                    Part_Scale_TuneAComboBox.Items.Add(temp);
                    Part_Scale_TuneBFlatComboBox.Items.Add(temp);
                    Part_Scale_TuneBComboBox.Items.Add(temp);

                    // The per-part filter and envelope offset boxes reuse temp, so they show the
                    // same signed text as the scale-tune boxes, for example "+10" at index 74.
                    PartView_Cutoff01ComboBox.Items.Add(temp);
                    PartView_Cutoff02ComboBox.Items.Add(temp);
                    PartView_Cutoff03ComboBox.Items.Add(temp);
                    PartView_Cutoff04ComboBox.Items.Add(temp);
                    PartView_Cutoff05ComboBox.Items.Add(temp);
                    PartView_Cutoff06ComboBox.Items.Add(temp);
                    PartView_Cutoff07ComboBox.Items.Add(temp);
                    PartView_Cutoff08ComboBox.Items.Add(temp);
                    PartView_Cutoff09ComboBox.Items.Add(temp);
                    PartView_Cutoff10ComboBox.Items.Add(temp);
                    PartView_Cutoff11ComboBox.Items.Add(temp);
                    PartView_Cutoff12ComboBox.Items.Add(temp);
                    PartView_Cutoff13ComboBox.Items.Add(temp);
                    PartView_Cutoff14ComboBox.Items.Add(temp);
                    PartView_Cutoff15ComboBox.Items.Add(temp);
                    PartView_Cutoff16ComboBox.Items.Add(temp);

                    PartView_Reso01ComboBox.Items.Add(temp);
                    PartView_Reso02ComboBox.Items.Add(temp);
                    PartView_Reso03ComboBox.Items.Add(temp);
                    PartView_Reso04ComboBox.Items.Add(temp);
                    PartView_Reso05ComboBox.Items.Add(temp);
                    PartView_Reso06ComboBox.Items.Add(temp);
                    PartView_Reso07ComboBox.Items.Add(temp);
                    PartView_Reso08ComboBox.Items.Add(temp);
                    PartView_Reso09ComboBox.Items.Add(temp);
                    PartView_Reso10ComboBox.Items.Add(temp);
                    PartView_Reso11ComboBox.Items.Add(temp);
                    PartView_Reso12ComboBox.Items.Add(temp);
                    PartView_Reso13ComboBox.Items.Add(temp);
                    PartView_Reso14ComboBox.Items.Add(temp);
                    PartView_Reso15ComboBox.Items.Add(temp);
                    PartView_Reso16ComboBox.Items.Add(temp);

                    PartView_Attack01ComboBox.Items.Add(temp);
                    PartView_Attack02ComboBox.Items.Add(temp);
                    PartView_Attack03ComboBox.Items.Add(temp);
                    PartView_Attack04ComboBox.Items.Add(temp);
                    PartView_Attack05ComboBox.Items.Add(temp);
                    PartView_Attack06ComboBox.Items.Add(temp);
                    PartView_Attack07ComboBox.Items.Add(temp);
                    PartView_Attack08ComboBox.Items.Add(temp);
                    PartView_Attack09ComboBox.Items.Add(temp);
                    PartView_Attack10ComboBox.Items.Add(temp);
                    PartView_Attack11ComboBox.Items.Add(temp);
                    PartView_Attack12ComboBox.Items.Add(temp);
                    PartView_Attack13ComboBox.Items.Add(temp);
                    PartView_Attack14ComboBox.Items.Add(temp);
                    PartView_Attack15ComboBox.Items.Add(temp);
                    PartView_Attack16ComboBox.Items.Add(temp);

                    PartView_Decay01ComboBox.Items.Add(temp);
                    PartView_Decay02ComboBox.Items.Add(temp);
                    PartView_Decay03ComboBox.Items.Add(temp);
                    PartView_Decay04ComboBox.Items.Add(temp);
                    PartView_Decay05ComboBox.Items.Add(temp);
                    PartView_Decay06ComboBox.Items.Add(temp);
                    PartView_Decay07ComboBox.Items.Add(temp);
                    PartView_Decay08ComboBox.Items.Add(temp);
                    PartView_Decay09ComboBox.Items.Add(temp);
                    PartView_Decay10ComboBox.Items.Add(temp);
                    PartView_Decay11ComboBox.Items.Add(temp);
                    PartView_Decay12ComboBox.Items.Add(temp);
                    PartView_Decay13ComboBox.Items.Add(temp);
                    PartView_Decay14ComboBox.Items.Add(temp);
                    PartView_Decay15ComboBox.Items.Add(temp);
                    PartView_Decay16ComboBox.Items.Add(temp);

                    PartView_Release01ComboBox.Items.Add(temp);
                    PartView_Release02ComboBox.Items.Add(temp);
                    PartView_Release03ComboBox.Items.Add(temp);
                    PartView_Release04ComboBox.Items.Add(temp);
                    PartView_Release05ComboBox.Items.Add(temp);
                    PartView_Release06ComboBox.Items.Add(temp);
                    PartView_Release07ComboBox.Items.Add(temp);
                    PartView_Release08ComboBox.Items.Add(temp);
                    PartView_Release09ComboBox.Items.Add(temp);
                    PartView_Release10ComboBox.Items.Add(temp);
                    PartView_Release11ComboBox.Items.Add(temp);
                    PartView_Release12ComboBox.Items.Add(temp);
                    PartView_Release13ComboBox.Items.Add(temp);
                    PartView_Release14ComboBox.Items.Add(temp);
                    PartView_Release15ComboBox.Items.Add(temp);
                    PartView_Release16ComboBox.Items.Add(temp);

                    // PanTemp starts as "0" for the centre. The two branches below replace it only
                    // for non-zero positions, so i = 0 keeps "0" at index 64.
                    string PanTemp = "0";
                    if (i < 0)
                    {
                        // "D2" zero-pads to two digits and keeps the minus sign. For example, -5
                        // becomes "-05", and Remove(0, 1) drops the sign to leave "05", which
                        // gives "L05". At the low end, -64 gives "L64".
                        PanTemp = "L" + i.ToString("D2").Remove(0, 1);
                    }
                    else if (i > 0)
                    {
                        // Positive values get the letter after the digits, so 5 gives "05R" and 63
                        // gives "63R". The left side reaches L64 while the right side stops at
                        // 63R, because the range test ends at 63.
                        PanTemp = i.ToString("D2") + "R";
                    }
                    // All sixteen pan boxes get the same 128 labels, "L64" through "0" to "63R",
                    // so a pan offset p is at index p + 64.
                    PartView_Pan01ComboBox.Items.Add(PanTemp);
                    PartView_Pan02ComboBox.Items.Add(PanTemp);
                    PartView_Pan03ComboBox.Items.Add(PanTemp);
                    PartView_Pan04ComboBox.Items.Add(PanTemp);
                    PartView_Pan05ComboBox.Items.Add(PanTemp);
                    PartView_Pan06ComboBox.Items.Add(PanTemp);
                    PartView_Pan07ComboBox.Items.Add(PanTemp);
                    PartView_Pan08ComboBox.Items.Add(PanTemp);
                    PartView_Pan09ComboBox.Items.Add(PanTemp);
                    PartView_Pan10ComboBox.Items.Add(PanTemp);
                    PartView_Pan11ComboBox.Items.Add(PanTemp);
                    PartView_Pan12ComboBox.Items.Add(PanTemp);
                    PartView_Pan13ComboBox.Items.Add(PanTemp);
                    PartView_Pan14ComboBox.Items.Add(PanTemp);
                    PartView_Pan15ComboBox.Items.Add(PanTemp);
                    PartView_Pan16ComboBox.Items.Add(PanTemp);
                }

                // Master key shift runs from -24 to +24 as signed text, giving 49 items with "0"
                // at index 24.
                if (i >= -24 && i <= 24)
                {
                    SYS_MasterKeyShiftComboBox.Items.Add(temp);
                }

                // Wave Pitch Bend Range Up
                if (i >= 0 && i <= 24)
                {
                    // This box uses temp, so zero shows as "0" and the rest run "+1" to "+24". The
                    // PCM bend-up box above instead shows "+0". Here the index equals the value.
                    SNS_PitchBendRangeUpComboBox.Items.Add(temp);
                }

                // Wave Filter & AMP Key Follow
                if (i >= -10 && i <= 10)
                {
                    // These key-follow boxes use i directly, not scaled by ten, so the 21 items
                    // run from "-10" to "+10" with "0" at index 10. The PCM key-follow lists above
                    // step by ten instead.
                    SNS_FilterCutoffKF1ComboBox.Items.Add(temp);
                    SNS_FilterCutoffKF2ComboBox.Items.Add(temp);
                    SNS_FilterCutoffKF3ComboBox.Items.Add(temp);
                    SNS_AMPLvlKeyFollow1ComboBox.Items.Add(temp);
                    SNS_AMPLvlKeyFollow2ComboBox.Items.Add(temp);
                    SNS_AMPLvlKeyFollow3ComboBox.Items.Add(temp);
                }
            }

            // BPM
            for (i = 20; i <= 250; i++)
            {
                // Both tempo boxes get ints 20 to 250, giving 231 items with index equal to BPM
                // minus 20. For example, 120 BPM is at index 100.
                SYS_StudioSetTempoComboBox.Items.Add(i);
                SYS_SysTempoComboBox.Items.Add(i);
            }

            // Master Tune
            for (i = 4153; i <= 4662; i++)
            {
                // The frequency is derived from the integer counter on every pass, not by adding
                // 0.1f over and over, so float rounding cannot build up between steps. F1 then
                // rounds to one decimal: 4153 gives "415.3 Hz" and 4662 gives "466.2 Hz", over 510
                // items with index i - 4153.
                float f = 0.1f * i;
                SYS_MasterTuneComboBox.Items.Add((f.ToString("F1")) + " Hz");
            }

            // Type
            string[] ToneTypes = { "SN Acoustic", "SN Synth", "SN Drum Kit", "PCM Synth", "PCM Drum Kit" };
            // ToneTypes.Count() is LINQ's Enumerable.Count, which needs the System.Linq import at
            // the top. On an array it gives the length. The array is reassigned before each later
            // loop, so each loop bound follows the list just built.
            for (i = 0; i < ToneTypes.Count(); i++)
            {
                // The five tone types go into the part-edit box, the standalone tone-type box and
                // the sixteen per-part boxes. Index 0 is the first type in every one of them.
                Part_Tone_TypeComboBox.Items.Add(ToneTypes[i]);
                ToneTypeComboBox.Items.Add(ToneTypes[i]);
                PartView_Type01ComboBox.Items.Add(ToneTypes[i]);
                PartView_Type02ComboBox.Items.Add(ToneTypes[i]);
                PartView_Type03ComboBox.Items.Add(ToneTypes[i]);
                PartView_Type04ComboBox.Items.Add(ToneTypes[i]);
                PartView_Type05ComboBox.Items.Add(ToneTypes[i]);
                PartView_Type06ComboBox.Items.Add(ToneTypes[i]);
                PartView_Type07ComboBox.Items.Add(ToneTypes[i]);
                PartView_Type08ComboBox.Items.Add(ToneTypes[i]);
                PartView_Type09ComboBox.Items.Add(ToneTypes[i]);
                PartView_Type10ComboBox.Items.Add(ToneTypes[i]);
                PartView_Type11ComboBox.Items.Add(ToneTypes[i]);
                PartView_Type12ComboBox.Items.Add(ToneTypes[i]);
                PartView_Type13ComboBox.Items.Add(ToneTypes[i]);
                PartView_Type14ComboBox.Items.Add(ToneTypes[i]);
                PartView_Type15ComboBox.Items.Add(ToneTypes[i]);
                PartView_Type16ComboBox.Items.Add(ToneTypes[i]);
            }

            // Mono Poly
            ToneTypes = new string[] { "MONO", "POLY", "TONE" };
            // Mono/poly has three entries, and "TONE" is the last, at index 2. Unlike the
            // bend-range boxes, this box holds only strings.
            for (i = 0; i < ToneTypes.Count(); i++)
            {
                Part_LevelCh_MonoPolyComboBox.Items.Add(ToneTypes[i]);
            }

            // Legato SW, Port SW
            ToneTypes = new string[] { "OFF", "ON", "TONE" };
            // Legato and portamento switches share "OFF", "ON" and "TONE", in that order, so OFF
            // is index 0 and TONE is index 2.
            for (i = 0; i < ToneTypes.Count(); i++)
            {
                Part_LevelCh_LegatoSwComboBox.Items.Add(ToneTypes[i]);
                Part_Pitch_PortaSwComboBox.Items.Add(ToneTypes[i]);
            }

            // EQ Low Freq
            ToneTypes = new string[] { "200 Hz", "400 Hz" };
            // The low-band EQ frequency offers two choices. The part, tone and master EQ boxes all
            // receive the same two strings in the same order.
            for (i = 0; i < ToneTypes.Count(); i++)
            {
                Part_EQ_LowFreqComboBox.Items.Add(ToneTypes[i]);
                EQ_LowFreqComboBox.Items.Add(ToneTypes[i]);
                MasterEQ_LowFreqComboBox.Items.Add(ToneTypes[i]);
            }

            // EQ Mid Freq
            ToneTypes = new string[] { "200 Hz", "250 Hz", "315 Hz", "400 Hz", "500 Hz", "630 Hz", "800 Hz", "1000 Hz", "1250 Hz", "1600 Hz", "2000 Hz", "2500 Hz", "3150 Hz", "4000 Hz", "5000 Hz", "6300 Hz", "8000 Hz" };
            // The mid-band list has 17 frequencies, from "200 Hz" at index 0 to "8000 Hz" at index
            // 16. The same three EQ groups receive it.
            for (i = 0; i < ToneTypes.Count(); i++)
            {
                Part_EQ_MidFreqComboBox.Items.Add(ToneTypes[i]);
                EQ_MidFreqComboBox.Items.Add(ToneTypes[i]);
                MasterEQ_MidFreqComboBox.Items.Add(ToneTypes[i]);
            }

            // EQ Mid Q
            ToneTypes = new string[] { "0.5", "1.0", "2.0", "4.0", "8.0" };
            // The mid-band Q has five steps, from "0.5" at index 0 to "8.0" at index 4. It is held
            // as text, not as numbers.
            for (i = 0; i < ToneTypes.Count(); i++)
            {
                Part_EQ_MidQComboBox.Items.Add(ToneTypes[i]);
                EQ_MidQComboBox.Items.Add(ToneTypes[i]);
                MasterEQ_MidQComboBox.Items.Add(ToneTypes[i]);
            }

            // EQ High Freq
            ToneTypes = new string[] { "2000 Hz", "4000 Hz", "8000 Hz" };
            // The high-band frequency offers three choices, and the three EQ groups share them.
            for (i = 0; i < ToneTypes.Count(); i++)
            {
                Part_EQ_HighFreqComboBox.Items.Add(ToneTypes[i]);
                EQ_HighFreqComboBox.Items.Add(ToneTypes[i]);
                MasterEQ_HighFreqComboBox.Items.Add(ToneTypes[i]);
            }

            // Scale Type
            ToneTypes = new string[] { "CUSTOM", "EQUAL", "JUST-MAJ", "JUST-MIN", "PYTHAGORE", "KIRNBERGE", "MEANTONE", "WERCKMEIS", "ARABIC" };
            // The nine scale types start with "CUSTOM" at index 0. The part-edit box and all
            // sixteen per-part boxes get the same order.
            for (i = 0; i < ToneTypes.Count(); i++)
            {
                Part_Scale_TypeComboBox.Items.Add(ToneTypes[i]);
                PartView_ScaleType01ComboBox.Items.Add(ToneTypes[i]);
                PartView_ScaleType02ComboBox.Items.Add(ToneTypes[i]);
                PartView_ScaleType03ComboBox.Items.Add(ToneTypes[i]);
                PartView_ScaleType04ComboBox.Items.Add(ToneTypes[i]);
                PartView_ScaleType05ComboBox.Items.Add(ToneTypes[i]);
                PartView_ScaleType06ComboBox.Items.Add(ToneTypes[i]);
                PartView_ScaleType07ComboBox.Items.Add(ToneTypes[i]);
                PartView_ScaleType08ComboBox.Items.Add(ToneTypes[i]);
                PartView_ScaleType09ComboBox.Items.Add(ToneTypes[i]);
                PartView_ScaleType10ComboBox.Items.Add(ToneTypes[i]);
                PartView_ScaleType11ComboBox.Items.Add(ToneTypes[i]);
                PartView_ScaleType12ComboBox.Items.Add(ToneTypes[i]);
                PartView_ScaleType13ComboBox.Items.Add(ToneTypes[i]);
                PartView_ScaleType14ComboBox.Items.Add(ToneTypes[i]);
                PartView_ScaleType15ComboBox.Items.Add(ToneTypes[i]);
                PartView_ScaleType16ComboBox.Items.Add(ToneTypes[i]);
            }

            // Scale key
            ToneTypes = new string[] { "C", "C#", "D", "D#", "E", "F", "F#", "G", "G#", "A", "A#", "B" };
            // The twelve key names use sharps only, from "C" at index 0 to "B" at index 11. The
            // key-range note list further down spells some of the same pitches as flats.
            for (i = 0; i < ToneTypes.Count(); i++)
            {
                Part_Scale_KeyComboBox.Items.Add(ToneTypes[i]);
                PartView_Key01ComboBox.Items.Add(ToneTypes[i]);
                PartView_Key02ComboBox.Items.Add(ToneTypes[i]);
                PartView_Key03ComboBox.Items.Add(ToneTypes[i]);
                PartView_Key04ComboBox.Items.Add(ToneTypes[i]);
                PartView_Key05ComboBox.Items.Add(ToneTypes[i]);
                PartView_Key06ComboBox.Items.Add(ToneTypes[i]);
                PartView_Key07ComboBox.Items.Add(ToneTypes[i]);
                PartView_Key08ComboBox.Items.Add(ToneTypes[i]);
                PartView_Key09ComboBox.Items.Add(ToneTypes[i]);
                PartView_Key10ComboBox.Items.Add(ToneTypes[i]);
                PartView_Key11ComboBox.Items.Add(ToneTypes[i]);
                PartView_Key12ComboBox.Items.Add(ToneTypes[i]);
                PartView_Key13ComboBox.Items.Add(ToneTypes[i]);
                PartView_Key14ComboBox.Items.Add(ToneTypes[i]);
                PartView_Key15ComboBox.Items.Add(ToneTypes[i]);
                PartView_Key16ComboBox.Items.Add(ToneTypes[i]);
            }

            // Velocity Curve
            ToneTypes = new string[] { "OFF", "1", "2", "3", "4" };
            // One five-item list feeds three groups of boxes. The velocity-curve boxes get all
            // five, while the two tests below give subsets to other boxes.
            for (i = 0; i < ToneTypes.Count(); i++)
            {
                Part_MIDI_VeloCurveComboBox.Items.Add(ToneTypes[i]);
                PartView_VeloCrv01ComboBox.Items.Add(ToneTypes[i]);
                PartView_VeloCrv02ComboBox.Items.Add(ToneTypes[i]);
                PartView_VeloCrv03ComboBox.Items.Add(ToneTypes[i]);
                PartView_VeloCrv04ComboBox.Items.Add(ToneTypes[i]);
                PartView_VeloCrv05ComboBox.Items.Add(ToneTypes[i]);
                PartView_VeloCrv06ComboBox.Items.Add(ToneTypes[i]);
                PartView_VeloCrv07ComboBox.Items.Add(ToneTypes[i]);
                PartView_VeloCrv08ComboBox.Items.Add(ToneTypes[i]);
                PartView_VeloCrv09ComboBox.Items.Add(ToneTypes[i]);
                PartView_VeloCrv10ComboBox.Items.Add(ToneTypes[i]);
                PartView_VeloCrv11ComboBox.Items.Add(ToneTypes[i]);
                PartView_VeloCrv12ComboBox.Items.Add(ToneTypes[i]);
                PartView_VeloCrv13ComboBox.Items.Add(ToneTypes[i]);
                PartView_VeloCrv14ComboBox.Items.Add(ToneTypes[i]);
                PartView_VeloCrv15ComboBox.Items.Add(ToneTypes[i]);
                PartView_VeloCrv16ComboBox.Items.Add(ToneTypes[i]);

                // Stretch tune depth takes only the first four entries, "OFF", "1", "2" and "3",
                // so "4" never appears in that box.
                if (i < 4)
                {
                    PCMS_StretchTuneDepthComboBox.Items.Add(ToneTypes[i]);
                }

                // FXM colour boxes skip "OFF" and take "1" to "4", so colour n is at index n - 1,
                // for both the PCM synth and the PCM drum partial boxes.
                if (i > 0)
                {
                    PCMS_FXMColor1ComboBox.Items.Add(ToneTypes[i]);
                    PCMS_FXMColor2ComboBox.Items.Add(ToneTypes[i]);
                    PCMS_FXMColor3ComboBox.Items.Add(ToneTypes[i]);
                    PCMS_FXMColor4ComboBox.Items.Add(ToneTypes[i]);
                    PCMD_FXMColor1ComboBox.Items.Add(ToneTypes[i]);
                    PCMD_FXMColor2ComboBox.Items.Add(ToneTypes[i]);
                    PCMD_FXMColor3ComboBox.Items.Add(ToneTypes[i]);
                    PCMD_FXMColor4ComboBox.Items.Add(ToneTypes[i]);
                }
            }

            // Tone / Common Output assign
            ToneTypes = new string[] { "PART", "COMP+EQ1", "COMP+EQ2", "COMP+EQ3", "COMP+EQ4", "COMP+EQ5", "COMP+EQ6" };
            // The seven output-assign choices start with "PART" at index 0, followed by "COMP+EQ1"
            // to "COMP+EQ6" at indices 1 to 6.
            for (i = 0; i < ToneTypes.Count(); i++)
            {
                SND_OutputAssignComboBox.Items.Add(ToneTypes[i]);
                PCMD_PartialOutputAssignComboBox.Items.Add(ToneTypes[i]);
            }

            // Comp
            ToneTypes = new string[] {"0.05 msec", "0.06 msec", "0.07 msec", "0.08 msec", "0.09 msec", "0.1 msec", "0.2 msec", "0.3 msec", "0.4 msec", "0.5 msec", 
    "0.6 msec", "0.7 msec", "0.8 msec", "0.9 msec", "1.0 msec", "2.0 msec", "3.0 msec", "4.0 msec", "5.0 msec", "6.0 msec", "7.0 msec", "8.0 msec", "9.0 msec", "10.0 msec", "15.0 msec", "20.0 msec", "25.0 msec", "30.0 msec", "35.0 msec", "40.0 msec", "45.0 msec", "50.0 msec" };
            // The attack-time list has 32 steps, unevenly spaced: 0.05 to 0.09 msec, 0.1 to 0.9,
            // 1.0 to 10.0, then 15.0 to 50.0 in steps of five. "1.0 msec" is at index 14.
            for (i = 0; i < ToneTypes.Count(); i++)
            {
                Comp_AttackTimeComboBox.Items.Add(ToneTypes[i]);
            }

            ToneTypes = new string[]{"0.05 msec", "0.07 msec", "0.1 msec", "0.5 msec", "1 msec", "5 msec", "10 msec", "17 msec", "25 msec", "50 msec", "75 msec", "100 msec", "200 msec", "300 msec", "400 msec", "500 msec", "600 msec", "700 msec", "800 msec", "900 msec", "1000 msec", "1200 msec", "1500 msec", "2000 msec" };
            // The release-time list has 24 uneven steps, from "0.05 msec" at index 0 to "2000
            // msec" at index 23.
            for (i = 0; i < ToneTypes.Count(); i++)
            {
                Comp_ReleaseTimeComboBox.Items.Add(ToneTypes[i]);
            }

            ToneTypes = new string[] { "1:1", "2:1", "3:1", "4:1", "5:1", "6:1", "7:1", "8:1", "9:1", "10:1", "20:1", "30:1", "40:1", "50:1", "60:1", "70:1", "80:1", "90:1", "100:1", "Inf:1" };
            // The ratio list has 20 steps: 1:1 to 10:1 in ones, then 20:1 to 100:1 in tens, with
            // "Inf:1" last at index 19.
            for (i = 0; i < ToneTypes.Count(); i++)
            {
                Comp_RatioComboBox.Items.Add(ToneTypes[i]);
            }

            // Partial
            ToneTypes = new string[] { "NORMAL", "HOLD", "OFF-N", "OFF-D" };
            // All four PCM partials share the four delay modes, with "NORMAL" at index 0.
            for (i = 0; i < ToneTypes.Count(); i++)
            {
                PCMS_PartialDelayMode1ComboBox.Items.Add(ToneTypes[i]);
                PCMS_PartialDelayMode2ComboBox.Items.Add(ToneTypes[i]);
                PCMS_PartialDelayMode3ComboBox.Items.Add(ToneTypes[i]);
                PCMS_PartialDelayMode4ComboBox.Items.Add(ToneTypes[i]);
            }

            ToneTypes = new string[] { "0 dB", "+6 dB", "+12 dB", "+18 dB" };
            // The booster steps are 0, +6, +12 and +18 dB, so step n is at index n, for both
            // partial pairs.
            for (i = 0; i < ToneTypes.Count(); i++)
            {
                PCMS_Booster12ComboBox.Items.Add(ToneTypes[i]);
                PCMS_Booster34ComboBox.Items.Add(ToneTypes[i]);
            }

            ToneTypes = new string[] { "OFF", "ON", "RANDOM", "CYCLE" };
            // The PMT velocity control box gets all four entries.
            for (i = 0; i < ToneTypes.Count(); i++)
            {
                PCMS_PMTVeloCtrlComboBox.Items.Add(ToneTypes[i]);

                // The WMT velocity control for the drum partial stops after three entries, so
                // "CYCLE" is in the PMT box only.
                if (i < 3)
                {
                    PCMD_WMTVeloCtrlComboBox.Items.Add(ToneTypes[i]);
                }
            }

            ToneTypes = new string[] { "OFF", "LPF", "BPF", "HPF", "PKG", "LPF2", "LPF3" };
            // The seven filter types start with "OFF" at index 0. The four PCM synth partials and
            // the single PCM drum filter box share them.
            for (i = 0; i < ToneTypes.Count(); i++)
            {
                PCMS_FilterType1ComboBox.Items.Add(ToneTypes[i]);
                PCMS_FilterType2ComboBox.Items.Add(ToneTypes[i]);
                PCMS_FilterType3ComboBox.Items.Add(ToneTypes[i]);
                PCMS_FilterType4ComboBox.Items.Add(ToneTypes[i]);
                PCMD_FilterTypeComboBox.Items.Add(ToneTypes[i]);
            }

            ToneTypes = new string[] {"FIXED", "1", "2", "3", "4", "5", "6", "7" };
            // The velocity curves list "FIXED" first, then "1" to "7", so curve n is at index n.
            // Cutoff, filter-envelope and level curve boxes for the PCM synth and PCM drum all use
            // it.
            for (i = 0; i < ToneTypes.Count(); i++)
            {
                PCMS_CutoffVCurve1ComboBox.Items.Add(ToneTypes[i]);
                PCMS_CutoffVCurve2ComboBox.Items.Add(ToneTypes[i]);
                PCMS_CutoffVCurve3ComboBox.Items.Add(ToneTypes[i]);
                PCMS_CutoffVCurve4ComboBox.Items.Add(ToneTypes[i]);
                PCMS_TVFEnvVCurve1ComboBox.Items.Add(ToneTypes[i]);
                PCMS_TVFEnvVCurve2ComboBox.Items.Add(ToneTypes[i]);
                PCMS_TVFEnvVCurve3ComboBox.Items.Add(ToneTypes[i]);
                PCMS_TVFEnvVCurve4ComboBox.Items.Add(ToneTypes[i]);
                PCMS_LvlVCurve1ComboBox.Items.Add(ToneTypes[i]);
                PCMS_LvlVCurve2ComboBox.Items.Add(ToneTypes[i]);
                PCMS_LvlVCurve3ComboBox.Items.Add(ToneTypes[i]);
                PCMS_LvlVCurve4ComboBox.Items.Add(ToneTypes[i]);
                PCMD_CutoffVCurveComboBox.Items.Add(ToneTypes[i]);
                PCMD_TVFEnvVCurveComboBox.Items.Add(ToneTypes[i]);
                PCMD_LvlVCurveComboBox.Items.Add(ToneTypes[i]);
            }

            ToneTypes = new string[] { "LOWER", "UPPER", "LOWER & UPPER", "ALL" };
            // The bias-direction list has four choices, one box per PCM partial.
            for (i = 0; i < ToneTypes.Count(); i++)
            {
                PCMS_BiasDirection1ComboBox.Items.Add(ToneTypes[i]);
                PCMS_BiasDirection2ComboBox.Items.Add(ToneTypes[i]);
                PCMS_BiasDirection3ComboBox.Items.Add(ToneTypes[i]);
                PCMS_BiasDirection4ComboBox.Items.Add(ToneTypes[i]);
            }

            ToneTypes = new string[] { "SIN", "TRI", "SAW-UP", "SAW-DOWN", "SQUARE", "RANDOM", "BND-UP", "BND-DOWN", "TRP(Trapezoid)", "SAMPLE & HOLD", "CHAOS", "V-SIN", "STEP" };
            // The thirteen LFO waveforms feed all four PCM partial LFO boxes in the same order,
            // with "SIN" at index 0.
            for (i = 0; i < ToneTypes.Count(); i++)
            {
                PCMS_LFOWaveform1ComboBox.Items.Add(ToneTypes[i]);
                PCMS_LFOWaveform2ComboBox.Items.Add(ToneTypes[i]);
                PCMS_LFOWaveform3ComboBox.Items.Add(ToneTypes[i]);
                PCMS_LFOWaveform4ComboBox.Items.Add(ToneTypes[i]);
            }

            ToneTypes = new string[] { "-100", "-50", "0", "+50", "+100" };
            // The LFO offset has five text steps from "-100" to "+100", with "0" at index 2.
            for (i = 0; i < ToneTypes.Count(); i++)
            {
                PCMS_LFOOffset1ComboBox.Items.Add(ToneTypes[i]);
                PCMS_LFOOffset2ComboBox.Items.Add(ToneTypes[i]);
                PCMS_LFOOffset3ComboBox.Items.Add(ToneTypes[i]);
                PCMS_LFOOffset4ComboBox.Items.Add(ToneTypes[i]);
            }

            ToneTypes = new string[] { "ON <", "ON >", "OFF<", "OFF>" };
            // The LFO fade mode has four choices, shared by all four partials.
            for (i = 0; i < ToneTypes.Count(); i++)
            {
                PCMS_LFOFadeMode1ComboBox.Items.Add(ToneTypes[i]);
                PCMS_LFOFadeMode2ComboBox.Items.Add(ToneTypes[i]);
                PCMS_LFOFadeMode3ComboBox.Items.Add(ToneTypes[i]);
                PCMS_LFOFadeMode4ComboBox.Items.Add(ToneTypes[i]);
            }

            ToneTypes = new string[] { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "20", "30", "40", "50", "60", "70", "80", "90", "100", "200", "300", "400", "500", "600", "700", "800", "900", "1000", "1100", "1200" };
            // The random pitch depth has 31 nonlinear steps: 0 to 10 in ones, 20 to 100 in tens,
            // and 200 to 1200 in hundreds. "10" is at index 10, "100" at index 19 and "1200" at
            // index 30, so the index cannot be computed from the value by a single formula.
            for (i = 0; i < ToneTypes.Count(); i++)
            {
                PCMS_RandomPitchDepth1ComboBox.Items.Add(ToneTypes[i]);
                PCMS_RandomPitchDepth2ComboBox.Items.Add(ToneTypes[i]);
                PCMS_RandomPitchDepth3ComboBox.Items.Add(ToneTypes[i]);
                PCMS_RandomPitchDepth4ComboBox.Items.Add(ToneTypes[i]);
                PCMD_RandomPitchDepthComboBox.Items.Add(ToneTypes[i]);
            }

            // Category
            for (i = 0; i < CategoryStrTable.Count(); i++)
            {
                // The three tone-category boxes copy CategoryStrTable in its index order, so their
                // item count and order follow that table exactly.
                SNA_ToneCategoryComboBox.Items.Add(CategoryStrTable[i]);
                SNS_ToneCategoryComboBox.Items.Add(CategoryStrTable[i]);
                PCMS_ToneCategoryComboBox.Items.Add(CategoryStrTable[i]);
            }

            // SN-A. SN-S. PCM -> Phrase
            ToneTypes = new string[] { "00:No Assign", "01:AC.Piano 1", "02:AC.Piano 2", "03:E.Piano 1", "04:E.Piano 2", "05:Clav", "06:Glockenspiel", "07:Vibraphone"
                , "08:Marimba", "09:Xylophone", "10:TubularBells", "11:Santoor", "12:Organ 1", "13:Organ 2", "14:Accordion", "15:Bandoneon"
                , "16:Harmonica", "17:Nylon Guitar", "18:Flamenco Gt", "19:Ukulele", "20:SteelStr Gt1", "21:SteelStr Gt2", "22:SteelStr Gt3", "23:Mandolin"
                , "24:Jazz Guitar", "25:E.Guitar 1", "26:E.Guitar 2", "27:E.Guitar 3", "28:E.Guitar 4", "29:Ac.Bass", "30:Fingered Bs", "31:Picked Bass"
                , "32:Fretless Bs", "33:Violin", "34:Viola", "35:Cello", "36:Contrabass", "37:Solo Pizz", "38:Harp", "39:Yang Chin", "40:Timpani", "41:Strings"
                , "42:Strings Pizz", "43:Choir", "44:Trumpet 1", "45:Trumpet 2", "46:Trumpet 3", "47:Trumpet 4", "48:Trombone", "49:Tuba", "50:Mute Trumpet"
                , "51:French Horn", "52:Soprano Sax", "53:Alto Sax", "54:Tenor Sax", "55:Baritone Sax", "56:Oboe", "57:English Horn", "58:Bassoon", "59:Clarinet 1"
                , "60:Clarinet 2", "61:Piccolo", "62:Flute", "63:Recorder", "64:Pan Flute", "65:Tin Whistle", "66:Shakuhachi", "67:Ryuteki", "68:Ocarina", "69:Sitar"
                , "70:Tsugaru", "71:Sansin", "72:Koto", "73:Taisho Koto", "74:Kalimba", "75:Pipes 1", "76:Pipes 2", "77:Erhu", "78:Sarangi", "79:Steel Drums", "80:One Shot"
                , "81:Gliss", "82:Wah Clav", "83:Rasgueardo", "84:Oct Jazz Gt", "85:Wah Cut Gt", "86:Wah OD Gt", "87:Wah DS Gt" };

            // The 88 phrase names each carry a two-digit prefix equal to their index, from "00:No
            // Assign" to "87", so the shown number and the SelectedIndex always agree.
            for (i = 0; i < ToneTypes.Count(); i++)
            {
                SNA_PhraseNumComboBox.Items.Add(ToneTypes[i]);
            }

            // SN-S -> Phrase
            ToneTypes = new string[] { "000:No Assign", "001:Piano 01", "002:Piano 02", "003:Piano 03", "004:Piano 04", "005:Piano 05", "006:Piano 06", "007:Piano 07"
        , "008:Piano 08", "009:Piano 09", "010:Piano 10", "011:E.Piano 01", "012:E.Piano 02", "013:E.Piano 03", "014:E.Piano 04", "015:E.Piano 05", "016:E.Piano 06"
        , "017:E.Organ 01", "018:E.Organ 02", "019:E.Organ 03", "020:E.Organ 04", "021:E.Organ 05", "022:E.Organ 06", "023:E.Organ 07", "024:E.Organ 08", "025:E.Organ 09"
        , "026:E.Organ 10", "027:Pipe Organ 01", "028:Pipe Organ 02", "029:Reed Organ", "030:Harpsichord 01", "031:Harpsichord 02", "032:Clav 01", "033:Clav 02"
        , "034:Celesta", "035:Accordion 01", "036:Accordion 02", "037:Harmonica", "038:Bell 01", "039:Music Box", "040:Vibraphone 01", "041:Vibraphone 02", "042:Vibraphone 03"
        , "043:Vibraphone 04", "044:Marimba 01", "045:Marimba 02", "046:Glockenspiel", "047:Xylophone 01", "048:Xylophone 02", "049:Xylophone 03", "050:YangQin", "051:Santur 01"
        , "052:Santur 02", "053:SteelDrums", "054:Ac.Guitar 01", "055:Ac.Guitar 02", "056:Ac.Guitar 03", "057:Ac.Guitar 04", "058:Ac.Guitar 05", "059:Mandolin 01", "060:Mandolin 02"
        , "061:Ukulele", "062:Jazz Guitar 01", "063:Jazz Guitar 02", "064:Jazz Guitar 03", "065:E.Guitar", "066:Muted Guitar", "067:PedalSteel", "068:Dist.Guitar 01", "069:Ac.Bass 01"
        , "070:Ac.Bass 02", "071:E.Bass 01", "072:E.Bass 02", "073:Fretless Bass 01", "074:Fretless Bass 02", "075:Fretless Bass 03", "076:Slap Bass 01", "077:Slap Bass 02"
        , "078:Synth Bass 01", "079:Synth Bass 02", "080:Synth Bass 03", "081:Synth Bass 04", "082:Synth Bass 05", "083:Synth Bass 06", "084:Plucked/Stroke", "085:Banjo", "086:Harp"
        , "087:Koto", "088:Shamisen", "089:Sitar", "090:Violin 01", "091:Violin 02", "092:Fiddle", "093:Cello 01", "094:Cello 02", "095:Contrabass 01", "096:Contrabass 02", "097:Ensemble Strings 01"
        , "098:Ensemble Strings 02", "099:Ensemble Strings 03", "100:Tremolo Strings", "101:Pizzicato Strings 01", "102:Pizzicato Strings 02", "103:Ohchestra 01"
        , "104:Ohchestra 02", "105:Solo Brass", "106:Trumpet 01", "107:Trumpet 02", "108:Mute Trumpet", "109:Trombone", "110:French Horn", "111:Tuba", "112:Ensemble Brass 01"
        , "113:French Horn Section", "114:Wind", "115:Oboe", "116:Clarinet", "117:Bassoon", "118:Bagpipe 01", "119:Bagpipe 02", "120:Shanai", "121:Shakuhachi", "122:Flute", "123:Soprano Sax 01"
        , "124:Soprano Sax 02", "125:Alto Sax 01", "126:Alto Sax 02", "127:Tenor Sax 01", "128:Baritone Sax", "129:Recorder", "130:Vox/Choirs 01", "131:Vox/Choirs 02", "132:Scat 01"
        , "133:Scat 02", "134:Synth Lead 01", "135:Synth Lead 02", "136:Synth Lead 03", "137:Synth Lead 04", "138:Synth Lead 05", "139:Synth Lead 06", "140:Synth Lead 07", "141:Synth Brass 01"
        , "142:Synth Brass 02", "143:Synth Brass 03", "144:Synth Brass 04", "145:Synth Pad/Strings 01", "146:Synth Pad/Strings 02", "147:Synth Pad/Strings 03", "148:Synth BellPad 01"
        , "149:Synth BellPad 02", "150:Synth BellPad 03", "151:Synth Polykey 01", "152:Synth Polykey 02", "153:Synth Polykey 03", "154:Synth SeqPop 01", "155:Synth SeqPop 02"
        , "156:Timpani 01", "157:Timpani 02", "158:Percussion", "159:Sound Fx 01", "160:Sound Fx 02", "161:Sound Fx 03", "162:Vibraphone 05", "163:Dist.Guitar 02", "164:Dist.Guitar 03"
        , "165:E.Bass 03", "166:E.Bass 04", "167:Synth Bass 07", "168:Synth Bass 08", "169:Synth Bass 09", "170:Synth Bass 10", "171:Synth Bass 11", "172:Synth Bass 12", "173:Santur 03"
        , "174:Ensemble Brass 02", "175:Tenor Sax 02", "176:Tenor Sax 03", "177:Pan Pipe", "178:Vox/Choirs 03", "179:Vox/Choirs 04", "180:Vox/Choirs 05", "181:Vox/Choirs 06"
        , "182:Vox/Choirs 07", "183:Synth Lead 08", "184:Synth Pad/Strings 04", "185:Synth Pad/Strings 05", "186:Synth Bell 01", "187:Synth Bell 02", "188:Synth Bell 03"
        , "189:Synth Bell 04", "190:Synth Bell 05", "191:Synth Polykey 04", "192:Synth Polykey 05", "193:Synth Polykey 06", "194:Synth Polykey 07", "195:Synth Polykey 08"
        , "196:Synth Polykey 09", "197:Synth Polykey 10", "198:Bell 02", "199:Bell 03", "200:Synth Polykey 11", "201:Synth Pad/Strings 06", "202:Synth Pad/Strings 07"
        , "203:Synth Pad/Strings 08", "204:Sound Fx 04", "205:Sound Fx 05", "206:XV/AC.Piano", "207:XV/EL.Piano", "208:XV/Keyboards", "209:XV/Bell", "210:XV/Mallet"
        , "211:XV/Organ", "212:XV/Accordion", "213:XV/Harmonica", "214:XV/AC.Guitar", "215:XV/EL.Guitar", "216:XV/Dist.Guitar", "217:XV/Bass", "218:XV/Synth Bass", "219:XV/Strings"
        , "220:XV/Orchestra", "221:XV/Hit and Stab", "222:XV/Wind", "223:XV/Flute", "224:XV/AC.Brass", "225:XV/Synth Brass", "226:XV/Sax", "227:XV/Hard Lead", "228:XV/Soft Lead"
        , "229:XV/Techno Synth", "230:XV/Pulsating", "231:XV/Synth FX", "232:XV/Other Synth", "233:XV/Bright Pad", "234:XV/Soft Pad", "235:XV/Vox", "236:XV/Plucked"
        , "237:XV/Ethnic", "238:XV/Fretted", "239:XV/Percussion", "240:XV/Sound FX", "241:XV/Beat and Groove", "242:XV/Drums", "243:XV/Combination"};

            // This 244-entry list uses three-digit prefixes from "000" to "243", again equal to
            // the index. The SN synth phrase box and the PCM synth phrase box both use it.
            for (i = 0; i < ToneTypes.Count(); i++)
            {
                SNS_PhraseNumComboBox.Items.Add(ToneTypes[i]);
                PCMS_PhraseNumComboBox.Items.Add(ToneTypes[i]);
            }

            // SN-D -> Phrase
            ToneTypes = new string[] { "00:No Assign", "01:Standard 1", "02:Jazz 1", "03:Brush 1", "04:Ohchestra 1", "05:Standard 2", "06:Standard 3", "07:Std 3 w/Perc"
                                     , "08:Rock 1", "09:Rock 1w/Perc", "10:Rock 2", "11:Rock 2w/Perc", "12:Jazz 2", "13:Jazz 2w/Perc", "14:Brush 2", "15:Brush 2w/Perc", "16:Orchestra 2" };

            // The drum-kit phrase list has 17 entries, 00 to 16, with the prefix equal to the
            // index.
            for (i = 0; i < ToneTypes.Count(); i++)
            {
                SND_PhraseNumComboBox.Items.Add(ToneTypes[i]);
            }

            // PCM Drum Kit -> Part1 - Part 4 Phrase Number
            ToneTypes = new string[] { "00:No Assign", "01:Standard 1", "02:Standard 2", "03:Room 1", "04:Room 2", "05:Power 1", "06:Power 2", "07:Electric 1", "08:Electric 2"
        , "09:Analog 1", "10:Analog 2", "11:Jazz 1", "12:Jazz 2", "13:Brush 1", "14:Brush 2", "15:Orchestra 1", "16:Orchestra 2", "17:SFX 1", "18:SFX 2" };

            for (i = 0; i < ToneTypes.Count(); i++)
            {
                // The PCM drum phrase list has 19 entries, 00 to 18, with the prefix equal to the
                // index.
                PCMD_PhraseNumComboBox.Items.Add(ToneTypes[i]);
            }

            // PCM Drum Kit -> Part1 - Part 4 Coarse Tune
            ToneTypes = new string[] { "C -", "C#-", "D -", "Eb-", "E -", "F -", "F#-", "G -", "G#-", "A -", "Bb-", "B -"
                                     , "C 0", "C#0", "D 0", "Eb0", "E 0", "F 0", "F#0", "G 0", "G#0", "A 0", "Bb0", "B 0"
                                     , "C 1", "C#1", "D 1", "Eb1", "E 1", "F 1", "F#1", "G 1", "G#1", "A 1", "Bb1", "B 1"
                                     , "C 2", "C#2", "D 2", "Eb2", "E 2", "F 2", "F#2", "G 2", "G#2", "A 2", "Bb2", "B 2"
                                     , "C 3", "C#3", "D 3", "Eb3", "E 3", "F 3", "F#3", "G 3", "G#3", "A 3", "Bb3", "B 3"
                                     , "C 4", "C#4", "D 4", "Eb4", "E 4", "F 4", "F#4", "G 4", "G#4", "A 4", "Bb4", "B 4"
                                     , "C 5", "C#5", "D 5", "Eb5", "E 5", "F 5", "F#5", "G 5", "G#5", "A 5", "Bb5", "B 5"
                                     , "C 6", "C#6", "D 6", "Eb6", "E 6", "F 6", "F#6", "G 6", "G#6", "A 6", "Bb6", "B 6"
                                     , "C 7", "C#7", "D 7", "Eb7", "E 7", "F 7", "F#7", "G 7", "G#7", "A 7", "Bb7", "B 7"
                                     , "C 8", "C#8", "D 8", "Eb8", "E 8", "F 8", "F#8", "G 8", "G#8", "A 8", "Bb8", "B 8"
                                     , "C 9", "C#9", "D 9", "Eb9", "E 9", "F 9", "F#9", "G 9" };

            // The note-name list has 128 entries, twelve per octave, from "C -" at index 0 to "G
            // 9" at index 127, with C 4 at index 60. Each box filled here therefore uses the index
            // as the note number: key ranges, bias positions and drum partial coarse tune.
            for (i = 0; i < ToneTypes.Count(); i++)
            {
                Part_Keyboard_KeyRangeUpperComboBox.Items.Add(ToneTypes[i]);
                Part_Keyboard_KeyRangeLowerComboBox.Items.Add(ToneTypes[i]);
                PartView_KeyRangeLower01ComboBox.Items.Add(ToneTypes[i]);
                PartView_KeyRangeLower02ComboBox.Items.Add(ToneTypes[i]);
                PartView_KeyRangeLower03ComboBox.Items.Add(ToneTypes[i]);
                PartView_KeyRangeLower04ComboBox.Items.Add(ToneTypes[i]);
                PartView_KeyRangeLower05ComboBox.Items.Add(ToneTypes[i]);
                PartView_KeyRangeLower06ComboBox.Items.Add(ToneTypes[i]);
                PartView_KeyRangeLower07ComboBox.Items.Add(ToneTypes[i]);
                PartView_KeyRangeLower08ComboBox.Items.Add(ToneTypes[i]);
                PartView_KeyRangeLower09ComboBox.Items.Add(ToneTypes[i]);
                PartView_KeyRangeLower10ComboBox.Items.Add(ToneTypes[i]);
                PartView_KeyRangeLower11ComboBox.Items.Add(ToneTypes[i]);
                PartView_KeyRangeLower12ComboBox.Items.Add(ToneTypes[i]);
                PartView_KeyRangeLower13ComboBox.Items.Add(ToneTypes[i]);
                PartView_KeyRangeLower14ComboBox.Items.Add(ToneTypes[i]);
                PartView_KeyRangeLower15ComboBox.Items.Add(ToneTypes[i]);
                PartView_KeyRangeLower16ComboBox.Items.Add(ToneTypes[i]);
                PartView_KeyRangeUpper01ComboBox.Items.Add(ToneTypes[i]);
                PartView_KeyRangeUpper02ComboBox.Items.Add(ToneTypes[i]);
                PartView_KeyRangeUpper03ComboBox.Items.Add(ToneTypes[i]);
                PartView_KeyRangeUpper04ComboBox.Items.Add(ToneTypes[i]);
                PartView_KeyRangeUpper05ComboBox.Items.Add(ToneTypes[i]);
                PartView_KeyRangeUpper06ComboBox.Items.Add(ToneTypes[i]);
                PartView_KeyRangeUpper07ComboBox.Items.Add(ToneTypes[i]);
                PartView_KeyRangeUpper08ComboBox.Items.Add(ToneTypes[i]);
                PartView_KeyRangeUpper09ComboBox.Items.Add(ToneTypes[i]);
                PartView_KeyRangeUpper10ComboBox.Items.Add(ToneTypes[i]);
                PartView_KeyRangeUpper11ComboBox.Items.Add(ToneTypes[i]);
                PartView_KeyRangeUpper12ComboBox.Items.Add(ToneTypes[i]);
                PartView_KeyRangeUpper13ComboBox.Items.Add(ToneTypes[i]);
                PartView_KeyRangeUpper14ComboBox.Items.Add(ToneTypes[i]);
                PartView_KeyRangeUpper15ComboBox.Items.Add(ToneTypes[i]);
                PartView_KeyRangeUpper16ComboBox.Items.Add(ToneTypes[i]);
                PCMS_KeyRangeUpper1ComboBox.Items.Add(ToneTypes[i]);
                PCMS_KeyRangeUpper2ComboBox.Items.Add(ToneTypes[i]);
                PCMS_KeyRangeUpper3ComboBox.Items.Add(ToneTypes[i]);
                PCMS_KeyRangeUpper4ComboBox.Items.Add(ToneTypes[i]);
                PCMS_KeyRangeLower1ComboBox.Items.Add(ToneTypes[i]);
                PCMS_KeyRangeLower2ComboBox.Items.Add(ToneTypes[i]);
                PCMS_KeyRangeLower3ComboBox.Items.Add(ToneTypes[i]);
                PCMS_KeyRangeLower4ComboBox.Items.Add(ToneTypes[i]);
                PCMS_BiasPosition1ComboBox.Items.Add(ToneTypes[i]);
                PCMS_BiasPosition2ComboBox.Items.Add(ToneTypes[i]);
                PCMS_BiasPosition3ComboBox.Items.Add(ToneTypes[i]);
                PCMS_BiasPosition4ComboBox.Items.Add(ToneTypes[i]);
                PCMD_PartialCoarseTuneComboBox.Items.Add(ToneTypes[i]);

                // The SN drum partial selector takes only notes 27 to 88, labelled with the number
                // and name, for example "27(Eb1)" through "88(E 6)". That gives 62 items, with
                // note n at index n - 27.
                if (i >= 27 && i <= 88)
                {
                    SND_CurrentPartialComboBox.Items.Add(i.ToString() + "(" + ToneTypes[i] + ")");
                }
                // The PCM drum partial selector takes notes 21 to 108, from "21(A 0)" to "108(C
                // 8)". That gives 88 items, with note n at index n - 21, so its offsets differ
                // from the SN drum selector.
                if (i >= 21 && i <= 108)
                {
                    PCMD_PartialComboBox.Items.Add(i.ToString() + "(" + ToneTypes[i] + ")");
                }
            }

            // Waveform
            ToneTypes = new string[] { "SAW", "SQUARE", "PW-SQUARE", "TRI", "SINE", "NOISE", "SUPER-SAW", "PCM" };
            for (i = 0; i < ToneTypes.Count(); i++)
            {
                // Each of the three SN synth partials gets the eight oscillator waveforms, with
                // "PCM" last at index 7.
                SNS_Wave1ComboBox.Items.Add(ToneTypes[i]);
                SNS_Wave2ComboBox.Items.Add(ToneTypes[i]);
                SNS_Wave3ComboBox.Items.Add(ToneTypes[i]);
            }

            // The wave-number list is numbered from 001, so wave n is at index n - 1, over 450
            // entries ending with "450" at index 449.
            ToneTypes = new string[] { "001:JP-8 Saw", "002:Syn Saw Wave", "003:MG Saw 1", "004:GR-300 Saw", "005:P5 Saw", "006:MG Saw 2", "007:Calc.Saw", "008:Calc.Saw inv", "009:Digital Saw"
  , "010:JD Fat Saw", "011:Unison Saw", "012:DistSaw Wave", "013:JP-8 Pls 05", "014:Pulse Wave", "015:Ramp Wave 1", "016:Ramp Wave 2", "017:Sine", "018:PWM Wave 1", "019:PWM Wave 2"
  , "020:PWM Wave 3", "021:PWM Wave 4", "022:Hollo Wave1", "023:Hollo Wave2", "024:Hollo Wave2+", "025:SynStrings 1", "026:SynStrings 2", "027:SynStrings 3", "028:SynStrings 4"
  , "029:SynStrings 5", "030:SynStrings5+", "031:SynStrings 6", "032:SynStrings 7", "033:SynStrings 8", "034:SynStrings 9", "035:FM Brass", "036:Lead Wave 1", "037:Lead Wave 2"
  , "038:Lead Wave 3", "039:Lead Wave 4", "040:Lead Wave 5", "041:SqrLeadWave", "042:SqrLeadWave+", "043:SBF Lead 1", "044:SBF Lead 2", "045:Sync Sweep", "046:Saw Sync"
  , "047:Unison Sync", "048:Unison Sync+", "049:Sync Wave", "050:X-Mod Wave 1", "051:X-Mod Wave 2", "052:X-Mod Wave 3", "053:X-Mod Wave 4", "054:X-Mod Wave 5", "055:X-Mod Wave 6"
  , "056:X-Mod Wave 7", "057:FeedbackWave", "058:Subosc Wave1", "059:Subosc Wave2", "060:Subosc Wave3", "061:Saw+Sub Wave", "062:DipthongWave", "063:DipthongWv +", "064:Heaven Wave"
  , "065:Fanta Synth", "066:Syn Vox 1", "067:Syn Vox 2", "068:Org Vox", "069:ZZZ Vox", "070:Male Ooh", "071:Doo", "072:MMM Vox", "073:Digital Vox", "074:Spark Vox 1", "075:Spark Vox 2", "076:Aah Formant"
  , "077:Eeh Formant", "078:Iih Formant", "079:Ooh Formant", "080:Uuh Formant", "081:SBF Vox", "082:SBF Digi Vox", "083:VP-303 Choir", "084:FM Syn Vox", "085:Fine Wine", "086:Digi Loop", "087:Vib Wave", "088:Bell Wave 1"
  , "089:Bell Wave 1+", "090:Bell Wave 2", "091:Bell Wave 3", "092:Bell Wave 4", "093:Digi Wave 1", "094:Digi Wave 2", "095:Digi Wave 3", "096:DIGI Bell", "097:DIGI Bell +", "098:Digi Chime"
  , "099:Org Bell", "100:FM Bell", "101:Hooky", "102:Klack Wave", "103:Syn Sax", "104:Can Wave 1", "105:Can Wave 2", "106:MIDI Clav", "107:Huge MIDI", "108:Huge MIDI +", "109:Pulse Clav"
  , "110:Pulse Clav+", "111:Cello Wave", "112:Cutters", "113:5th Wave", "114:Nasty", "115:Wave Table", "116:Bagpipe Wave", "117:Wally Wave", "118:Brusky Wave", "119:Wave Scan", "120:Wire String"
  , "121:Synth Piano", "122:EP Hard", "123:Vint. EP mp", "124:Vint. EP f", "125:Vint. EP ff", "126:Stage EP p", "127:Stage EP f", "128:SA EP 1", "129:SA EP 2", "130:Wurly mp", "131:Wurly mf"
  , "132:FM EP 1", "133:FM EP 2", "134:FM EP 3", "135:FM EP 4", "136:FM EP 5", "137:EP Distone", "138:OrganWave 1", "139:OrganWave 2", "140:OrganWave 3", "141:OrganWave 4", "142:OrganWave 5"
  , "143:OrganWave 5+", "144:OrganWave 6", "145:PercOrgan 1", "146:PercOrgan 1+", "147:PercOrgan 2", "148:PercOrgan 2+", "149:OrganWave 7", "150:OrganWave 8", "151:Org Basic 1", "152:Org Basic 2"
  , "153:3rd Perc Org", "154:Vint.Organ", "155:Chorus Organ", "156:Org Perc", "157:Org Perc 2nd", "158:JLOrg1 Slw L", "159:JLOrg1 Slw R", "160:JLOrg1 Fst L", "161:JLOrg1 Fst R", "162:JLOrg2 Slw L"
  , "163:JLOrg2 Slw R", "164:JLOrg2 Fst L", "165:JLOrg2 Fst R", "166:TheaterOrg1L", "167:TheaterOrg1R", "168:TheaterOrg2L", "169:TheaterOrg2R", "170:TheaterOrg3L", "171:TheaterOrg3R"
  , "172:Positive '8", "173:Pipe Organ", "174:CathedralOrg", "175:Clav Wave 1", "176:Clav Wave 2", "177:Clav Wave 3", "178:Reg.Clav", "179:Harpsi Wave1", "180:Harpsi Wave2", "181:Harpsi Wave3"
  , "182:Marimba Wave", "183:Marimba Atk", "184:Vibe Wave", "185:Xylo Wave 1", "186:Xylo Wave 2", "187:FM Mallet", "188:Tubular Bell", "189:Celesta", "190:Music Box 1", "191:Music Box 2", "192:Nylon Gtr"
  , "193:Brite Nylon", "194:Ac. Gtr ff", "195:Strat Sust", "196:Strat Wave 1", "197:Jazz Gtr", "198:Strat Wave 2", "199:FstPick70s", "200:Funk Gtr", "201:Muters", "202:Mute Gtr 1", "203:Mute Gtr 2"
  , "204:Mute Gtr 3", "205:Harm Gtr", "206:Nasty Gtr", "207:E.Gtr Loop", "208:Overdrive 1", "209:Overdrive 2", "210:Dist Gtr 1", "211:Dist Gtr 2", "212:Mute Dist", "213:Fretless", "214:SlapBs Wave1"
  , "215:SlapBs Wave2", "216:Hollow Bass", "217:Solid Bass", "218:FM Super Bs", "219:SynBs Wave", "220:SynBs Wave +"
  , "221:Banjo Wave", "222:Pluck Harp", "223:Harp Harm", "224:Harp Wave", "225:E.Sitar", "226:Sitar Wave", "227:Sitar Drone", "228:Yangqin", "229:KalimbaWave1", "230:KalimbaWave2"
  , "231:Gamelan 1", "232:Gamelan 2", "233:Gamelan 3", "234:Steel Drums", "235:Log Drum", "236:Bottle Hit", "237:Agogo", "238:Agogo Bell", "239:Crystal", "240:Finger Bell"
  , "241:Church Bell", "242:LargeChrF 1", "243:LargeChrF 2", "244:Female Aahs1", "245:Female Oohs", "246:Female Aahs2", "247:Male Aahs", "248:Gospel Hum 1", "249:Gospel Hum 2", "250:Pop Voice"
  , "251:Jazz Doo 1", "252:Jazz Doo 2", "253:Jazz Doo 1+", "254:Jazz Doo 2+", "255:Jazz Doot 1", "256:Jazz Doot 2", "257:Jazz Dat 1", "258:Jazz Dat 2", "259:Jazz Bap 1", "260:Jazz Bap 2"
  , "261:Dow fall 1", "262:Dow fall 2", "263:Bass Thum", "264:Strings 1", "265:Strings 2", "266:Strings 3", "267:Strings 4", "268:Strings 5 L", "269:Strings 5 R", "270:Marcato1 L", "271:Marcato1 R"
  , "272:Marcato2", "273:F.StrStac1", "274:F.StrStac2 L", "275:F.StrStac2 R", "276:Pizz 1", "277:Pizz 2", "278:Pizzagogo", "279:Flute Wave", "280:Flute Push", "281:PanPipe Wave", "282:Bottle Blow", "283:Rad Hose"
  , "284:Shaku Atk 1", "285:Shaku Atk 2", "286:OrchUnison L", "287:OrchUnison R", "288:Tp Section", "289:Flugel Wave", "290:Fr.Horn Wave", "291:Harmonica", "292:Harmonica +", "293:Cowbell", "294:Tabla", "295:O'Skool Hit"
  , "296:Ohch. Hit", "297:Punch Hit", "298:Philly Hit", "299:ClassicHseHt", "300:Tao Hit", "301:Anklungs", "302:Rattles", "303:Xylo Seq. 1", "304:Wind Chimes", "305:Bubble", "306:Xylo Seq. 2", "307:Siren Wave"
  , "308:Scratch 1", "309:Scratch 2", "310:Scratch 3", "311:Scratch 4", "312:Scratch 5", "313:Scratch 6", "314:Scratch Push", "315:Scratch Pull", "316:Metal Vox 1", "317:Metal Vox 1+", "318:Metal Vox 2"
  , "319:Metal Vox 2+", "320:Metal Vox 3", "321:Metal Vox 3+", "322:Scrape Gut", "323:Strat Atk", "324:EP Atk", "325:Org Atk 1", "326:Org Atk 2", "327:Ora Click", "328:Harpsi Thmp1", "329:Harpsi Thmp2"
                                     , "330:Shaku Noise", "331:Kimba Atk", "332:Shami Attack", "333:Block", "334:Wood Crak", "335:AnalogAttack", "336:Metal Attack", "337:Pole Loop", "338:Strike Pole"
                                     , "339:Switch", "340:Tuba Slap", "341:Plink", "342:Plunk", "343:Tin Wave", "344:Vinyl Noise", "345:Pitch Wind", "346:Vox Noise 1", "347:Vox Noise 2", "348:SynVox Noise"
                                     , "349:Digi Breath", "350:Agogo Noise", "351:Wind Agogo", "352:Polishing Nz", "353:Dentist Nz", "354:CrunchWind", "355:ThroatWind", "356:MetalWind", "357:Atomosphere"
                                     , "358:DigiSpectrum", "359:SBF Cym", "360:SBF Bell", "361:SBF Nz", "362:White Noise", "363:Pink Noise", "364:Thickness Bs", "365:Plastic Bass", "366:Breakdown Bs"
                                     , "367:Dist TB", "368:Pulse Bass", "369:Hip Lead", "370:VintageStack", "371:Tekno Ld 1", "372:Icy Keys", "373:JP-8StringsL", "374:JP-8StringsR", "375:Revalation", "376:Boreal Pad L"
                                     , "377:Boreal Pad R", "378:Sea Waves L", "379:Sea Waves R", "380:Sweep Pad 1", "381:Sweep Pad 2", "382:Sweep Pad 3", "383:Particles L", "384:Particles R", "385:3Delay Poly"
                                     , "386:Poly Fat 1", "387:Poly Fat 2", "388:Poly Fat 3", "389:Alan's Pad L", "390:Alan's Pad R", "391:DlyReso Saw1", "392:DlyReso Saw2", "393:DlyReso Saw3", "394:TranceSaws 1"
                                     , "395:TranceSaws 2", "396:TranceSaws 3", "397:Tekno Ld 2", "398:NuWave", "399:EQ Lead 1", "400:EQ Lead 2", "401:EQ Lead 3", "402:80sBrsSect L", "403:80sBrsSect R"
                                     , "404:LoveBrsLiveL", "405:LoveBrsLiveR", "406:ScoopSynBrsL", "407:ScoopSynBrsR", "408:Power JP L", "409:Power JP R", "410:ChasingBells", "411:Bad Axe L", "412:Bad Axe R"
                                     , "413:Cutting Lead", "414:Poly Key", "415:Buzz Cut", "416:DsturbedSync", "417:LFO Poly", "418:HPF Pad L", "419:HPF Pad R", "420:Chubby Ld", "421:FantaClaus"
                                     , "422:FantasyPad 1", "423:FantasyPad 2", "424:FantasyPad 3", "425:Legend Pad", "426:D-50 Stack", "427:Digi Crystal", "428:PipeChatter1", "429:PipeChatter2"
                                     , "430:PipeChatter3", "431:JP Hollow L", "432:JP Hollow R", "433:VoiceHeavenL", "434:VoiceHeavenR", "435:Atmospheric", "436:Air Pad 1", "437:Air Pad 2"
                                     , "438:Air Pad 3", "439:ChrdOfCnadaL", "440:ChrdOfCnadaR", "441:Fireflies", "442:NewJupiter 1", "443:NewJupiter 2", "444:NewJupiter 3", "445:NewJupiter 4"
                                     , "446:NewJupiter 5", "447:Pulsatron", "448:JazzyBubbles", "449:SynthFx 1", "450:SynthFx 2" };
            for (i = 0; i < ToneTypes.Count(); i++)
            {
                SNS_WaveNum1ComboBox.Items.Add(ToneTypes[i]);
                SNS_WaveNum2ComboBox.Items.Add(ToneTypes[i]);
                SNS_WaveNum3ComboBox.Items.Add(ToneTypes[i]);
            }

            // The eight filter modes start with "BYPASS" at index 0 and are shared by the three SN
            // synth partials.
            ToneTypes = new string[] { "BYPASS", "LPF1", "LPF2", "LPF3", "LPF4", "HPF", "BPF", "PKG" };

            for (i = 0; i < ToneTypes.Count(); i++)
            {
                SNS_FilterMode1ComboBox.Items.Add(ToneTypes[i]);
                SNS_FilterMode2ComboBox.Items.Add(ToneTypes[i]);
                SNS_FilterMode3ComboBox.Items.Add(ToneTypes[i]);
            }

            // LFO Shape
            ToneTypes = new string[] { "TRI", "SIN", "SAW", "SQUARE", "SAMPLE & HOLD", "RANDOM" };
            // The six LFO shapes are used by both the main LFO and the modulation LFO of each of
            // the three partials.
            for (i = 0; i < ToneTypes.Count(); i++)
            {
                SNS_LFOShape1ComboBox.Items.Add(ToneTypes[i]);
                SNS_LFOShape2ComboBox.Items.Add(ToneTypes[i]);
                SNS_LFOShape3ComboBox.Items.Add(ToneTypes[i]);
                SNS_ModLFOShape1ComboBox.Items.Add(ToneTypes[i]);
                SNS_ModLFOShape2ComboBox.Items.Add(ToneTypes[i]);
                SNS_ModLFOShape3ComboBox.Items.Add(ToneTypes[i]);
            }

            // LFO Tempo Sync
            ToneTypes = new string[] { "16", "12", "8", "4", "2", "1", "3/4", "2/3", "1/2", "3/8", "1/3", "1/4", "3/16", "1/6", "1/8", "3/32", "1/12", "1/16", "1/24", "1/32" };
            // The twenty tempo-sync note values go from "16" at index 0 down to "1/32" at index
            // 19. The envelope-loop sync box uses the same list as the LFO boxes.
            for (i = 0; i < ToneTypes.Count(); i++)
            {
                SNS_LFOTempoSyncNote1ComboBox.Items.Add(ToneTypes[i]);
                SNS_LFOTempoSyncNote2ComboBox.Items.Add(ToneTypes[i]);
                SNS_LFOTempoSyncNote3ComboBox.Items.Add(ToneTypes[i]);
                SNS_ModLFOTempoSyncNote1ComboBox.Items.Add(ToneTypes[i]);
                SNS_ModLFOTempoSyncNote2ComboBox.Items.Add(ToneTypes[i]);
                SNS_ModLFOTempoSyncNote3ComboBox.Items.Add(ToneTypes[i]);
                SNS_EnvLoopSyncNoteComboBox.Items.Add(ToneTypes[i]);
            }

            // These 22 note lengths, with T and dot variants, are appended to boxes that already
            // hold ints 0 to 127. The final list is therefore 128 numbers followed by "1/64T" at
            // index 128 through "2/1" at index 149.
            ToneTypes = new string[] { "1/64T", "1/64", "1/32T", "1/32", "1/16T", "1/32.", "1/16", "1/8T", "1/16.", "1/8", "1/4T", "1/8.", "1/4", "1/2T", "1/4.", "1/2", "1/1T", "1/2.", "1/1", "2/1T", "1/1.", "2/1" };
            for (i = 0; i < ToneTypes.Count(); i++)
            {
                PCMS_PartialDelayTime1ComboBox.Items.Add(ToneTypes[i]);
                PCMS_PartialDelayTime2ComboBox.Items.Add(ToneTypes[i]);
                PCMS_PartialDelayTime3ComboBox.Items.Add(ToneTypes[i]);
                PCMS_PartialDelayTime4ComboBox.Items.Add(ToneTypes[i]);
                PCMS_LFORate1ComboBox.Items.Add(ToneTypes[i]);
                PCMS_LFORate2ComboBox.Items.Add(ToneTypes[i]);
                PCMS_LFORate3ComboBox.Items.Add(ToneTypes[i]);
                PCMS_LFORate4ComboBox.Items.Add(ToneTypes[i]);
            }

            // Partial Wave gain
            ToneTypes = new string[] { "-6", "0", "+6", "+12" };
            // The four wave-gain steps have "0" at index 1. The SN synth, PCM synth and PCM drum
            // wave boxes all share this index layout.
            for (i = 0; i < ToneTypes.Count(); i++)
            {
                SNS_WaveGain1ComboBox.Items.Add(ToneTypes[i]);
                SNS_WaveGain2ComboBox.Items.Add(ToneTypes[i]);
                SNS_WaveGain3ComboBox.Items.Add(ToneTypes[i]);
                PCMS_WaveGain1ComboBox.Items.Add(ToneTypes[i]);
                PCMS_WaveGain2ComboBox.Items.Add(ToneTypes[i]);
                PCMS_WaveGain3ComboBox.Items.Add(ToneTypes[i]);
                PCMS_WaveGain4ComboBox.Items.Add(ToneTypes[i]);
                PCMD_WaveGain1ComboBox.Items.Add(ToneTypes[i]);
                PCMD_WaveGain2ComboBox.Items.Add(ToneTypes[i]);
                PCMD_WaveGain3ComboBox.Items.Add(ToneTypes[i]);
                PCMD_WaveGain4ComboBox.Items.Add(ToneTypes[i]);
            }

            // Part level - / Comp Output & EQ assign
            ToneTypes = new string[] { "PART", "A", "B", "C", "D", "1", "2", "3", "4", "5", "6", "7", "8" };
            // The output-assign list has 13 entries: "PART", "A" to "D", then "1" to "8". The six
            // COMP+EQ boxes take all of them, so "PART" is at index 0 there.
            for (i = 0; i < ToneTypes.Count(); i++)
            {
                CompEQ1OutputAssignComboBox.Items.Add(ToneTypes[i]);
                CompEQ2OutputAssignComboBox.Items.Add(ToneTypes[i]);
                CompEQ3OutputAssignComboBox.Items.Add(ToneTypes[i]);
                CompEQ4OutputAssignComboBox.Items.Add(ToneTypes[i]);
                CompEQ5OutputAssignComboBox.Items.Add(ToneTypes[i]);
                CompEQ6OutputAssignComboBox.Items.Add(ToneTypes[i]);

                // The part output boxes skip "PART", so they hold 12 entries with "A" at index 0.
                // The same destination therefore sits one index lower here than in the COMP+EQ
                // boxes.
                if (i >= 1)
                {
                    // Part level - / Comp Output & EQ assign
                    Part_LevelCh_OutputAssignComboBox.Items.Add(ToneTypes[i]);
                    PartView_Output01ComboBox.Items.Add(ToneTypes[i]);
                    PartView_Output02ComboBox.Items.Add(ToneTypes[i]);
                    PartView_Output03ComboBox.Items.Add(ToneTypes[i]);
                    PartView_Output04ComboBox.Items.Add(ToneTypes[i]);
                    PartView_Output05ComboBox.Items.Add(ToneTypes[i]);
                    PartView_Output06ComboBox.Items.Add(ToneTypes[i]);
                    PartView_Output07ComboBox.Items.Add(ToneTypes[i]);
                    PartView_Output08ComboBox.Items.Add(ToneTypes[i]);
                    PartView_Output09ComboBox.Items.Add(ToneTypes[i]);
                    PartView_Output10ComboBox.Items.Add(ToneTypes[i]);
                    PartView_Output11ComboBox.Items.Add(ToneTypes[i]);
                    PartView_Output12ComboBox.Items.Add(ToneTypes[i]);
                    PartView_Output13ComboBox.Items.Add(ToneTypes[i]);
                    PartView_Output14ComboBox.Items.Add(ToneTypes[i]);
                    PartView_Output15ComboBox.Items.Add(ToneTypes[i]);
                    PartView_Output16ComboBox.Items.Add(ToneTypes[i]);
                }

                // The chorus and reverb output boxes take only "A" to "D", four items starting at
                // index 0.
                if (i >= 1 && i <= 4)
                {
                    ChorusOutputAssignComboBox.Items.Add(ToneTypes[i]);
                    ReverbOutputAssignComboBox.Items.Add(ToneTypes[i]);
                }

                // The wave variation boxes take "A", "B" and "C" from the same list, three items
                // starting at index 0.
                if (i >= 1 && i <= 3)
                {
                    SNS_WaveVariation1ComboBox.Items.Add(ToneTypes[i]);
                    SNS_WaveVariation2ComboBox.Items.Add(ToneTypes[i]);
                    SNS_WaveVariation3ComboBox.Items.Add(ToneTypes[i]);
                }
            }

            // MFX Type
            ToneTypes = new string[]{ "00:Thru", "01:Equalizer", "02:Spectrum", "03:Low Boost", "04:Step Filter", "05:Enhancer", "06:Auto Wah", "07:Humanizer", "08:Speaker Simulator"
                                    , "09:Phaser 1", "10:Phaser 2", "11:Phaser 3", "12:Step Phaser", "13:Multi Stage Phaser", "14:Infinite Phaser", "15:Ring Modulator"
                                    , "16:Tremolo", "17:Auto Pan", "18:Slicer", "19:Rotary 1", "20:Rotary 2", "21:Rotary 3", "22:Chorus", "23:Flanger", "24:Step Flanger"
                                    , "25:Hexa-Chorus", "26:Tremolo Chorus", "27:Space-D", "28:Overdrive", "29:Distortion", "30:Guitar Amp Simulator", "31:Compressor"
                                    , "32:Limiter", "33:Gate", "34:Delay", "35:Modulation Delay", "36:3Tap Pan Delay", "37:4Tap Pan Delay", "38:Multi Tap Delay", "39:Reverse Delay"
                                    , "40:Time Ctrl Delay", "41:LOFI Compress", "42:Bit Crasher", "43:Pitch Shifter", "44:2Voice Pitch Shifter", "45:Overdrive -> Chorus", "46:Overdrive -> Flanger"
                                    , "47:Overdrive -> Delay", "48:Distortion -> Chorus", "49:Distortion -> Flanger", "50:Distortion -> Delay", "51:OD/DS -> TouchWah", "52:OD/DS -> AutoWah"
                                    , "53:GuitarAmpSim -> Chorus", "54:GuitarAmpSim -> Flanger", "55:GuitarAmpSim -> Phaser", "56:GuitarAmpSim -> Delay", "57:EP AmpSim -> Tremolo"
                                    , "58:EP AmpSim -> Chorus", "59:EP AmpSim -> Flanger", "60:EP AmpSim -> Phaser", "61:EP AmpSim -> Delay", "62:Enhancer -> Chorus"
                                    , "63:Enhancer -> Flanger", "64:Enhancer -> Delay", "65:Chorus -> Delay", "66:Flanger -> Delay", "67:Chorus -> Flanger"};
            // The 68 MFX types carry a two-digit prefix equal to their index, from "00:Thru" to
            // "67".
            for (i = 0; i < ToneTypes.Count(); i++)
            {
                MFXTypeComboBox.Items.Add(ToneTypes[i]);
            }

            // Control 1 - Control 4
            ToneTypes = new string[] { "OFF", "CC01 Modulation", "CC02 Breath", "CC03", "CC04 Foot Type", "CC05 Porta Time", "CC06 Data Entry", "CC07 Volume", "CC08 Balance"
                                     , "CC09", "CC10 Pan", "CC11 Expression", "CC12", "CC13", "CC14", "CC15", "CC16 General-1", "CC17 General-2", "CC18 General-3"
                                     , "CC19 General-4", "CC20", "CC21", "CC22", "CC23", "CC24", "CC25", "CC26", "CC27", "CC28", "CC29", "CC30", "CC31", "CC33", "CC34", "CC35"
                                     , "CC36", "CC37", "CC38 Data Entry", "CC39", "CC40", "CC41", "CC42", "CC43", "CC44", "CC45", "CC46", "CC47", "CC48", "CC49", "CC50"
                                     , "CC51", "CC52", "CC53", "CC54", "CC55", "CC56", "CC57", "CC58", "CC59", "CC60", "CC61", "CC62", "CC63", "CC64 Hold-1", "CC65 PortamentSw"
                                     , "CC66 Sostenuto", "CC67 Soft", "CC68 Legato Sw", "CC69 Hold-2", "CC70", "CC71 Resonance", "CC72 Release Time", "CC73 Attack Time", "CC74 Cutoff"
                                     , "CC75 Decay Time", "CC76 Vib Rate", "CC77 Vib Depth", "CC78 Vib Delay", "CC79", "CC80 General-5", "CC81 General-6", "CC82 General-7", "CC83 General-8"
                                     , "CC84 Porta Ctrl", "CC85", "CC86", "CC87", "CC88", "CC89", "CC90", "CC91 Reverb", "CC92 Tremolo", "CC93 Chorus", "CC94 Celeste", "CC95 Phaser"
                                     , "PITCH BEND", "AFTERTOUCH", "SYS CTRL1", "SYS CTRL2", "SYS CTRL3", "SYS CTRL4" };
            // The full control-source list, from "OFF" through the CC entries to "SYS CTRL4", goes
            // into the four PCM matrix sources and the four MFX control sources. The matrix boxes
            // are extended further down.
            for (i = 0; i < ToneTypes.Count(); i++)
            {
                PCMS_MatrixCtrl1SourceComboBox.Items.Add(ToneTypes[i]);
                PCMS_MatrixCtrl2SourceComboBox.Items.Add(ToneTypes[i]);
                PCMS_MatrixCtrl3SourceComboBox.Items.Add(ToneTypes[i]);
                PCMS_MatrixCtrl4SourceComboBox.Items.Add(ToneTypes[i]);
                MFXCtrlSource1ComboBox.Items.Add(ToneTypes[i]);
                MFXCtrlSource2ComboBox.Items.Add(ToneTypes[i]);
                MFXCtrlSource3ComboBox.Items.Add(ToneTypes[i]);
                MFXCtrlSource4ComboBox.Items.Add(ToneTypes[i]);
            }

            // Tone Ctrl 1 - 4
            for (i = 0; i < ToneTypes.Count() - 4; i++)
            {
                // Count() - 4 leaves out the last four entries, "SYS CTRL1" to "SYS CTRL4", so
                // these eight boxes end at "AFTERTOUCH". Every entry they do hold keeps the same
                // index as in the full list.
                SYS_ToneCtrlSrc1ComboBox.Items.Add(ToneTypes[i]);
                SYS_ToneCtrlSrc2ComboBox.Items.Add(ToneTypes[i]);
                SYS_ToneCtrlSrc3ComboBox.Items.Add(ToneTypes[i]);
                SYS_ToneCtrlSrc4ComboBox.Items.Add(ToneTypes[i]);
                SYS_SystemCtrlSrc1ComboBox.Items.Add(ToneTypes[i]);
                SYS_SystemCtrlSrc2ComboBox.Items.Add(ToneTypes[i]);
                SYS_SystemCtrlSrc3ComboBox.Items.Add(ToneTypes[i]);
                SYS_SystemCtrlSrc4ComboBox.Items.Add(ToneTypes[i]);
            }

            // PCM - Matrix Ctrl 1 - 4 Control - 1
            ToneTypes = new string[] { "VELOCITY", "KEY FOLLOW", "TEMPO", "LFO1", "LFO2", "PITCH ENV", "TVF ENV", "TVA ENV" };
            // These eight sources are appended after "SYS CTRL4", so only the four PCM matrix
            // source boxes carry them, and "VELOCITY" directly follows the last system control.
            for (i = 0; i < ToneTypes.Count(); i++)
            {
                PCMS_MatrixCtrl1SourceComboBox.Items.Add(ToneTypes[i]);
                PCMS_MatrixCtrl2SourceComboBox.Items.Add(ToneTypes[i]);
                PCMS_MatrixCtrl3SourceComboBox.Items.Add(ToneTypes[i]);
                PCMS_MatrixCtrl4SourceComboBox.Items.Add(ToneTypes[i]);
            }

            ToneTypes = new string[] { "OFF", "PITCH", "CUTOFF", "RESONANCE", "LEVEL", "PAN", "OUTPUT LEVEL", "CHORUS SEND", "REVERB SEND", "LFO1 PITCH DEPTH", "LFO2 PITCH DEPTH"
        , "LFO1 TVF DEPTH", "LFO2 TVF DEPTH", "LFO1 TVA DEPTH", "LFO2 TVA DEPTH", "LFO1 PAN DEPTH", "LFO2 PAN DEPTH", "LFO1 RATE", "LFO2 RATE", "PIT ENV A-TIME", "PIT ENV D-TIME"
        , "PIT ENV R-TIME", "TVF ENV A-TIME", "TVF ENV D-TIME", "TVF ENV R-TIME", "TVA ENV A-TIME", "TVA ENV D-TIME", "TVA ENV R-TIME", "PMT", "FXM DEPTH" };
            // The thirty matrix destinations, with "OFF" at index 0, go to sixteen boxes: four
            // controls, each with four destinations.
            for (i = 0; i < ToneTypes.Count(); i++)
            {
                PCMS_MatrixCtrl1Dest1ComboBox.Items.Add(ToneTypes[i]);
                PCMS_MatrixCtrl1Dest2ComboBox.Items.Add(ToneTypes[i]);
                PCMS_MatrixCtrl1Dest3ComboBox.Items.Add(ToneTypes[i]);
                PCMS_MatrixCtrl1Dest4ComboBox.Items.Add(ToneTypes[i]);
                PCMS_MatrixCtrl2Dest1ComboBox.Items.Add(ToneTypes[i]);
                PCMS_MatrixCtrl2Dest2ComboBox.Items.Add(ToneTypes[i]);
                PCMS_MatrixCtrl2Dest3ComboBox.Items.Add(ToneTypes[i]);
                PCMS_MatrixCtrl2Dest4ComboBox.Items.Add(ToneTypes[i]);
                PCMS_MatrixCtrl3Dest1ComboBox.Items.Add(ToneTypes[i]);
                PCMS_MatrixCtrl3Dest2ComboBox.Items.Add(ToneTypes[i]);
                PCMS_MatrixCtrl3Dest3ComboBox.Items.Add(ToneTypes[i]);
                PCMS_MatrixCtrl3Dest4ComboBox.Items.Add(ToneTypes[i]);
                PCMS_MatrixCtrl4Dest1ComboBox.Items.Add(ToneTypes[i]);
                PCMS_MatrixCtrl4Dest2ComboBox.Items.Add(ToneTypes[i]);
                PCMS_MatrixCtrl4Dest3ComboBox.Items.Add(ToneTypes[i]);
                PCMS_MatrixCtrl4Dest4ComboBox.Items.Add(ToneTypes[i]);
            }

            ToneTypes = new string[] { "OFF", "ON", "Reverse" };
            for (i = 0; i < ToneTypes.Count(); i++)
            {
                // The "OFF", "ON" and "Reverse" switch list fills 64 boxes, covering each pairing
                // of four matrix controls, four switch slots and four partials.
                PCMS_MatrixCtrl1Sw1Partial1ComboBox.Items.Add(ToneTypes[i]);
                PCMS_MatrixCtrl1Sw1Partial2ComboBox.Items.Add(ToneTypes[i]);
                PCMS_MatrixCtrl1Sw1Partial3ComboBox.Items.Add(ToneTypes[i]);
                PCMS_MatrixCtrl1Sw1Partial4ComboBox.Items.Add(ToneTypes[i]);
                PCMS_MatrixCtrl1Sw2Partial1ComboBox.Items.Add(ToneTypes[i]);
                PCMS_MatrixCtrl1Sw2Partial2ComboBox.Items.Add(ToneTypes[i]);
                PCMS_MatrixCtrl1Sw2Partial3ComboBox.Items.Add(ToneTypes[i]);
                PCMS_MatrixCtrl1Sw2Partial4ComboBox.Items.Add(ToneTypes[i]);
                PCMS_MatrixCtrl1Sw3Partial1ComboBox.Items.Add(ToneTypes[i]);
                PCMS_MatrixCtrl1Sw3Partial2ComboBox.Items.Add(ToneTypes[i]);
                PCMS_MatrixCtrl1Sw3Partial3ComboBox.Items.Add(ToneTypes[i]);
                PCMS_MatrixCtrl1Sw3Partial4ComboBox.Items.Add(ToneTypes[i]);
                PCMS_MatrixCtrl1Sw4Partial1ComboBox.Items.Add(ToneTypes[i]);
                PCMS_MatrixCtrl1Sw4Partial2ComboBox.Items.Add(ToneTypes[i]);
                PCMS_MatrixCtrl1Sw4Partial3ComboBox.Items.Add(ToneTypes[i]);
                PCMS_MatrixCtrl1Sw4Partial4ComboBox.Items.Add(ToneTypes[i]);
                PCMS_MatrixCtrl2Sw1Partial1ComboBox.Items.Add(ToneTypes[i]);
                PCMS_MatrixCtrl2Sw1Partial2ComboBox.Items.Add(ToneTypes[i]);
                PCMS_MatrixCtrl2Sw1Partial3ComboBox.Items.Add(ToneTypes[i]);
                PCMS_MatrixCtrl2Sw1Partial4ComboBox.Items.Add(ToneTypes[i]);
                PCMS_MatrixCtrl2Sw2Partial1ComboBox.Items.Add(ToneTypes[i]);
                PCMS_MatrixCtrl2Sw2Partial2ComboBox.Items.Add(ToneTypes[i]);
                PCMS_MatrixCtrl2Sw2Partial3ComboBox.Items.Add(ToneTypes[i]);
                PCMS_MatrixCtrl2Sw2Partial4ComboBox.Items.Add(ToneTypes[i]);
                PCMS_MatrixCtrl2Sw3Partial1ComboBox.Items.Add(ToneTypes[i]);
                PCMS_MatrixCtrl2Sw3Partial2ComboBox.Items.Add(ToneTypes[i]);
                PCMS_MatrixCtrl2Sw3Partial3ComboBox.Items.Add(ToneTypes[i]);
                PCMS_MatrixCtrl2Sw3Partial4ComboBox.Items.Add(ToneTypes[i]);
                PCMS_MatrixCtrl2Sw4Partial1ComboBox.Items.Add(ToneTypes[i]);
                PCMS_MatrixCtrl2Sw4Partial2ComboBox.Items.Add(ToneTypes[i]);
                PCMS_MatrixCtrl2Sw4Partial3ComboBox.Items.Add(ToneTypes[i]);
                PCMS_MatrixCtrl2Sw4Partial4ComboBox.Items.Add(ToneTypes[i]);
                PCMS_MatrixCtrl3Sw1Partial1ComboBox.Items.Add(ToneTypes[i]);
                PCMS_MatrixCtrl3Sw1Partial2ComboBox.Items.Add(ToneTypes[i]);
                PCMS_MatrixCtrl3Sw1Partial3ComboBox.Items.Add(ToneTypes[i]);
                PCMS_MatrixCtrl3Sw1Partial4ComboBox.Items.Add(ToneTypes[i]);
                PCMS_MatrixCtrl3Sw2Partial1ComboBox.Items.Add(ToneTypes[i]);
                PCMS_MatrixCtrl3Sw2Partial2ComboBox.Items.Add(ToneTypes[i]);
                PCMS_MatrixCtrl3Sw2Partial3ComboBox.Items.Add(ToneTypes[i]);
                PCMS_MatrixCtrl3Sw2Partial4ComboBox.Items.Add(ToneTypes[i]);
                PCMS_MatrixCtrl3Sw3Partial1ComboBox.Items.Add(ToneTypes[i]);
                PCMS_MatrixCtrl3Sw3Partial2ComboBox.Items.Add(ToneTypes[i]);
                PCMS_MatrixCtrl3Sw3Partial3ComboBox.Items.Add(ToneTypes[i]);
                PCMS_MatrixCtrl3Sw3Partial4ComboBox.Items.Add(ToneTypes[i]);
                PCMS_MatrixCtrl3Sw4Partial1ComboBox.Items.Add(ToneTypes[i]);
                PCMS_MatrixCtrl3Sw4Partial2ComboBox.Items.Add(ToneTypes[i]);
                PCMS_MatrixCtrl3Sw4Partial3ComboBox.Items.Add(ToneTypes[i]);
                PCMS_MatrixCtrl3Sw4Partial4ComboBox.Items.Add(ToneTypes[i]);
                PCMS_MatrixCtrl4Sw1Partial1ComboBox.Items.Add(ToneTypes[i]);
                PCMS_MatrixCtrl4Sw1Partial2ComboBox.Items.Add(ToneTypes[i]);
                PCMS_MatrixCtrl4Sw1Partial3ComboBox.Items.Add(ToneTypes[i]);
                PCMS_MatrixCtrl4Sw1Partial4ComboBox.Items.Add(ToneTypes[i]);
                PCMS_MatrixCtrl4Sw2Partial1ComboBox.Items.Add(ToneTypes[i]);
                PCMS_MatrixCtrl4Sw2Partial2ComboBox.Items.Add(ToneTypes[i]);
                PCMS_MatrixCtrl4Sw2Partial3ComboBox.Items.Add(ToneTypes[i]);
                PCMS_MatrixCtrl4Sw2Partial4ComboBox.Items.Add(ToneTypes[i]);
                PCMS_MatrixCtrl4Sw3Partial1ComboBox.Items.Add(ToneTypes[i]);
                PCMS_MatrixCtrl4Sw3Partial2ComboBox.Items.Add(ToneTypes[i]);
                PCMS_MatrixCtrl4Sw3Partial3ComboBox.Items.Add(ToneTypes[i]);
                PCMS_MatrixCtrl4Sw3Partial4ComboBox.Items.Add(ToneTypes[i]);
                PCMS_MatrixCtrl4Sw4Partial1ComboBox.Items.Add(ToneTypes[i]);
                PCMS_MatrixCtrl4Sw4Partial2ComboBox.Items.Add(ToneTypes[i]);
                PCMS_MatrixCtrl4Sw4Partial3ComboBox.Items.Add(ToneTypes[i]);
                PCMS_MatrixCtrl4Sw4Partial4ComboBox.Items.Add(ToneTypes[i]);
                // The four PCM drum wave alternate-pan switches reuse the same three-item list, so
                // "Reverse" is at index 2 there as well.
                PCMD_WaveAlterPanSw1ComboBox.Items.Add(ToneTypes[i]);
                PCMD_WaveAlterPanSw2ComboBox.Items.Add(ToneTypes[i]);
                PCMD_WaveAlterPanSw3ComboBox.Items.Add(ToneTypes[i]);
                PCMD_WaveAlterPanSw4ComboBox.Items.Add(ToneTypes[i]);
            }

            // Chorus Type
            ToneTypes = new string[] { "00:OFF", "01:Chorus", "02:Delay", "03:GM2 Chorus" };
            for (i = 0; i < ToneTypes.Count(); i++)
            {
                // The chorus types carry a two-digit prefix equal to their index, four entries
                // starting at "00:OFF".
                ChorusTypeComboBox.Items.Add(ToneTypes[i]);
            }

            ToneTypes = new string[] { "Main", "Reverb", "Main + Reverb" };
            for (i = 0; i < ToneTypes.Count(); i++)
            {
                // The chorus output select has three choices, with "Main" at index 0.
                ChorusOutputSelectComboBox.Items.Add(ToneTypes[i]);
            }

            ToneTypes = new string[] { "00:OFF", "01:Room 1", "02:Room 2", "03:Hall 1", "04:Hall 2", "05:Plate", "06:GM2 Reverb" };
            for (i = 0; i < ToneTypes.Count(); i++)
            {
                // The reverb types are the last list built, seven entries from "00:OFF" to "06",
                // with prefix equal to index. The method only appends and sets no selection, so
                // each box ends with its items but no selection changed here.
                ReverbTypeComboBox.Items.Add(ToneTypes[i]);
            }
        }
    }
}
