/*
 * File helpers for the rest of the program: listing a folder tree as relative paths, copying and
 * moving with parent folders created first, reading and writing lines, and resolving names against
 * the executable's folder. Eq is the sameness test used when copying and deleting.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace フォルダ比較
{
    class FileUtil
    {
        /// <summary>
        /// Treats two files as equal only when both exist, their sizes match and their last-write
        /// times agree in minute and second. For example, files of the same size written at
        /// 09:12:40 and 14:12:40 count as equal.
        /// </summary>
        internal static bool Eq(string fromPath, string toPath)
        {
            if (!FileUtil.Exists(fromPath)) return false;
            if (!FileUtil.Exists(toPath)) return false;

            if (new System.IO.FileInfo(fromPath).Length != new System.IO.FileInfo(toPath).Length) return false;

            DateTime fromDT = System.IO.File.GetLastWriteTime(fromPath);
            DateTime toDT = System.IO.File.GetLastWriteTime(toPath);
            if (fromDT.Second.Equals(toDT.Second) && fromDT.Minute.Equals(toDT.Minute)) return true;

            return false;
        }
        private static string Hash(string path)
        {
            byte[] src = System.IO.File.ReadAllBytes(path);
            var sha = new System.Security.Cryptography.SHA256CryptoServiceProvider();
            byte[] dest = sha.ComputeHash(src);
            return string.Join("", dest.Select(x => x.ToString("x2")).ToArray());
        }

        internal static bool Exists(string path)
        {
            return System.IO.File.Exists(path);
        }


        /// <summary>
        /// Reads every line in order. A missing file gives an empty list, which Datas turns into
        /// its default project.
        /// </summary>
        public static List<string> ReadFileList(string path)
        {
            List<string> list = new List<string>();

            // ファイルがなければ空のリスト
            if (!Exists(path))
            {
                return list;
            }

            string setLine = null;
            using (System.IO.StreamReader sr = new System.IO.StreamReader(path))
            {
                while ((setLine = sr.ReadLine()) != null)
                {
                    list.Add(setLine);
                }
            }

            return list;
        }

        public static void WriteFileAry(string path, List<string> ary)
        {
            // Passing false overwrites the file rather than appending to it.
            using (var sw = new System.IO.StreamWriter(path, false))
            {
                foreach (var v in ary)
                {
                    sw.WriteLine(v);
                }
            }
        }

        public static void CreateParent(string fullPath)
        {
            string dir = System.IO.Path.GetDirectoryName(fullPath);

            if (!System.IO.Directory.Exists(dir))
            {
                // ディレクトリがなければ作る
                System.IO.Directory.CreateDirectory(dir);
            }
        }

        public static string GetPath(string name)
        {
            // Relative names such as data.txt, backup and export resolve to the folder holding the
            // running assembly, not to the working directory.
            return Path.Combine(Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location), name);
        }

        internal static void Copy(string fromPath, string toPath)
        {
            CreateParent(toPath);
            // Overwrites an existing target.
            System.IO.File.Copy(fromPath, toPath, true);
        }
        internal static void Move(string fromPath, string toPath)
        {
            CreateParent(toPath);
            // File.Move does not overwrite, so an existing target throws.
            System.IO.File.Move(fromPath,toPath);
        }

        internal static Dictionary<string, string> GetFiles(string dirPath)
        {
            Dictionary<string, string> ret = new Dictionary<string, string>();

            // An empty or missing folder yields no files, so that side appears to lack everything.
            if (dirPath.Length == 0 || !Directory.Exists(dirPath)) return ret;

            foreach (string file in System.IO.Directory.GetFiles(dirPath, "*", System.IO.SearchOption.AllDirectories))
            {
                // The key is the path below the folder. For example, dirPath C:\A\ is trimmed to
                // C:\A, which has length 4, plus one for the separator, so C:\A\sub\x.txt gives
                // sub\x.txt.
                string key = file.Substring(dirPath.TrimEnd('\\', '/').Length+1);
                ret.Add(key, file);
            }

            return ret;
        }

        internal static string[] GetList(string name)
        {
            string dirPath = GetPath(name);
            if (!Directory.Exists(dirPath)) System.IO.Directory.CreateDirectory(dirPath);
            // Returns full paths of the immediate subfolders. The folder is created first, so a
            // missing one gives an empty array.
            return System.IO.Directory.GetDirectories(dirPath, "*", System.IO.SearchOption.TopDirectoryOnly);
        }

        internal static void Delete(string toPath)
        {
            System.IO.File.Delete(toPath);
        }
    }
}
