namespace TELRIREX.ZalveRel.ODataApi.BusinessObjects
{
    #pragma warning disable 1591


    /// <summary>
    /// There are no comments for ZalveRel.Ai.Storage.Data.Entities.ChatMessageUserFeedback in the schema.
    /// </summary>
    /// <KeyProperties>
    /// Id
    /// </KeyProperties>
    [Microsoft.OData.Client.KeyAttribute("Id")]
    [Microsoft.OData.Client.EntitySetAttribute("ChatMessageUserFeedback")]
    [Microsoft.OData.Client.OriginalNameAttribute("ChatMessageUserFeedback")]
    public partial class ChatMessageUserFeedback : TELRIREX.ZalveRel.ODataApi.BusinessObjects.UserFeedback
    {
        /// <summary>
        /// Create a new ChatMessageUserFeedback object.
        /// </summary>
        /// <param name="ID">Initial value of Id.</param>
        /// <param name="createdById">Initial value of CreatedById.</param>
        /// <param name="createdWhen">Initial value of CreatedWhen.</param>
        /// <param name="traits">Initial value of Traits.</param>
        /// <param name="chatMessageId">Initial value of ChatMessageId.</param>
        /// <param name="chatMessage">Initial value of ChatMessage.</param>
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public static ChatMessageUserFeedback CreateChatMessageUserFeedback(System.Guid ID, System.Guid createdById, System.DateTimeOffset createdWhen, TELRIREX.ZalveRel.ODataApi.BusinessObjects.UserFeedbackTraits traits, System.Guid chatMessageId, TELRIREX.ZalveRel.ODataApi.BusinessObjects.ChatMessage chatMessage)
        {
            TELRIREX.ZalveRel.ODataApi.BusinessObjects.ChatMessageUserFeedback chatMessageUserFeedback = new TELRIREX.ZalveRel.ODataApi.BusinessObjects.ChatMessageUserFeedback();
            chatMessageUserFeedback.Id = ID;
            chatMessageUserFeedback.CreatedById = createdById;
            chatMessageUserFeedback.CreatedWhen = createdWhen;
            chatMessageUserFeedback.Traits = traits;
            chatMessageUserFeedback.ChatMessageId = chatMessageId;
            if ((chatMessage == null))
            {
                throw new System.ArgumentNullException("chatMessage");
            }
            chatMessageUserFeedback.ChatMessage = chatMessage;
            return chatMessageUserFeedback;
        }
        /// <summary>
        /// There are no comments for Property ChatMessageId in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [global::Microsoft.OData.Client.OriginalNameAttribute("ChatMessageId")]
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage="ChatMessageId is required.")]
        public virtual System.Guid ChatMessageId
        {
            get
            {
                return this._ChatMessageId;
            }
            set
            {
                this.OnChatMessageIdChanging(value);
                this._ChatMessageId = value;
                this.OnChatMessageIdChanged();
                this.OnPropertyChanged("ChatMessageId");
            }
        }
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private System.Guid _ChatMessageId;
        partial void OnChatMessageIdChanging(System.Guid value);
        partial void OnChatMessageIdChanged();
        /// <summary>
        /// There are no comments for Property ChatMessage in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [global::Microsoft.OData.Client.OriginalNameAttribute("ChatMessage")]
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage="ChatMessage is required.")]
        public virtual TELRIREX.ZalveRel.ODataApi.BusinessObjects.ChatMessage ChatMessage
        {
            get
            {
                return this._ChatMessage;
            }
            set
            {
                this.OnChatMessageChanging(value);
                this._ChatMessage = value;
                this.OnChatMessageChanged();
                this.OnPropertyChanged("ChatMessage");
            }
        }
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private TELRIREX.ZalveRel.ODataApi.BusinessObjects.ChatMessage _ChatMessage;
        partial void OnChatMessageChanging(TELRIREX.ZalveRel.ODataApi.BusinessObjects.ChatMessage value);
        partial void OnChatMessageChanged();
    }
    #region Query singleton helpers
    /// <summary>
    /// Provides the query singleton for ChatSession
    /// </summary>
    [global::Microsoft.OData.Client.OriginalNameAttribute("ChatSessionSingle")]
    public class ChatSessionSingle : global::Microsoft.OData.Client.DataServiceQuerySingle< global::TELRIREX.ZalveRel.ODataApi.BusinessObjects.ChatSession>
    {
        /// <summary>
        /// Initialize a new ChatSessionSingle object.
        /// </summary>
        public ChatSessionSingle(global::Microsoft.OData.Client.DataServiceContext context, string path)
            : base(context, path) {}
        /// <summary>
        /// Initialize a new ChatSessionSingle object.
        /// </summary>
        public ChatSessionSingle(global::Microsoft.OData.Client.DataServiceContext context, string path, bool isComposable)
            : base(context, path, isComposable) {}
        /// <summary>
        /// Initialize a new ChatSessionSingle object.
        /// </summary>
        public ChatSessionSingle(global::Microsoft.OData.Client.DataServiceQuerySingle<global::TELRIREX.ZalveRel.ODataApi.BusinessObjects.ChatSession> query)
            : base(query) {}
        /// <summary>
        /// There are no comments for Persona in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [global::Microsoft.OData.Client.OriginalNameAttribute("Persona")]
        public virtual TELRIREX.ZalveRel.ODataApi.BusinessObjects.PersonaSingle Persona
        {
            get
            {
                if ((this.IsComposable == false))
                {
                    throw new System.NotSupportedException("The previous function is not composable.");
                }
                if ((this._Persona == null))
                {
                    this._Persona = new TELRIREX.ZalveRel.ODataApi.BusinessObjects.PersonaSingle(this.Context, this.GetPath("Persona"));
                }
                return this._Persona;
            }
        }
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private TELRIREX.ZalveRel.ODataApi.BusinessObjects.PersonaSingle _Persona;
        /// <summary>
        /// There are no comments for FileLinks in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [global::Microsoft.OData.Client.OriginalNameAttribute("FileLinks")]
        public virtual global::Microsoft.OData.Client.DataServiceQuery<global::TELRIREX.ZalveRel.ODataApi.BusinessObjects.ChatSessionFileLink> FileLinks
        {
            get
            {
                if ((this.IsComposable == false))
                {
                    throw new System.NotSupportedException("The previous function is not composable.");
                }
                if ((this._FileLinks == null))
                {
                    this._FileLinks = this.Context.CreateQuery<TELRIREX.ZalveRel.ODataApi.BusinessObjects.ChatSessionFileLink>(this.GetPath("FileLinks"));
                }
                return this._FileLinks;
            }
        }
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private global::Microsoft.OData.Client.DataServiceQuery<TELRIREX.ZalveRel.ODataApi.BusinessObjects.ChatSessionFileLink> _FileLinks;
        /// <summary>
        /// There are no comments for Files in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [global::Microsoft.OData.Client.OriginalNameAttribute("Files")]
        public virtual global::Microsoft.OData.Client.DataServiceQuery<TELRIREX.ZalveRel.ODataApi.BusinessObjects.File> Files
        {
            get
            {
                if ((this.IsComposable == false))
                {
                    throw new System.NotSupportedException("The previous function is not composable.");
                }
                if ((this._Files == null))
                {
                    this._Files = this.Context.CreateQuery<TELRIREX.ZalveRel.ODataApi.BusinessObjects.File>(this.GetPath("Files"));
                }
                return this._Files;
            }
        }
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private global::Microsoft.OData.Client.DataServiceQuery<TELRIREX.ZalveRel.ODataApi.BusinessObjects.File> _Files;
        /// <summary>
        /// There are no comments for Messages in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [global::Microsoft.OData.Client.OriginalNameAttribute("Messages")]
        public virtual global::Microsoft.OData.Client.DataServiceQuery<TELRIREX.ZalveRel.ODataApi.BusinessObjects.ChatMessage> Messages
        {
            get
            {
                if ((this.IsComposable == false))
                {
                    throw new System.NotSupportedException("The previous function is not composable.");
                }
                if ((this._Messages == null))
                {
                    this._Messages = this.Context.CreateQuery<TELRIREX.ZalveRel.ODataApi.BusinessObjects.ChatMessage>(this.GetPath("Messages"));
                }
                return this._Messages;
            }
        }
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private global::Microsoft.OData.Client.DataServiceQuery<TELRIREX.ZalveRel.ODataApi.BusinessObjects.ChatMessage> _Messages;
        /// <summary>
        /// There are no comments for Tags in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [global::Microsoft.OData.Client.OriginalNameAttribute("Tags")]
        public virtual global::Microsoft.OData.Client.DataServiceQuery<TELRIREX.ZalveRel.ODataApi.BusinessObjects.ChatSessionTag> Tags
        {
            get
            {
                if ((this.IsComposable == false))
                {
                    throw new System.NotSupportedException("The previous function is not composable.");
                }
                if ((this._Tags == null))
                {
                    this._Tags = this.Context.CreateQuery<TELRIREX.ZalveRel.ODataApi.BusinessObjects.ChatSessionTag>(this.GetPath("Tags"));
                }
                return this._Tags;
            }
        }
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private global::Microsoft.OData.Client.DataServiceQuery<TELRIREX.ZalveRel.ODataApi.BusinessObjects.ChatSessionTag> _Tags;
    }
    #endregion
    /// <summary>
    /// There are no comments for ZalveRel.Ai.Storage.Data.Entities.ChatSession in the schema.
    /// </summary>
    /// <KeyProperties>
    /// Id
    /// </KeyProperties>
    [Microsoft.OData.Client.KeyAttribute("Id")]
    [Microsoft.OData.Client.EntitySetAttribute("ChatSession")]
    [Microsoft.OData.Client.OriginalNameAttribute("ChatSession")]
    public partial class ChatSession : TELRIREX.ZalveRel.ODataApi.BusinessObjects.BaseObject
    {
        /// <summary>
        /// Create a new ChatSession object.
        /// </summary>
        /// <param name="ID">Initial value of Id.</param>
        /// <param name="createdById">Initial value of CreatedById.</param>
        /// <param name="createdWhen">Initial value of CreatedWhen.</param>
        /// <param name="lastActivityWhen">Initial value of LastActivityWhen.</param>
        /// <param name="personaId">Initial value of PersonaId.</param>
        /// <param name="persona">Initial value of Persona.</param>
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public static ChatSession CreateChatSession(System.Guid ID, System.Guid createdById, System.DateTimeOffset createdWhen, System.DateTimeOffset lastActivityWhen, System.Guid personaId, TELRIREX.ZalveRel.ODataApi.BusinessObjects.Persona persona)
        {
            TELRIREX.ZalveRel.ODataApi.BusinessObjects.ChatSession chatSession = new TELRIREX.ZalveRel.ODataApi.BusinessObjects.ChatSession();
            chatSession.Id = ID;
            chatSession.CreatedById = createdById;
            chatSession.CreatedWhen = createdWhen;
            chatSession.LastActivityWhen = lastActivityWhen;
            chatSession.PersonaId = personaId;
            if ((persona == null))
            {
                throw new System.ArgumentNullException("persona");
            }
            chatSession.Persona = persona;
            return chatSession;
        }
        /// <summary>
        /// There are no comments for Property Name in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [global::Microsoft.OData.Client.OriginalNameAttribute("Name")]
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
        /// There are no comments for Property LastActivityWhen in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [global::Microsoft.OData.Client.OriginalNameAttribute("LastActivityWhen")]
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage="LastActivityWhen is required.")]
        public virtual System.DateTimeOffset LastActivityWhen
        {
            get
            {
                return this._LastActivityWhen;
            }
            set
            {
                this.OnLastActivityWhenChanging(value);
                this._LastActivityWhen = value;
                this.OnLastActivityWhenChanged();
                this.OnPropertyChanged("LastActivityWhen");
            }
        }
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private System.DateTimeOffset _LastActivityWhen;
        partial void OnLastActivityWhenChanging(System.DateTimeOffset value);
        partial void OnLastActivityWhenChanged();
        /// <summary>
        /// There are no comments for Property PersonaId in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [global::Microsoft.OData.Client.OriginalNameAttribute("PersonaId")]
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage="PersonaId is required.")]
        public virtual System.Guid PersonaId
        {
            get
            {
                return this._PersonaId;
            }
            set
            {
                this.OnPersonaIdChanging(value);
                this._PersonaId = value;
                this.OnPersonaIdChanged();
                this.OnPropertyChanged("PersonaId");
            }
        }
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private System.Guid _PersonaId;
        partial void OnPersonaIdChanging(System.Guid value);
        partial void OnPersonaIdChanged();
        /// <summary>
        /// There are no comments for Property Persona in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [global::Microsoft.OData.Client.OriginalNameAttribute("Persona")]
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage="Persona is required.")]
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
        public virtual Microsoft.OData.Client.DataServiceCollection<TELRIREX.ZalveRel.ODataApi.BusinessObjects.ChatSessionFileLink> FileLinks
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
        private Microsoft.OData.Client.DataServiceCollection<TELRIREX.ZalveRel.ODataApi.BusinessObjects.ChatSessionFileLink> _FileLinks = new Microsoft.OData.Client.DataServiceCollection<TELRIREX.ZalveRel.ODataApi.BusinessObjects.ChatSessionFileLink>(null, Microsoft.OData.Client.TrackingMode.None);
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
        /// <summary>
        /// There are no comments for Property Messages in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [global::Microsoft.OData.Client.OriginalNameAttribute("Messages")]
        public virtual Microsoft.OData.Client.DataServiceCollection<TELRIREX.ZalveRel.ODataApi.BusinessObjects.ChatMessage> Messages
        {
            get
            {
                return this._Messages;
            }
            set
            {
                this._Messages = value;
                this.OnPropertyChanged("Messages");
            }
        }
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private Microsoft.OData.Client.DataServiceCollection<TELRIREX.ZalveRel.ODataApi.BusinessObjects.ChatMessage> _Messages = new Microsoft.OData.Client.DataServiceCollection<TELRIREX.ZalveRel.ODataApi.BusinessObjects.ChatMessage>(null, Microsoft.OData.Client.TrackingMode.None);
        /// <summary>
        /// There are no comments for Property Tags in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [global::Microsoft.OData.Client.OriginalNameAttribute("Tags")]
        public virtual Microsoft.OData.Client.DataServiceCollection<TELRIREX.ZalveRel.ODataApi.BusinessObjects.ChatSessionTag> Tags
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
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private Microsoft.OData.Client.DataServiceCollection<TELRIREX.ZalveRel.ODataApi.BusinessObjects.ChatSessionTag> _Tags = new Microsoft.OData.Client.DataServiceCollection<TELRIREX.ZalveRel.ODataApi.BusinessObjects.ChatSessionTag>(null, Microsoft.OData.Client.TrackingMode.None);
    }
    #region Query singleton helpers
    /// <summary>
    /// Provides the query singleton for ChatSessionFileLink
    /// </summary>
    [global::Microsoft.OData.Client.OriginalNameAttribute("ChatSessionFileLinkSingle")]
    public class ChatSessionFileLinkSingle : global::Microsoft.OData.Client.DataServiceQuerySingle< global::TELRIREX.ZalveRel.ODataApi.BusinessObjects.ChatSessionFileLink>
    {
        /// <summary>
        /// Initialize a new ChatSessionFileLinkSingle object.
        /// </summary>
        public ChatSessionFileLinkSingle(global::Microsoft.OData.Client.DataServiceContext context, string path)
            : base(context, path) {}
        /// <summary>
        /// Initialize a new ChatSessionFileLinkSingle object.
        /// </summary>
        public ChatSessionFileLinkSingle(global::Microsoft.OData.Client.DataServiceContext context, string path, bool isComposable)
            : base(context, path, isComposable) {}
        /// <summary>
        /// Initialize a new ChatSessionFileLinkSingle object.
        /// </summary>
        public ChatSessionFileLinkSingle(global::Microsoft.OData.Client.DataServiceQuerySingle<global::TELRIREX.ZalveRel.ODataApi.BusinessObjects.ChatSessionFileLink> query)
            : base(query) {}
        /// <summary>
        /// There are no comments for ChatSession in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [global::Microsoft.OData.Client.OriginalNameAttribute("ChatSession")]
        public virtual TELRIREX.ZalveRel.ODataApi.BusinessObjects.ChatSessionSingle ChatSession
        {
            get
            {
                if ((this.IsComposable == false))
                {
                    throw new System.NotSupportedException("The previous function is not composable.");
                }
                if ((this._ChatSession == null))
                {
                    this._ChatSession = new TELRIREX.ZalveRel.ODataApi.BusinessObjects.ChatSessionSingle(this.Context, this.GetPath("ChatSession"));
                }
                return this._ChatSession;
            }
        }
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private TELRIREX.ZalveRel.ODataApi.BusinessObjects.ChatSessionSingle _ChatSession;
        /// <summary>
        /// There are no comments for File in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [global::Microsoft.OData.Client.OriginalNameAttribute("File")]
        public virtual TELRIREX.ZalveRel.ODataApi.BusinessObjects.FileSingle File
        {
            get
            {
                if ((this.IsComposable == false))
                {
                    throw new System.NotSupportedException("The previous function is not composable.");
                }
                if ((this._File == null))
                {
                    this._File = new TELRIREX.ZalveRel.ODataApi.BusinessObjects.FileSingle(this.Context, this.GetPath("File"));
                }
                return this._File;
            }
        }
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private TELRIREX.ZalveRel.ODataApi.BusinessObjects.FileSingle _File;
    }
    #endregion
    /// <summary>
    /// There are no comments for ZalveRel.Ai.Storage.Data.Entities.ChatSessionFileLink in the schema.
    /// </summary>
    /// <KeyProperties>
    /// Id
    /// </KeyProperties>
    [Microsoft.OData.Client.KeyAttribute("Id")]
    [Microsoft.OData.Client.EntitySetAttribute("ChatSessionFileLink")]
    [Microsoft.OData.Client.OriginalNameAttribute("ChatSessionFileLink")]
    public partial class ChatSessionFileLink : TELRIREX.ZalveRel.ODataApi.BusinessObjects.FileLink
    {
        /// <summary>
        /// Create a new ChatSessionFileLink object.
        /// </summary>
        /// <param name="ID">Initial value of Id.</param>
        /// <param name="mode">Initial value of Mode.</param>
        /// <param name="chatSessionId">Initial value of ChatSessionId.</param>
        /// <param name="fileId">Initial value of FileId.</param>
        /// <param name="chatSession">Initial value of ChatSession.</param>
        /// <param name="file">Initial value of File.</param>
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public static ChatSessionFileLink CreateChatSessionFileLink(System.Guid ID, TELRIREX.ZalveRel.ODataApi.BusinessObjects.FileLinkMode mode, System.Guid chatSessionId, System.Guid fileId, TELRIREX.ZalveRel.ODataApi.BusinessObjects.ChatSession chatSession, TELRIREX.ZalveRel.ODataApi.BusinessObjects.File file)
        {
            TELRIREX.ZalveRel.ODataApi.BusinessObjects.ChatSessionFileLink chatSessionFileLink = new TELRIREX.ZalveRel.ODataApi.BusinessObjects.ChatSessionFileLink();
            chatSessionFileLink.Id = ID;
            chatSessionFileLink.Mode = mode;
            chatSessionFileLink.ChatSessionId = chatSessionId;
            chatSessionFileLink.FileId = fileId;
            if ((chatSession == null))
            {
                throw new System.ArgumentNullException("chatSession");
            }
            chatSessionFileLink.ChatSession = chatSession;
            if ((file == null))
            {
                throw new System.ArgumentNullException("file");
            }
            chatSessionFileLink.File = file;
            return chatSessionFileLink;
        }
        /// <summary>
        /// There are no comments for Property ChatSessionId in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [global::Microsoft.OData.Client.OriginalNameAttribute("ChatSessionId")]
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage="ChatSessionId is required.")]
        public virtual System.Guid ChatSessionId
        {
            get
            {
                return this._ChatSessionId;
            }
            set
            {
                this.OnChatSessionIdChanging(value);
                this._ChatSessionId = value;
                this.OnChatSessionIdChanged();
                this.OnPropertyChanged("ChatSessionId");
            }
        }
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private System.Guid _ChatSessionId;
        partial void OnChatSessionIdChanging(System.Guid value);
        partial void OnChatSessionIdChanged();
        /// <summary>
        /// There are no comments for Property FileId in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [global::Microsoft.OData.Client.OriginalNameAttribute("FileId")]
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage="FileId is required.")]
        public virtual System.Guid FileId
        {
            get
            {
                return this._FileId;
            }
            set
            {
                this.OnFileIdChanging(value);
                this._FileId = value;
                this.OnFileIdChanged();
                this.OnPropertyChanged("FileId");
            }
        }
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private System.Guid _FileId;
        partial void OnFileIdChanging(System.Guid value);
        partial void OnFileIdChanged();
        /// <summary>
        /// There are no comments for Property ChatSession in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [global::Microsoft.OData.Client.OriginalNameAttribute("ChatSession")]
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage="ChatSession is required.")]
        public virtual TELRIREX.ZalveRel.ODataApi.BusinessObjects.ChatSession ChatSession
        {
            get
            {
                return this._ChatSession;
            }
            set
            {
                this.OnChatSessionChanging(value);
                this._ChatSession = value;
                this.OnChatSessionChanged();
                this.OnPropertyChanged("ChatSession");
            }
        }
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private TELRIREX.ZalveRel.ODataApi.BusinessObjects.ChatSession _ChatSession;
        partial void OnChatSessionChanging(TELRIREX.ZalveRel.ODataApi.BusinessObjects.ChatSession value);
        partial void OnChatSessionChanged();
        /// <summary>
        /// There are no comments for Property File in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [global::Microsoft.OData.Client.OriginalNameAttribute("File")]
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage="File is required.")]
        public virtual TELRIREX.ZalveRel.ODataApi.BusinessObjects.File File
        {
            get
            {
                return this._File;
            }
            set
            {
                this.OnFileChanging(value);
                this._File = value;
                this.OnFileChanged();
                this.OnPropertyChanged("File");
            }
        }
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private TELRIREX.ZalveRel.ODataApi.BusinessObjects.File _File;
        partial void OnFileChanging(TELRIREX.ZalveRel.ODataApi.BusinessObjects.File value);
        partial void OnFileChanged();
    }
    #region Query singleton helpers
    /// <summary>
    /// Provides the query singleton for ChatSessionTag
    /// </summary>
    [global::Microsoft.OData.Client.OriginalNameAttribute("ChatSessionTagSingle")]
    public class ChatSessionTagSingle : global::Microsoft.OData.Client.DataServiceQuerySingle< global::TELRIREX.ZalveRel.ODataApi.BusinessObjects.ChatSessionTag>
    {
        /// <summary>
        /// Initialize a new ChatSessionTagSingle object.
        /// </summary>
        public ChatSessionTagSingle(global::Microsoft.OData.Client.DataServiceContext context, string path)
            : base(context, path) {}
        /// <summary>
        /// Initialize a new ChatSessionTagSingle object.
        /// </summary>
        public ChatSessionTagSingle(global::Microsoft.OData.Client.DataServiceContext context, string path, bool isComposable)
            : base(context, path, isComposable) {}
        /// <summary>
        /// Initialize a new ChatSessionTagSingle object.
        /// </summary>
        public ChatSessionTagSingle(global::Microsoft.OData.Client.DataServiceQuerySingle<global::TELRIREX.ZalveRel.ODataApi.BusinessObjects.ChatSessionTag> query)
            : base(query) {}
    }
    #endregion
    /// <summary>
    /// There are no comments for ZalveRel.Ai.Storage.Data.Entities.ChatSessionTag in the schema.
    /// </summary>
    /// <KeyProperties>
    /// Id
    /// </KeyProperties>
    [Microsoft.OData.Client.KeyAttribute("Id")]
    [Microsoft.OData.Client.EntitySetAttribute("ChatSessionTag")]
    [Microsoft.OData.Client.OriginalNameAttribute("ChatSessionTag")]
    public partial class ChatSessionTag : TELRIREX.ZalveRel.ODataApi.BusinessObjects.Tag
    {
        /// <summary>
        /// Create a new ChatSessionTag object.
        /// </summary>
        /// <param name="ID">Initial value of Id.</param>
        /// <param name="fullName">Initial value of FullName.</param>
        /// <param name="name">Initial value of Name.</param>
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public static ChatSessionTag CreateChatSessionTag(System.Guid ID, string fullName, string name)
        {
            TELRIREX.ZalveRel.ODataApi.BusinessObjects.ChatSessionTag chatSessionTag = new TELRIREX.ZalveRel.ODataApi.BusinessObjects.ChatSessionTag();
            chatSessionTag.Id = ID;
            chatSessionTag.FullName = fullName;
            chatSessionTag.Name = name;
            return chatSessionTag;
        }
        /// <summary>
        /// There are no comments for Property ParentId in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [global::Microsoft.OData.Client.OriginalNameAttribute("ParentId")]
        public virtual System.Nullable<System.Guid> ParentId
        {
            get
            {
                return this._ParentId;
            }
            set
            {
                this.OnParentIdChanging(value);
                this._ParentId = value;
                this.OnParentIdChanged();
                this.OnPropertyChanged("ParentId");
            }
        }
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private System.Nullable<System.Guid> _ParentId;
        partial void OnParentIdChanging(System.Nullable<System.Guid> value);
        partial void OnParentIdChanged();
    }
    #pragma warning restore 1591
}
