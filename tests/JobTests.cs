/*
 * Drives Form1 end to end, one test per user job. The jobs covered are starting with or without
 * data.txt and config.txt, saving window state on close, and picking, adding, deleting and editing
 * projects. They also include comparing A and B, reloading, checking rows, copying toward A, B or
 * the newest side, deleting to backup, exporting, launching the external tool and removing old
 * backups. Each test writes files with chosen times through the base helpers, then opens the form,
 * which lists the comparison at once. It then acts through controls or PerformClick and checks
 * rows, file contents, the backup and export trees or the text files. The asserts compare exact
 * sorted arrays, so any extra row or file fails.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace フォルダ比較.Tests
{
    /// <summary>
    /// ../shared/jobs.md の仕事ごとに1つ、Form1 から操作する。
    /// </summary>
    public class JobTests : FormTest
    {
        [Fact]
        public void Start_WithoutDataTxt_OpensDefaultProject()
        {
            // No lines are written, so data.txt is absent and the form has to make a default
            // project itself.
            Open();

            // A single combo item shows the default exists in memory; AddProject later shows it is
            // also written to data.txt.
            Assert.Equal(new object[] { "default" }, form.cmbProject.Items.Cast<object>().ToArray());
            Assert.Equal("default", form.cmbProject.Text);
            Assert.Equal(new[] { "TestA", "", "TestB", "" },
                new[] { form.TxtNameA.Text, form.TxtDirA.Text, form.TxtNameB.Text, form.TxtDirB.Text });
        }

        [Fact]
        public void Start_RestoresProjectAndWindowFromConfig()
        {
            // A file only in A lets the test see that p2's folders were compared at startup.
            Write(dirA, "x.txt", "a", T.AddMinutes(1));
            File.WriteAllLines(FileUtil.GetPath("config.txt"),
                new[] { "project=p2", "Width=700", "Height=500", "Top=30", "Left=40" });

            // The first line has empty folders, so opening p1 instead of config's p2 would fail
            // the folder and row checks below.
            Open("p1\tX\t\tY\t\t\t", Project("p2"));

            Assert.Equal(1, form.cmbProject.SelectedIndex);
            Assert.Equal(dirA, form.TxtDirA.Text);
            Assert.Equal(new[] { 700, 500, 30, 40 }, new[] { form.Width, form.Height, form.Top, form.Left });
            Assert.Equal(new[] { "x.txt:Bなし" }, Rows());

            // 端 (10 以下) で閉じると Top と Left は書かれない。それでも開き、幅と高さは戻す
            form.Close();
            File.WriteAllLines(FileUtil.GetPath("config.txt"), new[] { "project=p2", "Width=650", "Height=450" });
            // The data.txt from the first Open is kept, so p2 can still be restored.
            Open();
            Assert.True(form.Visible);
            Assert.Equal(new[] { 650, 450 }, new[] { form.Width, form.Height });
        }

        [Fact]
        public void Close_WritesProjectAndSizesAndKeepsOtherKeys()
        {
            File.WriteAllLines(FileUtil.GetPath("config.txt"),
                new[] { "project=p1", "Width=700", "Height=500", "Top=30", "Left=40", "memo=1" });
            Open(Project("p1"), Project("p2"));
            // Switching projects by index should make the close write project=p2.
            form.cmbProject.SelectedIndex = 1;
            // 650 replaces the stored Width, while Height and Top keep the values that were
            // loaded.
            form.Width = 650;
            // 10 以下は記録済みの値のまま
            form.Left = 5;

            form.Close();

            var config = File.ReadAllLines(FileUtil.GetPath("config.txt")).OrderBy(s => s, StringComparer.Ordinal).ToArray();
            // Ordinal order puts the upper-case keys before "diff" and "memo". diff= is written
            // with an empty value although the input had no diff key, and the unknown memo=1 is
            // kept.
            Assert.Equal(new[] { "Height=500", "Left=40", "Top=30", "Width=650", "diff=", "memo=1", "project=p2" }, config);
        }

        [Fact]
        public void PickProject_FillsFieldsAndChecksEveryRow()
        {
            Write(dirA, "x.txt", "a", T);
            // The second project has Japanese side names, contain "x y" and not "z". x.txt
            // contains x and no z, so it stays listed under the new filters.
            Open(Project("p1"), "p2\t本番\t" + dirA + "\tテスト\t" + dirB + "\tx y\tz");
            // The row is unchecked first, to show that picking a project checks every row again.
            Check("x.txt", false);

            form.cmbProject.SelectedIndex = 1;

            Assert.Equal(new[] { "本番", dirA, "テスト", dirB, "x y", "z" }, new[] {
                form.TxtNameA.Text, form.TxtDirA.Text, form.TxtNameB.Text, form.TxtDirB.Text,
                form.TxtContain.Text, form.TxtNot.Text });
            // Button captions and status text take the side names, so B's missing state reads
            // "テストなし".
            Assert.Equal("本番に合わせる", form.BtnACopy.Text);
            Assert.Equal("テストに合わせる", form.btnBCopy.Text);
            Assert.Equal(new[] { "x.txt:テストなし" }, Rows());
            Assert.Equal(new[] { "本番フォルダを開く", "テストフォルダを開く" },
                form.listView1.ContextMenuStrip.Items.Cast<ToolStripItem>().Select(i => i.Text).ToArray());
        }

        [Fact]
        public void AddProject_SelectsItAndWritesDataTxt()
        {
            Open();
            form.TxtNameA.Text = "A";
            form.TxtDirA.Text = dirA;
            form.TxtNameB.Text = "B";
            form.TxtDirB.Text = dirB;

            // Typing a name that is not in the list turns on Add and leaves Delete and Save off.
            form.cmbProject.Text = "new";

            Assert.True(Find("BtnAdd").Enabled);
            Assert.False(Find("BtnDel").Enabled);
            Assert.False(Find("BtnSave").Enabled);
            Click("BtnAdd");

            Assert.Equal("new", form.cmbProject.SelectedItem);
            // The default project made at startup is written first, with empty folders, followed
            // by the new one built from the typed fields.
            Assert.Equal(new[] { "default\tTestA\t\tTestB\t\t\t", Project("new") },
                File.ReadAllLines(FileUtil.GetPath("data.txt")));
        }

        [Fact]
        public void DeleteProject_RemovesItFromComboAndDataTxt()
        {
            Open(Project("p1"), Project("p2"));
            form.cmbProject.SelectedIndex = 1;
            // Delete is enabled only once an existing project is selected.
            Assert.True(Find("BtnDel").Enabled);

            Click("BtnDel");

            Assert.Equal(new object[] { "p1" }, form.cmbProject.Items.Cast<object>().ToArray());
            Assert.Equal(new[] { Project("p1") }, File.ReadAllLines(FileUtil.GetPath("data.txt")));
        }

        [Fact]
        public void EditAndSave_LocksActionsUntilSavedAndKeepsChecks()
        {
            Write(dirA, "x.txt", "a", T);
            Write(dirA, "y.txt", "a", T);
            Open(Project("p1"));
            Check("y.txt", false);

            // Any field edit turns Save on and locks Reload and the list, so no job can run on
            // unsaved settings.
            form.TxtNameA.Text = "本番";

            Assert.True(Find("BtnSave").Enabled);
            Assert.False(Find("BtnRepaint").Enabled);
            Assert.False(form.listView1.Enabled);
            Click("BtnSave");

            Assert.False(Find("BtnSave").Enabled);
            Assert.True(Find("BtnRepaint").Enabled);
            Assert.Equal(new[] { "p1\t本番\t" + dirA + "\tB\t" + dirB + "\t\t" },
                File.ReadAllLines(FileUtil.GetPath("data.txt")));
            // Saving does not reset the checks the way picking a project does: y.txt stays
            // unchecked.
            Assert.Equal(new[] { "x.txt:Bなし", "y.txt:Bなし-" }, Rows());
        }

        [Fact]
        public void Compare_ListsStatusesByDiffAndExistBoxes()
        {
            // Each file or pair covers one status: only in A, only in B, same content and time,
            // differing only by the hour, A newer by a second, and B newer by a minute.
            Write(dirA, "onlyA.txt", "a", T);
            Write(dirB, "onlyB.txt", "b", T);
            Write(dirA, "same.txt", "a", T);
            Write(dirB, "same.txt", "a", T);
            // 時と日付は見ず、分と秒だけを比べる
            Write(dirA, "hour.txt", "a", T);
            Write(dirB, "hour.txt", "a", T.AddHours(-1));
            Write(dirA, Path.Combine("sub", "new.txt"), "a", T.AddSeconds(1));
            Write(dirB, Path.Combine("sub", "new.txt"), "b", T);
            Write(dirA, "old.txt", "a", T);
            Write(dirB, "old.txt", "b", T.AddMinutes(1));
            Open(Project("p1"));

            var subNew = Path.Combine("sub", "new.txt");
            // ChkDiff starts checked and hides pairs that compare equal, hour.txt among them.
            Assert.Equal(new[] { "old.txt:Bが最新", "onlyA.txt:Bなし", "onlyB.txt:Aなし", subNew + ":Aが最新" }, Rows());

            form.ChkDiff.Checked = false;
            // With ChkDiff off, equal pairs show as 同じファイル and the differing pairs drop out. Files
            // on one side only appear either way.
            Assert.Equal(new[] { "hour.txt:同じファイル", "onlyA.txt:Bなし", "onlyB.txt:Aなし", "same.txt:同じファイル" }, Rows());

            form.ChkDiff.Checked = true;
            form.ChkExist.Checked = true;
            // ChkExist also drops the files that exist on only one side.
            Assert.Equal(new[] { "old.txt:Bが最新", subNew + ":Aが最新" }, Rows());
        }

        [Fact]
        public void Reload_KeepsChecksAndLeavesNewRowsUnchecked()
        {
            Write(dirA, "x.txt", "a", T);
            Write(dirA, "y.txt", "a", T);
            Open(Project("p1"));
            Check("y.txt", false);
            // z.txt is added after load, so only the reload can find it.
            Write(dirA, "z.txt", "a", T);

            Click("BtnRepaint");

            // Known rows keep their check state, and a row seen for the first time comes in
            // unchecked.
            Assert.Equal(new[] { "x.txt:Bなし", "y.txt:Bなし-", "z.txt:Bなし-" }, Rows());
        }

        [Fact]
        public void SelectAll_ChecksAllThenClearsAll()
        {
            Write(dirA, "x.txt", "a", T);
            Write(dirA, "y.txt", "a", T);
            Open(Project("p1"));
            Check("y.txt", false);

            // The button toggles. The first press checks all rows even though x.txt was already
            // checked; the second press clears them all.
            Click("BtnAllChk");
            Assert.Equal(new[] { "x.txt:Bなし", "y.txt:Bなし" }, Rows());

            Click("BtnAllChk");
            Assert.Equal(new[] { "x.txt:Bなし-", "y.txt:Bなし-" }, Rows());
        }

        [Fact]
        public void MatchAThenMatchB_CopiesCheckedFilesAndBacksUpTheOldOnes()
        {
            // x.txt is newer in A and y.txt is newer in B; z.txt exists in B only.
            Write(dirA, "x.txt", "A", T.AddMinutes(1));
            Write(dirB, "x.txt", "B", T);
            Write(dirA, "y.txt", "A", T);
            Write(dirB, "y.txt", "BB", T.AddMinutes(1));
            Write(dirB, "z.txt", "B", T);
            Open(Project("p1"));
            Check("y.txt", false);

            // Checked rows are copied from A over B, and the replaced B file is saved to backup.
            // z.txt, missing in A, is neither copied to A nor removed from B.
            form.BtnACopy.PerformClick();

            Assert.Equal("A", Read(dirB, "x.txt"));
            Assert.Null(Read(dirA, "z.txt"));
            Assert.Equal(new[] { "x.txt=B" }, Stored("backup"));
            // x.txt now compares equal and drops out, and y.txt keeps its unchecked state across
            // the refresh.
            Assert.Equal(new[] { "y.txt:Bが最新-", "z.txt:Aなし" }, Rows());

            Check("y.txt", true);
            Check("z.txt", false);
            // Matching to B copies y.txt over A and backs up A's old copy. z.txt is unchecked, so
            // it stays out of A.
            form.btnBCopy.PerformClick();

            Assert.Equal("BB", Read(dirA, "y.txt"));
            Assert.Null(Read(dirA, "z.txt"));
            // Both backups show up, because Stored walks every date folder under backup.
            Assert.Equal(new[] { "x.txt=B", "y.txt=A" }, Stored("backup"));
        }

        [Fact]
        public void MatchNewest_CopiesMissingAndNewerFiles()
        {
            Write(dirA, "onlyA.txt", "a", T);
            Write(dirB, "onlyB.txt", "b", T);
            Write(dirA, "newA.txt", "A", T.AddMinutes(1));
            Write(dirB, "newA.txt", "B", T);
            Write(dirA, "newB.txt", "A", T);
            Write(dirB, "newB.txt", "B", T.AddMinutes(1));
            Open(Project("p1"));

            // One press fills each missing side and copies each newer file over the older one, in
            // both directions. Every pair then compares equal and the list empties.
            form.btnNCopy.PerformClick();

            Assert.Equal(new[] { "A", "b", "B", "a" },
                new[] { Read(dirB, "newA.txt"), Read(dirA, "onlyB.txt"), Read(dirA, "newB.txt"), Read(dirB, "onlyA.txt") });
            Assert.Empty(Rows());
        }

        [Fact]
        public void DeleteFiles_MovesToBackupAndKeepsDifferingPair()
        {
            Write(dirA, "onlyA.txt", "a", T);
            Write(dirB, "onlyB.txt", "b", T);
            Write(dirA, "same.txt", "s", T);
            Write(dirB, "same.txt", "s", T);
            Write(dirA, "diff.txt", "a", T);
            Write(dirB, "diff.txt", "b", T.AddMinutes(1));
            Open(Project("p1"));
            // With ChkDiff off, diff.txt is not listed, so the first delete cannot reach it.
            form.ChkDiff.Checked = false;
            Assert.Equal(new[] { "onlyA.txt:Bなし", "onlyB.txt:Aなし", "same.txt:同じファイル" }, Rows());

            // Every listed file is moved to backup, from both folders for the equal pair, leaving
            // only diff.txt on either side.
            form.btnDelete.PerformClick();

            Assert.Equal(new[] { "onlyA.txt=a", "onlyB.txt=b", "same.txt=s" }, Stored("backup"));
            Assert.Equal(new[] { "diff.txt" }, Directory.GetFiles(dirA).Concat(Directory.GetFiles(dirB)).Select(Path.GetFileName).Distinct());

            form.ChkDiff.Checked = true;
            // 差異のある組は消さず、メッセージボックスで知らせる。開いたらテストが閉じる
            int boxes = 0;
            // The timer ticks while the message box is open and closes every open form other than
            // Form1, so the click can return. The count shows exactly one box appeared.
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f != form).ToList())
                {
                    boxes++;
                    box.Close();
                }
            };
            timer.Start();

            form.btnDelete.PerformClick();
            // Stopping right away keeps later ticks from closing other windows.
            timer.Stop();

            Assert.Equal(1, boxes);
            Assert.Equal(new[] { "a", "b" }, new[] { Read(dirA, "diff.txt"), Read(dirB, "diff.txt") });
            // Neither copy of diff.txt was removed, and its row remains.
            Assert.Equal(new[] { "diff.txt:Bが最新" }, Rows());
        }

        [Fact]
        public void Export_CopiesCheckedPathsUnderEachSideName()
        {
            Write(dirA, "onlyA.txt", "a", T);
            Write(dirB, "onlyB.txt", "b", T);
            Write(dirA, "diff.txt", "A", T);
            Write(dirB, "diff.txt", "B", T.AddMinutes(1));
            Write(dirA, "skip.txt", "a", T);
            Open(Project("p1"));
            // skip.txt is unchecked to show that only checked rows are exported.
            Check("skip.txt", false);

            // このマシンではフォルダを開けず Win32Exception になる (jobs.md)
            var ex = Record.Exception(() => Click("BtnExport"));

            // A Win32Exception is tolerated, but the copies asserted below must already exist.
            Assert.True(ex == null || ex is Win32Exception, ex?.ToString());
            // Each checked file goes under a folder named after its side, A or B, and onlyB.txt
            // appears under B only. Replacing backslashes makes the expected list independent of
            // the path separator.
            Assert.Equal(new[] { "A/diff.txt=A", "A/onlyA.txt=a", "B/diff.txt=B", "B/onlyB.txt=b" },
                Stored("export").Select(s => s.Replace('\\', '/')));
        }

        [Fact]
        public void ExternalTool_StartsDiffProgramWithRowPaths()
        {
            // cp は A のファイルを B に写すので、引数が A, B の順に渡ったことを確かめられる
            File.WriteAllLines(FileUtil.GetPath("config.txt"), new[] { "diff=/bin/cp" });
            Write(dirA, "x.txt", "A", T.AddMinutes(1));
            Write(dirB, "x.txt", "B", T);
            Open(Project("p1"));
            var menu = form.listView1.ContextMenuStrip;
            // The item keyed diffExe is present once config.txt names a diff program.
            Assert.Equal("外部ツールを開く", menu.Items["diffExe"].Text);

            // The cursor and the menu are placed over the first row so the item acts on that row's
            // two paths.
            var bounds = form.listView1.Items[0].Bounds;
            var point = new Point(bounds.Left + 5, bounds.Top + bounds.Height / 2);
            Cursor.Position = form.listView1.PointToScreen(point);
            menu.Show(form.listView1, point);
            menu.Items["diffExe"].PerformClick();
            menu.Close();

            // The tool runs as a separate process, so the test polls up to 50 times at 100 ms,
            // five seconds in all, for B's file to change.
            for (int i = 0; i < 50 && Read(dirB, "x.txt") != "A"; i++) Thread.Sleep(100);
            Assert.Equal("A", Read(dirB, "x.txt"));
        }

        [Fact]
        public void OldBackups_AreRemovedBeforeACopy()
        {
            string backup = FileUtil.GetPath("backup");
            // Timestamp-named folders 8 and 6 days old lie on either side of the age at which
            // backups are removed.
            string old = Directory.CreateDirectory(Path.Combine(backup, DateTime.Now.AddDays(-8).ToString("yyyyMMddHHmmss"))).FullName;
            string recent = Directory.CreateDirectory(Path.Combine(backup, DateTime.Now.AddDays(-6).ToString("yyyyMMddHHmmss"))).FullName;
            Write(dirA, "x.txt", "a", T);
            Open(Project("p1"));

            // Copying x.txt into B overwrites nothing, yet the old backup folder is still removed.
            form.btnNCopy.PerformClick();

            Assert.False(Directory.Exists(old));
            Assert.True(Directory.Exists(recent));
        }
    }
}
