namespace TELRIREX.ZalveRel.ODataApi.BusinessObjects
{
    #pragma warning disable 1591

    /// <summary>
    /// There are no comments for TELRIREX.ZalveRel.ODataApi.BusinessObjects.Persona in the schema.
    /// </summary>
    /// <KeyProperties>
    /// Id
    /// </KeyProperties>
    [Microsoft.OData.Client.Key("Id")]
    [Microsoft.OData.Client.EntitySet("Persona")]
    [Microsoft.OData.Client.OriginalName("Persona")]
    public class Persona : BaseObject
    {
        #region Primitive Properties
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _Name;

        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _Description;

        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _Greeting;

        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private System.Guid _CreatedById;

        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private System.DateTimeOffset _CreatedWhen;

        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private System.Guid _LastModifiedById;

        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private System.DateTimeOffset _LastModifiedWhen;

        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _SystemPrompt;

        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private AIServiceTier? _ChatCompletionTierEnd;

        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private AIServiceTier? _ChatCompletionTierStart;

        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private double? _ChatCompletionTemperature;

        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private double? _ChatCompletionTopP;

        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private double? _ChatCompletionPresencePenalty;

        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private double? _ChatCompletionFrequencyPenalty;

        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private System.Collections.ObjectModel.ObservableCollection<TELRIREX.ZalveRel.ODataApi.KeyValuePair_2OfString_Nullable_1OfInt64> _ChatSessionAllowedFileExtensions = new System.Collections.ObjectModel.ObservableCollection<TELRIREX.ZalveRel.ODataApi.KeyValuePair_2OfString_Nullable_1OfInt64>();

        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private int? _ChatSessionMaxFileCount;

        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private long? _ChatSessionMaxFileSize;

        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private int? _ChatSessionMaxReferenceTokens;

        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private double? _EmbeddingSimilarityThreshold;

        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private int? _EmbeddingMaxResults;

        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private bool _InjectUserDetail;

        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private System.Guid? _PersonaBuilderId;

        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _RAGProtocolPromptOverride;

        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private PersonaBuilder _PersonaBuilder;

        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private Microsoft.OData.Client.DataServiceCollection<TELRIREX.ZalveRel.ODataApi.BusinessObjects.AIFunction> _AIFunctions = new Microsoft.OData.Client.DataServiceCollection<TELRIREX.ZalveRel.ODataApi.BusinessObjects.AIFunction>(null, Microsoft.OData.Client.TrackingMode.None);

        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private Microsoft.OData.Client.DataServiceCollection<TELRIREX.ZalveRel.ODataApi.BusinessObjects.EmbeddingCollection> _EmbeddingCollections = new Microsoft.OData.Client.DataServiceCollection<TELRIREX.ZalveRel.ODataApi.BusinessObjects.EmbeddingCollection>(null, Microsoft.OData.Client.TrackingMode.None);

        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private Microsoft.OData.Client.DataServiceCollection<TELRIREX.ZalveRel.ODataApi.BusinessObjects.PersonaFileLink> _FileLinks = new Microsoft.OData.Client.DataServiceCollection<TELRIREX.ZalveRel.ODataApi.BusinessObjects.PersonaFileLink>(null, Microsoft.OData.Client.TrackingMode.None);

        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private Microsoft.OData.Client.DataServiceCollection<TELRIREX.ZalveRel.ODataApi.BusinessObjects.File> _Files = new Microsoft.OData.Client.DataServiceCollection<TELRIREX.ZalveRel.ODataApi.BusinessObjects.File>(null, Microsoft.OData.Client.TrackingMode.None);

        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private Microsoft.OData.Client.DataServiceCollection<TELRIREX.ZalveRel.ODataApi.BusinessObjects.PersonaTag> _Tags = new Microsoft.OData.Client.DataServiceCollection<TELRIREX.ZalveRel.ODataApi.BusinessObjects.PersonaTag>(null, Microsoft.OData.Client.TrackingMode.None);


