namespace TELRIREX.ZalveRel.RestApi.Models;

/// <summary>
/// Describes the current file ingestion state.
/// </summary>
public enum IngestionState
{
    /// <summary>The file has not yet been uploaded.</summary>
    Undefined = 0,
    /// <summary>The file is in the process of being uploaded.</summary>
    Uploading,
    /// <summary>The file has been uploaded but ingestion has not started.</summary>
    Uploaded,
    /// <summary>The file is in the process of being parsed.</summary>
    Parsing,
    /// <summary>The file is in the process of embedding vector calculation.</summary>
    EmbeddingCalculation,
    /// <summary>The file is ready for use as source material for a persona.</summary>
    Ready,
    /// <summary>Ingestion of the file has encountered an error.</summary>
    Error
}
