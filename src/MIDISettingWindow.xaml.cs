/*
 * Runs the MIDI settings dialog. On load it fills the device ID, virtual slot and MIDI port combo
 * boxes and preselects values held in static fields of MainWindow; on OK it checks the choices and
 * writes them back to those same fields. Port names come from the Windows multimedia MIDI API
 * through MainWindow.NativeMethods, walked by device index. The four virtual slot boxes share one
 * static list of names, static selected indexes and the static SetFlag guard, and each box's
 * SelectionChanged handler rebuilds all four lists. SetFlag must be raised before any change made
 * by code, so the handlers skip those changes and don't recurse. Picking the last entry in any
 * slot makes it exclusive: the other three boxes then show only that name in parentheses.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;


namespace Integra_7Editor {
    /// <summary>
    /// MIDISettingWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class MIDISettingWindow : Window {


        /// <summary>
        /// Virtual Slot Select 選択 String Array
        /// </summary>
        private static string[] StrVSlot = new string[] { 
        "OFF  ", 
        "SRX01: Dynamic Drum Kits",
        "SRX02: Concert Piano",
        "SRX03: Studio SRX",
        "SRX04: Symphonique Strings",
        "SRX05: Supreme Dance",
        "SRX06: Complete Orchestra",
        "SRX07: Ultimate Keys",
        "SRX08: Platinum Trax",
        "SRX09: World Collection",
        "SRX10: Big Brass Ensemble",
        "SRX11: Complete Piano",
        "SRX12: Classic EPs",
        "ExSN1: Ethnic",
        "ExSN2: Wood Winds",
        "ExSN3: Session",
        "ExSN4: A.Guitar",
        "ExSN5: Brass",
        "ExSN6: SFX",               
        "ExPCM: HQ GM2+HQ PCM"        
        };
        /// <summary>
        /// Virtual Slot Select 選択Flag
        /// </summary>
        private static bool SetFlag = true;

        /// <summary>
        /// Virtual Slot Select 選択Index
        /// </summary>
        private static int SelectedSlotA = 0;
        /// <summary>
        /// Like SelectedSlotA, these hold indexes into StrVSlot. Being static, they and SetFlag
        /// outlive one dialog instance. A box that shows the parenthesized ExPCM copy matches no
        /// StrVSlot item, so its stored index is kept unchanged and comes back when the exclusive
        /// entry is dropped.
        /// </summary>
        private static int SelectedSlotB = 0;
        private static int SelectedSlotC = 0;
        private static int SelectedSlotD = 0;

        /// <summary>
        /// システム上で不足しているワークエリアをメイン中から参照するためのポインタ
        /// </summary>
        private MainWindow EditorWindow1;

#pragma warning disable
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="EditorWindow">メイン画面のポインタ</param>
		public MIDISettingWindow(MainWindow EditorWindow)
        {
            // The main window reference is kept in EditorWindow1, while the rest of the class
            // reads MainWindow's static members directly.
            EditorWindow1 = EditorWindow;

            // 初期化値
            InitializeComponent();
        }
#pragma warning restore

        /// <summary>
        /// 当該ダイアログが開いたとき呼び出される初期化処理
        /// </summary>
        /// <param name="sender">送元オブジェクト</param>
        /// <param name="e">イベント種別</param>
        // ********** 開かれたとき ******************
        private void MIDISettingWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // Device ID
            for (int i = 17; i <= 32; i++)
            {
                // Shows the numbers 17 to 32. The stored MainWindow.DeviceID is one less than the
                // number shown, as the index mapping below makes clear.
                DeviceIDComboBox.Items.Add(i);
            }

            // Virtual Slot の comboBox の要素を設定
            for (int i = 0; i < StrVSlot.Count(); i++)
            {
                // All four boxes get the same 20 names, so an index found in box A's list is valid
                // for the others. Index 0 is "OFF  " with two trailing spaces, which the OK check
                // compares exactly. The last index, 19, is the exclusive ExPCM entry, and the
                // handlers detect it by that position.
                VirtualSlotAComboBox.Items.Add(StrVSlot[i]);
                VirtualSlotBComboBox.Items.Add(StrVSlot[i]);
                VirtualSlotCComboBox.Items.Add(StrVSlot[i]);
                VirtualSlotDComboBox.Items.Add(StrVSlot[i]);
            }

            // The index is DeviceID - 16, so a stored DeviceID of 16 selects index 0, shown as 17.
            // The OK handler reverses this with SelectedIndex + 16.
            DeviceIDComboBox.SelectedIndex = MainWindow.DeviceID - 16;
            UserToneSyncCheckBox.IsChecked = MainWindow.UserToneReadFlag;
            SettingSyncCheckBox.IsChecked = MainWindow.SettingReadFlag;
            // User tone sync depends on setting sync, so a checked user tone box forces the
            // setting box on, in the same way UserToneSyncCheckBox_Checked does.
            if (UserToneSyncCheckBox.IsChecked == true)
            {
                SettingSyncCheckBox.IsChecked = true;
            }

            // Virtual Slot
            bool slotFlag = false;
            // If any of the four saved slot names is the ExPCM entry, every slot is first reset to
            // OFF with SetFlag raised, so the SelectionChanged handlers ignore the change. The
            // ExPCM entry itself is applied to slot A further down.
            for (int i = 0; i < 4; i++)
            {
                if (MainWindow.VSlotBkup[i] == "ExPCM: HQ GM2+HQ PCM")
                {
                    SelectedSlotA = 0;
                    SelectedSlotB = 0;
                    SelectedSlotC = 0;
                    SelectedSlotD = 0;
                    SetFlag = true;
                    VirtualSlotAComboBox.SelectedIndex = SelectedSlotA;
                    VirtualSlotBComboBox.SelectedIndex = SelectedSlotB;
                    VirtualSlotCComboBox.SelectedIndex = SelectedSlotC;
                    VirtualSlotDComboBox.SelectedIndex = SelectedSlotD;
                    SetFlag = false;
                    slotFlag = true;
                    break;
                }
            }

            if (!slotFlag)
            {
                // IndexOf searches box A's list, which matches the other three at this point. A
                // saved name that is not in StrVSlot yields -1 and leaves that box with no
                // selection.
                SelectedSlotA = VirtualSlotAComboBox.Items.IndexOf(MainWindow.VSlotBkup[0]);
                SelectedSlotB = VirtualSlotAComboBox.Items.IndexOf(MainWindow.VSlotBkup[1]);
                SelectedSlotC = VirtualSlotAComboBox.Items.IndexOf(MainWindow.VSlotBkup[2]);
                SelectedSlotD = VirtualSlotAComboBox.Items.IndexOf(MainWindow.VSlotBkup[3]);
                // SetFlag stays raised while the four indexes are applied, so no handler rebuilds
                // the lists partway through.
                SetFlag = true;
                VirtualSlotAComboBox.SelectedIndex = SelectedSlotA;
                VirtualSlotBComboBox.SelectedIndex = SelectedSlotB;
                VirtualSlotCComboBox.SelectedIndex = SelectedSlotC;
                VirtualSlotDComboBox.SelectedIndex = SelectedSlotD;
                SetFlag = false;
            }
            else
            {
                // This runs with SetFlag already lowered, so VirtualSlotAComboBox_SelectionChanged
                // fires and replaces the lists of B, C and D with the single parenthesized ExPCM
                // item. Whichever slot held ExPCM when saved, it reappears in slot A.
                VirtualSlotAComboBox.SelectedIndex = StrVSlot.Count() - 1;
            }

            // MIDIポートを探す
            MainWindow.MidiOutCapsW outCaps = new MainWindow.MidiOutCapsW();
            // One caps struct for output and one for input are reused for every device index, and
            // each GetDevCaps call overwrites them.
            MainWindow.MidiInCapsW inCaps = new MainWindow.MidiInCapsW();
            // g_SavPortINFlag marks that the saved output port name was found among the outputs,
            // and g_SavPortKeyboardFlag marks that the saved MIDI In port name was found. The
            // other flags record whether the two INTEGRA-7 port names and the saved keyboard port
            // exist.
            bool g_IntegraOutFlag = false;
            bool g_InputIntegraFlag = false;
            bool g_CtrlOutFlag = false;
            bool g_CtrlInputFlag = false;
            bool g_KeyboardInputFlag = false;
            bool g_SavPortINFlag = false;
            bool g_SavPortKeyboardFlag = false;


            // Device indexes run from 0 to the count minus 1 and are passed as IntPtr values. Only
            // outputs whose wTechnology is 5 or 1 are listed; all other outputs are skipped.
            for(int i = 0; i<MainWindow.NativeMethods.midiOutGetNumDevs(); i++)
            {
                MainWindow.NativeMethods.midiOutGetDevCapsW((IntPtr)i, ref outCaps, (uint)System.Runtime.InteropServices.Marshal.SizeOf(typeof(MainWindow.MidiOutCapsW)));
                if (outCaps.wTechnology == 5 || outCaps.wTechnology == 1)
                {
                    MIDIOutComboBox.Items.Add(outCaps.szPname);

                    if(outCaps.szPname == MainWindow.OutPortStr)
                    {
                        g_SavPortINFlag = true;
                    }

                    if (outCaps.szPname == "INTEGRA-7")
                    {
                        g_IntegraOutFlag = true;
                    }

                    if (outCaps.szPname == "INTEGRA-7 CTRL")
                    {
                        g_CtrlOutFlag = true;
                    }

                }
            }

            // MIDI OUT 検索エラー
            if (MIDIOutComboBox.Items.Count == 0)
            {
                // This only informs the user. Loading goes on, and the preselection block below is
                // skipped.
                MessageBox.Show("MIDI Out Interface was not found!\nPlease Connect USB Cable or MIDI Interface Device!", "Integra-7 Sound Editor", MessageBoxButton.OK, MessageBoxImage.Information);
            }

            // 入力MIDIデバイスが見つからない場合
            if (MainWindow.NativeMethods.midiInGetNumDevs() == 0)
            {
                MessageBox.Show("MIDI In Interface was not found!\nPlease Connect USB Cable or MIDI Interface Device!", "Integra-7 Sound Editor", MessageBoxButton.OK, MessageBoxImage.Information);
            }
            else
            {
                // Every input device goes into the MIDI In list. The keyboard list gets only
                // inputs not named INTEGRA-7 or INTEGRA-7 CTRL, so the keyboard can never be set
                // to either of those two ports.
                for (int i = 0; i < MainWindow.NativeMethods.midiInGetNumDevs(); i++)
                {
                    MainWindow.NativeMethods.midiInGetDevCapsW((IntPtr)i, ref inCaps, (uint)System.Runtime.InteropServices.Marshal.SizeOf(typeof(MainWindow.MidiInCapsW)));
                    MIDIInComboBox.Items.Add(inCaps.szPname);

                    if (inCaps.szPname == MainWindow.InPortStr)
                    {
                        g_SavPortKeyboardFlag = true;
                    }

                    if (inCaps.szPname == "INTEGRA-7")
                    {
                        g_InputIntegraFlag = true;
                    }
                    else if (inCaps.szPname == "INTEGRA-7 CTRL")
                    {
                        g_CtrlInputFlag = true;
                    }
                    else
                    {
                        MIDIKeyboardComboBox.Items.Add(inCaps.szPname);

                        if(inCaps.szPname == MainWindow.KeyboardPortStr)
                        {
                            g_KeyboardInputFlag = true;
                        }
                    }
                }
            }

            // 正常にポート設定したとき
            if (MIDIOutComboBox.Items.Count != 0 && MainWindow.NativeMethods.midiInGetNumDevs() != 0)
            {
                // The output preference order is: saved port, then INTEGRA-7 CTRL, then INTEGRA-7.
                // If none is present the box stays unselected. Because the items are plain
                // strings, setting SelectedValue to a string selects the equal item.
                if(g_SavPortINFlag)
                {
                    MIDIOutComboBox.SelectedValue = MainWindow.OutPortStr;
                }
                else if (g_CtrlOutFlag)
                {
                    MIDIOutComboBox.SelectedValue = "INTEGRA-7 CTRL";
                }
                else if (g_IntegraOutFlag)
                {
                    MIDIOutComboBox.SelectedValue = "INTEGRA-7";
                }

                // MIDI In uses the same preference order. The keyboard box is preselected only
                // when the saved keyboard port exists; otherwise it is left empty.
                if(g_SavPortKeyboardFlag)
                {
                    MIDIInComboBox.SelectedValue = MainWindow.InPortStr;
                }
                else if (g_CtrlInputFlag)
                {
                   MIDIInComboBox.SelectedValue = "INTEGRA-7 CTRL";
                }
                else if (g_InputIntegraFlag)
                {
                   MIDIInComboBox.SelectedValue = "INTEGRA-7";
                }
                
                if(g_KeyboardInputFlag)
                {
                   MIDIKeyboardComboBox.SelectedValue = MainWindow.KeyboardPortStr;
                }
            }
        }

        /// <summary>
        /// MIDI Setting Window内OK Button押下時にOKが押されたことをメイン画面に返し、ダイアログを閉じる
        /// </summary>
        /// <param name="sender">送元オブジェクト</param>
        /// <param name="e">イベント種別</param>
        private void MIDISettingOkBtn_Click(object sender, RoutedEventArgs e)
        {
            // ret carries the result of two checks in order: the virtual slot check, then the
            // keyboard versus MIDI In check. Nothing is written to MainWindow unless both pass.
            bool ret = true;
            // Checking slot A alone covers the exclusive case. When any slot holds ExPCM, A holds
            // either the entry itself or its parenthesized copy, and the repeated parenthesized
            // copies in the other slots must not count as duplicates.
            if (VirtualSlotAComboBox.SelectedValue.ToString() != "ExPCM: HQ GM2+HQ PCM" && VirtualSlotAComboBox.SelectedValue.ToString() != "(ExPCM: HQ GM2+HQ PCM)")
            {
                // Each slot that is not OFF must differ from the other three, while several OFF
                // slots are allowed. For example, A = SRX02 and C = SRX02 sets ret false, and the
                // "set Virtual slot correctly" message is shown.
                if (VirtualSlotAComboBox.SelectedValue.ToString() != "OFF  ")
                {
                    if (VirtualSlotAComboBox.SelectedValue.ToString() == VirtualSlotBComboBox.SelectedValue.ToString() ||
                            VirtualSlotAComboBox.SelectedValue.ToString() == VirtualSlotCComboBox.SelectedValue.ToString() ||
                                VirtualSlotAComboBox.SelectedValue.ToString() == VirtualSlotDComboBox.SelectedValue.ToString())
                    {
                        ret = false;
                    }
                }

                // B, C and D get the same test. Every pair is checked from both sides, so a
                // duplicate is found twice, but only the final flag matters.
                if (VirtualSlotBComboBox.SelectedValue.ToString() != "OFF  ")
                {
                    if (VirtualSlotBComboBox.SelectedValue.ToString() == VirtualSlotAComboBox.SelectedValue.ToString() ||
                            VirtualSlotBComboBox.SelectedValue.ToString() == VirtualSlotCComboBox.SelectedValue.ToString() ||
                                VirtualSlotBComboBox.SelectedValue.ToString() == VirtualSlotDComboBox.SelectedValue.ToString())
                    {
                        ret = false;
                    }
                }

                if (VirtualSlotCComboBox.SelectedValue.ToString() != "OFF  ")
                {
                    if (VirtualSlotCComboBox.SelectedValue.ToString() == VirtualSlotAComboBox.SelectedValue.ToString() ||
                            VirtualSlotCComboBox.SelectedValue.ToString() == VirtualSlotBComboBox.SelectedValue.ToString() ||
                                VirtualSlotCComboBox.SelectedValue.ToString() == VirtualSlotDComboBox.SelectedValue.ToString())
                    {
                        ret = false;
                    }
                }

                if (VirtualSlotDComboBox.SelectedValue.ToString() != "OFF  ")
                {
                    if (VirtualSlotDComboBox.SelectedValue.ToString() == VirtualSlotAComboBox.SelectedValue.ToString() ||
                            VirtualSlotDComboBox.SelectedValue.ToString() == VirtualSlotBComboBox.SelectedValue.ToString() ||
                                VirtualSlotDComboBox.SelectedValue.ToString() == VirtualSlotCComboBox.SelectedValue.ToString())
                    {
                        ret = false;
                    }
                }
            }
            if (ret == true)
            {
                // The keyboard port must not be the same device as MIDI In. An empty list or no
                // selection stores an empty string. Since the keyboard list leaves out the
                // INTEGRA-7 names, a clash can only happen when MIDI In is set to some other
                // device.
                if (MIDIKeyboardComboBox.Items.Count != 0)
                {
                    if (MIDIKeyboardComboBox.SelectedIndex != -1)
                    {
                        if(MIDIInComboBox.SelectedValue != null && MIDIKeyboardComboBox.SelectedValue.ToString() == MIDIInComboBox.SelectedValue.ToString())
                        {
                            // On a clash ret becomes false, nothing else is saved, and the "same
                            // device" message is shown below.
                            ret = false;
                        }
                        else
                        {
                        MainWindow.KeyboardPortStr = MIDIKeyboardComboBox.SelectedValue.ToString();
                        }
                    }
                    else
                    {
                        MainWindow.KeyboardPortStr = "";
                    }
                }
                else
                {
                    MainWindow.KeyboardPortStr = "";
                }

                if (ret == true)
                {
                    // An empty list or no selection stores an empty port name.
                    if (MIDIOutComboBox.Items.Count == 0 || MIDIOutComboBox.SelectedIndex == -1)
                    {
                        MainWindow.OutPortStr = "";
                    }
                    else
                    {
                        MainWindow.OutPortStr = MIDIOutComboBox.SelectedValue.ToString();
                    }

                    if (MIDIInComboBox.Items.Count == 0 || MIDIInComboBox.SelectedIndex == -1)
                    {
                        MainWindow.InPortStr = "";
                    }
                    else
                    {
                        MainWindow.InPortStr = MIDIInComboBox.SelectedValue.ToString();
                    }

                    // This reverses the load mapping: index 0, shown as 17, stores 16.
                    MainWindow.DeviceID = DeviceIDComboBox.SelectedIndex + 16;
                    // In the exclusive case the three other slots store the parenthesized string,
                    // not OFF.
                    MainWindow.VSlot[0] = VirtualSlotAComboBox.SelectedValue.ToString();
                    MainWindow.VSlot[1] = VirtualSlotBComboBox.SelectedValue.ToString();
                    MainWindow.VSlot[2] = VirtualSlotCComboBox.SelectedValue.ToString();
                    MainWindow.VSlot[3] = VirtualSlotDComboBox.SelectedValue.ToString();

                    // Sav_VS_Slot receives the same four names that were just written to VSlot.
                    for (int i = 0; i < 4; i++)
                    {
                        MainWindow.Sav_VS_Slot[i] = MainWindow.VSlot[i];
                    }

                    // IsChecked is nullable, so both unchecked and indeterminate store false.
                    if (UserToneSyncCheckBox.IsChecked == true)
                    {
                        MainWindow.UserToneReadFlag = true;
                    }
                    else
                    {
                        MainWindow.UserToneReadFlag = false;
                    }

                    if (SettingSyncCheckBox.IsChecked == true)
                    {
                        MainWindow.SettingReadFlag = true;
                    }
                    else
                    {
                        MainWindow.SettingReadFlag = false;
                    }

                    // The window is hidden rather than closed, so this window object survives and
                    // can be shown again. The static slot indexes and SetFlag persist either way.
                    Hide();

                }
                else
                {
                    MessageBox.Show("MIDI In and MIDI Keyboard are same device!", "Integra-7 Sound Editor", MessageBoxButton.OK, MessageBoxImage.Information);
                }
            }
            else
            {
                MessageBox.Show("Please set Virtual slot correctly.", "Integra-7 Sound Editor", MessageBoxButton.OK, MessageBoxImage.Information);

            }
            
        }

        private void MIDISettingBarGrid_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // DragMove must be called while the left button is down, which this
            // MouseLeftButtonDown handler ensures. It lets the user move the window by dragging
            // this grid.
            this.DragMove();
        }

        /// <summary>
        /// Acts only on user changes, since code changes happen with SetFlag raised. The loop first
        /// records the StrVSlot index of each box's current value, then the lists are rebuilt. If A
        /// now holds the last entry (ExPCM), B, C and D get only its parenthesized copy and select
        /// it. Otherwise all four boxes get the full list and restore the recorded indexes.
        /// </summary>
        private void VirtualSlotAComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (!SetFlag)
            {
                for (int i = 0; i < StrVSlot.Count(); i++)
                {
                    if (StrVSlot[i] == VirtualSlotAComboBox.SelectedValue.ToString())
                    {
                        SelectedSlotA = i;
                    }
                    if (StrVSlot[i] == VirtualSlotBComboBox.SelectedValue.ToString())
                    {
                        SelectedSlotB = i;
                    }
                    if (StrVSlot[i] == VirtualSlotCComboBox.SelectedValue.ToString())
                    {
                        SelectedSlotC = i;
                    }
                    if (StrVSlot[i] == VirtualSlotDComboBox.SelectedValue.ToString())
                    {
                        SelectedSlotD = i;
                    }
                }
                // SetFlag is raised before clearing because Items.Clear and the SelectedIndex
                // assignments below raise SelectionChanged on these boxes, and every handler must
                // skip those events.
                SetFlag = true;
                // A's own list is cleared only inside the branches, because the branch test still
                // reads A's SelectedValue.
                VirtualSlotBComboBox.Items.Clear();
                VirtualSlotCComboBox.Items.Clear();
                VirtualSlotDComboBox.Items.Clear();
                if (VirtualSlotAComboBox.SelectedValue.ToString() == StrVSlot[StrVSlot.Count()-1])
                {
                    VirtualSlotBComboBox.Items.Add("(" + VirtualSlotAComboBox.SelectedValue.ToString() + ")");
                    VirtualSlotCComboBox.Items.Add("(" + VirtualSlotAComboBox.SelectedValue.ToString() + ")");
                    VirtualSlotDComboBox.Items.Add("(" + VirtualSlotAComboBox.SelectedValue.ToString() + ")");
                    // A's list is rebuilt in full and its selection set back to the last index. A
                    // keeps ExPCM while the other three show the parenthesized copy at index 0.
                    VirtualSlotAComboBox.Items.Clear();
                    for (int i = 0; i < StrVSlot.Count(); i++)
                    {
                        VirtualSlotAComboBox.Items.Add(StrVSlot[i]);
                    }
                    VirtualSlotAComboBox.SelectedIndex = StrVSlot.Count() - 1;
                    VirtualSlotBComboBox.SelectedIndex = 0;
                    VirtualSlotCComboBox.SelectedIndex = 0;
                    VirtualSlotDComboBox.SelectedIndex = 0;
                }
                else
                {
                    // This is the way out of the exclusive entry. If A held ExPCM and the user
                    // picks SRX03, SelectedSlotA becomes 3, while B to D keep the indexes recorded
                    // before ExPCM was chosen, because their parenthesized text matched nothing in
                    // the loop. After a load that found ExPCM, those indexes are 0, so B to D
                    // return to OFF.
                    VirtualSlotAComboBox.Items.Clear();
                    for (int i = 0; i < StrVSlot.Count(); i++)
                    {
                        VirtualSlotAComboBox.Items.Add(StrVSlot[i]);
                        VirtualSlotBComboBox.Items.Add(StrVSlot[i]);
                        VirtualSlotCComboBox.Items.Add(StrVSlot[i]);
                        VirtualSlotDComboBox.Items.Add(StrVSlot[i]);
                    }
                    VirtualSlotAComboBox.SelectedIndex = SelectedSlotA;
                    VirtualSlotBComboBox.SelectedIndex = SelectedSlotB;
                    VirtualSlotCComboBox.SelectedIndex = SelectedSlotC;
                    VirtualSlotDComboBox.SelectedIndex = SelectedSlotD;
                }
                // SetFlag is lowered only after all four selections are final, so the next user
                // pick is handled again.
                SetFlag = false;
            }
        }

        /// <summary>
        /// Mirrors the slot A handler, with B as the changed box. In the exclusive case A, C and D
        /// get the parenthesized copy, and the stored indexes of A, C and D come back when B leaves
        /// ExPCM.
        /// </summary>
        private void VirtualSlotBComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (!SetFlag)
            {
                for (int i = 0; i < StrVSlot.Count(); i++)
                {
                    if (StrVSlot[i] == VirtualSlotAComboBox.SelectedValue.ToString())
                    {
                        SelectedSlotA = i;
                    }
                    if (StrVSlot[i] == VirtualSlotBComboBox.SelectedValue.ToString())
                    {
                        SelectedSlotB = i;
                    }
                    if (StrVSlot[i] == VirtualSlotCComboBox.SelectedValue.ToString())
                    {
                        SelectedSlotC = i;
                    }
                    if (StrVSlot[i] == VirtualSlotDComboBox.SelectedValue.ToString())
                    {
                        SelectedSlotD = i;
                    }
                }
                SetFlag = true;

                // B's list is cleared later, inside the branches, because the branch test still
                // reads B's SelectedValue.
                VirtualSlotAComboBox.Items.Clear();
                VirtualSlotCComboBox.Items.Clear();
                VirtualSlotDComboBox.Items.Clear();
                if (VirtualSlotBComboBox.SelectedValue.ToString() == StrVSlot[StrVSlot.Count() - 1])
                {
                    VirtualSlotAComboBox.Items.Add("(" + VirtualSlotBComboBox.SelectedValue.ToString() + ")");
                    VirtualSlotCComboBox.Items.Add("(" + VirtualSlotBComboBox.SelectedValue.ToString() + ")");
                    VirtualSlotDComboBox.Items.Add("(" + VirtualSlotBComboBox.SelectedValue.ToString() + ")");
                    VirtualSlotBComboBox.Items.Clear();
                    for (int i = 0; i < StrVSlot.Count(); i++)
                    {
                        VirtualSlotBComboBox.Items.Add(StrVSlot[i]);
                    }
                    VirtualSlotAComboBox.SelectedIndex = 0;
                    VirtualSlotBComboBox.SelectedIndex = StrVSlot.Count() - 1;
                    VirtualSlotCComboBox.SelectedIndex = 0;
                    VirtualSlotDComboBox.SelectedIndex = 0;
                }
                else
                {
                    VirtualSlotBComboBox.Items.Clear();
                    for (int i = 0; i < StrVSlot.Count(); i++)
                    {
                        VirtualSlotAComboBox.Items.Add(StrVSlot[i]);
                        VirtualSlotBComboBox.Items.Add(StrVSlot[i]);
                        VirtualSlotCComboBox.Items.Add(StrVSlot[i]);
                        VirtualSlotDComboBox.Items.Add(StrVSlot[i]);
                    }
                    VirtualSlotAComboBox.SelectedIndex = SelectedSlotA;
                    VirtualSlotBComboBox.SelectedIndex = SelectedSlotB;
                    VirtualSlotCComboBox.SelectedIndex = SelectedSlotC;
                    VirtualSlotDComboBox.SelectedIndex = SelectedSlotD;
                }
                SetFlag = false;
            }
        }
        
        /// <summary>
        /// Mirrors the slot A handler, with C as the changed box. C's list is cleared only inside
        /// the branches because the test reads its value first.
        /// </summary>
        private void VirtualSlotCComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (!SetFlag)
            {
                for (int i = 0; i < StrVSlot.Count(); i++)
                {
                    if (StrVSlot[i] == VirtualSlotAComboBox.SelectedValue.ToString())
                    {
                        SelectedSlotA = i;
                    }
                    if (StrVSlot[i] == VirtualSlotBComboBox.SelectedValue.ToString())
                    {
                        SelectedSlotB = i;
                    }
                    if (StrVSlot[i] == VirtualSlotCComboBox.SelectedValue.ToString())
                    {
                        SelectedSlotC = i;
                    }
                    if (StrVSlot[i] == VirtualSlotDComboBox.SelectedValue.ToString())
                    {
                        SelectedSlotD = i;
                    }
                }
                SetFlag = true;

                VirtualSlotAComboBox.Items.Clear();
                VirtualSlotBComboBox.Items.Clear();
                VirtualSlotDComboBox.Items.Clear();
                if (VirtualSlotCComboBox.SelectedValue.ToString() == StrVSlot[StrVSlot.Count() - 1])
                {
                    VirtualSlotAComboBox.Items.Add("(" + VirtualSlotCComboBox.SelectedValue.ToString() + ")");
                    VirtualSlotBComboBox.Items.Add("(" + VirtualSlotCComboBox.SelectedValue.ToString() + ")");
                    VirtualSlotDComboBox.Items.Add("(" + VirtualSlotCComboBox.SelectedValue.ToString() + ")");
                    VirtualSlotCComboBox.Items.Clear();
                    for (int i = 0; i < StrVSlot.Count(); i++)
                    {
                        VirtualSlotCComboBox.Items.Add(StrVSlot[i]);
                    }
                    VirtualSlotAComboBox.SelectedIndex = 0;
                    VirtualSlotBComboBox.SelectedIndex = 0;
                    VirtualSlotCComboBox.SelectedIndex = StrVSlot.Count() - 1;
                    VirtualSlotDComboBox.SelectedIndex = 0;
                }
                else
                {
                    VirtualSlotCComboBox.Items.Clear();
                    for (int i = 0; i < StrVSlot.Count(); i++)
                    {
                        VirtualSlotAComboBox.Items.Add(StrVSlot[i]);
                        VirtualSlotBComboBox.Items.Add(StrVSlot[i]);
                        VirtualSlotCComboBox.Items.Add(StrVSlot[i]);
                        VirtualSlotDComboBox.Items.Add(StrVSlot[i]);
                    }
                    VirtualSlotAComboBox.SelectedIndex = SelectedSlotA;
                    VirtualSlotBComboBox.SelectedIndex = SelectedSlotB;
                    VirtualSlotCComboBox.SelectedIndex = SelectedSlotC;
                    VirtualSlotDComboBox.SelectedIndex = SelectedSlotD;
                }
                SetFlag = false;
            }
        }
        
        /// <summary>
        /// Mirrors the slot A handler, with D as the changed box. D's list is cleared only inside
        /// the branches because the test reads its value first.
        /// </summary>
        private void VirtualSlotDComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (!SetFlag)
            {
                for (int i = 0; i < StrVSlot.Count(); i++)
                {
                    if (StrVSlot[i] == VirtualSlotAComboBox.SelectedValue.ToString())
                    {
                        SelectedSlotA = i;
                    }
                    if (StrVSlot[i] == VirtualSlotBComboBox.SelectedValue.ToString())
                    {
                        SelectedSlotB = i;
                    }
                    if (StrVSlot[i] == VirtualSlotCComboBox.SelectedValue.ToString())
                    {
                        SelectedSlotC = i;
                    }
                    if (StrVSlot[i] == VirtualSlotDComboBox.SelectedValue.ToString())
                    {
                        SelectedSlotD = i;
                    }
                }
                SetFlag = true;

                VirtualSlotAComboBox.Items.Clear();
                VirtualSlotBComboBox.Items.Clear();
                VirtualSlotCComboBox.Items.Clear();
                if (VirtualSlotDComboBox.SelectedValue.ToString() == StrVSlot[StrVSlot.Count() - 1])
                {
                    VirtualSlotAComboBox.Items.Add("(" + VirtualSlotDComboBox.SelectedValue.ToString() + ")");
                    VirtualSlotBComboBox.Items.Add("(" + VirtualSlotDComboBox.SelectedValue.ToString() + ")");
                    VirtualSlotCComboBox.Items.Add("(" + VirtualSlotDComboBox.SelectedValue.ToString() + ")");
                    VirtualSlotDComboBox.Items.Clear();
                    for (int i = 0; i < StrVSlot.Count(); i++)
                    {
                        VirtualSlotDComboBox.Items.Add(StrVSlot[i]);
                    }
                    VirtualSlotAComboBox.SelectedIndex = 0;
                    VirtualSlotBComboBox.SelectedIndex = 0;
                    VirtualSlotCComboBox.SelectedIndex = 0;
                    VirtualSlotDComboBox.SelectedIndex = StrVSlot.Count() - 1;
                }
                else
                {
                    VirtualSlotDComboBox.Items.Clear();
                    for (int i = 0; i < StrVSlot.Count(); i++)
                    {
                        VirtualSlotAComboBox.Items.Add(StrVSlot[i]);
                        VirtualSlotBComboBox.Items.Add(StrVSlot[i]);
                        VirtualSlotCComboBox.Items.Add(StrVSlot[i]);
                        VirtualSlotDComboBox.Items.Add(StrVSlot[i]);
                    }
                    VirtualSlotAComboBox.SelectedIndex = SelectedSlotA;
                    VirtualSlotBComboBox.SelectedIndex = SelectedSlotB;
                    VirtualSlotCComboBox.SelectedIndex = SelectedSlotC;
                    VirtualSlotDComboBox.SelectedIndex = SelectedSlotD;
                }
                SetFlag = false;
            }
        }

        /// <summary>
        /// Each MouseEnter handler moves keyboard focus to the combo box as soon as the pointer
        /// enters it.
        /// </summary>
        private void MIDIInComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            MIDIInComboBox.Focus();
        }

        private void MIDIOutComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            MIDIOutComboBox.Focus();
        }

        private void MIDIKeyboardComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            MIDIKeyboardComboBox.Focus();
        }

        private void DeviceIDComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            DeviceIDComboBox.Focus();
        }

        /// <summary>
        /// The slot boxes do the same. Focusing does not change the selection, so the
        /// SelectionChanged handlers are not involved.
        /// </summary>
        private void VirtualSlotAComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            VirtualSlotAComboBox.Focus();
        }

        private void VirtualSlotBComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            VirtualSlotBComboBox.Focus();
        }

        private void VirtualSlotCComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            VirtualSlotCComboBox.Focus();
        }

        private void VirtualSlotDComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            VirtualSlotDComboBox.Focus();
        }

        /// <summary>
        /// Unchecking the user tone box leaves the setting box as it is, so the two boxes are
        /// linked in one direction only.
        /// </summary>
        private void UserToneSyncCheckBox_Checked(object sender, RoutedEventArgs e)
        {
            if(UserToneSyncCheckBox.IsChecked == true)
            {
                SettingSyncCheckBox.IsChecked = true;
            }
        }
    }
}