        /// <summary>
        /// Create a new Persona object.
        /// </summary>
        /// <param name="ID">Initial value of Id.</param>
        /// <param name="name">Initial value of Name.</param>
        /// <param name="description">Initial value of Description.</param>
        /// <param name="greeting">Initial value of Greeting.</param>
        /// <param name="createdById">Initial value of CreatedById.</param>
        /// <param name="createdWhen">Initial value of CreatedWhen.</param>
        /// <param name="lastModifiedById">Initial value of LastModifiedById.</param>
        /// <param name="lastModifiedWhen">Initial value of LastModifiedWhen.</param>
        /// <param name="systemPrompt">Initial value of SystemPrompt.</param>
        /// <param name="injectUserDetail">Initial value of InjectUserDetail.</param>
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public static TELRIREX.ZalveRel.ODataApi.BusinessObjects.Persona CreatePersona(global::System.Guid ID, string name, string description, string greeting, global::System.Guid createdById, global::System.DateTimeOffset createdWhen, global::System.Guid lastModifiedById, global::System.DateTimeOffset lastModifiedWhen, string systemPrompt, bool injectUserDetail)
        {
            global::TELRIREX.ZalveRel.ODataApi.BusinessObjects.Persona persona = new global::TELRIREX.ZalveRel.ODataApi.BusinessObjects.Persona();
            persona.Id = ID;
            persona.Name = name;
            persona.Description = description;
            persona.Greeting = greeting;
            persona.CreatedById = createdById;
            persona.CreatedWhen = createdWhen;
            persona.LastModifiedById = lastModifiedById;
            persona.LastModifiedWhen = lastModifiedWhen;
            persona.SystemPrompt = systemPrompt;
            persona.InjectUserDetail = injectUserDetail;
            return persona;
        }

