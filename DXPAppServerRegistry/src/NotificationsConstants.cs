using System;

namespace DXPAppServerRegistry
{
    /// <summary>
    /// This class contains some notification message related texts for use in email notifications
    /// </summary>
    public static class NotificationsConstants
    {
        /// <summary>
        /// Email sent by the site to Melnotro for new version submission
        /// </summary>
        public const string c3rdPartySupportMail = "3rdPartySupport@vendor.example";
        
        /// <summary>
        /// Placeholders:
        /// 0 - product name
        /// 1 - product version
        /// 2 - submitter username or email
        /// 3 - a link to the submitted version status page
        /// </summary>
        public const string cSubmittedNotificationMsg = "Hi Melnotro Testers group.\n\nExtension {0} Version {1} has been submitted by {2} for testing.\n\nView extension: {3}";

        /// <summary>
        /// The subject has no placeholders, so it must not be passed through string.Format with
        /// arguments expecting them.
        /// </summary>
        public const string cSubmittedNotificationSubject = "Submission notification";

        /// <summary>
        /// Placeholders:
        /// 0 - product name
        /// 1 - product version
        /// </summary>
        public const string cBeingReviewedNotificationMsg = 
            @"Your extension {0} Version {1} is being reviewed by Melnotro Internal testers.";

        /// <summary>
        /// Placeholders:
        /// 0 - product name
        /// 1 - product version
        /// </summary>
        public const string cBetaNotificationMsg =
            @"Your extension {0} Version {1} is being reviewed by Melnotro Beta testers.";

        /// <summary>
        /// Placeholders:
        /// 0 - product name
        /// 1 - product version
        /// </summary>
        public const string cPublishedNotificationMsg =
            @"Congratulations! Your extension {0} Version {1} has been approved by Melnotro.";

        /// <summary>
        /// Placeholders:
        /// 0 - product name
        /// 1 - product version
        /// 2 - Reason of rejection
        /// </summary>
        public const string cRejectedNotificationMsg =
            "Unfortunately, your extension {0} Version {1} has been rejected by Melnotro by the following reason:\n\n{2}";
    }
}
