using System.Windows;

namespace Integra_7Editor
{
    public partial class MainWindow
    {
        //パラメーター構造体
        private struct SNA_Common
        {
            /// <summary>
            /// Each struct holds one group of settings in memory, and a field's type sets its
            /// range: byte fields hold 0 to 255 and short fields hold -32768 to 32767.
            /// </summary>
            public string ToneName;         //トーン名
            public byte ToneCategory;       //トーンカテゴリー
            public byte PhraseNum;          //フレーズ番号
            public byte PhraseOctShift;     //フレーズオクターブシフト
            /// <summary>
            /// Some fields here have no comment of their own; their names follow those in
            /// SNS_Common, which has matching members.
            /// </summary>
            public byte ToneLvl;
            public bool MonoPoly;
            public byte OctShift;
            public byte CutoffOffset;       //アクションカット周波数
            public byte ResonanceOffset;    //アクションレゾナンス
            public byte AttackOffset;       //アタックタイム
            public byte ReleaseOffset;      //リリースタイム
            public byte PortaTimeOffset;    //アクションポルタメントタイム
            public byte VibratoRate;
            public byte VibratoDepth;
            public byte VibratoDelay;
        }

        //パラメーター構造体
        private struct SNA_Inst
        {
            /// <summary>
            /// InstBank and Inst go together as the MSB and LSB of the instrument sound selection,
            /// so change them as a pair.
            /// </summary>
            public byte InstBank;   //楽器音色MSB
            public byte Inst;       //楽器音色LSB
            /// <summary>
            /// The hex in each comment steps by 2 per parameter, from 3B32 to 3B5C, so the 22
            /// fields line up one-to-one with those values. Adding or removing a field breaks that
            /// match.
            /// </summary>
            public byte Para01;     //3B32			1バイトデータ
            public byte Para02;     //3B34
            public byte Para03;     //3B36
            public byte Para04;     //3B38
            public byte Para05;     //3B3A
            public byte Para06;     //3B3C
            public byte Para07;     //3B3E
            public byte Para08;     //3B40
            public byte Para09;     //3B42
            public byte Para10;     //3B44
            public byte Para11;     //3B46
            public byte Para12;     //3B48
            public byte Para13;     //3B4A
            public byte Para14;     //3B4C
            public byte Para15;     //3B4E
            public byte Para16;     //3B50
            public byte Para17;     //3B52
            public byte Para18;     //3B54
            public byte Para19;     //3B56
            public byte Para20;     //3B58
            public byte Para21;     //3B5A
            public byte Para22;     //3B5C

        }

        //パラメーター構造体
        private struct SND_Common
        {
            /// <summary>
            /// Unlike SNA_Common and SNS_Common, this struct has no ToneCategory field.
            /// </summary>
            public string ToneName;         //トーン名
            public byte PhraseNum;          //フレーズ番号
            public byte DrumKitLvl;         //ドラムキットレベル
            public byte AmbienceLvl;        //アンビエンスレベル
            /// <summary>
            /// CurrentPartial is the partial number shown in the editor, kept alongside the
            /// kit-wide settings.
            /// </summary>
            public byte CurrentPartial;     //パーシャル番号
        }

        //パラメーター構造体
        private struct SND_Inst
        {
            /// <summary>
            /// These are per-instrument settings; CurrentPartial in SND_Common picks which one is
            /// open.
            /// </summary>
            public byte InstBank;           //楽器音色MSB
            public byte Inst;               //楽器音色LSB
            public byte Lvl;
            public byte Pan;
            public byte ChorusSendLvl;      //コーラスセンドレベル
            public byte ReverbSendLvl;      //リバーブセンドレベル
            public byte Tune;               //チューン
            public byte Attack;             //アタック
            public byte Decay;              //ディケイ
            public byte Brilliance;         //ブリリアンス
            public byte Variation;          //バリエーション
            public byte DynamicRange;       //ダイナミックレンジ
            public byte StereoWidth;        //ステレオセパレーション
            public byte OutputAssign;       //アウトプットアサイン
        }
        //パラメーター構造体
        private struct SNS_AMP
        {
            /// <summary>
            /// This struct and the other SNS_ groups each hold one section of a tone, split by
            /// function.
            /// </summary>
            public byte AMPLvl; //音量
            public byte AMPLvlV_Sens; //ベロシティセンシティビティ
            public byte AMPPan;
            public byte AMPLvlKeyFollow;
            public byte AMPEnvAttack;
            public byte AMPEnvDecay;
            public byte AMPEnvSustain;
            public byte AMPEnvRelease;
        }

