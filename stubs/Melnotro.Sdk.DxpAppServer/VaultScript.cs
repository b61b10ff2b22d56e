// STAND-IN: replaces the maker's SDK vault script types (Melnotro.Sdk.DxpAppServer.VaultScript and
// its command group / release command), which cannot be had here. Written from the registry's
// VaultHelper.UploadItemBinary; VaultClient.ExecuteScript runs the script against the STANDIN
// database.
using System;
using System.Collections.Generic;

namespace Melnotro.Sdk.DxpAppServer
{
    /// <summary>A batch of vault commands run together by VaultClient.ExecuteScript.</summary>
    public class VaultScript
    {
        private readonly List<VaultScriptCommandGroup> groups = new List<VaultScriptCommandGroup>();

        /// <summary>Time allowed for the whole script, in milliseconds (0 = no limit of its own).</summary>
        public int TimeOut { get; set; }

        /// <summary>True when the script carries files (a release archive must travel with it).</summary>
        public bool IsMultipart { get; set; }

        public VaultScriptCommandGroup AddCommandGroup(string name)
        {
            var group = new VaultScriptCommandGroup(name);
            groups.Add(group);
            return group;
        }

        internal IEnumerable<VaultScriptCommandGroup> Groups
        {
            get { return groups; }
        }
    }

    public class VaultScriptCommandGroup
    {
        private readonly List<VaultScriptCommandReleaseItemRevision> commands = new List<VaultScriptCommandReleaseItemRevision>();

        internal VaultScriptCommandGroup(string name)
        {
            Name = name;
        }

        internal string Name { get; private set; }

        /// <summary>Adds a release command to the group: it stores archives for revisions and links them.</summary>
        public VaultScriptCommandReleaseItemRevision CreateCommandReleaseItemRevision()
        {
            var command = new VaultScriptCommandReleaseItemRevision();
            commands.Add(command);
            return command;
        }

        internal IEnumerable<VaultScriptCommandReleaseItemRevision> Commands
        {
            get { return commands; }
        }
    }

    public class VaultScriptCommandReleaseItemRevision
    {
        private readonly List<ReleaseItem> items = new List<ReleaseItem>();

        internal VaultScriptCommandReleaseItemRevision()
        {
        }

        /// <summary>
        /// Releases revision with the archive file at archiveFilePath, replacing the revision's
        /// outgoing links with links. comment is kept with the release.
        /// </summary>
        public void AddReleaseItem(VaultItemRevision revision, VaultItemRevisionLinkList links, string archiveFilePath, string comment)
        {
            if (revision == null)
            {
                throw new ArgumentNullException("revision");
            }
            items.Add(new ReleaseItem
            {
                Revision = revision,
                Links = links ?? new VaultItemRevisionLinkList(),
                ArchiveFilePath = archiveFilePath,
                Comment = comment ?? ""
            });
        }

        internal IEnumerable<ReleaseItem> Items
        {
            get { return items; }
        }

        internal class ReleaseItem
        {
            internal VaultItemRevision Revision;
            internal VaultItemRevisionLinkList Links;
            internal string ArchiveFilePath;
            internal string Comment;
        }
    }
}
