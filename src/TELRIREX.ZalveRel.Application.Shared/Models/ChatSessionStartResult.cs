namespace TELRIREX.ZalveRel.Application.Models;

/// <summary>
/// 会话:开始会话服务的执行结果。
/// </summary>
/// <param name="Session">开始会话的信息。</param>
/// <param name="Success">首条消息发送成功的信息。</param>
/// <param name="Error">可选的错误信息。</param>
public record ChatSessionStartResult(ChatSession Session, ChatMessageSendSuccessResult Success, ChatErrorInfo? Error);
