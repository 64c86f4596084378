namespace TELRIREX.ZalveRel.ODataApi {
    using System;
    using System.Linq;
    using Microsoft.OData.Client;
    
    
    /// <summary>
    /// There are no comments for ODataContainer in the schema.
    /// </summary>
    [Microsoft.OData.Client.OriginalNameAttribute("ODataContainer")]
    public partial class ODataContainer : Microsoft.OData.Client.DataServiceContext {
        
        /// <summary>
        /// Initialize a new ODataContainer object.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public ODataContainer(System.Uri serviceRoot) : 
                this(serviceRoot, ODataProtocolVersion.V4) {
        }
        
        /// <summary>
        /// Initialize a new ODataContainer object.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public ODataContainer(System.Uri serviceRoot, ODataProtocolVersion protocolVersion) : 
                base(serviceRoot, protocolVersion) {
            this.ResolveName = new System.Func<System.Type, string>(this.ResolveNameFromType);
            this.ResolveType = new System.Func<string, System.Type>(this.ResolveTypeFromName);
            this.Format.LoadServiceModel = GeneratedEdmModel.GetInstance;
            this.Format.UseJson();
        }

        #region Functions
        /// <summary>
        /// Function to resolve a type from the specified type name.
        /// </summary>
        /// <param name="typeName">Type to resolve.</param>
        /// <returns>The type to use when serializing/deserializing.</returns>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        protected System.Type ResolveTypeFromName(string typeName) {
            System.Type resolvedType = this.DefaultResolveType(typeName, "DevExpress.Persistent.BaseImpl.EF.PermissionPolicy", "TELRIREX.ZalveRel.DevExpress.Persistent.BaseImpl.EF.PermissionPolicy");
            if ((resolvedType != null)) {
                return resolvedType;
            }
            resolvedType = this.DefaultResolveType(typeName, "DevExpress.Persistent.BaseImpl.EF", "TELRIREX.ZalveRel.DevExpress.Persistent.BaseImpl.EF");
            if ((resolvedType != null)) {
                return resolvedType;
            }
            resolvedType = this.DefaultResolveType(typeName, "ODataApi.BusinessObjects", "TELRIREX.ZalveRel.ODataApi.BusinessObjects");
            if ((resolvedType != null)) {
                return resolvedType;
            }
            resolvedType = this.DefaultResolveType(typeName, "ODataApi", "TELRIREX.ZalveRel.ODataApi");
            if ((resolvedType != null)) {
                return resolvedType;
            }
            return null;
        }
        
        /// <summary>
        /// Function to resolve the server type name to use for a specified type.
        /// </summary>
        /// <param name="clientType">Client type to resolve.</param>
        /// <returns>The name of the type that should correspond to the client type.</returns>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        protected string ResolveNameFromType(System.Type clientType) {
            Microsoft.OData.Client.OriginalNameAttribute originalNameAttribute =
                    ((Microsoft.OData.Client.OriginalNameAttribute)(Microsoft.OData.Client.Utility.GetCustomAttributes(clientType, typeof(Microsoft.OData.Client.OriginalNameAttribute), true).SingleOrDefault()));
            if (clientType.Namespace.Equals("TELRIREX.ZalveRel.DevExpress.Persistent.BaseImpl.EF.PermissionPolicy", System.StringComparison.Ordinal)) {
                if ((originalNameAttribute != null)) {
                    return string.Concat("DevExpress.Persistent.BaseImpl.EF.PermissionPolicy.", originalNameAttribute.OriginalName);
                }
                return string.Concat("DevExpress.Persistent.BaseImpl.EF.PermissionPolicy.", clientType.Name);
            }
            if (clientType.Namespace.Equals("TELRIREX.ZalveRel.DevExpress.Persistent.BaseImpl.EF", System.StringComparison.Ordinal)) {
                if ((originalNameAttribute != null)) {
                    return string.Concat("DevExpress.Persistent.BaseImpl.EF.", originalNameAttribute.OriginalName);
                }
                return string.Concat("DevExpress.Persistent.BaseImpl.EF.", clientType.Name);
            }
            if (clientType.Namespace.Equals("TELRIREX.ZalveRel.ODataApi.BusinessObjects", System.StringComparison.Ordinal)) {
                if ((originalNameAttribute != null)) {
                    return string.Concat("ODataApi.BusinessObjects.", originalNameAttribute.OriginalName);
                }
                return string.Concat("ODataApi.BusinessObjects.", clientType.Name);
            }
            if (clientType.Namespace.Equals("TELRIREX.ZalveRel.ODataApi", System.StringComparison.Ordinal)) {
                if ((originalNameAttribute != null)) {
                    return string.Concat("ODataApi.", originalNameAttribute.OriginalName);
                }
                return string.Concat("ODataApi.", clientType.Name);
            }
            if ((originalNameAttribute != null)) {
                return string.Concat(clientType.Namespace, ".", originalNameAttribute.OriginalName);
            }
            return clientType.FullName;
        }
        #endregion

        #region Containers
        /// <summary>
        /// There are no comments for AIFunction in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private DataServiceQuery<TELRIREX.ZalveRel.ODataApi.BusinessObjects.AIFunction> _AIFunction;

        /// <summary>
        /// There are no comments for AIFunction in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("AIFunction")]
        public virtual DataServiceQuery<TELRIREX.ZalveRel.ODataApi.BusinessObjects.AIFunction> AIFunction {
            get {
                if ((this._AIFunction == null)) {
                    this._AIFunction = base.CreateQuery<TELRIREX.ZalveRel.ODataApi.BusinessObjects.AIFunction>("AIFunction");
                }
                return this._AIFunction;
            }
        }
        
        /// <summary>
        /// There are no comments for AIFunctionGroup in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private DataServiceQuery<TELRIREX.ZalveRel.ODataApi.BusinessObjects.AIFunctionGroup> _AIFunctionGroup;

        /// <summary>
        /// There are no comments for AIFunctionGroup in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("AIFunctionGroup")]
        public virtual DataServiceQuery<TELRIREX.ZalveRel.ODataApi.BusinessObjects.AIFunctionGroup> AIFunctionGroup {
            get {
                if ((this._AIFunctionGroup == null)) {
                    this._AIFunctionGroup = base.CreateQuery<TELRIREX.ZalveRel.ODataApi.BusinessObjects.AIFunctionGroup>("AIFunctionGroup");
                }
                return this._AIFunctionGroup;
            }
        }
        
        /// <summary>
        /// There are no comments for AIFunctionNativeDynamic in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private DataServiceQuery<TELRIREX.ZalveRel.ODataApi.BusinessObjects.AIFunctionNativeDynamic> _AIFunctionNativeDynamic;

        /// <summary>
        /// There are no comments for AIFunctionNativeDynamic in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("AIFunctionNativeDynamic")]
        public virtual DataServiceQuery<TELRIREX.ZalveRel.ODataApi.BusinessObjects.AIFunctionNativeDynamic> AIFunctionNativeDynamic {
            get {
                if ((this._AIFunctionNativeDynamic == null)) {
                    this._AIFunctionNativeDynamic = base.CreateQuery<TELRIREX.ZalveRel.ODataApi.BusinessObjects.AIFunctionNativeDynamic>("AIFunctionNativeDynamic");
                }
                return this._AIFunctionNativeDynamic;
            }
        }
        
        /// <summary>
        /// There are no comments for AIFunctionNativeDynamicGroup in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private DataServiceQuery<TELRIREX.ZalveRel.ODataApi.BusinessObjects.AIFunctionNativeDynamicGroup> _AIFunctionNativeDynamicGroup;

        /// <summary>
        /// There are no comments for AIFunctionNativeDynamicGroup in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("AIFunctionNativeDynamicGroup")]
        public virtual DataServiceQuery<TELRIREX.ZalveRel.ODataApi.BusinessObjects.AIFunctionNativeDynamicGroup> AIFunctionNativeDynamicGroup {
            get {
                if ((this._AIFunctionNativeDynamicGroup == null)) {
                    this._AIFunctionNativeDynamicGroup = base.CreateQuery<TELRIREX.ZalveRel.ODataApi.BusinessObjects.AIFunctionNativeDynamicGroup>("AIFunctionNativeDynamicGroup");
                }
                return this._AIFunctionNativeDynamicGroup;
            }
        }
        
        /// <summary>
        /// There are no comments for AIFunctionNativeStatic in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private DataServiceQuery<TELRIREX.ZalveRel.ODataApi.BusinessObjects.AIFunctionNativeStatic> _AIFunctionNativeStatic;

        /// <summary>
        /// There are no comments for AIFunctionNativeStatic in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("AIFunctionNativeStatic")]
        public virtual DataServiceQuery<TELRIREX.ZalveRel.ODataApi.BusinessObjects.AIFunctionNativeStatic> AIFunctionNativeStatic {
            get {
                if ((this._AIFunctionNativeStatic == null)) {
                    this._AIFunctionNativeStatic = base.CreateQuery<TELRIREX.ZalveRel.ODataApi.BusinessObjects.AIFunctionNativeStatic>("AIFunctionNativeStatic");
                }
                return this._AIFunctionNativeStatic;
            }
        }
        
        /// <summary>
        /// There are no comments for AIFunctionNativeStaticGroup in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private DataServiceQuery<TELRIREX.ZalveRel.ODataApi.BusinessObjects.AIFunctionNativeStaticGroup> _AIFunctionNativeStaticGroup;

        /// <summary>
        /// There are no comments for AIFunctionNativeStaticGroup in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("AIFunctionNativeStaticGroup")]
        public virtual DataServiceQuery<TELRIREX.ZalveRel.ODataApi.BusinessObjects.AIFunctionNativeStaticGroup> AIFunctionNativeStaticGroup {
            get {
                if ((this._AIFunctionNativeStaticGroup == null)) {
                    this._AIFunctionNativeStaticGroup = base.CreateQuery<TELRIREX.ZalveRel.ODataApi.BusinessObjects.AIFunctionNativeStaticGroup>("AIFunctionNativeStaticGroup");
                }
                return this._AIFunctionNativeStaticGroup;
            }
        }
        
        /// <summary>
        /// There are no comments for AIFunctionYaml in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private DataServiceQuery<TELRIREX.ZalveRel.ODataApi.BusinessObjects.AIFunctionYaml> _AIFunctionYaml;

        /// <summary>
        /// There are no comments for AIFunctionYaml in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("AIFunctionYaml")]
        public virtual DataServiceQuery<TELRIREX.ZalveRel.ODataApi.BusinessObjects.AIFunctionYaml> AIFunctionYaml {
            get {
                if ((this._AIFunctionYaml == null)) {
                    this._AIFunctionYaml = base.CreateQuery<TELRIREX.ZalveRel.ODataApi.BusinessObjects.AIFunctionYaml>("AIFunctionYaml");
                }
                return this._AIFunctionYaml;
            }
        }
        
        /// <summary>
        /// There are no comments for AIFunctionYamlGroup in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private DataServiceQuery<TELRIREX.ZalveRel.ODataApi.BusinessObjects.AIFunctionYamlGroup> _AIFunctionYamlGroup;

        /// <summary>
        /// There are no comments for AIFunctionYamlGroup in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("AIFunctionYamlGroup")]
        public virtual DataServiceQuery<TELRIREX.ZalveRel.ODataApi.BusinessObjects.AIFunctionYamlGroup> AIFunctionYamlGroup {
            get {
                if ((this._AIFunctionYamlGroup == null)) {
                    this._AIFunctionYamlGroup = base.CreateQuery<TELRIREX.ZalveRel.ODataApi.BusinessObjects.AIFunctionYamlGroup>("AIFunctionYamlGroup");
                }
                return this._AIFunctionYamlGroup;
            }
        }
        
        /// <summary>
        /// There are no comments for Blob in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private DataServiceQuery<TELRIREX.ZalveRel.ODataApi.BusinessObjects.Blob> _Blob;

        /// <summary>
        /// There are no comments for Blob in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("Blob")]
        public virtual DataServiceQuery<TELRIREX.ZalveRel.ODataApi.BusinessObjects.Blob> Blob {
            get {
                if ((this._Blob == null)) {
                    this._Blob = base.CreateQuery<TELRIREX.ZalveRel.ODataApi.BusinessObjects.Blob>("Blob");
                }
                return this._Blob;
            }
        }
        
        /// <summary>
        /// There are no comments for UserFeedback in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private DataServiceQuery<TELRIREX.ZalveRel.ODataApi.BusinessObjects.UserFeedback> _UserFeedback;

        /// <summary>
        /// There are no comments for UserFeedback in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("UserFeedback")]
        public virtual DataServiceQuery<TELRIREX.ZalveRel.ODataApi.BusinessObjects.UserFeedback> UserFeedback {
            get {
                if ((this._UserFeedback == null)) {
                    this._UserFeedback = base.CreateQuery<TELRIREX.ZalveRel.ODataApi.BusinessObjects.UserFeedback>("UserFeedback");
                }
                return this._UserFeedback;
            }
        }
        
        /// <summary>
        /// There are no comments for ChatMessageUserFeedback in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private DataServiceQuery<TELRIREX.ZalveRel.ODataApi.BusinessObjects.ChatMessageUserFeedback> _ChatMessageUserFeedback;

        /// <summary>
        /// There are no comments for ChatMessageUserFeedback in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("ChatMessageUserFeedback")]
        public virtual DataServiceQuery<TELRIREX.ZalveRel.ODataApi.BusinessObjects.ChatMessageUserFeedback> ChatMessageUserFeedback {
            get {
                if ((this._ChatMessageUserFeedback == null)) {
                    this._ChatMessageUserFeedback = base.CreateQuery<TELRIREX.ZalveRel.ODataApi.BusinessObjects.ChatMessageUserFeedback>("ChatMessageUserFeedback");
                }
                return this._ChatMessageUserFeedback;
            }
        }
        
        /// <summary>
        /// There are no comments for ChatMessage in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private DataServiceQuery<TELRIREX.ZalveRel.ODataApi.BusinessObjects.ChatMessage> _ChatMessage;

        /// <summary>
        /// There are no comments for ChatMessage in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("ChatMessage")]
        public virtual DataServiceQuery<TELRIREX.ZalveRel.ODataApi.BusinessObjects.ChatMessage> ChatMessage {
            get {
                if ((this._ChatMessage == null)) {
                    this._ChatMessage = base.CreateQuery<TELRIREX.ZalveRel.ODataApi.BusinessObjects.ChatMessage>("ChatMessage");
                }
                return this._ChatMessage;
            }
        }
        
        /// <summary>
        /// There are no comments for ChatSession in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private DataServiceQuery<TELRIREX.ZalveRel.ODataApi.BusinessObjects.ChatSession> _ChatSession;

        /// <summary>
        /// There are no comments for ChatSession in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("ChatSession")]
        public virtual DataServiceQuery<TELRIREX.ZalveRel.ODataApi.BusinessObjects.ChatSession> ChatSession {
            get {
                if ((this._ChatSession == null)) {
                    this._ChatSession = base.CreateQuery<TELRIREX.ZalveRel.ODataApi.BusinessObjects.ChatSession>("ChatSession");
                }
                return this._ChatSession;
            }
        }
        
        /// <summary>
        /// There are no comments for File in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private DataServiceQuery<TELRIREX.ZalveRel.ODataApi.BusinessObjects.File> _File;

        /// <summary>
        /// There are no comments for File in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("File")]
        public virtual DataServiceQuery<TELRIREX.ZalveRel.ODataApi.BusinessObjects.File> File {
            get {
                if ((this._File == null)) {
                    this._File = base.CreateQuery<TELRIREX.ZalveRel.ODataApi.BusinessObjects.File>("File");
                }
                return this._File;
            }
        }
        
        /// <summary>
        /// There are no comments for FileLink in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private DataServiceQuery<TELRIREX.ZalveRel.ODataApi.BusinessObjects.FileLink> _FileLink;

        /// <summary>
        /// There are no comments for FileLink in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("FileLink")]
        public virtual DataServiceQuery<TELRIREX.ZalveRel.ODataApi.BusinessObjects.FileLink> FileLink {
            get {
                if ((this._FileLink == null)) {
                    this._FileLink = base.CreateQuery<TELRIREX.ZalveRel.ODataApi.BusinessObjects.FileLink>("FileLink");
                }
                return this._FileLink;
            }
        }
        
        /// <summary>
        /// There are no comments for ChatSessionFileLink in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private DataServiceQuery<TELRIREX.ZalveRel.ODataApi.BusinessObjects.ChatSessionFileLink> _ChatSessionFileLink;

        /// <summary>
        /// There are no comments for ChatSessionFileLink in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("ChatSessionFileLink")]
        public virtual DataServiceQuery<TELRIREX.ZalveRel.ODataApi.BusinessObjects.ChatSessionFileLink> ChatSessionFileLink {
            get {
                if ((this._ChatSessionFileLink == null)) {
                    this._ChatSessionFileLink = base.CreateQuery<TELRIREX.ZalveRel.ODataApi.BusinessObjects.ChatSessionFileLink>("ChatSessionFileLink");
                }
                return this._ChatSessionFileLink;
            }
        }
        
        /// <summary>
        /// There are no comments for PersonaBuilderFileLink in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private DataServiceQuery<TELRIREX.ZalveRel.ODataApi.BusinessObjects.PersonaBuilderFileLink> _PersonaBuilderFileLink;

        /// <summary>
        /// There are no comments for PersonaBuilderFileLink in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("PersonaBuilderFileLink")]
        public virtual DataServiceQuery<TELRIREX.ZalveRel.ODataApi.BusinessObjects.PersonaBuilderFileLink> PersonaBuilderFileLink {
            get {
                if ((this._PersonaBuilderFileLink == null)) {
                    this._PersonaBuilderFileLink = base.CreateQuery<TELRIREX.ZalveRel.ODataApi.BusinessObjects.PersonaBuilderFileLink>("PersonaBuilderFileLink");
                }
                return this._PersonaBuilderFileLink;
            }
        }
        
        /// <summary>
        /// There are no comments for PersonaFileLink in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private DataServiceQuery<TELRIREX.ZalveRel.ODataApi.BusinessObjects.PersonaFileLink> _PersonaFileLink;

        /// <summary>
        /// There are no comments for PersonaFileLink in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("PersonaFileLink")]
        public virtual DataServiceQuery<TELRIREX.ZalveRel.ODataApi.BusinessObjects.PersonaFileLink> PersonaFileLink {
            get {
                if ((this._PersonaFileLink == null)) {
                    this._PersonaFileLink = base.CreateQuery<TELRIREX.ZalveRel.ODataApi.BusinessObjects.PersonaFileLink>("PersonaFileLink");
                }
                return this._PersonaFileLink;
            }
        }
        
        /// <summary>
        /// There are no comments for Persona in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private DataServiceQuery<TELRIREX.ZalveRel.ODataApi.BusinessObjects.Persona> _Persona;

        /// <summary>
        /// There are no comments for Persona in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("Persona")]
        public virtual DataServiceQuery<TELRIREX.ZalveRel.ODataApi.BusinessObjects.Persona> Persona {
            get {
                if ((this._Persona == null)) {
                    this._Persona = base.CreateQuery<TELRIREX.ZalveRel.ODataApi.BusinessObjects.Persona>("Persona");
                }
                return this._Persona;
            }
        }
        
        /// <summary>
        /// There are no comments for PersonaBuilder in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private DataServiceQuery<TELRIREX.ZalveRel.ODataApi.BusinessObjects.PersonaBuilder> _PersonaBuilder;

        /// <summary>
        /// There are no comments for PersonaBuilder in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("PersonaBuilder")]
        public virtual DataServiceQuery<TELRIREX.ZalveRel.ODataApi.BusinessObjects.PersonaBuilder> PersonaBuilder {
            get {
                if ((this._PersonaBuilder == null)) {
                    this._PersonaBuilder = base.CreateQuery<TELRIREX.ZalveRel.ODataApi.BusinessObjects.PersonaBuilder>("PersonaBuilder");
                }
                return this._PersonaBuilder;
            }
        }
        
        /// <summary>
        /// There are no comments for Tag in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private DataServiceQuery<TELRIREX.ZalveRel.ODataApi.BusinessObjects.Tag> _Tag;

        /// <summary>
        /// There are no comments for Tag in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("Tag")]
        public virtual DataServiceQuery<TELRIREX.ZalveRel.ODataApi.BusinessObjects.Tag> Tag {
            get {
                if ((this._Tag == null)) {
                    this._Tag = base.CreateQuery<TELRIREX.ZalveRel.ODataApi.BusinessObjects.Tag>("Tag");
                }
                return this._Tag;
            }
        }
        
        /// <summary>
        /// There are no comments for BlobTag in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private DataServiceQuery<TELRIREX.ZalveRel.ODataApi.BusinessObjects.BlobTag> _BlobTag;

        /// <summary>
        /// There are no comments for BlobTag in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("BlobTag")]
        public virtual DataServiceQuery<TELRIREX.ZalveRel.ODataApi.BusinessObjects.BlobTag> BlobTag {
            get {
                if ((this._BlobTag == null)) {
                    this._BlobTag = base.CreateQuery<TELRIREX.ZalveRel.ODataApi.BusinessObjects.BlobTag>("BlobTag");
                }
                return this._BlobTag;
            }
        }
        
        /// <summary>
        /// There are no comments for ChatMessageTag in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private DataServiceQuery<TELRIREX.ZalveRel.ODataApi.BusinessObjects.ChatMessageTag> _ChatMessageTag;

        /// <summary>
        /// There are no comments for ChatMessageTag in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("ChatMessageTag")]
        public virtual DataServiceQuery<TELRIREX.ZalveRel.ODataApi.BusinessObjects.ChatMessageTag> ChatMessageTag {
            get {
                if ((this._ChatMessageTag == null)) {
                    this._ChatMessageTag = base.CreateQuery<TELRIREX.ZalveRel.ODataApi.BusinessObjects.ChatMessageTag>("ChatMessageTag");
                }
                return this._ChatMessageTag;
            }
        }
        
        /// <summary>
        /// There are no comments for ChatSessionTag in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private DataServiceQuery<TELRIREX.ZalveRel.ODataApi.BusinessObjects.ChatSessionTag> _ChatSessionTag;

        /// <summary>
        /// There are no comments for ChatSessionTag in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("ChatSessionTag")]
        public virtual DataServiceQuery<TELRIREX.ZalveRel.ODataApi.BusinessObjects.ChatSessionTag> ChatSessionTag {
            get {
                if ((this._ChatSessionTag == null)) {
                    this._ChatSessionTag = base.CreateQuery<TELRIREX.ZalveRel.ODataApi.BusinessObjects.ChatSessionTag>("ChatSessionTag");
                }
                return this._ChatSessionTag;
            }
        }
        
        /// <summary>
        /// There are no comments for PersonaTag in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private DataServiceQuery<TELRIREX.ZalveRel.ODataApi.BusinessObjects.PersonaTag> _PersonaTag;

        /// <summary>
        /// There are no comments for PersonaTag in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("PersonaTag")]
        public virtual DataServiceQuery<TELRIREX.ZalveRel.ODataApi.BusinessObjects.PersonaTag> PersonaTag {
            get {
                if ((this._PersonaTag == null)) {
                    this._PersonaTag = base.CreateQuery<TELRIREX.ZalveRel.ODataApi.BusinessObjects.PersonaTag>("PersonaTag");
                }
                return this._PersonaTag;
            }
        }
        
        /// <summary>
        /// There are no comments for AIFunction in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public virtual void AddToAIFunction(TELRIREX.ZalveRel.ODataApi.BusinessObjects.AIFunction aIFunction) {
            base.AddObject("AIFunction", aIFunction);
        }
        
        /// <summary>
        /// There are no comments for AIFunctionGroup in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public virtual void AddToAIFunctionGroup(TELRIREX.ZalveRel.ODataApi.BusinessObjects.AIFunctionGroup aIFunctionGroup) {
            base.AddObject("AIFunctionGroup", aIFunctionGroup);
        }
        
        /// <summary>
        /// There are no comments for AIFunctionNativeDynamic in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public virtual void AddToAIFunctionNativeDynamic(TELRIREX.ZalveRel.ODataApi.BusinessObjects.AIFunctionNativeDynamic aIFunctionNativeDynamic) {
            base.AddObject("AIFunctionNativeDynamic", aIFunctionNativeDynamic);
        }
        
        /// <summary>
        /// There are no comments for AIFunctionNativeDynamicGroup in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public virtual void AddToAIFunctionNativeDynamicGroup(TELRIREX.ZalveRel.ODataApi.BusinessObjects.AIFunctionNativeDynamicGroup aIFunctionNativeDynamicGroup) {
            base.AddObject("AIFunctionNativeDynamicGroup", aIFunctionNativeDynamicGroup);
        }
        
        /// <summary>
        /// There are no comments for AIFunctionNativeStatic in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public virtual void AddToAIFunctionNativeStatic(TELRIREX.ZalveRel.ODataApi.BusinessObjects.AIFunctionNativeStatic aIFunctionNativeStatic) {
            base.AddObject("AIFunctionNativeStatic", aIFunctionNativeStatic);
        }
        
        /// <summary>
        /// There are no comments for AIFunctionNativeStaticGroup in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public virtual void AddToAIFunctionNativeStaticGroup(TELRIREX.ZalveRel.ODataApi.BusinessObjects.AIFunctionNativeStaticGroup aIFunctionNativeStaticGroup) {
            base.AddObject("AIFunctionNativeStaticGroup", aIFunctionNativeStaticGroup);
        }
        
        /// <summary>
        /// There are no comments for AIFunctionYaml in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public virtual void AddToAIFunctionYaml(TELRIREX.ZalveRel.ODataApi.BusinessObjects.AIFunctionYaml aIFunctionYaml) {
            base.AddObject("AIFunctionYaml", aIFunctionYaml);
        }
        
        /// <summary>
        /// There are no comments for AIFunctionYamlGroup in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public virtual void AddToAIFunctionYamlGroup(TELRIREX.ZalveRel.ODataApi.BusinessObjects.AIFunctionYamlGroup aIFunctionYamlGroup) {
            base.AddObject("AIFunctionYamlGroup", aIFunctionYamlGroup);
        }
        
        /// <summary>
        /// There are no comments for Blob in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public virtual void AddToBlob(TELRIREX.ZalveRel.ODataApi.BusinessObjects.Blob blob) {
            base.AddObject("Blob", blob);
        }
        
        /// <summary>
        /// There are no comments for UserFeedback in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public virtual void AddToUserFeedback(TELRIREX.ZalveRel.ODataApi.BusinessObjects.UserFeedback userFeedback) {
            base.AddObject("UserFeedback", userFeedback);
        }
        
        /// <summary>
        /// There are no comments for ChatMessageUserFeedback in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public virtual void AddToChatMessageUserFeedback(TELRIREX.ZalveRel.ODataApi.BusinessObjects.ChatMessageUserFeedback chatMessageUserFeedback) {
            base.AddObject("ChatMessageUserFeedback", chatMessageUserFeedback);
        }
        
        /// <summary>
        /// There are no comments for ChatMessage in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public virtual void AddToChatMessage(TELRIREX.ZalveRel.ODataApi.BusinessObjects.ChatMessage chatMessage) {
            base.AddObject("ChatMessage", chatMessage);
        }
        
        /// <summary>
        /// There are no comments for ChatSession in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public virtual void AddToChatSession(TELRIREX.ZalveRel.ODataApi.BusinessObjects.ChatSession chatSession) {
            base.AddObject("ChatSession", chatSession);
        }
        
        /// <summary>
        /// There are no comments for File in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public virtual void AddToFile(TELRIREX.ZalveRel.ODataApi.BusinessObjects.File file) {
            base.AddObject("File", file);
        }
        
        /// <summary>
        /// There are no comments for FileLink in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public virtual void AddToFileLink(TELRIREX.ZalveRel.ODataApi.BusinessObjects.FileLink fileLink) {
            base.AddObject("FileLink", fileLink);
        }
        
        /// <summary>
        /// There are no comments for ChatSessionFileLink in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public virtual void AddToChatSessionFileLink(TELRIREX.ZalveRel.ODataApi.BusinessObjects.ChatSessionFileLink chatSessionFileLink) {
            base.AddObject("ChatSessionFileLink", chatSessionFileLink);
        }
        
        /// <summary>
        /// There are no comments for PersonaBuilderFileLink in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public virtual void AddToPersonaBuilderFileLink(TELRIREX.ZalveRel.ODataApi.BusinessObjects.PersonaBuilderFileLink personaBuilderFileLink) {
            base.AddObject("PersonaBuilderFileLink", personaBuilderFileLink);
        }
        
        /// <summary>
        /// There are no comments for PersonaFileLink in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public virtual void AddToPersonaFileLink(TELRIREX.ZalveRel.ODataApi.BusinessObjects.PersonaFileLink personaFileLink) {
            base.AddObject("PersonaFileLink", personaFileLink);
        }
        
        /// <summary>
        /// There are no comments for Persona in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public virtual void AddToPersona(TELRIREX.ZalveRel.ODataApi.BusinessObjects.Persona persona) {
            base.AddObject("Persona", persona);
        }
        
        /// <summary>
        /// There are no comments for PersonaBuilder in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public virtual void AddToPersonaBuilder(TELRIREX.ZalveRel.ODataApi.BusinessObjects.PersonaBuilder personaBuilder) {
            base.AddObject("PersonaBuilder", personaBuilder);
        }
        
        /// <summary>
        /// There are no comments for Tag in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public virtual void AddToTag(TELRIREX.ZalveRel.ODataApi.BusinessObjects.Tag tag) {
            base.AddObject("Tag", tag);
        }
        
        /// <summary>
        /// There are no comments for BlobTag in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public virtual void AddToBlobTag(TELRIREX.ZalveRel.ODataApi.BusinessObjects.BlobTag blobTag) {
            base.AddObject("BlobTag", blobTag);
        }
        
        /// <summary>
        /// There are no comments for ChatMessageTag in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public virtual void AddToChatMessageTag(TELRIREX.ZalveRel.ODataApi.BusinessObjects.ChatMessageTag chatMessageTag) {
            base.AddObject("ChatMessageTag", chatMessageTag);
        }
        
        /// <summary>
        /// There are no comments for ChatSessionTag in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public virtual void AddToChatSessionTag(TELRIREX.ZalveRel.ODataApi.BusinessObjects.ChatSessionTag chatSessionTag) {
            base.AddObject("ChatSessionTag", chatSessionTag);
        }
        
        /// <summary>
        /// There are no comments for PersonaTag in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public virtual void AddToPersonaTag(TELRIREX.ZalveRel.ODataApi.BusinessObjects.PersonaTag personaTag) {
            base.AddObject("PersonaTag", personaTag);
        }
        #endregion
        
        /// <summary>
        /// Configures DeleteLinkUriOption to RelatedKeyAsSegment for DevExpress OData Web API compatibility.
        /// </summary>
        /// <returns>Returns the same instance of ODataContainer class.</returns>
        public ODataContainer ConfigureDeleteLinkUriOptionForDevExpressODataCompatability() {
            this.DeleteLinkUriOption = DeleteLinkUriOption.RelatedKeyAsSegment;
            return this;
        }
        
        /// <summary>
        /// Configures queries to not use identity resolution, not populate change-tracking, and not track entities returned from queries.
        /// </summary>
        /// <returns>Returns the same instance of ODataContainer class.</returns>
        public ODataContainer ConfigureNoTracking() {
            this.MergeOption = MergeOption.NoTracking;
            return this;
        }
        
        /// <summary>
        /// Configures responses to include results annotated with metadata that includes the most commonly used annotations.
        /// https://docs.oasis-open.org/odata/odata-json-format/v4.01/odata-json-format-v4.01.html#sec_Minimalmetadata
        /// </summary>
        /// <returns>Returns the same instance of ODataContainer class.</returns>
        /// <remarks>
        /// Registers SendingRequest2 event handler that enforces client to ask for Minimal metadata in responses.
        /// </remarks>
        public ODataContainer ConfigureResponseMetadataMinimal() {
            this.SendingRequest2 += OnSendingRequest2SetAcceptHeaderToODataMetadataMinimal;
            return this;
        }
        
        /// <summary>
        /// Event handler for setting Accept header to application/json; odata.metadata=minimal.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="eventArgs">Event data.</param>
        private static void OnSendingRequest2SetAcceptHeaderToODataMetadataMinimal(object sender, Microsoft.OData.Client.SendingRequest2EventArgs eventArgs) {
            eventArgs.RequestMessage.SetHeader("Accept", "application/json; odata.metadata=minimal");
        }
        
        /// <summary>
        /// Detaches all entities currently tracked by EntityTracker.
        /// </summary>
        public void ClearEntityTracker() {
            foreach (var entityDescriptor in EntityTracker.Entities.ToList()) {
                Detach(entityDescriptor.Entity);
            }
        }
        
        /// <summary>
        /// There are no comments for Schema EdmModel.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private abstract class GeneratedEdmModel {
			
            [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
            private const string filePath = "ODataApiCsdl.xml";
            
            [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
            private static global::Microsoft.OData.Edm.IEdmModel ParsedModel = LoadModelFromString();
            
            [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
            public static global::Microsoft.OData.Edm.IEdmModel GetInstance() {
                return ParsedModel;
            }
            
            [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
            private static global::Microsoft.OData.Edm.IEdmModel LoadModelFromString() {
				global::System.Xml.XmlReader reader = CreateXmlReader();
                try {
                    global::System.Collections.Generic.IEnumerable<global::Microsoft.OData.Edm.Validation.EdmError> errors;
					global::Microsoft.OData.Edm.IEdmModel edmModel;
                    if (!global::Microsoft.OData.Edm.Csdl.CsdlReader.TryParse(reader, false, out edmModel, out errors)) {
                        global::System.Text.StringBuilder errorMessageBuilder = new global::System.Text.StringBuilder();
                        foreach (global::Microsoft.OData.Edm.Validation.EdmError error in errors) {
							errorMessageBuilder.Append(error.ErrorMessage);
							errorMessageBuilder.Append("; ");
                        }
                        throw new global::System.InvalidOperationException(errorMessageBuilder.ToString());
                    }
                    return edmModel;
                }
                finally {
                    ((global::System.IDisposable)(reader)).Dispose();
                }
            }

			[System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
			private static global::System.Xml.XmlReader CreateXmlReader(string edmxToParse) {
				return global::System.Xml.XmlReader.Create(new global::System.IO.StringReader(edmxToParse));
			}
			
			[System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
			private static global::System.Xml.XmlReader CreateXmlReader() {
                try
                {
        			var executingAssembly = global::System.Reflection.Assembly.GetExecutingAssembly();
        			// The manifest resource name should end in the file path, but could contains additional sub-folders.
                    var filePathInAssembly = executingAssembly.GetManifestResourceNames().Single(str => str.EndsWith(filePath));
                    return global::System.Xml.XmlReader.Create(new global::System.IO.StreamReader(executingAssembly.GetManifestResourceStream(filePathInAssembly)));
                }
                catch (global::System.Xml.XmlException e)
                {
                    throw new global::System.Xml.XmlException("Failed to create an XmlReader from the stream. Check if the resource exists.", e);
                }
			}
        }
    }
}
