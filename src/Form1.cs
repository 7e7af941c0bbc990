/*
 * Main window of a folder comparison tool. Most event handlers pass straight to a Controller built
 * with this form, while the form keeps buttons and the list in step with the folder text boxes,
 * the project combo text and the checked items. TextChangedAll and listView1_ItemChecked both set
 * the copy, delete and export buttons, so whichever ran last decides their state. The right-click
 * menu is rebuilt on each project change: its Opening handler records the file under the cursor in
 * listViewRight, and the item handler uses that name to open a folder or start the external diff
 * tool.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace フォルダ比較
{
    public partial class Form1 : Form
    {
        private Controller controller;

        // リストビュー上で右クリックしているレコード名
        private String listViewRight;

        public Form1()
        {
            InitializeComponent();
            // The controller is created after InitializeComponent, so every control it can reach
            // through this form already exists.
            controller=new Controller(this);
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            controller.Load();
        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            controller.Close();
        }

        private void cmbProject_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The menu below is built from whatever TxtNameA and TxtNameB hold once RePaint has
            // returned.
            controller.RePaint(true);

            // プロジェクト名が変化した時に呼び出す
            InitContextMenuStrip(TxtNameA.Text, TxtNameB.Text);
        }

        private void BtnSave_Click(object sender, EventArgs e)
        {
            // 保存する
            controller.Save();
            // Called with null arguments only to recompute the button states after saving;
            // TextChangedAll ignores both parameters.
            TextChangedAll(null, null);

        }

        private void BtnAllChk_Click(object sender, EventArgs e)
        {
            bool f = true;
            // If every item is checked, the button clears them all; otherwise it checks them all.
            // For example, with 3 of 5 checked, all 5 become checked. An empty list counts as all
            // checked, so nothing happens.
            if (listView1.CheckedItems.Count == listView1.Items.Count) { f = false; }

            // 全選択、全解除する
            foreach (ListViewItem item in listView1.Items) {
                item.Checked = f;
            }
        }

        /// <summary>
        /// Both copy buttons share this handler; the argument is true only when the A button raised
        /// the event.
        /// </summary>
        private void Copy_Click(object sender, EventArgs e)
        {
            // aからbへコピー
            controller.Copy(sender.Equals(BtnACopy));
        }

        private void BtnRepaint_Click(object sender, EventArgs e)
        {
            // 表示を更新
            controller.RePaint(false);
        }

        private void BtnOpenA_Click(object sender, EventArgs e)
        {
            // Aフォルダを開く
            Process.Start(TxtDirA.Text);
        }

        private void BtnOpenB_Click(object sender, EventArgs e)
        {
            // Bフォルダを開く
            Process.Start(TxtDirB.Text);
        }

        private void ChkDiff_CheckedChanged(object sender, EventArgs e)
        {
            controller.RePaint(true);
        }

        // リストビューの右クリックメニューを作る
        private void InitContextMenuStrip(String honbanName, String testName)
        {
            // 本番フォルダを開く、テストフォルダを開く、差分ツールを開く、のメニューアイテムを作成
            ContextMenuStrip contextMenuStrip = new ContextMenuStrip();
            contextMenuStrip.Items.Add(new ToolStripMenuItem(honbanName + "フォルダを開く", null, ToolStripMenuItem_Click, "openA"));
            contextMenuStrip.Items.Add(new ToolStripMenuItem(testName + "フォルダを開く", null, ToolStripMenuItem_Click, "openB"));
            // The external tool entry appears only when a diff program is configured.
            if(controller.IsDiffExe())
            {
                contextMenuStrip.Items.Add(new ToolStripMenuItem("外部ツールを開く", null, ToolStripMenuItem_Click, "diffExe"));
            }
            // Opening cancels the menu unless the cursor is inside an item's bounds, so the
            // entries never run without a file name.
            contextMenuStrip.Opening += ContextMenuStrip_Opening;

            // リストビューにメニューアイテムを持つ右クリックメニューを設定する
            listView1.ContextMenuStrip?.Dispose();
            listView1.ContextMenuStrip = contextMenuStrip;

        }

        // リストビュー右クリックでメニューが表示される直前の処理
        private void ContextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            // リストビュー上の現在のマウスの位置
            Point p = listView1.PointToClient(Cursor.Position);
            // 現在のマウス位置のレコード(リストビューアイテム)
            ListViewItem viewItem = listView1.HitTest(p).Item;
            // 右クリックしているレコード初期化
            listViewRight = null;

            // レコードが取得できなかったら右クリックメニュー中止
            if (viewItem == null) { e.Cancel = true; return; }
            
            // レコードの領域内だったら右クリックメニュー予定
            // レコードの領域外だったら右クリックメニュー中止
            if (viewItem.Bounds.Contains(p)) { listViewRight = viewItem.Text; }
            else { e.Cancel = true; }
 
        }

        // 右クリックメニューアイテム押した時
        private void ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // 押したメニューアイテム
            ToolStripMenuItem toolStripMenuItem = (ToolStripMenuItem)sender;
            // 右クリックの後になにも操作していないと、空のはず
            if(listViewRight != null)
            {
                // Entries are told apart by the Name set in InitContextMenuStrip, not by their
                // text, which changes with the project names.
                if(toolStripMenuItem.Name.Equals("diffExe"))
                {
                    // The item text is treated as a path relative to each folder: for folder C:\A
                    // and item sub\x.txt this gives C:\A\sub\x.txt.
                    String pathA = Path.Combine(this.TxtDirA.Text, this.listViewRight);
                    String pathB = Path.Combine(this.TxtDirB.Text, this.listViewRight);

                    controller.diffExec(pathA, pathB);
                    return;
                }

                // Only openA and openB reach here. With folder C:\A and item sub\x.txt, the folder
                // opened is C:\A\sub.
                String dirName = this.TxtDirA.Text;
                if (toolStripMenuItem.Name.Equals("openB")) { dirName = this.TxtDirB.Text; }

                // リストビューの右クリックしたレコードを含むフォルダを開く
                Process.Start(Path.GetDirectoryName(Path.Combine(dirName, listViewRight)));
            }
        }

        private void BtnAdd_Click(object sender, EventArgs e)
        {
            controller.AddProject();
            // Each project change is written out at once, without waiting for the Save button.
            controller.Save();
        }

        private void BtnDel_Click(object sender, EventArgs e)
        {
            controller.DelProject();
            controller.Save();
        }

        private void cmbProject_TextChanged(object sender, EventArgs e)
        {
            if (cmbProject.Text.Length == 0)
            {
                BtnAdd.Enabled=false;
                BtnDel.Enabled =false;
                return;
            }

            // A name already in the list can only be deleted, and a new name can only be added.
            // Save stays disabled for a new name until TextChangedAll sets it again.
            if(cmbProject.Items.Contains(cmbProject.Text))
            {
                BtnAdd.Enabled=false;
                BtnDel.Enabled =true;
            }
            else
            {
                BtnAdd.Enabled=true;
                BtnDel.Enabled =false;
                BtnSave.Enabled=false;
            }
        }


        private void btnNCopy_Click(object sender, EventArgs e)
        {
            controller.CopyNew();
        }

        private void TextChangedAll(object sender, EventArgs e)
        {
            // The open buttons only need a non-empty path; the path's existence is not checked
            // here.
            BtnOpenA.Enabled = ( TxtDirA.Text.Length > 0 );
            BtnOpenB.Enabled = ( TxtDirB.Text.Length > 0 );

            if (BtnOpenA.Enabled && BtnOpenB.Enabled)
            {
                // When controller.IsSave() is true, only Save is usable among these controls; when
                // it is false, Save is off and the rest are on, so the two groups are never usable
                // together.
                BtnSave     .Enabled =  controller.IsSave();
                BtnRepaint  .Enabled = !BtnSave.Enabled;
                BtnACopy    .Enabled = !BtnSave.Enabled;
                btnBCopy    .Enabled = !BtnSave.Enabled;
                btnNCopy    .Enabled = !BtnSave.Enabled;
                btnDelete   .Enabled = !BtnSave.Enabled;
                BtnExport   .Enabled = !BtnSave.Enabled;
                listView1   .Enabled = !BtnSave.Enabled;
                BtnAllChk   .Enabled = !BtnSave.Enabled;
                ChkDiff     .Enabled = !BtnSave.Enabled;
                ChkExist    .Enabled = !BtnSave.Enabled;
            }
            else
            {
                BtnSave     .Enabled = false;
                BtnRepaint  .Enabled = false;
                BtnACopy    .Enabled = false;
                btnBCopy    .Enabled = false;
                btnNCopy    .Enabled = false;
                btnDelete   .Enabled = false;
                BtnExport   .Enabled = false;
                listView1   .Enabled = false;
                BtnAllChk   .Enabled = false;
                ChkDiff     .Enabled = false;
                ChkExist    .Enabled = false;
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            controller.Delete();
        }

        private void listView1_ItemChecked(object sender, ItemCheckedEventArgs e)
        {

            // Copy, delete and export need at least one checked item. This handler runs for every
            // check change, including those made by BtnAllChk.
            bool f = listView1.CheckedItems.Count> 0;

            BtnACopy    .Enabled = f;
            btnBCopy    .Enabled = f;
            btnNCopy    .Enabled = f;
            btnDelete   .Enabled = f;
            BtnExport   .Enabled = f;

        }

        private void BtnExport_Click(object sender, EventArgs e)
        {
            controller.Export();
        }
    }
}
