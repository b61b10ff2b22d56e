namespace DXPAppServerRegistry
{
    /// <summary>
    /// This class contains the names of the extension version life cycle transitions as found in the application registry database
    /// This constant must always match the content of the LIFECYCLE_TRANSITION.TRANSITION_NAME field
    /// </summary>
    public static class LifeCycleStateTransitionNames
    {
        //Life cycle transitions leading TO the respective state
        public const string cToSubmitted = "Submit";
        /// <summary>
        /// Each value is matched against stored transition rows as text, so a typo here makes the
        /// transition unavailable rather than failing at compile time.
        /// </summary>
        public const string cToBeingReviewed = "Review";
        public const string cToPublic = "Set Public";
        public const string cToBeta = "Set Beta";
        public const string cToRejected = "Reject";
    }
}
