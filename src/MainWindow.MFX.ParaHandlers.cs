/*
 * Keeps the MFX panel's controls and the stored per-part MFX settings in step. Each value handler
 * writes the control's new value into the entry of Sav_MFX_MFXCtrl for the currently selected
 * part, then passes that value, a parameter key and the part to SendMFXParaMIDIData. Parameter
 * handlers 01 to 11 also write the value into TempMFX_MFXCtrl, which is indexed by part and by MFX
 * type. For listed type indices they add one to the value they send, and for other listed type
 * indices they swap which of the next two parameter rows is visible. The parameter handlers do
 * nothing while MFXParaSetFlag is true, so selections can be changed in code without being stored
 * or sent. The remaining handlers move keyboard focus to a combo box when the pointer enters it,
 * and turn mouse wheel notches into scroll bar steps.
 */
using System;
using System.IO.Ports;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Integra_7Editor
{
    public partial class MainWindow
    {
        #region Extended parameter

        /// <summary>
        /// マウスが入ったらフォーカスを移す
        /// </summary>
        private void MFXCtrlDest3ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // Focus() gives the combo box keyboard focus as soon as the pointer is over it, so
            // keyboard input such as arrow keys reaches it without a click first. Every MouseEnter
            // handler in this file follows the same one-line pattern for its own control.
            this.MFXCtrlDest3ComboBox.Focus();
        }

        /// <summary>
        /// マウスが入ったらフォーカスを移す
        /// </summary>
        private void MFXCtrlDest4ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            this.MFXCtrlDest4ComboBox.Focus();
        }

        #endregion Extended parameter

        #region ComboBox Mouse Enter

        /// <summary>
        /// マウスが入ったらフォーカスを移す
        /// </summary>
        private void Comp_AttackTimeComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // The compressor combo boxes take focus on hover the same way, so moving the pointer
            // between them moves keyboard focus from one to the next.
            this.Comp_AttackTimeComboBox.Focus();
        }

        /// <summary>
        /// マウスが入ったらフォーカスを移す
        /// </summary>
        private void Comp_ReleaseTimeComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            this.Comp_ReleaseTimeComboBox.Focus();
        }

        /// <summary>
        /// マウスが入ったらフォーカスを移す
        /// </summary>
        private void Comp_ThresholdComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            this.Comp_ThresholdComboBox.Focus();
        }

        /// <summary>
        /// マウスが入ったらフォーカスを移す
        /// </summary>
        private void Comp_RatioComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            this.Comp_RatioComboBox.Focus();
        }

        /// <summary>
        /// マウスが入ったらフォーカスを移す
        /// </summary>
        private void Comp_OutputGainComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            this.Comp_OutputGainComboBox.Focus();
        }

        /// <summary>
        /// マウスが入ったらフォーカスを移す
        /// </summary>
        private void EQ_LowFreqComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // The EQ group repeats the hover-to-focus pattern, one handler per combo box, each
            // focusing only its own control.
            this.EQ_LowFreqComboBox.Focus();
        }

        /// <summary>
        /// マウスが入ったらフォーカスを移す
        /// </summary>
        private void EQ_LowGainComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            this.EQ_LowGainComboBox.Focus();
        }

        /// <summary>
        /// マウスが入ったらフォーカスを移す
        /// </summary>
        private void EQ_MidFreqComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            this.EQ_MidFreqComboBox.Focus();
        }

        /// <summary>
        /// マウスが入ったらフォーカスを移す
        /// </summary>
        private void EQ_MidGainComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            this.EQ_MidGainComboBox.Focus();
        }

        /// <summary>
        /// マウスが入ったらフォーカスを移す
        /// </summary>
        private void EQ_MidQComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            this.EQ_MidQComboBox.Focus();
        }

        /// <summary>
        /// マウスが入ったらフォーカスを移す
        /// </summary>
        private void EQ_HighFreqComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            this.EQ_HighFreqComboBox.Focus();
        }

        /// <summary>
        /// マウスが入ったらフォーカスを移す
        /// </summary>
        private void EQ_HighGainComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            this.EQ_HighGainComboBox.Focus();
        }

        #endregion ComboBox Mouse Enter

        #region Mouse Wheel

        /// <summary>
        /// マウスホイールでScrollBarを操作できるようにする
        /// </summary>
        private void MFXChorusSendLvlScrollBar_MouseWheel(object sender, System.Windows.Input.MouseWheelEventArgs e)
        {
            // e.Delta is an int, so Delta / 120 is integer division by one standard wheel notch.
            // One notch away from the user (Delta 120) lowers Value by 1, one notch toward the
            // user raises it by 1, and Delta 240 moves it by 2. A partial delta is truncated
            // toward zero: 60 moves nothing and 180 moves by 1. The ScrollBar coerces Value into
            // its Minimum..Maximum range. A real change raises ValueChanged, which runs
            // MFXChorusSendLvlScrollBar_ValueChanged to store and send the level.
            MFXChorusSendLvlScrollBar.Value -= e.Delta / 120;
        }

        /// <summary>
        /// マウスホイールでScrollBarを操作できるようにする
        /// </summary>
        private void MFXReverbSendLvlScrollBar_MouseWheel(object sender, System.Windows.Input.MouseWheelEventArgs e)
        {
            // Uses the same one-step-per-notch rule. The resulting ValueChanged runs the reverb
            // send handler, so each notch that changes Value is stored and sent.
            MFXReverbSendLvlScrollBar.Value -= e.Delta / 120;
        }

        /// <summary>
        /// マウスホイールでScrollBarを操作できるようにする
        /// </summary>
        private void MFXCtrlSens1ScrollBar_MouseWheel(object sender, System.Windows.Input.MouseWheelEventArgs e)
        {
            // Follows the same wheel rule as the send level bars: subtracting means wheel up
            // lowers the value, and the range limits come from the scroll bar itself.
            MFXCtrlSens1ScrollBar.Value -= e.Delta / 120;
        }

        /// <summary>
        /// マウスホイールでScrollBarを操作できるようにする
        /// </summary>
        private void MFXCtrlSens2ScrollBar_MouseWheel(object sender, System.Windows.Input.MouseWheelEventArgs e)
        {
            MFXCtrlSens2ScrollBar.Value -= e.Delta / 120;
        }

        /// <summary>
        /// マウスホイールでScrollBarを操作できるようにする
        /// </summary>
        private void MFXCtrlSens3ScrollBar_MouseWheel(object sender, System.Windows.Input.MouseWheelEventArgs e)
        {
            MFXCtrlSens3ScrollBar.Value -= e.Delta / 120;
        }

        /// <summary>
        /// マウスホイールでScrollBarを操作できるようにする
        /// </summary>
        private void MFXCtrlSens4ScrollBar_MouseWheel(object sender, System.Windows.Input.MouseWheelEventArgs e)
        {
            MFXCtrlSens4ScrollBar.Value -= e.Delta / 120;
        }

        #endregion Mouse Wheel

        #region MFX

        /// <summary>
        /// MFXのスイッチ
        /// </summary>
        private void MFXSwCheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // The switch is recorded in the selected part's entry before it is sent, so the stored
            // flag and the sent value (1 for on) agree.
            Sav_MFX_MFXCtrl[(int)Sav_StudioSetPara.SelectedPart].Sw = true;
            SendMFXParaMIDIData("MFX_Switch", 1, Sav_StudioSetPara.SelectedPart);
        }

        /// <summary>
        /// MFXのスイッチ
        /// </summary>
        private void MFXSwCheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            // Mirrors the checked handler with false and 0. Neither handler tests MFXParaSetFlag,
            // so setting IsChecked in code also stores and sends.
            Sav_MFX_MFXCtrl[(int)Sav_StudioSetPara.SelectedPart].Sw = false;
            SendMFXParaMIDIData("MFX_Switch", 0, Sav_StudioSetPara.SelectedPart);
        }

        /// <summary>
        /// MFXのタイプ
        /// </summary>
        private void MFXTypeComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The list position itself is the stored and sent type number, with no mapping table
            // in between. Reordering the MFXTypeComboBox items therefore changes what is stored
            // and sent for each entry.
            Sav_MFX_MFXCtrl[(int)Sav_StudioSetPara.SelectedPart].Type = (byte)MFXTypeComboBox.SelectedIndex;
            SendMFXParaMIDIData("MFX_Type", MFXTypeComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart);

            // MFXSetting runs only after the new type has been stored and sent, and it gets the
            // same index. Unlike the parameter handlers, this handler does not test
            // MFXParaSetFlag, so a type change made in code is stored and sent as well.
            MFXSetting(this.MFXTypeComboBox.SelectedIndex);
        }

        /// <summary>
        /// MFXのコーラスセンド量
        /// </summary>
        private void MFXChorusSendLvlScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // The label shows Value truncated toward zero, and the byte cast on the next line
            // truncates the same way. A Value of 64.7 therefore shows "64", stores 64 and sends
            // 64.
            this.MFXChorusSendLvlTextBlock.Text = ((int)MFXChorusSendLvlScrollBar.Value).ToString();
            Sav_MFX_MFXCtrl[(int)Sav_StudioSetPara.SelectedPart].ChorusSendLvl = (byte)MFXChorusSendLvlScrollBar.Value;
            // The sent value is read back from the stored byte, not from the scroll bar, so the
            // value passed on here is exactly what was stored.
            SendMFXParaMIDIData("MFX_ChorusSendLvl", Sav_MFX_MFXCtrl[(int)Sav_StudioSetPara.SelectedPart].ChorusSendLvl, Sav_StudioSetPara.SelectedPart);
        }

        /// <summary>
        /// MFXのリバーブセンド量
        /// </summary>
        private void MFXReverbSendLvlScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // Works like the chorus handler. The text and the stored byte both truncate Value, and
            // the send reads the stored ReverbSendLvl.
            this.MFXReverbSendLvlTextBlock.Text = ((int)MFXReverbSendLvlScrollBar.Value).ToString();
            Sav_MFX_MFXCtrl[(int)Sav_StudioSetPara.SelectedPart].ReverbSendLvl = (byte)MFXReverbSendLvlScrollBar.Value;
            SendMFXParaMIDIData("MFX_ReverbSendLvl", Sav_MFX_MFXCtrl[(int)Sav_StudioSetPara.SelectedPart].ReverbSendLvl, Sav_StudioSetPara.SelectedPart);
        }

        /// <summary>
        /// MFXのパラメータ01
        /// </summary>
        private void MFXPara01ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // While MFXParaSetFlag is true the whole handler is skipped: nothing is stored in
            // either table, nothing is sent and no rows are shown or hidden. Every parameter
            // handler below starts with the same gate.
            if (MFXParaSetFlag == false)
            {
                // Both tables hold the raw list index. This handler never adds one, so for Para01
                // the stored and sent values are always equal.
                Sav_MFX_MFXCtrl[(int)Sav_StudioSetPara.SelectedPart].Para01 = (short)MFXPara01ComboBox.SelectedIndex;
                // TempMFX_MFXCtrl is indexed by part and by the current type index, so a value
                // chosen here is kept under this type only. With the part cast to 2 and type index
                // 5, slot [2, 5] is written and the slots for other types keep their values.
                TempMFX_MFXCtrl[(int)Sav_StudioSetPara.SelectedPart, MFXTypeComboBox.SelectedIndex].Para01 = (short)MFXPara01ComboBox.SelectedIndex;
                SendMFXParaMIDIData("MFX_Para01", MFXPara01ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart);

                // For these six type indices, Para01 chooses between two alternative rows: index 0
                // shows Para02 and hides Para03, and any other index does the reverse.
                // Visibility.Hidden keeps the hidden row's layout space. For all other types this
                // handler leaves visibility as it is.
                if (MFXTypeComboBox.SelectedIndex == 34 || MFXTypeComboBox.SelectedIndex == 35 || MFXTypeComboBox.SelectedIndex == 36 || MFXTypeComboBox.SelectedIndex == 37 || MFXTypeComboBox.SelectedIndex == 38 || MFXTypeComboBox.SelectedIndex == 40)
                {
                    if (MFXPara01ComboBox.SelectedIndex == 0)
                    {
                        this.MFXPara02TextBlock.Visibility = Visibility.Visible;
                        this.MFXPara02ComboBox.Visibility = Visibility.Visible;
                        this.MFXPara03TextBlock.Visibility = Visibility.Hidden;
                        this.MFXPara03ComboBox.Visibility = Visibility.Hidden;
                    }
                    else
                    {
                        this.MFXPara02TextBlock.Visibility = Visibility.Hidden;
                        this.MFXPara02ComboBox.Visibility = Visibility.Hidden;
                        this.MFXPara03TextBlock.Visibility = Visibility.Visible;
                        this.MFXPara03ComboBox.Visibility = Visibility.Visible;
                    }
                }
            }
        }

        /// <summary>
        /// MFXのパラメータ02
        /// </summary>
        private void MFXPara02ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (MFXParaSetFlag == false)
            {
                // The value is stored in both tables before the branch below decides whether to
                // offset it, so the tables never hold the offset value.
                Sav_MFX_MFXCtrl[(int)Sav_StudioSetPara.SelectedPart].Para02 = (short)MFXPara02ComboBox.SelectedIndex;
                TempMFX_MFXCtrl[(int)Sav_StudioSetPara.SelectedPart, MFXTypeComboBox.SelectedIndex].Para02 = (short)MFXPara02ComboBox.SelectedIndex;

                // Only for type index 19 is the sent Para02 value the list index plus one. The
                // first entry is sent as 1, and index 3 is sent as 4 while both tables still hold
                // 3.
                if (MFXTypeComboBox.SelectedIndex == 19)
                {
                    SendMFXParaMIDIData("MFX_Para02", MFXPara02ComboBox.SelectedIndex + 1, Sav_StudioSetPara.SelectedPart);
                }
                else
                {
                    SendMFXParaMIDIData("MFX_Para02", MFXPara02ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart);
                }

                // For these nine type indices, Para02 chooses between the Para03 and Para04 rows:
                // index 0 shows Para03 and anything else shows Para04. All of them except 39 are
                // also in the Para03 offset list, so for those the Para03 row revealed by index 0
                // is sent with one added.
                if (MFXTypeComboBox.SelectedIndex == 16 || MFXTypeComboBox.SelectedIndex == 17 || MFXTypeComboBox.SelectedIndex == 25 || MFXTypeComboBox.SelectedIndex == 26 || MFXTypeComboBox.SelectedIndex == 27 || MFXTypeComboBox.SelectedIndex == 39 || MFXTypeComboBox.SelectedIndex == 65 || MFXTypeComboBox.SelectedIndex == 66 || MFXTypeComboBox.SelectedIndex == 67)
                {
                    if (MFXPara02ComboBox.SelectedIndex == 0)
                    {
                        this.MFXPara03TextBlock.Visibility = Visibility.Visible;
                        this.MFXPara03ComboBox.Visibility = Visibility.Visible;
                        this.MFXPara04TextBlock.Visibility = Visibility.Hidden;
                        this.MFXPara04ComboBox.Visibility = Visibility.Hidden;
                    }
                    else
                    {
                        this.MFXPara03TextBlock.Visibility = Visibility.Hidden;
                        this.MFXPara03ComboBox.Visibility = Visibility.Hidden;
                        this.MFXPara04TextBlock.Visibility = Visibility.Visible;
                        this.MFXPara04ComboBox.Visibility = Visibility.Visible;
                    }
                }
            }
        }

        /// <summary>
        /// MFXのパラメータ03
        /// </summary>
        private void MFXPara03ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (MFXParaSetFlag == false)
            {
                Sav_MFX_MFXCtrl[(int)Sav_StudioSetPara.SelectedPart].Para03 = (short)MFXPara03ComboBox.SelectedIndex;
                TempMFX_MFXCtrl[(int)Sav_StudioSetPara.SelectedPart, MFXTypeComboBox.SelectedIndex].Para03 = (short)MFXPara03ComboBox.SelectedIndex;

                // For these ten type indices Para03 is sent as the index plus one. With type 20,
                // for example, list index 0 is stored as 0 and sent as 1.
                if (MFXTypeComboBox.SelectedIndex == 16 || MFXTypeComboBox.SelectedIndex == 17 || MFXTypeComboBox.SelectedIndex == 19 || MFXTypeComboBox.SelectedIndex == 20 || MFXTypeComboBox.SelectedIndex == 25 || MFXTypeComboBox.SelectedIndex == 26 || MFXTypeComboBox.SelectedIndex == 27 || MFXTypeComboBox.SelectedIndex == 65 || MFXTypeComboBox.SelectedIndex == 66 || MFXTypeComboBox.SelectedIndex == 67)
                {
                    SendMFXParaMIDIData("MFX_Para03", MFXPara03ComboBox.SelectedIndex + 1, Sav_StudioSetPara.SelectedPart);
                }
                else
                {
                    SendMFXParaMIDIData("MFX_Para03", MFXPara03ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart);
                }

                // For these eight type indices, Para03 chooses between the Para04 and Para05 rows.
                // Types 9, 12 and 13 also add one when sending Para04, so the row that index 0
                // reveals is itself sent offset.
                if (MFXTypeComboBox.SelectedIndex == 9 || MFXTypeComboBox.SelectedIndex == 12 || MFXTypeComboBox.SelectedIndex == 13 || MFXTypeComboBox.SelectedIndex == 43 || MFXTypeComboBox.SelectedIndex == 44 || MFXTypeComboBox.SelectedIndex == 47 || MFXTypeComboBox.SelectedIndex == 50 || MFXTypeComboBox.SelectedIndex == 64)
                {
                    if (MFXPara03ComboBox.SelectedIndex == 0)
                    {
                        this.MFXPara04TextBlock.Visibility = Visibility.Visible;
                        this.MFXPara04ComboBox.Visibility = Visibility.Visible;
                        this.MFXPara05TextBlock.Visibility = Visibility.Hidden;
                        this.MFXPara05ComboBox.Visibility = Visibility.Hidden;
                    }
                    else
                    {
                        this.MFXPara04TextBlock.Visibility = Visibility.Hidden;
                        this.MFXPara04ComboBox.Visibility = Visibility.Hidden;
                        this.MFXPara05TextBlock.Visibility = Visibility.Visible;
                        this.MFXPara05ComboBox.Visibility = Visibility.Visible;
                    }
                }
            }
        }

        /// <summary>
        /// MFXのパラメータ04
        /// </summary>
        private void MFXPara04ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (MFXParaSetFlag == false)
            {
                Sav_MFX_MFXCtrl[(int)Sav_StudioSetPara.SelectedPart].Para04 = (short)MFXPara04ComboBox.SelectedIndex;
                TempMFX_MFXCtrl[(int)Sav_StudioSetPara.SelectedPart, MFXTypeComboBox.SelectedIndex].Para04 = (short)MFXPara04ComboBox.SelectedIndex;

                // Para04 is sent with one added for types 9, 12, 13 and 20. Type 20 also appears
                // in the Para03, Para08 and Para09 offset lists, so one type can offset several
                // parameters at once.
                if (MFXTypeComboBox.SelectedIndex == 9 || MFXTypeComboBox.SelectedIndex == 12 || MFXTypeComboBox.SelectedIndex == 13 || MFXTypeComboBox.SelectedIndex == 20)
                {
                    SendMFXParaMIDIData("MFX_Para04", MFXPara04ComboBox.SelectedIndex + 1, Sav_StudioSetPara.SelectedPart);
                }
                else
                {
                    SendMFXParaMIDIData("MFX_Para04", MFXPara04ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart);
                }

                // For these fourteen type indices, Para04 chooses between the Para05 and Para06
                // rows. Types 34 to 38 also use Para01 as a selector, so for them a Para01 change
                // and a Para04 change each toggle their own pair independently. Nine of these
                // types are also in the Para05 offset list.
                if (MFXTypeComboBox.SelectedIndex == 22 || MFXTypeComboBox.SelectedIndex == 23 || MFXTypeComboBox.SelectedIndex == 24 || MFXTypeComboBox.SelectedIndex == 34 || MFXTypeComboBox.SelectedIndex == 35 || MFXTypeComboBox.SelectedIndex == 36 || MFXTypeComboBox.SelectedIndex == 37 || MFXTypeComboBox.SelectedIndex == 38 || MFXTypeComboBox.SelectedIndex == 45 || MFXTypeComboBox.SelectedIndex == 46 || MFXTypeComboBox.SelectedIndex == 48 || MFXTypeComboBox.SelectedIndex == 49 || MFXTypeComboBox.SelectedIndex == 62 || MFXTypeComboBox.SelectedIndex == 63)
                {
                    if (MFXPara04ComboBox.SelectedIndex == 0)
                    {
                        this.MFXPara05TextBlock.Visibility = Visibility.Visible;
                        this.MFXPara05ComboBox.Visibility = Visibility.Visible;
                        this.MFXPara06TextBlock.Visibility = Visibility.Hidden;
                        this.MFXPara06ComboBox.Visibility = Visibility.Hidden;
                    }
                    else
                    {
                        this.MFXPara05TextBlock.Visibility = Visibility.Hidden;
                        this.MFXPara05ComboBox.Visibility = Visibility.Hidden;
                        this.MFXPara06TextBlock.Visibility = Visibility.Visible;
                        this.MFXPara06ComboBox.Visibility = Visibility.Visible;
                    }
                }
            }
        }

        /// <summary>
        /// MFXのパラメータ05
        /// </summary>
        private void MFXPara05ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (MFXParaSetFlag == false)
            {
                Sav_MFX_MFXCtrl[(int)Sav_StudioSetPara.SelectedPart].Para05 = (short)MFXPara05ComboBox.SelectedIndex;
                TempMFX_MFXCtrl[(int)Sav_StudioSetPara.SelectedPart, MFXTypeComboBox.SelectedIndex].Para05 = (short)MFXPara05ComboBox.SelectedIndex;

                // For these nine type indices, Para05 is sent as the index plus one. With type 45
                // and Para05 index 2, the tables hold 2 and the sent value is 3.
                if (MFXTypeComboBox.SelectedIndex == 22 || MFXTypeComboBox.SelectedIndex == 23 || MFXTypeComboBox.SelectedIndex == 24 || MFXTypeComboBox.SelectedIndex == 45 || MFXTypeComboBox.SelectedIndex == 46 || MFXTypeComboBox.SelectedIndex == 48 || MFXTypeComboBox.SelectedIndex == 49 || MFXTypeComboBox.SelectedIndex == 62 || MFXTypeComboBox.SelectedIndex == 63)
                {
                    SendMFXParaMIDIData("MFX_Para05", MFXPara05ComboBox.SelectedIndex + 1, Sav_StudioSetPara.SelectedPart);
                }
                else
                {
                    SendMFXParaMIDIData("MFX_Para05", MFXPara05ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart);
                }

                // Only type index 7 uses Para05 as a selector: index 0 shows Para06 and anything
                // else shows Para07. Type 7 also sends Para06 with one added.
                if (MFXTypeComboBox.SelectedIndex == 7)
                {
                    if (MFXPara05ComboBox.SelectedIndex == 0)
                    {
                        this.MFXPara06TextBlock.Visibility = Visibility.Visible;
                        this.MFXPara06ComboBox.Visibility = Visibility.Visible;
                        this.MFXPara07TextBlock.Visibility = Visibility.Hidden;
                        this.MFXPara07ComboBox.Visibility = Visibility.Hidden;
                    }
                    else
                    {
                        this.MFXPara06TextBlock.Visibility = Visibility.Hidden;
                        this.MFXPara06ComboBox.Visibility = Visibility.Hidden;
                        this.MFXPara07TextBlock.Visibility = Visibility.Visible;
                        this.MFXPara07ComboBox.Visibility = Visibility.Visible;
                    }
                }
            }
        }

        /// <summary>
        /// MFXのパラメータ06
        /// </summary>
        private void MFXPara06ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (MFXParaSetFlag == false)
            {
                Sav_MFX_MFXCtrl[(int)Sav_StudioSetPara.SelectedPart].Para06 = (short)MFXPara06ComboBox.SelectedIndex;
                TempMFX_MFXCtrl[(int)Sav_StudioSetPara.SelectedPart, MFXTypeComboBox.SelectedIndex].Para06 = (short)MFXPara06ComboBox.SelectedIndex;

                // Types 7 and 19 send Para06 offset by one. Type 19 offsets Para02, Para03, Para06
                // and Para07, but for each of these it keeps the raw index in both tables.
                if (MFXTypeComboBox.SelectedIndex == 7 || MFXTypeComboBox.SelectedIndex == 19)
                {
                    SendMFXParaMIDIData("MFX_Para06", MFXPara06ComboBox.SelectedIndex + 1, Sav_StudioSetPara.SelectedPart);
                }
                else
                {
                    SendMFXParaMIDIData("MFX_Para06", MFXPara06ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart);
                }

                // For types 6 and 26, Para06 chooses between the Para07 and Para08 rows. Both
                // types are in the Para07 offset list, so the Para07 row shown for index 0 sends
                // its index plus one.
                if (MFXTypeComboBox.SelectedIndex == 6 || MFXTypeComboBox.SelectedIndex == 26)
                {
                    if (MFXPara06ComboBox.SelectedIndex == 0)
                    {
                        this.MFXPara07TextBlock.Visibility = Visibility.Visible;
                        this.MFXPara07ComboBox.Visibility = Visibility.Visible;
                        this.MFXPara08TextBlock.Visibility = Visibility.Hidden;
                        this.MFXPara08ComboBox.Visibility = Visibility.Hidden;
                    }
                    else
                    {
                        this.MFXPara07TextBlock.Visibility = Visibility.Hidden;
                        this.MFXPara07ComboBox.Visibility = Visibility.Hidden;
                        this.MFXPara08TextBlock.Visibility = Visibility.Visible;
                        this.MFXPara08ComboBox.Visibility = Visibility.Visible;
                    }
                }
            }
        }

        /// <summary>
        /// MFXのパラメータ07
        /// </summary>
        private void MFXPara07ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (MFXParaSetFlag == false)
            {
                Sav_MFX_MFXCtrl[(int)Sav_StudioSetPara.SelectedPart].Para07 = (short)MFXPara07ComboBox.SelectedIndex;
                TempMFX_MFXCtrl[(int)Sav_StudioSetPara.SelectedPart, MFXTypeComboBox.SelectedIndex].Para07 = (short)MFXPara07ComboBox.SelectedIndex;

                // With type 21, for example, Para07 index 4 is stored as 4 and sent as 5.
                if (MFXTypeComboBox.SelectedIndex == 6 || MFXTypeComboBox.SelectedIndex == 19 || MFXTypeComboBox.SelectedIndex == 21 || MFXTypeComboBox.SelectedIndex == 26)
                {
                    SendMFXParaMIDIData("MFX_Para07", MFXPara07ComboBox.SelectedIndex + 1, Sav_StudioSetPara.SelectedPart);
                }
                else
                {
                    SendMFXParaMIDIData("MFX_Para07", MFXPara07ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart);
                }

                // For types 36, 37, 38 and 65, Para07 chooses between the Para08 and Para09 rows.
                // Type 65 also uses Para02 to choose between Para03 and Para04, so two pairs of
                // rows depend on separate selectors.
                if (MFXTypeComboBox.SelectedIndex == 36 || MFXTypeComboBox.SelectedIndex == 37 || MFXTypeComboBox.SelectedIndex == 38 || MFXTypeComboBox.SelectedIndex == 65)
                {
                    if (MFXPara07ComboBox.SelectedIndex == 0)
                    {
                        this.MFXPara08TextBlock.Visibility = Visibility.Visible;
                        this.MFXPara08ComboBox.Visibility = Visibility.Visible;
                        this.MFXPara09TextBlock.Visibility = Visibility.Hidden;
                        this.MFXPara09ComboBox.Visibility = Visibility.Hidden;
                    }
                    else
                    {
                        this.MFXPara08TextBlock.Visibility = Visibility.Hidden;
                        this.MFXPara08ComboBox.Visibility = Visibility.Hidden;
                        this.MFXPara09TextBlock.Visibility = Visibility.Visible;
                        this.MFXPara09ComboBox.Visibility = Visibility.Visible;
                    }
                }
            }
        }

        /// <summary>
        /// MFXのパラメータ08
        /// </summary>
        private void MFXPara08ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (MFXParaSetFlag == false)
            {
                Sav_MFX_MFXCtrl[(int)Sav_StudioSetPara.SelectedPart].Para08 = (short)MFXPara08ComboBox.SelectedIndex;
                TempMFX_MFXCtrl[(int)Sav_StudioSetPara.SelectedPart, MFXTypeComboBox.SelectedIndex].Para08 = (short)MFXPara08ComboBox.SelectedIndex;

                // Only types 20 and 21 offset Para08. For any other type the raw index is sent
                // unchanged.
                if (MFXTypeComboBox.SelectedIndex == 20 || MFXTypeComboBox.SelectedIndex == 21)
                {
                    SendMFXParaMIDIData("MFX_Para08", MFXPara08ComboBox.SelectedIndex + 1, Sav_StudioSetPara.SelectedPart);
                }
                else
                {
                    SendMFXParaMIDIData("MFX_Para08", MFXPara08ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart);
                }

                // For types 57, 61, 66 and 67, Para08 chooses between the Para09 and Para10 rows.
                // Types 57 and 67 also offset Para09, so for them the row revealed by index 0
                // sends its index plus one.
                if (MFXTypeComboBox.SelectedIndex == 57 || MFXTypeComboBox.SelectedIndex == 61 || MFXTypeComboBox.SelectedIndex == 66 || MFXTypeComboBox.SelectedIndex == 67)
                {
                    if (MFXPara08ComboBox.SelectedIndex == 0)
                    {
                        this.MFXPara09TextBlock.Visibility = Visibility.Visible;
                        this.MFXPara09ComboBox.Visibility = Visibility.Visible;
                        this.MFXPara10TextBlock.Visibility = Visibility.Hidden;
                        this.MFXPara10ComboBox.Visibility = Visibility.Hidden;
                    }
                    else
                    {
                        this.MFXPara09TextBlock.Visibility = Visibility.Hidden;
                        this.MFXPara09ComboBox.Visibility = Visibility.Hidden;
                        this.MFXPara10TextBlock.Visibility = Visibility.Visible;
                        this.MFXPara10ComboBox.Visibility = Visibility.Visible;
                    }
                }
            }
        }

        /// <summary>
        /// MFXのパラメータ09
        /// </summary>
        private void MFXPara09ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (MFXParaSetFlag == false)
            {
                Sav_MFX_MFXCtrl[(int)Sav_StudioSetPara.SelectedPart].Para09 = (short)MFXPara09ComboBox.SelectedIndex;
                TempMFX_MFXCtrl[(int)Sav_StudioSetPara.SelectedPart, MFXTypeComboBox.SelectedIndex].Para09 = (short)MFXPara09ComboBox.SelectedIndex;

                // For types 20, 57 and 67, Para09 index 0 is sent as 1. For all other types, index
                // 0 is sent as 0.
                if (MFXTypeComboBox.SelectedIndex == 20 || MFXTypeComboBox.SelectedIndex == 57 || MFXTypeComboBox.SelectedIndex == 67)
                {
                    SendMFXParaMIDIData("MFX_Para09", MFXPara09ComboBox.SelectedIndex + 1, Sav_StudioSetPara.SelectedPart);
                }
                else
                {
                    SendMFXParaMIDIData("MFX_Para09", MFXPara09ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart);
                }

                // For types 39, 58 and 59, Para09 chooses between the Para10 and Para11 rows.
                // Types 58 and 59 also offset Para10, so the revealed Para10 row sends its index
                // plus one.
                if (MFXTypeComboBox.SelectedIndex == 39 || MFXTypeComboBox.SelectedIndex == 58 || MFXTypeComboBox.SelectedIndex == 59)
                {
                    if (MFXPara09ComboBox.SelectedIndex == 0)
                    {
                        this.MFXPara10TextBlock.Visibility = Visibility.Visible;
                        this.MFXPara10ComboBox.Visibility = Visibility.Visible;
                        this.MFXPara11TextBlock.Visibility = Visibility.Hidden;
                        this.MFXPara11ComboBox.Visibility = Visibility.Hidden;
                    }
                    else
                    {
                        this.MFXPara10TextBlock.Visibility = Visibility.Hidden;
                        this.MFXPara10ComboBox.Visibility = Visibility.Hidden;
                        this.MFXPara11TextBlock.Visibility = Visibility.Visible;
                        this.MFXPara11ComboBox.Visibility = Visibility.Visible;
                    }
                }
            }
        }

        /// <summary>
        /// MFXのパラメータ10
        /// </summary>
        private void MFXPara10ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (MFXParaSetFlag == false)
            {
                Sav_MFX_MFXCtrl[(int)Sav_StudioSetPara.SelectedPart].Para10 = (short)MFXPara10ComboBox.SelectedIndex;
                TempMFX_MFXCtrl[(int)Sav_StudioSetPara.SelectedPart, MFXTypeComboBox.SelectedIndex].Para10 = (short)MFXPara10ComboBox.SelectedIndex;

                // Para10 is offset only for types 58 and 59, which are the same types that reveal
                // Para10 through Para09.
                if (MFXTypeComboBox.SelectedIndex == 58 || MFXTypeComboBox.SelectedIndex == 59)
                {
                    SendMFXParaMIDIData("MFX_Para10", MFXPara10ComboBox.SelectedIndex + 1, Sav_StudioSetPara.SelectedPart);
                }
                else
                {
                    SendMFXParaMIDIData("MFX_Para10", MFXPara10ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart);
                }

                // For types 12, 24, 35, 37 and 38, Para10 chooses between the Para11 and Para12
                // rows. Types 12, 24 and 35 are also in the Para11 offset list, while 37 and 38
                // send Para11 unchanged.
                if (MFXTypeComboBox.SelectedIndex == 12 || MFXTypeComboBox.SelectedIndex == 24 || MFXTypeComboBox.SelectedIndex == 35 || MFXTypeComboBox.SelectedIndex == 37 || MFXTypeComboBox.SelectedIndex == 38)
                {
                    if (MFXPara10ComboBox.SelectedIndex == 0)
                    {
                        this.MFXPara11TextBlock.Visibility = Visibility.Visible;
                        this.MFXPara11ComboBox.Visibility = Visibility.Visible;
                        this.MFXPara12TextBlock.Visibility = Visibility.Hidden;
                        this.MFXPara12ComboBox.Visibility = Visibility.Hidden;
                    }
                    else
                    {
                        this.MFXPara11TextBlock.Visibility = Visibility.Hidden;
                        this.MFXPara11ComboBox.Visibility = Visibility.Hidden;
                        this.MFXPara12TextBlock.Visibility = Visibility.Visible;
                        this.MFXPara12ComboBox.Visibility = Visibility.Visible;
                    }
                }
            }
        }

        /// <summary>
        /// MFXのパラメータ11
        /// </summary>
        private void MFXPara11ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (MFXParaSetFlag == false)
            {
                Sav_MFX_MFXCtrl[(int)Sav_StudioSetPara.SelectedPart].Para11 = (short)MFXPara11ComboBox.SelectedIndex;
                TempMFX_MFXCtrl[(int)Sav_StudioSetPara.SelectedPart, MFXTypeComboBox.SelectedIndex].Para11 = (short)MFXPara11ComboBox.SelectedIndex;


                // For these five type indices, Para11 is sent as the index plus one. Types 53 and
                // 54 offset Para11 without any Para10 selector revealing it.
                if (MFXTypeComboBox.SelectedIndex == 12 || MFXTypeComboBox.SelectedIndex == 24 || MFXTypeComboBox.SelectedIndex == 35 || MFXTypeComboBox.SelectedIndex == 53 || MFXTypeComboBox.SelectedIndex == 54)
                {
                    SendMFXParaMIDIData("MFX_Para11", MFXPara11ComboBox.SelectedIndex + 1, Sav_StudioSetPara.SelectedPart);
                }
                else
                {
                    SendMFXParaMIDIData("MFX_Para11", MFXPara11ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart);
                }

                // For types 44, 52 and 60, Para11 chooses between the Para12 and Para13 rows. Type
                // 44 also uses Para03 to choose between Para04 and Para05, so two of its row pairs
                // depend on separate selectors. Every row swap in this file follows the same rule:
                // index 0 shows the nearer parameter, and any other index shows the one after it.
                if (MFXTypeComboBox.SelectedIndex == 44 || MFXTypeComboBox.SelectedIndex == 52 || MFXTypeComboBox.SelectedIndex == 60)
                {
                    if (MFXPara11ComboBox.SelectedIndex == 0)
                    {
                        this.MFXPara12TextBlock.Visibility = Visibility.Visible;
                        this.MFXPara12ComboBox.Visibility = Visibility.Visible;
                        this.MFXPara13TextBlock.Visibility = Visibility.Hidden;
                        this.MFXPara13ComboBox.Visibility = Visibility.Hidden;
                    }
                    else
                    {
                        this.MFXPara12TextBlock.Visibility = Visibility.Hidden;
                        this.MFXPara12ComboBox.Visibility = Visibility.Hidden;
                        this.MFXPara13TextBlock.Visibility = Visibility.Visible;
                        this.MFXPara13ComboBox.Visibility = Visibility.Visible;
                    }
                }
            }
        }

        #endregion MFX
    }
}
