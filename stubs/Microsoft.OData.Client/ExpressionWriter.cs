// Stands in for the LINQ-to-URL translation of Microsoft.OData.Client, written from this repository's
// callers (005 DataServiceQueryExtensions, 002 PersonaBuilderList): Where, OrderBy(Descending) and Select
// become $filter, $orderby, $select and $expand.
using System.Collections;
using System.Globalization;
using System.Linq.Expressions;
using System.Reflection;
using System.Text;

namespace Microsoft.OData.Client;

internal static class ExpressionWriter
{
    /// <summary>Adds one LINQ operator (the outermost call of <paramref name="call"/>) to the query.</summary>
    public static QueryState Compose(QueryState state, MethodCallExpression call)
    {
        var arg = call.Arguments.Count > 1 ? StripQuotes(call.Arguments[1]) : null;
        if (state.Projection != null)
            throw new NotSupportedException($"'{call.Method.Name}' after 'Select' is not supported.");
        switch (call.Method.Name)
        {
            case "Where" when arg is LambdaExpression { Parameters.Count: 1 } where:
                return state with { Filters = [.. state.Filters, Write(where.Body, where.Parameters[0])] };
            case "OrderBy" or "OrderByDescending" when arg is LambdaExpression key:
                return state with { OrderBy = [Write(key.Body, key.Parameters[0]) + (call.Method.Name.EndsWith("Descending") ? " desc" : "")] };
            case "Select" when arg is LambdaExpression { Parameters.Count: 1 } selector:
                return state with { Projection = selector };
            default:
                throw new NotSupportedException($"The method '{call.Method.Name}' is not supported.");
        }
    }

    static Expression StripQuotes(Expression e) => e is UnaryExpression { NodeType: ExpressionType.Quote } q ? q.Operand : e;

    /// <summary>Writes a filter or orderby expression of the lambda parameter <paramref name="p"/>.</summary>
    static string Write(Expression e, ParameterExpression p)
    {
        if (!Uses(e, p)) return Literal.Format(Evaluate(e));
        switch (e)
        {
            case BinaryExpression b when Operators.TryGetValue(b.NodeType, out var op):
                var (left, right) = (Unconvert(b.Left), Unconvert(b.Right));
                // An enum compared with a constant: C# compares the underlying numbers; OData wants the member name.
                string Side(Expression side, Expression other) => !Uses(side, p) && Unconvert(other).Type.IsEnum
                    ? Literal.Format(Enum.ToObject(Unconvert(other).Type, Evaluate(side)!))
                    : Operand(side, b.NodeType, p);
                return $"{Side(left, right)} {op} {Side(right, left)}";
            case UnaryExpression { NodeType: ExpressionType.Not } not:
                return $"not ({Write(not.Operand, p)})";
            case UnaryExpression { NodeType: ExpressionType.Convert or ExpressionType.ConvertChecked } convert:
                return Write(convert.Operand, p);
            case MemberExpression m when MemberPath(m, p) is { } path:
                return string.Join("/", path.Select(NameOf));
            case MethodCallExpression { Method.Name: "Contains" } call:
                // list.Contains(x.Prop), Enumerable.Contains(list, x.Prop) or a span-converted array → Prop in (...)
                var (list, item) = call.Object != null ? (call.Object, call.Arguments[0]) : (call.Arguments[0], call.Arguments[1]);
                var values = ((IEnumerable)Evaluate(Unconvert(list))!).Cast<object?>().Select(Literal.Format);
                return $"{Write(item, p)} in ({string.Join(",", values)})";
            default:
                throw new NotSupportedException($"The expression '{e}' is not supported in a query.");
        }
    }

    static string Operand(Expression e, ExpressionType parent, ParameterExpression p)
    {
        var text = Write(e, p);
        return e is BinaryExpression { NodeType: ExpressionType.AndAlso or ExpressionType.OrElse } b && b.NodeType != parent ? $"({text})" : text;
    }

    static readonly Dictionary<ExpressionType, string> Operators = new()
    {
        [ExpressionType.Equal] = "eq", [ExpressionType.NotEqual] = "ne",
        [ExpressionType.GreaterThan] = "gt", [ExpressionType.GreaterThanOrEqual] = "ge",
        [ExpressionType.LessThan] = "lt", [ExpressionType.LessThanOrEqual] = "le",
        [ExpressionType.AndAlso] = "and", [ExpressionType.OrElse] = "or",
    };

    /// <summary>Strips conversions, including the implicit array-to-span conversion of C# 14.</summary>
    static Expression Unconvert(Expression e) => e switch
    {
        UnaryExpression { NodeType: ExpressionType.Convert or ExpressionType.ConvertChecked } u => Unconvert(u.Operand),
        MethodCallExpression { Method.Name: "op_Implicit", Arguments.Count: 1 } c => Unconvert(c.Arguments[0]),
        _ => e,
    };

