/*
 * Carries out file changes between two folders for a list of relative paths, keeping copies of
 * what it replaces or removes. Each instance takes one timestamp when it is created, so all
 * backups or exports of one action share a folder named after it under backup or export beside the
 * executable. Creating an instance also deletes backup folders older than seven days.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace フォルダ比較
{
    class DataCopy
    {
        /// <summary>
        /// Fixed-width timestamp, so folder names sort in time order when compared as plain
        /// strings.
        /// </summary>
        private string yyyyMMddHHmmss;
        public DataCopy()
        {
            yyyyMMddHHmmss = DateTime.Now.ToString("yyyyMMddHHmmss");
            DeleteOld();
        }

        /// <summary>
        /// 日付フォルダを消します
        /// </summary>
        private void DeleteOld()
        {
            string old;

            DateTime dt = DateTime.Now;
            dt = dt.AddDays(-7);
            old = dt.ToString("yyyyMMddHHmmss");

            // 古いバックアップを削除
            foreach (var v in FileUtil.GetList("backup"))
            {
                // Folder names are compared to the cutoff as strings. Both use the same
                // fixed-width pattern, so a folder made eight days ago sorts below the cutoff and
                // is deleted, while one from yesterday stays.
                if (Path.GetFileName(v).CompareTo(old) < 0)
                {
                    try
                    {
                        System.IO.Directory.Delete(v, true);
                    }catch(Exception ex)
                    {
                        // A folder that cannot be deleted is reported to the console and left for
                        // a later run.
                        Console.WriteLine(ex.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Visits only checked paths that exist in fromDir, so a checked file found only in toDir
        /// is ignored here.
        /// </summary>
        internal void CopyDir(string fromDir, string toDir, List<string> chks)
        {
            Dictionary<string, string> fromDirs = FileUtil.GetFiles(fromDir);
            string backupDir = Path.Combine(FileUtil.GetPath("backup"), yyyyMMddHHmmss);
            foreach (var key in fromDirs.Keys)
            {
                if (chks.Contains(key))
                {
                    string toPath = Path.Combine(toDir, key);
                    string fromPath = fromDirs[key];

                    // 異なるものだけ移行する
                    if (!FileUtil.Eq(fromPath, toPath))
                    {
                        if (File.Exists(toPath))
                        {
                            // toファイルがある場合は、backupを取る
                            string backupPath = Path.Combine(backupDir, key);
                            // The backup keeps the relative path: key sub\a.txt goes to the backup
                            // folder, then the timestamp folder, then sub\a.txt.
                            FileUtil.Copy(toPath, backupPath);
                        }
                        // 移行先ファイルを上書きする。
                        FileUtil.Copy(fromPath, toPath);
                    }
                }
            }
        }

        /// <summary>
        /// Makes both folders hold the same version of each checked path. A file missing on one
        /// side is copied from the other side. When both exist but differ, the one with the later
        /// write time overwrites the other. Nothing is backed up first.
        /// </summary>
        internal void CopyNew(string fromDir, string toDir, List<string> chks)
        {
            foreach (var key in chks)
            {
                string toPath = Path.Combine(toDir, key);
                string fromPath = Path.Combine(fromDir, key);
                if (!File.Exists(toPath))
                {
                    FileUtil.Copy(fromPath, toPath);
                }else if (!File.Exists(fromPath))
                {
                    FileUtil.Copy(toPath, fromPath);
                }else
                {
                    if(!FileUtil.Eq(fromPath,toPath))
                    {
                        DateTime fromDt = File.GetLastWriteTime(fromPath);
                        DateTime toDt = File.GetLastWriteTime(toPath);
                        // Equal write times with differing files fall to the else branch, so the
                        // toDir copy wins the tie.
                        if (fromDt > toDt)
                        {
                            FileUtil.Copy(fromPath, toPath);
                        }
                        else
                        {
                            FileUtil.Copy(toPath, fromPath);
                        }
                    }                    
                }
            }
        }
        /// <summary>
        /// Removes each checked path from both folders while keeping one copy in the backup folder.
        /// </summary>
        internal void DeleteDir(string aDir, string bDir, List<string> chks)
        {
            string backupDir = Path.Combine(FileUtil.GetPath("backup"), yyyyMMddHHmmss);
            foreach (var key in chks)
            {
                string toPath = Path.Combine(bDir, key);
                string fromPath = Path.Combine(aDir, key);
                string backupPath = Path.Combine(backupDir, key);

                // A file on only one side is moved to backup. When both exist and Eq treats them
                // as equal, the aDir copy is moved and the bDir copy is deleted. Otherwise the
                // file stays and a message names it.
                if (!File.Exists(toPath))
                {
                    FileUtil.Move(fromPath, backupPath);
                }
                else if( !File.Exists(fromPath))
                {
                    FileUtil.Move(toPath, backupPath);
                }
                else if (FileUtil.Eq(fromPath,toPath))
                {
                    FileUtil.Move(fromPath, backupPath);
                    FileUtil.Delete(toPath);
                }else
                {
                    MessageBox.Show("差異のあるファイルは削除できません。\n" + key);
                }
            }
        }

        /// <summary>
        /// Copies checked files into export, then the timestamp folder, then aName or bName,
        /// keeping each relative path, so the two versions sit side by side.
        /// </summary>
        internal void Export(string aDir, string bDir, string aName, string bName, List<string> chks)
        {
            string exportDir = Path.Combine(FileUtil.GetPath("export"), yyyyMMddHHmmss);
            string aExportDir = Path.Combine(exportDir, aName);
            string bExportDir = Path.Combine(exportDir, bName);
            foreach (var key in chks)
            {
                string toPath = Path.Combine(bDir, key);
                string fromPath = Path.Combine(aDir, key);
                string aExportPath = Path.Combine(aExportDir, key);
                string bExportPath = Path.Combine(bExportDir, key);

                if (!File.Exists(toPath))
                {
                    FileUtil.Copy(fromPath, aExportPath);
                }
                else if (!File.Exists(fromPath))
                {
                    FileUtil.Copy(toPath, bExportPath);
                }
                else
                {
                    FileUtil.Copy(fromPath, aExportPath);
                    FileUtil.Copy(toPath, bExportPath);
                }
            }

            // エクスプローラを開く
            Directory.CreateDirectory(exportDir);
            System.Diagnostics.Process.Start(exportDir);
        }
    }
}
