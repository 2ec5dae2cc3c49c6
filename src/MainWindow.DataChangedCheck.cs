/*
 * Compares two complete parameter snapshots held in MainWindow fields, the Bkup_ set against the
 * Sav_ set, and reports whether every listed value is the same in both. DataChangedCheck reads, in
 * order, the system settings, studio set common fields, the per-part table, the SNA, SNS, SND,
 * PCMS and PCMD tone arrays, the MS block, the effect blocks, and finally the per-slot CompEQ and
 * MFX data. It returns false at the first pair that differs and true only after every pair
 * matches. Other code must fill both snapshots, with arrays at least as large as each loop bound,
 * before this runs.
 */
using Microsoft.Win32;
using System;
using System.IO.Compression;
using System.IO.Ports;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Xml.Serialization;

namespace Integra_7Editor
{
    /// <summary>
    /// MainWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class MainWindow : Window
    {
        #region DataCompareFunction

        /// <summary>
        /// Returns true when every field compared below holds the same value in the Bkup_ snapshot
        /// as in the Sav_ snapshot, and false as soon as one pair differs. So true means that no
        /// difference was found. The checks form a plain conjunction: their order changes only how
        /// quickly a difference is found, never the result. The method contains no assignments; it
        /// only reads. A field of these structures that is not named below never affects the
        /// result, so a new parameter has to get its own check here before a change to it counts.
        /// </summary>
        private Boolean DataChangedCheck()
        {
            #region SystemCommon
            // The system settings sit in one Bkup_SystemPara and one Sav_SystemPara, not in
            // arrays, so this group uses no index. If their types are classes, both must be
            // non-null before the call, or this first comparison throws NullReferenceException
            // instead of returning a value. Each check uses whatever != the field's type defines.
            // For a reference type with no overloaded operator, that compares references, not
            // contents. The group holds seventeen checks, from MasterLvl through CtrlSrcSel.
            if (Bkup_SystemPara.MasterLvl != Sav_SystemPara.MasterLvl)
            {
                return false;
            }

            if (Bkup_SystemPara.MasterTune != Sav_SystemPara.MasterTune)
            {
                return false;
            }

            // MasterKeyShift and MasterTune are separate fields, each with its own check. A
            // snapshot that changes only the key shift and leaves the tuning alone still returns
            // false here, before ClockSrc or any later field is read.
            if (Bkup_SystemPara.MasterKeyShift != Sav_SystemPara.MasterKeyShift)
            {
                return false;
            }

            if (Bkup_SystemPara.ClockSrc != Sav_SystemPara.ClockSrc)
            {
                return false;
            }

            // SystemTempo here and StudioSetTempo in the studio set group are two distinct fields,
            // compared independently. A change to either one alone is enough to return false, and
            // neither is derived from the other inside this method.
            if (Bkup_SystemPara.SystemTempo != Sav_SystemPara.SystemTempo)
            {
                return false;
            }

            if (Bkup_SystemPara.TempoAssignSrc != Sav_SystemPara.TempoAssignSrc)
            {
                return false;
            }

            // StudioSetCtrlCh and the two receive switches that follow belong to the system group.
            // They are not the per-part MIDI_RxProgChange and MIDI_RxBankSel fields compared in
            // the part loop, so a change at system level and a change at part level are each
            // detected on their own.
            if (Bkup_SystemPara.StudioSetCtrlCh != Sav_SystemPara.StudioSetCtrlCh)
            {
                return false;
            }

            if (Bkup_SystemPara.RxProgChange != Sav_SystemPara.RxProgChange)
            {
                return false;
            }

            if (Bkup_SystemPara.RxBankSel != Sav_SystemPara.RxBankSel)
            {
                return false;
            }

            // The three SYS_ fields are compared like any other system value. A differing value in
            // any one of them returns false even when the other sixteen system fields match.
            if (Bkup_SystemPara.SYS_2chOutMode != Sav_SystemPara.SYS_2chOutMode)
            {
                return false;
            }

            if (Bkup_SystemPara.SYS_51chCenterSPSw != Sav_SystemPara.SYS_51chCenterSPSw)
            {
                return false;
            }

            if (Bkup_SystemPara.SYS_51chSubWooferSw != Sav_SystemPara.SYS_51chSubWooferSw)
            {
                return false;
            }

            // The four control sources are separate numbered fields, not an array, so each one is
            // written out as its own check. A fifth source added to the type would need a fifth
            // comparison here, or changes to it would leave the result true.
            if (Bkup_SystemPara.SystemCtrlSrc1 != Sav_SystemPara.SystemCtrlSrc1)
            {
                return false;
            }

            if (Bkup_SystemPara.SystemCtrlSrc2 != Sav_SystemPara.SystemCtrlSrc2)
            {
                return false;
            }

            if (Bkup_SystemPara.SystemCtrlSrc3 != Sav_SystemPara.SystemCtrlSrc3)
            {
                return false;
            }

            if (Bkup_SystemPara.SystemCtrlSrc4 != Sav_SystemPara.SystemCtrlSrc4)
            {
                return false;
            }

            // CtrlSrcSel is the last system field checked. If it matches, control falls through to
            // the studio set common group, and no further field of the system objects is read
            // anywhere in the method.
            if (Bkup_SystemPara.CtrlSrcSel != Sav_SystemPara.CtrlSrcSel)
            {
                return false;
            }
            #endregion

            #region StudioSetCommon
            // StudioSetName is compared with !=. If it is a string, this is an ordinal value
            // comparison, so names that differ only in letter case or trailing spaces count as
            // different, and a null name differs from an empty one. Any of these cases returns
            // false.
            if (Bkup_StudioSetPara.StudioSetName != Sav_StudioSetPara.StudioSetName)
            {
                return false;
            }

            // SelectedPart is part of the comparison, so a saved snapshot that only points at
            // another selected part returns false even when no sound parameter differs.
            if (Bkup_StudioSetPara.SelectedPart != Sav_StudioSetPara.SelectedPart)
            {
                return false;
            }

            if (Bkup_StudioSetPara.StudioSetTempo != Sav_StudioSetPara.StudioSetTempo)
            {
                return false;
            }

            // CompEQPart and CompEQCurrent are compared exactly like sound parameters. A snapshot
            // that differs only in these two values still returns false.
            if (Bkup_StudioSetPara.CompEQPart != Sav_StudioSetPara.CompEQPart)
            {
                return false;
            }

            if (Bkup_StudioSetPara.CompEQCurrent != Sav_StudioSetPara.CompEQCurrent)
            {
                return false;
            }

            // ToneCtrlSrc1 to ToneCtrlSrc4 are four distinct fields checked one after another.
            // They are independent of the four SystemCtrlSrc fields in the system group, so
            // matching values there do not excuse a difference here.
            if (Bkup_StudioSetPara.ToneCtrlSrc1 != Sav_StudioSetPara.ToneCtrlSrc1)
            {
                return false;
            }

            if (Bkup_StudioSetPara.ToneCtrlSrc2 != Sav_StudioSetPara.ToneCtrlSrc2)
            {
                return false;
            }

            if (Bkup_StudioSetPara.ToneCtrlSrc3 != Sav_StudioSetPara.ToneCtrlSrc3)
            {
                return false;
            }

            if (Bkup_StudioSetPara.ToneCtrlSrc4 != Sav_StudioSetPara.ToneCtrlSrc4)
            {
                return false;
            }

            // PartSolo is a single field, while mute state follows as one field for each part. A
            // change to either kind returns false.
            if (Bkup_StudioSetPara.PartSolo != Sav_StudioSetPara.PartSolo)
            {
                return false;
            }

            // Mute state is stored as sixteen numbered fields, PartMute01 to PartMute16, plus
            // PartMuteEX. It is not an array, so there is no loop: each of the seventeen fields
            // has its own check. Adding or renaming a mute field means editing this list by hand.
            if (Bkup_StudioSetPara.PartMute01 != Sav_StudioSetPara.PartMute01)
            {
                return false;
            }

            if (Bkup_StudioSetPara.PartMute02 != Sav_StudioSetPara.PartMute02)
            {
                return false;
            }

            if (Bkup_StudioSetPara.PartMute03 != Sav_StudioSetPara.PartMute03)
            {
                return false;
            }

            if (Bkup_StudioSetPara.PartMute04 != Sav_StudioSetPara.PartMute04)
            {
                return false;
            }

            if (Bkup_StudioSetPara.PartMute05 != Sav_StudioSetPara.PartMute05)
            {
                return false;
            }

            if (Bkup_StudioSetPara.PartMute06 != Sav_StudioSetPara.PartMute06)
            {
                return false;
            }

            if (Bkup_StudioSetPara.PartMute07 != Sav_StudioSetPara.PartMute07)
            {
                return false;
            }

            if (Bkup_StudioSetPara.PartMute08 != Sav_StudioSetPara.PartMute08)
            {
                return false;
            }

            if (Bkup_StudioSetPara.PartMute09 != Sav_StudioSetPara.PartMute09)
            {
                return false;
            }

            if (Bkup_StudioSetPara.PartMute10 != Sav_StudioSetPara.PartMute10)
            {
                return false;
            }

            if (Bkup_StudioSetPara.PartMute11 != Sav_StudioSetPara.PartMute11)
            {
                return false;
            }

            if (Bkup_StudioSetPara.PartMute12 != Sav_StudioSetPara.PartMute12)
            {
                return false;
            }

            if (Bkup_StudioSetPara.PartMute13 != Sav_StudioSetPara.PartMute13)
            {
                return false;
            }

            if (Bkup_StudioSetPara.PartMute14 != Sav_StudioSetPara.PartMute14)
            {
                return false;
            }

            if (Bkup_StudioSetPara.PartMute15 != Sav_StudioSetPara.PartMute15)
            {
                return false;
            }

            if (Bkup_StudioSetPara.PartMute16 != Sav_StudioSetPara.PartMute16)
            {
                return false;
            }

            // PartMuteEX is the seventeenth mute field. The part loop below also covers seventeen
            // entries, indices 0 to 16, while the PhaseLock fields that follow stop at sixteen.
            if (Bkup_StudioSetPara.PartMuteEX != Sav_StudioSetPara.PartMuteEX)
            {
                return false;
            }

            // PhaseLock runs over sixteen numbered fields, PhaseLock01 to PhaseLock16, each
            // compared on its own. No EX field is compared for it, so after PhaseLock16 control
            // goes straight to the part loop.
            if (Bkup_StudioSetPara.PhaseLock01 != Sav_StudioSetPara.PhaseLock01)
            {
                return false;
            }

            if (Bkup_StudioSetPara.PhaseLock02 != Sav_StudioSetPara.PhaseLock02)
            {
                return false;
            }

            if (Bkup_StudioSetPara.PhaseLock03 != Sav_StudioSetPara.PhaseLock03)
            {
                return false;
            }

            if (Bkup_StudioSetPara.PhaseLock04 != Sav_StudioSetPara.PhaseLock04)
            {
                return false;
            }

            if (Bkup_StudioSetPara.PhaseLock05 != Sav_StudioSetPara.PhaseLock05)
            {
                return false;
            }

            if (Bkup_StudioSetPara.PhaseLock06 != Sav_StudioSetPara.PhaseLock06)
            {
                return false;
            }

            if (Bkup_StudioSetPara.PhaseLock07 != Sav_StudioSetPara.PhaseLock07)
            {
                return false;
            }

            if (Bkup_StudioSetPara.PhaseLock08 != Sav_StudioSetPara.PhaseLock08)
            {
                return false;
            }

            if (Bkup_StudioSetPara.PhaseLock09 != Sav_StudioSetPara.PhaseLock09)
            {
                return false;
            }

            if (Bkup_StudioSetPara.PhaseLock10 != Sav_StudioSetPara.PhaseLock10)
            {
                return false;
            }

            if (Bkup_StudioSetPara.PhaseLock11 != Sav_StudioSetPara.PhaseLock11)
            {
                return false;
            }

            if (Bkup_StudioSetPara.PhaseLock12 != Sav_StudioSetPara.PhaseLock12)
            {
                return false;
            }

            if (Bkup_StudioSetPara.PhaseLock13 != Sav_StudioSetPara.PhaseLock13)
            {
                return false;
            }

            if (Bkup_StudioSetPara.PhaseLock14 != Sav_StudioSetPara.PhaseLock14)
            {
                return false;
            }

            if (Bkup_StudioSetPara.PhaseLock15 != Sav_StudioSetPara.PhaseLock15)
            {
                return false;
            }

            if (Bkup_StudioSetPara.PhaseLock16 != Sav_StudioSetPara.PhaseLock16)
            {
                return false;
            }
            #endregion
            #region StudioSetPart
            // The part loop runs i from 0 to 16, which is seventeen passes, one more than the
            // sixteen used by the tone loops below. Bkup_PartPara and Sav_PartPara must each hold
            // at least 17 elements, or the loop throws IndexOutOfRangeException at i = 16. If
            // their elements are classes, a null element throws NullReferenceException. Each pass
            // makes 69 checks, so all parts matching costs 17 × 69 = 1,173 comparisons. A
            // difference in entry 16 alone is found only on the last pass.
            for (int i = 0; i < 17; i++)
            {
                // The tone selection is compared as three fields, Tone_Type, Tone_Bank and
                // Tone_Tone. A change in any one of them returns false even when the other two
                // match.
                if (Bkup_PartPara[i].Tone_Type != Sav_PartPara[i].Tone_Type)
                {
                    return false;
                }

                if (Bkup_PartPara[i].Tone_Bank != Sav_PartPara[i].Tone_Bank)
                {
                    return false;
                }

                if (Bkup_PartPara[i].Tone_Tone != Sav_PartPara[i].Tone_Tone)
                {
                    return false;
                }

                // The LevelCh_ group compares ten fields in this order: level, pan, the chorus and
                // reverb send levels, output assign, receive switch, receive channel, mono/poly,
                // legato and voice reserve.
                if (Bkup_PartPara[i].LevelCh_Level != Sav_PartPara[i].LevelCh_Level)
                {
                    return false;
                }

                if (Bkup_PartPara[i].LevelCh_Pan != Sav_PartPara[i].LevelCh_Pan)
                {
                    return false;
                }

                if (Bkup_PartPara[i].LevelCh_ChoSendLvl != Sav_PartPara[i].LevelCh_ChoSendLvl)
                {
                    return false;
                }

                if (Bkup_PartPara[i].LevelCh_RevSendLvl != Sav_PartPara[i].LevelCh_RevSendLvl)
                {
                    return false;
                }

                if (Bkup_PartPara[i].LevelCh_OutputAssign != Sav_PartPara[i].LevelCh_OutputAssign)
                {
                    return false;
                }

                // LevelCh_RxSw and LevelCh_RxCh are compared independently. A part whose receive
                // channel differs still returns false even when its receive switch holds the same
                // value in both snapshots.
                if (Bkup_PartPara[i].LevelCh_RxSw != Sav_PartPara[i].LevelCh_RxSw)
                {
                    return false;
                }

                if (Bkup_PartPara[i].LevelCh_RxCh != Sav_PartPara[i].LevelCh_RxCh)
                {
                    return false;
                }

                if (Bkup_PartPara[i].LevelCh_MonoPoly != Sav_PartPara[i].LevelCh_MonoPoly)
                {
                    return false;
                }

                if (Bkup_PartPara[i].LevelCh_LegatoSw != Sav_PartPara[i].LevelCh_LegatoSw)
                {
                    return false;
                }

                if (Bkup_PartPara[i].LevelCh_VoiceReserve != Sav_PartPara[i].LevelCh_VoiceReserve)
                {
                    return false;
                }

                // The part EQ is checked as its switch followed by seven band fields. EQ_MidQ is
                // the only Q value, so the low and high bands add frequency and gain only. These
                // are the same seven band names the master EQ group uses later, but they live in
                // separate objects.
                if (Bkup_PartPara[i].EQ_Sw != Sav_PartPara[i].EQ_Sw)
                {
                    return false;
                }

                if (Bkup_PartPara[i].EQ_LowFreq != Sav_PartPara[i].EQ_LowFreq)
                {
                    return false;
                }

                if (Bkup_PartPara[i].EQ_LowGain != Sav_PartPara[i].EQ_LowGain)
                {
                    return false;
                }

                if (Bkup_PartPara[i].EQ_MidFreq != Sav_PartPara[i].EQ_MidFreq)
                {
                    return false;
                }

                if (Bkup_PartPara[i].EQ_MidGain != Sav_PartPara[i].EQ_MidGain)
                {
                    return false;
                }

                if (Bkup_PartPara[i].EQ_MidQ != Sav_PartPara[i].EQ_MidQ)
                {
                    return false;
                }

                if (Bkup_PartPara[i].EQ_HighFreq != Sav_PartPara[i].EQ_HighFreq)
                {
                    return false;
                }

                if (Bkup_PartPara[i].EQ_HighGain != Sav_PartPara[i].EQ_HighGain)
                {
                    return false;
                }

                // The key range and the velocity range are each compared as four fields in the
                // order upper fade, upper range, lower range, lower fade. The velocity sensitivity
                // offset follows them, for nine keyboard checks per part.
                if (Bkup_PartPara[i].Keyboard_KeyFadeUpper != Sav_PartPara[i].Keyboard_KeyFadeUpper)
                {
                    return false;
                }

                if (Bkup_PartPara[i].Keyboard_KeyRangeUpper != Sav_PartPara[i].Keyboard_KeyRangeUpper)
                {
                    return false;
                }

                if (Bkup_PartPara[i].Keyboard_KeyRangeLower != Sav_PartPara[i].Keyboard_KeyRangeLower)
                {
                    return false;
                }

                if (Bkup_PartPara[i].Keyboard_KeyFadeLower != Sav_PartPara[i].Keyboard_KeyFadeLower)
                {
                    return false;
                }

                if (Bkup_PartPara[i].Keyboard_VeloFadeUpper != Sav_PartPara[i].Keyboard_VeloFadeUpper)
                {
                    return false;
                }

                if (Bkup_PartPara[i].Keyboard_VeloRangeUpper != Sav_PartPara[i].Keyboard_VeloRangeUpper)
                {
                    return false;
                }

                if (Bkup_PartPara[i].Keyboard_VeloRangeLower != Sav_PartPara[i].Keyboard_VeloRangeLower)
                {
                    return false;
                }

                if (Bkup_PartPara[i].Keyboard_VeloFadeLower != Sav_PartPara[i].Keyboard_VeloFadeLower)
                {
                    return false;
                }

                if (Bkup_PartPara[i].Keyboard_VeloSensOffset != Sav_PartPara[i].Keyboard_VeloSensOffset)
                {
                    return false;
                }

                // The Pitch_ group compares octave shift, coarse tune, fine tune, bend range, and
                // the portamento switch and time. The portamento time is compared even when the
                // switch is off in both snapshots.
                if (Bkup_PartPara[i].Pitch_OctShift != Sav_PartPara[i].Pitch_OctShift)
                {
                    return false;
                }

                if (Bkup_PartPara[i].Pitch_CoarseTune != Sav_PartPara[i].Pitch_CoarseTune)
                {
                    return false;
                }

                if (Bkup_PartPara[i].Pitch_FineTune != Sav_PartPara[i].Pitch_FineTune)
                {
                    return false;
                }

                if (Bkup_PartPara[i].Pitch_BendRange != Sav_PartPara[i].Pitch_BendRange)
                {
                    return false;
                }

                if (Bkup_PartPara[i].Pitch_PortaSw != Sav_PartPara[i].Pitch_PortaSw)
                {
                    return false;
                }

                if (Bkup_PartPara[i].Pitch_PortaTime != Sav_PartPara[i].Pitch_PortaTime)
                {
                    return false;
                }

                // The Offset_ fields are per-part values. They are distinct from the offset fields
                // in the SNA and PCMS common arrays further down, so an offset changed in only one
                // of those places is still detected on its own.
                if (Bkup_PartPara[i].Offset_Cutoff != Sav_PartPara[i].Offset_Cutoff)
                {
                    return false;
                }

                if (Bkup_PartPara[i].Offset_Reso != Sav_PartPara[i].Offset_Reso)
                {
                    return false;
                }

                if (Bkup_PartPara[i].Offset_Attack != Sav_PartPara[i].Offset_Attack)
                {
                    return false;
                }

                if (Bkup_PartPara[i].Offset_Decay != Sav_PartPara[i].Offset_Decay)
                {
                    return false;
                }

                if (Bkup_PartPara[i].Offset_Release != Sav_PartPara[i].Offset_Release)
                {
                    return false;
                }

                // The vibrato rate, depth and delay offsets close the offset group. They are
                // separate from VibratoRate, VibratoDepth and VibratoDelay in SNA_Common, which
                // are compared per tone slot.
                if (Bkup_PartPara[i].Offset_VibRate != Sav_PartPara[i].Offset_VibRate)
                {
                    return false;
                }

                if (Bkup_PartPara[i].Offset_VibDepth != Sav_PartPara[i].Offset_VibDepth)
                {
                    return false;
                }

                if (Bkup_PartPara[i].Offset_VibDelay != Sav_PartPara[i].Offset_VibDelay)
                {
                    return false;
                }

                // The scale group compares Scale_Type, Scale_Key and twelve per-note tune fields,
                // TuneC through TuneB, for fourteen checks. Each note is its own field, so one
                // detuned note is enough to return false even when the scale type matches.
                if (Bkup_PartPara[i].Scale_Type != Sav_PartPara[i].Scale_Type)
                {
                    return false;
                }

                if (Bkup_PartPara[i].Scale_Key != Sav_PartPara[i].Scale_Key)
                {
                    return false;
                }

                if (Bkup_PartPara[i].Scale_TuneC != Sav_PartPara[i].Scale_TuneC)
                {
                    return false;
                }

                if (Bkup_PartPara[i].Scale_TuneCSharp != Sav_PartPara[i].Scale_TuneCSharp)
                {
                    return false;
                }

                if (Bkup_PartPara[i].Scale_TuneD != Sav_PartPara[i].Scale_TuneD)
                {
                    return false;
                }

                if (Bkup_PartPara[i].Scale_TuneEFlat != Sav_PartPara[i].Scale_TuneEFlat)
                {
                    return false;
                }

                if (Bkup_PartPara[i].Scale_TuneE != Sav_PartPara[i].Scale_TuneE)
                {
                    return false;
                }

                if (Bkup_PartPara[i].Scale_TuneF != Sav_PartPara[i].Scale_TuneF)
                {
                    return false;
                }

                if (Bkup_PartPara[i].Scale_TuneFSharp != Sav_PartPara[i].Scale_TuneFSharp)
                {
                    return false;
                }

                if (Bkup_PartPara[i].Scale_TuneG != Sav_PartPara[i].Scale_TuneG)
                {
                    return false;
                }

                if (Bkup_PartPara[i].Scale_TuneGSharp != Sav_PartPara[i].Scale_TuneGSharp)
                {
                    return false;
                }

                if (Bkup_PartPara[i].Scale_TuneA != Sav_PartPara[i].Scale_TuneA)
                {
                    return false;
                }

                if (Bkup_PartPara[i].Scale_TuneBFlat != Sav_PartPara[i].Scale_TuneBFlat)
                {
                    return false;
                }

                if (Bkup_PartPara[i].Scale_TuneB != Sav_PartPara[i].Scale_TuneB)
                {
                    return false;
                }

                // The MIDI_Rx fields are ten per-part receive switches. Together with
                // MIDI_VeloCurve they make the last eleven checks of a part.
                if (Bkup_PartPara[i].MIDI_RxProgChange != Sav_PartPara[i].MIDI_RxProgChange)
                {
                    return false;
                }

                if (Bkup_PartPara[i].MIDI_RxBankSel != Sav_PartPara[i].MIDI_RxBankSel)
                {
                    return false;
                }

                if (Bkup_PartPara[i].MIDI_RxPitchBend != Sav_PartPara[i].MIDI_RxPitchBend)
                {
                    return false;
                }

                if (Bkup_PartPara[i].MIDI_RxPolyKeyPress != Sav_PartPara[i].MIDI_RxPolyKeyPress)
                {
                    return false;
                }

                if (Bkup_PartPara[i].MIDI_RxChPress != Sav_PartPara[i].MIDI_RxChPress)
                {
                    return false;
                }

                if (Bkup_PartPara[i].MIDI_RxModulation != Sav_PartPara[i].MIDI_RxModulation)
                {
                    return false;
                }

                if (Bkup_PartPara[i].MIDI_RxVolume != Sav_PartPara[i].MIDI_RxVolume)
                {
                    return false;
                }

                if (Bkup_PartPara[i].MIDI_RxPan != Sav_PartPara[i].MIDI_RxPan)
                {
                    return false;
                }

                if (Bkup_PartPara[i].MIDI_RxExpression != Sav_PartPara[i].MIDI_RxExpression)
                {
                    return false;
                }

                if (Bkup_PartPara[i].MIDI_RxHold_1 != Sav_PartPara[i].MIDI_RxHold_1)
                {
                    return false;
                }

                // MIDI_VeloCurve is the last field of a part. When it matches, the loop moves to
                // the next i, and after i = 16 control passes to the SN-A region.
                if (Bkup_PartPara[i].MIDI_VeloCurve != Sav_PartPara[i].MIDI_VeloCurve)
                {
                    return false;
                }
            }
            #endregion

            #region SN-A Common
            // This loop uses j, not i, and indexes two array pairs with it, SNA_Common and
            // SNA_Inst. So the Bkup_ and Sav_ versions of both need at least 16 elements. For j =
            // 5, the fifteen common fields of slot 5 are compared and then its twenty-four
            // instrument fields, before slot 6 begins: 39 checks per slot and 624 for all slots.
            for (Int32 j = 0; j < 16; j++)
            {
                // ToneName follows the same rules as StudioSetName. If it is a string, differences
                // in case, in whitespace, or between null and empty all count as changes.
                if (Bkup_SNA_Common[j].ToneName != Sav_SNA_Common[j].ToneName)
                {
                    return false;
                }

                if (Bkup_SNA_Common[j].ToneCategory != Sav_SNA_Common[j].ToneCategory)
                {
                    return false;
                }

                if (Bkup_SNA_Common[j].PhraseNum != Sav_SNA_Common[j].PhraseNum)
                {
                    return false;
                }

                if (Bkup_SNA_Common[j].PhraseOctShift != Sav_SNA_Common[j].PhraseOctShift)
                {
                    return false;
                }

                // ToneLvl, MonoPoly and OctShift come before the offset fields. The order decides
                // only which difference is found first; the result is the same either way.
                if (Bkup_SNA_Common[j].ToneLvl != Sav_SNA_Common[j].ToneLvl)
                {
                    return false;
                }

                if (Bkup_SNA_Common[j].MonoPoly != Sav_SNA_Common[j].MonoPoly)
                {
                    return false;
                }

                if (Bkup_SNA_Common[j].OctShift != Sav_SNA_Common[j].OctShift)
                {
                    return false;
                }

                // The cutoff, resonance, attack, release and portamento time offsets are per-slot
                // values in SNA_Common. They are separate from the part-level Offset_ fields
                // compared in the part loop.
                if (Bkup_SNA_Common[j].CutoffOffset != Sav_SNA_Common[j].CutoffOffset)
                {
                    return false;
                }

                if (Bkup_SNA_Common[j].ResonanceOffset != Sav_SNA_Common[j].ResonanceOffset)
                {
                    return false;
                }

                if (Bkup_SNA_Common[j].AttackOffset != Sav_SNA_Common[j].AttackOffset)
                {
                    return false;
                }

                if (Bkup_SNA_Common[j].ReleaseOffset != Sav_SNA_Common[j].ReleaseOffset)
                {
                    return false;
                }

                if (Bkup_SNA_Common[j].PortaTimeOffset != Sav_SNA_Common[j].PortaTimeOffset)
                {
                    return false;
                }

                // Vibrato rate, depth and delay are the last common fields for the slot. After
                // them the instrument fields of the same slot j are read.
                if (Bkup_SNA_Common[j].VibratoRate != Sav_SNA_Common[j].VibratoRate)
                {
                    return false;
                }

                if (Bkup_SNA_Common[j].VibratoDepth != Sav_SNA_Common[j].VibratoDepth)
                {
                    return false;
                }

                if (Bkup_SNA_Common[j].VibratoDelay != Sav_SNA_Common[j].VibratoDelay)
                {
                    return false;
                }

                // InstBank and Inst are compared before the instrument parameters. A mismatch in
                // either returns false at once, so the parameter checks for that slot are never
                // reached.
                if (Bkup_SNA_Inst[j].InstBank != Sav_SNA_Inst[j].InstBank)
                {
                    return false;
                }

                if (Bkup_SNA_Inst[j].Inst != Sav_SNA_Inst[j].Inst)
                {
                    return false;
                }

                // Para01 to Para22 are compared by position only, with no regard to the selected
                // instrument. Every one of the twenty-two positions counts for every instrument,
                // so a slot that differs only in Para05 returns false whatever Inst holds.
                if (Bkup_SNA_Inst[j].Para01 != Sav_SNA_Inst[j].Para01)
                {
                    return false;
                }

                if (Bkup_SNA_Inst[j].Para02 != Sav_SNA_Inst[j].Para02)
                {
                    return false;
                }

                if (Bkup_SNA_Inst[j].Para03 != Sav_SNA_Inst[j].Para03)
                {
                    return false;
                }

                if (Bkup_SNA_Inst[j].Para04 != Sav_SNA_Inst[j].Para04)
                {
                    return false;
                }

                if (Bkup_SNA_Inst[j].Para05 != Sav_SNA_Inst[j].Para05)
                {
                    return false;
                }

                if (Bkup_SNA_Inst[j].Para06 != Sav_SNA_Inst[j].Para06)
                {
                    return false;
                }

                if (Bkup_SNA_Inst[j].Para07 != Sav_SNA_Inst[j].Para07)
                {
                    return false;
                }

                if (Bkup_SNA_Inst[j].Para08 != Sav_SNA_Inst[j].Para08)
                {
                    return false;
                }

                if (Bkup_SNA_Inst[j].Para09 != Sav_SNA_Inst[j].Para09)
                {
                    return false;
                }

                if (Bkup_SNA_Inst[j].Para10 != Sav_SNA_Inst[j].Para10)
                {
                    return false;
                }

                if (Bkup_SNA_Inst[j].Para11 != Sav_SNA_Inst[j].Para11)
                {
                    return false;
                }

                if (Bkup_SNA_Inst[j].Para12 != Sav_SNA_Inst[j].Para12)
                {
                    return false;
                }

                if (Bkup_SNA_Inst[j].Para13 != Sav_SNA_Inst[j].Para13)
                {
                    return false;
                }

                if (Bkup_SNA_Inst[j].Para14 != Sav_SNA_Inst[j].Para14)
                {
                    return false;
                }

                if (Bkup_SNA_Inst[j].Para15 != Sav_SNA_Inst[j].Para15)
                {
                    return false;
                }

                if (Bkup_SNA_Inst[j].Para16 != Sav_SNA_Inst[j].Para16)
                {
                    return false;
                }

                if (Bkup_SNA_Inst[j].Para17 != Sav_SNA_Inst[j].Para17)
                {
                    return false;
                }

                if (Bkup_SNA_Inst[j].Para18 != Sav_SNA_Inst[j].Para18)
                {
                    return false;
                }

                if (Bkup_SNA_Inst[j].Para19 != Sav_SNA_Inst[j].Para19)
                {
                    return false;
                }

                if (Bkup_SNA_Inst[j].Para20 != Sav_SNA_Inst[j].Para20)
                {
                    return false;
                }

                if (Bkup_SNA_Inst[j].Para21 != Sav_SNA_Inst[j].Para21)
                {
                    return false;
                }

                if (Bkup_SNA_Inst[j].Para22 != Sav_SNA_Inst[j].Para22)
                {
                    // Para22 is the last instrument field. After the pass with j = 15, control
                    // moves to the SN-S region.
                    return false;
                }
            }
            #endregion

            #region SN-S Common
            // The SN-S loop uses the name i again for the slot index, scoped to this loop. Each
            // pass compares the common fields, then three oscillator passes, then the MISC fields.
            // So the common and MISC arrays, and all six two-dimensional arrays, need at least 16
            // slots in the first dimension.
            for (Int32 i = 0; i < 16; i++)
            {
                if (Bkup_SNS_Common[i].ToneName != Sav_SNS_Common[i].ToneName)
                {
                    return false;
                }

                if (Bkup_SNS_Common[i].ToneCategory != Sav_SNS_Common[i].ToneCategory)
                {
                    return false;
                }

                if (Bkup_SNS_Common[i].PhraseNum != Sav_SNS_Common[i].PhraseNum)
                {
                    return false;
                }

                if (Bkup_SNS_Common[i].PhraseOctShift != Sav_SNS_Common[i].PhraseOctShift)
                {
                    return false;
                }

                if (Bkup_SNS_Common[i].ToneLvl != Sav_SNS_Common[i].ToneLvl)
                {
                    return false;
                }

                // RingSw, WaveShape, AnalogFeel and the two unison fields are tone-wide values.
                // They are compared once per slot, not once per oscillator.
                if (Bkup_SNS_Common[i].RingSw != Sav_SNS_Common[i].RingSw)
                {
                    return false;
                }

                if (Bkup_SNS_Common[i].WaveShape != Sav_SNS_Common[i].WaveShape)
                {
                    return false;
                }

                if (Bkup_SNS_Common[i].AnalogFeel != Sav_SNS_Common[i].AnalogFeel)
                {
                    return false;
                }

                if (Bkup_SNS_Common[i].UnisonSw != Sav_SNS_Common[i].UnisonSw)
                {
                    return false;
                }

                if (Bkup_SNS_Common[i].UnisonSize != Sav_SNS_Common[i].UnisonSize)
                {
                    return false;
                }

                // Mono/poly, legato, and the three portamento fields (switch, time and mode) are
                // all tone-level checks here. A difference in PortaMode alone returns false.
                if (Bkup_SNS_Common[i].MonoPoly != Sav_SNS_Common[i].MonoPoly)
                {
                    return false;
                }

                if (Bkup_SNS_Common[i].LegatoSw != Sav_SNS_Common[i].LegatoSw)
                {
                    return false;
                }

                if (Bkup_SNS_Common[i].PortaSw != Sav_SNS_Common[i].PortaSw)
                {
                    return false;
                }

                if (Bkup_SNS_Common[i].PortaTime != Sav_SNS_Common[i].PortaTime)
                {
                    return false;
                }

                if (Bkup_SNS_Common[i].PortaMode != Sav_SNS_Common[i].PortaMode)
                {
                    return false;
                }

                if (Bkup_SNS_Common[i].OctShift != Sav_SNS_Common[i].OctShift)
                {
                    return false;
                }

                // Bend range is held as separate down and up fields, so a change to only one
                // direction is enough to return false.
                if (Bkup_SNS_Common[i].PitchBendRangeDown != Sav_SNS_Common[i].PitchBendRangeDown)
                {
                    return false;
                }

                if (Bkup_SNS_Common[i].PitchBendRangeUp != Sav_SNS_Common[i].PitchBendRangeUp)
                {
                    return false;
                }

                #region OSC
                // The inner loop runs j from 0 to 2, three oscillator passes per slot. Each pass
                // reads index [i, j] from six array pairs: OSC, Pitch, Filter, AMP, LFO and
                // ModLFO_AT. Each of them therefore needs a second dimension of at least 3. With i
                // = 2 and j = 1, all six are read at [2, 1] before j moves to 2.
                for (Int32 j = 0; j < 3; j++)
                {
                    // PartialSw is only one field among many. When it is off in both snapshots,
                    // the checks still go on, so the remaining fields of that oscillator still
                    // count toward the result.
                    if (Bkup_SNS_OSC[i, j].PartialSw != Sav_SNS_OSC[i, j].PartialSw)
                    {
                        return false;
                    }

                    if (Bkup_SNS_OSC[i, j].Wave != Sav_SNS_OSC[i, j].Wave)
                    {
                        return false;
                    }

                    if (Bkup_SNS_OSC[i, j].WaveVariation != Sav_SNS_OSC[i, j].WaveVariation)
                    {
                        return false;
                    }

                    if (Bkup_SNS_OSC[i, j].WaveNum != Sav_SNS_OSC[i, j].WaveNum)
                    {
                        return false;
                    }

                    if (Bkup_SNS_OSC[i, j].WaveGain != Sav_SNS_OSC[i, j].WaveGain)
                    {
                        return false;
                    }

                    if (Bkup_SNS_OSC[i, j].PWMDepth != Sav_SNS_OSC[i, j].PWMDepth)
                    {
                        return false;
                    }

                    if (Bkup_SNS_OSC[i, j].PulseWidth != Sav_SNS_OSC[i, j].PulseWidth)
                    {
                        return false;
                    }

                    if (Bkup_SNS_OSC[i, j].PulseWidthShift != Sav_SNS_OSC[i, j].PulseWidthShift)
                    {
                        return false;
                    }

                    // SuperSawDetune is the last OSC field. A mismatch is reported whichever Wave
                    // is selected.
                    if (Bkup_SNS_OSC[i, j].SuperSawDetune != Sav_SNS_OSC[i, j].SuperSawDetune)
                    {
                        return false;
                    }

                    #region Pitch
                    // The pitch fields come from the separate SNS_Pitch arrays but use the same
                    // [i, j] index as OSC, so j names the same oscillator in both arrays.
                    if (Bkup_SNS_Pitch[i, j].OSCPitch != Sav_SNS_Pitch[i, j].OSCPitch)
                    {
                        return false;
                    }

                    if (Bkup_SNS_Pitch[i, j].OSCDetune != Sav_SNS_Pitch[i, j].OSCDetune)
                    {
                        return false;
                    }

                    if (Bkup_SNS_Pitch[i, j].PitchEnvAtkTime != Sav_SNS_Pitch[i, j].PitchEnvAtkTime)
                    {
                        return false;
                    }

                    if (Bkup_SNS_Pitch[i, j].PitchEnvDecayTime != Sav_SNS_Pitch[i, j].PitchEnvDecayTime)
                    {
                        return false;
                    }

                    if (Bkup_SNS_Pitch[i, j].PitchEnvDepth != Sav_SNS_Pitch[i, j].PitchEnvDepth)
                    {
                        return false;
                    }
                    #endregion

                    #region Filter
                    // The filter checks include FilterCutoff, its key follow, and the separate
                    // HPFCutoff at the end. The envelope is compared as attack, decay, sustain,
                    // release and depth, with velocity sensitivity and resonance between them.
                    if (Bkup_SNS_Filter[i, j].FilterMode != Sav_SNS_Filter[i, j].FilterMode)
                    {
                        return false;
                    }

                    if (Bkup_SNS_Filter[i, j].FilterSlope != Sav_SNS_Filter[i, j].FilterSlope)
                    {
                        return false;
                    }

                    if (Bkup_SNS_Filter[i, j].FilterCutoff != Sav_SNS_Filter[i, j].FilterCutoff)
                    {
                        return false;
                    }

                    if (Bkup_SNS_Filter[i, j].FilterCutoffKF != Sav_SNS_Filter[i, j].FilterCutoffKF)
                    {
                        return false;
                    }

                    if (Bkup_SNS_Filter[i, j].FilterEnvV_Sens != Sav_SNS_Filter[i, j].FilterEnvV_Sens)
                    {
                        return false;
                    }

                    if (Bkup_SNS_Filter[i, j].FilterResonance != Sav_SNS_Filter[i, j].FilterResonance)
                    {
                        return false;
                    }

                    if (Bkup_SNS_Filter[i, j].FilterEnvAttack != Sav_SNS_Filter[i, j].FilterEnvAttack)
                    {
                        return false;
                    }

                    if (Bkup_SNS_Filter[i, j].FilterEnvDecay != Sav_SNS_Filter[i, j].FilterEnvDecay)
                    {
                        return false;
                    }

                    if (Bkup_SNS_Filter[i, j].FilterEnvSustain != Sav_SNS_Filter[i, j].FilterEnvSustain)
                    {
                        return false;
                    }

                    if (Bkup_SNS_Filter[i, j].FilterEnvRelease != Sav_SNS_Filter[i, j].FilterEnvRelease)
                    {
                        return false;
                    }

                    if (Bkup_SNS_Filter[i, j].FilterEnvDepth != Sav_SNS_Filter[i, j].FilterEnvDepth)
                    {
                        return false;
                    }

                    if (Bkup_SNS_Filter[i, j].HPFCutoff != Sav_SNS_Filter[i, j].HPFCutoff)
                    {
                        return false;
                    }
                    #endregion

                    #region AMP
                    // The AMP checks compare level, level velocity sensitivity, pan, level key
                    // follow, and a four-stage envelope. All eight must match for this oscillator.
                    if (Bkup_SNS_AMP[i, j].AMPLvl != Sav_SNS_AMP[i, j].AMPLvl)
                    {
                        return false;
                    }

                    if (Bkup_SNS_AMP[i, j].AMPLvlV_Sens != Sav_SNS_AMP[i, j].AMPLvlV_Sens)
                    {
                        return false;
                    }

                    if (Bkup_SNS_AMP[i, j].AMPPan != Sav_SNS_AMP[i, j].AMPPan)
                    {
                        return false;
                    }

                    if (Bkup_SNS_AMP[i, j].AMPLvlKeyFollow != Sav_SNS_AMP[i, j].AMPLvlKeyFollow)
                    {
                        return false;
                    }

                    if (Bkup_SNS_AMP[i, j].AMPEnvAttack != Sav_SNS_AMP[i, j].AMPEnvAttack)
                    {
                        return false;
                    }

                    if (Bkup_SNS_AMP[i, j].AMPEnvDecay != Sav_SNS_AMP[i, j].AMPEnvDecay)
                    {
                        return false;
                    }

                    if (Bkup_SNS_AMP[i, j].AMPEnvSustain != Sav_SNS_AMP[i, j].AMPEnvSustain)
                    {
                        return false;
                    }

                    if (Bkup_SNS_AMP[i, j].AMPEnvRelease != Sav_SNS_AMP[i, j].AMPEnvRelease)
                    {
                        return false;
                    }
                    #endregion

                    #region LFO
                    // The LFO checks read SNS_LFO[i, j]. Rate, tempo sync switch and sync note are
                    // compared independently, so a changed sync note counts even when sync is off
                    // in both snapshots.
                    if (Bkup_SNS_LFO[i, j].LFOShape != Sav_SNS_LFO[i, j].LFOShape)
                    {
                        return false;
                    }

                    if (Bkup_SNS_LFO[i, j].LFORate != Sav_SNS_LFO[i, j].LFORate)
                    {
                        return false;
                    }

                    if (Bkup_SNS_LFO[i, j].LFOTempoSyncSw != Sav_SNS_LFO[i, j].LFOTempoSyncSw)
                    {
                        return false;
                    }

                    if (Bkup_SNS_LFO[i, j].LFOTempoSyncNote != Sav_SNS_LFO[i, j].LFOTempoSyncNote)
                    {
                        return false;
                    }

                    if (Bkup_SNS_LFO[i, j].LFOFadeTime != Sav_SNS_LFO[i, j].LFOFadeTime)
                    {
                        return false;
                    }

                    if (Bkup_SNS_LFO[i, j].LFOKeyTrigger != Sav_SNS_LFO[i, j].LFOKeyTrigger)
                    {
                        return false;
                    }

                    if (Bkup_SNS_LFO[i, j].LFOPitchDepth != Sav_SNS_LFO[i, j].LFOPitchDepth)
                    {
                        return false;
                    }

                    if (Bkup_SNS_LFO[i, j].LFOFilterDepth != Sav_SNS_LFO[i, j].LFOFilterDepth)
                    {
                        return false;
                    }

                    if (Bkup_SNS_LFO[i, j].LFOAMPDepth != Sav_SNS_LFO[i, j].LFOAMPDepth)
                    {
                        return false;
                    }

                    if (Bkup_SNS_LFO[i, j].LFOPanDepth != Sav_SNS_LFO[i, j].LFOPanDepth)
                    {
                        return false;
                    }
                    #endregion

                    #region MSEG
                    // These checks read the SNS_ModLFO_AT arrays: shape, rate, sync switch and
                    // note, and the four depths. They follow the LFO order above, minus fade time
                    // and key trigger. ModLFORateCtrl and the two AT sensitivities then follow,
                    // for eleven checks per oscillator.
                    if (Bkup_SNS_ModLFO_AT[i, j].ModLFOShape != Sav_SNS_ModLFO_AT[i, j].ModLFOShape)
                    {
                        return false;
                    }

                    if (Bkup_SNS_ModLFO_AT[i, j].ModLFORate != Sav_SNS_ModLFO_AT[i, j].ModLFORate)
                    {
                        return false;
                    }

                    if (Bkup_SNS_ModLFO_AT[i, j].ModLFOTempoSyncSw != Sav_SNS_ModLFO_AT[i, j].ModLFOTempoSyncSw)
                    {
                        return false;
                    }

                    if (Bkup_SNS_ModLFO_AT[i, j].ModLFOTempoSyncNote != Sav_SNS_ModLFO_AT[i, j].ModLFOTempoSyncNote)
                    {
                        return false;
                    }

                    if (Bkup_SNS_ModLFO_AT[i, j].ModLFOPitchDepth != Sav_SNS_ModLFO_AT[i, j].ModLFOPitchDepth)
                    {
                        return false;
                    }

                    if (Bkup_SNS_ModLFO_AT[i, j].ModLFOFilterDepth != Sav_SNS_ModLFO_AT[i, j].ModLFOFilterDepth)
                    {
                        return false;
                    }

                    if (Bkup_SNS_ModLFO_AT[i, j].ModLFOAMPDepth != Sav_SNS_ModLFO_AT[i, j].ModLFOAMPDepth)
                    {
                        return false;
                    }

                    if (Bkup_SNS_ModLFO_AT[i, j].ModLFOPanDepth != Sav_SNS_ModLFO_AT[i, j].ModLFOPanDepth)
                    {
                        return false;
                    }

                    if (Bkup_SNS_ModLFO_AT[i, j].ModLFORateCtrl != Sav_SNS_ModLFO_AT[i, j].ModLFORateCtrl)
                    {
                        return false;
                    }

                    // CutoffATSens and LevelATSens sit in the same ModLFO_AT structure and close
                    // the per-oscillator checks. When they match, j advances, or, after j = 2, the
                    // MISC fields are read.
                    if (Bkup_SNS_ModLFO_AT[i, j].CutoffATSens != Sav_SNS_ModLFO_AT[i, j].CutoffATSens)
                    {
                        return false;
                    }

                    if (Bkup_SNS_ModLFO_AT[i, j].LevelATSens != Sav_SNS_ModLFO_AT[i, j].LevelATSens)
                    {
                        return false;
                    }
                    #endregion
                }
                #endregion

                #region MISC
                // MISC is indexed by i only, so it is compared once per slot after all three
                // oscillators, not once per oscillator. Its arrays need only 16 elements.
                if (Bkup_SNS_MISC[i].AtkTimeIntervalSens != Sav_SNS_MISC[i].AtkTimeIntervalSens)
                {
                    return false;
                }

                if (Bkup_SNS_MISC[i].ReleaseTimeIntervalSens != Sav_SNS_MISC[i].ReleaseTimeIntervalSens)
                {
                    return false;
                }

                if (Bkup_SNS_MISC[i].PortaTimeIntervalSens != Sav_SNS_MISC[i].PortaTimeIntervalSens)
                {
                    return false;
                }

                if (Bkup_SNS_MISC[i].EnvLoopMode != Sav_SNS_MISC[i].EnvLoopMode)
                {
                    return false;
                }

                if (Bkup_SNS_MISC[i].EnvLoopSyncNote != Sav_SNS_MISC[i].EnvLoopSyncNote)
                {
                    return false;
                }

                // ChromaticPorta is the last SN-S field. After slot 15, control moves to the SN-D
                // region.
                if (Bkup_SNS_MISC[i].ChromaticPorta != Sav_SNS_MISC[i].ChromaticPorta)
                {
                    return false;
                }
                #endregion
            }
            #endregion

            #region SN-D Common
            // Each of the 16 SN-D slots compares five common fields and then 62 instrument
            // entries. So Bkup_SND_Inst and Sav_SND_Inst need dimensions of at least [16, 62], or
            // the inner loop throws IndexOutOfRangeException.
            for (Int32 i = 0; i < 16; i++)
            {
                if (Bkup_SND_Common[i].ToneName != Sav_SND_Common[i].ToneName)
                {
                    return false;
                }

                if (Bkup_SND_Common[i].PhraseNum != Sav_SND_Common[i].PhraseNum)
                {
                    return false;
                }

                if (Bkup_SND_Common[i].DrumKitLvl != Sav_SND_Common[i].DrumKitLvl)
                {
                    return false;
                }

                if (Bkup_SND_Common[i].AmbienceLvl != Sav_SND_Common[i].AmbienceLvl)
                {
                    return false;
                }

                // CurrentPartial is compared along with the kit data, so a snapshot that differs
                // only in which partial is current still returns false.
                if (Bkup_SND_Common[i].CurrentPartial != Sav_SND_Common[i].CurrentPartial)
                {
                    return false;
                }

                #region Inst
                // j runs from 0 to 61, which is 62 entries per kit, and each entry has 14 checks.
                // A fully matching kit costs 62 × 14 = 868 comparisons, and all 16 kits cost
                // 13,888. A difference in entry [0, 0] returns after the first check of this loop.
                for (int j = 0; j < 62; j++)
                {
                    if (Bkup_SND_Inst[i, j].InstBank != Sav_SND_Inst[i, j].InstBank)
                    {
                        return false;
                    }

                    if (Bkup_SND_Inst[i, j].Inst != Sav_SND_Inst[i, j].Inst)
                    {
                        return false;
                    }

                    if (Bkup_SND_Inst[i, j].Lvl != Sav_SND_Inst[i, j].Lvl)
                    {
                        return false;
                    }

                    if (Bkup_SND_Inst[i, j].Pan != Sav_SND_Inst[i, j].Pan)
                    {
                        return false;
                    }

                    if (Bkup_SND_Inst[i, j].ChorusSendLvl != Sav_SND_Inst[i, j].ChorusSendLvl)
                    {
                        return false;
                    }

                    if (Bkup_SND_Inst[i, j].ReverbSendLvl != Sav_SND_Inst[i, j].ReverbSendLvl)
                    {
                        return false;
                    }

                    // Tune, Attack, Decay, Brilliance, Variation, DynamicRange and StereoWidth are
                    // compared for each entry. None of them is shared with the five common fields
                    // compared above.
                    if (Bkup_SND_Inst[i, j].Tune != Sav_SND_Inst[i, j].Tune)
                    {
                        return false;
                    }

                    if (Bkup_SND_Inst[i, j].Attack != Sav_SND_Inst[i, j].Attack)
                    {
                        return false;
                    }

                    if (Bkup_SND_Inst[i, j].Decay != Sav_SND_Inst[i, j].Decay)
                    {
                        return false;
                    }

                    if (Bkup_SND_Inst[i, j].Brilliance != Sav_SND_Inst[i, j].Brilliance)
                    {
                        return false;
                    }

                    if (Bkup_SND_Inst[i, j].Variation != Sav_SND_Inst[i, j].Variation)
                    {
                        return false;
                    }

                    if (Bkup_SND_Inst[i, j].DynamicRange != Sav_SND_Inst[i, j].DynamicRange)
                    {
                        return false;
                    }

                    if (Bkup_SND_Inst[i, j].StereoWidth != Sav_SND_Inst[i, j].StereoWidth)
                    {
                        return false;
                    }

                    // OutputAssign is the last entry field. After j = 61 the next slot's common
                    // fields start, and after slot 15 the PCM-S region follows.
                    if (Bkup_SND_Inst[i, j].OutputAssign != Sav_SND_Inst[i, j].OutputAssign)
                    {
                        return false;
                    }
                }
                #endregion
            }
            #endregion

            #region PCM-S Common
            // Each of the 16 PCM-S slots compares its common fields and then nine groups indexed
            // by partial: Wave, PMT, Pitch, TVF, TVA, LFO, StepLFO, OutputCtrl and MatrixCtrl.
            // Each group has its own loop, and except for the three-dimensional LFO group, each
            // reads index [i, j] with j from 0 to 3.
            for (Int32 i = 0; i < 16; i++)
            {
                if (Bkup_PCMS_Common[i].ToneName != Sav_PCMS_Common[i].ToneName)
                {
                    return false;
                }

                if (Bkup_PCMS_Common[i].ToneCategory != Sav_PCMS_Common[i].ToneCategory)
                {
                    return false;
                }

                if (Bkup_PCMS_Common[i].PhraseNum != Sav_PCMS_Common[i].PhraseNum)
                {
                    return false;
                }

                if (Bkup_PCMS_Common[i].PhraseOctShift != Sav_PCMS_Common[i].PhraseOctShift)
                {
                    return false;
                }

                if (Bkup_PCMS_Common[i].ToneLvl != Sav_PCMS_Common[i].ToneLvl)
                {
                    return false;
                }

                if (Bkup_PCMS_Common[i].TonePan != Sav_PCMS_Common[i].TonePan)
                {
                    return false;
                }

                if (Bkup_PCMS_Common[i].TonePriority != Sav_PCMS_Common[i].TonePriority)
                {
                    return false;
                }

                if (Bkup_PCMS_Common[i].OctShift != Sav_PCMS_Common[i].OctShift)
                {
                    return false;
                }

                // The tone coarse tune, fine tune and StretchTuneDepth are tone-wide. They are
                // separate from PartialCoarseTune and PartialFineTune, which the Pitch loop
                // compares for each partial.
                if (Bkup_PCMS_Common[i].ToneCoarseTune != Sav_PCMS_Common[i].ToneCoarseTune)
                {
                    return false;
                }

                if (Bkup_PCMS_Common[i].ToneFineTune != Sav_PCMS_Common[i].ToneFineTune)
                {
                    return false;
                }

                if (Bkup_PCMS_Common[i].StretchTuneDepth != Sav_PCMS_Common[i].StretchTuneDepth)
                {
                    return false;
                }

                if (Bkup_PCMS_Common[i].AnalogFeel != Sav_PCMS_Common[i].AnalogFeel)
                {
                    return false;
                }

                if (Bkup_PCMS_Common[i].CutoffOffset != Sav_PCMS_Common[i].CutoffOffset)
                {
                    return false;
                }

                if (Bkup_PCMS_Common[i].ResonanceOffset != Sav_PCMS_Common[i].ResonanceOffset)
                {
                    return false;
                }

                // AttackTimeOffset and ReleaseTimeOffset belong to the PCMS common type. SN-A uses
                // AttackOffset and ReleaseOffset in its own type, so renaming a field in one type
                // touches only that type's checks.
                if (Bkup_PCMS_Common[i].AttackTimeOffset != Sav_PCMS_Common[i].AttackTimeOffset)
                {
                    return false;
                }

                if (Bkup_PCMS_Common[i].ReleaseTimeOffset != Sav_PCMS_Common[i].ReleaseTimeOffset)
                {
                    return false;
                }

                if (Bkup_PCMS_Common[i].VelocitySensOffset != Sav_PCMS_Common[i].VelocitySensOffset)
                {
                    return false;
                }

                if (Bkup_PCMS_Common[i].MonoPoly != Sav_PCMS_Common[i].MonoPoly)
                {
                    return false;
                }

                // LegatoRetrigger is compared separately from LegatoSw. Portamento is split into
                // switch, mode, type, start and time, and each of the five is checked on its own.
                if (Bkup_PCMS_Common[i].LegatoSw != Sav_PCMS_Common[i].LegatoSw)
                {
                    return false;
                }

                if (Bkup_PCMS_Common[i].LegatoRetrigger != Sav_PCMS_Common[i].LegatoRetrigger)
                {
                    return false;
                }

                if (Bkup_PCMS_Common[i].PortaSw != Sav_PCMS_Common[i].PortaSw)
                {
                    return false;
                }

                if (Bkup_PCMS_Common[i].PortaMode != Sav_PCMS_Common[i].PortaMode)
                {
                    return false;
                }

                if (Bkup_PCMS_Common[i].PortaType != Sav_PCMS_Common[i].PortaType)
                {
                    return false;
                }

                if (Bkup_PCMS_Common[i].PortaStart != Sav_PCMS_Common[i].PortaStart)
                {
                    return false;
                }

                if (Bkup_PCMS_Common[i].PortaTime != Sav_PCMS_Common[i].PortaTime)
                {
                    return false;
                }

                // The PMT_ fields with suffixes 12 and 34 are separate fields, each compared on
                // its own, followed by the velocity control and control switch. The four-field key
                // and velocity ranges come later, in the PMT loop.
                if (Bkup_PCMS_Common[i].PMT_StructureType12 != Sav_PCMS_Common[i].PMT_StructureType12)
                {
                    return false;
                }

                if (Bkup_PCMS_Common[i].PMT_StructureType34 != Sav_PCMS_Common[i].PMT_StructureType34)
                {
                    return false;
                }

                if (Bkup_PCMS_Common[i].PMT_Booster12 != Sav_PCMS_Common[i].PMT_Booster12)
                {
                    return false;
                }

                if (Bkup_PCMS_Common[i].PMT_Booster34 != Sav_PCMS_Common[i].PMT_Booster34)
                {
                    return false;
                }

                if (Bkup_PCMS_Common[i].PMT_VeloCtrl != Sav_PCMS_Common[i].PMT_VeloCtrl)
                {
                    return false;
                }

                if (Bkup_PCMS_Common[i].PMT_CtrlSw != Sav_PCMS_Common[i].PMT_CtrlSw)
                {
                    return false;
                }

                if (Bkup_PCMS_Common[i].Pitch_BendRangeDown != Sav_PCMS_Common[i].Pitch_BendRangeDown)
                {
                    return false;
                }

                if (Bkup_PCMS_Common[i].Pitch_BendRangeUp != Sav_PCMS_Common[i].Pitch_BendRangeUp)
                {
                    return false;
                }

                // LFO_Current is compared along with the tone data, so changing only which LFO is
                // current returns false, just as CurrentPartial does in the drum regions.
                if (Bkup_PCMS_Common[i].LFO_Current != Sav_PCMS_Common[i].LFO_Current)
                {
                    return false;
                }

                #region Wave
                // The Wave loop runs first over all four partials, then each following group makes
                // its own full pass. So a difference in partial 3 of Wave is found before any PMT
                // field of partial 0 is read.
                for (int j = 0; j < 4; j++)
                {
                    if (Bkup_PCMS_Wave[i, j].PartialSw != Sav_PCMS_Wave[i, j].PartialSw)
                    {
                        return false;
                    }

                    if (Bkup_PCMS_Wave[i, j].WaveGroup != Sav_PCMS_Wave[i, j].WaveGroup)
                    {
                        return false;
                    }

                    // The left and right wave numbers are separate fields, so a change to one
                    // channel alone returns false.
                    if (Bkup_PCMS_Wave[i, j].WaveNumL != Sav_PCMS_Wave[i, j].WaveNumL)
                    {
                        return false;
                    }

                    if (Bkup_PCMS_Wave[i, j].WaveNumR != Sav_PCMS_Wave[i, j].WaveNumR)
                    {
                        return false;
                    }

                    if (Bkup_PCMS_Wave[i, j].WaveGain != Sav_PCMS_Wave[i, j].WaveGain)
                    {
                        return false;
                    }

                    if (Bkup_PCMS_Wave[i, j].WaveTempoSync != Sav_PCMS_Wave[i, j].WaveTempoSync)
                    {
                        return false;
                    }

                    // The FXM switch, color and depth are compared even when the switch is off in
                    // both snapshots.
                    if (Bkup_PCMS_Wave[i, j].FXMSw != Sav_PCMS_Wave[i, j].FXMSw)
                    {
                        return false;
                    }

                    if (Bkup_PCMS_Wave[i, j].FXMColor != Sav_PCMS_Wave[i, j].FXMColor)
                    {
                        return false;
                    }

                    if (Bkup_PCMS_Wave[i, j].FXMDepth != Sav_PCMS_Wave[i, j].FXMDepth)
                    {
                        return false;
                    }

                    // PartialDelayMode and PartialDelayTime close the eleven wave checks for this
                    // partial.
                    if (Bkup_PCMS_Wave[i, j].PartialDelayMode != Sav_PCMS_Wave[i, j].PartialDelayMode)
                    {
                        return false;
                    }

                    if (Bkup_PCMS_Wave[i, j].PartialDelayTime != Sav_PCMS_Wave[i, j].PartialDelayTime)
                    {
                        return false;
                    }
                }
                #endregion

                #region PMT
                // For each partial, the PMT loop uses the same four-field order as the part key
                // and velocity ranges: upper fade, upper range, lower range, lower fade, first for
                // keys and then for velocity.
                for (int j = 0; j < 4; j++)
                {
                    if (Bkup_PCMS_PMT[i, j].KeyFadeUpper != Sav_PCMS_PMT[i, j].KeyFadeUpper)
                    {
                        return false;
                    }

                    if (Bkup_PCMS_PMT[i, j].KeyRangeUpper != Sav_PCMS_PMT[i, j].KeyRangeUpper)
                    {
                        return false;
                    }

                    if (Bkup_PCMS_PMT[i, j].KeyRangeLower != Sav_PCMS_PMT[i, j].KeyRangeLower)
                    {
                        return false;
                    }

                    if (Bkup_PCMS_PMT[i, j].KeyFadeLower != Sav_PCMS_PMT[i, j].KeyFadeLower)
                    {
                        return false;
                    }

                    if (Bkup_PCMS_PMT[i, j].VeloFadeUpper != Sav_PCMS_PMT[i, j].VeloFadeUpper)
                    {
                        return false;
                    }

                    if (Bkup_PCMS_PMT[i, j].VeloRangeUpper != Sav_PCMS_PMT[i, j].VeloRangeUpper)
                    {
                        return false;
                    }

                    if (Bkup_PCMS_PMT[i, j].VeloRangeLower != Sav_PCMS_PMT[i, j].VeloRangeLower)
                    {
                        return false;
                    }

                    if (Bkup_PCMS_PMT[i, j].VeloFadeLower != Sav_PCMS_PMT[i, j].VeloFadeLower)
                    {
                        return false;
                    }
                }
                #endregion

                #region Pitch
                // The Pitch loop compares per-partial tune, random depth and key follow. It then
                // compares an envelope made of depth, velocity sensitivities, time key follow,
                // five levels Lvl0 to Lvl4 and four times Time1 to Time4, for eighteen checks.
                for (int j = 0; j < 4; j++)
                {
                    if (Bkup_PCMS_Pitch[i, j].PartialCoarseTune != Sav_PCMS_Pitch[i, j].PartialCoarseTune)
                    {
                        return false;
                    }

                    if (Bkup_PCMS_Pitch[i, j].PartialFineTune != Sav_PCMS_Pitch[i, j].PartialFineTune)
                    {
                        return false;
                    }

                    if (Bkup_PCMS_Pitch[i, j].RandomPitchDepth != Sav_PCMS_Pitch[i, j].RandomPitchDepth)
                    {
                        return false;
                    }

                    if (Bkup_PCMS_Pitch[i, j].PitchKF != Sav_PCMS_Pitch[i, j].PitchKF)
                    {
                        return false;
                    }

                    if (Bkup_PCMS_Pitch[i, j].PitchEnvDepth != Sav_PCMS_Pitch[i, j].PitchEnvDepth)
                    {
                        return false;
                    }

                    if (Bkup_PCMS_Pitch[i, j].PitchEnvVSens != Sav_PCMS_Pitch[i, j].PitchEnvVSens)
                    {
                        return false;
                    }

                    if (Bkup_PCMS_Pitch[i, j].PitchEnvT1VSens != Sav_PCMS_Pitch[i, j].PitchEnvT1VSens)
                    {
                        return false;
                    }

                    if (Bkup_PCMS_Pitch[i, j].PitchEnvT4VSens != Sav_PCMS_Pitch[i, j].PitchEnvT4VSens)
                    {
                        return false;
                    }

                    if (Bkup_PCMS_Pitch[i, j].PitchEnvTimeKF != Sav_PCMS_Pitch[i, j].PitchEnvTimeKF)
                    {
                        return false;
                    }

                    // After Lvl0 the envelope checks alternate level and time: Lvl1, Time1, Lvl2,
                    // Time2, and so on to Lvl4, Time4. The order has no effect on the result.
                    if (Bkup_PCMS_Pitch[i, j].PitchEnvLvl0 != Sav_PCMS_Pitch[i, j].PitchEnvLvl0)
                    {
                        return false;
                    }

                    if (Bkup_PCMS_Pitch[i, j].PitchEnvLvl1 != Sav_PCMS_Pitch[i, j].PitchEnvLvl1)
                    {
                        return false;
                    }

                    if (Bkup_PCMS_Pitch[i, j].PitchEnvTime1 != Sav_PCMS_Pitch[i, j].PitchEnvTime1)
                    {
                        return false;
                    }

                    if (Bkup_PCMS_Pitch[i, j].PitchEnvLvl2 != Sav_PCMS_Pitch[i, j].PitchEnvLvl2)
                    {
                        return false;
                    }

                    if (Bkup_PCMS_Pitch[i, j].PitchEnvTime2 != Sav_PCMS_Pitch[i, j].PitchEnvTime2)
                    {
                        return false;
                    }

                    if (Bkup_PCMS_Pitch[i, j].PitchEnvLvl3 != Sav_PCMS_Pitch[i, j].PitchEnvLvl3)
                    {
                        return false;
                    }

                    if (Bkup_PCMS_Pitch[i, j].PitchEnvTime3 != Sav_PCMS_Pitch[i, j].PitchEnvTime3)
                    {
                        return false;
                    }

                    if (Bkup_PCMS_Pitch[i, j].PitchEnvLvl4 != Sav_PCMS_Pitch[i, j].PitchEnvLvl4)
                    {
                        return false;
                    }

                    if (Bkup_PCMS_Pitch[i, j].PitchEnvTime4 != Sav_PCMS_Pitch[i, j].PitchEnvTime4)
                    {
                        return false;
                    }
                }
                #endregion

                #region TVF
                // The TVF loop compares filter type, cutoff, resonance, cutoff key follow, and
                // cutoff and resonance velocity settings. It then repeats the pitch envelope
                // layout with its own depth, curve and sensitivities, for twenty-two checks.
                for (int j = 0; j < 4; j++)
                {
                    if (Bkup_PCMS_TVF[i, j].FilterType != Sav_PCMS_TVF[i, j].FilterType)
                    {
                        return false;
                    }

                    if (Bkup_PCMS_TVF[i, j].CutoffFreq != Sav_PCMS_TVF[i, j].CutoffFreq)
                    {
                        return false;
                    }

                    if (Bkup_PCMS_TVF[i, j].Resonance != Sav_PCMS_TVF[i, j].Resonance)
                    {
                        return false;
                    }

                    if (Bkup_PCMS_TVF[i, j].CutoffKF != Sav_PCMS_TVF[i, j].CutoffKF)
                    {
                        return false;
                    }

                    if (Bkup_PCMS_TVF[i, j].CutoffVCurve != Sav_PCMS_TVF[i, j].CutoffVCurve)
                    {
                        return false;
                    }

                    if (Bkup_PCMS_TVF[i, j].CutoffVSens != Sav_PCMS_TVF[i, j].CutoffVSens)
                    {
                        return false;
                    }

                    if (Bkup_PCMS_TVF[i, j].ResonanceVSens != Sav_PCMS_TVF[i, j].ResonanceVSens)
                    {
                        return false;
                    }

                    if (Bkup_PCMS_TVF[i, j].TVFEnvDepth != Sav_PCMS_TVF[i, j].TVFEnvDepth)
                    {
                        return false;
                    }

                    if (Bkup_PCMS_TVF[i, j].TVFEnvVCurve != Sav_PCMS_TVF[i, j].TVFEnvVCurve)
                    {
                        return false;
                    }

                    if (Bkup_PCMS_TVF[i, j].TVFEnvVSens != Sav_PCMS_TVF[i, j].TVFEnvVSens)
                    {
                        return false;
                    }

                    if (Bkup_PCMS_TVF[i, j].TVFEnvT1VSens != Sav_PCMS_TVF[i, j].TVFEnvT1VSens)
                    {
                        return false;
                    }

                    if (Bkup_PCMS_TVF[i, j].TVFEnvT4VSens != Sav_PCMS_TVF[i, j].TVFEnvT4VSens)
                    {
                        return false;
                    }

                    if (Bkup_PCMS_TVF[i, j].TVFEnvTimeKF != Sav_PCMS_TVF[i, j].TVFEnvTimeKF)
                    {
                        return false;
                    }

                    if (Bkup_PCMS_TVF[i, j].TVFEnvLvl0 != Sav_PCMS_TVF[i, j].TVFEnvLvl0)
                    {
                        return false;
                    }

                    if (Bkup_PCMS_TVF[i, j].TVFEnvLvl1 != Sav_PCMS_TVF[i, j].TVFEnvLvl1)
                    {
                        return false;
                    }

                    if (Bkup_PCMS_TVF[i, j].TVFEnvTime1 != Sav_PCMS_TVF[i, j].TVFEnvTime1)
                    {
                        return false;
                    }

                    if (Bkup_PCMS_TVF[i, j].TVFEnvLvl2 != Sav_PCMS_TVF[i, j].TVFEnvLvl2)
                    {
                        return false;
                    }

                    if (Bkup_PCMS_TVF[i, j].TVFEnvTime2 != Sav_PCMS_TVF[i, j].TVFEnvTime2)
                    {
                        return false;
                    }

                    if (Bkup_PCMS_TVF[i, j].TVFEnvLvl3 != Sav_PCMS_TVF[i, j].TVFEnvLvl3)
                    {
                        return false;
                    }

                    if (Bkup_PCMS_TVF[i, j].TVFEnvTime3 != Sav_PCMS_TVF[i, j].TVFEnvTime3)
                    {
                        return false;
                    }

                    if (Bkup_PCMS_TVF[i, j].TVFEnvLvl4 != Sav_PCMS_TVF[i, j].TVFEnvLvl4)
                    {
                        return false;
                    }

                    if (Bkup_PCMS_TVF[i, j].TVFEnvTime4 != Sav_PCMS_TVF[i, j].TVFEnvTime4)
                    {
                        return false;
                    }
                }
                #endregion

                #region TVA
                // The TVA loop compares level, level velocity curve and sensitivity, the three
                // bias fields, pan, pan key follow, the random and alternate pan depths, and then
                // the envelope fields.
                for (int j = 0; j < 4; j++)
                {
                    if (Bkup_PCMS_TVA[i, j].PartialLvl != Sav_PCMS_TVA[i, j].PartialLvl)
                    {
                        return false;
                    }

                    if (Bkup_PCMS_TVA[i, j].LvlVCurve != Sav_PCMS_TVA[i, j].LvlVCurve)
                    {
                        return false;
                    }

                    if (Bkup_PCMS_TVA[i, j].LvlVSens != Sav_PCMS_TVA[i, j].LvlVSens)
                    {
                        return false;
                    }

                    if (Bkup_PCMS_TVA[i, j].BiasLvl != Sav_PCMS_TVA[i, j].BiasLvl)
                    {
                        return false;
                    }

                    if (Bkup_PCMS_TVA[i, j].BiasPosition != Sav_PCMS_TVA[i, j].BiasPosition)
                    {
                        return false;
                    }

                    if (Bkup_PCMS_TVA[i, j].BiasDirection != Sav_PCMS_TVA[i, j].BiasDirection)
                    {
                        return false;
                    }

                    if (Bkup_PCMS_TVA[i, j].PartialPan != Sav_PCMS_TVA[i, j].PartialPan)
                    {
                        return false;
                    }

                    if (Bkup_PCMS_TVA[i, j].PanKF != Sav_PCMS_TVA[i, j].PanKF)
                    {
                        return false;
                    }

                    if (Bkup_PCMS_TVA[i, j].RandomPanDepth != Sav_PCMS_TVA[i, j].RandomPanDepth)
                    {
                        return false;
                    }

                    if (Bkup_PCMS_TVA[i, j].AlternatePanDepth != Sav_PCMS_TVA[i, j].AlternatePanDepth)
                    {
                        return false;
                    }

                    // TVAEnvT1VSens and TVAEnvT4VSens are separate sensitivity fields, compared
                    // before the time key follow and the envelope levels and times.
                    if (Bkup_PCMS_TVA[i, j].TVAEnvT1VSens != Sav_PCMS_TVA[i, j].TVAEnvT1VSens)
                    {
                        return false;
                    }

                    if (Bkup_PCMS_TVA[i, j].TVAEnvT4VSens != Sav_PCMS_TVA[i, j].TVAEnvT4VSens)
                    {
                        return false;
                    }

                    if (Bkup_PCMS_TVA[i, j].TVAEnvTimeKF != Sav_PCMS_TVA[i, j].TVAEnvTimeKF)
                    {
                        return false;
                    }

                    if (Bkup_PCMS_TVA[i, j].TVAEnvLvl1 != Sav_PCMS_TVA[i, j].TVAEnvLvl1)
                    {
                        return false;
                    }

                    if (Bkup_PCMS_TVA[i, j].TVAEnvTime1 != Sav_PCMS_TVA[i, j].TVAEnvTime1)
                    {
                        return false;
                    }

                    if (Bkup_PCMS_TVA[i, j].TVAEnvLvl2 != Sav_PCMS_TVA[i, j].TVAEnvLvl2)
                    {
                        return false;
                    }

                    if (Bkup_PCMS_TVA[i, j].TVAEnvTime2 != Sav_PCMS_TVA[i, j].TVAEnvTime2)
                    {
                        return false;
                    }

                    if (Bkup_PCMS_TVA[i, j].TVAEnvLvl3 != Sav_PCMS_TVA[i, j].TVAEnvLvl3)
                    {
                        return false;
                    }

                    if (Bkup_PCMS_TVA[i, j].TVAEnvTime3 != Sav_PCMS_TVA[i, j].TVAEnvTime3)
                    {
                        return false;
                    }

                    if (Bkup_PCMS_TVA[i, j].TVAEnvTime4 != Sav_PCMS_TVA[i, j].TVAEnvTime4)
                    {
                        return false;
                    }
                }
                #endregion

                #region LFO
                // The LFO group has three dimensions: for each partial j it compares two LFO
                // entries k, reading [i, j, k]. Each entry has 13 fields, so one slot costs 4 × 2
                // × 13 = 104 comparisons when all match. Both arrays need dimensions of at least
                // [16, 4, 2].
                for (int j = 0; j < 4; j++)
                {
                    for (int k = 0; k < 2; k++)
                    {
                        // Waveform, Rate and RateDetune are compared before Offset and the delay
                        // and fade settings. Any mismatch returns false at once.
                        if (Bkup_PCMS_LFO[i, j, k].Waveform != Sav_PCMS_LFO[i, j, k].Waveform)
                        {
                            return false;
                        }

                        if (Bkup_PCMS_LFO[i, j, k].Rate != Sav_PCMS_LFO[i, j, k].Rate)
                        {
                            return false;
                        }

                        if (Bkup_PCMS_LFO[i, j, k].RateDetune != Sav_PCMS_LFO[i, j, k].RateDetune)
                        {
                            return false;
                        }

                        if (Bkup_PCMS_LFO[i, j, k].Offset != Sav_PCMS_LFO[i, j, k].Offset)
                        {
                            return false;
                        }

                        if (Bkup_PCMS_LFO[i, j, k].DelayTime != Sav_PCMS_LFO[i, j, k].DelayTime)
                        {
                            return false;
                        }

                        if (Bkup_PCMS_LFO[i, j, k].DelayTimeKF != Sav_PCMS_LFO[i, j, k].DelayTimeKF)
                        {
                            return false;
                        }

                        if (Bkup_PCMS_LFO[i, j, k].FadeMode != Sav_PCMS_LFO[i, j, k].FadeMode)
                        {
                            return false;
                        }

                        if (Bkup_PCMS_LFO[i, j, k].FadeTime != Sav_PCMS_LFO[i, j, k].FadeTime)
                        {
                            return false;
                        }

                        // KeyTrigger and the four depth fields (pitch, TVF, TVA and pan) close
                        // each LFO entry. After k = 1 the next partial starts.
                        if (Bkup_PCMS_LFO[i, j, k].KeyTrigger != Sav_PCMS_LFO[i, j, k].KeyTrigger)
                        {
                            return false;
                        }

                        if (Bkup_PCMS_LFO[i, j, k].PitchDepth != Sav_PCMS_LFO[i, j, k].PitchDepth)
                        {
                            return false;
                        }

                        if (Bkup_PCMS_LFO[i, j, k].TVFDepth != Sav_PCMS_LFO[i, j, k].TVFDepth)
                        {
                            return false;
                        }

                        if (Bkup_PCMS_LFO[i, j, k].TVADepth != Sav_PCMS_LFO[i, j, k].TVADepth)
                        {
                            return false;
                        }

                        if (Bkup_PCMS_LFO[i, j, k].PanDepth != Sav_PCMS_LFO[i, j, k].PanDepth)
                        {
                            return false;
                        }
                    }
                }
                #endregion

                #region StepLFO
                // StepLFO compares StepType and sixteen step values, Step01 to Step16, for each
                // partial, each as a named field. A sequence that differs at a single step still
                // returns false.
                for (int j = 0; j < 4; j++)
                {
                    if (Bkup_PCMS_StepLFO[i, j].StepType != Sav_PCMS_StepLFO[i, j].StepType)
                    {
                        return false;
                    }

                    if (Bkup_PCMS_StepLFO[i, j].Step01 != Sav_PCMS_StepLFO[i, j].Step01)
                    {
                        return false;
                    }

                    if (Bkup_PCMS_StepLFO[i, j].Step02 != Sav_PCMS_StepLFO[i, j].Step02)
                    {
                        return false;
                    }

                    if (Bkup_PCMS_StepLFO[i, j].Step03 != Sav_PCMS_StepLFO[i, j].Step03)
                    {
                        return false;
                    }

                    if (Bkup_PCMS_StepLFO[i, j].Step04 != Sav_PCMS_StepLFO[i, j].Step04)
                    {
                        return false;
                    }

                    if (Bkup_PCMS_StepLFO[i, j].Step05 != Sav_PCMS_StepLFO[i, j].Step05)
                    {
                        return false;
                    }

                    if (Bkup_PCMS_StepLFO[i, j].Step06 != Sav_PCMS_StepLFO[i, j].Step06)
                    {
                        return false;
                    }

                    if (Bkup_PCMS_StepLFO[i, j].Step07 != Sav_PCMS_StepLFO[i, j].Step07)
                    {
                        return false;
                    }

                    if (Bkup_PCMS_StepLFO[i, j].Step08 != Sav_PCMS_StepLFO[i, j].Step08)
                    {
                        return false;
                    }

                    if (Bkup_PCMS_StepLFO[i, j].Step09 != Sav_PCMS_StepLFO[i, j].Step09)
                    {
                        return false;
                    }

                    if (Bkup_PCMS_StepLFO[i, j].Step10 != Sav_PCMS_StepLFO[i, j].Step10)
                    {
                        return false;
                    }

                    if (Bkup_PCMS_StepLFO[i, j].Step11 != Sav_PCMS_StepLFO[i, j].Step11)
                    {
                        return false;
                    }

                    if (Bkup_PCMS_StepLFO[i, j].Step12 != Sav_PCMS_StepLFO[i, j].Step12)
                    {
                        return false;
                    }

                    if (Bkup_PCMS_StepLFO[i, j].Step13 != Sav_PCMS_StepLFO[i, j].Step13)
                    {
                        return false;
                    }

                    if (Bkup_PCMS_StepLFO[i, j].Step14 != Sav_PCMS_StepLFO[i, j].Step14)
                    {
                        return false;
                    }

                    if (Bkup_PCMS_StepLFO[i, j].Step15 != Sav_PCMS_StepLFO[i, j].Step15)
                    {
                        return false;
                    }

                    if (Bkup_PCMS_StepLFO[i, j].Step16 != Sav_PCMS_StepLFO[i, j].Step16)
                    {
                        return false;
                    }
                }
                #endregion

                #region OutputControl
                // OutputCtrl compares, for each partial, the output level, the two send levels,
                // EnvMode and three receive switches, ending with RedamperSw: eight checks.
                for (int j = 0; j < 4; j++)
                {
                    if (Bkup_PCMS_OutputCtrl[i, j].OutputLvl != Sav_PCMS_OutputCtrl[i, j].OutputLvl)
                    {
                        return false;
                    }

                    if (Bkup_PCMS_OutputCtrl[i, j].ChorusSendLvl != Sav_PCMS_OutputCtrl[i, j].ChorusSendLvl)
                    {
                        return false;
                    }

                    if (Bkup_PCMS_OutputCtrl[i, j].ReverbSendLvl != Sav_PCMS_OutputCtrl[i, j].ReverbSendLvl)
                    {
                        return false;
                    }

                    if (Bkup_PCMS_OutputCtrl[i, j].EnvMode != Sav_PCMS_OutputCtrl[i, j].EnvMode)
                    {
                        return false;
                    }

                    if (Bkup_PCMS_OutputCtrl[i, j].RxBender != Sav_PCMS_OutputCtrl[i, j].RxBender)
                    {
                        return false;
                    }

                    if (Bkup_PCMS_OutputCtrl[i, j].RxExpression != Sav_PCMS_OutputCtrl[i, j].RxExpression)
                    {
                        return false;
                    }

                    if (Bkup_PCMS_OutputCtrl[i, j].RxHold1 != Sav_PCMS_OutputCtrl[i, j].RxHold1)
                    {
                        return false;
                    }

                    if (Bkup_PCMS_OutputCtrl[i, j].RedamperSw != Sav_PCMS_OutputCtrl[i, j].RedamperSw)
                    {
                        return false;
                    }
                }
                #endregion

                #region MatrixControl
                // MatrixCtrl holds four entries per slot, read with index j like the partial
                // groups. Each entry has one Source and four destinations. Each destination n has
                // DestN, SensN and four switches SwNPartial1 to SwNPartial4, which gives 1 + 4 × 6
                // = 25 checks per entry and 100 per slot.
                for (int j = 0; j < 4; j++)
                {
                    if (Bkup_PCMS_MatrixCtrl[i, j].Source != Sav_PCMS_MatrixCtrl[i, j].Source)
                    {
                        return false;
                    }

                    if (Bkup_PCMS_MatrixCtrl[i, j].Dest1 != Sav_PCMS_MatrixCtrl[i, j].Dest1)
                    {
                        return false;
                    }

                    if (Bkup_PCMS_MatrixCtrl[i, j].Sens1 != Sav_PCMS_MatrixCtrl[i, j].Sens1)
                    {
                        return false;
                    }

                    // The SwNPartialM fields are compared one at a time, so turning on a single
                    // partial's switch for a single destination is enough to return false.
                    if (Bkup_PCMS_MatrixCtrl[i, j].Sw1Partial1 != Sav_PCMS_MatrixCtrl[i, j].Sw1Partial1)
                    {
                        return false;
                    }

                    if (Bkup_PCMS_MatrixCtrl[i, j].Sw1Partial2 != Sav_PCMS_MatrixCtrl[i, j].Sw1Partial2)
                    {
                        return false;
                    }

                    if (Bkup_PCMS_MatrixCtrl[i, j].Sw1Partial3 != Sav_PCMS_MatrixCtrl[i, j].Sw1Partial3)
                    {
                        return false;
                    }

                    if (Bkup_PCMS_MatrixCtrl[i, j].Sw1Partial4 != Sav_PCMS_MatrixCtrl[i, j].Sw1Partial4)
                    {
                        return false;
                    }

                    if (Bkup_PCMS_MatrixCtrl[i, j].Dest2 != Sav_PCMS_MatrixCtrl[i, j].Dest2)
                    {
                        return false;
                    }

                    if (Bkup_PCMS_MatrixCtrl[i, j].Sens2 != Sav_PCMS_MatrixCtrl[i, j].Sens2)
                    {
                        return false;
                    }

                    if (Bkup_PCMS_MatrixCtrl[i, j].Sw2Partial1 != Sav_PCMS_MatrixCtrl[i, j].Sw2Partial1)
                    {
                        return false;
                    }

                    if (Bkup_PCMS_MatrixCtrl[i, j].Sw2Partial2 != Sav_PCMS_MatrixCtrl[i, j].Sw2Partial2)
                    {
                        return false;
                    }

                    if (Bkup_PCMS_MatrixCtrl[i, j].Sw2Partial3 != Sav_PCMS_MatrixCtrl[i, j].Sw2Partial3)
                    {
                        return false;
                    }

                    if (Bkup_PCMS_MatrixCtrl[i, j].Sw2Partial4 != Sav_PCMS_MatrixCtrl[i, j].Sw2Partial4)
                    {
                        return false;
                    }

                    if (Bkup_PCMS_MatrixCtrl[i, j].Dest3 != Sav_PCMS_MatrixCtrl[i, j].Dest3)
                    {
                        return false;
                    }

                    if (Bkup_PCMS_MatrixCtrl[i, j].Sens3 != Sav_PCMS_MatrixCtrl[i, j].Sens3)
                    {
                        return false;
                    }

                    if (Bkup_PCMS_MatrixCtrl[i, j].Sw3Partial1 != Sav_PCMS_MatrixCtrl[i, j].Sw3Partial1)
                    {
                        return false;
                    }

                    if (Bkup_PCMS_MatrixCtrl[i, j].Sw3Partial2 != Sav_PCMS_MatrixCtrl[i, j].Sw3Partial2)
                    {
                        return false;
                    }

                    if (Bkup_PCMS_MatrixCtrl[i, j].Sw3Partial3 != Sav_PCMS_MatrixCtrl[i, j].Sw3Partial3)
                    {
                        return false;
                    }

                    if (Bkup_PCMS_MatrixCtrl[i, j].Sw3Partial4 != Sav_PCMS_MatrixCtrl[i, j].Sw3Partial4)
                    {
                        return false;
                    }

                    if (Bkup_PCMS_MatrixCtrl[i, j].Dest4 != Sav_PCMS_MatrixCtrl[i, j].Dest4)
                    {
                        return false;
                    }

                    if (Bkup_PCMS_MatrixCtrl[i, j].Sens4 != Sav_PCMS_MatrixCtrl[i, j].Sens4)
                    {
                        return false;
                    }

                    if (Bkup_PCMS_MatrixCtrl[i, j].Sw4Partial1 != Sav_PCMS_MatrixCtrl[i, j].Sw4Partial1)
                    {
                        return false;
                    }

                    if (Bkup_PCMS_MatrixCtrl[i, j].Sw4Partial2 != Sav_PCMS_MatrixCtrl[i, j].Sw4Partial2)
                    {
                        return false;
                    }

                    if (Bkup_PCMS_MatrixCtrl[i, j].Sw4Partial3 != Sav_PCMS_MatrixCtrl[i, j].Sw4Partial3)
                    {
                        return false;
                    }

                    if (Bkup_PCMS_MatrixCtrl[i, j].Sw4Partial4 != Sav_PCMS_MatrixCtrl[i, j].Sw4Partial4)
                    {
                        return false;
                    }
                }
                #endregion
            }
            #endregion

            #region PCM-D Common
            // Each of the 16 PCM-D slots compares four common fields and then 88 partial entries.
            // For each partial it compares the common fields, four wave entries, and the Pitch,
            // TVF and TVA fields read at [i, j].
            for (Int32 i = 0; i < 16; i++)
            {
                if (Bkup_PCMD_Common[i].ToneName != Sav_PCMD_Common[i].ToneName)
                {
                    return false;
                }

                if (Bkup_PCMD_Common[i].PhraseNum != Sav_PCMD_Common[i].PhraseNum)
                {
                    return false;
                }

                if (Bkup_PCMD_Common[i].DrumKitLvl != Sav_PCMD_Common[i].DrumKitLvl)
                {
                    return false;
                }

                if (Bkup_PCMD_Common[i].CurrentPartial != Sav_PCMD_Common[i].CurrentPartial)
                {
                    return false;
                }

                #region PartialCommon and Wave + WMT
                // j runs from 0 to 87, so the PartialCommon, Pitch, TVF and TVA arrays need a
                // second dimension of at least 88, and the Wave_WMT arrays need at least [16, 88,
                // 4].
                for (Int32 j = 0; j < 88; j++)
                {
                    // PartialName follows the same comparison rules as the other name fields.
                    if (Bkup_PCMD_PartialCommon[i, j].PartialName != Sav_PCMD_PartialCommon[i, j].PartialName)
                    {
                        return false;
                    }

                    if (Bkup_PCMD_PartialCommon[i, j].AssignType != Sav_PCMD_PartialCommon[i, j].AssignType)
                    {
                        return false;
                    }

                    if (Bkup_PCMD_PartialCommon[i, j].MuteGroup != Sav_PCMD_PartialCommon[i, j].MuteGroup)
                    {
                        return false;
                    }

                    if (Bkup_PCMD_PartialCommon[i, j].PartialEnvMode != Sav_PCMD_PartialCommon[i, j].PartialEnvMode)
                    {
                        return false;
                    }

                    if (Bkup_PCMD_PartialCommon[i, j].PartialPBRange != Sav_PCMD_PartialCommon[i, j].PartialPBRange)
                    {
                        return false;
                    }

                    if (Bkup_PCMD_PartialCommon[i, j].RxExpression != Sav_PCMD_PartialCommon[i, j].RxExpression)
                    {
                        return false;
                    }

                    if (Bkup_PCMD_PartialCommon[i, j].RxHold1 != Sav_PCMD_PartialCommon[i, j].RxHold1)
                    {
                        return false;
                    }

                    if (Bkup_PCMD_PartialCommon[i, j].OneShotMode != Sav_PCMD_PartialCommon[i, j].OneShotMode)
                    {
                        return false;
                    }

                    if (Bkup_PCMD_PartialCommon[i, j].PartialOutputAssign != Sav_PCMD_PartialCommon[i, j].PartialOutputAssign)
                    {
                        return false;
                    }

                    if (Bkup_PCMD_PartialCommon[i, j].PartialOutputLvl != Sav_PCMD_PartialCommon[i, j].PartialOutputLvl)
                    {
                        return false;
                    }

                    if (Bkup_PCMD_PartialCommon[i, j].PartialChorusSendLvl != Sav_PCMD_PartialCommon[i, j].PartialChorusSendLvl)
                    {
                        return false;
                    }

                    if (Bkup_PCMD_PartialCommon[i, j].PartialReverbSendLvl != Sav_PCMD_PartialCommon[i, j].PartialReverbSendLvl)
                    {
                        return false;
                    }

                    // WMT_VeloCtrl sits in PartialCommon and is compared once per partial, before
                    // the four wave entries that belong to that partial.
                    if (Bkup_PCMD_PartialCommon[i, j].WMT_VeloCtrl != Sav_PCMD_PartialCommon[i, j].WMT_VeloCtrl)
                    {
                        return false;
                    }

                    #region Wave + WMT
                    // For each partial, k runs from 0 to 3 and each wave entry has 19 checks, so
                    // one partial costs 76. A matching kit costs 88 × 76 = 6,688 comparisons for
                    // the waves alone, and 107,008 across all 16 kits.
                    for (int k = 0; k < 4; k++)
                    {
                        if (Bkup_PCMD_Wave_WMT[i, j, k].WaveSw != Sav_PCMD_Wave_WMT[i, j, k].WaveSw)
                        {
                            return false;
                        }

                        if (Bkup_PCMD_Wave_WMT[i, j, k].WaveGroup != Sav_PCMD_Wave_WMT[i, j, k].WaveGroup)
                        {
                            return false;
                        }

                        if (Bkup_PCMD_Wave_WMT[i, j, k].WaveNumL != Sav_PCMD_Wave_WMT[i, j, k].WaveNumL)
                        {
                            return false;
                        }

                        if (Bkup_PCMD_Wave_WMT[i, j, k].WaveNumR != Sav_PCMD_Wave_WMT[i, j, k].WaveNumR)
                        {
                            return false;
                        }

                        if (Bkup_PCMD_Wave_WMT[i, j, k].WaveGain != Sav_PCMD_Wave_WMT[i, j, k].WaveGain)
                        {
                            return false;
                        }

                        if (Bkup_PCMD_Wave_WMT[i, j, k].WaveTempoSync != Sav_PCMD_Wave_WMT[i, j, k].WaveTempoSync)
                        {
                            return false;
                        }

                        if (Bkup_PCMD_Wave_WMT[i, j, k].FXMSw != Sav_PCMD_Wave_WMT[i, j, k].FXMSw)
                        {
                            return false;
                        }

                        if (Bkup_PCMD_Wave_WMT[i, j, k].FXMColor != Sav_PCMD_Wave_WMT[i, j, k].FXMColor)
                        {
                            return false;
                        }

                        if (Bkup_PCMD_Wave_WMT[i, j, k].FXMDepth != Sav_PCMD_Wave_WMT[i, j, k].FXMDepth)
                        {
                            return false;
                        }

                        // WaveCoarseTune and WaveFineTune are per-wave values. They are separate
                        // from PartialCoarseTune and PartialFineTune in the Pitch block that
                        // follows.
                        if (Bkup_PCMD_Wave_WMT[i, j, k].WaveCoarseTune != Sav_PCMD_Wave_WMT[i, j, k].WaveCoarseTune)
                        {
                            return false;
                        }

                        if (Bkup_PCMD_Wave_WMT[i, j, k].WaveFineTune != Sav_PCMD_Wave_WMT[i, j, k].WaveFineTune)
                        {
                            return false;
                        }

                        if (Bkup_PCMD_Wave_WMT[i, j, k].WaveLvl != Sav_PCMD_Wave_WMT[i, j, k].WaveLvl)
                        {
                            return false;
                        }

                        if (Bkup_PCMD_Wave_WMT[i, j, k].WavePan != Sav_PCMD_Wave_WMT[i, j, k].WavePan)
                        {
                            return false;
                        }

                        if (Bkup_PCMD_Wave_WMT[i, j, k].WaveRandomPanSw != Sav_PCMD_Wave_WMT[i, j, k].WaveRandomPanSw)
                        {
                            return false;
                        }

                        if (Bkup_PCMD_Wave_WMT[i, j, k].WaveAlterPanSw != Sav_PCMD_Wave_WMT[i, j, k].WaveAlterPanSw)
                        {
                            return false;
                        }

                        // The velocity range for each wave uses the same four-field order, upper
                        // fade, upper range, lower range, lower fade, and closes the wave entry.
                        if (Bkup_PCMD_Wave_WMT[i, j, k].VeloFadeUpper != Sav_PCMD_Wave_WMT[i, j, k].VeloFadeUpper)
                        {
                            return false;
                        }

                        if (Bkup_PCMD_Wave_WMT[i, j, k].VeloRangeUpper != Sav_PCMD_Wave_WMT[i, j, k].VeloRangeUpper)
                        {
                            return false;
                        }

                        if (Bkup_PCMD_Wave_WMT[i, j, k].VeloRangeLower != Sav_PCMD_Wave_WMT[i, j, k].VeloRangeLower)
                        {
                            return false;
                        }

                        if (Bkup_PCMD_Wave_WMT[i, j, k].VeloFadeLower != Sav_PCMD_Wave_WMT[i, j, k].VeloFadeLower)
                        {
                            return false;
                        }
                    }
                    #endregion

                    #region Pitch
                    // Pitch is indexed [i, j] and comes after the k loop, so it runs once per
                    // partial, not once per wave.
                    if (Bkup_PCMD_Pitch[i, j].PartialCoarseTune != Sav_PCMD_Pitch[i, j].PartialCoarseTune)
                    {
                        return false;
                    }

                    if (Bkup_PCMD_Pitch[i, j].PartialFineTune != Sav_PCMD_Pitch[i, j].PartialFineTune)
                    {
                        return false;
                    }

                    if (Bkup_PCMD_Pitch[i, j].RandomPitchDepth != Sav_PCMD_Pitch[i, j].RandomPitchDepth)
                    {
                        return false;
                    }

                    if (Bkup_PCMD_Pitch[i, j].PitchEnvDepth != Sav_PCMD_Pitch[i, j].PitchEnvDepth)
                    {
                        return false;
                    }

                    if (Bkup_PCMD_Pitch[i, j].PitchEnvVSens != Sav_PCMD_Pitch[i, j].PitchEnvVSens)
                    {
                        return false;
                    }

                    if (Bkup_PCMD_Pitch[i, j].PitchEnvT1VSens != Sav_PCMD_Pitch[i, j].PitchEnvT1VSens)
                    {
                        return false;
                    }

                    if (Bkup_PCMD_Pitch[i, j].PitchEnvT4VSens != Sav_PCMD_Pitch[i, j].PitchEnvT4VSens)
                    {
                        return false;
                    }

                    if (Bkup_PCMD_Pitch[i, j].PitchEnvLvl0 != Sav_PCMD_Pitch[i, j].PitchEnvLvl0)
                    {
                        return false;
                    }

                    if (Bkup_PCMD_Pitch[i, j].PitchEnvLvl1 != Sav_PCMD_Pitch[i, j].PitchEnvLvl1)
                    {
                        return false;
                    }

                    if (Bkup_PCMD_Pitch[i, j].PitchEnvTime1 != Sav_PCMD_Pitch[i, j].PitchEnvTime1)
                    {
                        return false;
                    }

                    if (Bkup_PCMD_Pitch[i, j].PitchEnvLvl2 != Sav_PCMD_Pitch[i, j].PitchEnvLvl2)
                    {
                        return false;
                    }

                    if (Bkup_PCMD_Pitch[i, j].PitchEnvTime2 != Sav_PCMD_Pitch[i, j].PitchEnvTime2)
                    {
                        return false;
                    }

                    if (Bkup_PCMD_Pitch[i, j].PitchEnvLvl3 != Sav_PCMD_Pitch[i, j].PitchEnvLvl3)
                    {
                        return false;
                    }

                    if (Bkup_PCMD_Pitch[i, j].PitchEnvTime3 != Sav_PCMD_Pitch[i, j].PitchEnvTime3)
                    {
                        return false;
                    }

                    if (Bkup_PCMD_Pitch[i, j].PitchEnvLvl4 != Sav_PCMD_Pitch[i, j].PitchEnvLvl4)
                    {
                        return false;
                    }

                    if (Bkup_PCMD_Pitch[i, j].PitchEnvTime4 != Sav_PCMD_Pitch[i, j].PitchEnvTime4)
                    {
                        return false;
                    }
                    #endregion

                    #region TVF
                    // TVF compares, for each partial, filter type, cutoff, resonance, their
                    // velocity settings, and an envelope of depth, five levels and four times.
                    if (Bkup_PCMD_TVF[i, j].FilterType != Sav_PCMD_TVF[i, j].FilterType)
                    {
                        return false;
                    }

                    if (Bkup_PCMD_TVF[i, j].CutoffFreq != Sav_PCMD_TVF[i, j].CutoffFreq)
                    {
                        return false;
                    }

                    if (Bkup_PCMD_TVF[i, j].Resonance != Sav_PCMD_TVF[i, j].Resonance)
                    {
                        return false;
                    }

                    if (Bkup_PCMD_TVF[i, j].CutoffVCurve != Sav_PCMD_TVF[i, j].CutoffVCurve)
                    {
                        return false;
                    }

                    if (Bkup_PCMD_TVF[i, j].CutoffVSens != Sav_PCMD_TVF[i, j].CutoffVSens)
                    {
                        return false;
                    }

                    if (Bkup_PCMD_TVF[i, j].ResonanceVSens != Sav_PCMD_TVF[i, j].ResonanceVSens)
                    {
                        return false;
                    }

                    if (Bkup_PCMD_TVF[i, j].TVFEnvVCurve != Sav_PCMD_TVF[i, j].TVFEnvVCurve)
                    {
                        return false;
                    }

                    if (Bkup_PCMD_TVF[i, j].TVFEnvVSens != Sav_PCMD_TVF[i, j].TVFEnvVSens)
                    {
                        return false;
                    }

                    if (Bkup_PCMD_TVF[i, j].TVFEnvT1VSens != Sav_PCMD_TVF[i, j].TVFEnvT1VSens)
                    {
                        return false;
                    }

                    if (Bkup_PCMD_TVF[i, j].TVFEnvT4VSens != Sav_PCMD_TVF[i, j].TVFEnvT4VSens)
                    {
                        return false;
                    }

                    if (Bkup_PCMD_TVF[i, j].TVFEnvDepth != Sav_PCMD_TVF[i, j].TVFEnvDepth)
                    {
                        return false;
                    }

                    if (Bkup_PCMD_TVF[i, j].TVFEnvLvl0 != Sav_PCMD_TVF[i, j].TVFEnvLvl0)
                    {
                        return false;
                    }

                    if (Bkup_PCMD_TVF[i, j].TVFEnvLvl1 != Sav_PCMD_TVF[i, j].TVFEnvLvl1)
                    {
                        return false;
                    }

                    if (Bkup_PCMD_TVF[i, j].TVFEnvTime1 != Sav_PCMD_TVF[i, j].TVFEnvTime1)
                    {
                        return false;
                    }

                    if (Bkup_PCMD_TVF[i, j].TVFEnvLvl2 != Sav_PCMD_TVF[i, j].TVFEnvLvl2)
                    {
                        return false;
                    }

                    if (Bkup_PCMD_TVF[i, j].TVFEnvTime2 != Sav_PCMD_TVF[i, j].TVFEnvTime2)
                    {
                        return false;
                    }

                    if (Bkup_PCMD_TVF[i, j].TVFEnvLvl3 != Sav_PCMD_TVF[i, j].TVFEnvLvl3)
                    {
                        return false;
                    }

                    if (Bkup_PCMD_TVF[i, j].TVFEnvTime3 != Sav_PCMD_TVF[i, j].TVFEnvTime3)
                    {
                        return false;
                    }

                    if (Bkup_PCMD_TVF[i, j].TVFEnvLvl4 != Sav_PCMD_TVF[i, j].TVFEnvLvl4)
                    {
                        return false;
                    }

                    if (Bkup_PCMD_TVF[i, j].TVFEnvTime4 != Sav_PCMD_TVF[i, j].TVFEnvTime4)
                    {
                        return false;
                    }
                    #endregion

                    #region TVA
                    // TVA includes RelativeLvl in addition to PartialLvl, and both must match,
                    // along with pan, the pan depths and the envelope fields.
                    if (Bkup_PCMD_TVA[i, j].PartialLvl != Sav_PCMD_TVA[i, j].PartialLvl)
                    {
                        return false;
                    }

                    if (Bkup_PCMD_TVA[i, j].LvlVCurve != Sav_PCMD_TVA[i, j].LvlVCurve)
                    {
                        return false;
                    }

                    if (Bkup_PCMD_TVA[i, j].LvlVSens != Sav_PCMD_TVA[i, j].LvlVSens)
                    {
                        return false;
                    }

                    if (Bkup_PCMD_TVA[i, j].PartialPan != Sav_PCMD_TVA[i, j].PartialPan)
                    {
                        return false;
                    }

                    if (Bkup_PCMD_TVA[i, j].RandomPanDepth != Sav_PCMD_TVA[i, j].RandomPanDepth)
                    {
                        return false;
                    }

                    if (Bkup_PCMD_TVA[i, j].AlternatePanDepth != Sav_PCMD_TVA[i, j].AlternatePanDepth)
                    {
                        return false;
                    }

                    if (Bkup_PCMD_TVA[i, j].RelativeLvl != Sav_PCMD_TVA[i, j].RelativeLvl)
                    {
                        return false;
                    }

                    if (Bkup_PCMD_TVA[i, j].TVAEnvT1VSens != Sav_PCMD_TVA[i, j].TVAEnvT1VSens)
                    {
                        return false;
                    }

                    if (Bkup_PCMD_TVA[i, j].TVAEnvT4VSens != Sav_PCMD_TVA[i, j].TVAEnvT4VSens)
                    {
                        return false;
                    }

                    if (Bkup_PCMD_TVA[i, j].TVAEnvLvl1 != Sav_PCMD_TVA[i, j].TVAEnvLvl1)
                    {
                        return false;
                    }

                    if (Bkup_PCMD_TVA[i, j].TVAEnvTime1 != Sav_PCMD_TVA[i, j].TVAEnvTime1)
                    {
                        return false;
                    }

                    if (Bkup_PCMD_TVA[i, j].TVAEnvLvl2 != Sav_PCMD_TVA[i, j].TVAEnvLvl2)
                    {
                        return false;
                    }

                    if (Bkup_PCMD_TVA[i, j].TVAEnvTime2 != Sav_PCMD_TVA[i, j].TVAEnvTime2)
                    {
                        return false;
                    }

                    if (Bkup_PCMD_TVA[i, j].TVAEnvLvl3 != Sav_PCMD_TVA[i, j].TVAEnvLvl3)
                    {
                        return false;
                    }

                    if (Bkup_PCMD_TVA[i, j].TVAEnvTime3 != Sav_PCMD_TVA[i, j].TVAEnvTime3)
                    {
                        return false;
                    }

                    // TVAEnvTime4 is the last check for the partial. After j = 87 the next kit
                    // starts, and after kit 15 the MS region follows.
                    if (Bkup_PCMD_TVA[i, j].TVAEnvTime4 != Sav_PCMD_TVA[i, j].TVAEnvTime4)
                    {
                        return false;
                    }
                    #endregion
                }
                #endregion
            }
            #endregion

            #region MS
            #region MS Common
            // The MS common values sit in one Bkup_MS_Common and one Sav_MS_Common and are
            // compared directly, with no index. If these are class instances, both must be
            // non-null.
            if (Bkup_MS_Common.MS_Sw != Sav_MS_Common.MS_Sw)
            {
                return false;
            }

            if (Bkup_MS_Common.RoomType != Sav_MS_Common.RoomType)
            {
                return false;
            }

            if (Bkup_MS_Common.RoomSize != Sav_MS_Common.RoomSize)
            {
                return false;
            }

            if (Bkup_MS_Common.Depth != Sav_MS_Common.Depth)
            {
                return false;
            }

            if (Bkup_MS_Common.AmbienceLvl != Sav_MS_Common.AmbienceLvl)
            {
                return false;
            }

            if (Bkup_MS_Common.AmbienceTime != Sav_MS_Common.AmbienceTime)
            {
                return false;
            }

            if (Bkup_MS_Common.AmbienceDensity != Sav_MS_Common.AmbienceDensity)
            {
                return false;
            }

            if (Bkup_MS_Common.AmbienceHFDamp != Sav_MS_Common.AmbienceHFDamp)
            {
                return false;
            }

            // ExtPartCtrlCh is the last MS common field checked before the per-part table.
            if (Bkup_MS_Common.ExtPartCtrlCh != Sav_MS_Common.ExtPartCtrlCh)
            {
                return false;
            }
            #endregion

            #region MS PartMixTable
            // The MS part table covers 16 entries, i from 0 to 15, unlike the 17 passes of the
            // studio set part loop. So Bkup_MS_PartPara and Sav_MS_PartPara need at least 16
            // elements.
            for (int i = 0; i < 16; i++)
            {
                if (Bkup_MS_PartPara[i].PartL_R != Sav_MS_PartPara[i].PartL_R)
                {
                    return false;
                }

                if (Bkup_MS_PartPara[i].PartF_B != Sav_MS_PartPara[i].PartF_B)
                {
                    return false;
                }

                if (Bkup_MS_PartPara[i].PartWidth != Sav_MS_PartPara[i].PartWidth)
                {
                    return false;
                }

                // Each MS part entry compares left/right position, front/back position, width and
                // ambience send. All four must match.
                if (Bkup_MS_PartPara[i].PartAmbienceSendLvl != Sav_MS_PartPara[i].PartAmbienceSendLvl)
                {
                    return false;
                }
            }
            #endregion
            #endregion

            #region CompEQ Output
            // CompEQOutput is a single pair of objects. CompEQSw is followed by six numbered
            // output assigns, the same count as the j bound of the CompEQ loop below.
            if (Bkup_CompEQOutput.CompEQSw != Sav_CompEQOutput.CompEQSw)
            {
                return false;
            }

            if (Bkup_CompEQOutput.CompEQ1OutputAssign != Sav_CompEQOutput.CompEQ1OutputAssign)
            {
                return false;
            }

            if (Bkup_CompEQOutput.CompEQ2OutputAssign != Sav_CompEQOutput.CompEQ2OutputAssign)
            {
                return false;
            }

            if (Bkup_CompEQOutput.CompEQ3OutputAssign != Sav_CompEQOutput.CompEQ3OutputAssign)
            {
                return false;
            }

            if (Bkup_CompEQOutput.CompEQ4OutputAssign != Sav_CompEQOutput.CompEQ4OutputAssign)
            {
                return false;
            }

            if (Bkup_CompEQOutput.CompEQ5OutputAssign != Sav_CompEQOutput.CompEQ5OutputAssign)
            {
                return false;
            }

            if (Bkup_CompEQOutput.CompEQ6OutputAssign != Sav_CompEQOutput.CompEQ6OutputAssign)
            {
                return false;
            }
            #endregion

            #region Chorus
            // Chorus compares switch, type, level, output assign and output select, then Para01 to
            // Para14 by position, regardless of Type.
            if (Bkup_ChorusPara.Sw != Sav_ChorusPara.Sw)
            {
                return false;
            }

            if (Bkup_ChorusPara.Type != Sav_ChorusPara.Type)
            {
                return false;
            }

            if (Bkup_ChorusPara.Lvl != Sav_ChorusPara.Lvl)
            {
                return false;
            }

            if (Bkup_ChorusPara.OutputAssign != Sav_ChorusPara.OutputAssign)
            {
                return false;
            }

            // OutputSelect is compared for chorus only. The reverb list below goes straight from
            // OutputAssign to its parameters.
            if (Bkup_ChorusPara.OutputSelect != Sav_ChorusPara.OutputSelect)
            {
                return false;
            }

            if (Bkup_ChorusPara.Para01 != Sav_ChorusPara.Para01)
            {
                return false;
            }

            if (Bkup_ChorusPara.Para02 != Sav_ChorusPara.Para02)
            {
                return false;
            }

            if (Bkup_ChorusPara.Para03 != Sav_ChorusPara.Para03)
            {
                return false;
            }

            if (Bkup_ChorusPara.Para04 != Sav_ChorusPara.Para04)
            {
                return false;
            }

            if (Bkup_ChorusPara.Para05 != Sav_ChorusPara.Para05)
            {
                return false;
            }

            if (Bkup_ChorusPara.Para06 != Sav_ChorusPara.Para06)
            {
                return false;
            }

            if (Bkup_ChorusPara.Para07 != Sav_ChorusPara.Para07)
            {
                return false;
            }

            if (Bkup_ChorusPara.Para08 != Sav_ChorusPara.Para08)
            {
                return false;
            }

            if (Bkup_ChorusPara.Para09 != Sav_ChorusPara.Para09)
            {
                return false;
            }

            if (Bkup_ChorusPara.Para10 != Sav_ChorusPara.Para10)
            {
                return false;
            }

            if (Bkup_ChorusPara.Para11 != Sav_ChorusPara.Para11)
            {
                return false;
            }

            if (Bkup_ChorusPara.Para12 != Sav_ChorusPara.Para12)
            {
                return false;
            }

            if (Bkup_ChorusPara.Para13 != Sav_ChorusPara.Para13)
            {
                return false;
            }

            if (Bkup_ChorusPara.Para14 != Sav_ChorusPara.Para14)
            {
                return false;
            }
            #endregion

            #region Reverb
            // Reverb compares switch, type, level and output assign, then eight positional
            // parameters, Para01 to Para08, regardless of Type.
            if (Bkup_ReverbPara.Sw != Sav_ReverbPara.Sw)
            {
                return false;
            }

            if (Bkup_ReverbPara.Type != Sav_ReverbPara.Type)
            {
                return false;
            }

            if (Bkup_ReverbPara.Lvl != Sav_ReverbPara.Lvl)
            {
                return false;
            }

            if (Bkup_ReverbPara.OutputAssign != Sav_ReverbPara.OutputAssign)
            {
                return false;
            }

            if (Bkup_ReverbPara.Para01 != Sav_ReverbPara.Para01)
            {
                return false;
            }

            if (Bkup_ReverbPara.Para02 != Sav_ReverbPara.Para02)
            {
                return false;
            }

            if (Bkup_ReverbPara.Para03 != Sav_ReverbPara.Para03)
            {
                return false;
            }

            if (Bkup_ReverbPara.Para04 != Sav_ReverbPara.Para04)
            {
                return false;
            }

            if (Bkup_ReverbPara.Para05 != Sav_ReverbPara.Para05)
            {
                return false;
            }

            if (Bkup_ReverbPara.Para06 != Sav_ReverbPara.Para06)
            {
                return false;
            }

            if (Bkup_ReverbPara.Para07 != Sav_ReverbPara.Para07)
            {
                return false;
            }

            if (Bkup_ReverbPara.Para08 != Sav_ReverbPara.Para08)
            {
                return false;
            }
            #endregion

            #region MasterEQ
            // The master EQ compares its switch and the same seven band field names as the
            // per-part EQ. These are held in separate Bkup_MasterEQPara and Sav_MasterEQPara
            // objects.
            if (Bkup_MasterEQPara.MasterEQSw != Sav_MasterEQPara.MasterEQSw)
            {
                return false;
            }

            if (Bkup_MasterEQPara.EQ_LowFreq != Sav_MasterEQPara.EQ_LowFreq)
            {
                return false;
            }

            if (Bkup_MasterEQPara.EQ_LowGain != Sav_MasterEQPara.EQ_LowGain)
            {
                return false;
            }

            if (Bkup_MasterEQPara.EQ_MidFreq != Sav_MasterEQPara.EQ_MidFreq)
            {
                return false;
            }

            if (Bkup_MasterEQPara.EQ_MidGain != Sav_MasterEQPara.EQ_MidGain)
            {
                return false;
            }

            if (Bkup_MasterEQPara.EQ_MidQ != Sav_MasterEQPara.EQ_MidQ)
            {
                return false;
            }

            if (Bkup_MasterEQPara.EQ_HighFreq != Sav_MasterEQPara.EQ_HighFreq)
            {
                return false;
            }

            if (Bkup_MasterEQPara.EQ_HighGain != Sav_MasterEQPara.EQ_HighGain)
            {
                return false;
            }
            #endregion

            #region CompEQ
            // The outer loop runs i over 16 slots and does two things on each pass: an inner pass
            // over six CompEQ entries, then the MFX fields for the same i. The CompEQ arrays need
            // at least [16, 6], and the MFX arrays need 16 elements.
            for (int i = 0; i < 16; i++)
            {
                // j runs from 0 to 5, and each entry has 14 checks. A matching slot costs 84
                // comparisons, and all slots together cost 16 × 84 = 1,344 for CompEQ alone.
                for (int j = 0; j < 6; j++)
                {
                    if (Bkup_CompEQ[i, j].Comp_Sw != Sav_CompEQ[i, j].Comp_Sw)
                    {
                        return false;
                    }

                    if (Bkup_CompEQ[i, j].AttackTime != Sav_CompEQ[i, j].AttackTime)
                    {
                        return false;
                    }

                    if (Bkup_CompEQ[i, j].Release != Sav_CompEQ[i, j].Release)
                    {
                        return false;
                    }

                    if (Bkup_CompEQ[i, j].Threshold != Sav_CompEQ[i, j].Threshold)
                    {
                        return false;
                    }

                    if (Bkup_CompEQ[i, j].Ratio != Sav_CompEQ[i, j].Ratio)
                    {
                        return false;
                    }

                    if (Bkup_CompEQ[i, j].OutputGain != Sav_CompEQ[i, j].OutputGain)
                    {
                        return false;
                    }

                    // EQ_Sw and the EQ bands share each entry with the compressor fields, so one
                    // entry covers both, and a difference in either part returns false.
                    if (Bkup_CompEQ[i, j].EQ_Sw != Sav_CompEQ[i, j].EQ_Sw)
                    {
                        return false;
                    }

                    if (Bkup_CompEQ[i, j].LowFreq != Sav_CompEQ[i, j].LowFreq)
                    {
                        return false;
                    }

                    if (Bkup_CompEQ[i, j].LowGain != Sav_CompEQ[i, j].LowGain)
                    {
                        return false;
                    }

                    if (Bkup_CompEQ[i, j].MidFreq != Sav_CompEQ[i, j].MidFreq)
                    {
                        return false;
                    }

                    if (Bkup_CompEQ[i, j].MidGain != Sav_CompEQ[i, j].MidGain)
                    {
                        return false;
                    }

                    if (Bkup_CompEQ[i, j].MidQ != Sav_CompEQ[i, j].MidQ)
                    {
                        return false;
                    }

                    if (Bkup_CompEQ[i, j].HighFreq != Sav_CompEQ[i, j].HighFreq)
                    {
                        return false;
                    }

                    if (Bkup_CompEQ[i, j].HighGain != Sav_CompEQ[i, j].HighGain)
                    {
                        return false;
                    }
                }

                #region MFXCtrl
                // MFX is read with i only, after the six CompEQ entries. So the MFX fields for
                // index 3 are compared only after all of that slot's CompEQ entries match.
                if (Bkup_MFX_MFXCtrl[i].Sw != Sav_MFX_MFXCtrl[i].Sw)
                {
                    return false;
                }

                if (Bkup_MFX_MFXCtrl[i].Type != Sav_MFX_MFXCtrl[i].Type)
                {
                    return false;
                }

                if (Bkup_MFX_MFXCtrl[i].ChorusSendLvl != Sav_MFX_MFXCtrl[i].ChorusSendLvl)
                {
                    return false;
                }

                if (Bkup_MFX_MFXCtrl[i].ReverbSendLvl != Sav_MFX_MFXCtrl[i].ReverbSendLvl)
                {
                    return false;
                }

                // Para01 to Para27 are compared by position with no regard to Type, the same rule
                // as for the SN-A and chorus parameters.
                if (Bkup_MFX_MFXCtrl[i].Para01 != Sav_MFX_MFXCtrl[i].Para01)
                {
                    return false;
                }

                if (Bkup_MFX_MFXCtrl[i].Para02 != Sav_MFX_MFXCtrl[i].Para02)
                {
                    return false;
                }

                if (Bkup_MFX_MFXCtrl[i].Para03 != Sav_MFX_MFXCtrl[i].Para03)
                {
                    return false;
                }

                if (Bkup_MFX_MFXCtrl[i].Para04 != Sav_MFX_MFXCtrl[i].Para04)
                {
                    return false;
                }

                if (Bkup_MFX_MFXCtrl[i].Para05 != Sav_MFX_MFXCtrl[i].Para05)
                {
                    return false;
                }

                if (Bkup_MFX_MFXCtrl[i].Para06 != Sav_MFX_MFXCtrl[i].Para06)
                {
                    return false;
                }

                if (Bkup_MFX_MFXCtrl[i].Para07 != Sav_MFX_MFXCtrl[i].Para07)
                {
                    return false;
                }

                if (Bkup_MFX_MFXCtrl[i].Para08 != Sav_MFX_MFXCtrl[i].Para08)
                {
                    return false;
                }

                if (Bkup_MFX_MFXCtrl[i].Para09 != Sav_MFX_MFXCtrl[i].Para09)
                {
                    return false;
                }

                if (Bkup_MFX_MFXCtrl[i].Para10 != Sav_MFX_MFXCtrl[i].Para10)
                {
                    return false;
                }

                if (Bkup_MFX_MFXCtrl[i].Para11 != Sav_MFX_MFXCtrl[i].Para11)
                {
                    return false;
                }

                if (Bkup_MFX_MFXCtrl[i].Para12 != Sav_MFX_MFXCtrl[i].Para12)
                {
                    return false;
                }

                if (Bkup_MFX_MFXCtrl[i].Para13 != Sav_MFX_MFXCtrl[i].Para13)
                {
                    return false;
                }

                if (Bkup_MFX_MFXCtrl[i].Para14 != Sav_MFX_MFXCtrl[i].Para14)
                {
                    return false;
                }

                if (Bkup_MFX_MFXCtrl[i].Para15 != Sav_MFX_MFXCtrl[i].Para15)
                {
                    return false;
                }

                if (Bkup_MFX_MFXCtrl[i].Para16 != Sav_MFX_MFXCtrl[i].Para16)
                {
                    return false;
                }

                if (Bkup_MFX_MFXCtrl[i].Para17 != Sav_MFX_MFXCtrl[i].Para17)
                {
                    return false;
                }

                if (Bkup_MFX_MFXCtrl[i].Para18 != Sav_MFX_MFXCtrl[i].Para18)
                {
                    return false;
                }

                if (Bkup_MFX_MFXCtrl[i].Para19 != Sav_MFX_MFXCtrl[i].Para19)
                {
                    return false;
                }

                if (Bkup_MFX_MFXCtrl[i].Para20 != Sav_MFX_MFXCtrl[i].Para20)
                {
                    return false;
                }

                if (Bkup_MFX_MFXCtrl[i].Para21 != Sav_MFX_MFXCtrl[i].Para21)
                {
                    return false;
                }

                if (Bkup_MFX_MFXCtrl[i].Para22 != Sav_MFX_MFXCtrl[i].Para22)
                {
                    return false;
                }

                if (Bkup_MFX_MFXCtrl[i].Para23 != Sav_MFX_MFXCtrl[i].Para23)
                {
                    return false;
                }

                if (Bkup_MFX_MFXCtrl[i].Para24 != Sav_MFX_MFXCtrl[i].Para24)
                {
                    return false;
                }

                if (Bkup_MFX_MFXCtrl[i].Para25 != Sav_MFX_MFXCtrl[i].Para25)
                {
                    return false;
                }

                if (Bkup_MFX_MFXCtrl[i].Para26 != Sav_MFX_MFXCtrl[i].Para26)
                {
                    return false;
                }

                if (Bkup_MFX_MFXCtrl[i].Para27 != Sav_MFX_MFXCtrl[i].Para27)
                {
                    return false;
                }


                // Four control routes follow, each written as CtrlSourceN, CtrlDestN and
                // CtrlSensN. All twelve fields are compared independently.
                if (Bkup_MFX_MFXCtrl[i].CtrlSource1 != Sav_MFX_MFXCtrl[i].CtrlSource1)
                {
                    return false;
                }

                if (Bkup_MFX_MFXCtrl[i].CtrlDest1 != Sav_MFX_MFXCtrl[i].CtrlDest1)
                {
                    return false;
                }

                if (Bkup_MFX_MFXCtrl[i].CtrlSens1 != Sav_MFX_MFXCtrl[i].CtrlSens1)
                {
                    return false;
                }

                if (Bkup_MFX_MFXCtrl[i].CtrlSource2 != Sav_MFX_MFXCtrl[i].CtrlSource2)
                {
                    return false;
                }

                if (Bkup_MFX_MFXCtrl[i].CtrlDest2 != Sav_MFX_MFXCtrl[i].CtrlDest2)
                {
                    return false;
                }

                if (Bkup_MFX_MFXCtrl[i].CtrlSens2 != Sav_MFX_MFXCtrl[i].CtrlSens2)
                {
                    return false;
                }

                if (Bkup_MFX_MFXCtrl[i].CtrlSource3 != Sav_MFX_MFXCtrl[i].CtrlSource3)
                {
                    return false;
                }

                if (Bkup_MFX_MFXCtrl[i].CtrlDest3 != Sav_MFX_MFXCtrl[i].CtrlDest3)
                {
                    return false;
                }

                if (Bkup_MFX_MFXCtrl[i].CtrlSens3 != Sav_MFX_MFXCtrl[i].CtrlSens3)
                {
                    return false;
                }

                if (Bkup_MFX_MFXCtrl[i].CtrlSource4 != Sav_MFX_MFXCtrl[i].CtrlSource4)
                {
                    return false;
                }

                if (Bkup_MFX_MFXCtrl[i].CtrlDest4 != Sav_MFX_MFXCtrl[i].CtrlDest4)
                {
                    return false;
                }

                // CtrlSens4 is the last check for the slot. After i = 15 the loop ends and control
                // reaches the final return.
                if (Bkup_MFX_MFXCtrl[i].CtrlSens4 != Sav_MFX_MFXCtrl[i].CtrlSens4)
                {
                    return false;
                }
                #endregion
            }
            #endregion

            // This is reached only when no check above returned, meaning every compared pair
            // matched in every region and on every loop pass. An exception from an index or null
            // access propagates to the caller instead of producing a result.
            return true;
        }
        #endregion
    }
}
