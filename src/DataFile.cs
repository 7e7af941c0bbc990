/*
 * Loads every project from data.txt beside the executable when constructed, keeps them all in one
 * Datas, and on Save rewrites the whole file from it.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace フォルダ比較
{
    class DataFile
    {
        private Datas datas;

        private string dataPath = FileUtil.GetPath("data.txt");

        public DataFile()
        {
            List<string> strs = FileUtil.ReadFileList(dataPath);

            datas = new Datas(strs);
        }

        public Datas GetDatas()
        {
            return datas;
        }
        public void Save()
        {
            List<string> ary = datas.ToStrs();

            FileUtil.WriteFileAry(dataPath, ary);
        }
    }
}
