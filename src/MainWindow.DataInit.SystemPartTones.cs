/*
 * Resets the editor's saved-parameter records to fixed starting values, with one method for each
 * record group: system, studio set, one part, and the tone records of the SNA, SNS, SND and PCMS
 * sections. Methods that take only PartNum reset one element of a per-part array, and methods that
 * also take Partial reset one cell of a two-dimensional array indexed [PartNum, Partial], so
 * resetting a whole tone means calling them for each partial. The methods return nothing and share
 * state only through MainWindow's Sav_ fields. SNS_PitchDataInit, PCMS_PMTDataInit and
 * PCMS_PitchDataInit also write fields of the per-part common record that the matching common
 * methods leave alone, so a full reset needs both the common method and the per-partial methods.
 * SNS_InitBtnClickFlag and PCMS_InitBtnClickFlag decide whether the tone name and those common
 * fields are overwritten or kept.
 */
using System;
using System.IO.Ports;
using System.IO.MemoryMappedFiles;
using System.Net.NetworkInformation;
using System.Runtime.ExceptionServices;
using System.Security.Cryptography.X509Certificates;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using Microsoft.Win32;
using System.Diagnostics.PerformanceData;

namespace Integra_7Editor {
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window {
        // For saving/loading purposes

        private void SystemParaDataInit() {
            // Writes fixed values into the single Sav_SystemPara record without reading it first,
            // so earlier values are lost and repeated calls give the same result.
            Sav_SystemPara.MasterLvl = 127;
            Sav_SystemPara.MasterTune = 247;
            Sav_SystemPara.MasterKeyShift = 24;
            Sav_SystemPara.ClockSrc = false;
            Sav_SystemPara.SystemTempo = 100;
            Sav_SystemPara.TempoAssignSrc = true;
            Sav_SystemPara.StudioSetCtrlCh = 15;
            Sav_SystemPara.RxProgChange = true;
            Sav_SystemPara.RxBankSel = true;
            Sav_SystemPara.SYS_2chOutMode = false;
            Sav_SystemPara.SYS_51chCenterSPSw = false;
            Sav_SystemPara.SYS_51chSubWooferSw = false;
            // These four control source numbers (01, 96, 02, 04) repeat the ones
            // StudioSetParaDataInit gives ToneCtrlSrc1 to ToneCtrlSrc4, so changing one set
            // without the other makes the system and the studio set start out different.
            Sav_SystemPara.SystemCtrlSrc1 = 01;
            Sav_SystemPara.SystemCtrlSrc2 = 96;
            Sav_SystemPara.SystemCtrlSrc3 = 02;
            Sav_SystemPara.SystemCtrlSrc4 = 04;
            Sav_SystemPara.CtrlSrcSel = true;
        }

        /// <summary>
        /// Resets the one Sav_StudioSetPara record, including seventeen mute flags (01 to 16 plus
        /// EX) and sixteen phase-lock flags, each held in its own named field.
        /// </summary>
        private void StudioSetParaDataInit() {
            // Keep this name within 16 characters, because the load and save code uses
            // that length for names.
            Sav_StudioSetPara.StudioSetName = "INIT STUDIO";
            // SelectedPart and CompEQCurrent start at 0 while CompEQPart starts at 9, and nothing
            // here ties CompEQPart to the selected part.
            Sav_StudioSetPara.SelectedPart = 0;
            // Uses the same tempo of 100 that SystemParaDataInit gives SystemTempo.
            Sav_StudioSetPara.StudioSetTempo = 100;
            Sav_StudioSetPara.CompEQPart = 9;
            Sav_StudioSetPara.CompEQCurrent = 0;
            Sav_StudioSetPara.ToneCtrlSrc1 = 01;
            Sav_StudioSetPara.ToneCtrlSrc2 = 96;
            Sav_StudioSetPara.ToneCtrlSrc3 = 02;
            Sav_StudioSetPara.ToneCtrlSrc4 = 04;
            // PartSolo holds a number rather than a flag like the mute fields, and it starts at 0.
            Sav_StudioSetPara.PartSolo = 0;
            // Because each part has its own mute field instead of an array entry, code that
            // handles every part has to name each field; PartMuteEX has no matching PhaseLock
            // field.
            Sav_StudioSetPara.PartMute01 = false;
            Sav_StudioSetPara.PartMute02 = false;
            Sav_StudioSetPara.PartMute03 = false;
            Sav_StudioSetPara.PartMute04 = false;
            Sav_StudioSetPara.PartMute05 = false;
            Sav_StudioSetPara.PartMute06 = false;
            Sav_StudioSetPara.PartMute07 = false;
            Sav_StudioSetPara.PartMute08 = false;
            Sav_StudioSetPara.PartMute09 = false;
            Sav_StudioSetPara.PartMute10 = false;
            Sav_StudioSetPara.PartMute11 = false;
            Sav_StudioSetPara.PartMute12 = false;
            Sav_StudioSetPara.PartMute13 = false;
            Sav_StudioSetPara.PartMute14 = false;
            Sav_StudioSetPara.PartMute15 = false;
            Sav_StudioSetPara.PartMute16 = false;
            Sav_StudioSetPara.PartMuteEX = false;
            Sav_StudioSetPara.PhaseLock01 = false;
            Sav_StudioSetPara.PhaseLock02 = false;
            Sav_StudioSetPara.PhaseLock03 = false;
            Sav_StudioSetPara.PhaseLock04 = false;
            Sav_StudioSetPara.PhaseLock05 = false;
            Sav_StudioSetPara.PhaseLock06 = false;
            Sav_StudioSetPara.PhaseLock07 = false;
            Sav_StudioSetPara.PhaseLock08 = false;
            Sav_StudioSetPara.PhaseLock09 = false;
            Sav_StudioSetPara.PhaseLock10 = false;
            Sav_StudioSetPara.PhaseLock11 = false;
            Sav_StudioSetPara.PhaseLock12 = false;
            Sav_StudioSetPara.PhaseLock13 = false;
            Sav_StudioSetPara.PhaseLock14 = false;
            Sav_StudioSetPara.PhaseLock15 = false;
            Sav_StudioSetPara.PhaseLock16 = false;
        }

        /// <summary>
        /// Resets one element of Sav_PartPara. PartNum is used directly as the index with no range
        /// check, so an index outside the array throws IndexOutOfRangeException on the first
        /// assignment, before any field is written.
        /// </summary>
        private void PartParaDataInit(int PartNum) {
            Sav_PartPara[PartNum].Tone_Type = 0;
            Sav_PartPara[PartNum].Tone_Bank = 0;
            Sav_PartPara[PartNum].Tone_Tone = 0;
            Sav_PartPara[PartNum].LevelCh_Level = 100;
            Sav_PartPara[PartNum].LevelCh_Pan = 64;
            Sav_PartPara[PartNum].LevelCh_ChoSendLvl = 0;
            // Index 16 is the only part whose reverb send starts at 0. For example, PartNum 3 gets
            // 20 and PartNum 16 gets 0.
            if (PartNum != 16) {
                Sav_PartPara[PartNum].LevelCh_RevSendLvl = 20;
            } else {
                Sav_PartPara[PartNum].LevelCh_RevSendLvl = 0;
            }
            Sav_PartPara[PartNum].LevelCh_OutputAssign = 0;
            Sav_PartPara[PartNum].LevelCh_RxSw = true;
            // The receive channel is the part index cast to Byte: PartNum 0 gives 0, PartNum 15
            // gives 15 and PartNum 16 gives 16.
            Sav_PartPara[PartNum].LevelCh_RxCh = (Byte)PartNum;
            Sav_PartPara[PartNum].LevelCh_MonoPoly = 0x02;
            Sav_PartPara[PartNum].LevelCh_LegatoSw = 0x02;
            Sav_PartPara[PartNum].LevelCh_VoiceReserve = 0x00;
            Sav_PartPara[PartNum].EQ_Sw = false;
            Sav_PartPara[PartNum].EQ_LowFreq = 1;
            Sav_PartPara[PartNum].EQ_LowGain = 15;
            Sav_PartPara[PartNum].EQ_MidFreq = 7;
            Sav_PartPara[PartNum].EQ_MidGain = 15;
            Sav_PartPara[PartNum].EQ_MidQ = 0;
            Sav_PartPara[PartNum].EQ_HighFreq = 1;
            Sav_PartPara[PartNum].EQ_HighGain = 15;
            Sav_PartPara[PartNum].Keyboard_KeyFadeUpper = 0;
            // Keys span 0 to 127 with no fade at either edge, and the velocity range below tops
            // out at 126, not 127. PCMS_PMTDataInit uses the same 127 and 126 pair for each
            // partial.
            Sav_PartPara[PartNum].Keyboard_KeyRangeUpper = 127;
            Sav_PartPara[PartNum].Keyboard_KeyRangeLower = 0;
            Sav_PartPara[PartNum].Keyboard_KeyFadeLower = 0;
            Sav_PartPara[PartNum].Keyboard_VeloFadeUpper = 0;
            Sav_PartPara[PartNum].Keyboard_VeloRangeUpper = 126;
            Sav_PartPara[PartNum].Keyboard_VeloRangeLower = 0;
            Sav_PartPara[PartNum].Keyboard_VeloFadeLower = 0;
            Sav_PartPara[PartNum].Keyboard_VeloSensOffset = 63;
            // The octave shift 3, coarse tune 48 and fine tune 50 set here are the same numbers
            // PCMS_CommonDataInit and PCMS_PitchDataInit use, and SNA_CommonDataInit also gives
            // OctShift 3.
            Sav_PartPara[PartNum].Pitch_OctShift = 0x03;
            Sav_PartPara[PartNum].Pitch_CoarseTune = 48;
            Sav_PartPara[PartNum].Pitch_FineTune = 50;
            Sav_PartPara[PartNum].Pitch_BendRange = 25;
            Sav_PartPara[PartNum].Pitch_PortaSw = 0x02;
            Sav_PartPara[PartNum].Pitch_PortaTime = 128;
            Sav_PartPara[PartNum].Offset_Cutoff = 64;
            Sav_PartPara[PartNum].Offset_Reso = 64;
            Sav_PartPara[PartNum].Offset_Attack = 64;
            Sav_PartPara[PartNum].Offset_Decay = 64;
            Sav_PartPara[PartNum].Offset_Release = 64;
            Sav_PartPara[PartNum].Offset_VibRate = 64;
            Sav_PartPara[PartNum].Offset_VibDepth = 64;
            Sav_PartPara[PartNum].Offset_VibDelay = 64;
            // Scale_Type and Scale_Key are each set once, then all twelve per-note tune fields get
            // the same 64.
            Sav_PartPara[PartNum].Scale_Type = 0x01;
            Sav_PartPara[PartNum].Scale_Key = 0x00;
            Sav_PartPara[PartNum].Scale_TuneC = 64;
            Sav_PartPara[PartNum].Scale_TuneCSharp = 64;
            Sav_PartPara[PartNum].Scale_TuneD = 64;
            Sav_PartPara[PartNum].Scale_TuneEFlat = 64;
            Sav_PartPara[PartNum].Scale_TuneE = 64;
            Sav_PartPara[PartNum].Scale_TuneF = 64;
            Sav_PartPara[PartNum].Scale_TuneFSharp = 64;
            Sav_PartPara[PartNum].Scale_TuneG = 64;
            Sav_PartPara[PartNum].Scale_TuneGSharp = 64;
            Sav_PartPara[PartNum].Scale_TuneA = 64;
            Sav_PartPara[PartNum].Scale_TuneBFlat = 64;
            Sav_PartPara[PartNum].Scale_TuneB = 64;
            // All ten MIDI receive switches start on; the velocity curve is the only number in
            // this group, and it starts at 0.
            Sav_PartPara[PartNum].MIDI_RxProgChange = true;
            Sav_PartPara[PartNum].MIDI_RxBankSel = true;
            Sav_PartPara[PartNum].MIDI_RxPitchBend = true;
            Sav_PartPara[PartNum].MIDI_RxPolyKeyPress = true;
            Sav_PartPara[PartNum].MIDI_RxChPress = true;
            Sav_PartPara[PartNum].MIDI_RxModulation = true;
            Sav_PartPara[PartNum].MIDI_RxVolume = true;
            Sav_PartPara[PartNum].MIDI_RxPan = true;
            Sav_PartPara[PartNum].MIDI_RxExpression = true;
            Sav_PartPara[PartNum].MIDI_RxHold_1 = true;
            Sav_PartPara[PartNum].MIDI_VeloCurve = 0x00;
        }

        /// <summary>
        /// Resets one Sav_SNA_Common element. Unlike SNS_CommonDataInit and PCMS_CommonDataInit, it
        /// checks no flag, so ToneName is overwritten on every call.
        /// </summary>
        private void SNA_CommonDataInit(int PartNum) {
            Sav_SNA_Common[PartNum].ToneName = "INIT TONE";
            Sav_SNA_Common[PartNum].ToneCategory = 0;
            Sav_SNA_Common[PartNum].PhraseNum = 0;
            Sav_SNA_Common[PartNum].PhraseOctShift = 3;
            // This tone level is 127, the same as the PCMS common record, while the SNS common
            // record starts at 100.
            Sav_SNA_Common[PartNum].ToneLvl = 127;
            Sav_SNA_Common[PartNum].MonoPoly = true;

            // OctShift starts at 3 like PhraseOctShift above, and the five offsets and three
            // vibrato values all share 64.
            Sav_SNA_Common[PartNum].OctShift = 3;
            Sav_SNA_Common[PartNum].CutoffOffset = 64;
            Sav_SNA_Common[PartNum].ResonanceOffset = 64;
            Sav_SNA_Common[PartNum].AttackOffset = 64;
            Sav_SNA_Common[PartNum].ReleaseOffset = 64;
            Sav_SNA_Common[PartNum].PortaTimeOffset = 64;
            Sav_SNA_Common[PartNum].VibratoRate = 64;
            Sav_SNA_Common[PartNum].VibratoDepth = 64;
            Sav_SNA_Common[PartNum].VibratoDelay = 64;
        }

        /// <summary>
        /// Resets one Sav_SNA_Inst element. It is kept per part, not per partial. Para01 to Para06
        /// get their own values, and Para07 to Para22 all start at 0.
        /// </summary>
        private void SNA_InstDataInit(int PartNum) {
            Sav_SNA_Inst[PartNum].InstBank = 0;
            Sav_SNA_Inst[PartNum].Inst = 0;
            Sav_SNA_Inst[PartNum].Para01 = 64;
            Sav_SNA_Inst[PartNum].Para02 = 64;
            Sav_SNA_Inst[PartNum].Para03 = 2;
            Sav_SNA_Inst[PartNum].Para04 = 63;
            Sav_SNA_Inst[PartNum].Para05 = 0;
            Sav_SNA_Inst[PartNum].Para06 = 5;
            Sav_SNA_Inst[PartNum].Para07 = 0;
            Sav_SNA_Inst[PartNum].Para08 = 0;
            Sav_SNA_Inst[PartNum].Para09 = 0;
            Sav_SNA_Inst[PartNum].Para10 = 0;
            Sav_SNA_Inst[PartNum].Para11 = 0;
            Sav_SNA_Inst[PartNum].Para12 = 0;
            Sav_SNA_Inst[PartNum].Para13 = 0;
            Sav_SNA_Inst[PartNum].Para14 = 0;
            Sav_SNA_Inst[PartNum].Para15 = 0;
            Sav_SNA_Inst[PartNum].Para16 = 0;
            Sav_SNA_Inst[PartNum].Para17 = 0;
            Sav_SNA_Inst[PartNum].Para18 = 0;
            Sav_SNA_Inst[PartNum].Para19 = 0;
            Sav_SNA_Inst[PartNum].Para20 = 0;
            Sav_SNA_Inst[PartNum].Para21 = 0;
            Sav_SNA_Inst[PartNum].Para22 = 0;
        }

        /// <summary>
        /// Resets one Sav_SNS_Common element. When SNS_InitBtnClickFlag is true, the tone name is
        /// kept but every other field here is still overwritten; when it is false, the name also
        /// becomes "INIT TONE". OctShift and both bend ranges of this record are set in
        /// SNS_PitchDataInit, not here.
        /// </summary>
        private void SNS_CommonDataInit(int PartNum) {
            if (SNS_InitBtnClickFlag == false) {
                Sav_SNS_Common[PartNum].ToneName = "INIT TONE";
            }
            Sav_SNS_Common[PartNum].ToneCategory = 0;
            Sav_SNS_Common[PartNum].PhraseNum = 0;
            Sav_SNS_Common[PartNum].PhraseOctShift = 3;
            Sav_SNS_Common[PartNum].ToneLvl = 100;
            Sav_SNS_Common[PartNum].RingSw = false;
            Sav_SNS_Common[PartNum].WaveShape = 0;
            Sav_SNS_Common[PartNum].AnalogFeel = 0;
            Sav_SNS_Common[PartNum].UnisonSw = false;
            Sav_SNS_Common[PartNum].UnisonSize = 3;
            Sav_SNS_Common[PartNum].MonoPoly = false;
            Sav_SNS_Common[PartNum].LegatoSw = true;
            Sav_SNS_Common[PartNum].PortaSw = false;
            Sav_SNS_Common[PartNum].PortaTime = 20;
            Sav_SNS_Common[PartNum].PortaMode = true;
        }
        /// <summary>
        /// Resets one Sav_SNS_OSC cell. Only partial index 0 starts switched on: Partial 0 gets
        /// PartialSw true and any other index gets false, so a loop over the partials that includes
        /// 0 leaves that partial as the only one on.
        /// </summary>
        private void SNS_OSCDataInit(int PartNum, int Partial) {
            if (Partial == 0) {
                Sav_SNS_OSC[PartNum,Partial].PartialSw = true;
            } else {
            Sav_SNS_OSC[PartNum, Partial].PartialSw = false;
            }
            Sav_SNS_OSC[PartNum, Partial].Wave = 0;
            Sav_SNS_OSC[PartNum, Partial].WaveVariation = 0;
            // Every partial gets the same wave number 44, gain, pulse width values and detune;
            // PartialSw is the only field that differs between partials.
            Sav_SNS_OSC[PartNum, Partial].WaveNum = 44;
            Sav_SNS_OSC[PartNum, Partial].WaveGain = 1;
            Sav_SNS_OSC[PartNum, Partial].PWMDepth = 0;
            Sav_SNS_OSC[PartNum, Partial].PulseWidth = 0;
            Sav_SNS_OSC[PartNum, Partial].PulseWidthShift = 127;
            Sav_SNS_OSC[PartNum, Partial].SuperSawDetune = 0;
        }

        /// <summary>
        /// Besides the per-partial pitch cell, this writes the part's Sav_SNS_Common octave shift
        /// and both bend ranges. When it is called once per partial, those three fields get the
        /// same values each time, which ends the same as writing them once.
        /// </summary>
        private void SNS_PitchDataInit(int PartNum, int Partial) {
            Sav_SNS_Pitch[PartNum, Partial].OSCPitch = 24;
            Sav_SNS_Pitch[PartNum, Partial].OSCDetune = 50;
            Sav_SNS_Pitch[PartNum, Partial].PitchEnvAtkTime = 0;
            Sav_SNS_Pitch[PartNum, Partial].PitchEnvDecayTime = 0;
            Sav_SNS_Pitch[PartNum, Partial].PitchEnvDepth = 63;
            // Only this block resets OctShift and the bend ranges of the common record. If
            // SNS_PitchDataInit is skipped, or the flag is true, those three fields keep their
            // earlier values even through an otherwise full reset.
            if (SNS_InitBtnClickFlag == false) {
                Sav_SNS_Common[PartNum].OctShift = 3;
                Sav_SNS_Common[PartNum].PitchBendRangeDown = 0x02;
                Sav_SNS_Common[PartNum].PitchBendRangeUp = 0x02;
            }
        }

        /// <summary>
        /// Resets one Sav_SNS_Filter cell with the same values for every partial; FilterCutoffKF
        /// uses 0xA (10), the same number SNS_AMPDataInit gives AMPLvlKeyFollow.
        /// </summary>
        private void SNS_FilterDataInit(int PartNum, int Partial) {
            Sav_SNS_Filter[PartNum, Partial].FilterMode = 1;
            Sav_SNS_Filter[PartNum, Partial].FilterSlope = true;
            Sav_SNS_Filter[PartNum, Partial].FilterCutoff = 127;
            Sav_SNS_Filter[PartNum, Partial].FilterCutoffKF = 0xA;
            Sav_SNS_Filter[PartNum, Partial].FilterEnvV_Sens = 63;
            Sav_SNS_Filter[PartNum, Partial].FilterResonance = 0;
            Sav_SNS_Filter[PartNum, Partial].FilterEnvAttack = 0;
            Sav_SNS_Filter[PartNum, Partial].FilterEnvDecay = 36;
            Sav_SNS_Filter[PartNum, Partial].FilterEnvSustain = 0;
            Sav_SNS_Filter[PartNum, Partial].FilterEnvRelease = 0;
            Sav_SNS_Filter[PartNum, Partial].FilterEnvDepth = 63;
            Sav_SNS_Filter[PartNum, Partial].HPFCutoff = 0;
        }

        /// <summary>
        /// Resets one Sav_SNS_AMP cell. The envelope starts with attack, decay and release at 0 and
        /// sustain at 0x7F (127).
        /// </summary>
        private void SNS_AMPDataInit(int PartNum, int Partial) {
            Sav_SNS_AMP[PartNum, Partial].AMPLvl = 100;
            Sav_SNS_AMP[PartNum, Partial].AMPLvlV_Sens = 82;
            Sav_SNS_AMP[PartNum, Partial].AMPPan = 0x40;
            Sav_SNS_AMP[PartNum, Partial].AMPLvlKeyFollow = 0xA;
            Sav_SNS_AMP[PartNum, Partial].AMPEnvAttack = 0;
            Sav_SNS_AMP[PartNum, Partial].AMPEnvDecay = 0;
            Sav_SNS_AMP[PartNum, Partial].AMPEnvSustain = 0x7F;
            Sav_SNS_AMP[PartNum, Partial].AMPEnvRelease = 0;
        }

        /// <summary>
        /// Resets one Sav_SNS_LFO cell. The four depths share 63, and the rate is 0x51 (81). Tempo
        /// sync starts off, but a sync note of 17 is still stored.
        /// </summary>
        private void SNS_LFODataInit(int PartNum, int Partial) {
            Sav_SNS_LFO[PartNum, Partial].LFOShape = 0;
            Sav_SNS_LFO[PartNum, Partial].LFORate = 0x51;
            Sav_SNS_LFO[PartNum, Partial].LFOTempoSyncSw = false;
            Sav_SNS_LFO[PartNum, Partial].LFOTempoSyncNote = 17;
            Sav_SNS_LFO[PartNum, Partial].LFOFadeTime = 0;
            Sav_SNS_LFO[PartNum, Partial].LFOKeyTrigger = false;
            Sav_SNS_LFO[PartNum, Partial].LFOPitchDepth = 63;
            Sav_SNS_LFO[PartNum, Partial].LFOFilterDepth = 63;
            Sav_SNS_LFO[PartNum, Partial].LFOAMPDepth = 63;
            Sav_SNS_LFO[PartNum, Partial].LFOPanDepth = 63;
        }

        /// <summary>
        /// Resets one Sav_SNS_ModLFO_AT cell. Compared with SNS_LFODataInit, the rate is 0x58 (88)
        /// rather than 0x51 and the pitch depth is 79 rather than 63, while ModLFORateCtrl is 81,
        /// the same number as the plain LFO rate.
        /// </summary>
        private void SNS_ModLFO_ATDataInit(int PartNum, int Partial) {
            Sav_SNS_ModLFO_AT[PartNum, Partial].ModLFOShape = 0;
            Sav_SNS_ModLFO_AT[PartNum, Partial].ModLFORate = 0x58;
            Sav_SNS_ModLFO_AT[PartNum, Partial].ModLFOTempoSyncSw = false;
            Sav_SNS_ModLFO_AT[PartNum, Partial].ModLFOTempoSyncNote = 17;
            Sav_SNS_ModLFO_AT[PartNum, Partial].ModLFOPitchDepth = 79;
            Sav_SNS_ModLFO_AT[PartNum, Partial].ModLFOFilterDepth = 63;
            Sav_SNS_ModLFO_AT[PartNum, Partial].ModLFOAMPDepth = 63;
            Sav_SNS_ModLFO_AT[PartNum, Partial].ModLFOPanDepth = 63;
            Sav_SNS_ModLFO_AT[PartNum, Partial].ModLFORateCtrl = 81;
            Sav_SNS_ModLFO_AT[PartNum, Partial].CutoffATSens = 72;
            Sav_SNS_ModLFO_AT[PartNum, Partial].LevelATSens = 73;
        }

        /// <summary>
        /// Resets one Sav_SNS_MISC element, kept per part rather than per partial; the three
        /// interval sensitivities and the loop mode start at 0.
        /// </summary>
        private void SNS_MISCDataInit(int PartNum) {
            Sav_SNS_MISC[PartNum].AtkTimeIntervalSens = 0x00;
            Sav_SNS_MISC[PartNum].ReleaseTimeIntervalSens = 0x00;
            Sav_SNS_MISC[PartNum].PortaTimeIntervalSens = 0x00;
            Sav_SNS_MISC[PartNum].EnvLoopMode = 0x00;
            Sav_SNS_MISC[PartNum].EnvLoopSyncNote = 11;
            Sav_SNS_MISC[PartNum].ChromaticPorta = false;
        }

        /// <summary>
        /// Resets one Sav_SND_Common element. Like the SNA common method, it always overwrites the
        /// name, here with "INIT KIT". CurrentPartial starts at 9 as a stored number and is not
        /// taken from the instrument array.
        /// </summary>
        private void SND_CommonDataInit(int PartNum) {
            Sav_SND_Common[PartNum].ToneName = "INIT KIT";
            Sav_SND_Common[PartNum].PhraseNum = 0;
            Sav_SND_Common[PartNum].DrumKitLvl = 100;
            Sav_SND_Common[PartNum].AmbienceLvl = 64;
            Sav_SND_Common[PartNum].CurrentPartial = 9;
        }

        /// <summary>
        /// Resets one Sav_SND_Inst cell at [PartNum, Partial]. Every partial gets identical values,
        /// including Inst 1, so after a loop no partial differs from another.
        /// </summary>
        private void SND_InstDataInit(int PartNum, int Partial) {
            Sav_SND_Inst[PartNum, Partial].InstBank = 0;
            Sav_SND_Inst[PartNum, Partial].Inst = 1;
            Sav_SND_Inst[PartNum, Partial].Lvl = 100;
            Sav_SND_Inst[PartNum, Partial].Pan = 64;
            Sav_SND_Inst[PartNum, Partial].ChorusSendLvl = 0;
            Sav_SND_Inst[PartNum, Partial].ReverbSendLvl = 64;
            Sav_SND_Inst[PartNum, Partial].Tune = 120;
            Sav_SND_Inst[PartNum, Partial].Attack = 100;
            Sav_SND_Inst[PartNum, Partial].Decay = 63;
            Sav_SND_Inst[PartNum, Partial].Brilliance = 15;
            Sav_SND_Inst[PartNum, Partial].Variation = 0;
            Sav_SND_Inst[PartNum, Partial].DynamicRange = 32;
            Sav_SND_Inst[PartNum, Partial].StereoWidth = 127;
            Sav_SND_Inst[PartNum, Partial].OutputAssign = 0;
        }

        /// <summary>
        /// Resets one Sav_PCMS_Common element. As in SNS_CommonDataInit, a true
        /// PCMS_InitBtnClickFlag keeps the tone name. The PMT structure, booster and bend range
        /// fields of this record are set in PCMS_PMTDataInit and PCMS_PitchDataInit, not here.
        /// </summary>
        private void PCMS_CommonDataInit(int PartNum) {
            if (PCMS_InitBtnClickFlag == false) {
                Sav_PCMS_Common[PartNum].ToneName = "INIT TONE";
            }
            Sav_PCMS_Common[PartNum].ToneCategory = 0;
            Sav_PCMS_Common[PartNum].PhraseNum = 0;
            Sav_PCMS_Common[PartNum].PhraseOctShift = 3;
            Sav_PCMS_Common[PartNum].ToneLvl = 127;
            Sav_PCMS_Common[PartNum].TonePan = 64;
            Sav_PCMS_Common[PartNum].TonePriority = false;
            Sav_PCMS_Common[PartNum].OctShift = 3;
            // Coarse tune 48 and fine tune 50 are the same numbers PartParaDataInit gives the part
            // and PCMS_PitchDataInit gives each partial.
            Sav_PCMS_Common[PartNum].ToneCoarseTune = 48;
            Sav_PCMS_Common[PartNum].ToneFineTune = 50;
            Sav_PCMS_Common[PartNum].StretchTuneDepth = 0;
            Sav_PCMS_Common[PartNum].AnalogFeel = 0;
            // These five offsets start at 63, while the SNA common offsets start at 64.
            Sav_PCMS_Common[PartNum].CutoffOffset = 63;
            Sav_PCMS_Common[PartNum].ResonanceOffset = 63;
            Sav_PCMS_Common[PartNum].AttackTimeOffset = 63;
            Sav_PCMS_Common[PartNum].ReleaseTimeOffset = 63;
            Sav_PCMS_Common[PartNum].VelocitySensOffset = 63;
            Sav_PCMS_Common[PartNum].MonoPoly = true;
            Sav_PCMS_Common[PartNum].LegatoSw = false;
            Sav_PCMS_Common[PartNum].LegatoRetrigger = false;
            Sav_PCMS_Common[PartNum].PortaSw = false;
            Sav_PCMS_Common[PartNum].PortaMode = false;
            Sav_PCMS_Common[PartNum].PortaType = false;
            Sav_PCMS_Common[PartNum].PortaStart = false;
            Sav_PCMS_Common[PartNum].PortaTime = 20;
            Sav_PCMS_Common[PartNum].LFO_Current = 0;
        }

        /// <summary>
        /// Resets one Sav_PCMS_Wave cell. As in SNS_OSCDataInit, only partial 0 is switched on, and
        /// every partial gets WaveNumL 1 and WaveNumR 0.
        /// </summary>
        private void PCMS_WaveDataInit(int PartNum, int Partial) {
            if (Partial == 0) {
                Sav_PCMS_Wave[PartNum,Partial].PartialSw = true;
            } else {
            Sav_PCMS_Wave[PartNum, Partial].PartialSw = false;
            }
            Sav_PCMS_Wave[PartNum, Partial].WaveGroup = 0;
            Sav_PCMS_Wave[PartNum, Partial].WaveNumL = 1;
            Sav_PCMS_Wave[PartNum, Partial].WaveNumR = 0;
            Sav_PCMS_Wave[PartNum, Partial].WaveGain = 1;
            Sav_PCMS_Wave[PartNum, Partial].WaveTempoSync = false;
            Sav_PCMS_Wave[PartNum, Partial].FXMSw = false;
            Sav_PCMS_Wave[PartNum, Partial].FXMColor = 0;
            Sav_PCMS_Wave[PartNum, Partial].FXMDepth = 0;
            Sav_PCMS_Wave[PartNum, Partial].PartialDelayMode = 0;
            Sav_PCMS_Wave[PartNum, Partial].PartialDelayTime = 0;
        }

        /// <summary>
        /// Writes the per-part PMT fields of Sav_PCMS_Common only when PCMS_InitBtnClickFlag is
        /// false, then always resets the per-partial ranges. When it is called for each partial,
        /// the common fields get the same values each time.
        /// </summary>
        private void PCMS_PMTDataInit(int PartNum, int Partial) {
            if (PCMS_InitBtnClickFlag == false) {
                Sav_PCMS_Common[PartNum].PMT_StructureType12 = 0;
                Sav_PCMS_Common[PartNum].PMT_StructureType34 = 0;
                Sav_PCMS_Common[PartNum].PMT_Booster12 = 0;
                Sav_PCMS_Common[PartNum].PMT_Booster34 = 0;
                Sav_PCMS_Common[PartNum].PMT_VeloCtrl = 1;
                Sav_PCMS_Common[PartNum].PMT_CtrlSw = false;
            }
            // These are the same range values PartParaDataInit gives the part keyboard: keys 0 to
            // 127, velocity 0 to 126 and no fades.
            Sav_PCMS_PMT[PartNum, Partial].KeyFadeUpper = 0;
            Sav_PCMS_PMT[PartNum, Partial].KeyRangeUpper = 127;
            Sav_PCMS_PMT[PartNum, Partial].KeyRangeLower = 0;
            Sav_PCMS_PMT[PartNum, Partial].KeyFadeLower = 0;
            Sav_PCMS_PMT[PartNum, Partial].VeloFadeUpper = 0;
            Sav_PCMS_PMT[PartNum, Partial].VeloRangeUpper = 126;
            Sav_PCMS_PMT[PartNum, Partial].VeloRangeLower = 0;
            Sav_PCMS_PMT[PartNum, Partial].VeloFadeLower = 0;
        }

        /// <summary>
        /// Resets one Sav_PCMS_Pitch cell. The pitch envelope levels go 63, 33, 93, 63, 63 from
        /// Lvl0 to Lvl4, so they start and end at the same level.
        /// </summary>
        private void PCMS_PitchDataInit(int PartNum, int Partial) {
            Sav_PCMS_Pitch[PartNum, Partial].PartialCoarseTune = 48;
            Sav_PCMS_Pitch[PartNum, Partial].PartialFineTune = 50;
            Sav_PCMS_Pitch[PartNum, Partial].RandomPitchDepth = 0x00;
            Sav_PCMS_Pitch[PartNum, Partial].PitchKF = 30;
            Sav_PCMS_Pitch[PartNum, Partial].PitchEnvDepth = 12;
            Sav_PCMS_Pitch[PartNum, Partial].PitchEnvVSens = 63;
            Sav_PCMS_Pitch[PartNum, Partial].PitchEnvT1VSens = 63;
            Sav_PCMS_Pitch[PartNum, Partial].PitchEnvT4VSens = 63;
            Sav_PCMS_Pitch[PartNum, Partial].PitchEnvTimeKF = 10;
            Sav_PCMS_Pitch[PartNum, Partial].PitchEnvLvl0 = 63;
            Sav_PCMS_Pitch[PartNum, Partial].PitchEnvLvl1 = 33;
            Sav_PCMS_Pitch[PartNum, Partial].PitchEnvTime1 = 40;
            Sav_PCMS_Pitch[PartNum, Partial].PitchEnvLvl2 = 93;
            Sav_PCMS_Pitch[PartNum, Partial].PitchEnvTime2 = 80;
            Sav_PCMS_Pitch[PartNum, Partial].PitchEnvLvl3 = 63;
            Sav_PCMS_Pitch[PartNum, Partial].PitchEnvTime3 = 40;
            Sav_PCMS_Pitch[PartNum, Partial].PitchEnvLvl4 = 63;
            Sav_PCMS_Pitch[PartNum, Partial].PitchEnvTime4 = 00;
            // Follows the same guarded pattern as SNS_PitchDataInit: with the flag true, the
            // part's bend ranges survive the reset.
            if (PCMS_InitBtnClickFlag == false) {
                Sav_PCMS_Common[PartNum].Pitch_BendRangeDown = 2;
                Sav_PCMS_Common[PartNum].Pitch_BendRangeUp = 2;
            }
        }

        /// <summary>
        /// Resets one Sav_PCMS_TVF cell. The filter envelope levels go 0, 127, 127, 127, 0 from
        /// Lvl0 to Lvl4, and the velocity sensitivities share 63.
        /// </summary>
        private void PCMS_TVFDataInit(int PartNum, int Partial) {
            Sav_PCMS_TVF[PartNum, Partial].FilterType = 1;
            Sav_PCMS_TVF[PartNum, Partial].CutoffFreq = 127;
            Sav_PCMS_TVF[PartNum, Partial].Resonance = 0x00;
            Sav_PCMS_TVF[PartNum, Partial].CutoffKF = 20;
            Sav_PCMS_TVF[PartNum, Partial].CutoffVCurve = 1;
            Sav_PCMS_TVF[PartNum, Partial].CutoffVSens = 63;
            Sav_PCMS_TVF[PartNum, Partial].ResonanceVSens = 63;
            Sav_PCMS_TVF[PartNum, Partial].TVFEnvDepth = 63;
            Sav_PCMS_TVF[PartNum, Partial].TVFEnvVCurve = 1;
            Sav_PCMS_TVF[PartNum, Partial].TVFEnvVSens = 63;
            Sav_PCMS_TVF[PartNum, Partial].TVFEnvT1VSens = 63;
            Sav_PCMS_TVF[PartNum, Partial].TVFEnvT4VSens = 63;
            Sav_PCMS_TVF[PartNum, Partial].TVFEnvTimeKF = 10;
            Sav_PCMS_TVF[PartNum, Partial].TVFEnvLvl0 = 00;
            Sav_PCMS_TVF[PartNum, Partial].TVFEnvLvl1 = 127;
            Sav_PCMS_TVF[PartNum, Partial].TVFEnvTime1 = 0;
            Sav_PCMS_TVF[PartNum, Partial].TVFEnvLvl2 = 127;
            Sav_PCMS_TVF[PartNum, Partial].TVFEnvTime2 = 10;
            Sav_PCMS_TVF[PartNum, Partial].TVFEnvLvl3 = 127;
            Sav_PCMS_TVF[PartNum, Partial].TVFEnvTime3 = 10;
            Sav_PCMS_TVF[PartNum, Partial].TVFEnvLvl4 = 00;
            Sav_PCMS_TVF[PartNum, Partial].TVFEnvTime4 = 64;
        }

        /// <summary>
        /// Resets one Sav_PCMS_TVA cell. It sets three envelope levels, all 127, and four envelope
        /// times. Level velocity sensitivity is 95, while the two envelope time sensitivities use
        /// 63.
        /// </summary>
        private void PCMS_TVADataInit(int PartNum, int Partial) {
            Sav_PCMS_TVA[PartNum, Partial].PartialLvl = 127;
            Sav_PCMS_TVA[PartNum, Partial].LvlVCurve = 1;
            Sav_PCMS_TVA[PartNum, Partial].LvlVSens = 95;
            Sav_PCMS_TVA[PartNum, Partial].BiasLvl = 10;
            Sav_PCMS_TVA[PartNum, Partial].BiasPosition = 60;
            Sav_PCMS_TVA[PartNum, Partial].BiasDirection = 0x03;
            Sav_PCMS_TVA[PartNum, Partial].PartialPan = 0x40;
            Sav_PCMS_TVA[PartNum, Partial].PanKF = 0x0A;
            Sav_PCMS_TVA[PartNum, Partial].RandomPanDepth = 0x00;
            Sav_PCMS_TVA[PartNum, Partial].AlternatePanDepth = 0x3F;
            Sav_PCMS_TVA[PartNum, Partial].TVAEnvT1VSens = 63;
            Sav_PCMS_TVA[PartNum, Partial].TVAEnvT4VSens = 63;
            Sav_PCMS_TVA[PartNum, Partial].TVAEnvTimeKF = 10;
            Sav_PCMS_TVA[PartNum, Partial].TVAEnvLvl1 = 127;
            Sav_PCMS_TVA[PartNum, Partial].TVAEnvTime1 = 0;
            Sav_PCMS_TVA[PartNum, Partial].TVAEnvLvl2 = 127;
            Sav_PCMS_TVA[PartNum, Partial].TVAEnvTime2 = 10;
            Sav_PCMS_TVA[PartNum, Partial].TVAEnvLvl3 = 127;
            Sav_PCMS_TVA[PartNum, Partial].TVAEnvTime3 = 10;
            Sav_PCMS_TVA[PartNum, Partial].TVAEnvTime4 = 10;
        }
    }
}
