/*
 * Holds one project's settings: two named folders and a keyword filter. The filter is applied to
 * both folders before they are compared. Checked relative paths go to a new DataCopy for each
 * copy, delete or export action. The class also moves its values to and from the form's text boxes
 * and turns them into a line of six tab-separated fields.
 */
using System.Collections.Generic;

namespace フォルダ比較
{
    public class Data
    {
        private DataFilter dataFilter;
        private DataName dataName;

        public Data(string aName, string aDir, string bName, string bDir,string containStr,string notStr)
        {
            dataName = new DataName(aName, aDir, bName, bDir);
            dataFilter = new DataFilter(containStr, notStr);
        }

        internal static Data Create(Form1 form1)
        {
            // Starts empty and takes every value from the form, so the result matches what the
            // user typed.
            Data data = new Data("","","","","","");

            data.FromForm(form1);

            return data;
        }

        public List<DataRow> CheckRows(bool isDiff, bool isExist)
        {
            Dictionary<string, string> aDirs = dataFilter.GetFiles(dataName.aDir);
            Dictionary<string, string> bDirs = dataFilter.GetFiles(dataName.bDir);

            return dataName.Check(aDirs, bDirs,isDiff,isExist);
        }
        internal void Copy(bool isA, List<string> chks)
        {
            DataCopy dataCopy = new DataCopy();

            // True copies checked files from aDir into bDir, and false copies the other way. Only
            // files present in the source folder are considered.
            if (isA) dataCopy.CopyDir(dataName.aDir, dataName.bDir, chks);
            else dataCopy.CopyDir(dataName.bDir, dataName.aDir, chks);
        }
        internal void CopyNew(List<string> chks)
        {
            DataCopy dataCopy = new DataCopy();
            // Always passes aDir first, because CopyNew decides the direction for each file
            // itself.
            dataCopy.CopyNew(dataName.aDir, dataName.bDir, chks);
        }
        internal void Delete(List<string> chks)
        {
            DataCopy dataCopy = new DataCopy();
            dataCopy.DeleteDir(dataName.aDir, dataName.bDir, chks);
        }

        /// <summary>
        /// エクスポートします
        /// </summary>
        /// <param name="chks"></param>
        internal void Export(List<string> chks)
        {
            DataCopy dataCopy = new DataCopy();

            //エクスポート
            dataCopy.Export(dataName.aDir, dataName.bDir, dataName.aName, dataName.bName, chks);
        }

        internal void FromForm(Form1 form1)
        {
            dataName.GetTxt(form1);
            dataFilter.GetTxt(form1);
        }

        /// <summary>
        /// テキストが一致しなければ変更
        /// </summary>
        /// <param name="form1"></param>
        /// <returns></returns>
        internal bool IsEditTxt(Form1 form1)
        {
            if (dataName.IsTxtEdit(form1))
            {
                return true;
            }

            if (dataFilter.IsTargetTxtEdit(form1))
            {
                return true;
            }

            return false;
        }

        internal void SetFormTxt(Form1 form1)
        {
            dataName.SetTxt(form1);
            dataFilter.SetTargetTxt(form1);
        }

        /// <summary>
        /// The fields come out as aName, aDir, bName, bDir, contain text and not text, the order
        /// Datas reads them back after the project name.
        /// </summary>
        internal string ToStr()
        {
            return dataName.ToStr() + "\t" + dataFilter.ToStr();
        }
    }
   

}