        //パラメーター構造体
        private struct SNS_Common
        {
            public string ToneName;         //トーン名
            public byte ToneCategory;       //トーンカテゴリー
            public byte PhraseNum;          //フレーズ番号
            public byte PhraseOctShift;     //フレーズオクターブシフト
            public byte ToneLvl;            //トーンレベル
            /// <summary>
            /// Switches are stored as bool here, while their counterparts in PartPara, such as
            /// LevelCh_MonoPoly and LevelCh_LegatoSw, are stored as byte.
            /// </summary>
            public bool RingSw;             //リングモジュレータSw
            public byte WaveShape;          //ウェーブシェイプ
            public byte AnalogFeel;
            public bool UnisonSw;           //ユニゾンSw
            public byte UnisonSize;         //ユニゾンサイズ
            public bool MonoPoly;           //モノ/ポリ変更
            public bool LegatoSw;           //レガートSw
            public bool PortaSw;            //ポルタメントSw
            public byte PortaTime;          //ポルタメントタイム
            public bool PortaMode;          //ポルタメントモード
            public byte OctShift;           //オクターブシフト
            public byte PitchBendRangeDown; //ピッチベンドレンジ低音側
            public byte PitchBendRangeUp;   //ピッチベンドレンジ高音側
        }
        //パラメーター構造体
        private struct SNS_Filter
        {
            public byte FilterMode;         //フィルターモード
            public bool FilterSlope;        //フィルタースロープ
            public byte FilterCutoff;       //フィルターカットオフ
            public byte FilterCutoffKF;     //フィルターカットオフキーフォロー
            public byte FilterEnvV_Sens;    //フィルターベロシティセンシティビティ
            public byte FilterResonance;    //フィルターレゾナンス
            public byte FilterEnvAttack;    //フィルターアタックレベル
            public byte FilterEnvDecay;     //フィルターディケイレベル
            public byte FilterEnvSustain;   //フィルターサステインレベル
            public byte FilterEnvRelease;   //フィルターリリースレベル
            public byte FilterEnvDepth;     //フィルターエンベロープお深さ
            public byte HPFCutoff;          //HPFカットオフ
        }
        //パラメーター構造体
        private struct SNS_LFO
        {
            public byte LFOShape;           //LFOシェイプ
            public byte LFORate;            //LFOレート
            public bool LFOTempoSyncSw;     //LFOテンポシンクSw
            public byte LFOTempoSyncNote;   //LFOテンポシンクタイム
            public byte LFOFadeTime;        //LFOフェードタイム
            public bool LFOKeyTrigger;      //LFOキートリガー
            public byte LFOPitchDepth;      //LFOピッチデプス
            public byte LFOFilterDepth;     //LFOフィルターデプス
            public byte LFOAMPDepth;        //LFOAMPデプス
            public byte LFOPanDepth;        //LFOパンデプス
        }

        //パラメーター構造体
        private struct SNS_MISC
        {
            public byte AtkTimeIntervalSens;    //アタックタイムインターバルセンス
            public byte ReleaseTimeIntervalSens;    //リリースタイムインターバルセンス
            public byte PortaTimeIntervalSens;  //ポルタメントタイムインターバルセンス
            public byte EnvLoopMode;            //エンベロープループモード
            public byte EnvLoopSyncNote;        //エンベロープループテンポシンクタイム
            public bool ChromaticPorta;         //クロマティックポルタメント
        }

