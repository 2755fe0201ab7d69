namespace Zalvotia.Ics.MixingValveAuth.Enums;

public enum MixingValueAuthCommand
{
    Open,
    Close
}

public enum MixingValueAuthDoorState
{
    Closed,
    Opened,
    OpenedCardSwiping
}

/// <summary>What a record tells of: each command sent to a door is recorded with its own type.</summary>
public enum MixingValueAuthRecordType
{
    Open,
    Close
}
