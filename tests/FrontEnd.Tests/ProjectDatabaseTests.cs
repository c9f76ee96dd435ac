using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
using System.Resources;
using System.Text.RegularExpressions;
using Xunit;

namespace FrontEnd.Tests
{
    /// <summary>
    /// A new project's database (meltaRo.ProjectSchema) against the SQL that the editor's record classes run.
    /// The SQL is taken from the built classes themselves: their string literals and the string-table texts they look up.
    /// </summary>
    public class ProjectDatabaseTests
    {
        // namespaces of the record classes the editor saves and loads a project through
        static readonly string[] RecordNamespaces =
        {
            "App.Kiosk", "PageModels", "FolderCounting", "ButtonBuilding", "PictureBuilding", "SqliteTextBlocks", "VideoOverlay",
            "WebModels", "PdfModels", "FlashPageStore", "GifPageStore", "MessageBoardExport", "PictureGallerySettings",
            "PictureGalleryData", "VideoGallery2", "VideoGallery", "WebModuleStorage", "MessageBoard", "PdfViewer.StateStore"
        };

        static readonly Assembly Editor = typeof(meltaRo.ProjectSchema).Assembly;

        static SQLiteConnection NewProjectDatabase()
        {
            var connection = new SQLiteConnection("Data Source=:memory:");
            connection.Open();
            meltaRo.ProjectSchema.Apply(connection);
            return connection;
        }

        [Fact]
        public void NewProjectAcceptsEveryStatementOfTheRecordClasses()
        {
            var texts = new List<string>();
            foreach (var use in RecordClassStrings())
                texts.Add(use.Text);
            using (var reader = new ResourceReader(Editor.GetManifestResourceStream("meltaRo.Properties.Resources.resources")))
                foreach (System.Collections.DictionaryEntry entry in reader)
                    if ((string)entry.Key == "SQL_SELECT_PREFERENCES")
                        texts.Add((string)entry.Value);

            var statements = texts.Where(IsStatement).Distinct().ToList();
            Assert.True(statements.Count > 100, "found only " + statements.Count + " statements");

            var failures = new List<string>();
            using (var connection = NewProjectDatabase())
            {
                foreach (string sql in statements)
                {
                    foreach (string part in Complete(sql).Split(';').Where(p => p.Trim().Length > 0))
                    {
                        try
                        {
                            using (var command = new SQLiteCommand("EXPLAIN " + part, connection))
                            {
                                foreach (Match m in Regex.Matches(part, @"@\w+"))
                                    if (!command.Parameters.Contains(m.Value))
                                        command.Parameters.AddWithValue(m.Value, DBNull.Value);
                                command.ExecuteReader().Dispose();
                            }
                        }
                        catch (SQLiteException e)
                        {
                            failures.Add(part + "  => " + e.Message);
                        }
                    }
                }
            }
            Assert.True(failures.Count == 0, string.Join(Environment.NewLine, failures));
        }

        [Fact]
        public void EveryColumnTheRecordClassesReadOrSetIsInTheSchema()
        {
            var known = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            using (var connection = NewProjectDatabase())
            {
                var tables = new List<string>();
                using (var command = new SQLiteCommand("SELECT name FROM sqlite_master WHERE type = 'table'", connection))
                using (var reader = command.ExecuteReader())
                    while (reader.Read())
                        tables.Add(reader.GetString(0));
                foreach (string table in tables)
                    using (var command = new SQLiteCommand("PRAGMA table_info(" + table + ")", connection))
                    using (var reader = command.ExecuteReader())
                        while (reader.Read())
                            known.Add(reader.GetString(1));
            }

            var uses = RecordClassStrings().ToList();
            // result columns named in the statements themselves (count(*) AS icount, max(...)+1 NewID, ...)
            foreach (var use in uses.Where(u => IsStatement(u.Text)))
                foreach (Match m in Regex.Matches(use.Text, @"\)(?:\s*\+\s*\d+)?\s*(?:as\s+)?(\w+)", RegexOptions.IgnoreCase))
                    known.Add(m.Groups[1].Value);

            var missing = uses.Where(u => u.IsColumn && !known.Contains(u.Text))
                              .Select(u => u.Where + ": " + u.Text).Distinct().ToList();
            Assert.True(missing.Count == 0, string.Join(Environment.NewLine, missing));
        }

        [Fact]
        public void ApplyingTheSchemaToAnOpenedProjectKeepsItsRows()
        {
            using (var connection = NewProjectDatabase())
            {
                new SQLiteCommand("INSERT INTO tblpages (PAGE_ID, PAGE_NAME) VALUES (1, 'Home')", connection).ExecuteNonQuery();
                meltaRo.ProjectSchema.Apply(connection);
                Assert.Equal("Home", new SQLiteCommand("SELECT PAGE_NAME FROM tblpages WHERE PAGE_ID = 1", connection).ExecuteScalar());
            }
        }

