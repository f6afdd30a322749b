/// <summary>
/// Chat bubble kinds with implicit values 0 to 4, in declaration order.
/// </summary>
public enum ChatBubbleType
{
    ClubChatBubble,
    FriendChatBubble,
    RoomChatBubblle,
    VoteChatBubble,
    FriendChatNormal
}
