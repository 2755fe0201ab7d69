using System;
using Zalvotia.Ics.MixingValveAuth.Enums;

namespace Zalvotia.Ics.MixingValveAuth.Infos;

/// <summary>A door controller, known by its code, that owns numbered doors.</summary>
public class MixingValveAuthClient
{
    public Guid Id { get; set; }
    public string Code { get; set; }
    public string Name { get; set; }
    public int OrderNum { get; set; }
    public string Remark { get; set; }
}

public class MixingValveAuthClientDoor
{
    public Guid Id { get; set; }
    public Guid ClientId { get; set; }
    public MixingValveAuthClient Client { get; set; }
    public byte Num { get; set; }
    public string Name { get; set; }
    public int OrderNum { get; set; }
    public string Remark { get; set; }
    /// <summary>The state the door's controller last answered; null until then.</summary>
    public MixingValueAuthDoorState? DoorState { get; set; }
}

/// <summary>A card authorised on one door.</summary>
public class MixingValveAuthClientCard
{
    public Guid Id { get; set; }
    public Guid DoorId { get; set; }
    public MixingValveAuthClientDoor Door { get; set; }
    public string Code { get; set; }
    public string Name { get; set; }
    public string Remark { get; set; }
}

public class MixingValveAuthRecord
{
    public Guid Id { get; set; }
    public DateTime Time { get; set; }
    public Guid DoorId { get; set; }
    public MixingValveAuthClientDoor Door { get; set; }
    public MixingValueAuthRecordType RecordType { get; set; }
}
