/*
 * Runs the editor window's startup and shutdown and its File, MIDI and part-send menu commands. At
 * load it checks the Windows version and the .NET 4 release value in the registry, restores port
 * and sync settings, and builds the tables. It then loads the cached user tone and recorded MIDI
 * files and shows the MIDI settings dialog modally. After that it opens MIDI, and either restores
 * the last session file or pulls data from the device. Most commands share one pattern: switch to
 * tab 0, disable the window, show ProgressWindow, set BulkDumpSendReceiveFlag and
 * BulkDumpSendReceivePartNum (99 for all parts, 0 to 15 for one), then start DumpWorker. On close
 * it resets MIDI, writes the session files under LocalApplicationData, and saves the user
 * settings.
 */
using System;
using System.Windows;
using System.IO;
using System.ComponentModel;
using System.Windows.Controls;
using System.Windows.Resources;
using System.Security.Principal;
using Microsoft.Win32;

namespace Integra_7Editor
{
    public partial class MainWindow : Window
    {

        /// <summary>
        /// Created during load and kept in a field so the delegate stays reachable while native
        /// MIDI input may call back into MidiProc. A delegate referenced only from native code can
        /// be garbage-collected.
        /// </summary>
        private NativeMethods.MidiInProc midiInProc;

        /// <summary>
        /// The port names are restored from user settings at load, may be changed by the MIDI
        /// settings dialog, and are written back to settings in EditorWindow_Closed.
        /// </summary>
        public static string OutPortStr;
        public static string InPortStr;
        public static string KeyboardPortStr;
        /// <summary>
        /// Device ID byte sent in every message, 16 to 31 (shown as 17 to 32).
        /// </summary>
        public static int DeviceID;
        /// <summary>
        /// Restored from the SettingSync setting. If either this or UserToneReadFlag is true at
        /// load, Setting.i7s is skipped and data is read from the device instead.
        /// </summary>
        public static bool SettingReadFlag;
        /// <summary>
        /// Virtual slot names stored in the settings, as chosen before the MIDI dialog opens.
        /// </summary>
        public static string[] VSlotBkup = new string[4];
        /// <summary>
        /// Virtual slot names saved with the setup file.
        /// </summary>
        public static string[] Sav_VS_Slot = new string[4];

        /// <summary>
        /// True only during load, from before DataTableCreate until just before the first
        /// ParaDataSet, which covers table building, the MIDI dialog and the connection check.
        /// </summary>
        private bool FirstDataSetFlag;
        /// <summary>
        /// Empty until a file is opened or saved through a dialog. Once set, Save and the Yes paths
        /// of New and Exit write to it without asking again.
        /// </summary>
        private string SaveFileName = "";

        /// <summary>
        /// Checked against 0x82 after LoadData. Only that value lets the virtual slot names from
        /// the loaded file replace VSlot and rebuild the bank combo boxes.
        /// </summary>
        private byte I7EditorSaveDataVersion = 0;


        /// <summary>
        /// The order matters. Settings are restored and tables built before cached files load, and
        /// MIDI is opened only after the modal settings dialog closes. The data source (session
        /// file or device) is chosen only once the port flags are known.
        /// </summary>
        private void EditorWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // Major below 6 exits, 6.0 exits, and 6.2 exits. Every other major 6 minor, and any
            // major above 6 such as 10, goes on to the .NET check.
            var os = System.Environment.OSVersion;

