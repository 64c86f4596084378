namespace TELRIREX.ZalveRel.ODataApi
{
    #pragma warning disable 1591

    /// <summary>
    /// There are no comments for PersonaBuilderStatus in the schema.
    /// </summary>
    /// <remarks>
    /// Values read from the client's use: Draft (never published); Published (a Persona exists; as the
    /// only flag it marks changes not yet published, shown as "*"); Private (published, visible only to
    /// its creator, nothing unpublished). Private includes the Published flag so HasFlag(Published) holds.
    /// </remarks>
    [global::System.Flags]
    [global::Microsoft.OData.Client.OriginalNameAttribute("PersonaBuilderStatus")]
    public enum PersonaBuilderStatus
    {
        /// <summary>
        /// Draft is zero, so HasFlag(Draft) is true for every value; test for it with equality.
        /// </summary>
        [global::Microsoft.OData.Client.OriginalNameAttribute("Draft")]
        Draft = 0,
        [global::Microsoft.OData.Client.OriginalNameAttribute("Published")]
        Published = 1,
        /// <summary>
        /// This equals 3, so testing for Private needs equality or HasFlag(Private), since
        /// Published shares bit 1.
        /// </summary>
        [global::Microsoft.OData.Client.OriginalNameAttribute("Private")]
        Private = Published | 2
    }
    #pragma warning restore 1591
}
