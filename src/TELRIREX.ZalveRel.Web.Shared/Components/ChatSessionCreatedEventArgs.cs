/*
 * Carries the chat session that was just created to event handlers.
 */
using TELRIREX.ZalveRel.Application.Models;

namespace TELRIREX.ZalveRel.Web.Shared.Components;

public record ChatSessionCreatedEventArgs(ChatSession ChatSession);
