/*
 * Shared base for the form tests: each test object clears the files and folders the program keeps
 * beside its executable, makes fresh temporary A and B folders, and later closes its form and
 * deletes those folders. Helpers write files with fixed modification times, read them back, open
 * Form1 with given data.txt lines, and turn the list view or the stored backup and export trees
 * into sorted strings so tests can compare whole arrays. The assembly attribute turns off parallel
 * runs because every test shares those executable-side files.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace フォルダ比較.Tests
{
    /// <summary>
    /// 実行ファイル横の data.txt, config.txt, backup/, export/ を消し、一時フォルダ A, B を作る。
    /// </summary>
    public abstract class FormTest : IDisposable
    {
        /// <summary>
        /// Fixed base time. Tests add seconds, minutes or hours to it to make one side newer, or to
        /// make two times differ only in fields the comparison ignores.
        /// </summary>
        protected static readonly DateTime T = new DateTime(2026, 1, 1, 10, 0, 0);
        /// <summary>
        /// A new GUID for each test object gives each test its own temp root, which Dispose deletes
        /// as a whole.
        /// </summary>
        protected readonly string root = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
        protected readonly string dirA;
        protected readonly string dirB;
        protected Form1 form;

        /// <summary>
        /// xUnit builds a new instance for each test, so every test starts without data.txt or
        /// config.txt unless it writes them. File.Delete does nothing when the file is missing,
        /// while Directory.Delete needs the existence check.
        /// </summary>
        protected FormTest()
        {
            File.Delete(FileUtil.GetPath("data.txt"));
            File.Delete(FileUtil.GetPath("config.txt"));
            foreach (var name in new[] { "backup", "export" })
            {
                if (Directory.Exists(FileUtil.GetPath(name))) Directory.Delete(FileUtil.GetPath(name), true);
            }
            dirA = Directory.CreateDirectory(Path.Combine(root, "A")).FullName;
            dirB = Directory.CreateDirectory(Path.Combine(root, "B")).FullName;
        }

        public void Dispose()
        {
            // Closing runs the form's close handling, such as writing config.txt, before the temp
            // folders are removed. The check skips a form that a test has already closed.
            if (form != null && !form.IsDisposed) form.Close();
            Directory.Delete(root, true);
        }

        /// <summary>data.txt の1行: 名前 A と B、フォルダ A と B</summary>
        protected string Project(string name, string contain = "", string not = "")
        {
            // The fields are tab-joined in data.txt order: project name, A's name, A's folder, B's
            // name, B's folder, contain words, not words. For example, Project("p1") ends with two
            // tabs for empty filters.
            return name + "\tA\t" + dirA + "\tB\t" + dirB + "\t" + contain + "\t" + not;
        }

        protected Form1 Open(params string[] dataLines)
        {
            // With no lines, any existing data.txt is kept, so a second Open in the same test
            // reuses the first one's file.
            if (dataLines.Length > 0) File.WriteAllLines(FileUtil.GetPath("data.txt"), dataLines);
            form = new Form1();
            // Show rather than ShowDialog returns at once, so the test can keep driving the form.
            form.Show();
            return form;
        }

        protected static string Write(string dir, string key, string text, DateTime time)
        {
            string path = Path.Combine(dir, key);
            FileUtil.CreateParent(path);
            File.WriteAllText(path, text);
            // The time is set after writing, because the write would otherwise stamp the current
            // time.
            File.SetLastWriteTime(path, time);
            return path;
        }

        protected static string Read(string dir, string key)
        {
            string path = Path.Combine(dir, key);
            // Null means a missing file, which lets tests assert that a copy or delete did or did
            // not happen.
            return File.Exists(path) ? File.ReadAllText(path) : null;
        }

        /// <summary>backup/ か export/ の下の、日付フォルダからの相対パスと中身</summary>
        protected static string[] Stored(string name)
        {
            string dir = FileUtil.GetPath(name);
            // Ordinal sorting makes the array independent of enumeration order and culture.
            return Directory.GetFiles(dir, "*", SearchOption.AllDirectories)
                .Select(f => f.Substring(dir.Length + 16) + "=" + File.ReadAllText(f)).OrderBy(s => s, StringComparer.Ordinal).ToArray();
        }

        /// <summary>一覧の行: パス:状態、未チェックは末尾に -</summary>
        protected string[] Rows()
        {
            // SubItems[1] is the status column. A trailing dash marks an unchecked row, e.g.
            // "y.txt:Bなし-".
            return form.listView1.Items.Cast<ListViewItem>()
                .Select(i => i.Text + ":" + i.SubItems[1].Text + (i.Checked ? "" : "-")).OrderBy(s => s, StringComparer.Ordinal).ToArray();
        }

        protected void Check(string key, bool check)
        {
            // Single throws if the key is missing or appears twice, so the test fails at the step
            // that named it.
            form.listView1.Items.Cast<ListViewItem>().Single(i => i.Text == key).Checked = check;
        }

        protected Control Find(string name)
        {
            // The Controls indexer looks only at the form's direct children, by control name.
            return form.Controls[name];
        }

        protected void Click(string name)
        {
            ((Button)Find(name)).PerformClick();
        }
    }
}
