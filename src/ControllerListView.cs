/*
 * Fills the file list view with comparison rows and reads back which rows are checked. Each row is
 * identified by its first-column text, the relative file path, and GetChks hands that text to the
 * copy, delete and export actions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace フォルダ比較
{
    class ControllerListView
    {
        private ListView listView1;

        public ControllerListView(ListView listView1)
        {
            this.listView1 = listView1;
        }

        internal List<string> GetChks()
        {
            List<string> chks = new List<string>();
            foreach (ListViewItem item in this.listView1.CheckedItems)
            {
                chks.Add(item.Text);
            }

            return chks;
        }
        internal void CalcView(Data data, bool isAllCheck, bool isDiff, bool isExist)
        {
            List<string> currentCheckStrs = new List<string>();

            if (!isAllCheck)
            {
                // 全チェック以外の場合は、いままでチェックされていたのを取得しておく
                foreach (ListViewItem item in this.listView1.CheckedItems)
                {
                    currentCheckStrs.Add(item.Text);
                }
            }

            // 一覧を追加する
            this.listView1.Items.Clear();
            List<DataRow> rows = data.CheckRows(isDiff,isExist);
            foreach (var v in rows)
            {
                listView1.Items.Add(v.GetItem());
            }
            foreach (ColumnHeader col in listView1.Columns)
            {
                // A width of -1 sizes each column to its longest item.
                col.Width = -1;
            }
            // New rows arrive checked, so each row whose path was not checked before the rebuild
            // is unchecked here; a file new to the list therefore starts unchecked unless
            // isAllCheck is true.
            if (!isAllCheck)
            {
                // 全チェック以外の場合は、いままでチェックされていたを戻す
                foreach (ListViewItem item in this.listView1.CheckedItems)
                {
                    if (!currentCheckStrs.Contains(item.Text)) item.Checked = false;
                }
            }
        }
    }
}
