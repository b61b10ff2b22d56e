// STAND-IN: replaces the maker's SDK vault object types in Melnotro.Sdk.DxpAppServer (VaultFolder,
// VaultItem, VaultItemRevision, VaultRevisionNamingScheme, VaultLifeCycleDefinition/State/
// StateTransition/StateChange, VaultItemRevisionLink, VaultRequestOptions/VaultRequestOption and
// the *List types), which cannot be had here. Written from the registry's VaultHelper; the objects
// are stored by VaultClient in the STANDIN database.
using System;
using System.Collections.Generic;

namespace Melnotro.Sdk.DxpAppServer
{
    /// <summary>What a Get* call loads besides an object's identity (GUID, HRID and links).</summary>
    public enum VaultRequestOption
    {
        /// <summary>All of the object's properties (e.g. a folder's Attributes).</summary>
        eIncludeProperties,

        /// <summary>A naming scheme's revision-id properties (separator and initial revision id).</summary>
        eIncludePropertiesRevisionId
    }

    public class VaultRequestOptions : List<VaultRequestOption>
    {
    }

    public class VaultFolder
    {
        /// <summary>
        /// A new folder. generateGuid gives it its GUID at once, so the caller can use the GUID
        /// right after AddFolders; without it AddFolders assigns one.
        /// </summary>
        public VaultFolder(string hrid, string folderTypeGuid, bool generateGuid)
        {
            HRID = hrid;
            FolderTypeGUID = folderTypeGuid;
            GUID = generateGuid ? StandInDatabase.NewGuid() : "";
            ParentFolderGUID = "";
            PropertiesLoaded = true;
        }

        internal VaultFolder()
        {
        }

        public string GUID { get; set; }
        public string HRID { get; set; }
        public string ParentFolderGUID { get; set; }
        internal string FolderTypeGUID { get; set; }

        /// <summary>Attribute bits (1 = system folder). A property: loaded with eIncludeProperties.</summary>
        public int Attributes { get; set; }

        /// <summary>False when read without eIncludeProperties: updates then keep the stored Attributes.</summary>
        internal bool PropertiesLoaded { get; set; }
    }

    public class VaultFolderList : List<VaultFolder>
    {
    }

    public class VaultRevisionNamingScheme
    {
        internal VaultRevisionNamingScheme()
        {
        }

        public string GUID { get; internal set; }
        internal string HRID { get; set; }

        /// <summary>Goes between item HRID and revision id in a revision's HRID (a revision-id property).</summary>
        public string ItemRevisionSeparator { get; internal set; }

        /// <summary>The first revision id of the scheme (a revision-id property); null when not loaded.</summary>
        internal string InitialRevisionId { get; set; }
    }

    public class VaultRevisionNamingSchemeList : List<VaultRevisionNamingScheme>
    {
    }

    public class VaultLifeCycleDefinition
    {
        internal VaultLifeCycleDefinition()
        {
        }

        public string GUID { get; internal set; }
        internal string HRID { get; set; }
    }

    public class VaultLifeCycleDefinitionList : List<VaultLifeCycleDefinition>
    {
    }

    public class VaultLifeCycleState
    {
        internal VaultLifeCycleState()
        {
        }

        public string GUID { get; internal set; }
        public string HRID { get; internal set; }
        internal string LifeCycleDefinitionGUID { get; set; }
        internal int StateIndex { get; set; }
    }

    public class VaultLifeCycleStateList : List<VaultLifeCycleState>
    {
    }

    public class VaultLifeCycleStateTransition
    {
        internal VaultLifeCycleStateTransition()
        {
        }

        public string GUID { get; internal set; }
        public string HRID { get; internal set; }
        internal string LifeCycleDefinitionGUID { get; set; }
        public string LifeCycleStateBeforeGUID { get; internal set; }
        public string LifeCycleStateAfterGUID { get; internal set; }
        public string MenuTextFormat { get; internal set; }
        public int TransitionIndex { get; internal set; }
    }

    public class VaultLifeCycleStateTransitionList : List<VaultLifeCycleStateTransition>
    {
    }

