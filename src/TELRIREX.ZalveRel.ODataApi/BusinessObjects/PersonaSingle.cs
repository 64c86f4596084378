namespace TELRIREX.ZalveRel.ODataApi.BusinessObjects
{
    #pragma warning disable 1591

        /// <summary>
        /// There are no comments for PersonaSingle in the schema.
        /// </summary>
        [Microsoft.OData.Client.OriginalNameAttribute("PersonaSingle")]
        public class PersonaSingle : Microsoft.OData.Client.DataServiceQuerySingle<Persona>
        {
            [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
            private PersonaBuilderSingle _PersonaBuilder;
            [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
            private Microsoft.OData.Client.DataServiceQuery<AIFunction> _AIFunctions;
            [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
            private Microsoft.OData.Client.DataServiceQuery<EmbeddingCollection> _EmbeddingCollections;
            [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
            private Microsoft.OData.Client.DataServiceQuery<PersonaFileLink> _FileLinks;
            [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
            private Microsoft.OData.Client.DataServiceQuery<File> _Files;
            [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
            private Microsoft.OData.Client.DataServiceQuery<PersonaTag> _Tags;

            public PersonaSingle(Microsoft.OData.Client.DataServiceContext context, string path)
                : base(context, path)
            {
            }

            public PersonaSingle(Microsoft.OData.Client.DataServiceContext context, string path, bool isComposable)
                : base(context, path, isComposable)
            {
            }

            public PersonaSingle(Microsoft.OData.Client.DataServiceQuerySingle<Persona> query)
                : base(query)
            {
            }

            [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
            [Microsoft.OData.Client.OriginalNameAttribute("PersonaBuilder")]
            public virtual PersonaBuilderSingle PersonaBuilder
            {
                get
                {
                    if (!this.IsComposable)
                    {
                        throw new System.NotSupportedException("The previous function is not composable.");
                    }
                    if ((this._PersonaBuilder == null))
                    {
                        this._PersonaBuilder = new PersonaBuilderSingle(this.Context, this.GetPath("PersonaBuilder"));
                    }
                    return this._PersonaBuilder;
                }
            }

            [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
            [Microsoft.OData.Client.OriginalNameAttribute("AIFunctions")]
            public virtual Microsoft.OData.Client.DataServiceQuery<AIFunction> AIFunctions
            {
                get
                {
                    if (!this.IsComposable)
                    {
                        throw new System.NotSupportedException("The previous function is not composable.");
                    }
                    if ((this._AIFunctions == null))
                    {
                        this._AIFunctions = this.Context.CreateQuery<AIFunction>(GetPath("AIFunctions"));
                    }
                    return this._AIFunctions;
                }
            }

            [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
            [Microsoft.OData.Client.OriginalNameAttribute("EmbeddingCollections")]
            public virtual Microsoft.OData.Client.DataServiceQuery<EmbeddingCollection> EmbeddingCollections
            {
                get
                {
                    if (!this.IsComposable)
                    {
                        throw new System.NotSupportedException("The previous function is not composable.");
                    }
                    if ((this._EmbeddingCollections == null))
                    {
                        this._EmbeddingCollections = this.Context.CreateQuery<EmbeddingCollection>(GetPath("EmbeddingCollections"));
                    }
                    return this._EmbeddingCollections;
                }
            }

            [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
            [Microsoft.OData.Client.OriginalNameAttribute("FileLinks")]
            public virtual Microsoft.OData.Client.DataServiceQuery<PersonaFileLink> FileLinks
            {
                get
                {
                    if (!this.IsComposable)
                    {
                        throw new System.NotSupportedException("The previous function is not composable.");
                    }
                    if ((this._FileLinks == null))
                    {
                        this._FileLinks = this.Context.CreateQuery<PersonaFileLink>(GetPath("FileLinks"));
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

            [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
            [Microsoft.OData.Client.OriginalNameAttribute("Tags")]
            public virtual Microsoft.OData.Client.DataServiceQuery<PersonaTag> Tags
            {
                get
                {
                    if (!this.IsComposable)
                    {
                        throw new System.NotSupportedException("The previous function is not composable.");
                    }
                    if ((this._Tags == null))
                    {
                        this._Tags = this.Context.CreateQuery<PersonaTag>(GetPath("Tags"));
                    }
                    return this._Tags;
                }
            }
        }
}
