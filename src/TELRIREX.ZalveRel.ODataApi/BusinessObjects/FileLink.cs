namespace TELRIREX.ZalveRel.ODataApi.BusinessObjects
{
    #pragma warning disable 1591

    /// <summary>
    /// There are no comments for ZalveRel.Ai.Storage.Data.Entities.FileLink in the schema.
    /// </summary>
    /// <KeyProperties>
    /// Id
    /// </KeyProperties>
    [Microsoft.OData.Client.KeyAttribute("Id")]
    [Microsoft.OData.Client.EntitySetAttribute("FileLink")]
    [Microsoft.OData.Client.OriginalNameAttribute("FileLink")]
    public abstract partial class FileLink : TELRIREX.ZalveRel.ODataApi.BusinessObjects.BaseObject
    {
        /// <summary>
        /// There are no comments for Property Mode in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [global::Microsoft.OData.Client.OriginalNameAttribute("Mode")]
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage="Mode is required.")]
        public virtual TELRIREX.ZalveRel.ODataApi.BusinessObjects.FileLinkMode Mode
        {
            get
            {
                return this._Mode;
            }
            set
            {
                this.OnModeChanging(value);
                this._Mode = value;
                this.OnModeChanged();
                this.OnPropertyChanged("Mode");
            }
        }
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private TELRIREX.ZalveRel.ODataApi.BusinessObjects.FileLinkMode _Mode;
        partial void OnModeChanging(TELRIREX.ZalveRel.ODataApi.BusinessObjects.FileLinkMode value);
        partial void OnModeChanged();
    }
    /// <summary>
    /// There are no comments for ZalveRel.Ai.Storage.Data.Entities.PersonaBuilderFileLink in the schema.
    /// </summary>
    /// <KeyProperties>
    /// Id
    /// </KeyProperties>
    [Microsoft.OData.Client.KeyAttribute("Id")]
    [Microsoft.OData.Client.EntitySetAttribute("PersonaBuilderFileLink")]
    [Microsoft.OData.Client.OriginalNameAttribute("PersonaBuilderFileLink")]
    public partial class PersonaBuilderFileLink : TELRIREX.ZalveRel.ODataApi.BusinessObjects.FileLink
    {
    }
    /// <summary>
    /// There are no comments for ZalveRel.Ai.Storage.Data.Entities.PersonaFileLink in the schema.
    /// </summary>
    /// <KeyProperties>
    /// Id
    /// </KeyProperties>
    [Microsoft.OData.Client.KeyAttribute("Id")]
    [Microsoft.OData.Client.EntitySetAttribute("PersonaFileLink")]
    [Microsoft.OData.Client.OriginalNameAttribute("PersonaFileLink")]
    public partial class PersonaFileLink : TELRIREX.ZalveRel.ODataApi.BusinessObjects.FileLink
    {
    }
    #pragma warning restore 1591
}
