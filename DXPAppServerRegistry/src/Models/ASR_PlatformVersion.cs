/*
 * Keeps named platform version entries as a list of ASR_Platform name/value records; that list is
 * the only part written to XML. Each known name is exposed as a long-valued property. A getter
 * scans the list for the first record with a matching name, converts its text with VersionHelper,
 * and returns 0 when the name is absent. A setter adds a record only when the name is missing, so
 * the first value stored for a name wins and later assignments are ignored.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace DXPAppServerRegistry.Models
{
    [XmlType(TypeName = "ASR_PlatformVersion")]
    public class ASR_PlatformVersion
    {
        /// <summary>
        /// After deserialization this holds whatever records the XML supplied, duplicates included,
        /// and lookups use the first match.
        /// </summary>
        public List<ASR_Platform> records { get; set; }

        private void Add(string key, string value)
        {
            records.Add(new ASR_Platform(key, value));
        }

        /// <summary>
        /// Linear search using ordinal, case-sensitive string equality, so "dxp" does not match
        /// "DXP". value is set to empty first, so it is defined even when false is returned.
        /// </summary>
        private bool TryGetValue(string key, out string value)
        {
            value = "";

            foreach (ASR_Platform rec in records)
            {
                if (rec.Name == key)
                {
                    value = rec.Value;
                    return true;
                }
            }

            return false;
        }

        private bool ContainsKey(string key)
        {
            foreach (ASR_Platform rec in records)
            {
                if (rec.Name == key)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// The list must exist before any property is used, because the helpers iterate over it or
        /// append to it without a null check.
        /// </summary>
        public ASR_PlatformVersion()
        {
            records = new List<ASR_Platform>();
        }

        [XmlIgnore]
        [System.Xml.Serialization.SoapIgnore]
        public long pDXP
        {
            get
            {
                string value;
                // For example, if records holds only an EDP entry, pDXP returns 0. If a DXP record
                // exists, pDXP returns VersionHelper's Int64 form of its text.
                if (!TryGetValue("DXP", out value))
                    return 0L;
                return VersionHelper.VersionToInt64(value);
            }
            set
            {
                // Assigning pDXP when a DXP record already exists changes nothing; to change the
                // value, edit or remove that record in records.
                if (!ContainsKey("DXP"))
                    Add("DXP", VersionHelper.VersionToString(value));
            }
        }

        [XmlIgnore]
        [System.Xml.Serialization.SoapIgnore]
        public long pEDP
        {
            get
            {
                string value;
                if (!TryGetValue("EDP", out value))
                    return 0L;
                return VersionHelper.VersionToInt64(value);
            }
            set
            {
                if (!ContainsKey("EDP"))
                    Add("EDP", VersionHelper.VersionToString(value));
            }
        }

        [XmlIgnore]
        [System.Xml.Serialization.SoapIgnore]
        public long pCS
        {
            get
            {
                string value;
                if (!TryGetValue("CS", out value))
                    return 0L;
                return VersionHelper.VersionToInt64(value);
            }
            set
            {
                if (!ContainsKey("CS"))
                    Add("CS", VersionHelper.VersionToString(value));
            }
        }

        [XmlIgnore]
        [System.Xml.Serialization.SoapIgnore]
        public long pSWP
        {
            get
            {
                string value;
                if (!TryGetValue("SWP", out value))
                    return 0L;
                return VersionHelper.VersionToInt64(value);
            }
            set
            {
                if (!ContainsKey("SWP"))
                    Add("SWP", VersionHelper.VersionToString(value));
            }
        }

        [XmlIgnore]
        [System.Xml.Serialization.SoapIgnore]
        public long pMDP
        {
            get
            {
                string value;
                if (!TryGetValue("MDP", out value))
                    return 0L;
                return VersionHelper.VersionToInt64(value);
            }
            set
            {
                if (!ContainsKey("MDP"))
                    Add("MDP", VersionHelper.VersionToString(value));
            }
        }

        /// <summary>
        /// There is no setter, so a Product value can only come from records.
        /// </summary>
        [XmlIgnore]
        [System.Xml.Serialization.SoapIgnore]
        public long pProduct
        {
            get
            {
                string value;
                if (!TryGetValue("Product", out value))
                    return 0L;
                return VersionHelper.VersionToInt64(value);
            }
        }

        /// <summary>
        /// The Max entries follow the same rules as the others: zero when absent, and the first
        /// stored value wins.
        /// </summary>
        [XmlIgnore]
        [System.Xml.Serialization.SoapIgnore]
        public long pMaxDXP
        {
            get
            {
                string value;
                if (!TryGetValue("MaxDXP", out value))
                    return 0L;
                return VersionHelper.VersionToInt64(value);
            }
            set
            {
                if (!ContainsKey("MaxDXP"))
                    Add("MaxDXP", VersionHelper.VersionToString(value));
            }
        }

        [XmlIgnore]
        [System.Xml.Serialization.SoapIgnore]
        public long pMaxEDP
        {
            get
            {
                string value;
                if (!TryGetValue("MaxEDP", out value))
                    return 0L;
                return VersionHelper.VersionToInt64(value);
            }
            set
            {
                if (!ContainsKey("MaxEDP"))
                    Add("MaxEDP", VersionHelper.VersionToString(value));
            }
        }
    }
}
