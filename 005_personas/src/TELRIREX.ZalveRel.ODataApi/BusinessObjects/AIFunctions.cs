namespace TELRIREX.ZalveRel.ODataApi.BusinessObjects {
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
