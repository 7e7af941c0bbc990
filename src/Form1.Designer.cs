namespace フォルダ比較
{
    partial class Form1
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.cmbProject = new System.Windows.Forms.ComboBox();
            this.BtnAdd = new System.Windows.Forms.Button();
            this.BtnDel = new System.Windows.Forms.Button();
            this.TxtNameA = new System.Windows.Forms.TextBox();
            this.TxtDirA = new System.Windows.Forms.TextBox();
            this.listView1 = new System.Windows.Forms.ListView();
            this.columnHeader1 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader2 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.BtnSave = new System.Windows.Forms.Button();
            this.BtnOpenA = new System.Windows.Forms.Button();
            this.BtnOpenB = new System.Windows.Forms.Button();
            this.TxtNameB = new System.Windows.Forms.TextBox();
            this.TxtDirB = new System.Windows.Forms.TextBox();
            this.TxtContain = new System.Windows.Forms.TextBox();
            this.TxtNot = new System.Windows.Forms.TextBox();
            this.BtnAllChk = new System.Windows.Forms.Button();
            this.BtnRepaint = new System.Windows.Forms.Button();
            this.BtnACopy = new System.Windows.Forms.Button();
            this.btnBCopy = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.ChkDiff = new System.Windows.Forms.CheckBox();
            this.btnNCopy = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.ChkExist = new System.Windows.Forms.CheckBox();
            this.BtnExport = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // cmbProject
            // 
            this.cmbProject.FormattingEnabled = true;
            this.cmbProject.Location = new System.Drawing.Point(93, 13);
            this.cmbProject.Name = "cmbProject";
            this.cmbProject.Size = new System.Drawing.Size(206, 23);
            this.cmbProject.TabIndex = 0;
            this.cmbProject.SelectedIndexChanged += new System.EventHandler(this.cmbProject_SelectedIndexChanged);
            this.cmbProject.TextChanged += new System.EventHandler(this.cmbProject_TextChanged);
            // 
            // BtnAdd
            // 
            this.BtnAdd.Location = new System.Drawing.Point(305, 11);
            this.BtnAdd.Name = "BtnAdd";
            this.BtnAdd.Size = new System.Drawing.Size(75, 25);
            this.BtnAdd.TabIndex = 1;
            this.BtnAdd.Text = "追加";
            this.BtnAdd.UseVisualStyleBackColor = true;
            this.BtnAdd.Click += new System.EventHandler(this.BtnAdd_Click);
            // 
            // BtnDel
            // 
            this.BtnDel.Location = new System.Drawing.Point(386, 11);
            this.BtnDel.Name = "BtnDel";
            this.BtnDel.Size = new System.Drawing.Size(75, 25);
            this.BtnDel.TabIndex = 3;
            this.BtnDel.Text = "削除";
            this.BtnDel.UseVisualStyleBackColor = true;
            this.BtnDel.Click += new System.EventHandler(this.BtnDel_Click);
            // 
            // TxtNameA
            // 
            this.TxtNameA.Location = new System.Drawing.Point(93, 54);
            this.TxtNameA.Name = "TxtNameA";
            this.TxtNameA.Size = new System.Drawing.Size(100, 22);
            this.TxtNameA.TabIndex = 4;
            this.TxtNameA.TextChanged += new System.EventHandler(this.TextChangedAll);
            // 
            // TxtDirA
            // 
            this.TxtDirA.Location = new System.Drawing.Point(93, 82);
            this.TxtDirA.Name = "TxtDirA";
            this.TxtDirA.Size = new System.Drawing.Size(481, 22);
            this.TxtDirA.TabIndex = 5;
            this.TxtDirA.TextChanged += new System.EventHandler(this.TextChangedAll);
            // 
            // listView1
            // 
            this.listView1.CheckBoxes = true;
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.listView1.HideSelection = false;
            this.listView1.Location = new System.Drawing.Point(93, 279);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(481, 262);
            this.listView1.TabIndex = 6;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.listView1_ItemChecked);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "ファイル";
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "状態";
            // 
            // BtnSave
            // 
            this.BtnSave.Location = new System.Drawing.Point(580, 13);
            this.BtnSave.Name = "BtnSave";
            this.BtnSave.Size = new System.Drawing.Size(75, 25);
            this.BtnSave.TabIndex = 7;
            this.BtnSave.Text = "保存";
            this.BtnSave.UseVisualStyleBackColor = true;
            this.BtnSave.Click += new System.EventHandler(this.BtnSave_Click);
            // 
            // BtnOpenA
            // 
            this.BtnOpenA.Enabled = false;
            this.BtnOpenA.Location = new System.Drawing.Point(580, 79);
            this.BtnOpenA.Name = "BtnOpenA";
            this.BtnOpenA.Size = new System.Drawing.Size(75, 25);
            this.BtnOpenA.TabIndex = 8;
            this.BtnOpenA.Text = "開く";
            this.BtnOpenA.UseVisualStyleBackColor = true;
            this.BtnOpenA.Click += new System.EventHandler(this.BtnOpenA_Click);
            // 
            // BtnOpenB
            // 
            this.BtnOpenB.Enabled = false;
            this.BtnOpenB.Location = new System.Drawing.Point(580, 138);
            this.BtnOpenB.Name = "BtnOpenB";
            this.BtnOpenB.Size = new System.Drawing.Size(75, 25);
            this.BtnOpenB.TabIndex = 9;
            this.BtnOpenB.Text = "開く";
            this.BtnOpenB.UseVisualStyleBackColor = true;
            this.BtnOpenB.Click += new System.EventHandler(this.BtnOpenB_Click);
            // 
            // TxtNameB
            // 
            this.TxtNameB.Location = new System.Drawing.Point(93, 110);
            this.TxtNameB.Name = "TxtNameB";
            this.TxtNameB.Size = new System.Drawing.Size(100, 22);
            this.TxtNameB.TabIndex = 10;
            this.TxtNameB.TextChanged += new System.EventHandler(this.TextChangedAll);
            // 
            // TxtDirB
            // 
            this.TxtDirB.Location = new System.Drawing.Point(93, 138);
            this.TxtDirB.Name = "TxtDirB";
            this.TxtDirB.Size = new System.Drawing.Size(481, 22);
            this.TxtDirB.TabIndex = 11;
            this.TxtDirB.TextChanged += new System.EventHandler(this.TextChangedAll);
            // 
            // TxtContain
            // 
            this.TxtContain.Location = new System.Drawing.Point(93, 180);
            this.TxtContain.Name = "TxtContain";
            this.TxtContain.Size = new System.Drawing.Size(481, 22);
            this.TxtContain.TabIndex = 12;
            this.TxtContain.TextChanged += new System.EventHandler(this.TextChangedAll);
            // 
            // TxtNot
            // 
            this.TxtNot.Location = new System.Drawing.Point(93, 208);
            this.TxtNot.Name = "TxtNot";
            this.TxtNot.Size = new System.Drawing.Size(481, 22);
            this.TxtNot.TabIndex = 13;
            this.TxtNot.TextChanged += new System.EventHandler(this.TextChangedAll);
            // 
            // BtnAllChk
            // 
            this.BtnAllChk.Location = new System.Drawing.Point(93, 248);
            this.BtnAllChk.Name = "BtnAllChk";
            this.BtnAllChk.Size = new System.Drawing.Size(75, 25);
            this.BtnAllChk.TabIndex = 14;
            this.BtnAllChk.Text = "全選択";
            this.BtnAllChk.UseVisualStyleBackColor = true;
            this.BtnAllChk.Click += new System.EventHandler(this.BtnAllChk_Click);
            // 
            // BtnRepaint
            // 
            this.BtnRepaint.Enabled = false;
            this.BtnRepaint.Location = new System.Drawing.Point(589, 279);
            this.BtnRepaint.Name = "BtnRepaint";
            this.BtnRepaint.Size = new System.Drawing.Size(199, 25);
            this.BtnRepaint.TabIndex = 15;
            this.BtnRepaint.Text = "再読込";
            this.BtnRepaint.UseVisualStyleBackColor = true;
            this.BtnRepaint.Click += new System.EventHandler(this.BtnRepaint_Click);
            // 
            // BtnACopy
            // 
            this.BtnACopy.Enabled = false;
            this.BtnACopy.Location = new System.Drawing.Point(589, 444);
            this.BtnACopy.Name = "BtnACopy";
            this.BtnACopy.Size = new System.Drawing.Size(199, 25);
            this.BtnACopy.TabIndex = 16;
            this.BtnACopy.Text = "Aにコピー";
            this.BtnACopy.UseVisualStyleBackColor = true;
            this.BtnACopy.Click += new System.EventHandler(this.Copy_Click);
            // 
            // btnBCopy
            // 
            this.btnBCopy.Enabled = false;
            this.btnBCopy.Location = new System.Drawing.Point(589, 475);
            this.btnBCopy.Name = "btnBCopy";
            this.btnBCopy.Size = new System.Drawing.Size(199, 25);
            this.btnBCopy.TabIndex = 17;
            this.btnBCopy.Text = "Bにコピー";
            this.btnBCopy.UseVisualStyleBackColor = true;
            this.btnBCopy.Click += new System.EventHandler(this.Copy_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(71, 15);
            this.label1.TabIndex = 18;
            this.label1.Text = "プロジェクト";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 57);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(46, 15);
            this.label2.TabIndex = 19;
            this.label2.Text = "名前A";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 85);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(59, 15);
            this.label3.TabIndex = 20;
            this.label3.Text = "フォルダA";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 113);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(47, 15);
            this.label4.TabIndex = 21;
            this.label4.Text = "名前B";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 141);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(60, 15);
            this.label5.TabIndex = 22;
            this.label5.Text = "フォルダB";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 183);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(37, 15);
            this.label6.TabIndex = 23;
            this.label6.Text = "対象";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 211);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(52, 15);
            this.label7.TabIndex = 24;
            this.label7.Text = "対象外";
            // 
            // ChkDiff
            // 
            this.ChkDiff.AutoSize = true;
            this.ChkDiff.Checked = true;
            this.ChkDiff.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ChkDiff.Location = new System.Drawing.Point(174, 252);
            this.ChkDiff.Name = "ChkDiff";
            this.ChkDiff.Size = new System.Drawing.Size(80, 19);
            this.ChkDiff.TabIndex = 25;
            this.ChkDiff.Text = "差異あり";
            this.ChkDiff.UseVisualStyleBackColor = true;
            this.ChkDiff.CheckedChanged += new System.EventHandler(this.ChkDiff_CheckedChanged);
            // 
            // btnNCopy
            // 
            this.btnNCopy.Enabled = false;
            this.btnNCopy.Location = new System.Drawing.Point(589, 516);
            this.btnNCopy.Name = "btnNCopy";
            this.btnNCopy.Size = new System.Drawing.Size(199, 25);
            this.btnNCopy.TabIndex = 26;
            this.btnNCopy.Text = "最新に合わせる";
            this.btnNCopy.UseVisualStyleBackColor = true;
            this.btnNCopy.Click += new System.EventHandler(this.btnNCopy_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Enabled = false;
            this.btnDelete.Location = new System.Drawing.Point(589, 400);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(199, 25);
            this.btnDelete.TabIndex = 27;
            this.btnDelete.Text = "削除";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // ChkExist
            // 
            this.ChkExist.AutoSize = true;
            this.ChkExist.Location = new System.Drawing.Point(269, 252);
            this.ChkExist.Name = "ChkExist";
            this.ChkExist.Size = new System.Drawing.Size(89, 19);
            this.ChkExist.TabIndex = 28;
            this.ChkExist.Text = "両方存在";
            this.ChkExist.UseVisualStyleBackColor = true;
            this.ChkExist.CheckedChanged += new System.EventHandler(this.ChkDiff_CheckedChanged);
            // 
            // BtnExport
            // 
            this.BtnExport.Enabled = false;
            this.BtnExport.Location = new System.Drawing.Point(589, 310);
            this.BtnExport.Name = "BtnExport";
            this.BtnExport.Size = new System.Drawing.Size(199, 25);
            this.BtnExport.TabIndex = 29;
            this.BtnExport.Text = "差異出力";
            this.BtnExport.UseVisualStyleBackColor = true;
            this.BtnExport.Click += new System.EventHandler(this.BtnExport_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 567);
            this.Controls.Add(this.BtnExport);
            this.Controls.Add(this.ChkExist);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnNCopy);
            this.Controls.Add(this.ChkDiff);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnBCopy);
            this.Controls.Add(this.BtnACopy);
            this.Controls.Add(this.BtnRepaint);
            this.Controls.Add(this.BtnAllChk);
            this.Controls.Add(this.TxtNot);
            this.Controls.Add(this.TxtContain);
            this.Controls.Add(this.TxtDirB);
            this.Controls.Add(this.TxtNameB);
            this.Controls.Add(this.BtnOpenB);
            this.Controls.Add(this.BtnOpenA);
            this.Controls.Add(this.BtnSave);
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.TxtDirA);
            this.Controls.Add(this.TxtNameA);
            this.Controls.Add(this.BtnDel);
            this.Controls.Add(this.BtnAdd);
            this.Controls.Add(this.cmbProject);
            this.Name = "Form1";
            this.Text = "フォルダ比較 Ver1.1";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Button BtnAdd;
        private System.Windows.Forms.Button BtnDel;
        public System.Windows.Forms.TextBox TxtNameA;
        public System.Windows.Forms.TextBox TxtDirA;
        private System.Windows.Forms.Button BtnSave;
        private System.Windows.Forms.Button BtnOpenA;
        private System.Windows.Forms.Button BtnOpenB;
        public System.Windows.Forms.TextBox TxtNameB;
        public System.Windows.Forms.TextBox TxtDirB;
        public System.Windows.Forms.TextBox TxtContain;
        public System.Windows.Forms.TextBox TxtNot;
        private System.Windows.Forms.Button BtnAllChk;
        private System.Windows.Forms.Button BtnRepaint;
        public System.Windows.Forms.Button BtnACopy;
        public System.Windows.Forms.Button btnBCopy;
        public System.Windows.Forms.ComboBox cmbProject;
        public System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        public System.Windows.Forms.CheckBox ChkDiff;
        public System.Windows.Forms.Button btnNCopy;
        public System.Windows.Forms.Button btnDelete;
        public System.Windows.Forms.CheckBox ChkExist;
        private System.Windows.Forms.Button BtnExport;
    }
}
