namespace TELRIREX.ZalveRel.ODataApi.BusinessObjects
{
    #pragma warning disable 1591

    /// <summary>
    /// There are no comments for ZalveRel.Ai.Storage.Data.Entities.Tag in the schema.
    /// </summary>
    /// <KeyProperties>
    /// Id
    /// </KeyProperties>
    [Microsoft.OData.Client.KeyAttribute("Id")]
    [Microsoft.OData.Client.EntitySetAttribute("Tag")]
    [Microsoft.OData.Client.OriginalNameAttribute("Tag")]
    public abstract partial class Tag : TELRIREX.ZalveRel.ODataApi.BusinessObjects.BaseObject
    {
        /// <summary>
        /// There are no comments for Property FullName in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [global::Microsoft.OData.Client.OriginalNameAttribute("FullName")]
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage="FullName is required.")]
        public virtual string FullName
        {
            get
            {
                return this._FullName;
            }
            set
            {
                this.OnFullNameChanging(value);
                this._FullName = value;
                this.OnFullNameChanged();
                this.OnPropertyChanged("FullName");
            }
        }
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _FullName;
        partial void OnFullNameChanging(string value);
        partial void OnFullNameChanged();
        /// <summary>
        /// There are no comments for Property Name in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [global::Microsoft.OData.Client.OriginalNameAttribute("Name")]
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage="Name is required.")]
        public virtual string Name
        {
            get
            {
                return this._Name;
            }
            set
            {
                this.OnNameChanging(value);
                this._Name = value;
                this.OnNameChanged();
                this.OnPropertyChanged("Name");
            }
        }
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _Name;
        partial void OnNameChanging(string value);
        partial void OnNameChanged();
    }
    /// <summary>
    /// There are no comments for ZalveRel.Ai.Storage.Data.Entities.BlobTag in the schema.
    /// </summary>
    /// <KeyProperties>
    /// Id
    /// </KeyProperties>
    [Microsoft.OData.Client.KeyAttribute("Id")]
    [Microsoft.OData.Client.EntitySetAttribute("BlobTag")]
    [Microsoft.OData.Client.OriginalNameAttribute("BlobTag")]
    public partial class BlobTag : TELRIREX.ZalveRel.ODataApi.BusinessObjects.Tag
    {
    }
    /// <summary>
    /// There are no comments for ZalveRel.Ai.Storage.Data.Entities.ChatMessageTag in the schema.
    /// </summary>
    /// <KeyProperties>
    /// Id
    /// </KeyProperties>
    [Microsoft.OData.Client.KeyAttribute("Id")]
    [Microsoft.OData.Client.EntitySetAttribute("ChatMessageTag")]
    [Microsoft.OData.Client.OriginalNameAttribute("ChatMessageTag")]
    public partial class ChatMessageTag : TELRIREX.ZalveRel.ODataApi.BusinessObjects.Tag
    {
    }
    /// <summary>
    /// There are no comments for ZalveRel.Ai.Storage.Data.Entities.PersonaTag in the schema.
    /// </summary>
    /// <KeyProperties>
    /// Id
    /// </KeyProperties>
    [Microsoft.OData.Client.KeyAttribute("Id")]
    [Microsoft.OData.Client.EntitySetAttribute("PersonaTag")]
    [Microsoft.OData.Client.OriginalNameAttribute("PersonaTag")]
    public partial class PersonaTag : TELRIREX.ZalveRel.ODataApi.BusinessObjects.Tag
    {
    }
    #pragma warning restore 1591
}
