namespace TELRIREX.ZalveRel.ODataApi.BusinessObjects
{
    #pragma warning disable 1591

    #region Query singleton helpers
    /// <summary>
    /// Provides the query singleton for EmbeddingCollection
    /// </summary>
    [global::Microsoft.OData.Client.OriginalNameAttribute("EmbeddingCollectionSingle")]
    public class EmbeddingCollectionSingle : global::Microsoft.OData.Client.DataServiceQuerySingle< global::TELRIREX.ZalveRel.ODataApi.BusinessObjects.EmbeddingCollection>
    {
        /// <summary>
        /// Initialize a new EmbeddingCollectionSingle object.
        /// </summary>
        public EmbeddingCollectionSingle(global::Microsoft.OData.Client.DataServiceContext context, string path)
            : base(context, path) {}
        /// <summary>
        /// Initialize a new EmbeddingCollectionSingle object.
        /// </summary>
        public EmbeddingCollectionSingle(global::Microsoft.OData.Client.DataServiceContext context, string path, bool isComposable)
            : base(context, path, isComposable) {}
        /// <summary>
        /// Initialize a new EmbeddingCollectionSingle object.
        /// </summary>
        public EmbeddingCollectionSingle(global::Microsoft.OData.Client.DataServiceQuerySingle<global::TELRIREX.ZalveRel.ODataApi.BusinessObjects.EmbeddingCollection> query)
            : base(query) {}
        /// <summary>
        /// There are no comments for Personas in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [global::Microsoft.OData.Client.OriginalNameAttribute("Personas")]
        public virtual global::Microsoft.OData.Client.DataServiceQuery<global::TELRIREX.ZalveRel.ODataApi.BusinessObjects.Persona> Personas
        {
            get
            {
                if ((this.IsComposable == false))
                {
                    throw new System.NotSupportedException("The previous function is not composable.");
                }
                if ((this._Personas == null))
                {
                    this._Personas = this.Context.CreateQuery<TELRIREX.ZalveRel.ODataApi.BusinessObjects.Persona>(this.GetPath("Personas"));
                }
                return this._Personas;
            }
        }
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private global::Microsoft.OData.Client.DataServiceQuery<TELRIREX.ZalveRel.ODataApi.BusinessObjects.Persona> _Personas;
    }
    #endregion
    /// <summary>
    /// There are no comments for ZalveRel.Ai.Storage.Data.Entities.EmbeddingCollection in the schema.
    /// </summary>
    /// <KeyProperties>
    /// Id
    /// </KeyProperties>
    [Microsoft.OData.Client.KeyAttribute("Id")]
    [Microsoft.OData.Client.OriginalNameAttribute("EmbeddingCollection")]
    public partial class EmbeddingCollection : TELRIREX.ZalveRel.ODataApi.BusinessObjects.BaseObject
    {
        /// <summary>
        /// Create a new EmbeddingCollection object.
        /// </summary>
        /// <param name="ID">Initial value of Id.</param>
        /// <param name="key">Initial value of Key.</param>
        /// <param name="name">Initial value of Name.</param>
        /// <param name="description">Initial value of Description.</param>
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public static EmbeddingCollection CreateEmbeddingCollection(System.Guid ID, string key, string name, string description)
        {
            TELRIREX.ZalveRel.ODataApi.BusinessObjects.EmbeddingCollection embeddingCollection = new TELRIREX.ZalveRel.ODataApi.BusinessObjects.EmbeddingCollection();
            embeddingCollection.Id = ID;
            embeddingCollection.Key = key;
            embeddingCollection.Name = name;
            embeddingCollection.Description = description;
            return embeddingCollection;
        }
        /// <summary>
        /// There are no comments for Property Key in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [global::Microsoft.OData.Client.OriginalNameAttribute("Key")]
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage="Key is required.")]
        public virtual string Key
        {
            get
            {
                return this._Key;
            }
            set
            {
                this.OnKeyChanging(value);
                this._Key = value;
                this.OnKeyChanged();
                this.OnPropertyChanged("Key");
            }
        }
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _Key;
        partial void OnKeyChanging(string value);
        partial void OnKeyChanged();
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
        /// There are no comments for Property Personas in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [global::Microsoft.OData.Client.OriginalNameAttribute("Personas")]
        public virtual Microsoft.OData.Client.DataServiceCollection<TELRIREX.ZalveRel.ODataApi.BusinessObjects.Persona> Personas
        {
            get
            {
                return this._Personas;
            }
            set
            {
                this._Personas = value;
                this.OnPropertyChanged("Personas");
            }
        }
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private Microsoft.OData.Client.DataServiceCollection<TELRIREX.ZalveRel.ODataApi.BusinessObjects.Persona> _Personas = new Microsoft.OData.Client.DataServiceCollection<TELRIREX.ZalveRel.ODataApi.BusinessObjects.Persona>(null, Microsoft.OData.Client.TrackingMode.None);
    }
    #pragma warning restore 1591
}
