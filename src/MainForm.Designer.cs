namespace SyumasGen
{
    partial class MainForm
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.execButton = new System.Windows.Forms.Button();
            this.rankingFileLabel = new System.Windows.Forms.Label();
            this.rankingFileText = new System.Windows.Forms.TextBox();
            this.rankingFileBrowseButton = new System.Windows.Forms.Button();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.avsFileBrowseButton = new System.Windows.Forms.Button();
            this.avsFileText = new System.Windows.Forms.TextBox();
            this.avsFileLabel = new System.Windows.Forms.Label();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.SuspendLayout();
            // 
            // execButton
            // 
            this.execButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.execButton.Location = new System.Drawing.Point(428, 100);
            this.execButton.Name = "execButton";
            this.execButton.Size = new System.Drawing.Size(75, 23);
            this.execButton.TabIndex = 6;
            this.execButton.Text = "実行";
            this.execButton.UseVisualStyleBackColor = true;
            this.execButton.Click += new System.EventHandler(this.execButton_Click);
            // 
            // rankingFileLabel
            // 
            this.rankingFileLabel.AutoSize = true;
            this.rankingFileLabel.Location = new System.Drawing.Point(12, 23);
            this.rankingFileLabel.Name = "rankingFileLabel";
            this.rankingFileLabel.Size = new System.Drawing.Size(112, 12);
            this.rankingFileLabel.TabIndex = 0;
            this.rankingFileLabel.Text = "ランキングExcelファイル";
            // 
            // rankingFileText
            // 
            this.rankingFileText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rankingFileText.Location = new System.Drawing.Point(134, 20);
            this.rankingFileText.Name = "rankingFileText";
            this.rankingFileText.Size = new System.Drawing.Size(310, 19);
            this.rankingFileText.TabIndex = 1;
            // 
            // rankingFileBrowseButton
            // 
            this.rankingFileBrowseButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rankingFileBrowseButton.Location = new System.Drawing.Point(450, 18);
            this.rankingFileBrowseButton.Name = "rankingFileBrowseButton";
            this.rankingFileBrowseButton.Size = new System.Drawing.Size(53, 23);
            this.rankingFileBrowseButton.TabIndex = 2;
            this.rankingFileBrowseButton.Text = "参照";
            this.rankingFileBrowseButton.UseVisualStyleBackColor = true;
            this.rankingFileBrowseButton.Click += new System.EventHandler(this.rankingFileBrowseButton_Click);
            // 
            // openFileDialog
            // 
            this.openFileDialog.DefaultExt = "xls";
            this.openFileDialog.Filter = "Excel ファイル (*.xls)|*.xls";
            this.openFileDialog.Title = "ランキングファイル指定";
            // 
            // avsFileBrowseButton
            // 
            this.avsFileBrowseButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.avsFileBrowseButton.Location = new System.Drawing.Point(450, 56);
            this.avsFileBrowseButton.Name = "avsFileBrowseButton";
            this.avsFileBrowseButton.Size = new System.Drawing.Size(53, 23);
            this.avsFileBrowseButton.TabIndex = 5;
            this.avsFileBrowseButton.Text = "参照";
            this.avsFileBrowseButton.UseVisualStyleBackColor = true;
            this.avsFileBrowseButton.Click += new System.EventHandler(this.avsFileBrowseButton_Click);
            // 
            // avsFileText
            // 
            this.avsFileText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.avsFileText.Location = new System.Drawing.Point(134, 58);
            this.avsFileText.Name = "avsFileText";
            this.avsFileText.Size = new System.Drawing.Size(310, 19);
            this.avsFileText.TabIndex = 4;
            // 
            // avsFileLabel
            // 
            this.avsFileLabel.AutoSize = true;
            this.avsFileLabel.Location = new System.Drawing.Point(12, 61);
            this.avsFileLabel.Name = "avsFileLabel";
            this.avsFileLabel.Size = new System.Drawing.Size(116, 12);
            this.avsFileLabel.TabIndex = 3;
            this.avsFileLabel.Text = "生成先スクリプトファイル";
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.DefaultExt = "avs";
            this.saveFileDialog.FileName = "ranking.avs";
            this.saveFileDialog.Filter = "AviSynth スクリプトファイル (*.avs)|*.avs";
            this.saveFileDialog.Title = "生成先スクリプトファイル指定";
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(515, 135);
            this.Controls.Add(this.avsFileBrowseButton);
            this.Controls.Add(this.avsFileText);
            this.Controls.Add(this.avsFileLabel);
            this.Controls.Add(this.rankingFileBrowseButton);
            this.Controls.Add(this.rankingFileText);
            this.Controls.Add(this.rankingFileLabel);
            this.Controls.Add(this.execButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.Text = "ランキング画像生成ツール";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button execButton;
        private System.Windows.Forms.Label rankingFileLabel;
        private System.Windows.Forms.TextBox rankingFileText;
        private System.Windows.Forms.Button rankingFileBrowseButton;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.Button avsFileBrowseButton;
        private System.Windows.Forms.TextBox avsFileText;
        private System.Windows.Forms.Label avsFileLabel;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
    }
}
