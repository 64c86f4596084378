using System.Text.Json;
using TELRIREX.ZalveRel.Application.Serialization;
using TELRIREX.ZalveRel.Client.Models;
using TELRIREX.ZalveRel.Client.ViewModels;
using TELRIREX.ZalveRel.RestApi.Models;
using ApplicationEmbeddingKey = TELRIREX.ZalveRel.Application.Models.EmbeddingKey;

namespace TELRIREX.ZalveRel.Tests;

/// <summary>
/// The rules the chat jobs rest on: the timeline of a message tree, the chat list's date groups, and the application's
/// embedding keys.
/// </summary>
public class RuleTests
{
    /// <summary>
    /// The tree of a chat as the server lists it (by time): system → question → two replies (the second active,
    /// followed by a follow-up and its reply), and an edited question with its own reply.
    /// </summary>
    sealed class Chat
    {
        /// <summary>
        /// The fields hold the messages of the tree, Shown holds the view kept through the
        /// navigator's events, and Navigator is the navigator under test.
        /// </summary>
        public readonly ChatMessage System, Question, Reply1, Reply2, FollowUp, FollowUpReply, Edited, EditedReply;
        public readonly List<ChatMessage> Shown = [];
        public readonly ChatSessionTimelineNavigator<ChatMessage> Navigator;

        public Chat()
        {
            System = Message(ChatAuthorRole.System, null);
            Question = Message(ChatAuthorRole.User, System);
            Reply1 = Message(ChatAuthorRole.Assistant, Question);
            Reply2 = Message(ChatAuthorRole.Assistant, Question);
            FollowUp = Message(ChatAuthorRole.User, Reply2);
            FollowUpReply = Message(ChatAuthorRole.Assistant, FollowUp);
            // Making Edited points System's successor at it, so the assignment below puts the
            // active path back on Question and Reply2.
            Edited = Message(ChatAuthorRole.User, System);
            EditedReply = Message(ChatAuthorRole.Assistant, Edited);
            (System.SuccessorId, Question.SuccessorId) = (Question.Id, Reply2.Id);
            // The view of the timeline that ChatSession keeps through the navigator's events.
            Navigator = new(new(
                (_, item, index) => Shown.Insert(index, item),
                _ => Shown.Clear(),
                (_, _, index) => Shown.RemoveAt(index),
                (_, afterIndex) => Shown.RemoveRange(afterIndex + 1, Shown.Count - afterIndex - 1)));
            // The messages are passed in time order, and the shown path follows each message's
            // SuccessorId from System.
            Navigator.Load([System, Question, Reply1, Reply2, FollowUp, FollowUpReply, Edited, EditedReply]);
        }

        /// <summary>
        /// Each new message becomes its predecessor's successor, so the last one made for a
        /// predecessor is its active one.
        /// </summary>
        static ChatMessage Message(ChatAuthorRole role, ChatMessage? predecessor)
        {
            var message = new ChatMessage(Guid.NewGuid(), DateTimeOffset.UtcNow, predecessor?.Id, null, role, role.ToString(), null, null);
            if (predecessor != null) predecessor.SuccessorId = message.Id;
            return message;
        }
    }

    [Fact]
    public void Timeline_Load_FollowsTheActiveSuccessors_AndKnowsEachMessagesVariants()
    {
        var chat = new Chat();

        // Reply1, Edited and EditedReply are off the active path and so are not shown.
        Assert.Equal([chat.System, chat.Question, chat.Reply2, chat.FollowUp, chat.FollowUpReply], chat.Shown);
        // Peers are listed in load order, including the message asked about.
        Assert.Equal([chat.Reply1.Id, chat.Reply2.Id], chat.Navigator.GetPeerIds(chat.Reply2.Id));
        Assert.Equal([chat.Question.Id, chat.Edited.Id], chat.Navigator.GetPeerIds(chat.Question.Id));
        Assert.Equal([chat.FollowUp.Id], chat.Navigator.GetPeerIds(chat.FollowUp.Id));
    }

    [Fact]
    public void Timeline_SwitchingAVariant_TruncatesAfterItsPredecessor_AndFollowsTheVariantsOwnPath()
    {
        var chat = new Chat();

        // Reply1 has no successor, so the shown path ends with it.
        chat.Navigator.SetActiveSuccessor(chat.Question.Id, chat.Reply1.Id);
        Assert.Equal([chat.System, chat.Question, chat.Reply1], chat.Shown);

        chat.Navigator.SetActiveSuccessor(chat.System.Id, chat.Edited.Id);
        Assert.Equal([chat.System, chat.Edited, chat.EditedReply], chat.Shown);

        // Question kept Reply1 as its active successor from the earlier switch.
        chat.Navigator.SetActiveSuccessor(chat.System.Id, chat.Question.Id);
        Assert.Equal([chat.System, chat.Question, chat.Reply1], chat.Shown);
    }

