// Stands in for the product's language model (not to be had here). Each reply is computed from the conversation
// and the persona: it restates the question's key words, counts the turns, quotes the persona's or the chat's
// passages that share the most words with the question (these are the references), and answers code with code.
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.ML.Tokenizers;
using TELRIREX.ZalveRel.RestApi.Models;

namespace ZalveRel.Server;

public sealed partial class LanguageModel
{
    /// <summary>The most tokens (cl100k_base) one message may have.</summary>
    public const int MaxPromptTokens = 4000;

    public sealed record Reply(string Text, List<EmbeddingContentRef> References);

    static readonly HashSet<string> StopWords = [.. """
        the and for with what how does this that are was can you your about from have has into which when where who why will
        would should could please tell give show there their them then than also any all our not but its is
        me my we do did be been being a an of to in on at by or if it as so some more most very just like get got want need many much
        """.Split((char[])[' ', '\n', '\r'], StringSplitOptions.RemoveEmptyEntries)];

    static readonly string[] CodeWords = ["code", "function", "method", "snippet", "example", "script", "class", "program", "implement", "sql", "query"];

    readonly Tokenizer _tokenizer = TiktokenTokenizer.CreateForEncoding("cl100k_base");

    public int CountTokens(string text) => _tokenizer.CountTokens(text);

    [GeneratedRegex(@"\p{L}[\p{L}\p{N}_'-]*|\p{N}+")]
    private static partial Regex WordRegex();

    static List<string> KeyWords(string text) => WordRegex().Matches(text).Select(m => m.Value.ToLowerInvariant())
        .Where(w => w.Length >= 3 && !StopWords.Contains(w)).Distinct().ToList();

    static string Stem(string word) => word.Length > 4 && word.EndsWith('s') ? word[..^1] : word;

    static bool HoldsCode(string text) => text.Contains("```") || text.Split('\n').Count(l => Regex.IsMatch(l, @"[;{}]\s*$|=>|\bdef \w+\(")) >= 2;

    /// <summary>
    /// The reply to the last user message of <paramref name="conversation"/> (system message first).
    /// <paramref name="variant"/> (1 for the first reply, 2 for the first regeneration, …) changes the order of the sources and the wording.
    /// </summary>
    public Reply Answer(StoredPersona persona, IReadOnlyList<StoredFile> chatFiles, IReadOnlyList<Message> conversation, int variant)
    {
        var userMessages = conversation.Where(m => m.Role == ChatAuthorRole.User).ToList();
        var question = userMessages.LastOrDefault()?.Content ?? "";
        var keyWords = KeyWords(question);
        var stems = keyWords.Select(Stem).ToHashSet();
        var turn = userMessages.Count;

        var candidates = persona.Passages().Concat(chatFiles.SelectMany(Store.PassagesOf)).ToList();
        var ranked = candidates
            .Select((p, index) => (Passage: p, Index: index, Shared: KeyWords(p.Content).Select(Stem).Where(stems.Contains).Distinct().ToList()))
            .Where(x => x.Shared.Count > 0)
            .OrderByDescending(x => x.Shared.Count).ThenBy(x => x.Index).ToList();
        // A regenerated reply starts further down the ranking and takes the sources in another order.
        var shift = ranked.Count > 1 ? (variant - 1) % ranked.Count : 0;
        var chosen = ranked.Skip(shift).Concat(ranked.Take(shift)).Take(3).ToList();

        var text = new StringBuilder();
        string Emphasised(IEnumerable<string> words) => string.Join(", ", words.Take(5).Select(w => $"*{w}*"));
        string[] openings = ["You asked about {0}.", "Here is what I can say on {0}.", "Let me take {0} in turn.", "On {0}, this is what I found."];
        text.AppendLine(keyWords.Count > 0
            ? string.Format(openings[(turn + variant - 1) % openings.Length], Emphasised(keyWords))
            : "Your message has no words I could look up, so I answer from what I know as **" + persona.Name + "**.");
        text.Append($"This is turn {turn} of our conversation");
        if (userMessages.Count > 1 && KeyWords(userMessages[^2].Content) is { Count: > 0 } earlier)
            text.Append($", following up on {Emphasised(earlier)}");
        text.AppendLine(".").AppendLine();

        if (chosen.Count > 0)
        {
            text.AppendLine(variant == 1 ? "### What the sources say" : $"### What the sources say (variant {variant})");
            foreach (var (item, i) in chosen.Select((c, i) => (c, i + 1)))
            {
                var source = item.Passage.Breadcrumb is { Length: > 0 } b ? string.Join(" › ", b) : item.Passage.EmbeddingKey.Key;
                text.AppendLine($"{i}. {item.Passage.Content} — *{source}* (shares: {string.Join(", ", item.Shared)})");
            }
            text.AppendLine();
        }
        else
        {
            text.AppendLine($"None of my {candidates.Count} source passages shares a word with your question. " +
                $"As **{persona.Name}**: {persona.Description.Split('\n')[0]}").AppendLine();
        }

        if (HoldsCode(question)) AppendReview(text, question);
        else if (keyWords.Any(w => CodeWords.Contains(w))) AppendExample(text, keyWords, variant);

        text.Append($"_{userMessages.Sum(m => CountTokens(m.Content))} tokens in your {turn} message{(turn == 1 ? "" : "s")} so far; {chosen.Count} reference{(chosen.Count == 1 ? "" : "s")} below._");
        return new Reply(text.ToString(), chosen.Select(c => c.Passage).ToList());
    }

