/*
 * One list row: the relative path as the item text and a status label as its second column, shown
 * checked by default.
 */
using System.Windows.Forms;

namespace フォルダ比較
{
    public class DataRow
    {
        private string key;
        private string type;
        public DataRow(string key, string type)
        {
            this.key = key;
            this.type = type;
        }

        public ListViewItem GetItem()
        {
            var lvi = new ListViewItem(key);
            lvi.SubItems.Add(type);
            lvi.Checked = true;
            return lvi;
        }
    }
}
