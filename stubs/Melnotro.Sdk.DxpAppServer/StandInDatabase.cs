// STAND-IN: part of the stand-in for the maker's SDK (Melnotro.Sdk.DxpAppServer), which cannot be
// had here. Not an SDK type: this is the stand-in's own access to its state in MariaDB (database
// STANDIN, see standin.sql), shared by the sign-in stand-in, the vault stand-in and (through
// InternalsVisibleTo) the stand-in HTTP server. Values always travel as MySqlConnector parameters;
// the one exception is the vault's filter strings, which are the callers' own WHERE clauses.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;
using MySqlConnector;

[assembly: InternalsVisibleTo("StandInServer")]

namespace Melnotro.Sdk.DxpAppServer
{
    /// <summary>One open connection (and, when asked, one transaction) on the STANDIN database.</summary>
    internal sealed class StandInDatabase : IDisposable
    {
        internal const string ConnectionStringSetting = "StandInConnectionString";

        /// <summary>Files are stored in chunks of this size, well below max_allowed_packet.</summary>
        internal const int FileChunkSize = 1024 * 1024;

        private readonly MySqlConnection connection;
        private MySqlTransaction transaction;

        /// <summary>Command timeout in seconds for every command of this connection (0 = default).</summary>
        internal int CommandTimeout { get; set; }

        private StandInDatabase(MySqlConnection connection)
        {
            this.connection = connection;
        }

        internal static string ConnectionString
        {
            get
            {
                string value = ConfigurationManager.AppSettings[ConnectionStringSetting];
                if (string.IsNullOrEmpty(value))
                {
                    throw new ConfigurationErrorsException(
                        "The stand-in SDK needs the appSetting '" + ConnectionStringSetting +
                        "' (e.g. Server=127.0.0.1;Port=3306;Uid=asr;Pwd=asr;Database=STANDIN).");
                }
                return value;
            }
        }

        internal static StandInDatabase Open(bool withTransaction = false)
        {
            var connection = new MySqlConnection(ConnectionString);
            connection.Open();
            var db = new StandInDatabase(connection);
            if (withTransaction)
            {
                db.transaction = connection.BeginTransaction();
            }
            return db;
        }

        internal void Commit()
        {
            if (transaction != null)
            {
                transaction.Commit();
                transaction.Dispose();
                transaction = null;
            }
        }

        public void Dispose()
        {
            if (transaction != null)
            {
                try { transaction.Rollback(); } catch { }
                transaction.Dispose();
                transaction = null;
            }
            connection.Dispose();
        }

        internal MySqlCommand Command(string sql, params object[] nameValuePairs)
        {
            var command = connection.CreateCommand();
            command.CommandText = sql;
            command.Transaction = transaction;
            if (CommandTimeout > 0)
            {
                command.CommandTimeout = CommandTimeout;
            }
            if (nameValuePairs.Length % 2 != 0)
            {
                throw new ArgumentException("Parameters come as name/value pairs.");
            }
            for (int i = 0; i < nameValuePairs.Length; i += 2)
            {
                command.Parameters.AddWithValue((string)nameValuePairs[i], nameValuePairs[i + 1] ?? DBNull.Value);
            }
            return command;
        }

        internal int Execute(string sql, params object[] nameValuePairs)
        {
            using (var command = Command(sql, nameValuePairs))
            {
                return command.ExecuteNonQuery();
            }
        }

        internal object Scalar(string sql, params object[] nameValuePairs)
        {
            using (var command = Command(sql, nameValuePairs))
            {
                object value = command.ExecuteScalar();
                return value == DBNull.Value ? null : value;
            }
        }

        internal List<T> Query<T>(string sql, Func<MySqlDataReader, T> map, params object[] nameValuePairs)
        {
            var result = new List<T>();
            using (var command = Command(sql, nameValuePairs))
            using (var reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    result.Add(map(reader));
                }
            }
            return result;
        }

        /// <summary>Builds "@p0, @p1, ..." for an IN list and appends the values to parameters.</summary>
        internal static string InList(IEnumerable<string> values, List<object> parameters, string prefix)
        {
            var names = new List<string>();
            foreach (var value in values)
            {
                string name = "@" + prefix + names.Count;
                names.Add(name);
                parameters.Add(name);
                parameters.Add(value);
            }
            return string.Join(", ", names);
        }

        internal static string Text(MySqlDataReader reader, string column)
        {
            int ordinal = reader.GetOrdinal(column);
            return reader.IsDBNull(ordinal) ? "" : Convert.ToString(reader.GetValue(ordinal));
        }

