namespace Zalvotia.Ics.MixingValveAuth.Localization;

/// <summary>The module's texts, in MixingValveAuthResource.resx beside this class.</summary>
public class MixingValveAuthResource
{
}
