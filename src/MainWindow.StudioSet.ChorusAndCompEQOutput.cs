using System;
using System.Windows;
using System.Windows.Controls;

namespace Integra_7Editor
{
    // Temporary

    public partial class MainWindow : Window
    {
        /// <summary>
        /// CompEQ1OutputAssignComboBox_MouseEnter
        /// 
        /// COMP/EQ コンプ/11ch目 アウトプットアサイン コンボボックス マウスオーバー処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CompEQ1OutputAssignComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // Takes focus on hover so the wheel changes this output assignment directly.
            CompEQ1OutputAssignComboBox.Focus();
        }

        /// <summary>
        /// CompEQ2OutputAssignComboBox_MouseEnter
        /// 
        /// Comp/EQ 1ch-10ch 11ch アウトプットアサイン コンボボックス マウスオーバー処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CompEQ2OutputAssignComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // Takes focus on hover so the wheel changes this output assignment directly.
            CompEQ2OutputAssignComboBox.Focus();
        }

        /// <summary>
        /// CompEQ3OutputAssignComboBox_MouseEnter
        /// 
        /// Comp/EQ 1ch-10ch 4ch-3ch アウトプットアサイン コンボボックス マウスオーバー処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CompEQ3OutputAssignComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // Takes focus on hover so the wheel changes this output assignment directly.
            CompEQ3OutputAssignComboBox.Focus();
        }

        /// <summary>
        /// CompEQ4OutputAssignComboBox_MouseEnter
        /// 
        /// Comp/EQ アウトプットアサイン コンボボックス マウスオーバー処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CompEQ4OutputAssignComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // Takes focus on hover so the wheel changes this output assignment directly.
            CompEQ4OutputAssignComboBox.Focus();
        }

        /// <summary>
        /// CompEQ5OutputAssignComboBox_MouseEnter
        /// 
        /// Comp/EQ アウトプットアサイン コンボボックス マウスオーバー処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CompEQ5OutputAssignComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // Takes focus on hover so the wheel changes this output assignment directly.
            CompEQ5OutputAssignComboBox.Focus();
        }

        /// <summary>
        /// CompEQ6OutputAssignComboBox_MouseEnter
        /// 
        /// Comp/EQ アウトプットアサイン コンボボックス マウスオーバー処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CompEQ6OutputAssignComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // Takes focus on hover so the wheel changes this output assignment directly.
            CompEQ6OutputAssignComboBox.Focus();
        }

        /// <summary>
        /// CompEQSwComboBox_Checked
        /// CompEQスイッチ コンボボックス チェック処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CompEQSwComboBox_Checked(object sender, RoutedEventArgs e)
        {
            // The Comp/EQ switch is one global output setting, so part 0 is passed instead of the
            // selected part.
            Sav_CompEQOutput.CompEQSw = true;
            // Sends 1 for on; the unchecked handler sends 0.
            SendMIDIData("CompEQSw", 1, 0);
        }

        /// <summary>
        /// CompEQSwComboBox_Unchecked
        /// CompEQ スイッチ コンボボックス チェック解除処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CompEQSwComboBox_Unchecked(object sender, RoutedEventArgs e)
        {
            // Clears the global switch and always sends for part 0.
            Sav_CompEQOutput.CompEQSw = false;
            SendMIDIData("CompEQSw", 0, 0);
        }

        /// <summary>
        /// CompEQ1OutputAssignComboBox_SelectionChanged
        /// CompEQ11ch目アウトプットアサイン コンボボックス 項目変更処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CompEQ1OutputAssignComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Output assignments are stored once globally, but the message carries the selected
            // part, unlike the switch, which always passes 0.
            Sav_CompEQOutput.CompEQ1OutputAssign = (byte)CompEQ1OutputAssignComboBox.SelectedIndex;
            SendMIDIData("CompEQ1OutputAssign", CompEQ1OutputAssignComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart);
        }

        /// <summary>
        /// CompEQ2OutputAssignComboBox_SelectionChanged
        /// CompEQ 1ch-10ch 11ch アウトプットアサイン コンボボックス 項目変更処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CompEQ2OutputAssignComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The index is stored and sent as the assignment value; item order must match the
            // instrument's values.
            Sav_CompEQOutput.CompEQ2OutputAssign = (byte)CompEQ2OutputAssignComboBox.SelectedIndex;
            SendMIDIData("CompEQ2OutputAssign", CompEQ2OutputAssignComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart);
        }

        /// <summary>
        /// CompEQ3OutputAssignComboBox_SelectionChanged
        /// Comp/EQ 1ch-10ch 4ch-3ch アウトプットアサイン コンボボックス 項目変更処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CompEQ3OutputAssignComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The index is stored and sent as the assignment value.
            Sav_CompEQOutput.CompEQ3OutputAssign = (byte)CompEQ3OutputAssignComboBox.SelectedIndex;
            SendMIDIData("CompEQ3OutputAssign", CompEQ3OutputAssignComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart);
        }

        /// <summary>
        /// CompEQ4OutputAssignComboBox_SelectionChanged
        /// Comp/EQ 1ch-10ch 4ch-3ch アウトプットアサイン コンボボックス 項目変更処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CompEQ4OutputAssignComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The index is stored and sent as the assignment value.
            Sav_CompEQOutput.CompEQ4OutputAssign = (byte)CompEQ4OutputAssignComboBox.SelectedIndex;
            SendMIDIData("CompEQ4OutputAssign", CompEQ4OutputAssignComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart);
        }

        /// <summary>
        /// CompEQ5OutputAssignComboBox_SelectionChanged
        /// CompEQアウトプットアサイン コンボボックス 項目変更処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CompEQ5OutputAssignComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The index is stored and sent as the assignment value.
            Sav_CompEQOutput.CompEQ5OutputAssign = (byte)CompEQ5OutputAssignComboBox.SelectedIndex;
            SendMIDIData("CompEQ5OutputAssign", CompEQ5OutputAssignComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart);
        }

        /// <summary>
        /// CompEQ6OutputAssignComboBox_SelectionChanged
        /// CompEQアウトプットアサイン コンボボックス 項目変更処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CompEQ6OutputAssignComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The index is stored and sent as the assignment value.
            Sav_CompEQOutput.CompEQ6OutputAssign = (byte)CompEQ6OutputAssignComboBox.SelectedIndex;
            SendMIDIData("CompEQ6OutputAssign", CompEQ6OutputAssignComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart);
        }

        /// <summary>
        /// ChorusTypeComboBox_MouseEnter
        /// コーラスタイプ コンボボックス マウスオーバー処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChorusTypeComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // Takes focus on hover so wheel input reaches the chorus type list.
            ChorusTypeComboBox.Focus();
        }

        /// <summary>
        /// ChorusOutputAssignComboBox_MouseEnter
        /// コーラス出力アサイン コンボボックス マウスオーバー処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChorusOutputAssignComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // Takes focus on hover so wheel input reaches this list.
            ChorusOutputAssignComboBox.Focus();
        }


        /// <summary>
        /// ChorusOutputSelectComboBox_MouseEnter
        /// コーラス出力選択コンボボックス マウスオーバー処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChorusOutputSelectComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // Takes focus on hover so wheel input reaches this list.
            ChorusOutputSelectComboBox.Focus();
        }

        /// <summary>
        /// ChorusPara01ComboBox_MouseEnter
        /// コーラスパラメータ01 コンボボックス マウスオーバー処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChorusPara01ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // Takes focus on hover so the wheel can change the parameter without a click.
            ChorusPara01ComboBox.Focus();
        }

        /// <summary>
        /// ChorusPara02ComboBox_MouseEnter
        /// コーラスパラメータ02 コンボボックス マウスオーバー処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChorusPara02ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e) 
        { 
            // Takes focus on hover, as for parameter 01.
            ChorusPara02ComboBox.Focus(); 
        }

        /// <summary>
        /// ChorusPara03ComboBox_MouseEnter
        /// コーラスパラメータ03 コンボボックス マウスオーバー処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChorusPara03ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e) 
        { 
            // Takes focus on hover, as for parameter 01.
            ChorusPara03ComboBox.Focus(); 
        }

        /// <summary>
        /// ChorusPara04ComboBox_MouseEnter
        /// コーラスパラメータ04 コンボボックス マウスオーバー処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChorusPara04ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e) 
        { 
            // Takes focus on hover, as for parameter 01.
            ChorusPara04ComboBox.Focus(); 
        }

        /// <summary>
        /// ChorusPara05ComboBox_MouseEnter
        /// コーラスパラメータ05 コンボボックス マウスオーバー処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChorusPara05ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e) 
        { 
            // Takes focus on hover, as for parameter 01.
            ChorusPara05ComboBox.Focus(); 
        }

        /// <summary>
        /// ChorusPara06ComboBox_MouseEnter
        /// コーラスパラメータ06 コンボボックス マウスオーバー処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChorusPara06ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e) 
        { 
            // Takes focus on hover, as for parameter 01.
            ChorusPara06ComboBox.Focus(); 
        }

        /// <summary>
        /// ChorusPara07ComboBox_MouseEnter
        /// コーラスパラメータ07 コンボボックス マウスオーバー処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChorusPara07ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e) 
        { 
            // Takes focus on hover, as for parameter 01.
            ChorusPara07ComboBox.Focus(); 
        }

        /// <summary>
        /// ChorusPara08ComboBox_MouseEnter
        /// コーラスパラメータ08 コンボボックス マウスオーバー処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChorusPara08ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e) 
        { 
            // Takes focus on hover, as for parameter 01.
            ChorusPara08ComboBox.Focus(); 
        }

        /// <summary>
        /// ChorusPara09ComboBox_MouseEnter
        /// コーラスパラメータ09 コンボボックス マウスオーバー処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChorusPara09ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e) 
        {
            // Takes focus on hover, as for parameter 01.
            ChorusPara09ComboBox.Focus(); 
        }

        /// <summary>
        /// ChorusPara10ComboBox_MouseEnter
        /// コーラスパラメータ10 コンボボックス マウスオーバー処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChorusPara10ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e) 
        {
            // Takes focus on hover, as for parameter 01.
            ChorusPara10ComboBox.Focus(); 
        }

        /// <summary>
        /// ChorusPara11ComboBox_MouseEnter
        /// コーラスパラメータ11 コンボボックス マウスオーバー処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChorusPara11ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e) 
        { 
            // Takes focus on hover, as for parameter 01.
            ChorusPara11ComboBox.Focus(); 
        }

        /// <summary>
        /// ChorusPara12ComboBox_MouseEnter
        /// コーラスパラメータ12 コンボボックス マウスオーバー処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChorusPara12ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e) 
        { 
            // Takes focus on hover, as for parameter 01.
            ChorusPara12ComboBox.Focus(); 
        }

        /// <summary>
        /// ChorusPara13ComboBox_MouseEnter
        /// コーラスパラメータ13 コンボボックス マウスオーバー処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChorusPara13ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e) 
        { 
            // Takes focus on hover, as for parameter 01.
            ChorusPara13ComboBox.Focus();
        }

        /// <summary>
        /// ChorusPara14ComboBox_MouseEnter
        /// コーラスパラメータ14 コンボボックス マウスオーバー処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChorusPara14ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e) 
        { 
            // Takes focus on hover, as for parameter 01.
            ChorusPara14ComboBox.Focus();
        }

        /// <summary>
        /// ReverbTypeComboBox_MouseEnter
        /// リバータイプ コンボボックス マウスオーバー処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ReverbTypeComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e) 
        { 
            // Takes focus on hover so wheel input reaches the reverb type list.
            ReverbTypeComboBox.Focus(); 
        }

        /// <summary>
        /// ReverbOutputAssignComboBox_MouseEnter
        /// 出力アサイン コンボボックス マウスオーバー処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ReverbOutputAssignComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e) 
        { 
            // Takes focus on hover so wheel input reaches this list.
            ReverbOutputAssignComboBox.Focus(); 
        }

        /// <summary>
        /// ReverbPara01ComboBox_MouseEnter
        /// リバーパラメータ01 コンボボックス マウスオーバー処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ReverbPara01ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e) 
        { 
            // Takes focus on hover, as for the chorus parameters.
            ReverbPara01ComboBox.Focus(); 
        }

        /// <summary>
        /// ReverbPara02ComboBox_MouseEnter
        /// リバーパラメータ02 コンボボックス マウスオーバー処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ReverbPara02ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e) 
        { 
            // Takes focus on hover, as for the chorus parameters.
            ReverbPara02ComboBox.Focus(); 
        }

        /// <summary>
        /// ReverbPara03ComboBox_MouseEnter
        /// リバーパラメータ03 コンボボックス マウスオーバー処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ReverbPara03ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e) 
        { 
            // Takes focus on hover, as for the chorus parameters.
            ReverbPara03ComboBox.Focus(); 
        }

        /// <summary>
        /// ReverbPara04ComboBox_MouseEnter
        /// リバーパラメータ04 コンボボックス マウスオーバー処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ReverbPara04ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e) 
        { 
            // Takes focus on hover, as for the chorus parameters.
            ReverbPara04ComboBox.Focus(); 
        }

        /// <summary>
        /// ReverbPara05ComboBox_MouseEnter
        /// リバーパラメータ05 コンボボックス マウスオーバー処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ReverbPara05ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e) 
        { 
            // Takes focus on hover, as for the chorus parameters.
            ReverbPara05ComboBox.Focus(); 
        }

        /// <summary>
        /// ReverbPara06ComboBox_MouseEnter
        /// リバーパラメータ06 コンボボックス マウスオーバー処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ReverbPara06ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e) 
        { 
            // Takes focus on hover, as for the chorus parameters.
            ReverbPara06ComboBox.Focus(); 
        }

        /// <summary>
        /// ReverbPara07ComboBox_MouseEnter
        /// リバーパラメータ07 コンボボックス マウスオーバー処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ReverbPara07ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e) 
        { 
            // Takes focus on hover, as for the chorus parameters.
            ReverbPara07ComboBox.Focus(); 
        }

        /// <summary>
        /// ReverbPara08ComboBox_MouseEnter
        /// リバーパラメータ08 コンボボックス マウスオーバー処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ReverbPara08ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e) 
        { 
            // Takes focus on hover, as for the chorus parameters.
            ReverbPara08ComboBox.Focus(); 
        }


        /// <summary>
        /// ChorusLvlScrollBar_MouseWheel
        /// コーラスレベルスクロールバー マウスホイール処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChorusLvlScrollBar_MouseWheel(object sender, System.Windows.Input.MouseWheelEventArgs e)
        {
            // One step per 120-unit wheel notch; wheel up lowers the level.
            ChorusLvlScrollBar.Value -= (e.Delta / 120);
        }

        /// <summary>
        /// ReverbLvlScrollBar_MouseWheel
        /// リバーレベルスクロールバー マウスホイール処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ReverbLvlScrollBar_MouseWheel(object sender, System.Windows.Input.MouseWheelEventArgs e)
        {
            // One step per 120-unit wheel notch; wheel up lowers the level.
            ReverbLvlScrollBar.Value -= (e.Delta / 120);
        }

        /// <summary>
        /// ChorusSwCheckBox_Checked
        /// コーラススイッチ コンボボックス チェック処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChorusSwCheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // Chorus messages go through SendChorusParaMIDIData, which takes no part number, since
            // chorus is a shared setting.
            Sav_ChorusPara.Sw = true;
            SendChorusParaMIDIData("ChorusSw", 1);
        }

        /// <summary>
        /// ChorusSwCheckBox_Unchecked
        /// コーラススイッチ コンボボックス チェック解除処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChorusSwCheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            Sav_ChorusPara.Sw = false;
            SendChorusParaMIDIData("ChorusSw", 0);
        }

        /// <summary>
        /// ChorusTypeComboBox_SelectionChanged
        /// コーラスタイプ コンボボックス 項目変更処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChorusTypeComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Order matters: the type is stored before ChorusSetting runs. The parameter handlers
            // below index TempChorus by Sav_ChorusPara.Type, so the type must already be current
            // when any parameter change fires.
            Sav_ChorusPara.Type = (byte)ChorusTypeComboBox.SelectedIndex;
            SendChorusParaMIDIData("ChorusType", ChorusTypeComboBox.SelectedIndex);
            // ChorusSetting rebuilds the parameter controls for the new type. The ChorusSetFlag
            // guard in the parameter handlers lets it change their selections without storing or
            // sending those values.
            ChorusSetting(ChorusTypeComboBox.SelectedIndex);
        }

        /// <summary>
        /// ChorusLvlScrollBar_ValueChanged
        /// コーラスレベルスクロールバー 値変更処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChorusLvlScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // Display, storage and message all use the truncated bar value.
            ChorusLvlTextBlock.Text = ((int)ChorusLvlScrollBar.Value).ToString();

            Sav_ChorusPara.Lvl = (byte)ChorusLvlScrollBar.Value;
            SendChorusParaMIDIData("ChorusLvl", Sav_ChorusPara.Lvl);
        }

        /// <summary>
        /// ChorusOutputAssignComboBox_SelectionChanged
        /// コーラス出力アサイン コンボボックス 項目変更処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChorusOutputAssignComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_ChorusPara.OutputAssign = (byte)ChorusOutputAssignComboBox.SelectedIndex;
            SendChorusParaMIDIData("ChorusOutputAssign", ChorusOutputAssignComboBox.SelectedIndex);

            return;
        }

        /// <summary>
        /// ChorusOutputSelectComboBox_SelectionChanged
        /// コーラス出力選択コンボボックス 項目変更処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChorusOutputSelectComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Output select is stored and sent before the assignment list's visibility is changed.
            Sav_ChorusPara.OutputSelect = (byte)ChorusOutputSelectComboBox.SelectedIndex;
            SendChorusParaMIDIData("ChorusOutputSelect", ChorusOutputSelectComboBox.SelectedIndex);

            // Index 1 hides the assignment list, and any other index shows it. Hidden keeps its
            // layout space, so nearby controls don't shift.
            if (ChorusOutputSelectComboBox.SelectedIndex == 1)
            {
                ChorusOutputAssignComboBox.Visibility = Visibility.Hidden;
            }
            else
            {
                ChorusOutputAssignComboBox.Visibility = Visibility.Visible;
            }

            return;
        }

        /// <summary>
        /// ChorusPara01ComboBox_SelectionChanged
        /// コーラスパラメータ01 コンボボックス 項目変更処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChorusPara01ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // While ChorusSetFlag is set, selection changes come from the code, not the user.
            // Skipping them avoids overwriting the stored values and sending MIDI for every
            // control that is refilled.
            if (ChorusSetFlag == true)
                return;

            Sav_ChorusPara.Para01 = (short)ChorusPara01ComboBox.SelectedIndex;
            // The value is also saved under the current type in TempChorus, so each type keeps its
            // own last setting when the user switches types. Type is used as the index, so it must
            // lie within TempChorus's bounds.
            TempChorus[Sav_ChorusPara.Type].Para01 = (short)ChorusPara01ComboBox.SelectedIndex;// バックアップ
            SendChorusParaMIDIData("Cho_Para01", ChorusPara01ComboBox.SelectedIndex);

            // Only type 2 swaps parameter 02 and parameter 03. Index 0 shows 02, and any other
            // index shows 03. Other types leave their visibility to ChorusSetting.
            if (Sav_ChorusPara.Type == 2)
            {
                if (ChorusPara01ComboBox.SelectedIndex == 0)
                {
                    ChorusPara02ComboBox.Visibility = Visibility.Visible;
                    ChorusPara02TextBlock.Visibility = Visibility.Visible;
                    ChorusPara03ComboBox.Visibility = Visibility.Hidden;
                    ChorusPara03TextBlock.Visibility = Visibility.Hidden;
                }
                else
                {
                    ChorusPara02ComboBox.Visibility = Visibility.Hidden;
                    ChorusPara02TextBlock.Visibility = Visibility.Hidden;
                    ChorusPara03ComboBox.Visibility = Visibility.Visible;
                    ChorusPara03TextBlock.Visibility = Visibility.Visible;
                }
            }
        }

        /// <summary>
        /// ChorusPara02ComboBox_SelectionChanged
        /// コーラスパラメータ02 コンボボックス 項目変更処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChorusPara02ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Skipped while ChorusSetFlag marks a change made by the code.
            if (ChorusSetFlag == true)
                return;

            Sav_ChorusPara.Para02 = (short)ChorusPara02ComboBox.SelectedIndex;
            // Also saved under the current type, as with parameter 01.
            TempChorus[Sav_ChorusPara.Type].Para02 = (short)ChorusPara02ComboBox.SelectedIndex;// バックアップ
            SendChorusParaMIDIData("Cho_Para02", ChorusPara02ComboBox.SelectedIndex);
        }

        /// <summary>
        /// ChorusPara03ComboBox_SelectionChanged
        /// コーラスパラメータ03 コンボボックス 項目変更処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChorusPara03ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Skipped while ChorusSetFlag marks a change made by the code.
            if (ChorusSetFlag == true)
                return;

            Sav_ChorusPara.Para03 = (short)ChorusPara03ComboBox.SelectedIndex;
            // Also saved under the current type, as with parameter 01.
            TempChorus[Sav_ChorusPara.Type].Para03 = (short)ChorusPara03ComboBox.SelectedIndex;// バックアップ
            SendChorusParaMIDIData("Cho_Para03", ChorusPara03ComboBox.SelectedIndex);
        }

        /// <summary>
        /// ChorusPara04ComboBox_SelectionChanged
        /// コーラスパラメータ04 コンボボックス 項目変更処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChorusPara04ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Skipped while ChorusSetFlag marks a change made by the code.
            if (ChorusSetFlag == true)
                return;

            Sav_ChorusPara.Para04 = (short)ChorusPara04ComboBox.SelectedIndex;
            // Also saved under the current type, as with parameter 01.
            TempChorus[Sav_ChorusPara.Type].Para04 = (short)ChorusPara04ComboBox.SelectedIndex;// バックアップ
            SendChorusParaMIDIData("Cho_Para04", ChorusPara04ComboBox.SelectedIndex);

            // For types 1 and 2, this value picks between parameter 05 (index 0) and parameter 06
            // (any other index).
            if (Sav_ChorusPara.Type == 1 || Sav_ChorusPara.Type == 2)
            {
                if (ChorusPara04ComboBox.SelectedIndex == 0)
                {
                    ChorusPara05ComboBox.Visibility = Visibility.Visible;
                    ChorusPara05TextBlock.Visibility = Visibility.Visible;
                    ChorusPara06ComboBox.Visibility = Visibility.Hidden;
                    ChorusPara06TextBlock.Visibility = Visibility.Hidden;
                }
                else
                {
                    ChorusPara05ComboBox.Visibility = Visibility.Hidden;
                    ChorusPara05TextBlock.Visibility = Visibility.Hidden;
                    ChorusPara06ComboBox.Visibility = Visibility.Visible;
                    ChorusPara06TextBlock.Visibility = Visibility.Visible;
                }
            }
        }

        /// <summary>
        /// ChorusPara05ComboBox_SelectionChanged
        /// コーラスパラメータ05 コンボボックス 項目変更処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChorusPara05ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Skipped while ChorusSetFlag marks a change made by the code.
            if (ChorusSetFlag == true)
                return;

            Sav_ChorusPara.Para05 = (short)ChorusPara05ComboBox.SelectedIndex;
            // The stored value is the raw index for every type; only the sent value may differ.
            TempChorus[Sav_ChorusPara.Type].Para05 = (short)ChorusPara05ComboBox.SelectedIndex;// バックアップ
            // For type 1 the list starts one above the instrument's lowest value, so 1 is added
            // when sending. For example, index 0 is sent as 1. Type 2 sends the index unchanged.
            if (Sav_ChorusPara.Type == 1)
            {
                SendChorusParaMIDIData("Cho_Para05", ChorusPara05ComboBox.SelectedIndex + 1);
            }
            else
            {
                SendChorusParaMIDIData("Cho_Para05", ChorusPara05ComboBox.SelectedIndex);
            }

        }

        /// <summary>
        /// ChorusPara06ComboBox_SelectionChanged
        /// コーラスパラメータ06 コンボボックス 項目変更処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChorusPara06ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Skipped while ChorusSetFlag marks a change made by the code.
            if (ChorusSetFlag == true)
                return;

            Sav_ChorusPara.Para06 = (short)ChorusPara06ComboBox.SelectedIndex;
            // Also saved under the current type, as with parameter 01.
            TempChorus[Sav_ChorusPara.Type].Para06 = (short)ChorusPara06ComboBox.SelectedIndex;// バックアップ
            SendChorusParaMIDIData("Cho_Para06", ChorusPara06ComboBox.SelectedIndex);
        }

        /// <summary>
        /// ChorusPara07ComboBox_SelectionChanged
        /// コーラスパラメータ07 コンボボックス 項目変更処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChorusPara07ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Skipped while ChorusSetFlag marks a change made by the code.
            if (ChorusSetFlag == true)
                return;

            Sav_ChorusPara.Para07 = (short)ChorusPara07ComboBox.SelectedIndex;
            // Also saved under the current type, as with parameter 01.
            TempChorus[Sav_ChorusPara.Type].Para07 = (short)ChorusPara07ComboBox.SelectedIndex;// バックアップ
            SendChorusParaMIDIData("Cho_Para07", ChorusPara07ComboBox.SelectedIndex);

            // Only type 2 swaps parameter 08 (index 0) and parameter 09 (any other index).
            if (Sav_ChorusPara.Type == 2)
            {
                if (ChorusPara07ComboBox.SelectedIndex == 0)
                {
                    ChorusPara08ComboBox.Visibility = Visibility.Visible;
                    ChorusPara08TextBlock.Visibility = Visibility.Visible;
                    ChorusPara09ComboBox.Visibility = Visibility.Hidden;
                    ChorusPara09TextBlock.Visibility = Visibility.Hidden;
                }
                else
                {
                    ChorusPara08ComboBox.Visibility = Visibility.Hidden;
                    ChorusPara08TextBlock.Visibility = Visibility.Hidden;
                    ChorusPara09ComboBox.Visibility = Visibility.Visible;
                    ChorusPara09TextBlock.Visibility = Visibility.Visible;
                }
            }
        }
    }
}
