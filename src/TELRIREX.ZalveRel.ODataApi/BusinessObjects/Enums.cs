namespace TELRIREX.ZalveRel.ODataApi.BusinessObjects
{
    #pragma warning disable 1591

    /// <summary>
    /// There are no comments for AIServiceTier in the schema.
    /// </summary>
    [global::Microsoft.OData.Client.OriginalNameAttribute("AIServiceTier")]
    public enum AIServiceTier
    {
        /// <summary>
        /// Tiers compare by these numbers, Basic 0 up to Premium 2, so reordering changes every
        /// tier comparison.
        /// </summary>
        [global::Microsoft.OData.Client.OriginalNameAttribute("Basic")]
        Basic = 0,
        [global::Microsoft.OData.Client.OriginalNameAttribute("Standard")]
        Standard = 1,
        [global::Microsoft.OData.Client.OriginalNameAttribute("Premium")]
        Premium = 2
    }
    /// <summary>
    /// There are no comments for FileLinkMode in the schema.
    /// </summary>
    [global::Microsoft.OData.Client.OriginalNameAttribute("FileLinkMode")]
    public enum FileLinkMode
    {
        [global::Microsoft.OData.Client.OriginalNameAttribute("Reference")]
        Reference = 0,
        [global::Microsoft.OData.Client.OriginalNameAttribute("Embedded")]
        Embedded = 1
    }
    /// <summary>
    /// There are no comments for UserFeedbackTraits in the schema.
    /// </summary>
    [global::System.Flags]
    [global::Microsoft.OData.Client.OriginalNameAttribute("UserFeedbackTraits")]
    public enum UserFeedbackTraits
    {
        /// <summary>
        /// Zero means no flags are set, so HasFlag(None) is true for every value.
        /// </summary>
        [global::Microsoft.OData.Client.OriginalNameAttribute("None")]
        None = 0,
        [global::Microsoft.OData.Client.OriginalNameAttribute("Accuracy")]
        Accuracy = 1,
        [global::Microsoft.OData.Client.OriginalNameAttribute("Clarity")]
        Clarity = 2,
        [global::Microsoft.OData.Client.OriginalNameAttribute("Completeness")]
        Completeness = 4,
        [global::Microsoft.OData.Client.OriginalNameAttribute("Relevance")]
        Relevance = 8,
        /// <summary>
        /// Sets only the top bit of the 32-bit value, so it still combines with the other flags.
        /// Any value that carries it is negative; for example, Negative | Accuracy is -2147483647.
        /// </summary>
        [global::Microsoft.OData.Client.OriginalNameAttribute("Negative")]
        Negative = -2147483648
    }
    #pragma warning restore 1591
}
