// Stand-in EF6 provider for MariaDB, because no served EF6 provider for MySQL/MariaDB exists.

using System;
using System.Data.Entity.Core;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.Metadata.Edm;
using System.IO;
using System.Xml;

namespace MariaDbEntityProvider
{
    /// <summary>
    /// Provider manifest: the store types come from the embedded MariaDbProviderManifest.xml; this
    /// class maps them to and from EDM types.
    /// </summary>
    public sealed class MariaDbProviderManifest : DbXmlEnabledProviderManifest
    {
        /// <summary>
        /// Longest varchar in characters that still fits a row with a 4-byte character set.
        /// </summary>
        private const int MaxVarcharLength = 16383;

        public MariaDbProviderManifest()
            : base(ReadManifest())
        {
        }

        private static XmlReader ReadManifest()
        {
            string text;
            using (Stream stream = typeof(MariaDbProviderManifest).Assembly
                       .GetManifestResourceStream("MariaDbEntityProvider.MariaDbProviderManifest.xml"))
            using (var reader = new StreamReader(stream))
            {
                text = reader.ReadToEnd();
            }
            return XmlReader.Create(new StringReader(text));
        }

        /// <summary>
        /// Store schema definitions and mappings are only used by design-time tools, which this
        /// provider does not support.
        /// </summary>
        protected override XmlReader GetDbInformation(string informationType)
        {
            throw new ProviderIncompatibleException(
                "The MariaDB provider does not supply '" + informationType + "'.");
        }

        /// <summary>
        /// Lets Contains on a list arrive as an IN expression instead of a chain of ORs.
        /// </summary>
        public override bool SupportsInExpression()
        {
            return true;
        }

        public override TypeUsage GetEdmType(TypeUsage storeType)
        {
            if (storeType == null) throw new ArgumentNullException("storeType");

            string name = storeType.EdmType.Name.ToLowerInvariant();
            PrimitiveType edmType;
            if (!StoreTypeNameToEdmPrimitiveType.TryGetValue(name, out edmType))
            {
                throw new NotSupportedException("MariaDB store type '" + name + "' is not supported.");
            }

            switch (name)
            {
                case "varchar":
                case "char":
                    return TypeUsage.CreateStringTypeUsage(edmType, true, name == "char", GetMaxLength(storeType, 255));
                case "longtext":
                    return TypeUsage.CreateStringTypeUsage(edmType, true, false);
                default:
                    return TypeUsage.CreateDefaultTypeUsage(edmType);
            }
        }

        public override TypeUsage GetStoreType(TypeUsage edmType)
        {
            if (edmType == null) throw new ArgumentNullException("edmType");

            var primitive = edmType.EdmType as PrimitiveType;
            if (primitive == null)
            {
                throw new NotSupportedException("EDM type '" + edmType.EdmType.Name + "' has no MariaDB store type.");
            }

            switch (primitive.PrimitiveTypeKind)
            {
                case PrimitiveTypeKind.Boolean:
                    return Default("bool");
                case PrimitiveTypeKind.Int32:
                    return Default("int");
                case PrimitiveTypeKind.Int64:
                    return Default("bigint");
                case PrimitiveTypeKind.DateTime:
                    return Default("datetime");
                case PrimitiveTypeKind.String:
                    Facet facet;
                    bool fixedLength = edmType.Facets.TryGetValue("FixedLength", false, out facet)
                                       && facet.Value != null && (bool)facet.Value;
                    int maxLength = GetMaxLength(edmType, -1);
                    if (fixedLength && maxLength > 0 && maxLength <= 255)
                    {
                        return TypeUsage.CreateStringTypeUsage(StoreTypeNameToStorePrimitiveType["char"], true, true, maxLength);
                    }
                    if (maxLength > 0 && maxLength <= MaxVarcharLength)
                    {
                        return TypeUsage.CreateStringTypeUsage(StoreTypeNameToStorePrimitiveType["varchar"], true, false, maxLength);
                    }
                    return TypeUsage.CreateStringTypeUsage(StoreTypeNameToStorePrimitiveType["longtext"], true, false);
                default:
                    throw new NotSupportedException(
                        "EDM type '" + primitive.PrimitiveTypeKind + "' has no MariaDB store type.");
            }
        }

        private TypeUsage Default(string storeTypeName)
        {
            return TypeUsage.CreateDefaultTypeUsage(StoreTypeNameToStorePrimitiveType[storeTypeName]);
        }

        /// <summary>
        /// The MaxLength facet, or the fallback when it is absent or unbounded.
        /// </summary>
        private static int GetMaxLength(TypeUsage type, int fallback)
        {
            Facet facet;
            if (type.Facets.TryGetValue("MaxLength", false, out facet) && !facet.IsUnbounded && facet.Value != null)
            {
                return (int)facet.Value;
            }
            return fallback;
        }
    }
}
