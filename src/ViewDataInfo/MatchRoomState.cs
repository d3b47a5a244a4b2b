/*
 * Four room states numbered 0 to 3; RoomState_StateLess is the default value.
 */
namespace ViewDataInfo
{
    public enum MatchRoomState
    {
        RoomState_StateLess,
        RoomState_Ready,
        RoomState_Play,
        RoomState_End
    }
}
