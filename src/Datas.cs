/*
 * Keeps all projects in two structures held in step: a list for display and save order, and a
 * dictionary for lookup by name. It is built from saved lines of seven tab-separated fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace フォルダ比較
{
    class Datas
    {
        List<string> projects = new List<string>();
        Dictionary<string, Data> map = new Dictionary<string, Data>();

        public Datas(List<string> strs)
        {
            // An empty file still yields one project named default, with sides TestA and TestB and
            // no folders or filters.
            if (strs.Count == 0) strs.Add("default" + "\t" + "TestA" + "\t" + "" + "\t" + "TestB" + "\t" + "" + "\t" + "" + "\t" + "");

            foreach (var v in strs)
            {
                // Lines without a tab, such as blank ones, are skipped. map.Add throws if a
                // project name repeats.
                if (!v.Contains("\t")) continue;

                string[] vs = v.Split('\t');
                string project = vs[0];
                Data data = new Data(vs[1], vs[2], vs[3], vs[4], vs[5], vs[6]);
                map.Add(project, data);
                projects.Add(project);
            }
        }

        public List<string> GetProjects()
        {
            return projects;
        }
        public Data GetData(string key)
        {
            // An unknown name throws KeyNotFoundException.
            return map[key];
        }

        public void Add(string project, Data data)
        {
            map.Add(project, data);
            projects.Add(project);
        }

        public void Delete(string project)
        {
            map.Remove(project);
            projects.Remove(project);
        }

        public  List<string> ToStrs()
        {
            List<string> ary = new List<string>();

            foreach (var v in projects)
            {
                ary.Add(v + "\t" + map[v].ToStr());
            }
            return ary;
        }
    }
}
