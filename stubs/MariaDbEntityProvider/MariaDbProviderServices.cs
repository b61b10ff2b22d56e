// Stand-in EF6 provider for MariaDB, because no served EF6 provider for MySQL/MariaDB exists.

using System;
using System.Data;
using System.Data.Common;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.Core.Metadata.Edm;
using MySqlConnector;

namespace MariaDbEntityProvider
{
    /// <summary>
    /// EF6 provider services for MariaDB over MySqlConnector. The application config registers it
    /// for the invariant name under which MySqlConnector's factory is registered.
    /// </summary>
    public sealed class MariaDbProviderServices : DbProviderServices
    {
        public static readonly MariaDbProviderServices Instance = new MariaDbProviderServices();

        /// <summary>
        /// The only manifest token; the provider targets MariaDB 10.11 and never asks the server.
        /// </summary>
        private const string ManifestToken = "10.11";

        private static readonly MariaDbProviderManifest Manifest = new MariaDbProviderManifest();

        private MariaDbProviderServices()
        {
        }

        protected override DbCommandDefinition CreateDbCommandDefinition(
            DbProviderManifest providerManifest, DbCommandTree commandTree)
        {
            if (commandTree == null) throw new ArgumentNullException("commandTree");

            var generator = new MariaDbSqlGenerator();
            var command = new MySqlCommand();
            command.CommandText = generator.Generate(commandTree);

            // Tree parameters keep their bare names; the SQL writes them as @name.
            foreach (var parameter in commandTree.Parameters)
            {
                command.Parameters.Add(CreateParameter(parameter.Key, parameter.Value, null));
            }
            foreach (MySqlParameter parameter in generator.Parameters)
            {
                command.Parameters.Add(parameter);
            }

            // MySqlCommand is ICloneable, which the prototype-based definition needs.
            return CreateCommandDefinition(command);
        }

        protected override string GetDbProviderManifestToken(DbConnection connection)
        {
            return ManifestToken;
        }

        protected override DbProviderManifest GetDbProviderManifest(string manifestToken)
        {
            return Manifest;
        }

        /// <summary>
        /// A parameter typed after the EDM primitive type of the tree.
        /// </summary>
        internal static MySqlParameter CreateParameter(string name, TypeUsage type, object value)
        {
            var parameter = new MySqlParameter();
            parameter.ParameterName = name;
            parameter.DbType = GetDbType(type);
            parameter.Direction = ParameterDirection.Input;
            parameter.IsNullable = true;
            parameter.Value = value ?? DBNull.Value;
            return parameter;
        }

        private static DbType GetDbType(TypeUsage type)
        {
            var primitive = type.EdmType as PrimitiveType;
            if (primitive == null)
            {
                throw new NotSupportedException("Parameter type '" + type.EdmType.Name + "' is not supported.");
            }

            switch (primitive.PrimitiveTypeKind)
            {
                case PrimitiveTypeKind.Boolean: return DbType.Boolean;
                case PrimitiveTypeKind.Byte: return DbType.Byte;
                case PrimitiveTypeKind.SByte: return DbType.SByte;
                case PrimitiveTypeKind.Int32: return DbType.Int32;
                case PrimitiveTypeKind.Int64: return DbType.Int64;
                case PrimitiveTypeKind.DateTime: return DbType.DateTime;
                case PrimitiveTypeKind.DateTimeOffset: return DbType.DateTimeOffset;
                case PrimitiveTypeKind.String: return DbType.String;
                default:
                    throw new NotSupportedException("Parameter type '" + primitive.PrimitiveTypeKind + "' is not supported.");
            }
        }
    }
}
