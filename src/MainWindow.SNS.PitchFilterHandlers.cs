/*
 * Keeps the SNS pitch and filter controls of the main window in step with the saved parameter
 * arrays and with the synth. Most value-changed handlers run in the same order. First they refresh
 * any value label. Then, unless ParaDataSetFlag is set, they write the value into Sav_SNS_Pitch,
 * Sav_SNS_Filter or Sav_SNS_Common for the part in Sav_StudioSetPara.SelectedPart, send it over
 * MIDI, and, for pitch envelope values, redraw that partial's envelope image. When
 * PartialSelectFlag is set, a change on one partial's control is copied to the matching control of
 * each other checked partial, which runs that control's own handler. The mouse-wheel handlers move
 * a filter or HPF slider one step per 120-unit notch, subtracting so that an upward (positive)
 * delta lowers the value, and the MouseEnter handlers give the hovered combo box keyboard focus.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Integra_7Editor {
    public partial class MainWindow : Window, IDisposable {
        #region イベント(スコア>シンセサイザー(SNS))

        #region ピッチモジュレーション
        #region アタック
        /// <summary>
        /// SNSピッチ Attackタイム2スライダのイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SNS_PitchEnvAtkTime2ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e) {
            // The label shows the slider value truncated to an integer, so a position of 37.8
            // reads "37". It is refreshed before the flag check, so the label follows the slider
            // even while ParaDataSetFlag is set.
            SNS_PitchEnvAtkTime2TextBlock.Text = ((int)SNS_PitchEnvAtkTime2ScrollBar.Value).ToString();
            // While ParaDataSetFlag is true, the store, the MIDI send and the redraw are all
            // skipped. Setting this slider from code with the flag raised therefore only updates
            // its label. Index 1 in all three calls below means partial 2.
            if (!ParaDataSetFlag) {
                //保存データセット
                Sav_SNS_Pitch[(int)Sav_StudioSetPara.SelectedPart, 1].PitchEnvAtkTime = (byte)SNS_PitchEnvAtkTime2ScrollBar.Value;

                //MIDI送信
                SendSNSParaMIDIData("SNS_PitchEnvAtkTime", Sav_SNS_Pitch[(int)Sav_StudioSetPara.SelectedPart, 1].PitchEnvAtkTime, Sav_StudioSetPara.SelectedPart, 1);    //SNSピッチEnvAtkTime

                //エンベロープイメージ再描画
                SNS_PitchEnvImageRendering(1);
            }

            // Linking sits outside the flag check, so it runs whether or not ParaDataSetFlag is
            // set. A copy is made only when this slider's partial box (2) and the target partial's
            // box are both checked.
            if (PartialSelectFlag) {
                // Assigning partial 1's slider raises that slider's own ValueChanged handler,
                // which stores and sends the value for partial 1. Its link back to partial 2 then
                // assigns an equal value, and WPF raises no ValueChanged for an unchanged value,
                // so the chain stops there.
                if (SNS_PartialSelBox2.IsChecked == true && SNS_PartialSelBox1.IsChecked == true) {
                    // Copies the raw double, not the truncated byte, so both sliders hold exactly
                    // the same position.
                    SNS_PitchEnvAtkTime1ScrollBar.Value = SNS_PitchEnvAtkTime2ScrollBar.Value;
                }
                // Checked independently of partial 1, so with all three boxes ticked one change
                // here updates both other sliders.
                if (SNS_PartialSelBox2.IsChecked == true && SNS_PartialSelBox3.IsChecked == true) {
                    // Partial 3's handler then stores and sends its own copy under index 2; it
                    // does not go through this handler's MIDI call.
                    SNS_PitchEnvAtkTime3ScrollBar.Value = SNS_PitchEnvAtkTime2ScrollBar.Value;
                }
            }
        }

        /// <summary>
        /// SNSピッチ Attackタイム3スライダのイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SNS_PitchEnvAtkTime3ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e) {
            // Same label rule as the other attack slider, here for partial 3.
            SNS_PitchEnvAtkTime3TextBlock.Text = ((int)SNS_PitchEnvAtkTime3ScrollBar.Value).ToString();
            // Index 2 in the array, in the MIDI call and in the redraw all stand for partial 3.
            // All three must use the same index for this slider's data to land on one partial.
            if (!ParaDataSetFlag) {
                //保存データセット
                Sav_SNS_Pitch[(int)Sav_StudioSetPara.SelectedPart, 2].PitchEnvAtkTime = (byte)SNS_PitchEnvAtkTime3ScrollBar.Value;

                //MIDI送信
                SendSNSParaMIDIData("SNS_PitchEnvAtkTime", Sav_SNS_Pitch[(int)Sav_StudioSetPara.SelectedPart, 2].PitchEnvAtkTime, Sav_StudioSetPara.SelectedPart, 2);    //SNSピッチEnvAtkTime

                //エンベロープイメージ再描画
                SNS_PitchEnvImageRendering(2);
            }

            // Linking from partial 3 needs box 3 checked together with the target box; with box 3
            // unchecked, nothing is copied even if boxes 1 and 2 are ticked.
            if (PartialSelectFlag) {
                // Setting partial 1's slider runs its handler, which stores and sends under index
                // 0.
                if (SNS_PartialSelBox3.IsChecked == true && SNS_PartialSelBox1.IsChecked == true) {
                    SNS_PitchEnvAtkTime1ScrollBar.Value = SNS_PitchEnvAtkTime3ScrollBar.Value;
                }
                // Setting partial 2's slider runs the partial 2 attack handler, whose link back to
                // slider 3 assigns an equal value and so raises no further event.
                if (SNS_PartialSelBox3.IsChecked == true && SNS_PartialSelBox2.IsChecked == true) {
                    SNS_PitchEnvAtkTime2ScrollBar.Value = SNS_PitchEnvAtkTime3ScrollBar.Value;
                }
            }
        }
        #endregion

        #region ディケイ
        /// <summary>
        /// SNSピッチ Decayタイム1スライダのイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SNS_PitchEnvDecayTime1ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e) {
            // Decay label for partial 1, truncated the same way: a value of 12.9 shows "12".
            SNS_PitchEnvDecayTime1TextBlock.Text = ((int)SNS_PitchEnvDecayTime1ScrollBar.Value).ToString();
            // Partial 1 maps to index 0 in Sav_SNS_Pitch, in the MIDI call and in the redraw. The
            // value sent is read back from the stored byte, so it is the truncated value.
            if (!ParaDataSetFlag) {
                //保存データセット
                Sav_SNS_Pitch[(int)Sav_StudioSetPara.SelectedPart, 0].PitchEnvDecayTime = (byte)SNS_PitchEnvDecayTime1ScrollBar.Value;

                //MIDI送信
                SendSNSParaMIDIData("SNS_PitchEnvDecayTime", Sav_SNS_Pitch[(int)Sav_StudioSetPara.SelectedPart, 0].PitchEnvDecayTime, Sav_StudioSetPara.SelectedPart, 0);     //SNSピッチEnvDecayTime

                //エンベロープイメージ再描画
                SNS_PitchEnvImageRendering(0);
            }

            // Partial 1 copies to the others only when box 1 and the target box are both checked.
            if (PartialSelectFlag) {
                // The target slider's handler then writes its own stored entry and sends its own
                // MIDI message, so one drag can produce up to three sends.
                if (SNS_PartialSelBox1.IsChecked == true && SNS_PartialSelBox2.IsChecked == true) {
                    SNS_PitchEnvDecayTime2ScrollBar.Value = SNS_PitchEnvDecayTime1ScrollBar.Value;
                }
                // Independent of the box 2 test above, so partials 2 and 3 can both follow partial
                // 1 in the same event.
                if (SNS_PartialSelBox1.IsChecked == true && SNS_PartialSelBox3.IsChecked == true) {
                    SNS_PitchEnvDecayTime3ScrollBar.Value = SNS_PitchEnvDecayTime1ScrollBar.Value;
                }
            }
        }

        /// <summary>
        /// SNSピッチ Decayタイム2スライダのイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SNS_PitchEnvDecayTime2ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e) {
            // Decay label for partial 2.
            SNS_PitchEnvDecayTime2TextBlock.Text = ((int)SNS_PitchEnvDecayTime2ScrollBar.Value).ToString();
            // Stores and sends under index 1 only when ParaDataSetFlag is clear.
            if (!ParaDataSetFlag) {
                //保存データセット
                Sav_SNS_Pitch[(int)Sav_StudioSetPara.SelectedPart, 1].PitchEnvDecayTime = (byte)SNS_PitchEnvDecayTime2ScrollBar.Value;

                //MIDI送信
                SendSNSParaMIDIData("SNS_PitchEnvDecayTime", Sav_SNS_Pitch[(int)Sav_StudioSetPara.SelectedPart, 1].PitchEnvDecayTime, Sav_StudioSetPara.SelectedPart, 1);     //SNSピッチEnvDecayTime

                //エンベロープイメージ再描画
                SNS_PitchEnvImageRendering(1);
            }

            // Links from partial 2 to the other checked partials.
            if (PartialSelectFlag) {
                // Assigning slider 1 triggers the partial 1 decay handler. Its copy back to slider
                // 2 is an unchanged value and raises nothing.
                if (SNS_PartialSelBox2.IsChecked == true && SNS_PartialSelBox1.IsChecked == true) {
                    SNS_PitchEnvDecayTime1ScrollBar.Value = SNS_PitchEnvDecayTime2ScrollBar.Value;
                }
                // Copies to partial 3 only when box 3 is also checked.
                if (SNS_PartialSelBox2.IsChecked == true && SNS_PartialSelBox3.IsChecked == true) {
                    SNS_PitchEnvDecayTime3ScrollBar.Value = SNS_PitchEnvDecayTime2ScrollBar.Value;
                }
            }
        }

        /// <summary>
        /// SNSピッチ Decayタイム3スライダのイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SNS_PitchEnvDecayTime3ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e) {
            // Decay label for partial 3.
            SNS_PitchEnvDecayTime3TextBlock.Text = ((int)SNS_PitchEnvDecayTime3ScrollBar.Value).ToString();
            // Partial 3 uses index 2 in the store, the MIDI send and the redraw.
            if (!ParaDataSetFlag) {
                //保存データセット
                Sav_SNS_Pitch[(int)Sav_StudioSetPara.SelectedPart, 2].PitchEnvDecayTime = (byte)SNS_PitchEnvDecayTime3ScrollBar.Value;

                //MIDI送信
                SendSNSParaMIDIData("SNS_PitchEnvDecayTime", Sav_SNS_Pitch[(int)Sav_StudioSetPara.SelectedPart, 2].PitchEnvDecayTime, Sav_StudioSetPara.SelectedPart, 2);     //SNSピッチEnvDecayTime

                //エンベロープイメージ再描画
                SNS_PitchEnvImageRendering(2);
            }

            // Links from partial 3 when box 3 is checked.
            if (PartialSelectFlag) {
                // Copies to partial 1 when box 1 is checked as well.
                if (SNS_PartialSelBox3.IsChecked == true && SNS_PartialSelBox1.IsChecked == true) {
                    SNS_PitchEnvDecayTime1ScrollBar.Value = SNS_PitchEnvDecayTime3ScrollBar.Value;
                }
                // Copies to partial 2 when box 2 is checked as well.
                if (SNS_PartialSelBox3.IsChecked == true && SNS_PartialSelBox2.IsChecked == true) {
                    SNS_PitchEnvDecayTime2ScrollBar.Value = SNS_PitchEnvDecayTime3ScrollBar.Value;
                }
            }
        }
        #endregion

        #region デプス
        /// <summary>
        /// SNSピッチ Envelope Depth1スライダのイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SNS_PitchEnvDepth1ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e) {
            // The raw slider value 63 is the centre. A value of 70 shows "+7", 63 shows "0" and 50
            // shows "-13". Only values above 63 get an explicit plus sign, since negative numbers
            // already print with a minus.
            if ((int)SNS_PitchEnvDepth1ScrollBar.Value > 63) {
                // The subtraction is done on the truncated int, so 70.6 becomes 70 before the
                // offset and reads "+7".
                SNS_PitchEnvDepth1TextBlock.Text = "+" + ((int)SNS_PitchEnvDepth1ScrollBar.Value - 63).ToString();
            } else {
                // This branch covers 63 and below, so the centre prints as "0" with no sign.
                SNS_PitchEnvDepth1TextBlock.Text = ((int)SNS_PitchEnvDepth1ScrollBar.Value - 63).ToString();
            }
            // The raw, unshifted slider value is stored and sent, so 50 goes out as 50 even though
            // the label reads -13. The offset of 63 exists only in the label.
            if (!ParaDataSetFlag) {
                //保存データセット
                Sav_SNS_Pitch[(int)Sav_StudioSetPara.SelectedPart, 0].PitchEnvDepth = (byte)SNS_PitchEnvDepth1ScrollBar.Value;

                //MIDI送信
                SendSNSParaMIDIData("SNS_PitchEnvDepth", Sav_SNS_Pitch[(int)Sav_StudioSetPara.SelectedPart, 0].PitchEnvDepth, Sav_StudioSetPara.SelectedPart, 0);        //SNSピッチEnvDepth

                //エンベロープイメージ再描画
                SNS_PitchEnvImageRendering(0);
            }

            // Links depth changes from partial 1 to the other checked partials.
            if (PartialSelectFlag) {
                // Copying the raw value keeps the same offset on the target, so the target's label
                // also shows the same signed number.
                if (SNS_PartialSelBox1.IsChecked == true && SNS_PartialSelBox2.IsChecked == true) {
                    SNS_PitchEnvDepth2ScrollBar.Value = SNS_PitchEnvDepth1ScrollBar.Value;
                }
                // Copies to partial 3 when box 3 is checked as well.
                if (SNS_PartialSelBox1.IsChecked == true && SNS_PartialSelBox3.IsChecked == true) {
                    SNS_PitchEnvDepth3ScrollBar.Value = SNS_PitchEnvDepth1ScrollBar.Value;
                }
            }
        }

        /// <summary>
        /// SNSピッチ Envelope Depth2スライダのイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SNS_PitchEnvDepth2ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e) {
            // Same centre-63 display as the first depth slider, here for partial 2.
            if ((int)SNS_PitchEnvDepth2ScrollBar.Value > 63) {
                // For example, 64 shows "+1".
                SNS_PitchEnvDepth2TextBlock.Text = "+" + ((int)SNS_PitchEnvDepth2ScrollBar.Value - 63).ToString();
            } else {
                // For example, 0 shows "-63".
                SNS_PitchEnvDepth2TextBlock.Text = ((int)SNS_PitchEnvDepth2ScrollBar.Value - 63).ToString();
            }
            // Stores and sends the raw value under index 1, then redraws partial 2's envelope
            // image.
            if (!ParaDataSetFlag) {
                //保存データセット
                Sav_SNS_Pitch[(int)Sav_StudioSetPara.SelectedPart, 1].PitchEnvDepth = (byte)SNS_PitchEnvDepth2ScrollBar.Value;

                //MIDI送信
                SendSNSParaMIDIData("SNS_PitchEnvDepth", Sav_SNS_Pitch[(int)Sav_StudioSetPara.SelectedPart, 1].PitchEnvDepth, Sav_StudioSetPara.SelectedPart, 1);        //SNSピッチEnvDepth

                //エンベロープイメージ再描画
                SNS_PitchEnvImageRendering(1);
            }

            // Links from partial 2.
            if (PartialSelectFlag) {
                // Copies to partial 1, whose handler stores, sends and redraws under index 0.
                if (SNS_PartialSelBox2.IsChecked == true && SNS_PartialSelBox1.IsChecked == true) {
                    SNS_PitchEnvDepth1ScrollBar.Value = SNS_PitchEnvDepth2ScrollBar.Value;
                }
                // Copies to partial 3 when box 3 is checked as well.
                if (SNS_PartialSelBox2.IsChecked == true && SNS_PartialSelBox3.IsChecked == true) {
                    SNS_PitchEnvDepth3ScrollBar.Value = SNS_PitchEnvDepth2ScrollBar.Value;
                }
            }
        }

        /// <summary>
        /// SNSピッチ Envelope Depth3スライダのイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SNS_PitchEnvDepth3ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e) {
            // Same centre-63 display for partial 3.
            if ((int)SNS_PitchEnvDepth3ScrollBar.Value > 63) {
                // Values above 63 get the explicit plus sign.
                SNS_PitchEnvDepth3TextBlock.Text = "+" + ((int)SNS_PitchEnvDepth3ScrollBar.Value - 63).ToString();
            } else {
                // Values of 63 and below print with no sign or with a minus.
                SNS_PitchEnvDepth3TextBlock.Text = ((int)SNS_PitchEnvDepth3ScrollBar.Value - 63).ToString();
            }
            // Stores and sends the raw value under index 2.
            if (!ParaDataSetFlag) {
                //保存データセット
                Sav_SNS_Pitch[(int)Sav_StudioSetPara.SelectedPart, 2].PitchEnvDepth = (byte)SNS_PitchEnvDepth3ScrollBar.Value;

                //MIDI送信
                SendSNSParaMIDIData("SNS_PitchEnvDepth", Sav_SNS_Pitch[(int)Sav_StudioSetPara.SelectedPart, 2].PitchEnvDepth, Sav_StudioSetPara.SelectedPart, 2);        //SNSピッチEnvDepth

                //エンベロープイメージ再描画
                SNS_PitchEnvImageRendering(2);
            }

            // Links from partial 3.
            if (PartialSelectFlag) {
                // Copies to partial 1 when box 1 is checked as well.
                if (SNS_PartialSelBox3.IsChecked == true && SNS_PartialSelBox1.IsChecked == true) {
                    SNS_PitchEnvDepth1ScrollBar.Value = SNS_PitchEnvDepth3ScrollBar.Value;
                }
                // Copies to partial 2 when box 2 is checked as well.
                if (SNS_PartialSelBox3.IsChecked == true && SNS_PartialSelBox2.IsChecked == true) {
                    SNS_PitchEnvDepth2ScrollBar.Value = SNS_PitchEnvDepth3ScrollBar.Value;
                }
            }
        }
        #endregion

        /// <summary>
        /// ピッチ Oct Shift 8ve DOWNコンボボックスのイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SNS_OctShiftComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e) {   //System.Windows.Controls.SelectionChangedEventArgs型を追記する事でXamlのイベントハンドラが解決される( https://www.sejuku.net/blog/31663 )
            // Octave shift is one value per part, not per partial. It goes into Sav_SNS_Common and
            // out through SendMIDIData with no partial index, and no partial linking follows.
            if (!ParaDataSetFlag) {
                //保存データセット
                Sav_SNS_Common[(int)Sav_StudioSetPara.SelectedPart].OctShift = (byte)SNS_OctShiftComboBox.SelectedIndex;

                //MIDI送信
                SendMIDIData("SNS_OctShift", SNS_OctShiftComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart);   //SNS_OctShift
            }
        }

        /// <summary>
        /// ピッチ ベンドレンジダウンコンボボックスのイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SNS_PitchBendRangeDownComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e) {
            // The value stored and sent is the item's position in the list. Changing the order of
            // the combo box items therefore changes what is stored and sent.
            if (!ParaDataSetFlag) {
                //保存データセット
                Sav_SNS_Common[(int)Sav_StudioSetPara.SelectedPart].PitchBendRangeDown = (byte)SNS_PitchBendRangeDownComboBox.SelectedIndex;

                //MIDI送信
                SendMIDIData("SNS_PitchBendRangeDown", SNS_PitchBendRangeDownComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart);    //SNSベンドレンジダウン
            }
        }

        /// <summary>
        /// ピッチ ベンドレンジアップコンボボックスのイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SNS_PitchBendRangeUpComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e) {
            // The stored copy is the index cast to byte, while the MIDI call receives
            // SelectedIndex as an int rather than the stored byte.
            if (!ParaDataSetFlag) {
                //保存データセット
                Sav_SNS_Common[(int)Sav_StudioSetPara.SelectedPart].PitchBendRangeUp = (byte)SNS_PitchBendRangeUpComboBox.SelectedIndex;

                //MIDI送信
                SendMIDIData("SNS_PitchBendRangeUp", SNS_PitchBendRangeUpComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart);    //SNSベンドレンジアップ
            }
        }
        #endregion


        #region フィルター

        /// <summary>
        /// フィルターモード1コンボボックスのカーソル移動イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SNS_FilterMode1ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e) {
            //Xamlのフォーカス変更を無効にするMouseLeaveイベント→MouseEnterイベントに変更している
            SNS_FilterMode1ComboBox.Focus();
        }

        /// <summary>
        /// フィルターモード2コンボボックスのカーソル移動イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SNS_FilterMode2ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e) {
            //Xamlのフォーカス変更を無効にするMouseLeaveイベント→MouseEnterイベントに変更している
            SNS_FilterMode2ComboBox.Focus();
        }

        /// <summary>
        /// フィルターモード3コンボボックスのカーソル移動イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SNS_FilterMode3ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e) {
            //Xamlのフォーカス変更を無効にするMouseLeaveイベント→MouseEnterイベントに変更している
            SNS_FilterMode3ComboBox.Focus();
        }

        /// <summary>
        /// フィルターカット(1)KF(キーフォロー)コンボボックスのカーソル移動イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SNS_FilterCutoffKF1ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e) {
            //Xamlのフォーカス変更を無効にするMouseLeaveイベント→MouseEnterイベントに変更している
            SNS_FilterCutoffKF1ComboBox.Focus();
        }

        /// <summary>
        /// フィルターカット(2)KF(キーフォロー)コンボボックスのカーソル移動イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SNS_FilterCutoffKF2ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e) {
            //Xamlのフォーカス変更を無効にするMouseLeaveイベント→MouseEnterイベントに変更している
            SNS_FilterCutoffKF2ComboBox.Focus();
        }

        /// <summary>
        /// フィルターカット(3)KF(キーフォロー)3コンボボックスのカーソル移動イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SNS_FilterCutoffKF3ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e) {
            //Xamlのフォーカス変更を無効にするMouseLeaveイベント→MouseEnterイベントに変更している
            SNS_FilterCutoffKF3ComboBox.Focus();
        }


        /// <summary>
        /// "フィルターカット Frequency1スライダ"のマウスホイールイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SNS_FilterCutoff1ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e) {
            //スライダのValueとマウスホイール回転量でデジタルデータ値を変更する
            //回転量はアップが正数、ダウンが負数、スクロールオフセットが120であるのを利用
            SNS_FilterCutoff1ScrollBar.Value -= (e.Delta / 120);
        }

        /// <summary>
        /// "フィルターカット Frequency2スライダ"のマウスホイールイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SNS_FilterCutoff2ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e) {
            //スライダのValueとマウスホイール回転量でデジタルデータ値を変更する
            //回転量はアップが正数、ダウンが負数、スクロールオフセットが120であるのを利用
            SNS_FilterCutoff2ScrollBar.Value -= (e.Delta / 120);
        }

        /// <summary>
        /// "フィルターカット Frequency3スライダ"のマウスホイールイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SNS_FilterCutoff3ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e) {
            //スライダのValueとマウスホイール回転量でデジタルデータ値を変更する
            //回転量はアップが正数、ダウンが負数、スクロールオフセットが120であるのを利用
            SNS_FilterCutoff3ScrollBar.Value -= (e.Delta / 120);
        }


        /// <summary>
        /// "フィルターカット Envelope Velocity Sensスライダ"のマウスホイールイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SNS_FilterEnvV_Sens1ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e) {
            //スライダのValueとマウスホイール回転量でデジタルデータ値を変更する
            //回転量はアップが正数、ダウンが負数、スクロールオフセットが120であるのを利用
            SNS_FilterEnvV_Sens1ScrollBar.Value -= (e.Delta / 120);
        }

        /// <summary>
        /// "フィルターカット Envelope Velocity Sens2スライダ"のマウスホイールイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SNS_FilterEnvV_Sens2ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e) {
            //スライダのValueとマウスホイール回転量でデジタルデータ値を変更する
            //回転量はアップが正数、ダウンが負数、スクロールオフセットが120であるのを利用
            SNS_FilterEnvV_Sens2ScrollBar.Value -= (e.Delta / 120);
        }

        /// <summary>
        /// "フィルターカット Envelope Velocity Sens3スライダ"のマウスホイールイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SNS_FilterEnvV_Sens3ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e) {
            //スライダのValueとマウスホイール回転量でデジタルデータ値を変更する
            //回転量はアップが正数、ダウンが負数、スクロールオフセットが120であるのを利用
            SNS_FilterEnvV_Sens3ScrollBar.Value -= (e.Delta / 120);
        }


        /// <summary>
        /// "フィルターカット Resonance1スライダ"のマウスホイールイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SNS_FilterResonance1ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e) {
            //スライダのValueとマウスホイール回転量でデジタルデータ値を変更する
            //回転量はアップが正数、ダウンが負数、スクロールオフセットが120であるのを利用
            SNS_FilterResonance1ScrollBar.Value -= (e.Delta / 120);
        }

        /// <summary>
        /// "フィルターカット Resonance2スライダ"のマウスホイールイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SNS_FilterResonance2ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e) {
            //スライダのValueとマウスホイール回転量でデジタルデータ値を変更する
            //回転量はアップが正数、ダウンが負数、スクロールオフセットが120であるのを利用
            SNS_FilterResonance2ScrollBar.Value -= (e.Delta / 120);
        }

        /// <summary>
        /// "フィルターカット Resonance3スライダ"のマウスホイールイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SNS_FilterResonance3ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e) {
            //スライダのValueとマウスホイール回転量でデジタルデータ値を変更する
            //回転量はアップが正数、ダウンが負数、スクロールオフセットが120であるのを利用
            SNS_FilterResonance3ScrollBar.Value -= (e.Delta / 120);
        }


        /// <summary>
        /// "フィルターカット AttackTime1スライダ"のマウスホイールイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SNS_FilterEnvAttack1ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e) {
            //スライダのValueとマウスホイール回転量でデジタルデータ値を変更する
            //回転量はアップが正数、ダウンが負数、スクロールオフセットが120であるのを利用
            SNS_FilterEnvAttack1ScrollBar.Value -= (e.Delta / 120);
        }

        /// <summary>
        /// "フィルターカット AttackTime2スライダ"のマウスホイールイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SNS_FilterEnvAttack2ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e) {
            //スライダのValueとマウスホイール回転量でデジタルデータ値を変更する
            //回転量はアップが正数、ダウンが負数、スクロールオフセットが120であるのを利用
            SNS_FilterEnvAttack2ScrollBar.Value -= (e.Delta / 120);
        }

        /// <summary>
        /// "フィルターカット AttackTime3スライダ"のマウスホイールイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SNS_FilterEnvAttack3ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e) {
            //スライダのValueとマウスホイール回転量でデジタルデータ値を変更する
            //回転量はアップが正数、ダウンが負数、スクロールオフセットが120であるのを利用
            SNS_FilterEnvAttack3ScrollBar.Value -= (e.Delta / 120);
        }


        /// <summary>
        /// "フィルターカット DecayTime1スライダ"のマウスホイールイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SNS_FilterEnvDecay1ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e) {
            //スライダのValueとマウスホイール回転量でデジタルデータ値を変更する
            //回転量はアップが正数、ダウンが負数、スクロールオフセットが120であるのを利用
            SNS_FilterEnvDecay1ScrollBar.Value -= (e.Delta / 120);
        }

        /// <summary>
        /// "フィルターカット DecayTime2スライダ"のマウスホイールイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SNS_FilterEnvDecay2ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e) {
            //スライダのValueとマウスホイール回転量でデジタルデータ値を変更する
            //回転量はアップが正数、ダウンが負数、スクロールオフセットが120であるのを利用
            SNS_FilterEnvDecay2ScrollBar.Value -= (e.Delta / 120);
        }

        /// <summary>
        /// "フィルターカット DecayTime3スライダ"のマウスホイールイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SNS_FilterEnvDecay3ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e) {
            //スライダのValueとマウスホイール回転量でデジタルデータ値を変更する
            //回転量はアップが正数、ダウンが負数、スクロールオフセットが120であるのを利用
            SNS_FilterEnvDecay3ScrollBar.Value -= (e.Delta / 120);
        }


        /// <summary>
        /// "フィルターカット SustainLevel1スライダ"のマウスホイールイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SNS_FilterEnvSustain1ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e) {
            //スライダのValueとマウスホイール回転量でデジタルデータ値を変更する
            //回転量はアップが正数、ダウンが負数、スクロールオフセットが120であるのを利用
            SNS_FilterEnvSustain1ScrollBar.Value -= (e.Delta / 120);
        }

        /// <summary>
        /// "フィルターカット SustainLevel2スライダ"のマウスホイールイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SNS_FilterEnvSustain2ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e) {
            //スライダのValueとマウスホイール回転量でデジタルデータ値を変更する
            //回転量はアップが正数、ダウンが負数、スクロールオフセットが120であるのを利用
            SNS_FilterEnvSustain2ScrollBar.Value -= (e.Delta / 120);
        }

        /// <summary>
        /// "フィルターカット SustainLevel3スライダ"のマウスホイールイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SNS_FilterEnvSustain3ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e) {
            //スライダのValueとマウスホイール回転量でデジタルデータ値を変更する
            //回転量はアップが正数、ダウンが負数、スクロールオフセットが120であるのを利用
            SNS_FilterEnvSustain3ScrollBar.Value -= (e.Delta / 120);
        }


        /// <summary>
        /// "フィルターカット ReleaseTime1スライダ"のマウスホイールイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SNS_FilterEnvRelease1ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e) {
            //スライダのValueとマウスホイール回転量でデジタルデータ値を変更する
            //回転量はアップが正数、ダウンが負数、スクロールオフセットが120であるのを利用
            SNS_FilterEnvRelease1ScrollBar.Value -= (e.Delta / 120);
        }

        /// <summary>
        /// "フィルターカット ReleaseTime2スライダ"のマウスホイールイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SNS_FilterEnvRelease2ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e) {
            //スライダのValueとマウスホイール回転量でデジタルデータ値を変更する
            //回転量はアップが正数、ダウンが負数、スクロールオフセットが120であるのを利用
            SNS_FilterEnvRelease2ScrollBar.Value -= (e.Delta / 120);
        }

        /// <summary>
        /// "フィルターカット ReleaseTime3スライダ"のマウスホイールイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SNS_FilterEnvRelease3ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e) {
            //スライダのValueとマウスホイール回転量でデジタルデータ値を変更する
            //回転量はアップが正数、ダウンが負数、スクロールオフセットが120であるのを利用
            SNS_FilterEnvRelease3ScrollBar.Value -= (e.Delta / 120);
        }


        /// <summary>
        /// "フィルターカット EnvelopeDepth1スライダ"のマウスホイールイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SNS_FilterEnvDepth1ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e) {
            //スライダのValueとマウスホイール回転量でデジタルデータ値を変更する
            //回転量はアップが正数、ダウンが負数、スクロールオフセットが120であるのを利用
            SNS_FilterEnvDepth1ScrollBar.Value -= (e.Delta / 120);
        }

        /// <summary>
        /// "フィルターカット EnvelopeDepth2スライダ"のマウスホイールイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SNS_FilterEnvDepth2ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e) {
            //スライダのValueとマウスホイール回転量でデジタルデータ値を変更する
            //回転量はアップが正数、ダウンが負数、スクロールオフセットが120であるのを利用
            SNS_FilterEnvDepth2ScrollBar.Value -= (e.Delta / 120);
        }

        /// <summary>
        /// "フィルターカット EnvelopeDepth3スライダ"のマウスホイールイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SNS_FilterEnvDepth3ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e) {
            //スライダのValueとマウスホイール回転量でデジタルデータ値を変更する
            //回転量はアップが正数、ダウンが負数、スクロールオフセットが120であるのを利用
            SNS_FilterEnvDepth3ScrollBar.Value -= (e.Delta / 120);
        }


        //HPF
        /// <summary>
        /// "HPFCuttoffスライダ"のマウスホイールイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SNS_HPFCutoff1ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e) {
            //スライダのValueとマウスホイール回転量でデジタルデータ値を変更する
            //回転量はアップが正数、ダウンが負数、スクロールオフセットが120であるのを利用
            SNS_HPFCutoff1ScrollBar.Value -= (e.Delta / 120);
        }

        /// <summary>
        /// "HPFCuttoffスライダ"のマウスホイールイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SNS_HPFCutoff2ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e) {
            //スライダのValueとマウスホイール回転量でデジタルデータ値を変更する
            //回転量はアップが正数、ダウンが負数、スクロールオフセットが120であるのを利用
            SNS_HPFCutoff2ScrollBar.Value -= (e.Delta / 120);
        }

        /// <summary>
        /// "HPFCuttoffスライダ"のマウスホイールイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SNS_HPFCutoff3ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e) {
            //スライダのValueとマウスホイール回転量でデジタルデータ値を変更する
            //回転量はアップが正数、ダウンが負数、スクロールオフセットが120であるのを利用
            SNS_HPFCutoff3ScrollBar.Value -= (e.Delta / 120);
        }


        /// <summary>
        /// フィルターモード1コンボボックスのイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SNS_FilterMode1ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e) {
            // Filter mode is stored per partial, here index 0. The MIDI call receives
            // SelectedIndex directly, and the value sent is the item's list position.
            if (!ParaDataSetFlag) {
                //保存データセット
                Sav_SNS_Filter[(int)Sav_StudioSetPara.SelectedPart, 0].FilterMode = (byte)SNS_FilterMode1ComboBox.SelectedIndex;

                //MIDI送信
                SendSNSParaMIDIData("SNS_FilterMode", SNS_FilterMode1ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart, 0);       //SNSフィルタモード
            }
            // Linking runs even when ParaDataSetFlag is set, because it sits outside that check.
            if (PartialSelectFlag) {
                // Setting partial 2's SelectedIndex raises its SelectionChanged handler, which
                // stores and sends under index 1. Its copy back assigns the same index, and an
                // unchanged SelectedIndex raises no SelectionChanged, so the chain ends.
                if (SNS_PartialSelBox1.IsChecked == true && SNS_PartialSelBox2.IsChecked == true) {
                    // Only the index is copied, so the partial 2 combo box is expected to hold its
                    // modes in the same order as this one.
                    SNS_FilterMode2ComboBox.SelectedIndex = SNS_FilterMode1ComboBox.SelectedIndex;
                }
                // Copies to partial 3 when box 3 is checked as well.
                if (SNS_PartialSelBox1.IsChecked == true && SNS_PartialSelBox3.IsChecked == true) {
                    // Partial 3's handler then stores and sends under index 2.
                    SNS_FilterMode3ComboBox.SelectedIndex = SNS_FilterMode1ComboBox.SelectedIndex;
                }
            }
        }

        /// <summary>
        /// フィルターモード2コンボボックスのイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SNS_FilterMode2ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e) {
            // Partial 2 maps to index 1 in Sav_SNS_Filter and in the MIDI call.
            if (!ParaDataSetFlag) {
                //保存データセット
                Sav_SNS_Filter[(int)Sav_StudioSetPara.SelectedPart, 1].FilterMode = (byte)SNS_FilterMode2ComboBox.SelectedIndex;

                //MIDI送信
                SendSNSParaMIDIData("SNS_FilterMode", SNS_FilterMode2ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart, 1);       //SNSフィルタモード

            }
            // Links from partial 2.
            if (PartialSelectFlag) {
                // Copies to partial 1 when box 1 is checked as well.
                if (SNS_PartialSelBox2.IsChecked == true && SNS_PartialSelBox1.IsChecked == true) {
                    SNS_FilterMode1ComboBox.SelectedIndex = SNS_FilterMode2ComboBox.SelectedIndex;
                }
                // Copies to partial 3 when box 3 is checked as well.
                if (SNS_PartialSelBox2.IsChecked == true && SNS_PartialSelBox3.IsChecked == true) {
                    SNS_FilterMode3ComboBox.SelectedIndex = SNS_FilterMode2ComboBox.SelectedIndex;
                }
            }
        }

        /// <summary>
        /// フィルターモード3コンボボックスのイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SNS_FilterMode3ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e) {
            // Partial 3 maps to index 2.
            if (!ParaDataSetFlag) {
                //保存データセット
                Sav_SNS_Filter[(int)Sav_StudioSetPara.SelectedPart, 2].FilterMode = (byte)SNS_FilterMode3ComboBox.SelectedIndex;

                //MIDI送信
                SendSNSParaMIDIData("SNS_FilterMode", SNS_FilterMode3ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart, 2);       //SNSフィルタモード
            }
            // Links from partial 3.
            if (PartialSelectFlag) {
                // Copies to partial 1 when box 1 is checked as well.
                if (SNS_PartialSelBox3.IsChecked == true && SNS_PartialSelBox1.IsChecked == true) {
                    SNS_FilterMode1ComboBox.SelectedIndex = SNS_FilterMode3ComboBox.SelectedIndex;
                }
                // Copies to partial 2 when box 2 is checked as well.
                if (SNS_PartialSelBox3.IsChecked == true && SNS_PartialSelBox2.IsChecked == true) {
                    SNS_FilterMode2ComboBox.SelectedIndex = SNS_FilterMode3ComboBox.SelectedIndex;
                }
            }
        }

        /// <summary>
        /// フィルタースロープ1_12ラジオボタンのイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SNS_FilterSlope1_12RadioBtn_Checked(object sender, RoutedEventArgs e) {
            // The _12 button stores false and sends 0. The _24 handler stores true and sends 1, so
            // a true FilterSlope pairs with the _24 button. Only a Checked event reaches here, so
            // unchecking a button does nothing.
            if (!ParaDataSetFlag) {
                //保存データセット
                Sav_SNS_Filter[(int)Sav_StudioSetPara.SelectedPart, 0].FilterSlope = false;

                //MIDI送信
                SendSNSParaMIDIData("SNS_FilterSlope", 0, Sav_StudioSetPara.SelectedPart, 0);        //SNSフィルタースロープ
            }
            // The link only ever sets IsChecked to true on the matching button. Setting it on a
            // button that is already checked raises no Checked event, so linked partials do not
            // keep re-triggering each other.
            if (PartialSelectFlag) {
                // Checking partial 2's _12 button runs that button's handler, which stores false
                // and sends 0 under index 1.
                if (SNS_PartialSelBox1.IsChecked == true && SNS_PartialSelBox2.IsChecked == true) {
                    SNS_FilterSlope2_12RadioBtn.IsChecked = true;
                }
                // Copies to partial 3 when box 3 is checked as well.
                if (SNS_PartialSelBox1.IsChecked == true && SNS_PartialSelBox3.IsChecked == true) {
                    SNS_FilterSlope3_12RadioBtn.IsChecked = true;
                }
            }
        }

        /// <summary>
        /// フィルタースロープ1_24ラジオボタンのイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SNS_FilterSlope1_24RadioBtn_Checked(object sender, RoutedEventArgs e) {
            // Partial 1's _24 button stores true and sends 1 under index 0.
            if (!ParaDataSetFlag) {
                //保存データセット
                Sav_SNS_Filter[(int)Sav_StudioSetPara.SelectedPart, 0].FilterSlope = true;

                //MIDI送信
                SendSNSParaMIDIData("SNS_FilterSlope", 1, Sav_StudioSetPara.SelectedPart, 0);        //SNSフィルタースロープ
            }
            // Links from partial 1 when box 1 is checked.
            if (PartialSelectFlag) {
                // Checking partial 2's _24 button runs its handler, which stores true and sends 1
                // under index 1.
                if (SNS_PartialSelBox1.IsChecked == true && SNS_PartialSelBox2.IsChecked == true) {
                    SNS_FilterSlope2_24RadioBtn.IsChecked = true;
                }
                // Copies to partial 3 when box 3 is checked as well.
                if (SNS_PartialSelBox1.IsChecked == true && SNS_PartialSelBox3.IsChecked == true) {
                    SNS_FilterSlope3_24RadioBtn.IsChecked = true;
                }
            }
        }

        /// <summary>
        /// フィルタースロープ2_12ラジオボタンのイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SNS_FilterSlope2_12RadioBtn_Checked(object sender, RoutedEventArgs e) {
            // Partial 2's _12 button stores false and sends 0 under index 1.
            if (!ParaDataSetFlag) {
                //保存データセット
                Sav_SNS_Filter[(int)Sav_StudioSetPara.SelectedPart, 1].FilterSlope = false;

                //MIDI送信
                SendSNSParaMIDIData("SNS_FilterSlope", 0, Sav_StudioSetPara.SelectedPart, 1);        //SNSフィルタースロープ
            }
            // Links from partial 2.
            if (PartialSelectFlag) {
                // Checking partial 1's _12 button runs its handler. That handler's link back sets
                // this button to true again, which is already true and raises nothing.
                if (SNS_PartialSelBox2.IsChecked == true && SNS_PartialSelBox1.IsChecked == true) {
                    SNS_FilterSlope1_12RadioBtn.IsChecked = true;
                }
                // Copies to partial 3 when box 3 is checked as well.
                if (SNS_PartialSelBox2.IsChecked == true && SNS_PartialSelBox3.IsChecked == true) {
                    SNS_FilterSlope3_12RadioBtn.IsChecked = true;
                }
            }
        }

        /// <summary>
        /// フィルタースロープ2_24ラジオボタンのイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SNS_FilterSlope2_24RadioBtn_Checked(object sender, RoutedEventArgs e) {
            // Partial 2's _24 button stores true and sends 1 under index 1.
            if (!ParaDataSetFlag) {
                //保存データセット
                Sav_SNS_Filter[(int)Sav_StudioSetPara.SelectedPart, 1].FilterSlope = true;

                //MIDI送信
                SendSNSParaMIDIData("SNS_FilterSlope", 1, Sav_StudioSetPara.SelectedPart, 1);        //SNSフィルタースロープ
            }
            // Links from partial 2.
            if (PartialSelectFlag) {
                // Copies to partial 1 when box 1 is checked as well.
                if (SNS_PartialSelBox2.IsChecked == true && SNS_PartialSelBox1.IsChecked == true) {
                    SNS_FilterSlope1_24RadioBtn.IsChecked = true;
                }
                // Copies to partial 3 when box 3 is checked as well.
                if (SNS_PartialSelBox2.IsChecked == true && SNS_PartialSelBox3.IsChecked == true) {
                    SNS_FilterSlope3_24RadioBtn.IsChecked = true;
                }
            }
        }
        #endregion
        #endregion
    }
}
