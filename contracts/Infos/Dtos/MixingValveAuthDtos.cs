/*
 * Carries data between the app services, the controller and the pages: read DTOs, create and
 * update inputs, and list filters. Each read DTO inherits its create input, which in turn inherits
 * the update input, so a read carries every writable field plus Id and the joined names. In list
 * inputs, a null or empty field means no filter.
 */
using System;
using Zalvotia.Ics.MixingValveAuth.Enums;

namespace Zalvotia.Ics.MixingValveAuth.Infos.Dtos;

public class MixingValveAuthClientDto
{
    public Guid Id { get; set; }
    public string Code { get; set; }
    public string Name { get; set; }
    public int OrderNum { get; set; }
    public string Remark { get; set; }
}

public class CreateUpdateMixingValveAuthClientDto
{
    public string Code { get; set; }
    public string Name { get; set; }
    public int OrderNum { get; set; }
    public string Remark { get; set; }
    public int? Version { get; set; }
}

public class UpdateMixingValveAuthClientDoorDto
{
    /// <summary>
    /// This is a byte, so it holds 0 to 255, and the tests expect a posted 256 to be refused.
    /// </summary>
    public byte Num { get; set; }
    public string Name { get; set; }
    public int OrderNum { get; set; }
    public string Remark { get; set; }
}

public class CreateMixingValveAuthClientDoorDto : UpdateMixingValveAuthClientDoorDto
{
    /// <summary>
    /// This is set only on create, because the update input has no ClientId, so a door stays with
    /// its client.
    /// </summary>
    public Guid ClientId { get; set; }
}

public class MixingValveAuthClientDoorDto : CreateMixingValveAuthClientDoorDto
{
    public Guid Id { get; set; }
    /// <summary>
    /// AutoMapper fills this by flattening Client.Name, since the door entity has a Client
    /// navigation.
    /// </summary>
    public string ClientName { get; set; }
    /// <summary>Null until the door's state is known.</summary>
    public MixingValveAuthClientDoorCurrentDto Current { get; set; }
}

public class MixingValveAuthClientDoorCurrentDto
{
    public MixingValueAuthDoorState DoorState { get; set; }
}

public class MixingValveAuthClientDoorListInput
{
    /// <summary>
    /// Null lists the doors of every client.
    /// </summary>
    public Guid? ClientId { get; set; }
    public string Name { get; set; }
}

public class UpdateMixingValveAuthClientCardDto
{
    public string Code { get; set; }
    public string Name { get; set; }
    public string Remark { get; set; }
}

public class CreateMixingValveAuthClientCardDto : UpdateMixingValveAuthClientCardDto
{
    /// <summary>
    /// This is set only on create, so an update never moves a card to another door.
    /// </summary>
    public Guid DoorId { get; set; }
}

public class MixingValveAuthClientCardDto : CreateMixingValveAuthClientCardDto
{
    public Guid Id { get; set; }
    public string DoorName { get; set; }
}

public class MixingValveAuthClientCardListInput
{
    public Guid? DoorId { get; set; }
    public string Code { get; set; }
    public string Name { get; set; }
}

public class MixingValveAuthRecordDto
{
    public Guid Id { get; set; }
    public DateTime Time { get; set; }
    public Guid DoorId { get; set; }
    public string ClientName { get; set; }
    /// <summary>
    /// This is flattened from Door.Name, while ClientName has an explicit map in the profile.
    /// </summary>
    public string DoorName { get; set; }
    public MixingValueAuthRecordType RecordType { get; set; }
}

public class MixingValveAuthRecordListInput
{
    /// <summary>
    /// Inclusive, and compared together with its time part.
    /// </summary>
    public DateTime StartTime { get; set; }
    /// <summary>A date at midnight: records made at any time on that day are inside.</summary>
    public DateTime EndTime { get; set; }
    /// <summary>
    /// Null covers all doors, and the same goes for a null RecordType and all types.
    /// </summary>
    public Guid? DoorId { get; set; }
    public MixingValueAuthRecordType? RecordType { get; set; }
}
