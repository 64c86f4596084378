namespace TELRIREX.ZalveRel.ODataApi
{
	/// <summary>
	/// There are no comments for KeyValuePair_2OfString_Nullable_1OfInt64. Automatically generated from TELRIREX.ZalveRel.ODataApi.KeyValuePair`2[[System.String, System.Private.CoreLib, Version=8.0.0.0, Culture=neutral, PublicKeyToken=7cec85d7bea7798e],[System.Nullable`1[[System.Int64, System.Private.CoreLib, Version=8.0.0.0, Culture=neutral, PublicKeyToken=7cec85d7bea7798e]], System.Private.CoreLib, Version=8.0.0.0, Culture=neutral, PublicKeyToken=7cec85d7bea7798e]].
	/// </summary>
	[global::Microsoft.OData.Client.OriginalNameAttribute("KeyValuePair_2OfString_Nullable_1OfInt64")]
	public class KeyValuePair_2OfString_Nullable_1OfInt64 : global::System.ComponentModel.INotifyPropertyChanged
	{

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
		protected virtual void OnPropertyChanged(string property)
		{
			// The delegate is copied to a local first, so a handler removed on another thread
			// between the check and the call cannot cause a NullReferenceException.
			global::System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChanged;
			if ((handler != null))
			{
				handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(property));
			}
		}

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
		public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
	}
}
namespace TELRIREX.ZalveRel.ODataApi
{
	/// <summary>
	/// Extension methods for TELRIREX.ZalveRel.core.cs.
	/// </summary>
	public static class ExtensionMethods
	{
		/// <summary>
		/// Get an entity of type global::TELRIREX.ZalveRel.ODataApi.BusinessObjects.PersonaBuilder as global::TELRIREX.ZalveRel.ODataApi.BusinessObjects.PersonaBuilderSingle specified by key from an entity set
		/// </summary>
		/// <param name="_source">source entity set</param>
		/// <param name="id">The value of id</param>
		public static global::TELRIREX.ZalveRel.ODataApi.BusinessObjects.PersonaBuilderSingle ByKey(this global::Microsoft.OData.Client.DataServiceQuery<global::TELRIREX.ZalveRel.ODataApi.BusinessObjects.PersonaBuilder> _source, global::System.Guid id)
		{
			// The key path is built from the Guid's string form; this only builds a single-entity
			// query, and nothing is sent until it is executed.
			return new global::TELRIREX.ZalveRel.ODataApi.BusinessObjects.PersonaBuilderSingle(_source.Context, _source.GetKeyPath(id.ToString()));
		}
		/// <summary>
		/// There are no comments for Microsoft.OData.Client.DataServiceActionQuery Publish() for _source.
		/// </summary>
		[global::Microsoft.OData.Client.OriginalNameAttribute("Publish")]
		public static global::Microsoft.OData.Client.DataServiceActionQuery Publish(this global::Microsoft.OData.Client.DataServiceQuerySingle<global::TELRIREX.ZalveRel.ODataApi.BusinessObjects.PersonaBuilder> _source)
		{
			// An action segment can only be appended to a composable query; otherwise the request
			// URI cannot be extended.
			if ((_source.IsComposable == false))
			{
				throw new global::System.NotSupportedException("The previous function is not composable.");
			}
			// Publish takes no body parameters, but an empty array is still passed; Array.Empty
			// avoids allocating one.
			global::Microsoft.OData.Client.BodyOperationParameter[] _parameters = global::System.Array.Empty<global::Microsoft.OData.Client.BodyOperationParameter>();
			// The "Publish" segment is appended to the entity's URI, and the action is sent only
			// when the returned query is executed.
			return new global::Microsoft.OData.Client.DataServiceActionQuery(_source.Context, _source.AppendRequestUri("Publish"), _parameters);
		}
	}
}
