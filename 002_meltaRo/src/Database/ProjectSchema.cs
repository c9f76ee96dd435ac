using System.Data.SQLite;
using System.IO;
using System.Text;

namespace meltaRo
{
    /// <summary>
    /// The tables of a project database (schema.sql, embedded as meltaRo.schema.sql).
    /// </summary>
    public static class ProjectSchema
    {
        /// <summary>
        /// Creates every table that the connection's database lacks; tables that exist are left as they are.
        /// </summary>
        public static void Apply(SQLiteConnection connection)
        {
            string script;
            using (Stream stream = typeof(ProjectSchema).Assembly.GetManifestResourceStream("meltaRo.schema.sql"))
            using (StreamReader reader = new StreamReader(stream, Encoding.UTF8))
            {
                script = reader.ReadToEnd();
            }

            using (SQLiteCommand command = new SQLiteCommand(script, connection))
            {
                command.ExecuteNonQuery();
            }
        }
    }
}