    /// <summary>A request to move a revision along a transition (VaultClient.AddLifeCycleStateChange).</summary>
    public class VaultLifeCycleStateChange
    {
        public VaultLifeCycleStateChange(string itemRevisionGuid, string transitionGuid)
        {
            ItemRevisionGUID = itemRevisionGuid;
            TransitionGUID = transitionGuid;
        }

        internal string ItemRevisionGUID { get; private set; }
        internal string TransitionGUID { get; private set; }
    }

    public class VaultItem
    {
        /// <summary>A new item (added with VaultClient.AddItems); its GUID is assigned at once.</summary>
        public VaultItem(string hrid, string contentTypeGuid, string folderGuid, string lifeCycleDefinitionGuid, string revisionNamingSchemeGuid)
        {
            GUID = StandInDatabase.NewGuid();
            HRID = hrid;
            ContentTypeGUID = contentTypeGuid;
            FolderGUID = folderGuid;
            LifeCycleDefinitionGUID = lifeCycleDefinitionGuid;
            RevisionNamingSchemeGUID = revisionNamingSchemeGuid;
        }

        internal VaultItem()
        {
        }

        public string GUID { get; set; }
        public string HRID { get; set; }
        public string ContentTypeGUID { get; set; }
        public string FolderGUID { get; set; }
        internal string LifeCycleDefinitionGUID { get; set; }
        internal string RevisionNamingSchemeGUID { get; set; }

        /// <summary>1 = item-only sharing: ACL entries set on the item apply to its revisions too.</summary>
        public int SharingControl { get; set; }

        /// <summary>Revisions added together with the item (AddItems), or the stored ones (GetItemByGuid).</summary>
        public VaultItemRevisionList Revisions { get; } = new VaultItemRevisionList();
    }

    public class VaultItemList : List<VaultItem>
    {
    }

    public class VaultItemRevision
    {
        public VaultItemRevision()
        {
        }

        public string GUID { get; set; }
        public string HRID { get; set; }
        public string RevisionId { get; set; }
        public string ItemGUID { get; set; }
        public string ItemHRID { get; set; }
        public string ContentTypeGUID { get; set; }
        public string FolderGUID { get; set; }
        public string LifeCycleStateGUID { get; set; }
        public int SharingControl { get; set; }
        internal string RevisionNamingSchemeGUID { get; set; }

        /// <summary>
        /// Sets the scheme's defaults: the first revision id of the scheme. The scheme must have
        /// been read with its revision-id properties.
        /// </summary>
        public void InitRevisionID(VaultRevisionNamingScheme revisionNamingScheme)
        {
            if (revisionNamingScheme == null)
            {
                throw new ArgumentNullException("revisionNamingScheme");
            }
            if (revisionNamingScheme.InitialRevisionId == null)
            {
                throw new InvalidOperationException("The revision naming scheme " + revisionNamingScheme.GUID +
                                                    " was read without its revision-id properties.");
            }
            RevisionNamingSchemeGUID = revisionNamingScheme.GUID;
            RevisionId = revisionNamingScheme.InitialRevisionId;
        }
    }

    public class VaultItemRevisionList : List<VaultItemRevision>
    {
    }

    public class VaultItemRevisionLink
    {
        /// <summary>
        /// A link from a parent revision to a child revision, each named with the vault holding it.
        /// guid is the link's own GUID; empty means the vault assigns one.
        /// </summary>
        public VaultItemRevisionLink(string parentVaultGuid, string parentItemRevisionGuid, string childVaultGuid, string childItemRevisionGuid, string guid)
        {
            ParentVaultGUID = parentVaultGuid;
            ParentItemRevisionGUID = parentItemRevisionGuid;
            ChildVaultGUID = childVaultGuid;
            ChildItemRevisionGUID = childItemRevisionGuid;
            GUID = guid;
        }

        internal VaultItemRevisionLink()
        {
        }

        internal string GUID { get; set; }
        public string HRID { get; set; }
        internal string ParentVaultGUID { get; set; }
        public string ParentItemRevisionGUID { get; set; }
        internal string ChildVaultGUID { get; set; }
        public string ChildItemRevisionGUID { get; set; }
    }

    public class VaultItemRevisionLinkList : List<VaultItemRevisionLink>
    {
    }
}
