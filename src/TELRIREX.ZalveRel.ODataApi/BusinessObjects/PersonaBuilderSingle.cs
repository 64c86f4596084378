namespace TELRIREX.ZalveRel.ODataApi.BusinessObjects
{
    #pragma warning disable 1591

        /// <summary>
        /// There are no comments for PersonaBuilderSingle in the schema.
        /// </summary>
        [Microsoft.OData.Client.OriginalNameAttribute("PersonaBuilderSingle")]
        public class PersonaBuilderSingle : Microsoft.OData.Client.DataServiceQuerySingle<PersonaBuilder>
        {
            [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
            private PersonaSingle _Persona;
            [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
            private Microsoft.OData.Client.DataServiceQuery<PersonaBuilderFileLink> _FileLinks;
            [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
            private Microsoft.OData.Client.DataServiceQuery<File> _Files;

            public PersonaBuilderSingle(Microsoft.OData.Client.DataServiceContext context, string path)
                : base(context, path)
            {
            }

            public PersonaBuilderSingle(Microsoft.OData.Client.DataServiceContext context, string path, bool isComposable)
                : base(context, path, isComposable)
            {
            }

            public PersonaBuilderSingle(Microsoft.OData.Client.DataServiceQuerySingle<PersonaBuilder> query)
                : base(query)
            {
            }

            [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
            [Microsoft.OData.Client.OriginalNameAttribute("Persona")]
            public virtual PersonaSingle Persona
            {
                get
                {
                    if (!this.IsComposable)
                    {
                        throw new System.NotSupportedException("The previous function is not composable.");
                    }
                    if ((this._Persona == null))
                    {
                        this._Persona = new PersonaSingle(this.Context, this.GetPath("Persona"));
                    }
                    return this._Persona;
                }
            }

            [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
            [Microsoft.OData.Client.OriginalNameAttribute("FileLinks")]
            public virtual Microsoft.OData.Client.DataServiceQuery<PersonaBuilderFileLink> FileLinks
            {
                get
                {
                    if (!this.IsComposable)
                    {
                        throw new System.NotSupportedException("The previous function is not composable.");
                    }
                    if ((this._FileLinks == null))
                    {
                        this._FileLinks = this.Context.CreateQuery<PersonaBuilderFileLink>(GetPath("FileLinks"));
                    }
                    return this._FileLinks;
                }
            }

            [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
            [Microsoft.OData.Client.OriginalNameAttribute("Files")]
            public virtual Microsoft.OData.Client.DataServiceQuery<File> Files
            {
                get
                {
                    if (!this.IsComposable)
                    {
                        throw new System.NotSupportedException("The previous function is not composable.");
                    }
                    if ((this._Files == null))
                    {
                        this._Files = this.Context.CreateQuery<File>(GetPath("Files"));
                    }
                    return this._Files;
                }
            }
        }
}