            //対応OSのチェック
            if (os.Version.Major >= 6)
            {
                //非対応OSなら終了
                if (os.Version.Major == 6 && os.Version.Minor == 0)
                {
                    MessageBox.Show("Windows Vista is not Supported!", "Integra-7 Sound Editor", MessageBoxButton.OK, MessageBoxImage.Warning);
                    Environment.Exit(0);
                }
                else if (os.Version.Major == 6 && os.Version.Minor == 2)
                {
                    MessageBox.Show("Windows 8 is not Supported!\nPlease upgrade to Windows 8.1 or later", "Integra-7 Sound Editor", MessageBoxButton.OK, MessageBoxImage.Warning);
                    Environment.Exit(0);
                }
                else
                {
                    //それ以外の.Net4を含むOSなら立ち上げ、のちに.net4.8以下のOSなら上位版環境推奨のWarningを表示、.Net4が見つからない場合は警告を表示
                    try
                    {
                        // Reads the 32-bit registry view. If the subkey is absent, key is null,
                        // the Close call below throws, and the catch shows the not-found warning
                        // and exits.
                        var key = Microsoft.Win32.RegistryKey.OpenBaseKey(
                        Microsoft.Win32.RegistryHive.LocalMachine,
                        Microsoft.Win32.RegistryView.Registry32).
                        OpenSubKey(@"SOFTWARE\Microsoft\NET Framework Setup\NDP\v4\Full\");

                        if (key != null && key.GetValue("Release") != null)
                        {
                            // Release values below 528040 get the older-than-4.8 message, but
                            // loading continues after it. Values at or above it pass silently.
                            if ((int)key.GetValue("Release") < 528040)
                            {
                                // Windows 10 (major version 10) is told to update the OS. Any
                                // other accepted version is told to install the framework.
                                if (os.Version.Major == 10)
                                {
                                    MessageBox.Show("Your PC's .NET Framework is older than 4.8.\nPlease upgrade to latest Win10 or Win11!", "Integra-7 Sound Editor", MessageBoxButton.OK, MessageBoxImage.Information);
                                }
                                else
                                {
                                    MessageBox.Show("Your PC's .NET Framework is older than 4.8.\nPlease install .NET Framework 4.8!", "Integra-7 Sound Editor", MessageBoxButton.OK, MessageBoxImage.Information);
                                }
                            }
                        }
                        key.Close();
                    }
                    catch
                    {
                        // Any exception in the registry block lands here, including a missing key
                        // or a failed read, and the process ends.
                        MessageBox.Show(".NET Framework 4 Registory is not found!\nPlease install .NET Framework 4.8!", "Integra-7 Sound Editor", MessageBoxButton.OK, MessageBoxImage.Warning);
                        Environment.Exit(0);
                    }
                }
            }
            else
            {
                MessageBox.Show("Windows XP or older is not Supported!", "Integra-7 Sound Editor", MessageBoxButton.OK, MessageBoxImage.Warning);
                Environment.Exit(0);
            }

            //設定ファイルから接続情報のリストア
            InPortStr = Integra_7SoundEditor.Properties.Settings.Default.MIDIIN;
            // The sync flags are read here too. Sav_VS_Slot starts as a copy of the stored slot
            // names so it holds sensible values even if no session file is loaded.
            OutPortStr = Integra_7SoundEditor.Properties.Settings.Default.MIDIOUT;
            KeyboardPortStr = Integra_7SoundEditor.Properties.Settings.Default.MIDIKEYBOARD;
            DeviceID = Integra_7SoundEditor.Properties.Settings.Default.DEVICEID;
            VSlotBkup[0] = Integra_7SoundEditor.Properties.Settings.Default.VirtualSlotA;
            VSlotBkup[1] = Integra_7SoundEditor.Properties.Settings.Default.VirtualSlotB;
            VSlotBkup[2] = Integra_7SoundEditor.Properties.Settings.Default.VirtualSlotC;
            VSlotBkup[3] = Integra_7SoundEditor.Properties.Settings.Default.VirtualSlotD;
            UserToneReadFlag = Integra_7SoundEditor.Properties.Settings.Default.UserToneSync;
            SettingReadFlag = Integra_7SoundEditor.Properties.Settings.Default.SettingSync;
            for (int i = 0; i < 4; i++) Sav_VS_Slot[i] = VSlotBkup[i];

            //LocalApplicationDataからのパス生成
            string Path = System.Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\Integra_7Editor\UserToneList.bin";
            // All three files live in an Integra_7Editor folder under LocalApplicationData.
            // EditorWindow_Closed writes the same paths, so each run restores what the previous
            // one saved.
            string Path2 = System.Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\Integra_7Editor\Setting.i7s";
            string Path3 = System.Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\Integra_7Editor\MIDIDampData.bin";

            //テーブル作成とコンボボックスの初期化
            FirstDataSetFlag = true;
            // Tables and combo boxes must exist before the cached files below are loaded and
            // before the dialog and ParaDataSet use them.
            DataTableCreate();
            ComboBoxInitialize();

            //ユーザートーン保存ファイルがあったら、データをロード
            if ((System.IO.File.Exists(Path) == true))
            {
                // A missing UserToneList.bin is skipped silently, leaving the freshly created
                // tables as they are.
                LoadUserToneData();
            }

            //MIDIデータ保存ファイルがあったら、データをロード
            if ((System.IO.File.Exists(Path3) == true))
            {
                // MIDIDampData.bin also gates restoring Setting.i7s further down; without it the
                // session file is never loaded at startup.
                RecordedMIDIDataLoad();
            }

            //MIDI設定ウィンドウ呼び出し
            MIDISettingWindow MIDIWin = new MIDISettingWindow(this);
            // ShowDialog blocks the rest of loading until the dialog closes, so everything after
            // it runs with whatever port and slot choices the dialog left in place.
            MIDIWin.Owner = this;
            MIDIWin.ShowDialog();

            //各変数初期化
            ALLParaDataInit();

            //バンクコンボボックスの初期化
            BankComboBoxInitialize();
            // Bank lists and the remaining controls are set up after ALLParaDataInit, so they
            // start from initialized parameter data.
            OtherInitialize();

            //変数を転送
            for (int i = 0; i < 4; i++) Sav_VS_Slot[i] = VSlot[i];
            //MIDIINの登録とMIDIINの接続
            midiInProc = new NativeMethods.MidiInProc(MidiProc);
            //MIDI入力バッファ作成
            if (MIDIInOutOpen()) MIDIInBufferCreate();

            // Runs after MIDIInOutOpen has tried to open the ports. The MIDIOutOpenFlag and
            // MIDIInOpenFlag tests below decide which branch can talk to the device.
            CheckConnection();

            // Cleared before ParaDataSet so the first push of parameters to the screen runs as a
            // normal update.
            FirstDataSetFlag = false;

            //パラメータを画面に反映
            ParaDataSet();

            // Raised after the first ParaDataSet and before any file or device data arrives.
            FirstTimeDataBackup = true;

            // Example: with both sync flags false and both Setting.i7s and MIDIDampData.bin
            // present, the session file is loaded and sent to the device (flag false). With
            // Setting.i7s missing, or with either sync flag true, the device is read instead (flag
            // true), and only if both ports are open.
            if (UserToneReadFlag == false && SettingReadFlag == false)
            {
                //ファイルを読み込んで、変数に転送
                if ((System.IO.File.Exists(Path2) == true))
                {
                    // Setting.i7s is loaded only when the MIDI data file is also present. If it is
                    // not, the branch below reads from the device.
                    if ((System.IO.File.Exists(Path3) == true))
                    {
                        LoadData(Path2);

                        // For any other version the slot names already in VSlot are kept, and the
                        // bank boxes are not rebuilt.
                        if (I7EditorSaveDataVersion == 0x82)
                        {
                            for (int i = 0; i < 4; i++)
                            {
                                VSlot[i] = Sav_VS_Slot[i];
                            }
                            BankComboBoxInitializeAtFileLoaded();
                        }

                        // Runs regardless of the version check, so the screen always reflects the
                        // loaded file before it is sent.
                        ParaDataSet();
                        // Loading virtual slots needs both directions open. Sending the session
                        // below needs only the output port.
                        if (MIDIOutOpenFlag && MIDIInOpenFlag) VSlotLoad();

                        if (MIDIOutOpenFlag == true)
                        {
                            VoiceEditorTabCtrl.SelectedIndex = 0;
                            // Starting a BackgroundWorker that is already running throws
                            // InvalidOperationException, so a busy worker means this start is
                            // skipped.
                            if (DumpWorker.IsBusy != true)
                            {
                                // The window stays disabled and ProgressWindow is shown for the
                                // length of the dump. A false flag is used on the paths that push
                                // editor data to the device.
                                EditorWindow.IsEnabled = false;
                                ProgressWindow.Owner = this;
                                ProgressWindow.Show();
                                BulkDumpSendReceiveFlag = false;
                                // 99 selects all parts. The PartNN menu handlers pass 0 to 15 to
                                // limit the dump to one part.
                                BulkDumpSendReceivePartNum = 99;
                                DumpWorker.RunWorkerAsync();
                            }
                        }
                    }
                    //コンパイルされた曲が無い場合は、本体からデータロード
                    else if ((MIDIOutOpenFlag == true) && (MIDIInOpenFlag == true))
                    {
                        if ((MIDIOutOpenFlag == true) && (MIDIInOpenFlag == true))
                        {
                            VSlotLoad();
                        }
                        // This branch has a session file but no MIDI data file. The device is read
                        // with the flag set to true, which is used on every path that reads from
                        // the device.
                        if (DumpWorker.IsBusy != true)
                        {
                            EditorWindow.IsEnabled = false;
                            ProgressWindow.Owner = this;
                            ProgressWindow.Show();
                            BulkDumpSendReceiveFlag = true;
                            BulkDumpSendReceivePartNum = 99;
                            DumpWorker.RunWorkerAsync();
                        }
                    }
                }
                //設定ファイルがない場合は、本体からデータ読込
                else
                {
                    // No session file exists, so a device connection in both directions is the
                    // only source of data. With either port closed the editor keeps its
                    // initialized values.
                    if ((MIDIOutOpenFlag == true) && (MIDIInOpenFlag == true))
                    {
                        if ((MIDIOutOpenFlag == true) && (MIDIInOpenFlag == true))
                        {
                            VSlotLoad();
                        }
                        if (DumpWorker.IsBusy != true)
                        {
                            EditorWindow.IsEnabled = false;
                            ProgressWindow.Owner = this;
                            ProgressWindow.Show();
                            BulkDumpSendReceiveFlag = true;
                            BulkDumpSendReceivePartNum = 99;
                            DumpWorker.RunWorkerAsync();
                        }
                    }
                }

            }
            //共有ユーザートーン、グローバル設定を読込が有効だったら転送してから本体とデータ同期
            else
            {
                // A sync flag is set, so Setting.i7s is not read at all. The user tones and
                // settings come from the device when both ports are open.
                if ((MIDIOutOpenFlag == true) && (MIDIInOpenFlag == true))
                {
                    if ((MIDIOutOpenFlag == true) && (MIDIInOpenFlag == true))
                    {
                        VSlotLoad();
                    }
                    if (DumpWorker.IsBusy != true)
                    {
                        EditorWindow.IsEnabled = false;
                        ProgressWindow.Owner = this;
                        ProgressWindow.Show();
                        BulkDumpSendReceiveFlag = true;
                        BulkDumpSendReceivePartNum = 99;
                        DumpWorker.RunWorkerAsync();
                    }
                }
            }

            // Blocks the UI thread for 1.5 seconds after the dump has been started. The worker
            // keeps running on its own thread during the pause.
            System.Threading.Thread.Sleep(1500);

            // StudioSetFlag is held true while the studio set list is refilled with 64 entries
            // from UserToneTable[0], which therefore needs at least 64 items.
            StudioSetFlag = true;
            StudioSetComboBox.Items.Clear();
            for (int i = 0; i < 64; i++)
            {
                StudioSetComboBox.Items.Add(UserToneTable[0][i]);
            }
            StudioSetFlag = false;

            //バックアップデータ作成
            BkupDataCreate();
        }

