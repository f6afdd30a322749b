/// <summary>
/// Client type ids: the first four take 0 to 3, the rest explicit values.
/// </summary>
public enum ClientTypeId
{
    SpaceMan, 
    SpaceKill ,
    SchoolPartySpaceKill,
    SchoolPartySpaceMan,
    RedEnvelopeActivity = 7,
    SummerInviteAct = 8,
    HorRememberActivity = 19,
}
