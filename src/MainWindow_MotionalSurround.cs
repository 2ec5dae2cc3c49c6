using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace Integra_7Editor
{
    public partial class MainWindow : Window
    { 
        /// <summary>
        /// EQ Mid GaingComboBox SelectionChanged
        /// 
        /// EQ ミッドゲイン コンボボックス 項目変更処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EQ_MidGainComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The selected index is stored and sent as the raw parameter value, so the item order
            // in the combo box must match the instrument's value order. The setting is kept per
            // part and per the current Comp/EQ slot, both taken from the studio set state at the
            // time of the change.
            Sav_CompEQ[(int)Sav_StudioSetPara.SelectedPart, (int)Sav_StudioSetPara.CompEQCurrent].MidGain = (byte)EQ_MidGainComboBox.SelectedIndex;
            SendMIDIData("COMP_EQ_MidGain", EQ_MidGainComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart);
        }

        /// <summary>
        /// EQ Mid Q ComboBox Selection Changed
        /// 
        /// EQ ミッドQ コンボボックス 項目変更処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EQ_MidQComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Mid Q follows the same index-as-value rule as the other EQ combo boxes; reordering
            // the items changes what gets sent.
            Sav_CompEQ[(int)Sav_StudioSetPara.SelectedPart, (int)Sav_StudioSetPara.CompEQCurrent].MidQ = (byte)EQ_MidQComboBox.SelectedIndex;
            SendMIDIData("COMP_EQ_MidQ", EQ_MidQComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart);
        }

        /// <summary>
        /// EQ High Frequency ComboBox SelectionChanged
        /// 
        /// EQ ハイ周波数 コンボボックス 項目変更処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EQ_HighFreqComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // High frequency is stored in the part's current Comp/EQ slot, and the message goes
            // out for the selected part.
            Sav_CompEQ[(int)Sav_StudioSetPara.SelectedPart, (int)Sav_StudioSetPara.CompEQCurrent].HighFreq = (byte)EQ_HighFreqComboBox.SelectedIndex;
            SendMIDIData("COMP_EQ_HighFreq", EQ_HighFreqComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart);
        }

        /// <summary>
        /// EQ_HighGainComboBox_SelectionChanged
        /// 
        /// EQ ハイゲイン コンボボックス 項目変更処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EQ_HighGainComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // High gain uses the index directly as the value, so index 0 is the lowest item in the
            // list.
            Sav_CompEQ[(int)Sav_StudioSetPara.SelectedPart, (int)Sav_StudioSetPara.CompEQCurrent].HighGain = (byte)EQ_HighGainComboBox.SelectedIndex;
            SendMIDIData("COMP_EQ_HighGain", EQ_HighGainComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart);
        }

        /// <summary>
        /// MS_RoomTypeComboBox_MouseEnter
        /// 
        /// MS ルームタイプ コンボボックス マウスオーバー処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MS_RoomTypeComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            // Focusing on hover lets the mouse wheel change the room type without a click first.
            MS_RoomTypeComboBox.Focus();
        }

        /// <summary>
        /// MS RoomSizeComboBox MouseEnter
        /// 
        /// MS ルームサイズ コンボボックス マウスオーバー処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MS_RoomSizeComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            // Takes focus on hover so wheel input reaches this combo box.
            MS_RoomSizeComboBox.Focus();
        }

        /// <summary>
        /// MS_ExtPartCtrlChComboBox_MouseEnter
        /// 
        /// MS エクスターナルパートコントロールチャネル コンボボックス マウスオーバー処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MS_ExtPartCtrlChComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            // Takes focus on hover so wheel input reaches the external part control channel list.
            MS_ExtPartCtrlChComboBox.Focus();
        }

        /// <summary>
        /// MS_DepthScrollBar_MouseWheel
        /// 
        /// MS デプス スクロールバー マウスホイール処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MS_DepthScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            // One wheel notch reports a Delta of 120, so each notch moves the bar by one step.
            // Wheel up gives a positive Delta, and subtracting it lowers the value. Integer
            // division drops partial notches, so a Delta of 60 moves nothing.
            MS_DepthScrollBar.Value -= (e.Delta / 120);
        }

        /// <summary>
        /// MS_AmbienceLvlScrollBar_MouseWheel
        /// 
        /// MS アンビエンスレベル スクロールバー マウスホイール処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MS_AmbienceLvlScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            // Same one-step-per-notch rule as the depth bar; wheel up lowers the value.
            MS_AmbienceLvlScrollBar.Value -= (e.Delta / 120);
        }

        /// <summary>
        /// MS AmbienceTimeScrollBar MouseWheel
        /// 
        /// MS アンビエンスタイム スクロールバー マウスホイール処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MS_AmbienceTimeScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            // One step per wheel notch, with the same sign as the other ambience bars.
            MS_AmbienceTimeScrollBar.Value -= (e.Delta / 120);
        }

        /// <summary>
        /// MS_AmbienceDensityScrollBar_MouseWheel
        /// 
        /// MS アンビエンスデンシティ スクロールバー マウスホイール処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MS_AmbienceDensityScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            // One step per wheel notch; wheel up lowers the value.
            MS_AmbienceDensityScrollBar.Value -= (e.Delta / 120);
        }

        /// <summary>
        /// MS_AmbienceHFDampScrollBar_MouseWheel
        /// 
        /// MS アンビエンスHFダンプ スクロールバー マウスホイール処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MS_AmbienceHFDampScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            // One step per wheel notch; wheel up lowers the value.
            MS_AmbienceHFDampScrollBar.Value -= (e.Delta / 120);
        }

        /// <summary>
        /// MS PartWidthScrollBar MouseWheel
        /// 
        /// MS パートウィズス クロールバー マウスホイール処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MS_PartWidthScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            // One step per wheel notch; wheel up lowers the value.
            MS_PartWidthScrollBar.Value -= (e.Delta / 120);
        }

        /// <summary>
        /// MS PartAmbienceSendLvlScrollBar MouseWheel
        /// 
        /// MS パートアンビエンス送出レベル スクロールバー マウスホイール処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MS_PartAmbienceSendLvlScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            // One step per wheel notch; wheel up lowers the value.
            MS_PartAmbienceSendLvlScrollBar.Value -= (e.Delta / 120);
        }

        /// <summary>
        /// MS_PartL_RScrollBar_MouseWheel
        /// 
        /// MS パートL-R スクロールバー マウスホイール処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MS_PartL_RScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            // One step per wheel notch; wheel up lowers the value.
            MS_PartL_RScrollBar.Value -= (e.Delta / 120);
        }

        /// <summary>
        /// MS PartF_BScrollBar MouseWheel
        /// 
        /// MS パートF-B スクロールバー マウスホイール処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MS_PartF_BScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            // Unlike the other bars, this one adds Delta, so wheel up raises the front/back value.
            MS_PartF_BScrollBar.Value += (e.Delta / 120);
        }

        /// <summary>
        /// MS_SwCheckBox_Changed
        /// MS SW チェックボックス 変更処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MS_SwCheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // Switching the effect on stores the flag and sends 1, then shows only the motional
            // surround tab.
            Sav_MS_Common.MS_Sw = true;
            SendMIDIData("MS__Sw", 1, Sav_StudioSetPara.SelectedPart);

            // Enable the surround tab before leaving the disabled tab, so the tab control has an
            // enabled page to move to.
            MS_MSTabItem.IsEnabled = true;
            // Index 2 is the chorus/reverb page here. If it is showing when it becomes disabled,
            // the view jumps to page 0.
            if (MS_TabCtrl.SelectedIndex == 2)
            { 
                MS_TabCtrl.SelectedIndex = 0;
            }
            MS_ChoRevTabItem.IsEnabled = false;
        }
        /// <summary>
        /// Mirror of the checked handler: sends 0 and swaps which tab is enabled.
        /// </summary>
        private void MS_SwCheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            Sav_MS_Common.MS_Sw = false;
            SendMIDIData("MS__Sw", 0, Sav_StudioSetPara.SelectedPart);

            // Enable chorus/reverb first so the jump to page 2 lands on an enabled tab.
            MS_ChoRevTabItem.IsEnabled = true;
            if (MS_TabCtrl.SelectedIndex == 0)
            { 
                MS_TabCtrl.SelectedIndex = 2;
            }
            MS_MSTabItem.IsEnabled = false;
        }

        /// <summary>
        /// MS_RoomTypeComboBox_SelectionChanged
        /// 
        /// MS_ルームタイプ コンボボックス 項目変更処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MS_RoomTypeComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Room type is a common surround setting, not a per-part one, even though the selected
            // part is passed along with the message.
            Sav_MS_Common.RoomType = (byte)MS_RoomTypeComboBox.SelectedIndex;
            SendMIDIData("MS__RoomType", MS_RoomTypeComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart);
        }

        /// <summary>
        /// MS_RoomSizeComboBox_SelectionChanged
        /// 
        /// MS ルームサイズ コンボボックス 項目変更処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MS_RoomSizeComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Room size is stored once in the common settings; the index is the value that is
            // sent.
            Sav_MS_Common.RoomSize = (byte)MS_RoomSizeComboBox.SelectedIndex;
            SendMIDIData("MS__RoomSize", MS_RoomSizeComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart);
        }

        /// <summary>
        /// MS_DepthScrollBar_ValueChanged
        /// 
        /// MS デプス スクロールバー 値変更処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MS_DepthScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // The text shows the truncated integer value, which is the same value the byte cast
            // stores. For example, 63.7 is shown, stored and sent as 63.
            MS_DepthTextBlock.Text = ((int)MS_DepthScrollBar.Value).ToString();
            // The byte cast assumes the bar's range fits 0 to 255, and the depth is sent from the
            // stored value.
            Sav_MS_Common.Depth = (byte)MS_DepthScrollBar.Value;
            SendMIDIData("MS__Depth", Sav_MS_Common.Depth, Sav_StudioSetPara.SelectedPart);
        }

        /// <summary>
        /// MS_AmbienceLvlScrollBar_ValueChanged
        /// 
        /// MS アンビエンスレベル スクロールバー 値変更処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MS_AmbienceLvlScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // Display, storage and message all use the truncated bar value.
            MS_AmbienceLvlTextBlock.Text = ((int)MS_AmbienceLvlScrollBar.Value).ToString();
            Sav_MS_Common.AmbienceLvl = (byte)MS_AmbienceLvlScrollBar.Value;
            SendMIDIData("MS__AmbienceLvl", Sav_MS_Common.AmbienceLvl, Sav_StudioSetPara.SelectedPart);
        }

        /// <summary>
        /// MS AmbienceTimeScrollBar ValueChanged
        /// 
        /// MS アンビエンスタイム スクロールバー 値変更処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MS_AmbienceTimeScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // Display, storage and message all use the truncated bar value.
            MS_AmbienceTimeTextBlock.Text = ((int)MS_AmbienceTimeScrollBar.Value).ToString();
            Sav_MS_Common.AmbienceTime = (byte)MS_AmbienceTimeScrollBar.Value;
            SendMIDIData("MS__AmbienceTime", Sav_MS_Common.AmbienceTime, Sav_StudioSetPara.SelectedPart);
        }

        /// <summary>
        /// MS_AmbienceDensityScrollBar_ValueChanged
        /// 
        /// MS アンビエンスデンシティ スクロールバー 値変更処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MS_AmbienceDensityScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // Display, storage and message all use the truncated bar value.
            MS_AmbienceDensityTextBlock.Text = ((int)MS_AmbienceDensityScrollBar.Value).ToString();
            Sav_MS_Common.AmbienceDensity = (byte)MS_AmbienceDensityScrollBar.Value;
            SendMIDIData("MS__AmbienceDensity", Sav_MS_Common.AmbienceDensity, Sav_StudioSetPara.SelectedPart);
        }

        /// <summary>
        /// MS AmbienceHFDampScrollBar ValueChanged
        /// 
        /// MS アンビエンスHFダンプ スクロールバー 値変更処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MS_AmbienceHFDampScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // Display, storage and message all use the truncated bar value.
            MS_AmbienceHFDampTextBlock.Text = ((int)MS_AmbienceHFDampScrollBar.Value).ToString();
            Sav_MS_Common.AmbienceHFDamp = (byte)MS_AmbienceHFDampScrollBar.Value;
            SendMIDIData("MS__AmbienceHFDamp", Sav_MS_Common.AmbienceHFDamp, Sav_StudioSetPara.SelectedPart);
        }

        /// <summary>
        /// MS_ExtPartCtrlChComboBox_SelectionChanged
        /// 
        /// MS エクスターナルパートコントロールチャネル コンボボックス 項目変更処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MS_ExtPartCtrlChComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The index is stored as the channel value, so item 0 maps to value 0.
            Sav_MS_Common.ExtPartCtrlCh = (byte)MS_ExtPartCtrlChComboBox.SelectedIndex;
            SendMIDIData("MS__ExtPartCtrlCh", MS_ExtPartCtrlChComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart);
        }

        /// <summary>
        /// MS_PartWidthScrollBar_ValueChanged
        /// 
        /// MS_パートウィズス スクロールバー 値変更処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MS_PartWidthScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // Width is stored per part under the currently selected part, so switching parts
            // changes which entry is updated.
            MS_PartWidthTextBlock.Text = ((int)MS_PartWidthScrollBar.Value).ToString();
            Sav_MS_PartPara[(int)Sav_StudioSetPara.SelectedPart].PartWidth = (byte)MS_PartWidthScrollBar.Value;
            SendMIDIData("MS_PartWidth", Sav_MS_PartPara[(int)Sav_StudioSetPara.SelectedPart].PartWidth, Sav_StudioSetPara.SelectedPart);
        }

        /// <summary>
        /// MS_PartAmbienceSendLvlScrollBar_ValueChanged
        /// 
        /// MS_パートアンビエンス送出レベル スクロールバー 値変更処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MS_PartAmbienceSendLvlScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // Send level is kept per part and sent from the stored byte.
            MS_PartAmbienceSendLvlTextBlock.Text = ((int)MS_PartAmbienceSendLvlScrollBar.Value).ToString();
            Sav_MS_PartPara[(int)Sav_StudioSetPara.SelectedPart].PartAmbienceSendLvl = (byte)MS_PartAmbienceSendLvlScrollBar.Value;
            SendMIDIData("MS_PartAmbienceSendLvl", Sav_MS_PartPara[(int)Sav_StudioSetPara.SelectedPart].PartAmbienceSendLvl, Sav_StudioSetPara.SelectedPart);
        }

        /// <summary>
        /// MS_PartL_RScrollBar_ValueChanged
        /// 
        /// MS_パートL-R スクロールバー 値変更処理
        /// 
        /// L-R/F-Bの値を保持して
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MS_PartL_RScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // ConvertPanType turns the raw 0-based position into its label, while the raw byte is
            // what gets stored and sent.
            MS_PartL_RTextBlock.Text = ConvertPanType((int)MS_PartL_RScrollBar.Value);
            // The left/right position is stored for the selected part before the redraw reads it.
            Sav_MS_PartPara[(int)Sav_StudioSetPara.SelectedPart].PartL_R = (byte)MS_PartL_RScrollBar.Value;
            // Message first, then redraw: MotionalSurroundImageRendering places the part marker
            // using the stored L-R and F-B values.
            SendMIDIData("MS_PartL_R", Sav_MS_PartPara[(int)Sav_StudioSetPara.SelectedPart].PartL_R, Sav_StudioSetPara.SelectedPart);

            //Part表示(L-R/F-Bの位置に配置)
            MotionalSurroundImageRendering();
        }

        /// <summary>
        /// MS_PartF_BScrollBar_ValueChanged
        /// 
        /// MS_パートF-B スクロールバー 値変更処理
        /// 
        /// L-R/F-Bの値を保持して
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MS_PartF_BScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // ConvertFBType gives the label, and the raw value is stored and sent.
            MS_PartF_BTextBlock.Text = ConvertFBType((int)MS_PartF_BScrollBar.Value);
            // Stored before the redraw so the marker uses the new front/back value.
            Sav_MS_PartPara[(int)Sav_StudioSetPara.SelectedPart].PartF_B = (byte)MS_PartF_BScrollBar.Value;
            SendMIDIData("MS_PartF_B", Sav_MS_PartPara[(int)Sav_StudioSetPara.SelectedPart].PartF_B, Sav_StudioSetPara.SelectedPart);

            //Part表示(L-R/F-Bの位置に配置)
            MotionalSurroundImageRendering();
        }

        /// <summary>
        /// MS_PartLRFBImage_MouseLeftButtonDown
        /// MS_パートL-R/F-B 画像 マウスの左ボタン押下処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MS_PartLRFBImage_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            //画像をクリックしたn時点の座標から、L-R/F-Bの値を算出する 3倍なのは、スクロールバーが127 Maxで画面が386のため
            Point point = e.GetPosition(MS_PartLRFBImage);

            // The image is 386 units wide and tall, and the bars run to 127, so dividing by 3 maps
            // pixels to steps. For example, x = 192 gives 64. Setting the bar's Value fires
            // ValueChanged, which stores, sends and redraws. Out-of-range results are clamped by
            // the scroll bar's Minimum and Maximum.
            MS_PartL_RScrollBar.Value = point.X / 3;
            // Y grows downward on screen but front/back grows upward, so the position is flipped
            // first. For example, y = 0 gives 386 / 3 ≈ 128.7, which clamps to the bar maximum,
            // and y = 386 gives 0.
            MS_PartF_BScrollBar.Value = (386 - point.Y) / 3;
        }

        /// <summary>
        /// Dragging with the left button held keeps updating the position, and plain hovering does
        /// nothing.
        /// </summary>
        private void MS_PartLRFBImage_MouseMove(object sender, MouseEventArgs e)
        {
            // Without this check, simply moving over the image would move the part.
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                //画像をドラッグした経路から、L-R/F-Bの値を算出する 3倍なのは、スクロールバーが127 Maxで画面が386のため
                Point point = e.GetPosition(MS_PartLRFBImage);

                // Same mapping as a click: each drag sample sets both bars, and each bar set sends
                // its own MIDI message.
                MS_PartL_RScrollBar.Value = point.X / 3;
                // Flipped Y, divided by 3, as in the click handler.
                MS_PartF_BScrollBar.Value = (386 - point.Y) / 3;
            }
        }

        /// <summary>
        /// The position is taken relative to the image, not the canvas, so clicks on the canvas
        /// outside the image give negative or oversized values, which the bars then clamp.
        /// </summary>
        private void MS_Canvas_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            //Canvasをクリックしたn時点の座標から、L-R/F-Bの値を算出する 3倍なのは、スクロールバーが127 Maxで画面が386のため
            Point point = e.GetPosition(MS_PartLRFBImage);

            // Same pixel-to-value mapping as the image click.
            MS_PartL_RScrollBar.Value = point.X / 3;
            // Flipped Y, divided by 3, as in the image click.
            MS_PartF_BScrollBar.Value = (386 - point.Y) / 3;
        }

        /// <summary>
        /// Canvas drag mirrors the image drag, so dragging past the image edge still moves the
        /// part, pinned at the limits.
        /// </summary>
        private void MS_Canvas_MouseMove(object sender, MouseEventArgs e)
        {
            // Updates happen only while the left button is held.
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                //Canvasをドラッグした経路から、L-R/F-Bの値を算出する 3倍なのは、スクロールバーが127 Maxで画面が386のため
                Point point = e.GetPosition(MS_PartLRFBImage);

                // Relative to the image, so it matches the image drag exactly.
                MS_PartL_RScrollBar.Value = point.X / 3;
                // Flipped Y, divided by 3.
                MS_PartF_BScrollBar.Value = (386 - point.Y) / 3;
            }

        }
    }
}