        //エディターウィンドウが閉じた時の処理
        private void EditorWindow_Closed(object sender, EventArgs e)
        {
            //MIDI周りを閉じる
            MIDIInBufferDelete();
            // SendMIDIALLReset and midiOutClose run only if the output port was opened. The input
            // buffers are released just before, whatever the port state.
            if (MIDIOutOpenFlag == true)
            {
                SendMIDIALLReset();
                NativeMethods.midiOutClose(hMidiOut);
            }

            //設定を保存（LocalApplicationData以下に保存）
            for (int i = 0; i < 4; i++) Sav_VS_Slot[i] = VSlot[i];
            // Sav_VS_Slot is refreshed from VSlot first so the session file below carries the slot
            // names in use when the window closes.
            SaveUserToneData();
            RecordedMIDIDataSaveToFile();
            // Same path that EditorWindow_Loaded checks. Saving here lets the next run restore
            // this session when both sync flags are off.
            string path = System.Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\Integra_7Editor\Setting.i7s";
            SaveData(path);

            //設定保存
            Integra_7SoundEditor.Properties.Settings.Default.MIDIIN = InPortStr;
            // Settings are saved after MIDI is closed and the session files are written. Save on
            // the next line is what persists them for the next load.
            Integra_7SoundEditor.Properties.Settings.Default.MIDIOUT = OutPortStr;
            Integra_7SoundEditor.Properties.Settings.Default.MIDIKEYBOARD = KeyboardPortStr;
            Integra_7SoundEditor.Properties.Settings.Default.DEVICEID = DeviceID;
            Integra_7SoundEditor.Properties.Settings.Default.VirtualSlotA = VSlot[0];
            Integra_7SoundEditor.Properties.Settings.Default.VirtualSlotB = VSlot[1];
            Integra_7SoundEditor.Properties.Settings.Default.VirtualSlotC = VSlot[2];
            Integra_7SoundEditor.Properties.Settings.Default.VirtualSlotD = VSlot[3];
            Integra_7SoundEditor.Properties.Settings.Default.UserToneSync = UserToneReadFlag;
            Integra_7SoundEditor.Properties.Settings.Default.SettingSync = SettingReadFlag;
            Integra_7SoundEditor.Properties.Settings.Default.Save();

            // Ends the application even if other windows such as ProgressWindow or the About box
            // are still open.
            Application.Current.Shutdown();
        }

