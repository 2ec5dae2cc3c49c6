/*
 * Code-behind for the editor's main window: it binds keyboard shortcuts for copying and pasting a
 * whole part, copying and pasting one note entry of a kit, and undo, and it sets up the background
 * worker for bulk transfers. The Sav_ fields hold the working parameters. Each Undo_ field mirrors
 * a Sav_ field in type and shape, and UndoDataCreate fills it just before a paste. Copy shortcuts
 * only record a source index. The matching paste shortcut reads that index, and Ctrl+Z hands
 * UndoPart to Undo. Dispose releases the MIDI header and the worker.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media.Animation;

namespace Integra_7Editor {
	/// <summary>
	/// Interaction logic for MainWindow.xaml
	/// </summary>
	public partial class MainWindow : Window, IDisposable {

		

		/// <summary>
		/// Progress windows and the worker are created with the window. DumpWorker's handlers are
		/// attached once, in BackgroundWorkerCreate.
		/// </summary>
		VSlotLoadProgressWindow VSlotLoadingProgressWindow = new VSlotLoadProgressWindow();
		Progress ProgressWindow = new Progress();
		private BackgroundWorker DumpWorker = new BackgroundWorker();

		//保存用変数
		SystemPara Sav_SystemPara = new SystemPara();
		/// <summary>
		/// Per-part arrays use 16 slots. PartPara and MS_PartPara have 17, and UndoDataCreate walks
		/// all 17 for those two. The second and third dimensions give partials or entries per part:
		/// 3 for SNS, 62 for SND, 4 for PCMS (with 2 LFOs each), and 88 for PCMD (with 4 wave/WMT
		/// sets each).
		/// </summary>
		StudioSetPara Sav_StudioSetPara = new StudioSetPara();
		PartPara[] Sav_PartPara = new PartPara[17];

		SNA_Common[] Sav_SNA_Common = new SNA_Common[16];
		SNA_Inst[] Sav_SNA_Inst = new SNA_Inst[16];
		SNS_Common[] Sav_SNS_Common = new SNS_Common[16];
		SNS_OSC[,] Sav_SNS_OSC = new SNS_OSC[16,3];
		SNS_Pitch[,] Sav_SNS_Pitch = new SNS_Pitch[16,3];
		SNS_Filter[,] Sav_SNS_Filter = new SNS_Filter[16,3];
		SNS_AMP[,] Sav_SNS_AMP = new SNS_AMP[16,3];
		SNS_LFO[,] Sav_SNS_LFO = new SNS_LFO[16,3];
		SNS_ModLFO_AT[,] Sav_SNS_ModLFO_AT = new SNS_ModLFO_AT[16,3];
		SNS_MISC[] Sav_SNS_MISC = new SNS_MISC[16];
		SND_Common[] Sav_SND_Common = new SND_Common[16];
		SND_Inst[,] Sav_SND_Inst = new SND_Inst[16,62];
		PCMS_Common[] Sav_PCMS_Common = new PCMS_Common[16];
		PCMS_Wave[,] Sav_PCMS_Wave = new PCMS_Wave[16,4];
		PCMS_PMT[,] Sav_PCMS_PMT = new PCMS_PMT[16,4];
		PCMS_Pitch[,] Sav_PCMS_Pitch = new PCMS_Pitch[16,4];
		PCMS_TVF[,] Sav_PCMS_TVF = new PCMS_TVF[16,4];
		PCMS_TVA[,] Sav_PCMS_TVA = new PCMS_TVA[16,4];
		PCMS_LFO[,,] Sav_PCMS_LFO = new PCMS_LFO[16,4,2];
		PCMS_StepLFO[,] Sav_PCMS_StepLFO = new PCMS_StepLFO[16,4];
		PCMS_OutputCtrl[,] Sav_PCMS_OutputCtrl = new PCMS_OutputCtrl[16,4];
		PCMS_MatrixCtrl[,] Sav_PCMS_MatrixCtrl = new PCMS_MatrixCtrl[16,4];
		PCMD_Common[] Sav_PCMD_Common = new PCMD_Common[16];
		PCMD_PartialCommon[,] Sav_PCMD_PartialCommon = new PCMD_PartialCommon[16,88];
		PCMD_Wave_WMT[,,] Sav_PCMD_Wave_WMT = new PCMD_Wave_WMT[16,88,4];
		PCMD_Pitch[,] Sav_PCMD_Pitch = new PCMD_Pitch[16,88];
		PCMD_TVF[,] Sav_PCMD_TVF = new PCMD_TVF[16,88];
		PCMD_TVA[,] Sav_PCMD_TVA = new PCMD_TVA[16,88];
		MFX_MFXCtrl[] Sav_MFX_MFXCtrl = new MFX_MFXCtrl[16];
		ChorusPara Sav_ChorusPara = new ChorusPara();
		ReverbPara Sav_ReverbPara = new ReverbPara();
		CompEQ[,] Sav_CompEQ = new CompEQ[16,6];
		CompEQOutput Sav_CompEQOutput = new CompEQOutput();
		MasterEQPara Sav_MasterEQPara = new MasterEQPara();
		MS_Common Sav_MS_Common = new MS_Common();
		MS_PartPara[] Sav_MS_PartPara = new MS_PartPara[17];

		//Undo用変数
		SystemPara Undo_SystemPara = new SystemPara();
		/// <summary>
		/// Every Undo_ field has the same type and dimensions as its Sav_ counterpart, so
		/// UndoDataCreate can assign index by index with identical loop bounds.
		/// </summary>
		StudioSetPara Undo_StudioSetPara = new StudioSetPara();
		PartPara[] Undo_PartPara = new PartPara[17];

		SNA_Common[] Undo_SNA_Common = new SNA_Common[16];
		SNA_Inst[] Undo_SNA_Inst = new SNA_Inst[16];
		SNS_Common[] Undo_SNS_Common = new SNS_Common[16];
		SNS_OSC[,] Undo_SNS_OSC = new SNS_OSC[16,3];
		SNS_Pitch[,] Undo_SNS_Pitch = new SNS_Pitch[16,3];
		SNS_Filter[,] Undo_SNS_Filter = new SNS_Filter[16,3];
		SNS_AMP[,] Undo_SNS_AMP = new SNS_AMP[16,3];
		SNS_LFO[,] Undo_SNS_LFO = new SNS_LFO[16,3];
		SNS_ModLFO_AT[,] Undo_SNS_ModLFO_AT = new SNS_ModLFO_AT[16,3];
		SNS_MISC[] Undo_SNS_MISC = new SNS_MISC[16];
		SND_Common[] Undo_SND_Common = new SND_Common[16];
		SND_Inst[,] Undo_SND_Inst = new SND_Inst[16,62];
		PCMS_Common[] Undo_PCMS_Common = new PCMS_Common[16];
		PCMS_Wave[,] Undo_PCMS_Wave = new PCMS_Wave[16,4];
		PCMS_PMT[,] Undo_PCMS_PMT = new PCMS_PMT[16,4];
		PCMS_Pitch[,] Undo_PCMS_Pitch = new PCMS_Pitch[16,4];
		PCMS_TVF[,] Undo_PCMS_TVF = new PCMS_TVF[16,4];
		PCMS_TVA[,] Undo_PCMS_TVA = new PCMS_TVA[16,4];
		PCMS_LFO[,,] Undo_PCMS_LFO = new PCMS_LFO[16,4,2];
		PCMS_StepLFO[,] Undo_PCMS_StepLFO = new PCMS_StepLFO[16,4];
		PCMS_OutputCtrl[,] Undo_PCMS_OutputCtrl = new PCMS_OutputCtrl[16,4];
		PCMS_MatrixCtrl[,] Undo_PCMS_MatrixCtrl = new PCMS_MatrixCtrl[16,4];
		PCMD_Common[] Undo_PCMD_Common = new PCMD_Common[16];
		PCMD_PartialCommon[,] Undo_PCMD_PartialCommon = new PCMD_PartialCommon[16,88];
		PCMD_Wave_WMT[,,] Undo_PCMD_Wave_WMT = new PCMD_Wave_WMT[16,88,4];
		PCMD_Pitch[,] Undo_PCMD_Pitch = new PCMD_Pitch[16,88];
		PCMD_TVF[,] Undo_PCMD_TVF = new PCMD_TVF[16,88];
		PCMD_TVA[,] Undo_PCMD_TVA = new PCMD_TVA[16,88];
		MFX_MFXCtrl[] Undo_MFX_MFXCtrl = new MFX_MFXCtrl[16];
		ChorusPara Undo_ChorusPara = new ChorusPara();
		ReverbPara Undo_ReverbPara = new ReverbPara();
		CompEQ[,] Undo_CompEQ = new CompEQ[16,6];
		CompEQOutput Undo_CompEQOutput = new CompEQOutput();
		MasterEQPara Undo_MasterEQPara = new MasterEQPara();
		MS_Common Undo_MS_Common = new MS_Common();
		MS_PartPara[] Undo_MS_PartPara = new MS_PartPara[17];
		/// <summary>
		/// Part the undo copy belongs to; 99 when it holds studio-set or system-wide data.
		/// </summary>
		private static int UndoPart;

		//Copy,Paste用変数
		private int CopyPart;
		/// <summary>
		/// SND_CopyPartial and PCMD_CopyPartial take the selected part's CurrentPartial when
		/// Ctrl+Shift+C runs on page 4 or page 6. The matching PasteEnable flag then lets
		/// Ctrl+Shift+V paste on that same page.
		/// </summary>
		private int SND_CopyPartial;
		private int PCMD_CopyPartial;
		private bool SND_PasteEnable;
		private bool PCMD_PasteEnable;

		//Extract
		SystemPara Bkup_SystemPara = new SystemPara();
		/// <summary>
		/// Declared with the same types and shapes as the Sav_ set, so each Sav_ entry has a slot
		/// here at the same indices.
		/// </summary>
		StudioSetPara Bkup_StudioSetPara = new StudioSetPara();
		PartPara[] Bkup_PartPara = new PartPara[17];
		SNA_Common[] Bkup_SNA_Common = new SNA_Common[16];
		SNA_Inst[] Bkup_SNA_Inst = new SNA_Inst[16];
		SNS_Common[] Bkup_SNS_Common = new SNS_Common[16];
		SNS_OSC[,] Bkup_SNS_OSC = new SNS_OSC[16,3];
		SNS_Pitch[,] Bkup_SNS_Pitch = new SNS_Pitch[16,3];
		SNS_Filter[,] Bkup_SNS_Filter = new SNS_Filter[16,3];
		SNS_AMP[,] Bkup_SNS_AMP = new SNS_AMP[16,3];
		SNS_LFO[,] Bkup_SNS_LFO = new SNS_LFO[16,3];
		SNS_ModLFO_AT[,] Bkup_SNS_ModLFO_AT = new SNS_ModLFO_AT[16,3];
		SNS_MISC[] Bkup_SNS_MISC = new SNS_MISC[16];
		SND_Common[] Bkup_SND_Common = new SND_Common[16];
		SND_Inst[,] Bkup_SND_Inst = new SND_Inst[16,62];
		PCMS_Common[] Bkup_PCMS_Common = new PCMS_Common[16];
		PCMS_Wave[,] Bkup_PCMS_Wave = new PCMS_Wave[16,4];
		PCMS_PMT[,] Bkup_PCMS_PMT = new PCMS_PMT[16,4];
		PCMS_Pitch[,] Bkup_PCMS_Pitch = new PCMS_Pitch[16,4];
		PCMS_TVF[,] Bkup_PCMS_TVF = new PCMS_TVF[16,4];
		PCMS_TVA[,] Bkup_PCMS_TVA = new PCMS_TVA[16,4];
		PCMS_LFO[,,] Bkup_PCMS_LFO = new PCMS_LFO[16,4,2];
		PCMS_StepLFO[,] Bkup_PCMS_StepLFO = new PCMS_StepLFO[16,4];
		PCMS_OutputCtrl[,] Bkup_PCMS_OutputCtrl = new PCMS_OutputCtrl[16,4];
		PCMS_MatrixCtrl[,] Bkup_PCMS_MatrixCtrl = new PCMS_MatrixCtrl[16,4];
		PCMD_Common[] Bkup_PCMD_Common = new PCMD_Common[16];
		PCMD_PartialCommon[,] Bkup_PCMD_PartialCommon = new PCMD_PartialCommon[16,88];
		PCMD_Wave_WMT[,,] Bkup_PCMD_Wave_WMT = new PCMD_Wave_WMT[16,88,4];
		PCMD_Pitch[,] Bkup_PCMD_Pitch = new PCMD_Pitch[16,88];
		PCMD_TVF[,] Bkup_PCMD_TVF = new PCMD_TVF[16,88];
		PCMD_TVA[,] Bkup_PCMD_TVA = new PCMD_TVA[16,88];
		MFX_MFXCtrl[] Bkup_MFX_MFXCtrl = new MFX_MFXCtrl[16];
		CompEQ[,] Bkup_CompEQ = new CompEQ[16,6];
		MS_PartPara[] Bkup_MS_PartPara = new MS_PartPara[17];
		ChorusPara Bkup_ChorusPara = new ChorusPara();
		ReverbPara Bkup_ReverbPara = new ReverbPara();
		CompEQOutput Bkup_CompEQOutput = new CompEQOutput();
		MasterEQPara Bkup_MasterEQPara = new MasterEQPara();
		MS_Common Bkup_MS_Common = new MS_Common();

		//Mixing系ファイル保存用Temp変数
		MFX_MFXCtrl[,] TempMFX_MFXCtrl = new MFX_MFXCtrl[16,68];
		/// <summary>
		/// The 68 MFX slots per part match InitMFX_MFXCtrl's 68, and the 4 chorus and 7 reverb
		/// slots match InitChorus and InitReverb.
		/// </summary>
		ChorusPara[] TempChorus = new ChorusPara[4];
		ReverbPara[] TempReverb = new ReverbPara[7];
		// 初期値MFX情報
		MFX_MFXCtrl[] InitMFX_MFXCtrl = new MFX_MFXCtrl[68];
		ChorusPara[] InitChorus = new ChorusPara[4];
		ReverbPara[] InitReverb = new ReverbPara[7];

		private MidiHdr MIDIInDataHeader = new MidiHdr();

		/// <summary>
		/// Receive buffers. Where they are two- or three-dimensional, the first index has 16 slots
		/// like the per-part Sav_ arrays. Rec_SND_Partial (16 by 62) and Rec_PCMD_Partial (16 by
		/// 88) line up with Sav_SND_Inst and Sav_PCMD_PartialCommon in their first two dimensions.
		/// </summary>
		byte[] Rec_SystemCommon = new byte[60];
		byte[] Rec_StudioSetCommon = new byte[97];
		byte[] Rec_StudioSetCommonChorus = new byte[97];
		byte[] Rec_StudioSetCommonReverb = new byte[112];
		byte[] Rec_StudioSetCommonMS = new byte[29];
		byte[] Rec_StudioSetMasterEQ = new byte[20];

		byte[,] Rec_StudioSetMIDI = new byte[16,14];
		byte[,] Rec_StudioSetPart = new byte[16,90];
		byte[,] Rec_StudioSetPartEQ = new byte[16,21];

		byte[,] Rec_SNA = new byte[16,83];
		byte[,] Rec_SNS = new byte[16,77];
		byte[,,] Rec_SNS_Partial = new byte[16,3,74];
		byte[,] Rec_SNS_MISC = new byte[16,63];

		byte[,] Rec_SND = new byte[16,33];
		byte[,,] Rec_SND_Partial = new byte[16,62,32];

		byte[,] Rec_PCMS = new byte[16,93];
		byte[,] Rec_PCMS_PMT = new byte[16,54];
		byte[,,] Rec_PCMS_Partial = new byte[16,4,167];
		byte[,] Rec_PCMS2 = new byte[16,73];

		byte[,] Rec_PCMD = new byte[16,31];
		byte[,,] Rec_PCMD_Partial = new byte[16,88,208];
		byte[,] Rec_PCMD2 = new byte[16,63];

		byte[,] Rec_MFX = new byte[16,158];
		byte[,] Rec_CompEQ = new byte[16,97];



		/// <summary>
		/// ウィンドウコンストラクタ
		/// </summary>
		public MainWindow()
		{
			// Must run first: it builds the controls from the XAML, such as PasteMenuItem and
			// VoiceEditorTabCtrl, which the command handlers read.
			InitializeComponent();
			BackgroundWorkerCreate();

			// Adds the five command bindings. Before this, the gestures on the static
			// RoutedCommands have no handler in this window.
			Ctrl_CVZCommandBinding();
		}

		//リソースを解放するためにIDisposableを継承

		protected virtual void Dispose(bool Disposing)
		{
			// The two disposable members are released only on an explicit Dispose. The finalizer
			// passes false, so managed objects that may already be finalized are not touched.
			if (Disposing)
			{
				MIDIInDataHeader.Dispose();
				DumpWorker.Dispose();
			}
		}
		public void Dispose()
		{
			Dispose(true);
			// Tells the runtime not to run the finalizer once resources have already been
			// released.
			GC.SuppressFinalize(this);
		}
		~MainWindow()
		{
			Dispose(false);
		}


		/// <summary>
		/// Copy，Paste，Undo のコマンド（Ctrl+C, Ctrl+V, Ctrl+Shift+C, Ctrl+Shift+V, Ctrl+Z）
		/// </summary>
		internal static RoutedCommand CtrlC_RoutedCommand      = new RoutedCommand("CtrlC", typeof(MainWindow), new InputGestureCollection { new KeyGesture(Key.C, ModifierKeys.Control) });
		/// <summary>
		/// Each command carries its own key gesture. Once the CommandBinding is added, pressing the
		/// keys anywhere in the window routes to the bound handler, subject to its CanExecute
		/// check.
		/// </summary>
		public static RoutedCommand CtrlV_RoutedCommand        = new RoutedCommand("CtrlV", typeof(MainWindow), new InputGestureCollection { new KeyGesture(Key.V, ModifierKeys.Control) });
		public static RoutedCommand CtrlShiftC_RoutedCommand   = new RoutedCommand("CtrlShiftC", typeof(MainWindow), new InputGestureCollection { new KeyGesture(Key.C, ModifierKeys.Control | ModifierKeys.Shift) });
		public static RoutedCommand CtrlShiftV_RoutedCommand   = new RoutedCommand("CtrlShiftV", typeof(MainWindow), new InputGestureCollection { new KeyGesture(Key.V, ModifierKeys.Control | ModifierKeys.Shift) });
		public static RoutedCommand CtrlZ_RoutedCommand        = new RoutedCommand("CtrlZ", typeof(MainWindow), new InputGestureCollection { new KeyGesture(Key.Z, ModifierKeys.Control) });

		/// <summary>
		/// Copy，Paste，Undo
		/// コマンドバインディング
		/// </summary>
		private void Ctrl_CVZCommandBinding()

		{
			CommandBinding CopyCommand      = new CommandBinding(CtrlC_RoutedCommand,       ExecutedCtrlC_Command,      CanExecuteCtrlC_Command);
			CommandBinding PasteCommand     = new CommandBinding(CtrlV_RoutedCommand,       ExecutedCtrlV_Command,      CanExecuteCtrlV_Command);
			CommandBinding P_CopyCommand    = new CommandBinding(CtrlShiftC_RoutedCommand,  ExecutedCtrlShiftC_Command, CanExecuteCtrlShiftC_Command);
			CommandBinding P_PasteCommand   = new CommandBinding(CtrlShiftV_RoutedCommand,  ExecutedCtrlShiftV_Command, CanExecuteCtrlShiftV_Command);
			CommandBinding UndoCommand      = new CommandBinding(CtrlZ_RoutedCommand,       ExecutedCtrlZ_Command,      CanExecuteCtrlZ_Command);

			CommandBindings.Add(CopyCommand);
			CommandBindings.Add(PasteCommand);
			CommandBindings.Add(P_CopyCommand);
			CommandBindings.Add(P_PasteCommand);
			CommandBindings.Add(UndoCommand);

		}

		/// <summary>
		/// CommandBinding：Ctrl+C実行イベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>

		private void ExecutedCtrlC_Command(object sender, ExecutedRoutedEventArgs e)
		{
			// Only the part number is kept here, not the part's settings. Paste later receives
			// this number as its source.
			CopyPart = Sav_StudioSetPara.SelectedPart;		//コピー元のパート番号
			PasteMenuItem.IsEnabled = true;					//Pasteボタン許可
		}

		/// <summary>
		/// CommandBinding：Ctrl+V実行イベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>

		private void ExecutedCtrlV_Command(object sender, ExecutedRoutedEventArgs e)
		{
			// PasteMenuItem stays disabled until a copy has run, so Ctrl+V does nothing before the
			// first Ctrl+C.
			if (PasteMenuItem.IsEnabled) {
				// The snapshot is taken before Paste changes anything, so Undo can bring back the
				// destination part's state from before the paste.
				UndoDataCreate();										//“Undo"
				Paste( CopyPart, Sav_StudioSetPara.SelectedPart);		//Menu;Page/Paste
				UndoPart = Sav_StudioSetPara.SelectedPart;				//“Undo”対象パート
			}
		}

		/// <summary>
		/// CommandBinding：Ctrl+Shift+C実行イベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>

		private void ExecutedCtrlShiftC_Command(object sender, ExecutedRoutedEventArgs e)
		{
			// DrumPartialPasteMenuItem is enabled on any page where the copy item is enabled. A
			// source index is recorded only on page 4 (SND) or page 6 (PCMD), so on other pages
			// neither PasteEnable flag changes.
			if (DrumPartialCopyMenuItem.IsEnabled) {							//許可の条件
				DrumPartialPasteMenuItem.IsEnabled = true;

				if (VoiceEditorTabCtrl.SelectedIndex == 4) {
					SND_CopyPartial = Sav_SND_Common[Sav_StudioSetPara.SelectedPart].CurrentPartial;	//コピー元のDrum キット番号
					SND_PasteEnable = true;		//Pasteボタン許可
				}
				else if (VoiceEditorTabCtrl.SelectedIndex == 6) {
					PCMD_CopyPartial = Sav_PCMD_Common[Sav_StudioSetPara.SelectedPart].CurrentPartial;	//コピー元のDrum キット番号
					PCMD_PasteEnable = true;	//Pasteボタン許可
				}
			}
		}

		/// <summary>
		/// CommandBinding：Ctrl+Shift+V実行イベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>

		private void ExecutedCtrlShiftV_Command(object sender, ExecutedRoutedEventArgs e)
		{
			// The snapshot and UndoPart are set before the paste, even if neither page branch
			// below ends up writing anything.
			if (DrumPartialPasteMenuItem.IsEnabled) {
				UndoDataCreate();                       //“Undo"
				UndoPart = Sav_StudioSetPara.SelectedPart;                      //“Undo”対象パート
				// Raised around all the data-set calls and lowered afterward, so it is true only
				// while this paste runs.
				BulkDataSendFlag = true;
				// Each page pastes only a note copied on that same page, so a copy from the other
				// kind of kit is not written here.
				if (VoiceEditorTabCtrl.SelectedIndex == 4 && SND_PasteEnable) {
					SND_InstDataSet(Sav_StudioSetPara.SelectedPart, SND_CopyPartial);
				}
				else if (VoiceEditorTabCtrl.SelectedIndex == 6 && PCMD_PasteEnable) {
					// The tab is switched to 0, 1 and 2 before the common/output, wave/WMT and
					// pitch/TVF/TVA calls in turn. The user's tab is then restored from
					// save_index.
					int save_index = PCMD_TabCtrl.SelectedIndex;
					PCMD_TabCtrl.SelectedIndex = 0;
					PCMD_PartialCommonDataSet(Sav_StudioSetPara.SelectedPart, PCMD_CopyPartial);        //COMMON
					PCMD_PartialOutputDataSet(Sav_StudioSetPara.SelectedPart, PCMD_CopyPartial);		// Output
					PCMD_TabCtrl.SelectedIndex = 1;
					// PartialSelectFlag stays false only while the four wave/WMT sets are written,
					// then is set back to true.
					PartialSelectFlag = false;
					// Source and destination wave index are the same. For example, with part 3 and
					// copied entry 10, the calls run from (3, 10, 0, 0) to (3, 10, 3, 3).
					for (int i = 0; i < 4; i++) {
						PCMD_WaveSwDataSet(Sav_StudioSetPara.SelectedPart, PCMD_CopyPartial, i, i);		// Wave
						PCMD_Wave_WMTDataSet(Sav_StudioSetPara.SelectedPart, PCMD_CopyPartial, i, i);	// WMT
					}
					PartialSelectFlag = true;
					PCMD_TabCtrl.SelectedIndex = 2;
					PCMD_PitchDataSet(Sav_StudioSetPara.SelectedPart, PCMD_CopyPartial);				// PITCH
					PCMD_TVFDataSet(Sav_StudioSetPara.SelectedPart, PCMD_CopyPartial);					// TVF
					PCMD_TVADataSet(Sav_StudioSetPara.SelectedPart, PCMD_CopyPartial);					// TVA
					PCMD_TabCtrl.SelectedIndex = save_index;
				}
				BulkDataSendFlag = false;
			}
		}

		/// <summary>
		/// CommandBinding：Ctrl+Z実行イベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>

		private void ExecutedCtrlZ_Command(object sender, ExecutedRoutedEventArgs e)
		{
			// UndoMenuItem becomes enabled only in UndoDataCreate, so Ctrl+Z is ignored until a
			// paste has taken a snapshot.
			if (UndoMenuItem.IsEnabled) {
				Undo(UndoPart);
			}
		}

		/// <summary>
		/// CommandBinding：Ctrl+C実行可否
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>

		private void CanExecuteCtrlC_Command(object sender, CanExecuteRoutedEventArgs e)
		{
			// The `is` test binds before `== true`. The command is enabled only when the event
			// source is a WPF Control, and a null source gives false.
			if (e.Source is Control == true) {
				e.CanExecute = true;
			}
			else {
				e.CanExecute = false;
			}
		}

		/// <summary>
		/// CommandBinding：Ctrl+V実行可否
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>

		private void CanExecuteCtrlV_Command(object sender, CanExecuteRoutedEventArgs e)
		{
			// Same rule as Ctrl+C: Ctrl+V is allowed only when the source is a Control. The
			// handler then applies its own PasteMenuItem check.
			if (e.Source is Control == true) {
				e.CanExecute = true;
			}
			else {
				e.CanExecute = false;
			}
		}

		/// <summary>
		/// CommandBinding：Ctrl+Shift+C実行可否
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>

		private void CanExecuteCtrlShiftC_Command(object sender, CanExecuteRoutedEventArgs e)
		{
			// Same Control-source rule. Whether a copy is recorded is decided in the handler by
			// DrumPartialCopyMenuItem.
			if (e.Source is Control == true) {
				e.CanExecute = true;
			}
			else {
				e.CanExecute = false;
			}
		}

		/// <summary>
		/// CommandBinding：Ctrl+Shift+V実行可否
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>

		private void CanExecuteCtrlShiftV_Command(object sender, CanExecuteRoutedEventArgs e)
		{
			// Same Control-source rule. The handler additionally requires DrumPartialPasteMenuItem
			// and the page's PasteEnable flag.
			if (e.Source is Control == true) {
				e.CanExecute = true;
			}
			else {
				e.CanExecute = false;
			}
		}

		/// <summary>
		/// CommandBinding：Ctrl+Z実行可否
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>

		private void CanExecuteCtrlZ_Command(object sender, CanExecuteRoutedEventArgs e)
		{
			// Same Control-source rule. The handler additionally requires UndoMenuItem to be
			// enabled.
			if (e.Source is Control == true) {
				e.CanExecute = true;
			}
			else {
				e.CanExecute = false;
			}
		}

		/// <summary>
		/// BackgroundWorker 作成
		/// </summary>

		private void BackgroundWorkerCreate()
		{
			//	Step 1. Create a BackgroundWorker
			DumpWorker.WorkerReportsProgress    = true;		//	プログレス情報を報告する
			// Without WorkerReportsProgress set to true, ReportProgress would throw instead of
			// raising ProgressChanged. DoWork runs on a thread-pool thread, while ProgressChanged
			// and RunWorkerCompleted come back on the UI thread that started the worker. Attaching
			// these handlers a second time would make each fire twice.
			DumpWorker.DoWork                   += BulkDumpDataSendReceive;
			DumpWorker.ProgressChanged          += bw_ProgressChanged;
			DumpWorker.RunWorkerCompleted       += bw_RunWorkerCompleted;
		}

		////////////////////////////////////////////////////////////////////
		//		Undo Data Process
		////////////////////////////////////////////////////////////////////

		private void UndoDataCreate()
		{
			// Assigns every Sav_ field and element to its Undo_ counterpart at the same indices.
			// This holds one snapshot only, and each call overwrites the previous one.
			Undo_SystemPara		= Sav_SystemPara;
			Undo_StudioSetPara	= Sav_StudioSetPara;
			// PartPara and MS_PartPara have 17 slots, one more than the 16-slot per-part arrays
			// handled in the next loop.
			for (int i = 0; i < 17; i++) {
				Undo_PartPara[i]	= Sav_PartPara[i];
				Undo_MS_PartPara[i] = Sav_MS_PartPara[i];
			}

			for (int i = 0; i < 16; i++) {
				Undo_SNA_Common[i] = Sav_SNA_Common[i];
				Undo_SNA_Inst[i] = Sav_SNA_Inst[i];
				Undo_SNS_Common[i] = Sav_SNS_Common[i];
				for (int j = 0; j < 3; j++) {
					Undo_SNS_OSC[i, j] = Sav_SNS_OSC[i, j];
					Undo_SNS_Pitch[i, j] = Sav_SNS_Pitch[i, j];
					Undo_SNS_Filter[i, j] = Sav_SNS_Filter[i, j];
					Undo_SNS_AMP[i, j] = Sav_SNS_AMP[i, j];
					Undo_SNS_LFO[i, j] = Sav_SNS_LFO[i, j];
					Undo_SNS_ModLFO_AT[i, j] = Sav_SNS_ModLFO_AT[i, j];
				}
				Undo_SNS_MISC[i] = Sav_SNS_MISC[i];
				Undo_SND_Common[i] = Sav_SND_Common[i];
				// The loop bounds match the array dimensions: 62 for SND, 4 per PCMS part with 2
				// LFOs each, 88 per PCMD part with 4 WMT sets each, and 6 for CompEQ.
				for (int j = 0; j < 62; j++) {
					Undo_SND_Inst[i, j] = Sav_SND_Inst[i, j];
				}
				Undo_PCMS_Common[i] = Sav_PCMS_Common[i];
				for (int j = 0; j < 4; j++) {
					Undo_PCMS_Wave[i, j] = Sav_PCMS_Wave[i, j];
					Undo_PCMS_PMT[i, j] = Sav_PCMS_PMT[i, j];
					Undo_PCMS_Pitch[i, j] = Sav_PCMS_Pitch[i, j];
					Undo_PCMS_TVF[i, j] = Sav_PCMS_TVF[i, j];
					Undo_PCMS_TVA[i, j] = Sav_PCMS_TVA[i, j];
					for (int k = 0; k < 2; k++) {
						Undo_PCMS_LFO[i, j, k] = Sav_PCMS_LFO[i, j, k];
					}
					Undo_PCMS_StepLFO[i, j] = Sav_PCMS_StepLFO[i, j];
					Undo_PCMS_OutputCtrl[i, j] = Sav_PCMS_OutputCtrl[i, j];
					Undo_PCMS_MatrixCtrl[i, j] = Sav_PCMS_MatrixCtrl[i, j];
				}
				Undo_PCMD_Common[i] = Sav_PCMD_Common[i];
				for (int j = 0; j < 88; j++) {
					Undo_PCMD_PartialCommon[i, j] = Sav_PCMD_PartialCommon[i, j];
					for (int k = 0; k < 4; k++) {
						Undo_PCMD_Wave_WMT[i, j, k] = Sav_PCMD_Wave_WMT[i, j, k];
					}
					Undo_PCMD_Pitch[i, j] = Sav_PCMD_Pitch[i, j];
					Undo_PCMD_TVF[i, j] = Sav_PCMD_TVF[i, j];
					Undo_PCMD_TVA[i, j] = Sav_PCMD_TVA[i, j];
				}
				Undo_MFX_MFXCtrl[i] = Sav_MFX_MFXCtrl[i];
				for (int j = 0; j < 6; j++) {
					Undo_CompEQ[i, j] = Sav_CompEQ[i, j];
				}
			}

			Undo_MS_Common		= Sav_MS_Common;
			Undo_CompEQOutput	= Sav_CompEQOutput;
			Undo_ChorusPara		= Sav_ChorusPara;
			Undo_ReverbPara		= Sav_ReverbPara;
			Undo_MasterEQPara	= Sav_MasterEQPara;

			// Enabling the menu item is what lets ExecutedCtrlZ_Command call Undo.
			UndoMenuItem.IsEnabled = true;
		}

	}
}