        [Fact]
        public void RenamingAFolderOrPageNotifiesItsNameProperty()
        {
            // the tree shows FolderPageName and FolderName; the names they notify come from the string table
            var changed = new List<string>();
            var folderPage = new meltaRo.DataClass.FolderPageData();
            folderPage.PropertyChanged += (sender, e) => changed.Add(e.PropertyName);
            folderPage.FolderPageName = "Page 2";
            var folder = new meltaRo.DataClass.FolderData();
            folder.PropertyChanged += (sender, e) => changed.Add(e.PropertyName);
            folder.FolderName = "Folder 2";
            Assert.Equal(new[] { "FolderPageName", "FolderName" }, changed);
        }

        static bool IsStatement(string text)
        {
            return text != null && Regex.IsMatch(text.TrimStart(), @"^(select|insert|update|delete)[\s*]", RegexOptions.IgnoreCase);
        }

        // The statements are prefixes the code completes with an id or a quoted name.
        static string Complete(string sql)
        {
            string text = sql.TrimEnd();
            if (text.EndsWith("'"))
                text += "x'";
            else if (text.EndsWith("="))
                text += "1";
            int open = text.Count(c => c == '(') - text.Count(c => c == ')');
            return text + new string(')', Math.Max(open, 0));
        }

        class StringUse
        {
            public string Text;
            public bool IsColumn;
            public string Where;
        }

        static readonly Dictionary<short, OpCode> OpCodesByValue = typeof(OpCodes)
            .GetFields(BindingFlags.Public | BindingFlags.Static)
            .Select(f => (OpCode)f.GetValue(null)).ToDictionary(o => o.Value);

        /// <summary>
        /// Walks the IL of the record classes: every string they load (ldstr, or a string-table lookup of a constant id),
        /// marked as a column where it is the name given to GetOrdinal or to a DataRow indexer.
        /// </summary>
        static IEnumerable<StringUse> RecordClassStrings()
        {
            Type[] all;
            try
            {
                all = Editor.GetTypes();
            }
            catch (ReflectionTypeLoadException e)
            {
                all = e.Types; // under Mono the editor's WPF types don't load; the record classes do
            }
            var types = all.Where(t => t != null && RecordNamespaces.Contains(t.Namespace));
            foreach (Type type in types)
            {
                var methods = type.GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly)
                    .Cast<MethodBase>().Concat(type.GetConstructors(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance));
                foreach (MethodBase method in methods)
                {
                    byte[] il = method.GetMethodBody()?.GetILAsByteArray();
                    if (il == null)
                        continue;
                    var pending = new List<string>();
                    int? lastConstant = null;
                    int i = 0;
                    while (i < il.Length)
                    {
                        short value = il[i] == 0xFE ? (short)(0xFE00 | il[i + 1]) : il[i];
                        OpCode op = OpCodesByValue[value];
                        int at = i + op.Size;
                        int token = at + 4 <= il.Length ? BitConverter.ToInt32(il, at) : 0;
                        i = at + OperandSize(op, il, at);

                        if (op == OpCodes.Ldstr)
                        {
                            string text = method.Module.ResolveString(token);
                            pending.Add(text);
                            yield return new StringUse { Text = text, Where = type.FullName + "." + method.Name };
                        }
                        else if (op == OpCodes.Call || op == OpCodes.Callvirt)
                        {
                            MethodBase callee = method.Module.ResolveMethod(token);
                            var parameters = callee.GetParameters();
                            if (lastConstant.HasValue && callee.IsStatic && parameters.Length == 1 && parameters[0].ParameterType == typeof(int)
                                && callee is MethodInfo info && (info.ReturnType == typeof(string) || info.ReturnType == typeof(object)))
                            {
                                string text = meltaRo.StringBlob.Get(lastConstant.Value);
                                pending.Add(text);
                                yield return new StringUse { Text = text, Where = type.FullName + "." + method.Name };
                            }
                            else
                            {
                                string column = null;
                                if (callee.Name == "GetOrdinal" && pending.Count > 0)
                                    column = pending[pending.Count - 1];
                                else if (callee.Name == "set_Item" && callee.DeclaringType == typeof(System.Data.DataRow) && pending.Count > 0)
                                    column = pending[0];
                                if (column != null)
                                {
                                    yield return new StringUse { Text = column, IsColumn = true, Where = type.FullName + "." + method.Name };
                                    pending.Clear();
                                }
                                else if (callee is MethodInfo called && called.ReturnType == typeof(void))
                                    pending.Clear();
                            }
                        }
                        else if (op.Name.StartsWith("st") || op == OpCodes.Pop || op == OpCodes.Ret)
                            pending.Clear();
                        lastConstant = op == OpCodes.Ldc_I4 ? token : (int?)null;
                    }
                }
            }
        }

        static int OperandSize(OpCode op, byte[] il, int at)
        {
            switch (op.OperandType)
            {
                case OperandType.InlineNone: return 0;
                case OperandType.ShortInlineBrTarget:
                case OperandType.ShortInlineI:
                case OperandType.ShortInlineVar: return 1;
                case OperandType.InlineVar: return 2;
                case OperandType.InlineI8:
                case OperandType.InlineR: return 8;
                case OperandType.InlineSwitch: return 4 + 4 * BitConverter.ToInt32(il, at);
                default: return 4;
            }
        }
    }
}