        private void MIDIALLResetMenuItem_Click(object sender, RoutedEventArgs e)
        {
            // Sends the reset on demand. EditorWindow_Closed sends the same reset before closing
            // the output port.
            SendMIDIALLReset();
        }

        private void AboutMenuItem_Click(object sender, RoutedEventArgs e)
        {
            // Shown modally and owned by the editor, so it stays on top of it and blocks the
            // editor until closed.
            About aboutWindow = new About();
            aboutWindow.Owner = this;
            aboutWindow.ShowDialog();
        }

        private void AppMinimizeButton_Click(object sender, RoutedEventArgs e)
        {
            // Minimizes from a custom button instead of the system caption controls.
            WindowState = WindowState.Minimized;
        }

        private void TitleBarGrid_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Lets the window be dragged by the title bar grid. DragMove must be called while the
            // left mouse button is down, which this handler guarantees.
            DragMove();
        }

        //変数を初期化
        private void NewMenuItem_Click(object sender, RoutedEventArgs e)
        {
            // Yes reads the device, saves, then initializes and sends. No initializes and sends
            // without saving. Cancel leaves everything unchanged.
            MessageBoxResult result = MessageBox.Show("This Studio Set is Initialized!\nSave Changes to file ?", "INTEGRA-7 Sound Editor", MessageBoxButton.YesNoCancel, MessageBoxImage.Warning);
            switch (result)
            {
                case MessageBoxResult.Yes:
                    // First reads the current studio set from the device (flag true) so the save
                    // below can include it. This needs only the output port to be open.
                    if ((MIDIOutOpenFlag == true))
                    {
                        VoiceEditorTabCtrl.SelectedIndex = 0;
                        //プログレスバー表示
                        if (DumpWorker.IsBusy != true)
                        {
                            EditorWindow.IsEnabled = false;
                            ProgressWindow.Owner = this;
                            ProgressWindow.Show();
                            BulkDumpSendReceiveFlag = true;
                            BulkDumpSendReceivePartNum = 99;
                            DumpWorker.RunWorkerAsync();
                        }
                    }

                    // The modal box pauses the handler while the dump runs on the worker thread.
                    // Saving starts only after the user clicks OK.
                    MessageBox.Show("Please wait until the process is completed!", "Integra-7 Sound Editor", MessageBoxButton.OK, MessageBoxImage.Warning);
                    // A remembered file name is saved in place without a dialog. Otherwise a save
                    // dialog opens, pre-filled from the studio set name text box.
                    if ((SaveFileName != "") || (SaveFileName == Sav_StudioSetPara.StudioSetName))
                    {
                        SaveData(SaveFileName);
                    }
                    else
                    {
                        SaveFileDialog sfd = new SaveFileDialog();
                        sfd.FileName = StudioSetNameTextBox.Text;
                        sfd.DefaultExt = ".i7s";
                        sfd.Filter = "INTEGRA-7 Sound Editor Save File|*.i7s";
                        bool? result2 = sfd.ShowDialog();
                        if (result2 == true)
                        {
                            SaveFileName = sfd.FileName;
                            SaveData(SaveFileName);
                            MessageBox.Show("Save completed successfully!", "INTEGRA-7 Sound Editor", MessageBoxButton.OK, MessageBoxImage.Information);
                        }
                    }
                    // Parameters are reset and redrawn, then sent to every part (flag false). If
                    // the earlier dump is still running at this point, IsBusy skips this send.
                    ALLParaDataInit();
                    ParaDataSet();
                    if ((MIDIOutOpenFlag == true))
                    {
                        VoiceEditorTabCtrl.SelectedIndex = 0;
                        //プログレスバー表示
                        if (DumpWorker.IsBusy != true)
                        {
                            EditorWindow.IsEnabled = false;
                            ProgressWindow.Owner = this;
                            ProgressWindow.Show();
                            BulkDumpSendReceiveFlag = false;
                            BulkDumpSendReceivePartNum = 99;
                            DumpWorker.RunWorkerAsync();
                        }
                    }

                    //バックアップデータ作成
                    BkupDataCreate();
                    break;
                case MessageBoxResult.No:
                    // Same reset and send as the Yes path, without reading from the device or
                    // saving first.
                    ALLParaDataInit();
                    ParaDataSet();

                    if ((MIDIOutOpenFlag == true))
                    {
                        VoiceEditorTabCtrl.SelectedIndex = 0;
                        //プログレスバー表示
                        if (DumpWorker.IsBusy != true)
                        {
                            EditorWindow.IsEnabled = false;
                            ProgressWindow.Owner = this;
                            ProgressWindow.Show();
                            BulkDumpSendReceiveFlag = false;
                            BulkDumpSendReceivePartNum = 99;
                            DumpWorker.RunWorkerAsync();
                        }
                    }

                    //バックアップデータ作成
                    BkupDataCreate();
                    break;
                case MessageBoxResult.Cancel:
                    break;
            }
        }

