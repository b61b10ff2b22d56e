// STAND-IN: replaces the maker's SDK types Melnotro.Sdk.DxpAppServer.IDSServiceProxy.IDS_LoginResult
// and IDS_User (identity service proxy types), which cannot be had here. Shapes come from the
// registry's callers: IDS_User.Groups.Records[i].Records[0].Value is a group's name and
// .Records[1].Value its GUID (AppRegistryManager.IsUserAdmin / GetTrusteeGUIDs).
using System.Collections.Generic;

namespace Melnotro.Sdk.DxpAppServer.IDSServiceProxy
{
    /// <summary>What Login and ValidateSession return: the session and its user.</summary>
    public class IDS_LoginResult
    {
        public string SessionId { get; set; }
        public IDS_User User { get; set; }
    }

    public class IDS_User
    {
        public string UserId { get; set; }
        public string AccountId { get; set; }

        /// <summary>The user's groups: one record per group holding (name, GUID).</summary>
        public IDS_RecordSet Groups { get; set; }
    }

    /// <summary>A table of records.</summary>
    public class IDS_RecordSet
    {
        public _IDS_RecordList Records { get; set; } = new _IDS_RecordList();
    }

    public class _IDS_RecordList : List<IDS_Record>
    {
    }

    /// <summary>One record: its field values in order.</summary>
    public class IDS_Record
    {
        public _IDS_ValueList Records { get; set; } = new _IDS_ValueList();
    }

    public class _IDS_ValueList : List<IDS_Value>
    {
    }

    /// <summary>One named field value of a record.</summary>
    public class IDS_Value
    {
        public string Name { get; set; }
        public string Value { get; set; }
    }
}
