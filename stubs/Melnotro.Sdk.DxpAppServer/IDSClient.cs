// STAND-IN: replaces the maker's SDK class Melnotro.Sdk.DxpAppServer.IDSClient (identity service
// client), which cannot be had here. Users, groups and sessions live in the STANDIN database
// (standin.sql seeds admin/admin, admin2/admin2, user/user). Sessions are stored in SESSIONS so the
// web app, the tests, the vault stand-in and the stand-in server all see them.
using System;
using System.Collections.Generic;
using Melnotro.Sdk.DxpAppServer.IDSServiceProxy;

namespace Melnotro.Sdk.DxpAppServer
{
    public class IDSClient
    {
        private readonly Uri serviceUrl;

        public IDSClient(Uri serviceUrl)
        {
            if (serviceUrl == null)
            {
                throw new ArgumentNullException("serviceUrl");
            }
            if (!serviceUrl.IsAbsoluteUri)
            {
                throw new ArgumentException("The identity service URL must be absolute: " + serviceUrl);
            }
            this.serviceUrl = serviceUrl;
        }

        /// <summary>The session of the last successful Login or ValidateSession on this client.</summary>
        public string SessionID { get; private set; }

        /// <summary>
        /// Checks the password and opens a new session (an upper-case GUID stored in SESSIONS). An
        /// unknown user or a wrong password throws. secureLogin is not used: the stand-in has no
        /// transport of its own to secure.
        /// </summary>
        public IDS_LoginResult Login(string userName, string password, bool secureLogin = false)
        {
            if (string.IsNullOrEmpty(userName) || password == null)
            {
                throw new Exception("Login failed: user name and password are required.");
            }

            using (var db = StandInDatabase.Open(true))
            {
                var rows = db.Query("SELECT `GUID`, `SALT`, `PASSWORDHASH` FROM `IDS_USERS` WHERE `USERNAME` = @u",
                                    r => new[] { StandInDatabase.Text(r, "GUID"), StandInDatabase.Text(r, "SALT"), StandInDatabase.Text(r, "PASSWORDHASH") },
                                    "@u", userName);
                if (rows.Count != 1 ||
                    !string.Equals(StandInDatabase.Sha256Hex(rows[0][1] + password), rows[0][2], StringComparison.OrdinalIgnoreCase))
                {
                    throw new Exception("Login failed at " + serviceUrl + ": invalid user name or password.");
                }

                string userGuid = rows[0][0];
                string session = StandInDatabase.NewGuid();
                db.Execute("INSERT INTO `SESSIONS` (`SESSIONID`, `USERGUID`, `CREATEDAT`) VALUES (@s, @u, UTC_TIMESTAMP())",
                           "@s", session, "@u", userGuid);
                var result = new IDS_LoginResult { SessionId = session, User = LoadUser(db, userGuid) };
                db.Commit();

                SessionID = session;
                return result;
            }
        }

        /// <summary>
        /// Returns the session's user; an unknown session throws. applicationId names the calling
        /// application; the stand-in serves every application alike and does not check it.
        /// </summary>
        public IDS_LoginResult ValidateSession(string sessionId, string applicationId)
        {
            using (var db = StandInDatabase.Open())
            {
                string userGuid = db.UserOfSession(sessionId);
                if (userGuid == null)
                {
                    throw new Exception("Invalid session at " + serviceUrl + ": " + sessionId);
                }

                var result = new IDS_LoginResult
                {
                    SessionId = StandInDatabase.Upper(sessionId),
                    User = LoadUser(db, userGuid)
                };
                SessionID = result.SessionId;
                return result;
            }
        }

        internal static IDS_User LoadUser(StandInDatabase db, string userGuid)
        {
            var accounts = db.Query("SELECT `ACCOUNTGUID` FROM `IDS_USERS` WHERE `GUID` = @u",
                                    r => StandInDatabase.Text(r, "ACCOUNTGUID"), "@u", userGuid);
            if (accounts.Count == 0)
            {
                throw new Exception("The session's user no longer exists: " + userGuid);
            }

            var groups = new IDS_RecordSet();
            var rows = db.Query("SELECT g.`NAME`, g.`GUID` FROM `IDS_GROUPS` g " +
                                "JOIN `IDS_GROUPMEMBERS` m ON m.`GROUPGUID` = g.`GUID` " +
                                "WHERE m.`USERGUID` = @u ORDER BY g.`NAME`, g.`GUID`",
                                r => new KeyValuePair<string, string>(StandInDatabase.Text(r, "NAME"), StandInDatabase.Text(r, "GUID")),
                                "@u", userGuid);
            foreach (var row in rows)
            {
                var record = new IDS_Record();
                record.Records.Add(new IDS_Value { Name = "GroupName", Value = row.Key });
                record.Records.Add(new IDS_Value { Name = "GroupID", Value = row.Value });
                groups.Records.Add(record);
            }

            return new IDS_User
            {
                UserId = StandInDatabase.Upper(userGuid),
                AccountId = StandInDatabase.Upper(accounts[0]),
                Groups = groups
            };
        }
    }
}