        //データをファイルからロード
        private void OpenMenuItem_Click(object sender, RoutedEventArgs e)
        {
            // Only .i7s files are offered. If the dialog is cancelled, nothing changes.
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.FileName = "";
            ofd.DefaultExt = ".i7s";
            ofd.Filter = "INTEGRA-7 Sound Editor Save File|*.i7s";
            bool? result = ofd.ShowDialog();
            if (result == true)
            {
                // Guards against a name typed into the dialog that does not exist. The user gets a
                // warning, and SaveFileName is left untouched.
                if (System.IO.File.Exists(ofd.FileName) == true)
                {
                    // Remembering the name makes later Save commands write back to this file
                    // without a dialog.
                    SaveFileName = ofd.FileName;
                    LoadData(SaveFileName);

                    // Unlike at startup, VSlotLoad runs only for version 0x82 files here, and only
                    // with both ports open.
                    if (I7EditorSaveDataVersion == 0x82)
                    {
                        for (int i = 0; i < 4; i++)
                        {
                            VSlot[i] = Sav_VS_Slot[i];
                        }
                        BankComboBoxInitializeAtFileLoaded();

                        if (MIDIOutOpenFlag && MIDIInOpenFlag) VSlotLoad();
                    }

                    ParaDataSet();

                    // After the screen is refreshed, the loaded data is sent to all parts (flag
                    // false) whenever the output port is open.
                    if ((MIDIOutOpenFlag == true))
                    {
                        VoiceEditorTabCtrl.SelectedIndex = 0;
                        //プログレスバー表示
                        if (DumpWorker.IsBusy != true)
                        {
                            EditorWindow.IsEnabled = false;
                            ProgressWindow.Owner = this;
                            ProgressWindow.Show();
                            BulkDumpSendReceiveFlag = false;
                            BulkDumpSendReceivePartNum = 99;
                            DumpWorker.RunWorkerAsync();
                        }
                    }

                    //バックアップデータ作成
                    BkupDataCreate();
                }
                else
                {
                    MessageBox.Show("File does not exist !", "INTEGRA-7 Sound Editor", MessageBoxButton.OK, MessageBoxImage.Warning);
                }
            }
        }

        //データをファイルに保存
        private void SaveMenuItem_Click(object sender, RoutedEventArgs e)
        {
            // Reads the device first (flag true) so the file can include its current state. The
            // wait box below gives the dump time to run before SaveData.
            if ((MIDIOutOpenFlag == true))
            {
                VoiceEditorTabCtrl.SelectedIndex = 0;
                //プログレスバー表示
                if (DumpWorker.IsBusy != true)
                {
                    EditorWindow.IsEnabled = false;
                    ProgressWindow.Owner = this;
                    ProgressWindow.Show();
                    BulkDumpSendReceiveFlag = true;
                    BulkDumpSendReceivePartNum = 99;
                    DumpWorker.RunWorkerAsync();
                }
            }

            MessageBox.Show("Please wait until the process is completed!", "Integra-7 Sound Editor", MessageBoxButton.OK, MessageBoxImage.Warning);
            // The in-place save does not refresh the backup data. Only the dialog path below calls
            // BkupDataCreate.
            if ((SaveFileName != "") || (SaveFileName == Sav_StudioSetPara.StudioSetName))
            {
                SaveData(SaveFileName);
                MessageBox.Show("Save completed successfully!", "INTEGRA-7 Sound Editor", MessageBoxButton.OK, MessageBoxImage.Information);
            }
            else
            {
                SaveFileDialog sfd = new SaveFileDialog();
                sfd.FileName = StudioSetNameTextBox.Text;
                sfd.DefaultExt = ".i7s";
                sfd.Filter = "INTEGRA-7 Sound Editor Save File|*.i7s";
                bool? result = sfd.ShowDialog();
                if (result == true)
                {
                    SaveFileName = sfd.FileName;
                    SaveData(SaveFileName);
                    MessageBox.Show("Save completed successfully!", "INTEGRA-7 Sound Editor", MessageBoxButton.OK, MessageBoxImage.Information);

                    //バックアップデータ作成
                    BkupDataCreate();
                }
            }

        }

        //ファイルに名前を付けて保存
        private void SaveAsMenuItem_Click(object sender, RoutedEventArgs e)
        {
            // Same device read and wait as Save, but a file dialog is always shown, and a
            // confirmed choice replaces SaveFileName.
            if ((MIDIOutOpenFlag == true))
            {
                VoiceEditorTabCtrl.SelectedIndex = 0;
                //プログレスバー表示
                if (DumpWorker.IsBusy != true)
                {
                    EditorWindow.IsEnabled = false;
                    ProgressWindow.Owner = this;
                    ProgressWindow.Show();
                    BulkDumpSendReceiveFlag = true;
                    BulkDumpSendReceivePartNum = 99;
                    DumpWorker.RunWorkerAsync();
                }
            }

            MessageBox.Show("Please wait until the process is completed!", "Integra-7 Sound Editor", MessageBoxButton.OK, MessageBoxImage.Warning);
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.FileName = StudioSetNameTextBox.Text;
            sfd.DefaultExt = ".i7s";
            sfd.Filter = "INTEGRA-7 Sound Editor Save File|*.i7s";
            bool? result = sfd.ShowDialog();
            if (result == true)
            {
                SaveFileName = sfd.FileName;
                SaveData(SaveFileName);
                MessageBox.Show("Save completed successfully!", "INTEGRA-7 Sound Editor", MessageBoxButton.OK, MessageBoxImage.Information);

                //バックアップデータ作成
                BkupDataCreate();
            }
        }

