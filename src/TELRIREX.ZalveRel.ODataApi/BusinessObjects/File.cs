namespace TELRIREX.ZalveRel.ODataApi.BusinessObjects
{
    #pragma warning disable 1591

    #region Query singleton helpers
    /// <summary>
    /// Provides the query singleton for File
    /// </summary>
    [global::Microsoft.OData.Client.OriginalNameAttribute("FileSingle")]
    public class FileSingle : global::Microsoft.OData.Client.DataServiceQuerySingle< global::TELRIREX.ZalveRel.ODataApi.BusinessObjects.File>
    {
        /// <summary>
        /// Initialize a new FileSingle object.
        /// </summary>
        public FileSingle(global::Microsoft.OData.Client.DataServiceContext context, string path)
            : base(context, path) {}
        /// <summary>
        /// Initialize a new FileSingle object.
        /// </summary>
        public FileSingle(global::Microsoft.OData.Client.DataServiceContext context, string path, bool isComposable)
            : base(context, path, isComposable) {}
        /// <summary>
        /// Initialize a new FileSingle object.
        /// </summary>
        public FileSingle(global::Microsoft.OData.Client.DataServiceQuerySingle<global::TELRIREX.ZalveRel.ODataApi.BusinessObjects.File> query)
            : base(query) {}
    }
    #endregion
    /// <summary>
    /// There are no comments for ZalveRel.Ai.Storage.Data.Entities.File in the schema.
    /// </summary>
    /// <KeyProperties>
    /// Id
    /// </KeyProperties>
    [Microsoft.OData.Client.KeyAttribute("Id")]
    [Microsoft.OData.Client.EntitySetAttribute("File")]
    [Microsoft.OData.Client.OriginalNameAttribute("File")]
    public partial class File : TELRIREX.ZalveRel.ODataApi.BusinessObjects.BaseObject
    {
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
        /// There are no comments for Property Blob in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [global::Microsoft.OData.Client.OriginalNameAttribute("Blob")]
        public virtual TELRIREX.ZalveRel.ODataApi.BusinessObjects.Blob Blob
        {
            get
            {
                return this._Blob;
            }
            set
            {
                this.OnBlobChanging(value);
                this._Blob = value;
                this.OnBlobChanged();
                this.OnPropertyChanged("Blob");
            }
        }
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private TELRIREX.ZalveRel.ODataApi.BusinessObjects.Blob _Blob;
        partial void OnBlobChanging(TELRIREX.ZalveRel.ODataApi.BusinessObjects.Blob value);
        partial void OnBlobChanged();
    }
    /// <summary>
    /// There are no comments for ZalveRel.Ai.Storage.Data.Entities.Blob in the schema.
    /// </summary>
    /// <KeyProperties>
    /// Id
    /// </KeyProperties>
    [Microsoft.OData.Client.KeyAttribute("Id")]
    [Microsoft.OData.Client.EntitySetAttribute("Blob")]
    [Microsoft.OData.Client.OriginalNameAttribute("Blob")]
    public partial class Blob : TELRIREX.ZalveRel.ODataApi.BusinessObjects.BaseObject
    {
        /// <summary>
        /// There are no comments for Property Size in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [global::Microsoft.OData.Client.OriginalNameAttribute("Size")]
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage="Size is required.")]
        public virtual long Size
        {
            get
            {
                return this._Size;
            }
            set
            {
                this.OnSizeChanging(value);
                this._Size = value;
                this.OnSizeChanged();
                this.OnPropertyChanged("Size");
            }
        }
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private long _Size;
        partial void OnSizeChanging(long value);
        partial void OnSizeChanged();
    }
    #pragma warning restore 1591
}
