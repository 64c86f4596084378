namespace TELRIREX.ZalveRel.ODataApi.BusinessObjects {
    [Microsoft.OData.Client.OriginalNameAttribute("AIFunctionSingle")]
    public class AIFunctionSingle : Microsoft.OData.Client.DataServiceQuerySingle<AIFunction> {
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private Microsoft.OData.Client.DataServiceQuery<Persona> _Personas;
        public AIFunctionSingle(Microsoft.OData.Client.DataServiceContext context, string path) : 
                base(context, path) {
        }
        public AIFunctionSingle(Microsoft.OData.Client.DataServiceContext context, string path, bool isComposable) : 
                base(context, path, isComposable) {
        }
        public AIFunctionSingle(Microsoft.OData.Client.DataServiceQuerySingle<AIFunction> query) : 
                base(query) {
        }
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("Personas")]
        public virtual Microsoft.OData.Client.DataServiceQuery<Persona> Personas {
            get {
                if ((this.IsComposable == false)) {
                    throw new System.NotSupportedException("The previous function is not composable.");
                }
                if ((this._Personas == null)) {
                    this._Personas = this.Context.CreateQuery<Persona>(this.GetPath("Personas"));
                }
                return this._Personas;
            }
        }
    }
    /// <summary>
    /// There are no comments for AIFunction in the schema.
    /// </summary>
    /// <KeyProperties>
    /// Id
    /// </KeyProperties>
    [Microsoft.OData.Client.KeyAttribute("Id")]
    [Microsoft.OData.Client.EntitySetAttribute("AIFunction")]
    [Microsoft.OData.Client.OriginalNameAttribute("AIFunction")]
    public abstract class AIFunction : BaseObject {
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _Name;
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _Description;
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private System.Guid _CreatedById;
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private System.DateTimeOffset _CreatedWhen;
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private System.Guid _LastModifiedById;
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private System.DateTimeOffset _LastModifiedWhen;
        /// <summary>
        /// There are no comments for Property Name in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("Name")]
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage="Name is required.")]
        public virtual string Name {
            get {
                return this._Name;
            }
            set {
                this._Name = value;
                this.OnPropertyChanged("Name");
            }
        }
        /// <summary>
        /// There are no comments for Property Description in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("Description")]
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage="Description is required.")]
        public virtual string Description {
            get {
                return this._Description;
            }
            set {
                this._Description = value;
                this.OnPropertyChanged("Description");
            }
        }
        /// <summary>
        /// There are no comments for Property CreatedById in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("CreatedById")]
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage="CreatedById is required.")]
        public virtual System.Guid CreatedById {
            get {
                return this._CreatedById;
            }
            set {
                this._CreatedById = value;
                this.OnPropertyChanged("CreatedById");
            }
        }
        /// <summary>
        /// There are no comments for Property CreatedWhen in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("CreatedWhen")]
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage="CreatedWhen is required.")]
        public virtual System.DateTimeOffset CreatedWhen {
            get {
                return this._CreatedWhen;
            }
            set {
                this._CreatedWhen = value;
                this.OnPropertyChanged("CreatedWhen");
            }
        }
        /// <summary>
        /// There are no comments for Property LastModifiedById in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("LastModifiedById")]
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage="LastModifiedById is required.")]
        public virtual System.Guid LastModifiedById {
            get {
                return this._LastModifiedById;
            }
            set {
                this._LastModifiedById = value;
                this.OnPropertyChanged("LastModifiedById");
            }
        }
        /// <summary>
        /// There are no comments for Property LastModifiedWhen in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("LastModifiedWhen")]
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage="LastModifiedWhen is required.")]
        public virtual System.DateTimeOffset LastModifiedWhen {
            get {
                return this._LastModifiedWhen;
            }
            set {
                this._LastModifiedWhen = value;
                this.OnPropertyChanged("LastModifiedWhen");
            }
        }
        /// <summary>
        /// Initializes a new AIFunction object.
        /// </summary>
        protected AIFunction() {
            this._Personas = new Microsoft.OData.Client.DataServiceCollection<Persona>(null, Microsoft.OData.Client.TrackingMode.None);
        }
        /// <summary>
        /// There are no comments for Personas in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("Personas")]
        public virtual Microsoft.OData.Client.DataServiceCollection<Persona> Personas {
            get {
                return this._Personas;
            }
            set {
                this._Personas = value;
                this.OnPropertyChanged("Personas");
            }
        }
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private Microsoft.OData.Client.DataServiceCollection<Persona> _Personas;
    }
    [Microsoft.OData.Client.OriginalNameAttribute("AIFunctionGroupSingle")]
    public class AIFunctionGroupSingle : Microsoft.OData.Client.DataServiceQuerySingle<AIFunctionGroup> {
        public AIFunctionGroupSingle(Microsoft.OData.Client.DataServiceContext context, string path) : 
                base(context, path) {
        }
        public AIFunctionGroupSingle(Microsoft.OData.Client.DataServiceContext context, string path, bool isComposable) : 
                base(context, path, isComposable) {
        }
        public AIFunctionGroupSingle(Microsoft.OData.Client.DataServiceQuerySingle<AIFunctionGroup> query) : 
                base(query) {
        }
    }
    /// <summary>
    /// There are no comments for AIFunctionGroup in the schema.
    /// </summary>
    /// <KeyProperties>
    /// Id
    /// </KeyProperties>
    [Microsoft.OData.Client.KeyAttribute("Id")]
    [Microsoft.OData.Client.EntitySetAttribute("AIFunctionGroup")]
    [Microsoft.OData.Client.OriginalNameAttribute("AIFunctionGroup")]
    public abstract class AIFunctionGroup : BaseObject {
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _Name;
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _Description;
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private System.Guid _CreatedById;
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private System.DateTimeOffset _CreatedWhen;
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private System.Guid _LastModifiedById;
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private System.DateTimeOffset _LastModifiedWhen;
        /// <summary>
        /// There are no comments for Property Name in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("Name")]
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage="Name is required.")]
        public virtual string Name {
            get {
                return this._Name;
            }
            set {
                this._Name = value;
                this.OnPropertyChanged("Name");
            }
        }
        /// <summary>
        /// There are no comments for Property Description in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("Description")]
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage="Description is required.")]
        public virtual string Description {
            get {
                return this._Description;
            }
            set {
                this._Description = value;
                this.OnPropertyChanged("Description");
            }
        }
        /// <summary>
        /// There are no comments for Property CreatedById in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("CreatedById")]
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage="CreatedById is required.")]
        public virtual System.Guid CreatedById {
            get {
                return this._CreatedById;
            }
            set {
                this._CreatedById = value;
                this.OnPropertyChanged("CreatedById");
            }
        }
        /// <summary>
        /// There are no comments for Property CreatedWhen in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("CreatedWhen")]
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage="CreatedWhen is required.")]
        public virtual System.DateTimeOffset CreatedWhen {
            get {
                return this._CreatedWhen;
            }
            set {
                this._CreatedWhen = value;
                this.OnPropertyChanged("CreatedWhen");
            }
        }
        /// <summary>
        /// There are no comments for Property LastModifiedById in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("LastModifiedById")]
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage="LastModifiedById is required.")]
        public virtual System.Guid LastModifiedById {
            get {
                return this._LastModifiedById;
            }
            set {
                this._LastModifiedById = value;
                this.OnPropertyChanged("LastModifiedById");
            }
        }
        /// <summary>
        /// There are no comments for Property LastModifiedWhen in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("LastModifiedWhen")]
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage="LastModifiedWhen is required.")]
        public virtual System.DateTimeOffset LastModifiedWhen {
            get {
                return this._LastModifiedWhen;
            }
            set {
                this._LastModifiedWhen = value;
                this.OnPropertyChanged("LastModifiedWhen");
            }
        }
        /// <summary>
        /// Initializes a new AIFunctionGroup object.
        /// </summary>
        protected AIFunctionGroup() {
        }
    }
    [Microsoft.OData.Client.OriginalNameAttribute("AIFunctionNativeDynamicSingle")]
    public class AIFunctionNativeDynamicSingle : Microsoft.OData.Client.DataServiceQuerySingle<AIFunctionNativeDynamic> {
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private AIFunctionNativeDynamicGroupSingle _Group;
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private Microsoft.OData.Client.DataServiceQuery<Persona> _Personas;
        public AIFunctionNativeDynamicSingle(Microsoft.OData.Client.DataServiceContext context, string path) : 
                base(context, path) {
        }
        public AIFunctionNativeDynamicSingle(Microsoft.OData.Client.DataServiceContext context, string path, bool isComposable) : 
                base(context, path, isComposable) {
        }
        public AIFunctionNativeDynamicSingle(Microsoft.OData.Client.DataServiceQuerySingle<AIFunctionNativeDynamic> query) : 
                base(query) {
        }
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("Group")]
        public virtual TELRIREX.ZalveRel.ODataApi.BusinessObjects.AIFunctionNativeDynamicGroupSingle Group {
            get {
                if ((this.IsComposable == false)) {
                    throw new System.NotSupportedException("The previous function is not composable.");
                }
                if ((this._Group == null)) {
                    this._Group = new TELRIREX.ZalveRel.ODataApi.BusinessObjects.AIFunctionNativeDynamicGroupSingle(this.Context, this.GetPath("Group"));
                }
                return this._Group;
            }
        }
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("Personas")]
        public virtual Microsoft.OData.Client.DataServiceQuery<Persona> Personas {
            get {
                if ((this.IsComposable == false)) {
                    throw new System.NotSupportedException("The previous function is not composable.");
                }
                if ((this._Personas == null)) {
                    this._Personas = this.Context.CreateQuery<Persona>(this.GetPath("Personas"));
                }
                return this._Personas;
            }
        }
    }
    /// <summary>
    /// There are no comments for AIFunctionNativeDynamic in the schema.
    /// </summary>
    /// <KeyProperties>
    /// Id
    /// </KeyProperties>
    [Microsoft.OData.Client.KeyAttribute("Id")]
    [Microsoft.OData.Client.EntitySetAttribute("AIFunctionNativeDynamic")]
    [Microsoft.OData.Client.OriginalNameAttribute("AIFunctionNativeDynamic")]
    public class AIFunctionNativeDynamic : AIFunction {
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private System.Guid _GroupId;
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private AIFunctionNativeDynamicGroup _Group;
        /// <summary>
        /// Create a new AIFunctionNativeDynamic object.
        /// </summary>
        /// <param name="ID">Initial value of Id.</param>
        /// <param name="name">Initial value of Name.</param>
        /// <param name="description">Initial value of Description.</param>
        /// <param name="createdById">Initial value of CreatedById.</param>
        /// <param name="createdWhen">Initial value of CreatedWhen.</param>
        /// <param name="lastModifiedById">Initial value of LastModifiedById.</param>
        /// <param name="lastModifiedWhen">Initial value of LastModifiedWhen.</param>
        /// <param name="groupId">Initial value of GroupId.</param>
        /// <param name="group">Initial value of Group.</param>
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public static AIFunctionNativeDynamic CreateAIFunctionNativeDynamic(System.Guid ID, string name, string description, System.Guid createdById, System.DateTimeOffset createdWhen, System.Guid lastModifiedById, System.DateTimeOffset lastModifiedWhen, System.Guid groupId, TELRIREX.ZalveRel.ODataApi.BusinessObjects.AIFunctionNativeDynamicGroup group) {
            TELRIREX.ZalveRel.ODataApi.BusinessObjects.AIFunctionNativeDynamic aIFunctionNativeDynamic = new TELRIREX.ZalveRel.ODataApi.BusinessObjects.AIFunctionNativeDynamic();
            aIFunctionNativeDynamic.Id = ID;
            aIFunctionNativeDynamic.Name = name;
            aIFunctionNativeDynamic.Description = description;
            aIFunctionNativeDynamic.CreatedById = createdById;
            aIFunctionNativeDynamic.CreatedWhen = createdWhen;
            aIFunctionNativeDynamic.LastModifiedById = lastModifiedById;
            aIFunctionNativeDynamic.LastModifiedWhen = lastModifiedWhen;
            aIFunctionNativeDynamic.GroupId = groupId;
            if ((group == null)) {
                throw new System.ArgumentNullException("group");
            }
            aIFunctionNativeDynamic.Group = group;
            return aIFunctionNativeDynamic;
        }
        /// <summary>
        /// There are no comments for Property GroupId in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("GroupId")]
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage="GroupId is required.")]
        public virtual System.Guid GroupId {
            get {
                return this._GroupId;
            }
            set {
                this._GroupId = value;
                this.OnPropertyChanged("GroupId");
            }
        }
        /// <summary>
        /// There are no comments for Property Group in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("Group")]
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage="Group is required.")]
        public virtual TELRIREX.ZalveRel.ODataApi.BusinessObjects.AIFunctionNativeDynamicGroup Group {
            get {
                return this._Group;
            }
            set {
                this._Group = value;
                this.OnPropertyChanged("Group");
            }
        }
        /// <summary>
        /// Initializes a new AIFunctionNativeDynamic object.
        /// </summary>
        public AIFunctionNativeDynamic() {
        }
    }
    [Microsoft.OData.Client.OriginalNameAttribute("AIFunctionNativeDynamicGroupSingle")]
    public class AIFunctionNativeDynamicGroupSingle : Microsoft.OData.Client.DataServiceQuerySingle<AIFunctionNativeDynamicGroup> {
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private Microsoft.OData.Client.DataServiceQuery<AIFunctionNativeDynamic> _Functions;
        public AIFunctionNativeDynamicGroupSingle(Microsoft.OData.Client.DataServiceContext context, string path) : 
                base(context, path) {
        }
        public AIFunctionNativeDynamicGroupSingle(Microsoft.OData.Client.DataServiceContext context, string path, bool isComposable) : 
                base(context, path, isComposable) {
        }
        public AIFunctionNativeDynamicGroupSingle(Microsoft.OData.Client.DataServiceQuerySingle<AIFunctionNativeDynamicGroup> query) : 
                base(query) {
        }
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("Functions")]
        public virtual Microsoft.OData.Client.DataServiceQuery<TELRIREX.ZalveRel.ODataApi.BusinessObjects.AIFunctionNativeDynamic> Functions {
            get {
                if ((this.IsComposable == false)) {
                    throw new System.NotSupportedException("The previous function is not composable.");
                }
                if ((this._Functions == null)) {
                    this._Functions = this.Context.CreateQuery<TELRIREX.ZalveRel.ODataApi.BusinessObjects.AIFunctionNativeDynamic>(this.GetPath("Functions"));
                }
                return this._Functions;
            }
        }
    }
    /// <summary>
    /// There are no comments for AIFunctionNativeDynamicGroup in the schema.
    /// </summary>
    /// <KeyProperties>
    /// Id
    /// </KeyProperties>
    [Microsoft.OData.Client.KeyAttribute("Id")]
    [Microsoft.OData.Client.EntitySetAttribute("AIFunctionNativeDynamicGroup")]
    [Microsoft.OData.Client.OriginalNameAttribute("AIFunctionNativeDynamicGroup")]
    public class AIFunctionNativeDynamicGroup : AIFunctionGroup {
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _PluginTypeFullName;
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private System.Guid _SourceCodeId;
        /// <summary>
        /// Create a new AIFunctionNativeDynamicGroup object.
        /// </summary>
        /// <param name="ID">Initial value of Id.</param>
        /// <param name="name">Initial value of Name.</param>
        /// <param name="description">Initial value of Description.</param>
        /// <param name="createdById">Initial value of CreatedById.</param>
        /// <param name="createdWhen">Initial value of CreatedWhen.</param>
        /// <param name="lastModifiedById">Initial value of LastModifiedById.</param>
        /// <param name="lastModifiedWhen">Initial value of LastModifiedWhen.</param>
        /// <param name="pluginTypeFullName">Initial value of PluginTypeFullName.</param>
        /// <param name="sourceCodeId">Initial value of SourceCodeId.</param>
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public static AIFunctionNativeDynamicGroup CreateAIFunctionNativeDynamicGroup(System.Guid ID, string name, string description, System.Guid createdById, System.DateTimeOffset createdWhen, System.Guid lastModifiedById, System.DateTimeOffset lastModifiedWhen, string pluginTypeFullName, System.Guid sourceCodeId) {
            TELRIREX.ZalveRel.ODataApi.BusinessObjects.AIFunctionNativeDynamicGroup aIFunctionNativeDynamicGroup = new TELRIREX.ZalveRel.ODataApi.BusinessObjects.AIFunctionNativeDynamicGroup();
            aIFunctionNativeDynamicGroup.Id = ID;
            aIFunctionNativeDynamicGroup.Name = name;
            aIFunctionNativeDynamicGroup.Description = description;
            aIFunctionNativeDynamicGroup.CreatedById = createdById;
            aIFunctionNativeDynamicGroup.CreatedWhen = createdWhen;
            aIFunctionNativeDynamicGroup.LastModifiedById = lastModifiedById;
            aIFunctionNativeDynamicGroup.LastModifiedWhen = lastModifiedWhen;
            aIFunctionNativeDynamicGroup.PluginTypeFullName = pluginTypeFullName;
            aIFunctionNativeDynamicGroup.SourceCodeId = sourceCodeId;
            return aIFunctionNativeDynamicGroup;
        }
        /// <summary>
        /// There are no comments for Property PluginTypeFullName in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("PluginTypeFullName")]
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage="PluginTypeFullName is required.")]
        public virtual string PluginTypeFullName {
            get {
                return this._PluginTypeFullName;
            }
            set {
                this._PluginTypeFullName = value;
                this.OnPropertyChanged("PluginTypeFullName");
            }
        }
        /// <summary>
        /// There are no comments for Property SourceCodeId in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("SourceCodeId")]
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage="SourceCodeId is required.")]
        public virtual System.Guid SourceCodeId {
            get {
                return this._SourceCodeId;
            }
            set {
                this._SourceCodeId = value;
                this.OnPropertyChanged("SourceCodeId");
            }
        }
        /// <summary>
        /// Initializes a new AIFunctionNativeDynamicGroup object.
        /// </summary>
        public AIFunctionNativeDynamicGroup() {
            this._Functions = new Microsoft.OData.Client.DataServiceCollection<AIFunctionNativeDynamic>(null, Microsoft.OData.Client.TrackingMode.None);
        }
        /// <summary>
        /// There are no comments for Functions in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("Functions")]
        public virtual Microsoft.OData.Client.DataServiceCollection<AIFunctionNativeDynamic> Functions {
            get {
                return this._Functions;
            }
            set {
                this._Functions = value;
                this.OnPropertyChanged("Functions");
            }
        }
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private Microsoft.OData.Client.DataServiceCollection<AIFunctionNativeDynamic> _Functions;
    }
    [Microsoft.OData.Client.OriginalNameAttribute("AIFunctionNativeStaticSingle")]
    public class AIFunctionNativeStaticSingle : Microsoft.OData.Client.DataServiceQuerySingle<AIFunctionNativeStatic> {
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private AIFunctionNativeStaticGroupSingle _Group;
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private Microsoft.OData.Client.DataServiceQuery<Persona> _Personas;
        public AIFunctionNativeStaticSingle(Microsoft.OData.Client.DataServiceContext context, string path) : 
                base(context, path) {
        }
        public AIFunctionNativeStaticSingle(Microsoft.OData.Client.DataServiceContext context, string path, bool isComposable) : 
                base(context, path, isComposable) {
        }
        public AIFunctionNativeStaticSingle(Microsoft.OData.Client.DataServiceQuerySingle<AIFunctionNativeStatic> query) : 
                base(query) {
        }
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("Group")]
        public virtual TELRIREX.ZalveRel.ODataApi.BusinessObjects.AIFunctionNativeStaticGroupSingle Group {
            get {
                if ((this.IsComposable == false)) {
                    throw new System.NotSupportedException("The previous function is not composable.");
                }
                if ((this._Group == null)) {
                    this._Group = new TELRIREX.ZalveRel.ODataApi.BusinessObjects.AIFunctionNativeStaticGroupSingle(this.Context, this.GetPath("Group"));
                }
                return this._Group;
            }
        }
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("Personas")]
        public virtual Microsoft.OData.Client.DataServiceQuery<Persona> Personas {
            get {
                if ((this.IsComposable == false)) {
                    throw new System.NotSupportedException("The previous function is not composable.");
                }
                if ((this._Personas == null)) {
                    this._Personas = this.Context.CreateQuery<Persona>(this.GetPath("Personas"));
                }
                return this._Personas;
            }
        }
    }
    /// <summary>
    /// There are no comments for AIFunctionNativeStatic in the schema.
    /// </summary>
    /// <KeyProperties>
    /// Id
    /// </KeyProperties>
    [Microsoft.OData.Client.KeyAttribute("Id")]
    [Microsoft.OData.Client.EntitySetAttribute("AIFunctionNativeStatic")]
    [Microsoft.OData.Client.OriginalNameAttribute("AIFunctionNativeStatic")]
    public class AIFunctionNativeStatic : AIFunction {
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private System.Guid _GroupId;
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private AIFunctionNativeStaticGroup _Group;
        /// <summary>
        /// Create a new AIFunctionNativeStatic object.
        /// </summary>
        /// <param name="ID">Initial value of Id.</param>
        /// <param name="name">Initial value of Name.</param>
        /// <param name="description">Initial value of Description.</param>
        /// <param name="createdById">Initial value of CreatedById.</param>
        /// <param name="createdWhen">Initial value of CreatedWhen.</param>
        /// <param name="lastModifiedById">Initial value of LastModifiedById.</param>
        /// <param name="lastModifiedWhen">Initial value of LastModifiedWhen.</param>
        /// <param name="groupId">Initial value of GroupId.</param>
        /// <param name="group">Initial value of Group.</param>
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public static AIFunctionNativeStatic CreateAIFunctionNativeStatic(System.Guid ID, string name, string description, System.Guid createdById, System.DateTimeOffset createdWhen, System.Guid lastModifiedById, System.DateTimeOffset lastModifiedWhen, System.Guid groupId, TELRIREX.ZalveRel.ODataApi.BusinessObjects.AIFunctionNativeStaticGroup group) {
            TELRIREX.ZalveRel.ODataApi.BusinessObjects.AIFunctionNativeStatic aIFunctionNativeStatic = new TELRIREX.ZalveRel.ODataApi.BusinessObjects.AIFunctionNativeStatic();
            aIFunctionNativeStatic.Id = ID;
            aIFunctionNativeStatic.Name = name;
            aIFunctionNativeStatic.Description = description;
            aIFunctionNativeStatic.CreatedById = createdById;
            aIFunctionNativeStatic.CreatedWhen = createdWhen;
            aIFunctionNativeStatic.LastModifiedById = lastModifiedById;
            aIFunctionNativeStatic.LastModifiedWhen = lastModifiedWhen;
            aIFunctionNativeStatic.GroupId = groupId;
            if ((group == null)) {
                throw new System.ArgumentNullException("group");
            }
            aIFunctionNativeStatic.Group = group;
            return aIFunctionNativeStatic;
        }
        /// <summary>
        /// There are no comments for Property GroupId in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("GroupId")]
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage="GroupId is required.")]
        public virtual System.Guid GroupId {
            get {
                return this._GroupId;
            }
            set {
                this._GroupId = value;
                this.OnPropertyChanged("GroupId");
            }
        }
        /// <summary>
        /// There are no comments for Property Group in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("Group")]
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage="Group is required.")]
        public virtual TELRIREX.ZalveRel.ODataApi.BusinessObjects.AIFunctionNativeStaticGroup Group {
            get {
                return this._Group;
            }
            set {
                this._Group = value;
                this.OnPropertyChanged("Group");
            }
        }
        /// <summary>
        /// Initializes a new AIFunctionNativeStatic object.
        /// </summary>
        public AIFunctionNativeStatic() {
        }
    }
    [Microsoft.OData.Client.OriginalNameAttribute("AIFunctionNativeStaticGroupSingle")]
    public class AIFunctionNativeStaticGroupSingle : Microsoft.OData.Client.DataServiceQuerySingle<AIFunctionNativeStaticGroup> {
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private Microsoft.OData.Client.DataServiceQuery<AIFunctionNativeStatic> _Functions;
        public AIFunctionNativeStaticGroupSingle(Microsoft.OData.Client.DataServiceContext context, string path) : 
                base(context, path) {
        }
        public AIFunctionNativeStaticGroupSingle(Microsoft.OData.Client.DataServiceContext context, string path, bool isComposable) : 
                base(context, path, isComposable) {
        }
        public AIFunctionNativeStaticGroupSingle(Microsoft.OData.Client.DataServiceQuerySingle<AIFunctionNativeStaticGroup> query) : 
                base(query) {
        }
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("Functions")]
        public virtual Microsoft.OData.Client.DataServiceQuery<TELRIREX.ZalveRel.ODataApi.BusinessObjects.AIFunctionNativeStatic> Functions {
            get {
                if ((this.IsComposable == false)) {
                    throw new System.NotSupportedException("The previous function is not composable.");
                }
                if ((this._Functions == null)) {
                    this._Functions = this.Context.CreateQuery<TELRIREX.ZalveRel.ODataApi.BusinessObjects.AIFunctionNativeStatic>(this.GetPath("Functions"));
                }
                return this._Functions;
            }
        }
    }
    /// <summary>
    /// There are no comments for AIFunctionNativeStaticGroup in the schema.
    /// </summary>
    /// <KeyProperties>
    /// Id
    /// </KeyProperties>
    [Microsoft.OData.Client.KeyAttribute("Id")]
    [Microsoft.OData.Client.EntitySetAttribute("AIFunctionNativeStaticGroup")]
    [Microsoft.OData.Client.OriginalNameAttribute("AIFunctionNativeStaticGroup")]
    public class AIFunctionNativeStaticGroup : AIFunctionGroup {
        /// <summary>
        /// Initializes a new AIFunctionNativeStaticGroup object.
        /// </summary>
        public AIFunctionNativeStaticGroup() {
            this._Functions = new Microsoft.OData.Client.DataServiceCollection<AIFunctionNativeStatic>(null, Microsoft.OData.Client.TrackingMode.None);
        }
        /// <summary>
        /// There are no comments for Functions in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("Functions")]
        public virtual Microsoft.OData.Client.DataServiceCollection<AIFunctionNativeStatic> Functions {
            get {
                return this._Functions;
            }
            set {
                this._Functions = value;
                this.OnPropertyChanged("Functions");
            }
        }
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private Microsoft.OData.Client.DataServiceCollection<AIFunctionNativeStatic> _Functions;
    }
    /// <summary>
    /// There are no comments for AIFunctionYaml in the schema.
    /// </summary>
    /// <KeyProperties>
    /// Id
    /// </KeyProperties>
    [Microsoft.OData.Client.KeyAttribute("Id")]
    [Microsoft.OData.Client.EntitySetAttribute("AIFunctionYaml")]
    [Microsoft.OData.Client.OriginalNameAttribute("AIFunctionYaml")]
    public class AIFunctionYaml : AIFunction {
    }
    /// <summary>
    /// There are no comments for AIFunctionYamlGroup in the schema.
    /// </summary>
    /// <KeyProperties>
    /// Id
    /// </KeyProperties>
    [Microsoft.OData.Client.KeyAttribute("Id")]
    [Microsoft.OData.Client.EntitySetAttribute("AIFunctionYamlGroup")]
    [Microsoft.OData.Client.OriginalNameAttribute("AIFunctionYamlGroup")]
    public class AIFunctionYamlGroup : AIFunctionGroup {
    }
}