        internal static int Int(MySqlDataReader reader, string column)
        {
            int ordinal = reader.GetOrdinal(column);
            return reader.IsDBNull(ordinal) ? 0 : Convert.ToInt32(reader.GetValue(ordinal));
        }

        /// <summary>A new GUID as upper-case text, the form every stored GUID has.</summary>
        internal static string NewGuid()
        {
            return Guid.NewGuid().ToString("D").ToUpperInvariant();
        }

        internal static string Upper(string guid)
        {
            return (guid ?? "").Trim().ToUpperInvariant();
        }

        // ---------------------------------------------------------------- filters

        /// <summary>
        /// Turns a caller's filter (WHERE-like text such as "HRID = 'x'" or
        /// "ITEMGUID IN ('a', 'b')") into a WHERE clause over the stand-in's own table. An empty
        /// filter selects everything.
        /// </summary>
        internal static string Where(string filter)
        {
            if (string.IsNullOrWhiteSpace(filter))
            {
                return "";
            }
            return " WHERE (" + filter + ")";
        }

        // ---------------------------------------------------------------- sessions

        /// <summary>The user GUID of a stored session, or null.</summary>
        internal string UserOfSession(string sessionId)
        {
            if (string.IsNullOrEmpty(sessionId))
            {
                return null;
            }
            return Scalar("SELECT `USERGUID` FROM `SESSIONS` WHERE `SESSIONID` = @s", "@s", Upper(sessionId)) as string;
        }

        // ---------------------------------------------------------------- files

        /// <summary>Stores a stream as a new file in chunks and returns its id.</summary>
        internal string StoreFile(Stream content, string fileName)
        {
            string fileId = NewGuid();
            long length = 0;
            int chunkNo = 0;
            var buffer = new byte[FileChunkSize];
            while (true)
            {
                int filled = 0;
                while (filled < buffer.Length)
                {
                    int read = content.Read(buffer, filled, buffer.Length - filled);
                    if (read <= 0)
                    {
                        break;
                    }
                    filled += read;
                }
                if (filled == 0)
                {
                    break;
                }
                var chunk = new byte[filled];
                Buffer.BlockCopy(buffer, 0, chunk, 0, filled);
                Execute("INSERT INTO `VAULT_FILECHUNKS` (`FILEID`, `CHUNKNO`, `DATA`) VALUES (@f, @n, @d)",
                        "@f", fileId, "@n", chunkNo, "@d", chunk);
                chunkNo++;
                length += filled;
                if (filled < buffer.Length)
                {
                    break;
                }
            }
            Execute("INSERT INTO `VAULT_FILES` (`FILEID`, `FILENAME`, `LENGTH`, `CREATEDAT`) VALUES (@f, @n, @l, UTC_TIMESTAMP())",
                    "@f", fileId, "@n", fileName ?? "", "@l", length);
            return fileId;
        }

        internal void DeleteFile(string fileId)
        {
            Execute("DELETE FROM `VAULT_FILECHUNKS` WHERE `FILEID` = @f", "@f", fileId);
            Execute("DELETE FROM `VAULT_FILES` WHERE `FILEID` = @f", "@f", fileId);
        }

        /// <summary>Length of a stored file, or -1 when there is no such file.</summary>
        internal long FileLength(string fileId)
        {
            object value = Scalar("SELECT `LENGTH` FROM `VAULT_FILES` WHERE `FILEID` = @f", "@f", fileId);
            return value == null ? -1 : Convert.ToInt64(value);
        }

        /// <summary>Writes a stored file's chunks, in order, to output.</summary>
        internal void CopyFileTo(string fileId, Stream output)
        {
            int count = Convert.ToInt32(Scalar("SELECT COUNT(*) FROM `VAULT_FILECHUNKS` WHERE `FILEID` = @f", "@f", fileId));
            for (int chunkNo = 0; chunkNo < count; chunkNo++)
            {
                var data = Scalar("SELECT `DATA` FROM `VAULT_FILECHUNKS` WHERE `FILEID` = @f AND `CHUNKNO` = @n",
                                  "@f", fileId, "@n", chunkNo) as byte[];
                if (data == null)
                {
                    throw new InvalidDataException("Stored file " + fileId + " misses chunk " + chunkNo);
                }
                output.Write(data, 0, data.Length);
            }
        }

        internal static string Sha256Hex(string text)
        {
            using (var sha = System.Security.Cryptography.SHA256.Create())
            {
                var hash = sha.ComputeHash(Encoding.UTF8.GetBytes(text));
                var builder = new StringBuilder(hash.Length * 2);
                foreach (byte b in hash)
                {
                    builder.Append(b.ToString("X2"));
                }
                return builder.ToString();
            }
        }
    }
}