    static void AppendReview(StringBuilder text, string question)
    {
        var fenced = Regex.Match(question, @"```(\w*)\n(.*?)```", RegexOptions.Singleline);
        var code = fenced.Success ? fenced.Groups[2].Value.TrimEnd() : question.Trim();
        var language = fenced.Success && fenced.Groups[1].Length > 0 ? fenced.Groups[1].Value : "csharp";
        var lines = code.Split('\n');
        text.AppendLine("### Your code, reviewed").AppendLine($"```{language}")
            .AppendLine($"// {lines.Length} lines, {lines.Count(l => l.TrimEnd().EndsWith(';'))} statements, longest line {lines.Max(l => l.Length)} characters");
        foreach (var line in lines)
        {
            text.AppendLine(Regex.IsMatch(line, @"\.(Result|Wait\(\))") ? line + " // await the task instead of blocking" : line);
        }
        text.AppendLine("```").AppendLine();
    }

    static void AppendExample(StringBuilder text, List<string> keyWords, int variant)
    {
        var words = string.Join(", ", keyWords.Take(4).Select(w => $"\"{w}\""));
        text.AppendLine("### Example");
        if (keyWords.Contains("python"))
        {
            text.AppendLine("```python").AppendLine($"topics = [{words}]").AppendLine("for topic in topics:")
                .AppendLine(variant % 2 == 1 ? "    print(f\"{topic}: {len(topic)} letters\")" : "    print(topic.upper())");
        }
        else if (keyWords.Contains("sql") || keyWords.Contains("query"))
        {
            text.AppendLine("```sql").AppendLine($"SELECT Topic, COUNT(*) AS Mentions FROM Notes WHERE Topic IN ({words.Replace('"', '\'')})")
                .AppendLine(variant % 2 == 1 ? "GROUP BY Topic ORDER BY Mentions DESC;" : "GROUP BY Topic ORDER BY Topic;");
        }
        else
        {
            text.AppendLine("```csharp").AppendLine($"string[] topics = [{words}];").AppendLine("foreach (var topic in topics)").AppendLine("{")
                .AppendLine(variant % 2 == 1 ? "    Console.WriteLine($\"{topic}: {topic.Length} letters\");" : "    Console.WriteLine(topic.ToUpperInvariant());")
                .AppendLine("}");
        }
        text.AppendLine("```").AppendLine();
    }

    /// <summary>The reply cut into the pieces it is streamed in: one to three words each.</summary>
    public static IEnumerable<string> Pieces(string text)
    {
        var words = Regex.Split(text, @"(?<=\s)").Where(w => w.Length > 0).ToArray();
        for (int i = 0, n = 0; i < words.Length; i += 1 + n % 3, n++)
        {
            yield return string.Concat(words.Skip(i).Take(1 + n % 3));
        }
    }

    /// <summary>A chat's name from its first message: its first words.</summary>
    public static string NameFrom(string firstMessage)
    {
        var words = WordRegex().Matches(firstMessage).Select(m => m.Value).Take(6).ToList();
        if (words.Count == 0) return "New chat";
        var name = string.Join(' ', words);
        name = char.ToUpperInvariant(name[0]) + name[1..];
        return name.Length > 60 ? name[..59] + "…" : name;
    }
}