        //アプリケーション終了
        private void ExitMenuItem_Click(object sender, RoutedEventArgs e)
        {
            // Stays false unless a check or a completed save allows closing. Cancelling either the
            // question or the save dialog keeps the editor open.
            bool VoiceChangeEXIT = false;
            // A true result closes the window with no prompt. Any other result asks whether to
            // save first.
            if (DataChangedCheck() == true)
            {
                VoiceChangeEXIT = true;
            }
            else
            {
                MessageBoxResult result = MessageBox.Show("Save Changes to file ?", "INTEGRA-7 Sound Editor", MessageBoxButton.YesNoCancel, MessageBoxImage.Information);
                switch (result)
                {
                    case MessageBoxResult.Yes:
                        // Reads the device before saving, as Save does. The close happens only
                        // once SaveData has run on one of the two paths below.
                        if ((MIDIOutOpenFlag == true))
                        {
                            VoiceEditorTabCtrl.SelectedIndex = 0;
                            //プログレスバー表示
                            if (DumpWorker.IsBusy != true)
                            {
                                EditorWindow.IsEnabled = false;
                                ProgressWindow.Owner = this;
                                ProgressWindow.Show();
                                BulkDumpSendReceiveFlag = true;
                                BulkDumpSendReceivePartNum = 99;
                                DumpWorker.RunWorkerAsync();
                            }
                        }

                        MessageBox.Show("Please wait until the process is completed!", "Integra-7 Sound Editor", MessageBoxButton.OK, MessageBoxImage.Warning);
                        if ((SaveFileName != "") || (SaveFileName == Sav_StudioSetPara.StudioSetName))
                        {
                            SaveData(SaveFileName);
                            MessageBox.Show("Save completed successfully!", "INTEGRA-7 Sound Editor", MessageBoxButton.OK, MessageBoxImage.Information);
                            VoiceChangeEXIT = true;
                        }
                        else
                        {
                            SaveFileDialog sfd = new SaveFileDialog();
                            sfd.FileName = StudioSetNameTextBox.Text;
                            sfd.DefaultExt = ".i7s";
                            sfd.Filter = "INTEGRA-7 Sound Editor Save File|*.i7s";
                            bool? result2 = sfd.ShowDialog();
                            if (result2 == true)
                            {
                                SaveFileName = sfd.FileName;
                                SaveData(SaveFileName);
                                MessageBox.Show("Save completed successfully!", "INTEGRA-7 Sound Editor", MessageBoxButton.OK, MessageBoxImage.Information);
                                VoiceChangeEXIT = true;
                            }
                        }
                        break;
                    case MessageBoxResult.No:
                        VoiceChangeEXIT = true;
                        break;
                    default:
                        break;
                }

            }
            // Closing the window here leads on to the Closed handling, which saves the session
            // files and settings.
            if (VoiceChangeEXIT == true)
            {
                //アプリケーションを終了
                Close();
            }
        }

        //MIDI設定を呼び出し
        private void MIDISettingMenuItem_Click(object sender, RoutedEventArgs e)
        {
            // Reopens the MIDI configuration after startup through CallMIDISettingDialog.
            CallMIDISettingDialog();
        }

        //全パートデータ送信
        private void DataSendALLMenuItem_Click(object sender, RoutedEventArgs e)
        {
            // PartNum holds the current tab index, not a part number. The tab is set back right
            // after RunWorkerAsync returns, which happens without waiting for the dump to finish.
            int PartNum = VoiceEditorTabCtrl.SelectedIndex;
            //プログレスバー表示
            VoiceEditorTabCtrl.SelectedIndex = 0;
            if (DumpWorker.IsBusy != true)
            {
                EditorWindow.IsEnabled = false;
                ProgressWindow.Owner = this;
                ProgressWindow.Show();
                BulkDumpSendReceiveFlag = false;
                BulkDumpSendReceivePartNum = 99;
                DumpWorker.RunWorkerAsync();
            }
            VoiceEditorTabCtrl.SelectedIndex = PartNum;
        }

        //Part01送信
        private void Part01SendMenuItem_Click(object sender, RoutedEventArgs e)
        {
            // Switches to tab 0 while the dump starts, then restores the user's tab. Part menu
            // item N sends zero-based part N-1, so this one sends part index 0.
            int PartNum = VoiceEditorTabCtrl.SelectedIndex;
            //プログレスバー表示
            VoiceEditorTabCtrl.SelectedIndex = 0;
            if (DumpWorker.IsBusy != true)
            {
                EditorWindow.IsEnabled = false;
                ProgressWindow.Owner = this;
                ProgressWindow.Show();
                BulkDumpSendReceiveFlag = false;
                // Limits the send to part index 0, the first part. The flag false marks it as a
                // send to the device.
                BulkDumpSendReceivePartNum = 0;
                DumpWorker.RunWorkerAsync();
            }
            VoiceEditorTabCtrl.SelectedIndex = PartNum;
        }