        /// <summary>
        /// There are no comments for Property Name in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalName("Name")]
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage="Name is required.")]
        public virtual string Name
        {
            get
            {
                return this._Name;
            }
            set
            {
                this._Name = value;
                this.OnPropertyChanged("Name");
            }
        }

        /// <summary>
        /// There are no comments for Property Description in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalName("Description")]
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage="Description is required.")]
        public virtual string Description
        {
            get
            {
                return this._Description;
            }
            set
            {
                this._Description = value;
                this.OnPropertyChanged("Description");
            }
        }

        /// <summary>
        /// There are no comments for Property Greeting in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalName("Greeting")]
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage="Greeting is required.")]
        public virtual string Greeting
        {
            get
            {
                return this._Greeting;
            }
            set
            {
                this._Greeting = value;
                this.OnPropertyChanged("Greeting");
            }
        }

        /// <summary>
        /// There are no comments for Property CreatedById in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalName("CreatedById")]
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage="CreatedById is required.")]
        public virtual global::System.Guid CreatedById
        {
            get
            {
                return this._CreatedById;
            }
            set
            {
                this._CreatedById = value;
                this.OnPropertyChanged("CreatedById");
            }
        }

        /// <summary>
        /// There are no comments for Property CreatedWhen in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalName("CreatedWhen")]
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage="CreatedWhen is required.")]
        public virtual global::System.DateTimeOffset CreatedWhen
        {
            get
            {
                return this._CreatedWhen;
            }
            set
            {
                this._CreatedWhen = value;
                this.OnPropertyChanged("CreatedWhen");
            }
        }

        /// <summary>
        /// There are no comments for Property LastModifiedById in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalName("LastModifiedById")]
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage="LastModifiedById is required.")]
        public virtual global::System.Guid LastModifiedById
        {
            get
            {
                return this._LastModifiedById;
            }
            set
            {
                this._LastModifiedById = value;
                this.OnPropertyChanged("LastModifiedById");
            }
        }

        /// <summary>
        /// There are no comments for Property LastModifiedWhen in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalName("LastModifiedWhen")]
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage="LastModifiedWhen is required.")]
        public virtual global::System.DateTimeOffset LastModifiedWhen
        {
            get
            {
                return this._LastModifiedWhen;
            }
            set
            {
                this._LastModifiedWhen = value;
                this.OnPropertyChanged("LastModifiedWhen");
            }
        }

        /// <summary>
        /// There are no comments for Property SystemPrompt in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalName("SystemPrompt")]
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage="SystemPrompt is required.")]
        public virtual string SystemPrompt
        {
            get
            {
                return this._SystemPrompt;
            }
            set
            {
                this._SystemPrompt = value;
                this.OnPropertyChanged("SystemPrompt");
            }
        }

        /// <summary>
        /// There are no comments for Property ChatCompletionTierEnd in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalName("ChatCompletionTierEnd")]
        public virtual global::System.Nullable<global::TELRIREX.ZalveRel.ODataApi.BusinessObjects.AIServiceTier> ChatCompletionTierEnd
        {
            get
            {
                return this._ChatCompletionTierEnd;
            }
            set
            {
                this._ChatCompletionTierEnd = value;
                this.OnPropertyChanged("ChatCompletionTierEnd");
            }
        }

        /// <summary>
        /// There are no comments for Property ChatCompletionTierStart in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalName("ChatCompletionTierStart")]
        public virtual global::System.Nullable<global::TELRIREX.ZalveRel.ODataApi.BusinessObjects.AIServiceTier> ChatCompletionTierStart
        {
            get
            {
                return this._ChatCompletionTierStart;
            }
            set
            {
                this._ChatCompletionTierStart = value;
                this.OnPropertyChanged("ChatCompletionTierStart");
            }
        }

        /// <summary>
        /// There are no comments for Property ChatCompletionTemperature in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalName("ChatCompletionTemperature")]
        public virtual global::System.Nullable<double> ChatCompletionTemperature
        {
            get
            {
                return this._ChatCompletionTemperature;
            }
            set
            {
                this._ChatCompletionTemperature = value;
                this.OnPropertyChanged("ChatCompletionTemperature");
            }
        }

        /// <summary>
        /// There are no comments for Property ChatCompletionTopP in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalName("ChatCompletionTopP")]
        public virtual global::System.Nullable<double> ChatCompletionTopP
        {
            get
            {
                return this._ChatCompletionTopP;
            }
            set
            {
                this._ChatCompletionTopP = value;
                this.OnPropertyChanged("ChatCompletionTopP");
            }
        }

        /// <summary>
        /// There are no comments for Property ChatCompletionPresencePenalty in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalName("ChatCompletionPresencePenalty")]
        public virtual global::System.Nullable<double> ChatCompletionPresencePenalty
        {
            get
            {
                return this._ChatCompletionPresencePenalty;
            }
            set
            {
                this._ChatCompletionPresencePenalty = value;
                this.OnPropertyChanged("ChatCompletionPresencePenalty");
            }
        }

        /// <summary>
        /// There are no comments for Property ChatCompletionFrequencyPenalty in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalName("ChatCompletionFrequencyPenalty")]
        public virtual global::System.Nullable<double> ChatCompletionFrequencyPenalty
        {
            get
            {
                return this._ChatCompletionFrequencyPenalty;
            }
            set
            {
                this._ChatCompletionFrequencyPenalty = value;
                this.OnPropertyChanged("ChatCompletionFrequencyPenalty");
            }
        }

        /// <summary>
        /// There are no comments for Property ChatSessionAllowedFileExtensions in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalName("ChatSessionAllowedFileExtensions")]
        public virtual System.Collections.ObjectModel.ObservableCollection<global::TELRIREX.ZalveRel.ODataApi.KeyValuePair_2OfString_Nullable_1OfInt64> ChatSessionAllowedFileExtensions
        {
            get
            {
                return this._ChatSessionAllowedFileExtensions;
            }
            set
            {
                this._ChatSessionAllowedFileExtensions = value;
                this.OnPropertyChanged("ChatSessionAllowedFileExtensions");
            }
        }

        /// <summary>
        /// There are no comments for Property ChatSessionMaxFileCount in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalName("ChatSessionMaxFileCount")]
        public virtual global::System.Nullable<int> ChatSessionMaxFileCount
        {
            get
            {
                return this._ChatSessionMaxFileCount;
            }
            set
            {
                this._ChatSessionMaxFileCount = value;
                this.OnPropertyChanged("ChatSessionMaxFileCount");
            }
        }

        /// <summary>
        /// There are no comments for Property ChatSessionMaxFileSize in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalName("ChatSessionMaxFileSize")]
        public virtual global::System.Nullable<long> ChatSessionMaxFileSize
        {
            get
            {
                return this._ChatSessionMaxFileSize;
            }
            set
            {
                this._ChatSessionMaxFileSize = value;
                this.OnPropertyChanged("ChatSessionMaxFileSize");
            }
        }

        /// <summary>
        /// There are no comments for Property ChatSessionMaxReferenceTokens in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalName("ChatSessionMaxReferenceTokens")]
        public virtual global::System.Nullable<int> ChatSessionMaxReferenceTokens
        {
            get
            {
                return this._ChatSessionMaxReferenceTokens;
            }
            set
            {
                this._ChatSessionMaxReferenceTokens = value;
                this.OnPropertyChanged("ChatSessionMaxReferenceTokens");
            }
        }

        /// <summary>
        /// There are no comments for Property EmbeddingSimilarityThreshold in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalName("EmbeddingSimilarityThreshold")]
        public virtual global::System.Nullable<double> EmbeddingSimilarityThreshold
        {
            get
            {
                return this._EmbeddingSimilarityThreshold;
            }
            set
            {
                this._EmbeddingSimilarityThreshold = value;
                this.OnPropertyChanged("EmbeddingSimilarityThreshold");
            }
        }

        /// <summary>
        /// There are no comments for Property EmbeddingMaxResults in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalName("EmbeddingMaxResults")]
        public virtual global::System.Nullable<int> EmbeddingMaxResults
        {
            get
            {
                return this._EmbeddingMaxResults;
            }
            set
            {
                this._EmbeddingMaxResults = value;
                this.OnPropertyChanged("EmbeddingMaxResults");
            }
        }

        /// <summary>
        /// There are no comments for Property InjectUserDetail in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalName("InjectUserDetail")]
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage="InjectUserDetail is required.")]
        public virtual bool InjectUserDetail
        {
            get
            {
                return this._InjectUserDetail;
            }
            set
            {
                this._InjectUserDetail = value;
                this.OnPropertyChanged("InjectUserDetail");
            }
        }

        /// <summary>
        /// There are no comments for Property PersonaBuilderId in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalName("PersonaBuilderId")]
        public virtual global::System.Nullable<global::System.Guid> PersonaBuilderId
        {
            get
            {
                return this._PersonaBuilderId;
            }
            set
            {
                this._PersonaBuilderId = value;
                this.OnPropertyChanged("PersonaBuilderId");
            }
        }

        /// <summary>
        /// There are no comments for Property RAGProtocolPromptOverride in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalName("RAGProtocolPromptOverride")]
        public virtual string RAGProtocolPromptOverride
        {
            get
            {
                return this._RAGProtocolPromptOverride;
            }
            set
            {
                this._RAGProtocolPromptOverride = value;
                this.OnPropertyChanged("RAGProtocolPromptOverride");
            }
        }

        /// <summary>
        /// There are no comments for Property PersonaBuilder in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalName("PersonaBuilder")]
        public virtual global::TELRIREX.ZalveRel.ODataApi.BusinessObjects.PersonaBuilder PersonaBuilder
        {
            get
            {
                return this._PersonaBuilder;
            }
            set
            {
                this._PersonaBuilder = value;
                this.OnPropertyChanged("PersonaBuilder");
            }
        }

        /// <summary>
        /// There are no comments for Property AIFunctions in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalName("AIFunctions")]
        public virtual Microsoft.OData.Client.DataServiceCollection<TELRIREX.ZalveRel.ODataApi.BusinessObjects.AIFunction> AIFunctions
        {
            get
            {
                return this._AIFunctions;
            }
            set
            {
                this._AIFunctions = value;
                this.OnPropertyChanged("AIFunctions");
            }
        }

        /// <summary>
        /// There are no comments for Property EmbeddingCollections in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalName("EmbeddingCollections")]
        public virtual Microsoft.OData.Client.DataServiceCollection<TELRIREX.ZalveRel.ODataApi.BusinessObjects.EmbeddingCollection> EmbeddingCollections
        {
            get
            {
                return this._EmbeddingCollections;
            }
            set
            {
                this._EmbeddingCollections = value;
                this.OnPropertyChanged("EmbeddingCollections");
            }
        }

        /// <summary>
        /// There are no comments for Property FileLinks in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalName("FileLinks")]
        public virtual Microsoft.OData.Client.DataServiceCollection<TELRIREX.ZalveRel.ODataApi.BusinessObjects.PersonaFileLink> FileLinks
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

        /// <summary>
        /// There are no comments for Property Files in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalName("Files")]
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

        /// <summary>
        /// There are no comments for Property Tags in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalName("Tags")]
        public virtual Microsoft.OData.Client.DataServiceCollection<TELRIREX.ZalveRel.ODataApi.BusinessObjects.PersonaTag> Tags
        {
            get
            {
                return this._Tags;
            }
            set
            {
                this._Tags = value;
                this.OnPropertyChanged("Tags");
            }
        }
        #endregion
    }
}
