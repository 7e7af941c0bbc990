/*
 * Decides which files of a folder take part in a comparison, using space-separated keywords to
 * include and to exclude. It also keeps the two raw texts joined by a tab. That joined string is
 * what gets saved, what gets compared with the form's boxes, and what gets written back to them.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace フォルダ比較
{
    public class DataFilter
    {

        string[] containStrs;
        string[] notStrs;
        string toStr = "";
        public DataFilter(string containStr, string notStr)
        {
            init(containStr, notStr);
        }

        private void init(string containStr, string notStr)
        {
            containStrs = ToStrs(containStr);
            notStrs = ToStrs(notStr);
            // SetTargetTxt and IsTargetTxtEdit split this string on the tab to get the two texts
            // back.
            toStr = containStr + "\t" + notStr;
        }

        private string[] ToStrs(string str)
        {
            string strTrim = str.Trim();
            if (strTrim.Length == 0) return new string[0];

            // Repeated spaces are dropped, as an empty keyword would be contained in every path.
            return strTrim.Split(" ".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
        }

        internal Dictionary<string, string> GetFiles(string path)
        {
            Dictionary<string, string> ret = new Dictionary<string, string>();
            Dictionary<string, string> files = FileUtil.GetFiles(path);

            foreach (var key in files.Keys)
            {
                string value = files[key];
                // Keywords are matched against the full path, not the relative key, so they can
                // also match parts of the base folder.
                if (Check(value)) ret[key] = value;
            }

            return ret;
        }

        internal string ToStr()
        {
            return toStr;
        }

        private bool Check(string str)
        {
            // Exclusions are checked first and win. For example, contain src with not bin rejects
            // a path ending in src\bin\x.dll.
            foreach (var vNot in notStrs)
            {
                if (str.Contains(vNot)) return false;
            }
            // With no include keywords, every file that is not excluded passes; otherwise one
            // matching keyword is enough. Matching is case-sensitive.
            if (containStrs.Length == 0) return true;
            foreach (var vcontain in containStrs)
            {
                if (str.Contains(vcontain)) return true;
            }
            return false;
        }

        internal void SetTargetTxt(Form1 form1)
        {
            string[] tmps = toStr.Split("\t".ToCharArray());
            form1.TxtContain.Text = tmps[0];
            form1.TxtNot.Text = tmps[1];
        }

        internal bool IsTargetTxtEdit(Form1 form1)
        {
            string[] tmps = toStr.Split("\t".ToCharArray());
            if (form1.TxtContain.Text != tmps[0]) return true;
            if (form1.TxtNot.Text != tmps[1]) return true;
            return false;
        }

        internal void GetTxt(Form1 form1)
        {
            init(form1.TxtContain.Text, form1.TxtNot.Text);
        }
    }

}
