/*
 * Drives the whole run from the main window. The two browse buttons fill in the input spreadsheet
 * path and the output script path. The run button checks that both are filled, then in order loads
 * Settings.ini from the program folder, reads the ranking data, renders the images and writes the
 * script. Each of the last three stages has its own error handler that reports the failure and
 * returns, so later stages never run after a failed one.
 */
using System;
using System.IO;
using System.Windows.Forms;

using SyumasGen.Properties;

namespace SyumasGen
{
    /// <summary>
    /// メインフォーム
    /// </summary>
    public partial class MainForm : Form
    {
        public MainForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 実行ボタン
        /// </summary>
        private void execButton_Click(object sender, EventArgs e)
        {
            if (this.rankingFileText.Text == "")
            {
                MessageBox.Show(this, "ファイルを入力してください。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            if (this.avsFileText.Text == "")
            {
                MessageBox.Show(this, "ファイルを入力してください。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // Settings are read before the data file because DataList.ReadFile takes them as
            // input. The ini path always comes from the startup folder.
            string iniPath = Path.Combine(Application.StartupPath, "Settings.ini");
            Settings option = new Settings();
            option.ReadIniFile(iniPath);

            DataList dataList = new DataList();

            // Excelファイルを読み込み
            try
            {
                // A relative path is resolved against the startup folder. An absolute path, such
                // as one chosen in the browse dialog, is used unchanged, because Path.Combine
                // returns a rooted second argument as it is.
                string rankingFileFullPath = Path.Combine(Application.StartupPath, this.rankingFileText.Text);
                dataList.ReadFile(rankingFileFullPath, option);
            }
            catch (Exception ex)
            {
                ShowError("ランキングデータファイルを読み込み中にエラーが発生しました。", ex);
                return;
            }

            // 画像ファイルの生成
            try
            {
                // The using block disposes the generator even when generation throws.
                using (ImageGen imageGen = new ImageGen())
                {
                    imageGen.Genarate(dataList, option);
                }
            }
            catch (Exception ex)
            {
                ShowError("画像ファイルの生成でエラーが発生しました。", ex);
                return;
            }

            // スクリプトファイルの生成
            try
            {
                AvsFileGenerator.SaveScript(this.avsFileText.Text, dataList.RankingList, option);
            }
            catch (Exception ex)
            {
                ShowError("スクリプトファイルの生成でエラーが発生しました。", ex);
                return;
            }

            MessageBox.Show(this, "完了しました。", "完了", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// ランキングExcel参照ボタン
        /// </summary>
        private void rankingFileBrowseButton_Click(object sender, EventArgs e)
        {
            if (this.openFileDialog.ShowDialog() == DialogResult.OK)
            {
                this.rankingFileText.Text = this.openFileDialog.FileName;
            }
        }

        /// <summary>
        /// 生成先スクリプトファイル参照ボタン
        /// </summary>
        private void avsFileBrowseButton_Click(object sender, EventArgs e)
        {
            if (this.saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                this.avsFileText.Text = this.saveFileDialog.FileName;
            }
        }

        /// <summary>
        /// 例外発生時にエラーを表示する
        /// </summary>
        private void ShowError(string msg, Exception ex)
        {
            MessageBox.Show(this, msg + "\n" + ex.Message + "\n\n" + ex.StackTrace,
                "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            // Appends the product version to the window title.
            this.Text += " Ver." + Application.ProductVersion;
        }
    }
}
