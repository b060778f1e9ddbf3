/*
 * Shows a SAVE_DATA object in the property grid, prints its encoded bytes as dash-separated hex in
 * the read-only text box after every edit, and writes those bytes to a chosen file when Save is
 * clicked. ShowBytes encodes first and only then snapshots a clone into lastGood. When encoding
 * throws IndexOutOfRangeException, the handler copies the edited property back from that snapshot
 * and encodes again.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace LV3319
{
    public partial class Form1 : Form
    {
        // 編集中の設定と、最後に変換できた設定の控え
        private SAVE_DATA data = new SAVE_DATA();
        private SAVE_DATA lastGood;

        public Form1()
        {
            InitializeComponent();
            this.Icon = Properties.Resources.Icon1;
            propertyGrid1.SelectedObject = data;
            ShowBytes();
        }

        // レジスタデータを16進で表示する
        private void ShowBytes()
        {
            textBox1.Text = BitConverter.ToString(data.GetByteData);
            // This line runs only if GetByteData did not throw, so lastGood always holds settings
            // that encode.
            lastGood = data.Clone();
        }

        private void propertyGrid1_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            try
            {
                ShowBytes();
            }
            catch (IndexOutOfRangeException)
            {
                // 範囲外の値は控えの値に戻す（Mono では e.OldValue が新しい値になるため）
                PropertyDescriptor setting = e.ChangedItem.PropertyDescriptor;
                setting.SetValue(data, setting.GetValue(lastGood));
                propertyGrid1.Refresh();
                // This re-encodes the restored settings, so the text box and lastGood match the
                // grid again.
                ShowBytes();
                MessageBox.Show(e.ChangedItem.Label + " is out of range.", "LV3319", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        // レジスタデータをファイルに保存する
        private void button1_Click(object sender, EventArgs e)
        {
            if (saveFileDialog1.ShowDialog(this) == DialogResult.OK)
            {
                File.WriteAllBytes(saveFileDialog1.FileName, data.GetByteData);
            }
        }
    }
}
