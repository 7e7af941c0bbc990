/*
 * Holds the display names and folders of the two sides and builds the comparison rows from two
 * maps of relative path to full path. It also copies these four values to and from the form,
 * including the captions of the two copy buttons.
 */
using System;
using System.Collections.Generic;

namespace フォルダ比較
{
    public class DataName
    {
        public string aName;
        public string bName;
        public string aDir;
        public string bDir;

        public DataName(string aName, string aDir, string bName, string bDir)
        {
            this.aName = aName;
            this.bName = bName;
            this.aDir = aDir;
            this.bDir = bDir;
        }

        /// <summary>
        /// Pairs found in both folders are listed only when they differ if isDiff is true, or only
        /// when they match if it is false. Files on one side only are listed unless isExist is
        /// true, labelled with the name of the side that lacks them. Rows for A's keys come first,
        /// then the keys found only in B.
        /// </summary>
        internal List<DataRow> Check(Dictionary<string, string> aDirs, Dictionary<string, string> bDirs,bool isDiff,bool isExist)
        {
            List<DataRow> ret = new List<DataRow>();

            foreach (var key in aDirs.Keys)
            {
                if (!bDirs.ContainsKey(key))
                {
                    if(!isExist)
                    {
                        ret.Add(new DataRow(key, bName + "なし"));
                    }
                        continue;
                }

                string chkStr = CheckFile(aDirs[key], bDirs[key]);

                if (isDiff)
                {
                    if (chkStr != null) ret.Add(new DataRow(key, chkStr));
                }else
                {
                    if (chkStr == null) ret.Add(new DataRow(key, "同じファイル"));
                }
            }
            foreach (var key in bDirs.Keys)
            {
                if (!aDirs.ContainsKey(key))
                {
                    if(!isExist)
                    {
                        ret.Add(new DataRow(key, aName + "なし"));
                    }
                }
            }

            return ret;
        }

        internal void GetTxt(Form1 form1)
        {
            aName = form1.TxtNameA.Text;
            bName = form1.TxtNameB.Text;
            aDir = form1.TxtDirA.Text;
            bDir = form1.TxtDirB.Text;
        }

        internal bool IsTxtEdit(Form1 form1)
        {
            if (form1.TxtNameA.Text != aName) return true;
            if (form1.TxtNameB.Text != bName) return true;
            if (form1.TxtDirA.Text != aDir) return true;
            if (form1.TxtDirB.Text != bDir) return true;

            return false;
        }

        internal void SetTxt(Form1 form1)
        {
            form1.BtnACopy.Text = aName + "に合わせる";
            form1.btnBCopy.Text = bName + "に合わせる";
            form1.TxtNameA.Text = aName;
            form1.TxtNameB.Text = bName;
            form1.TxtDirA.Text = aDir;
            form1.TxtDirB.Text = bDir;
        }

        internal string ToStr()
        {
            return aName + "\t" + aDir + "\t" + bName + "\t" + bDir;
        }

        /// <summary>
        /// Returns null when the two last-write times agree in minute and second, so 10:05:30 and
        /// 11:05:30 count as the same. Otherwise it names the side with the later time. Sizes are
        /// not compared.
        /// </summary>
        private string CheckFile(string aPath, string bPath)
        {
            DateTime aDT = System.IO.File.GetLastWriteTime(aPath);
            DateTime bDT = System.IO.File.GetLastWriteTime(bPath);

            if (aDT.Second.Equals(bDT.Second) && aDT.Minute.Equals(bDT.Minute)) return null;

            if (aDT > bDT) return aName + "が最新";
            else return bName + "が最新";
        }

    }
}