        //パラメーター構造体
        private struct SNS_ModLFO_AT
        {
            public byte ModLFOShape;            //モジュレーションLFOシェイプ
            public byte ModLFORate;             //モジュレーションLFOレート
            public bool ModLFOTempoSyncSw;      //モジュレーションLFOテンポシンクSw
            public byte ModLFOTempoSyncNote;    //モジュレーションLFOテンポシンクタイム
            public byte ModLFOPitchDepth;       //モジュレーションLFOピッチデプス
            public byte ModLFOFilterDepth;      //モジュレーションLFOフィルターデプス
            public byte ModLFOAMPDepth;         //モジュレーションLFOAMPデプス
            public byte ModLFOPanDepth;         //モジュレーションLFOパンデプス
            public byte ModLFORateCtrl;         //モジュレーションLFOレートコントロールデプス
            public byte CutoffATSens;           //カットオフアフタータッチセンス
            public byte LevelATSens;            //レベルアフタータッチセンス
        }

        //パラメーター構造体
        private struct SNS_OSC
        {
            public bool PartialSw;              //パーシャルSw
            public byte Wave;                   //ウェーブ
            public byte WaveVariation;          //ウェーブバリエーション
            /// <summary>
            /// WaveNum is a short rather than a byte, so it can hold values above 255.
            /// </summary>
            public short WaveNum;               //ウェーブナンバー
            public byte WaveGain;               //ウェーブゲイン
            public byte PWMDepth;               //PWMデプス
            public byte PulseWidth;             //パルスワイズ設定
            public byte PulseWidthShift;        //パルスワイズシフト
            public byte SuperSawDetune;         //スーパーソーデチューン
        }

            //パラメーター構造体
        private struct SNS_Pitch
        {
            public byte OSCPitch;               //OSCピッチ
            public byte OSCDetune;              //OSCファインチューン
            public byte PitchEnvAtkTime;        //ピッチエンベロープアタックタイム
            public byte PitchEnvDecayTime;      //ピッチエンベロープディケイタイム
            public byte PitchEnvDepth;          //ピッチエンベロープデプス
        }
        //パラメーター構造体
        private struct StudioSetPara
        {
            public string StudioSetName;        //スタジオセット名

            /// <summary>
            /// SelectedPart records which part is open in the editor, next to the studio set's own
            /// settings.
            /// </summary>
            public byte SelectedPart;           //開いているパート
            public byte StudioSetTempo;         //テンポ
            public byte CompEQPart;             //コンプ・EQ エディットパート
            public byte CompEQCurrent;          //コンプ・EQ ディスプレイ
            public byte ToneCtrlSrc1;           //トーンコントロールソース SW1
            public byte ToneCtrlSrc2;           //トーンコントロールソース SW2
            public byte ToneCtrlSrc3;           //トーンコントロールソース SW3
            public byte ToneCtrlSrc4;           //トーンコントロールソース SW4
            /// <summary>
            /// Solo is a single byte that picks a part, while mute and phase lock have one bool per
            /// part.
            /// </summary>
            public byte PartSolo;               //パートソロ設定
            public bool PartMute01;             //パート01ミュートSw
            public bool PartMute02;             //パート02ミュートSw
            public bool PartMute03;             //パート03ミュートSw
            public bool PartMute04;             //パート04ミュートSw
            public bool PartMute05;             //パート05ミュートSw
            public bool PartMute06;             //パート06ミュートSw
            public bool PartMute07;             //パート07ミュートSw
            public bool PartMute08;             //パート08ミュートSw
            public bool PartMute09;             //パート09ミュートSw
            public bool PartMute10;             //パート10ミュートSw
            public bool PartMute11;             //パート11ミュートSw
            public bool PartMute12;             //パート12ミュートSw
            public bool PartMute13;             //パート13ミュートSw
            public bool PartMute14;             //パート14ミュートSw
            public bool PartMute15;             //パート15ミュートSw
            public bool PartMute16;             //パート16ミュートSw
            /// <summary>
            /// Mute has a 17th entry for part EX, but phase lock stops at part 16.
            /// </summary>
            public bool PartMuteEX;             //パートEXミュートSw
            public bool PhaseLock01;            //パート01フェーズロックSw
            public bool PhaseLock02;            //パート02フェーズロックSw
            public bool PhaseLock03;            //パート03フェーズロックSw
            public bool PhaseLock04;            //パート04フェーズロックSw
            public bool PhaseLock05;            //パート05フェーズロックSw
            public bool PhaseLock06;            //パート06フェーズロックSw
            public bool PhaseLock07;            //パート07フェーズロックSw
            public bool PhaseLock08;            //パート08フェーズロックSw
            public bool PhaseLock09;            //パート09フェーズロックSw
            public bool PhaseLock10;            //パート10フェーズロックSw
            public bool PhaseLock11;            //パート11フェーズロックSw
            public bool PhaseLock12;            //パート12フェーズロックSw
            public bool PhaseLock13;            //パート13フェーズロックSw
            public bool PhaseLock14;            //パート14フェーズロックSw
            public bool PhaseLock15;            //パート15フェーズロックSw
            public bool PhaseLock16;            //パート16フェーズロックSw
        }

