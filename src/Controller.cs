/*
 * Connects the main form to the stored project settings and to the file list view. One DataFile
 * loads every project once, and the combo box selection picks which Data is current. RePaint or
 * IsSave reloads that Data into the data field. Save, Copy, CopyNew, Delete and Export all act on
 * the current Data, and most of them call RePaint afterwards so the list shows the folders as they
 * are after the change. Load fills the combo box before ini reads its state, and Close writes that
 * state back.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace フォルダ比較
{
    class Controller
    {
        private Form1 form1;
        /// <summary>
        /// Current project's settings. It stays null until RePaint, IsSave or AddProject assigns
        /// it, so the actions that use it need one of those to run first.
        /// </summary>
        private Data data;
        private ControllerListView listView;
        private Ini ini = new Ini();

        private DataFile dataFile = new DataFile();

        public Controller(Form1 form1)
        {
            this.form1 = form1;
            this.listView = new ControllerListView(form1.listView1);
        }

        public void Load()
        {
            // コンボボックスを読込む
            foreach (var v in dataFile.GetDatas().GetProjects())
            {
                this.form1.cmbProject.Items.Add(v);
            }

            // iniを読込む
            ini.Load(this.form1.cmbProject,form1);
        }

        internal void Close()
        {
            // iniファイルを記録する.
            ini.Write(this.form1.cmbProject,form1);
        }
        
        internal void RePaint(bool isAllCheck)
        {
            // With nothing selected there is no project to show, so the list is left as it was.
            if (this.form1.cmbProject.SelectedIndex < 0) return;
            string project = this.form1.cmbProject.Items[this.form1.cmbProject.SelectedIndex].ToString();

            data = dataFile.GetDatas().GetData(project);
            data.SetFormTxt(form1);

            // The two check boxes choose which rows appear: either only differing pairs or only
            // matching ones, and whether files found on one side only are hidden.
            listView.CalcView(data, isAllCheck,form1.ChkDiff.Checked,form1.ChkExist.Checked);
        }

        /// <summary>
        /// Copies the text boxes into the current Data, then rewrites the whole data file, so the
        /// settings of every project are saved together.
        /// </summary>
        internal void Save()
        {
            // textから Dataを更新する.
            data.FromForm(form1);

            // ファイルとして保存する.
            dataFile.Save();
            // リストビューを更新する.
            RePaint(false);
        }
        
        internal void AddProject()
        {
            // textから Dataを作成してdatasに登録する.
            string project = form1.cmbProject.Text;
            this.data = Data.Create(form1);
            // Datas.Add uses Dictionary.Add, so a name that is already registered throws here,
            // before the combo box is changed.
            dataFile.GetDatas().Add(project, data);

            // コンボボックスに追加する.
            this.form1.cmbProject.Items.Add(project);
            // Selects the new entry, which is the last one added.
            this.form1.cmbProject.SelectedIndex = this.form1.cmbProject.Items.Count -1;
        }

        /// <summary>
        /// Removes the project only from memory and from the combo box; the data file keeps it
        /// until Save writes the list again.
        /// </summary>
        internal void DelProject()
        {
            // projectを削除する
            string project = form1.cmbProject.Text;

            // mapから削除する.
            dataFile.GetDatas().Delete(project);

            // コンボボックスから削除する.
            form1.cmbProject.Items.Remove(project);
        }

        internal void Copy(bool isA)
        {
            // チェックされているのを取得する
            List<string> chks =  listView.GetChks();

            // ディレクトリをコピーする
            data.Copy(isA, chks);

            // リストビューを描画する.
            RePaint(false);
        }
        internal void CopyNew()
        {
            // チェックされているのを取得する
            List<string> chks = listView.GetChks();

            // ディレクトリをコピーする
            data.CopyNew(chks);

            // リストビューを描画する.
            RePaint(false);
        }
        internal bool IsSave()
        {
            // Combo未選択
            if (this.form1.cmbProject.SelectedIndex<0) return false;

            string project = this.form1.cmbProject.Items[this.form1.cmbProject.SelectedIndex].ToString();

            data = dataFile.GetDatas().GetData(project);

            // True when any name, folder or filter box differs from the values stored for the
            // selected project.
            return data.IsEditTxt(form1);
        }
        internal void Delete()
        {
            // チェックされているのを取得する
            List<string> chks = listView.GetChks();
            data.Delete(chks);
            // リストビューを描画する.
            RePaint(false);
        }
        internal bool IsDiffExe()
        {
            return ini.IsDiffExe();
        }
        internal void diffExec(string pathA,string pathB)
        {
            ini.diffExec(pathA,pathB);
        }
        internal void Export()
        {
            List<string> chks = listView.GetChks();
            data.Export(chks);
        }
    }
}
