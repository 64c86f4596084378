namespace TELRIREX.ZalveRel.ODataApi.BusinessObjects
{
    #pragma warning disable 1591

    /// <summary>
    /// There are no comments for ZalveRel.Ai.Storage.Data.Entities.PersonaBuilder in the schema.
    /// </summary>
    /// <KeyProperties>
    /// Id
    /// </KeyProperties>
    [Microsoft.OData.Client.KeyAttribute("Id")]
    [Microsoft.OData.Client.EntitySetAttribute("PersonaBuilder")]
    [Microsoft.OData.Client.OriginalNameAttribute("PersonaBuilder")]
    public partial class PersonaBuilder : TELRIREX.ZalveRel.ODataApi.BusinessObjects.BaseObject
    {
        /// <summary>
        /// There are no comments for Property Status in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [global::Microsoft.OData.Client.OriginalNameAttribute("Status")]
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage="Status is required.")]
        public virtual TELRIREX.ZalveRel.ODataApi.PersonaBuilderStatus Status
        {
            get
            {
                return this._Status;
            }
            set
            {
                this.OnStatusChanging(value);
                this._Status = value;
                this.OnStatusChanged();
                this.OnPropertyChanged("Status");
            }
        }
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private TELRIREX.ZalveRel.ODataApi.PersonaBuilderStatus _Status;
        partial void OnStatusChanging(TELRIREX.ZalveRel.ODataApi.PersonaBuilderStatus value);
        partial void OnStatusChanged();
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
        /// <summary>
        /// There are no comments for Property Description in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [global::Microsoft.OData.Client.OriginalNameAttribute("Description")]
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage="Description is required.")]
        public virtual string Description
        {
            get
            {
                return this._Description;
            }
            set
            {
                this.OnDescriptionChanging(value);
                this._Description = value;
                this.OnDescriptionChanged();
                this.OnPropertyChanged("Description");
            }
        }
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _Description;
        partial void OnDescriptionChanging(string value);
        partial void OnDescriptionChanged();
        /// <summary>
        /// There are no comments for Property SystemPrompt in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [global::Microsoft.OData.Client.OriginalNameAttribute("SystemPrompt")]
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage="SystemPrompt is required.")]
        public virtual string SystemPrompt
        {
            get
            {
                return this._SystemPrompt;
            }
            set
            {
                this.OnSystemPromptChanging(value);
                this._SystemPrompt = value;
                this.OnSystemPromptChanged();
                this.OnPropertyChanged("SystemPrompt");
            }
        }
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _SystemPrompt;
        partial void OnSystemPromptChanging(string value);
        partial void OnSystemPromptChanged();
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
        /// There are no comments for Property LastModifiedById in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [global::Microsoft.OData.Client.OriginalNameAttribute("LastModifiedById")]
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage="LastModifiedById is required.")]
        public virtual System.Guid LastModifiedById
        {
            get
            {
                return this._LastModifiedById;
            }
            set
            {
                this.OnLastModifiedByIdChanging(value);
                this._LastModifiedById = value;
                this.OnLastModifiedByIdChanged();
                this.OnPropertyChanged("LastModifiedById");
            }
        }
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private System.Guid _LastModifiedById;
        partial void OnLastModifiedByIdChanging(System.Guid value);
        partial void OnLastModifiedByIdChanged();
        /// <summary>
        /// There are no comments for Property LastModifiedWhen in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [global::Microsoft.OData.Client.OriginalNameAttribute("LastModifiedWhen")]
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage="LastModifiedWhen is required.")]
        public virtual System.DateTimeOffset LastModifiedWhen
        {
            get
            {
                return this._LastModifiedWhen;
            }
            set
            {
                this.OnLastModifiedWhenChanging(value);
                this._LastModifiedWhen = value;
                this.OnLastModifiedWhenChanged();
                this.OnPropertyChanged("LastModifiedWhen");
            }
        }
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private System.DateTimeOffset _LastModifiedWhen;
        partial void OnLastModifiedWhenChanging(System.DateTimeOffset value);
        partial void OnLastModifiedWhenChanged();
        /// <summary>
        /// There are no comments for Property Persona in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [global::Microsoft.OData.Client.OriginalNameAttribute("Persona")]
        public virtual TELRIREX.ZalveRel.ODataApi.BusinessObjects.Persona Persona
        {
            get
            {
                return this._Persona;
            }
            set
            {
                this.OnPersonaChanging(value);
                this._Persona = value;
                this.OnPersonaChanged();
                this.OnPropertyChanged("Persona");
            }
        }
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private TELRIREX.ZalveRel.ODataApi.BusinessObjects.Persona _Persona;
        partial void OnPersonaChanging(TELRIREX.ZalveRel.ODataApi.BusinessObjects.Persona value);
        partial void OnPersonaChanged();
        /// <summary>
        /// There are no comments for Property FileLinks in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [global::Microsoft.OData.Client.OriginalNameAttribute("FileLinks")]
        public virtual Microsoft.OData.Client.DataServiceCollection<TELRIREX.ZalveRel.ODataApi.BusinessObjects.PersonaBuilderFileLink> FileLinks
        {
            get
            {
                return this._FileLinks;
            }
            set
            {
                this._FileLinks = value;
                this.OnPropertyChanged("FileLinks");
            }
        }
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private Microsoft.OData.Client.DataServiceCollection<TELRIREX.ZalveRel.ODataApi.BusinessObjects.PersonaBuilderFileLink> _FileLinks = new Microsoft.OData.Client.DataServiceCollection<TELRIREX.ZalveRel.ODataApi.BusinessObjects.PersonaBuilderFileLink>(null, Microsoft.OData.Client.TrackingMode.None);
        /// <summary>
        /// There are no comments for Property Files in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [global::Microsoft.OData.Client.OriginalNameAttribute("Files")]
        public virtual Microsoft.OData.Client.DataServiceCollection<TELRIREX.ZalveRel.ODataApi.BusinessObjects.File> Files
        {
            get
            {
                return this._Files;
            }
            set
            {
                this._Files = value;
                this.OnPropertyChanged("Files");
            }
        }
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private Microsoft.OData.Client.DataServiceCollection<TELRIREX.ZalveRel.ODataApi.BusinessObjects.File> _Files = new Microsoft.OData.Client.DataServiceCollection<TELRIREX.ZalveRel.ODataApi.BusinessObjects.File>(null, Microsoft.OData.Client.TrackingMode.None);
    }
    #pragma warning restore 1591
}