        //パーツパラメーター構造体
        private struct PartPara
        {
            /// <summary>
            /// Tone_Tone is a short, so with Tone_Type and Tone_Bank it can name a tone number
            /// above 255.
            /// </summary>
            public byte Tone_Type;
            public byte Tone_Bank;
            public short Tone_Tone;

            public byte LevelCh_Level;
            public byte LevelCh_Pan;

            public byte LevelCh_ChoSendLvl;     //コーラスセンドレベル
            public byte LevelCh_RevSendLvl;     //リバーブセンドレベル
            public byte LevelCh_OutputAssign;   //アウトプットアサイン

            /// <summary>
            /// LevelCh_RxSw is a bool, but the mono/poly, legato and voice-reserve settings below
            /// are bytes.
            /// </summary>
            public bool LevelCh_RxSw;
            public byte LevelCh_RxCh;
            public byte LevelCh_MonoPoly;
            public byte LevelCh_LegatoSw;
            public byte LevelCh_VoiceReserve;

            public bool EQ_Sw;

            public byte EQ_LowFreq;
            public byte EQ_LowGain;
            public byte EQ_MidFreq;
            public byte EQ_MidGain;
            public byte EQ_MidQ;
            public byte EQ_HighFreq;
            public byte EQ_HighGain;

            /// <summary>
            /// The key and velocity fields are listed from top to bottom: upper fade, upper range,
            /// lower range, lower fade.
            /// </summary>
            public byte Keyboard_KeyFadeUpper;          //キーフェードアッパー
            public byte Keyboard_KeyRangeUpper;         //キーレンジアッパー
            public byte Keyboard_KeyRangeLower;         //キーレンジロアー
            public byte Keyboard_KeyFadeLower;          //キーフェードロアー
            public byte Keyboard_VeloFadeUpper;         //ベロシティフェードアッパー
            public byte Keyboard_VeloRangeUpper;        //ベロシティレンジアッパー
            public byte Keyboard_VeloRangeLower;        //ベロシティレンジロアー
            public byte Keyboard_VeloFadeLower;         //ベロシティフェードロアー
            public byte Keyboard_VeloSensOffset;        //ベロシティセンシティビティオフセット

            public byte Pitch_OctShift;         //オクターブシフト
            public byte Pitch_CoarseTune;       //コースチューン
            public byte Pitch_FineTune;         //ファインチューン
            public byte Pitch_BendRange;        //ピッチベンドレンジ
            public byte Pitch_PortaSw;          //ポルタメントSw
            public byte Pitch_PortaTime;        //ポルタメントタイム

            public byte Offset_Cutoff;      //カットオフオフセット
            public byte Offset_Reso;        //レゾナンスオフセット
            public byte Offset_Attack;      //アタックタイムオフセット
            public byte Offset_Decay;       //ディケイタイムオフセット
            public byte Offset_Release;     //リリースタイム
            public byte Offset_VibRate;     //ビブラートレート
            public byte Offset_VibDepth;        //ビブラートデプス            
            public byte Offset_VibDelay;        //ビブラートディレイ

