namespace TELRIREX.ZalveRel.ODataApi.BusinessObjects
{
    #pragma warning disable 1591

    /// <summary>
    /// There are no comments for ZalveRel.Ai.Storage.Data.Entities.ChatMessage in the schema.
    /// </summary>
    /// <KeyProperties>
    /// Id
    /// </KeyProperties>
    [Microsoft.OData.Client.KeyAttribute("Id")]
    [Microsoft.OData.Client.EntitySetAttribute("ChatMessage")]
    [Microsoft.OData.Client.OriginalNameAttribute("ChatMessage")]
    public partial class ChatMessage : TELRIREX.ZalveRel.ODataApi.BusinessObjects.BaseObject
    {
    }
    /// <summary>
    /// There are no comments for ZalveRel.Ai.Storage.Data.Entities.UserFeedback in the schema.
    /// </summary>
    /// <KeyProperties>
    /// Id
    /// </KeyProperties>
    [Microsoft.OData.Client.KeyAttribute("Id")]
    [Microsoft.OData.Client.EntitySetAttribute("UserFeedback")]
    [Microsoft.OData.Client.OriginalNameAttribute("UserFeedback")]
    public abstract partial class UserFeedback : TELRIREX.ZalveRel.ODataApi.BusinessObjects.BaseObject
    {
        /// <summary>
        /// There are no comments for Property CreatedById in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [global::Microsoft.OData.Client.OriginalNameAttribute("CreatedById")]
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage="CreatedById is required.")]
        public virtual System.Guid CreatedById
        {
            get
            {
                return this._CreatedById;
            }
            set
            {
                this.OnCreatedByIdChanging(value);
                this._CreatedById = value;
                this.OnCreatedByIdChanged();
                this.OnPropertyChanged("CreatedById");
            }
        }
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private System.Guid _CreatedById;
        partial void OnCreatedByIdChanging(System.Guid value);
        partial void OnCreatedByIdChanged();
        /// <summary>
        /// There are no comments for Property CreatedWhen in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [global::Microsoft.OData.Client.OriginalNameAttribute("CreatedWhen")]
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage="CreatedWhen is required.")]
        public virtual System.DateTimeOffset CreatedWhen
        {
            get
            {
                return this._CreatedWhen;
            }
            set
            {
                this.OnCreatedWhenChanging(value);
                this._CreatedWhen = value;
                this.OnCreatedWhenChanged();
                this.OnPropertyChanged("CreatedWhen");
            }
        }
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private System.DateTimeOffset _CreatedWhen;
        partial void OnCreatedWhenChanging(System.DateTimeOffset value);
        partial void OnCreatedWhenChanged();
        /// <summary>
        /// There are no comments for Property Traits in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [global::Microsoft.OData.Client.OriginalNameAttribute("Traits")]
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage="Traits is required.")]
        public virtual TELRIREX.ZalveRel.ODataApi.BusinessObjects.UserFeedbackTraits Traits
        {
            get
            {
                return this._Traits;
            }
            set
            {
                this.OnTraitsChanging(value);
                this._Traits = value;
                this.OnTraitsChanged();
                this.OnPropertyChanged("Traits");
            }
        }
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private TELRIREX.ZalveRel.ODataApi.BusinessObjects.UserFeedbackTraits _Traits;
        partial void OnTraitsChanging(TELRIREX.ZalveRel.ODataApi.BusinessObjects.UserFeedbackTraits value);
        partial void OnTraitsChanged();
    }
    #pragma warning restore 1591
}
