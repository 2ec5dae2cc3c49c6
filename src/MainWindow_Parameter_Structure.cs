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
        private struct PCMS_Common
        {
            public string ToneName;         //トーン名
            public byte ToneCategory;       //トーンカテゴリー
            public byte PhraseNum;          //フレーズ番号
            public byte PhraseOctShift;     //フレーズオクターブシフト
            public byte ToneLvl;            //トーンレベル
            public byte TonePan;            //トーンパン
            public bool TonePriority;       //トーンプライオリティ
            public byte OctShift;           //オクターブシフト
            public byte ToneCoarseTune;     //トーンコースチューン
            public byte ToneFineTune;       //トーンファインチューン
            public byte StretchTuneDepth;   //ストレッチチューンデプス
            public byte AnalogFeel;         //アナログフィール
            public byte CutoffOffset;       //カットオフオフセット
            public byte ResonanceOffset;    //レゾナンスオフセット
            public byte AttackTimeOffset;   //アタックタイムオフセット
            public byte ReleaseTimeOffset;  //リリースタイムオフセット
            public byte VelocitySensOffset; //ベロシティセンシティビティオフセット
            public bool MonoPoly;           //モノ/ポリ
            public bool LegatoSw;           //レガートSw
            public bool LegatoRetrigger;    //レガートリトリガー
            public bool PortaSw;            //ポルタメントSw
            public bool PortaMode;          //ポルタメントモード
            public bool PortaType;          //ポルタメントタイプ
            public bool PortaStart;         //ポルタメントスタート
            public byte PortaTime;          //ポルタメントタイム
            public byte PMT_StructureType12; //ストラクチャータイプ1&2
            public byte PMT_StructureType34; //ストラクチャータイプ3&4
            public byte PMT_Booster12;      //ブースター1&2
            public byte PMT_Booster34;      //ブースター3&4
            public byte PMT_VeloCtrl;       //PMTベロシティコントロール
            public bool PMT_CtrlSw;         //PMTコントロールSw
            public byte Pitch_BendRangeDown; //ピッチベンドレンジ低音側
            public byte Pitch_BendRangeUp;  //ピッチベンドレンジ高音側
            /// <summary>
            /// LFO_Current is not a tone setting: it records which of the two LFOs (0 or 1) the
            /// editor shows, and is used as the third index of Sav_PCMS_LFO.
            /// </summary>
            public byte LFO_Current;        //表示中のLFO番号
        }

        //パラメーター構造体
        private struct PCMS_Wave
        {
            public bool PartialSw;          //パーシャルSw
            public byte WaveGroup;          //ウェーブグループ
            /// <summary>
            /// WaveNumL and WaveNumR are short, like WaveNum in SNS_OSC, so they can hold wave
            /// numbers above 255.
            /// </summary>
            public short WaveNumL;          //ウェーブナンバーL
            public short WaveNumR;          //ウェーブナンバーR
            public byte WaveGain;           //ウェーブゲイン
            public bool WaveTempoSync;      //ウェーブテンポシンク
            public bool FXMSw;              //FXM Sw
            public byte FXMColor;           //FXMカラー
            public byte FXMDepth;           //FXMデプス
            public byte PartialDelayMode;   //パーシャルディレイモード
            public byte PartialDelayTime;   //パーシャルディレイタイム
        }

        //パラメーター構造体
        private struct PCMS_PMT
        {
            public byte KeyFadeUpper;       //キーフェードアッパー
            public byte KeyRangeUpper;      //キーレンジアッパー
            public byte KeyRangeLower;      //キーレンジロアー
            public byte KeyFadeLower;       //キーフェードロアー
            public byte VeloFadeUpper;      //ベロシティフェードアッパー
            public byte VeloRangeUpper;     //ベロシティレンジアッパー
            public byte VeloRangeLower;     //ベロシティレンジロアー
            public byte VeloFadeLower;      //ベロシティフェードロアー
        }

        //パラメーター構造体
        private struct PCMS_Pitch
        {
            public byte PartialCoarseTune;  //パーシャルコースチューン
            public byte PartialFineTune;    //パーシャルファインチューン
            public byte RandomPitchDepth;   //ランダムピッチデプス
            public byte PitchKF;            //ピッチキーフォロー
            public byte PitchEnvDepth;      //ピッチエンベロープデプス
            public byte PitchEnvVSens;      //ピッチエンベロープベロシティセンス
            public byte PitchEnvT1VSens;    //ピッチエンベロープタイム1ベロシティセンス
            public byte PitchEnvT4VSens;    //ピッチエンベロープタイム4ベロシティセンス
            public byte PitchEnvTimeKF;     //ピッチエンベロープタイムキーフォロー
            public byte PitchEnvLvl0;       //ピッチエンベロープレベル0
            public byte PitchEnvLvl1;       //ピッチエンベロープレベル1
            public byte PitchEnvTime1;      //ピッチエンベロープタイム1
            public byte PitchEnvLvl2;       //ピッチエンベロープレベル2
            public byte PitchEnvTime2;      //ピッチエンベロープタイム2
            public byte PitchEnvLvl3;       //ピッチエンベロープレベル3
            public byte PitchEnvTime3;      //ピッチエンベロープタイム3
            public byte PitchEnvLvl4;       //ピッチエンベロープレベル4
            public byte PitchEnvTime4;      //ピッチエンベロープタイム4
        }

        //パラメーター構造体
        private struct PCMS_TVF
        {
            public byte FilterType;         //フィルタータイプ
            public byte CutoffFreq;         //カットオフ周波数
            public byte Resonance;          //レゾナンス
            public byte CutoffKF;           //カットオフキーフォロー
            public byte CutoffVCurve;       //カットオフベロシティカーブ
            public byte CutoffVSens;        //カットオフベロシティセンス
            public byte ResonanceVSens;     //レゾナンスベロシティセンス
            public byte TVFEnvDepth;        //TVFエンベロープデプス
            public byte TVFEnvVCurve;       //TVFエンベロープベロシティカーブ
            public byte TVFEnvVSens;        //TVFエンベロープベロシティセンス
            public byte TVFEnvT1VSens;      //TVFエンベロープタイム1ベロシティセンス
            public byte TVFEnvT4VSens;      //TVFエンベロープタイム4ベロシティセンス
            public byte TVFEnvTimeKF;       //TVFエンベロープタイムキーフォロー
            public byte TVFEnvLvl0;         //TVFエンベロープレベル0
            public byte TVFEnvLvl1;         //TVFエンベロープレベル1
            public byte TVFEnvTime1;        //TVFエンベロープタイム1
            public byte TVFEnvLvl2;         //TVFエンベロープレベル2
            public byte TVFEnvTime2;        //TVFエンベロープタイム2
            public byte TVFEnvLvl3;         //TVFエンベロープレベル3
            public byte TVFEnvTime3;        //TVFエンベロープタイム3
            public byte TVFEnvLvl4;         //TVFエンベロープレベル4
            public byte TVFEnvTime4;        //TVFエンベロープタイム4
        }

        //パラメーター構造体
        private struct PCMS_TVA
        {
            public byte PartialLvl;         //パーシャルレベル
            public byte LvlVCurve;          //レベルベロシティカーブ
            public byte LvlVSens;           //レベルベロシティセンス
            public byte BiasLvl;            //バイアスレベル
            public byte BiasPosition;       //バイアスポジション
            public byte BiasDirection;      //バイアスディレクション
            public byte PartialPan;         //パーシャルパン
            public byte PanKF;              //パンキーフォロー
            public byte RandomPanDepth;     //ランダムパンデプス
            public byte AlternatePanDepth;  //オルタネートパンデプス
            public byte TVAEnvT1VSens;      //TVAエンベロープタイム1ベロシティセンス
            public byte TVAEnvT4VSens;      //TVAエンベロープタイム4ベロシティセンス
            public byte TVAEnvTimeKF;       //TVAエンベロープタイムキーフォロー
            /// <summary>
            /// The envelope has levels 1 to 3 and times 1 to 4; there is no level 0 or 4, unlike
            /// PCMS_Pitch and PCMS_TVF.
            /// </summary>
            public byte TVAEnvLvl1;         //TVAエンベロープレベル1
            public byte TVAEnvTime1;        //TVAエンベロープタイム1
            public byte TVAEnvLvl2;         //TVAエンベロープレベル2
            public byte TVAEnvTime2;        //TVAエンベロープタイム2
            public byte TVAEnvLvl3;         //TVAエンベロープレベル3
            public byte TVAEnvTime3;        //TVAエンベロープタイム3
            public byte TVAEnvTime4;        //TVAエンベロープタイム4
        }

        //パラメーター構造体
        private struct PCMS_LFO
        {
            /// <summary>
            /// One of these is kept per LFO; each partial has two.
            /// </summary>
            public byte Waveform;           //LFO波形
            public byte Rate;               //LFOレート
            public byte RateDetune;         //LFOレートデチューン
            public byte Offset;             //LFOオフセット
            public byte DelayTime;          //LFOディレイタイム
            public byte DelayTimeKF;        //LFOディレイタイムキーフォロー
            public byte FadeMode;           //LFOフェードモード
            public byte FadeTime;           //LFOフェードタイム
            public bool KeyTrigger;         //LFOキートリガー
            public byte PitchDepth;         //LFOピッチデプス
            public byte TVFDepth;           //LFO TVFデプス
            public byte TVADepth;           //LFO TVAデプス
            public byte PanDepth;           //LFOパンデプス
        }

        //パラメーター構造体
        private struct PCMS_StepLFO
        {
            public bool StepType;           //ステップタイプ
            public byte Step01;             //ステップ1
            public byte Step02;             //ステップ2
            public byte Step03;             //ステップ3
            public byte Step04;             //ステップ4
            public byte Step05;             //ステップ5
            public byte Step06;             //ステップ6
            public byte Step07;             //ステップ7
            public byte Step08;             //ステップ8
            public byte Step09;             //ステップ9
            public byte Step10;             //ステップ10
            public byte Step11;             //ステップ11
            public byte Step12;             //ステップ12
            public byte Step13;             //ステップ13
            public byte Step14;             //ステップ14
            public byte Step15;             //ステップ15
            public byte Step16;             //ステップ16
        }

        //パラメーター構造体
        private struct PCMS_OutputCtrl
        {
            public byte OutputLvl;          //アウトプットレベル
            public byte ChorusSendLvl;      //コーラスセンドレベル
            public byte ReverbSendLvl;      //リバーブセンドレベル
            public bool EnvMode;            //エンベロープモード
            public bool RxBender;           //ピッチベンド受信
            public bool RxExpression;       //エクスプレッション受信
            public bool RxHold1;            //ホールド1受信
            public bool RedamperSw;         //リダンパーSw
        }

        //パラメーター構造体
        private struct PCMS_MatrixCtrl
        {
            public byte Source;             //マトリクスコントロールソース
            /// <summary>
            /// Each of the four destinations has its own sense and one switch per partial:
            /// SwNPartialM belongs to DestN.
            /// </summary>
            public byte Dest1;              //デスティネーション1
            public byte Sens1;              //センス1
            public byte Sw1Partial1;        //デスティネーション1 パーシャル1Sw
            public byte Sw1Partial2;        //デスティネーション1 パーシャル2Sw
            public byte Sw1Partial3;        //デスティネーション1 パーシャル3Sw
            public byte Sw1Partial4;        //デスティネーション1 パーシャル4Sw
            public byte Dest2;              //デスティネーション2
            public byte Sens2;              //センス2
            public byte Sw2Partial1;        //デスティネーション2 パーシャル1Sw
            public byte Sw2Partial2;        //デスティネーション2 パーシャル2Sw
            public byte Sw2Partial3;        //デスティネーション2 パーシャル3Sw
            public byte Sw2Partial4;        //デスティネーション2 パーシャル4Sw
            public byte Dest3;              //デスティネーション3
            public byte Sens3;              //センス3
            public byte Sw3Partial1;        //デスティネーション3 パーシャル1Sw
            public byte Sw3Partial2;        //デスティネーション3 パーシャル2Sw
            public byte Sw3Partial3;        //デスティネーション3 パーシャル3Sw
            public byte Sw3Partial4;        //デスティネーション3 パーシャル4Sw
            public byte Dest4;              //デスティネーション4
            public byte Sens4;              //センス4
            public byte Sw4Partial1;        //デスティネーション4 パーシャル1Sw
            public byte Sw4Partial2;        //デスティネーション4 パーシャル2Sw
            public byte Sw4Partial3;        //デスティネーション4 パーシャル3Sw
            public byte Sw4Partial4;        //デスティネーション4 パーシャル4Sw
        }

        //パラメーター構造体
        private struct PCMD_Common
        {
            public string ToneName;         //トーン名
            public byte PhraseNum;          //フレーズ番号
            public byte DrumKitLvl;         //ドラムキットレベル
            /// <summary>
            /// CurrentPartial is the drum note (0 to 87) open in the editor, used as the second
            /// index of the PCMD_ arrays, as in SND_Common.
            /// </summary>
            public byte CurrentPartial;     //パーシャル番号
        }

        //パラメーター構造体
        private struct PCMD_PartialCommon
        {
            public string PartialName;      //パーシャル名
            public bool AssignType;         //アサインタイプ
            public byte MuteGroup;          //ミュートグループ
            public bool PartialEnvMode;     //エンベロープモード
            public byte PartialPBRange;     //ピッチベンドレンジ
            public bool RxExpression;       //エクスプレッション受信
            public bool RxHold1;            //ホールド1受信
            public bool OneShotMode;        //ワンショットモード
            public byte PartialOutputAssign; //アウトプットアサイン
            public byte PartialOutputLvl;   //アウトプットレベル
            public byte PartialChorusSendLvl; //コーラスセンドレベル
            public byte PartialReverbSendLvl; //リバーブセンドレベル
            public byte WMT_VeloCtrl;       //WMTベロシティコントロール
        }

        //パラメーター構造体
        private struct PCMD_Wave_WMT
        {
            public bool WaveSw;             //ウェーブSw
            public byte WaveGroup;          //ウェーブグループ
            /// <summary>
            /// WaveNumL and WaveNumR are short, as in PCMS_Wave.
            /// </summary>
            public short WaveNumL;          //ウェーブナンバーL
            public short WaveNumR;          //ウェーブナンバーR
            public byte WaveGain;           //ウェーブゲイン
            public bool WaveTempoSync;      //ウェーブテンポシンク
            public bool FXMSw;              //FXM Sw
            public byte FXMColor;           //FXMカラー
            public byte FXMDepth;           //FXMデプス
            public byte WaveCoarseTune;     //ウェーブコースチューン
            public byte WaveFineTune;       //ウェーブファインチューン
            public byte WaveLvl;            //ウェーブレベル
            public byte WavePan;            //ウェーブパン
            public bool WaveRandomPanSw;    //ランダムパンSw
            /// <summary>
            /// WaveAlterPanSw is a byte, not a bool like WaveRandomPanSw; it holds a combo box
            /// index.
            /// </summary>
            public byte WaveAlterPanSw;     //オルタネートパンSw
            public byte VeloFadeUpper;      //ベロシティフェードアッパー
            public byte VeloRangeUpper;     //ベロシティレンジアッパー
            public byte VeloRangeLower;     //ベロシティレンジロアー
            public byte VeloFadeLower;      //ベロシティフェードロアー
        }

        //パラメーター構造体
        private struct PCMD_Pitch
        {
            public byte PartialCoarseTune;  //パーシャルコースチューン
            public byte PartialFineTune;    //パーシャルファインチューン
            public byte RandomPitchDepth;   //ランダムピッチデプス
            public byte PitchEnvDepth;      //ピッチエンベロープデプス
            public byte PitchEnvVSens;      //ピッチエンベロープベロシティセンス
            public byte PitchEnvT1VSens;    //ピッチエンベロープタイム1ベロシティセンス
            public byte PitchEnvT4VSens;    //ピッチエンベロープタイム4ベロシティセンス
            public byte PitchEnvLvl0;       //ピッチエンベロープレベル0
            public byte PitchEnvLvl1;       //ピッチエンベロープレベル1
            public byte PitchEnvTime1;      //ピッチエンベロープタイム1
            public byte PitchEnvLvl2;       //ピッチエンベロープレベル2
            public byte PitchEnvTime2;      //ピッチエンベロープタイム2
            public byte PitchEnvLvl3;       //ピッチエンベロープレベル3
            public byte PitchEnvTime3;      //ピッチエンベロープタイム3
            public byte PitchEnvLvl4;       //ピッチエンベロープレベル4
            public byte PitchEnvTime4;      //ピッチエンベロープタイム4
        }

        //パラメーター構造体
        private struct PCMD_TVF
        {
            public byte FilterType;         //フィルタータイプ
            public byte CutoffFreq;         //カットオフ周波数
            public byte Resonance;          //レゾナンス
            public byte CutoffVCurve;       //カットオフベロシティカーブ
            public byte CutoffVSens;        //カットオフベロシティセンス
            public byte ResonanceVSens;     //レゾナンスベロシティセンス
            public byte TVFEnvVCurve;       //TVFエンベロープベロシティカーブ
            public byte TVFEnvVSens;        //TVFエンベロープベロシティセンス
            public byte TVFEnvT1VSens;      //TVFエンベロープタイム1ベロシティセンス
            public byte TVFEnvT4VSens;      //TVFエンベロープタイム4ベロシティセンス
            public byte TVFEnvDepth;        //TVFエンベロープデプス
            public byte TVFEnvLvl0;         //TVFエンベロープレベル0
            public byte TVFEnvLvl1;         //TVFエンベロープレベル1
            public byte TVFEnvTime1;        //TVFエンベロープタイム1
            public byte TVFEnvLvl2;         //TVFエンベロープレベル2
            public byte TVFEnvTime2;        //TVFエンベロープタイム2
            public byte TVFEnvLvl3;         //TVFエンベロープレベル3
            public byte TVFEnvTime3;        //TVFエンベロープタイム3
            public byte TVFEnvLvl4;         //TVFエンベロープレベル4
            public byte TVFEnvTime4;        //TVFエンベロープタイム4
        }

        //パラメーター構造体
        private struct PCMD_TVA
        {
            public byte PartialLvl;         //パーシャルレベル
            public byte LvlVCurve;          //レベルベロシティカーブ
            public byte LvlVSens;           //レベルベロシティセンス
            public byte PartialPan;         //パーシャルパン
            public byte RandomPanDepth;     //ランダムパンデプス
            public byte AlternatePanDepth;  //オルタネートパンデプス
            /// <summary>
            /// RelativeLvl has no counterpart in PCMS_TVA.
            /// </summary>
            public byte RelativeLvl;        //相対レベル
            public byte TVAEnvT1VSens;      //TVAエンベロープタイム1ベロシティセンス
            public byte TVAEnvT4VSens;      //TVAエンベロープタイム4ベロシティセンス
            public byte TVAEnvLvl1;         //TVAエンベロープレベル1
            public byte TVAEnvTime1;        //TVAエンベロープタイム1
            public byte TVAEnvLvl2;         //TVAエンベロープレベル2
            public byte TVAEnvTime2;        //TVAエンベロープタイム2
            public byte TVAEnvLvl3;         //TVAエンベロープレベル3
            public byte TVAEnvTime3;        //TVAエンベロープタイム3
            public byte TVAEnvTime4;        //TVAエンベロープタイム4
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
        private struct MFX_MFXCtrl
        {
            public bool Sw;
            public byte Type;               //タイプ
            public byte ChorusSendLvl;      //コーラスセンドレベル
            public byte ReverbSendLvl;      //リバーブセンドレベル
            /// <summary>
            /// The 27 Para fields are short, like those in ReverbPara, so they can hold values
            /// above 255.
            /// </summary>
            public short Para01;
            public short Para02;
            public short Para03;
            public short Para04;
            public short Para05;
            public short Para06;
            public short Para07;
            public short Para08;
            public short Para09;
            public short Para10;
            public short Para11;
            public short Para12;
            public short Para13;
            public short Para14;
            public short Para15;
            public short Para16;
            public short Para17;
            public short Para18;
            public short Para19;
            public short Para20;
            public short Para21;
            public short Para22;
            public short Para23;
            public short Para24;
            public short Para25;
            public short Para26;
            public short Para27;
            public byte CtrlSource1;        //コントロールソース1
            public byte CtrlDest1;          //コントロールデスティネーション1
            public byte CtrlSens1;          //コントロールセンス1
            public byte CtrlSource2;        //コントロールソース2
            public byte CtrlDest2;          //コントロールデスティネーション2
            public byte CtrlSens2;          //コントロールセンス2
            public byte CtrlSource3;        //コントロールソース3
            public byte CtrlDest3;          //コントロールデスティネーション3
            public byte CtrlSens3;          //コントロールセンス3
            public byte CtrlSource4;        //コントロールソース4
            public byte CtrlDest4;          //コントロールデスティネーション4
            public byte CtrlSens4;          //コントロールセンス4
        }

        //パラメーター構造体
        private struct ChorusPara
        {
            public bool Sw;
            public byte Type;               //タイプ
            public byte Lvl;                //レベル
            public byte OutputAssign;       //アウトプットアサイン
            public byte OutputSelect;       //アウトプットセレクト
            /// <summary>
            /// The 14 Para fields are short, like those in ReverbPara.
            /// </summary>
            public short Para01;
            public short Para02;
            public short Para03;
            public short Para04;
            public short Para05;
            public short Para06;
            public short Para07;
            public short Para08;
            public short Para09;
            public short Para10;
            public short Para11;
            public short Para12;
            public short Para13;
            public short Para14;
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
        private struct CompEQ
        {
            public bool Comp_Sw;            //コンプSw
            public byte AttackTime;         //アタックタイム
            public byte Release;            //リリースタイム
            public byte Threshold;          //スレッショルド
            public byte Ratio;              //レシオ
            public byte OutputGain;         //アウトプットゲイン
            public bool EQ_Sw;              //EQ Sw
            public byte LowFreq;            //ローフリケンシー
            public byte LowGain;            //ローゲイン
            public byte MidFreq;            //ミッドフリケンシー
            public byte MidGain;            //ミッドゲイン
            public byte MidQ;               //ミッドQ
            public byte HighFreq;           //ハイフリケンシー
            public byte HighGain;           //ハイゲイン
        }

        //パラメーター構造体
        private struct CompEQOutput
        {
            public bool CompEQSw;           //コンプ・EQ Sw
            public byte CompEQ1OutputAssign; //コンプ・EQ1 アウトプットアサイン
            public byte CompEQ2OutputAssign; //コンプ・EQ2 アウトプットアサイン
            public byte CompEQ3OutputAssign; //コンプ・EQ3 アウトプットアサイン
            public byte CompEQ4OutputAssign; //コンプ・EQ4 アウトプットアサイン
            public byte CompEQ5OutputAssign; //コンプ・EQ5 アウトプットアサイン
            public byte CompEQ6OutputAssign; //コンプ・EQ6 アウトプットアサイン
        }

        //パラメーター構造体
        private struct MasterEQPara
        {
            public bool MasterEQSw;         //マスターEQ Sw
            public byte EQ_LowFreq;         //ローフリケンシー
            public byte EQ_LowGain;         //ローゲイン
            public byte EQ_MidFreq;         //ミッドフリケンシー
            public byte EQ_MidGain;         //ミッドゲイン
            public byte EQ_MidQ;            //ミッドQ
            public byte EQ_HighFreq;        //ハイフリケンシー
            public byte EQ_HighGain;        //ハイゲイン
        }

        //パラメーター構造体
        private struct MS_Common
        {
            public bool MS_Sw;              //モーショナルサラウンドSw
            public byte RoomType;           //ルームタイプ
            public byte RoomSize;           //ルームサイズ
            public byte Depth;              //デプス
            public byte AmbienceLvl;        //アンビエンスレベル
            public byte AmbienceTime;       //アンビエンスタイム
            public byte AmbienceDensity;    //アンビエンスデンシティ
            public byte AmbienceHFDamp;     //アンビエンスHFダンプ
            public byte ExtPartCtrlCh;      //外部パートコントロールチャンネル
        }

        //パラメーター構造体
        private struct MS_PartPara
        {
            public byte PartL_R;            //パート左右位置
            public byte PartF_B;            //パート前後位置
            public byte PartWidth;          //パート幅
            public byte PartAmbienceSendLvl; //パートアンビエンスセンドレベル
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
