/*
 * Calls DataFilter, FileUtil.Eq and Datas directly on small inputs and compares exact sorted
 * results, so a broken rule shows up here rather than as a wrong row in a form test.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

namespace フォルダ比較.Tests
{
    /// <summary>
    /// 仕事が頼る規則: 対象・対象外の語、FileUtil.Eq、data.txt の読み方。
    /// </summary>
    public class RuleTests : FormTest
    {
        [Fact]
        public void Filter_IncludesAnyWordAndExcludeWins()
        {
            // Empty files are enough, since only the paths are filtered.
            Write(dirA, "a.cs", "", T);
            Write(dirA, "b.txt", "", T);
            Write(dirA, Path.Combine("bin", "c.cs"), "", T);
            Write(dirA, "d.md", "", T);

            string[] Keys(string contain, string not) =>
                new DataFilter(contain, not).GetFiles(dirA).Keys.OrderBy(k => k, System.StringComparer.Ordinal).ToArray();

            // Empty contain keeps everything, and a blank-only exclude string removes nothing. The
            // subfolder key keeps its separator.
            Assert.Equal(new[] { "a.cs", "b.txt", Path.Combine("bin", "c.cs"), "d.md" }, Keys("", " "));
            Assert.Equal(new[] { "a.cs", "b.txt", Path.Combine("bin", "c.cs") }, Keys(".cs .txt", ""));
            // Exclude words also match folder parts, so bin's c.cs is removed although it matches
            // .cs.
            Assert.Equal(new[] { "a.cs", "b.txt" }, Keys(".cs .txt", "bin"));
            Assert.Equal(new[] { "d.md" }, Keys("", "bin .cs .txt"));
            // 語の間の空白が2つでも空の語はできない
            Assert.Equal(new[] { "a.cs", "d.md" }, Keys(".cs  .md", "bin  .txt"));
        }

        [Fact]
        public void Eq_ComparesLengthAndMinuteAndSecondOnly()
        {
            string a = Write(dirA, "x.txt", "aa", T);

            // Equal length with the same minute and second match even a day and an hour apart. A
            // different length, second or minute, or a missing file, gives false.
            Assert.True(FileUtil.Eq(a, Write(dirB, "x.txt", "bb", T.AddHours(1).AddDays(1))));
            Assert.False(FileUtil.Eq(a, Write(dirB, "x.txt", "b", T)));
            Assert.False(FileUtil.Eq(a, Write(dirB, "x.txt", "bb", T.AddSeconds(1))));
            Assert.False(FileUtil.Eq(a, Write(dirB, "x.txt", "bb", T.AddMinutes(1))));
            Assert.False(FileUtil.Eq(a, Path.Combine(dirB, "none.txt")));
        }

        [Fact]
        public void Datas_SkipsLinesWithoutTabAndWritesFieldsInOrder()
        {
            // The line without a tab is dropped, and the one project line is written back exactly
            // as it was read.
            var datas = new Datas(new List<string> { "メモ", Project("p1", "x y", "z") });

            Assert.Equal(new[] { "p1" }, datas.GetProjects());
            Assert.Equal(new[] { Project("p1", "x y", "z") }, datas.ToStrs());
        }
    }
}