    static object? Evaluate(Expression e) => e is ConstantExpression c ? c.Value : Expression.Lambda(e).Compile().DynamicInvoke();

    static bool Uses(Expression e, ParameterExpression p)
    {
        var finder = new ParameterFinder(p);
        finder.Visit(e);
        return finder.Found;
    }

    sealed class ParameterFinder(ParameterExpression p) : ExpressionVisitor
    {
        public bool Found;
        protected override Expression VisitParameter(ParameterExpression node) { Found |= node == p; return node; }
    }

    /// <summary>The members of x.A.B… when the chain starts at the parameter, else null.</summary>
    static List<MemberInfo>? MemberPath(Expression e, ParameterExpression p)
    {
        var path = new List<MemberInfo>();
        for (; e is MemberExpression m; e = Unconvert(m.Expression!)) path.Insert(0, m.Member);
        return e == p && path.Count > 0 ? path : null;
    }

    static string NameOf(MemberInfo m) => m.GetCustomAttribute<OriginalNameAttribute>()?.OriginalName ?? m.Name;

    /// <summary>The $select and $expand a projection needs: the members it reads, navigation properties expanded.</summary>
    public static (string? Select, List<string> Expands)? SelectExpand(LambdaExpression projection)
    {
        var collector = new PathCollector(projection.Parameters[0]);
        collector.Visit(projection.Body);
        if (collector.WholeEntity) return null;
        var root = new Node();
        foreach (var path in collector.Paths)
        {
            var node = root;
            foreach (var member in path)
            {
                var type = ((PropertyInfo)member).PropertyType;
                if (!Materializer.IsNavigation(type))
                {
                    if (!node.Selects.Contains(NameOf(member))) node.Selects.Add(NameOf(member));
                    break;
                }
                var name = NameOf(member);
                node = node.Expands.Find(x => x.Name == name) ?? Add(node.Expands, new Node { Name = name });
            }
        }
        return (root.Selects.Count > 0 ? string.Join(",", root.Selects) : null, root.Expands.Select(x => x.Write()).ToList());
    }

    static Node Add(List<Node> nodes, Node node) { nodes.Add(node); return node; }

    sealed class Node
    {
        public string Name = "";
        public readonly List<string> Selects = [];
        public readonly List<Node> Expands = [];

        public string Write()
        {
            var options = new List<string>();
            if (Selects.Count > 0) options.Add("$select=" + string.Join(",", Selects));
            if (Expands.Count > 0) options.Add("$expand=" + string.Join(",", Expands.Select(x => x.Write())));
            return options.Count > 0 ? $"{Name}({string.Join(";", options)})" : Name;
        }
    }

    sealed class PathCollector(ParameterExpression p) : ExpressionVisitor
    {
        public readonly List<List<MemberInfo>> Paths = [];
        public bool WholeEntity;

        protected override Expression VisitMember(MemberExpression node)
        {
            if (MemberPath(node, p) is { } path) { Paths.Add(path); return node; }
            return base.VisitMember(node);
        }

        protected override Expression VisitParameter(ParameterExpression node) { WholeEntity |= node == p; return node; }
    }
}

/// <summary>OData URL literals and escaping.</summary>
internal static class Literal
{
    public static string Format(object? value) => value switch
    {
        null => "null",
        string s => "'" + s.Replace("'", "''") + "'",
        bool b => b ? "true" : "false",
        Guid g => g.ToString("D"),
        DateTimeOffset d => d.ToUniversalTime().ToString("yyyy-MM-dd'T'HH:mm:ss.FFFFFFF'Z'", CultureInfo.InvariantCulture),
        DateTime d => new DateTimeOffset(d.ToUniversalTime()).ToString("yyyy-MM-dd'T'HH:mm:ss.FFFFFFF'Z'", CultureInfo.InvariantCulture),
        Enum e => "'" + e + "'",
        IFormattable f => f.ToString(null, CultureInfo.InvariantCulture),
        _ => value.ToString()!,
    };

    public static string Option(object value) => value as string ?? Format(value);

    /// <summary>Percent-encodes a query option value, leaving the characters OData literals use readable.</summary>
    public static string Escape(string value)
    {
        var sb = new StringBuilder();
        foreach (var b in Encoding.UTF8.GetBytes(value))
        {
            var c = (char)b;
            if (b < 128 && (char.IsAsciiLetterOrDigit(c) || "-_.~()',$/:@!*=".Contains(c))) sb.Append(c);
            else sb.Append('%').Append(b.ToString("X2"));
        }
        return sb.ToString();
    }
}
