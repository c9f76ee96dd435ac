using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace FrontEnd.Tests
{
    /// <summary>
    /// The code reads its texts by id through many aliases of one string table per part; an id the table lacks
    /// throws where the job runs. Every id that a file in the part's build reads must come back from its table.
    /// </summary>
    public class StringTableTests
    {
        static readonly Regex IdUse = new Regex(@"\b(?:LookupString|GetResourceString|GetString|DecryptString|OesurjrXCusgAUc763f|LookupText|"
            + @"LookupSqlText|LoadString|ResolveString|DecodeString|GetLocalizedText|TQAOyyL3Eq|t3bN1s12ox|z3J5jNLmbO)\((\d{2,6})\)|\bStrings\._(\d+)");

        static IEnumerable<int> IdsReadByTheBuild(string part, string project)
        {
            string root = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "FrontEnd.sln")))
                root = Path.GetDirectoryName(root.TrimEnd(Path.DirectorySeparatorChar));
            string folder = Path.Combine(root, part);
            var files = Regex.Matches(File.ReadAllText(Path.Combine(folder, project)), "<Compile Include=\"([^\"]+)\"")
                .Cast<Match>().Select(m => Path.Combine(folder, m.Groups[1].Value.Replace('\\', '/')));
            foreach (string file in files)
                foreach (Match m in IdUse.Matches(File.ReadAllText(file)))
                    yield return int.Parse(m.Groups[1].Success ? m.Groups[1].Value : m.Groups[2].Value);
        }

        [Fact]
        public void EditorTableHoldsEveryIdTheEditorReads()
        {
            var ids = IdsReadByTheBuild("002_meltaRo", "meltaRo.csproj").Distinct().ToList();
            Assert.True(ids.Count > 500, "found only " + ids.Count + " ids");
            foreach (int id in ids)
                Assert.NotNull(meltaRo.StringBlob.Get(id));
        }

        [Fact]
        public void PlayerTableHoldsEveryIdThePlayerReads()
        {
            var ids = IdsReadByTheBuild("003_torleRio", "torleRio.csproj").Distinct().ToList();
            Assert.True(ids.Count > 100, "found only " + ids.Count + " ids");
            foreach (int id in ids)
                Assert.NotNull(torleRio.StringBlob.Get(id));
        }
    }
}