        //Part02送信
        private void Part02SendMenuItem_Click(object sender, RoutedEventArgs e)
        {
            int PartNum = VoiceEditorTabCtrl.SelectedIndex;
            //プログレスバー表示
            VoiceEditorTabCtrl.SelectedIndex = 0;
            if (DumpWorker.IsBusy != true)
            {
                EditorWindow.IsEnabled = false;
                ProgressWindow.Owner = this;
                ProgressWindow.Show();
                BulkDumpSendReceiveFlag = false;
                // Part 02 maps to zero-based index 1.
                BulkDumpSendReceivePartNum = 1;
                DumpWorker.RunWorkerAsync();
            }
            VoiceEditorTabCtrl.SelectedIndex = PartNum;
        }

        //Part03送信
        private void Part03SendMenuItem_Click(object sender, RoutedEventArgs e)
        {
            int PartNum = VoiceEditorTabCtrl.SelectedIndex;
            //プログレスバー表示
            VoiceEditorTabCtrl.SelectedIndex = 0;
            if (DumpWorker.IsBusy != true)
            {
                EditorWindow.IsEnabled = false;
                ProgressWindow.Owner = this;
                ProgressWindow.Show();
                BulkDumpSendReceiveFlag = false;
                // Part 03 maps to index 2.
                BulkDumpSendReceivePartNum = 2;
                DumpWorker.RunWorkerAsync();
            }
            VoiceEditorTabCtrl.SelectedIndex = PartNum;

        }

        //Part04送信
        private void Part04SendMenuItem_Click(object sender, RoutedEventArgs e)
        {
            int PartNum = VoiceEditorTabCtrl.SelectedIndex;
            //プログレスバー表示
            VoiceEditorTabCtrl.SelectedIndex = 0;
            if (DumpWorker.IsBusy != true)
            {
                EditorWindow.IsEnabled = false;
                ProgressWindow.Owner = this;
                ProgressWindow.Show();
                BulkDumpSendReceiveFlag = false;
                // Part 04 maps to index 3.
                BulkDumpSendReceivePartNum = 3;
                DumpWorker.RunWorkerAsync();
            }
            VoiceEditorTabCtrl.SelectedIndex = PartNum;
        }

        //Part05送信
        private void Part05SendMenuItem_Click(object sender, RoutedEventArgs e)
        {
            int PartNum = VoiceEditorTabCtrl.SelectedIndex;
            //プログレスバー表示
            VoiceEditorTabCtrl.SelectedIndex = 0;
            if (DumpWorker.IsBusy != true)
            {
                EditorWindow.IsEnabled = false;
                ProgressWindow.Owner = this;
                ProgressWindow.Show();
                BulkDumpSendReceiveFlag = false;
                // Part 05 maps to index 4.
                BulkDumpSendReceivePartNum = 4;
                DumpWorker.RunWorkerAsync();
            }
            VoiceEditorTabCtrl.SelectedIndex = PartNum;

        }

        //Part06送信
        private void Part06SendMenuItem_Click(object sender, RoutedEventArgs e)
        {
            int PartNum = VoiceEditorTabCtrl.SelectedIndex;
            //プログレスバー表示
            VoiceEditorTabCtrl.SelectedIndex = 0;
            if (DumpWorker.IsBusy != true)
            {
                EditorWindow.IsEnabled = false;
                ProgressWindow.Owner = this;
                ProgressWindow.Show();
                BulkDumpSendReceiveFlag = false;
                // Part 06 maps to index 5.
                BulkDumpSendReceivePartNum = 5;
                DumpWorker.RunWorkerAsync();
            }
            VoiceEditorTabCtrl.SelectedIndex = PartNum;

        }

        //Part07送信
        private void Part07SendMenuItem_Click(object sender, RoutedEventArgs e)
        {
            int PartNum = VoiceEditorTabCtrl.SelectedIndex;
            //プログレスバー表示
            VoiceEditorTabCtrl.SelectedIndex = 0;
            if (DumpWorker.IsBusy != true)
            {
                EditorWindow.IsEnabled = false;
                ProgressWindow.Owner = this;
                ProgressWindow.Show();
                BulkDumpSendReceiveFlag = false;
                // Part 07 maps to index 6.
                BulkDumpSendReceivePartNum = 6;
                DumpWorker.RunWorkerAsync();
            }
            VoiceEditorTabCtrl.SelectedIndex = PartNum;

        }

        //Part08送信
        private void Part08SendMenuItem_Click(object sender, RoutedEventArgs e)
        {
            int PartNum = VoiceEditorTabCtrl.SelectedIndex;
            //プログレスバー表示
            VoiceEditorTabCtrl.SelectedIndex = 0;
            if (DumpWorker.IsBusy != true)
            {
                EditorWindow.IsEnabled = false;
                ProgressWindow.Owner = this;
                ProgressWindow.Show();
                BulkDumpSendReceiveFlag = false;
                // Part 08 maps to index 7.
                BulkDumpSendReceivePartNum = 7;
                DumpWorker.RunWorkerAsync();
            }
            VoiceEditorTabCtrl.SelectedIndex = PartNum;

        }

        //Part09送信
        private void Part09SendMenuItem_Click(object sender, RoutedEventArgs e)
        {
            int PartNum = VoiceEditorTabCtrl.SelectedIndex;
            //プログレスバー表示
            VoiceEditorTabCtrl.SelectedIndex = 0;
            if (DumpWorker.IsBusy != true)
            {
                EditorWindow.IsEnabled = false;
                ProgressWindow.Owner = this;
                ProgressWindow.Show();
                BulkDumpSendReceiveFlag = false;
                // Part 09 maps to index 8.
                BulkDumpSendReceivePartNum = 8;
                DumpWorker.RunWorkerAsync();
            }
            VoiceEditorTabCtrl.SelectedIndex = PartNum;

        }