    [Fact]
    public void Timeline_ANewVariantReplacesThePathAfterItsPredecessor_AndRemovingTheLastUnlinksIt()
    {
        var chat = new Chat();
        var regenerated = new ChatMessage(Guid.NewGuid(), DateTimeOffset.UtcNow, null, null, ChatAuthorRole.Assistant, "", null, null);

        // The new reply becomes Question's third peer and ends the shown path.
        chat.Navigator.AddSuccessor(chat.Question.Id, regenerated);
        Assert.Equal([chat.System, chat.Question, regenerated], chat.Shown);
        Assert.Equal([chat.Reply1.Id, chat.Reply2.Id, regenerated.Id], chat.Navigator.GetPeerIds(regenerated.Id));

        // Removing the last message also clears Question.SuccessorId and drops the message from
        // the peers.
        chat.Navigator.RemoveLast();
        Assert.Equal([chat.System, chat.Question], chat.Shown);
        Assert.Null(chat.Question.SuccessorId);
        Assert.Equal([chat.Reply1.Id, chat.Reply2.Id], chat.Navigator.GetPeerIds(chat.Reply1.Id));

        var next = new ChatMessage(Guid.NewGuid(), DateTimeOffset.UtcNow, null, null, ChatAuthorRole.Assistant, "", null, null);
        // Add appends after the last shown message and links both ways.
        chat.Navigator.Add(next);
        Assert.Equal(chat.Question.Id, next.PredecessorId);
        Assert.Equal(next.Id, chat.Question.SuccessorId);
        Assert.Equal([chat.System, chat.Question, next], chat.Shown);
    }

    [Theory]
    [InlineData(-1, "Today", 0)]
    [InlineData(0, "Today", 0)]
    [InlineData(1, "Yesterday", 1)]
    [InlineData(2, "Previous 7 Days", 7)]
    [InlineData(7, "Previous 7 Days", 7)]
    [InlineData(8, "Previous 30 Days", 30)]
    [InlineData(30, "Previous 30 Days", 30)]
    public void DateGroup_OfALocalTime_IsNamedFromToday_AndStartsAtItsFirstDay(int daysAgo, string label, int startDaysAgo)
    {
        // Adding 23.5 hours puts the time late in its day, so the group depends on the calendar
        // date, not on 24-hour spans. A time tomorrow (-1) still counts as Today.
        var grouping = DateTimeGrouping.Create(DateTime.Today.AddDays(-daysAgo).AddHours(23.5));

        Assert.Equal(new DateTimeGrouping(DateTime.Today.AddDays(-startDaysAgo), label), grouping);
    }

    [Fact]
    public void DateGroup_OfAnOlderTime_IsItsMonth()
    {
        // Past 30 days the group is the month, and it starts on the month's first day.
        Assert.Equal(new DateTimeGrouping(new DateTime(2020, 3, 1), "March 2020"), DateTimeGrouping.Create(new DateTime(2020, 3, 31, 22, 0, 0)));
    }

    [Fact]
    public void EmbeddingKeys_TheEmptyOneToo_AreSetMembers_AndDictionaryKeysInJson()
    {
        // The empty key must be a set member like any other key.
        var keys = new HashSet<ApplicationEmbeddingKey> { ApplicationEmbeddingKey.Empty, ApplicationEmbeddingKey.Parse("handbook/1") };
        Assert.Contains(ApplicationEmbeddingKey.Empty, keys);

        // Each value is the key's length, for example "handbook/1" gives 10 and the empty key
        // gives 0.
        var json = JsonSerializer.Serialize(keys.ToDictionary(x => x, x => x.ToString().Length), ZalveRelJsonSerializerOptions.Instance);

        Assert.Equal("""{"":0,"handbook/1":10}""", json);
        // Reading the JSON back must give the same keys, the empty one included.
        Assert.Equal(keys, JsonSerializer.Deserialize<Dictionary<ApplicationEmbeddingKey, int>>(json, ZalveRelJsonSerializerOptions.Instance)!.Keys);
    }
}
