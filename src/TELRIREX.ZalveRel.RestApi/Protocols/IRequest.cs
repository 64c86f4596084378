namespace TELRIREX.ZalveRel;

/// <summary>
/// A request sent to the API without a result.
/// </summary>
public interface IRequest
{
}

/// <summary>
/// A request sent to the API with a result of type <typeparamref name="TResult"/>.
/// </summary>
public interface IRequest<TResult>
{
}

/// <summary>
/// A command without a result.
/// </summary>
public interface ICommand : IRequest
{
}

/// <summary>
/// A command with a result of type <typeparamref name="TResult"/>.
/// </summary>
public interface ICommand<TResult> : IRequest<TResult>
{
}

/// <summary>
/// A command whose result is streamed as a sequence of <typeparamref name="TResult"/>.
/// </summary>
public interface IStreamCommand<TResult> : IRequest<IAsyncEnumerable<TResult>>
{
}

/// <summary>
/// A query with a result of type <typeparamref name="TResult"/>.
/// </summary>
public interface IQuery<TResult> : IRequest<TResult>
{
}
