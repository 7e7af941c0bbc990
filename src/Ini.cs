/*
 * Keeps the application settings in config.txt as KEY=VALUE lines, which are read into map at
 * construction. Load applies the saved project and the window size and position to the form. Write
 * reloads the file, overwrites the project, diff and geometry keys, and writes every key back, so
 * keys it does not handle are kept. The diff value names an external comparison program; IsDiffExe
 * reports whether one is set, and diffExec starts it with two file paths.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;

namespace フォルダ比較
{
    public class Ini
    {
        // iniファイルのパス
        private String configPath = FileUtil.GetPath("config.txt");

        // iniファイルからとってきた値の配列
        private Dictionary<String,String> map =new Dictionary<String,String>();

        private readonly String PROJECT = "project";
        private readonly String DF_EXE  = "diff";

        private String diffExe = "";

        public Ini()
        {
            ReadConfig();
        }

        private void ReadConfig()
        {
            // ini配列を取得
            foreach (String line in FileUtil.ReadFileList(configPath))
            {
                // iniはKEY=VALUEの書き方なので、「=」が無ければ無視
                if (!line.Contains("=")) { continue; }

                // iniをKEYとVALUEでそれぞれの配列の対応で保持する
                String[] ary = line.Split('=');
                // A later line with the same key replaces the earlier value.
                map[ary[0]]  = ary[1];
            }

            // Without a diff key, diffExe stays empty and IsDiffExe returns false.
            if(map.ContainsKey(DF_EXE)) { diffExe = map[DF_EXE]; }
        }

        internal void Load(ComboBox cmbProject, Form1 form1)
        {
            // ini配列からプロジェクトを初期化する
            if (map.ContainsKey(PROJECT))
            {
                // The saved project is applied by its text; the first list entry is selected only
                // when none was saved.
                cmbProject.Text = map[PROJECT];
            }
            else if (cmbProject.Items.Count > 0)
            {
                cmbProject.SelectedIndex = 0;
            }

            // ini配列からFormサイズ、位置を初期化する
            if(map.ContainsKey("Width"))
            {
                // Width alone is tested, so Height must then also be present and numeric. Top and
                // Left of 10 or less are never written, so each is read only when present.
                form1.Width  = GetInt("Width");
                form1.Height = GetInt("Height");
                if(map.ContainsKey("Top"))  { form1.Top  = GetInt("Top");  }
                if(map.ContainsKey("Left")) { form1.Left = GetInt("Left"); }
            }
        }

        internal void Write(ComboBox cmbProject, Form1 form1)
        {
            // 指定したプロジェクトを先頭に設定
            ReadConfig();

            int idx = cmbProject.SelectedIndex;
            // With no selection, the first project is written.
            if(idx < 0) { idx = 0; }

            SetMap(PROJECT, cmbProject.Items[idx].ToString());
            SetMap(DF_EXE, diffExe);
            SetMapInt("Width", form1.Width);
            SetMapInt("Height", form1.Height);
            SetMapInt("Top", form1.Top);
            SetMapInt("Left", form1.Left);

            List<String> nList = new List<String>();
            foreach (String key in map.Keys)
            {
                nList.Add(key + "=" + map[key]);
            }

            FileUtil.WriteFileAry(configPath, nList);
        }

        private void SetMapInt(String key, int i)
        {
            // Values of 10 or less are skipped. Because the map was just reloaded, the key then
            // keeps its value from the file; for example, Top=-8 leaves the earlier Top in place.
            if(i > 10) { SetMap(key, i.ToString());  }
        }

        private void SetMap(String key, String val)
        {
            if (map.ContainsKey(key))
            {
                map[key] = val;
            }
            else
            {
                map.Add(key, val);
            }
        }

        private int GetInt(string v)
        {
            return int.Parse(map[v]);
        }

        internal bool IsDiffExe()
        {
            return diffExe.Length > 0;
        }

        internal void diffExec(String pathA, String pathB)
        {
            // Each path is quoted so that spaces inside it do not split the arguments.
            String args = "\"" + pathA + "\" \"" + pathB + "\"";
            // Process.Start can return null, hence the conditional Dispose; only the process
            // handle is released, and the started program keeps running.
            Process.Start(diffExe, args)?.Dispose();
        }
    }
}