        //Part10送信
        private void Part10SendMenuItem_Click(object sender, RoutedEventArgs e)
        {
            int PartNum = VoiceEditorTabCtrl.SelectedIndex;
            //プログレスバー表示
            VoiceEditorTabCtrl.SelectedIndex = 0;
            if (DumpWorker.IsBusy != true)
            {
                EditorWindow.IsEnabled = false;
                ProgressWindow.Owner = this;
                ProgressWindow.Show();
                BulkDumpSendReceiveFlag = false;
                // Part 10 maps to index 9.
                BulkDumpSendReceivePartNum = 9;
                DumpWorker.RunWorkerAsync();
            }
            VoiceEditorTabCtrl.SelectedIndex = PartNum;

        }

        //Part11送信
        private void Part11SendMenuItem_Click(object sender, RoutedEventArgs e)
        {
            int PartNum = VoiceEditorTabCtrl.SelectedIndex;
            //プログレスバー表示
            VoiceEditorTabCtrl.SelectedIndex = 0;
            if (DumpWorker.IsBusy != true)
            {
                EditorWindow.IsEnabled = false;
                ProgressWindow.Owner = this;
                ProgressWindow.Show();
                BulkDumpSendReceiveFlag = false;
                // Part 11 maps to index 10.
                BulkDumpSendReceivePartNum = 10;
                DumpWorker.RunWorkerAsync();
            }
            VoiceEditorTabCtrl.SelectedIndex = PartNum;

        }

        //Part12送信
        private void Part12SendMenuItem_Click(object sender, RoutedEventArgs e)
        {
            int PartNum = VoiceEditorTabCtrl.SelectedIndex;
            //プログレスバー表示
            VoiceEditorTabCtrl.SelectedIndex = 0;
            if (DumpWorker.IsBusy != true)
            {
                EditorWindow.IsEnabled = false;
                ProgressWindow.Owner = this;
                ProgressWindow.Show();
                BulkDumpSendReceiveFlag = false;
                // Part 12 maps to index 11.
                BulkDumpSendReceivePartNum = 11;
                DumpWorker.RunWorkerAsync();
            }
            VoiceEditorTabCtrl.SelectedIndex = PartNum;

        }

        //Part13送信
        private void Part13SendMenuItem_Click(object sender, RoutedEventArgs e)
        {
            int PartNum = VoiceEditorTabCtrl.SelectedIndex;
            //プログレスバー表示
            VoiceEditorTabCtrl.SelectedIndex = 0;
            if (DumpWorker.IsBusy != true)
            {
                EditorWindow.IsEnabled = false;
                ProgressWindow.Owner = this;
                ProgressWindow.Show();
                BulkDumpSendReceiveFlag = false;
                // Part 13 maps to index 12.
                BulkDumpSendReceivePartNum = 12;
                DumpWorker.RunWorkerAsync();
            }
            VoiceEditorTabCtrl.SelectedIndex = PartNum;

        }

        //Part14送信
        private void Part14SendMenuItem_Click(object sender, RoutedEventArgs e)
        {
            int PartNum = VoiceEditorTabCtrl.SelectedIndex;
            //プログレスバー表示
            VoiceEditorTabCtrl.SelectedIndex = 0;
            if (DumpWorker.IsBusy != true)
            {
                EditorWindow.IsEnabled = false;
                ProgressWindow.Owner = this;
                ProgressWindow.Show();
                BulkDumpSendReceiveFlag = false;
                // Part 14 maps to index 13.
                BulkDumpSendReceivePartNum = 13;
                DumpWorker.RunWorkerAsync();
            }
            VoiceEditorTabCtrl.SelectedIndex = PartNum;

        }

        //Part15送信
        private void Part15SendMenuItem_Click(object sender, RoutedEventArgs e)
        {
            int PartNum = VoiceEditorTabCtrl.SelectedIndex;
            //プログレスバー表示
            VoiceEditorTabCtrl.SelectedIndex = 0;
            if (DumpWorker.IsBusy != true)
            {
                EditorWindow.IsEnabled = false;
                ProgressWindow.Owner = this;
                ProgressWindow.Show();
                BulkDumpSendReceiveFlag = false;
                // Part 15 maps to index 14.
                BulkDumpSendReceivePartNum = 14;
                DumpWorker.RunWorkerAsync();
            }
            VoiceEditorTabCtrl.SelectedIndex = PartNum;

        }

        //Part16送信
        private void Part16SendMenuItem_Click(object sender, RoutedEventArgs e)
        {
            int PartNum = VoiceEditorTabCtrl.SelectedIndex;
            //プログレスバー表示
            VoiceEditorTabCtrl.SelectedIndex = 0;
            // If a dump is already running, this request is skipped, and the tab is restored
            // without sending anything.
            if (DumpWorker.IsBusy != true)
            {
                EditorWindow.IsEnabled = false;
                ProgressWindow.Owner = this;
                ProgressWindow.Show();
                BulkDumpSendReceiveFlag = false;
                // Part 16 maps to index 15, the last part. Only 99 selects all parts.
                BulkDumpSendReceivePartNum = 15;
                DumpWorker.RunWorkerAsync();
            }
            VoiceEditorTabCtrl.SelectedIndex = PartNum;

        }

    }
}