            /// <summary>
            /// The twelve Scale_Tune fields run C through B in semitone order, one per pitch class,
            /// after the type and key.
            /// </summary>
            public byte Scale_Type;         //スケールチューンタイプ
            public byte Scale_Key;          //スケールチューンキー
            public byte Scale_TuneC;        //スケールチューンC
            public byte Scale_TuneCSharp;       //スケールチューンC#
            public byte Scale_TuneD;        //スケールチューンD
            public byte Scale_TuneEFlat;        //スケールチューンE♭
            public byte Scale_TuneE;        //スケールチューンE
            public byte Scale_TuneF;        //スケールチューンF
            public byte Scale_TuneFSharp;       //スケールチューンF#
            public byte Scale_TuneG;        //スケールチューンG
            public byte Scale_TuneGSharp;       //スケールチューンG#
            public byte Scale_TuneA;        //スケールチューンA
            public byte Scale_TuneBFlat;        //スケールチューンB♭
            public byte Scale_TuneB;        //スケールチューンB

            /// <summary>
            /// The MIDI receive switches are one bool each; MIDI_VeloCurve is the one byte value in
            /// this group.
            /// </summary>
            public bool MIDI_RxProgChange;      //プログラムチェンジ受信
            public bool MIDI_RxBankSel;     //バンクセレクト受信
            public bool MIDI_RxPitchBend;       //ピッチベンド受信
            public bool MIDI_RxPolyKeyPress;        //ポリフォニックキープレッシャー受信
            public bool MIDI_RxChPress;     //チャンネルフレッシャー受信
            public bool MIDI_RxModulation;      //モジュレーション受信
            public bool MIDI_RxVolume;      //ボリューム受信
            public bool MIDI_RxPan;         //パン受信
            public bool MIDI_RxExpression;      //エクスプレッション受信
            public bool MIDI_RxHold_1;      //ホールド1受信
            public byte MIDI_VeloCurve;     //ベロシティカーブ
        }

        //パラメーター構造体
        private struct ReverbPara
        {
            public bool Sw;
            public byte Type;
            public byte Lvl;
            public byte OutputAssign;
            /// <summary>
            /// The eight Para fields are short, unlike the byte fields in SNA_Inst, so they can
            /// hold values above 255.
            /// </summary>
            public short Para01;
            public short Para02;
            public short Para03;
            public short Para04;
            public short Para05;
            public short Para06;
            public short Para07;
            public short Para08;
        }

        //パラメーター構造体
        private struct SystemPara
        {
            public byte MasterLvl;  //マスターレベル
            /// <summary>
            /// MasterTune is a short, so it can go past the 0 to 255 range of the other byte
            /// settings.
            /// </summary>
            public short MasterTune; //マスターファインチューン
            public byte MasterKeyShift;  //マスターキーシフト
            /// <summary>
            /// False means internal and true means external, as the comment's 0 and 1 say.
            /// </summary>
            public bool ClockSrc; //マスタークロックソース(内部=0，外部=1)
            public byte SystemTempo; //システムテンポ
            /// <summary>
            /// Same mapping as ClockSrc: false is internal, true is external.
            /// </summary>
            public bool TempoAssignSrc;  //テンポアサインソース(内部=0，外部=1)
            public byte StudioSetCtrlCh; //スタジオセットコントロールチャンネル
            public bool RxProgChange; //プログラムチェンジ受信
            public bool RxBankSel;   //バンクセレクト受信
            public bool SYS_2chOutMode;  //2chアウトプットモード
            public bool SYS_51chCenterSPSw;  //5.1ch時センタSP
            public bool SYS_51chSubWooferSw; //5.1ch時サブウーハ
            public byte SystemCtrlSrc1;  //システムコントロールソースSW1
            public byte SystemCtrlSrc2;  //システムコントロールソースSW2
            public byte SystemCtrlSrc3;  //システムコントロールソースSW3
            public byte SystemCtrlSrc4;  //システムコントロールソースSW4
            /// <summary>
            /// False is polarity reverse and true is OR merge, as the comment's 0 and 1 say.
            /// </summary>
            public bool CtrlSrcSel;  //アービットレーションモード(極性反転=0，オア結合=1)
        }
    }
}
