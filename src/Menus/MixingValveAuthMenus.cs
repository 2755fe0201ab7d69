/*
 * Names of the module's menu entries, each built as the prefix plus a dot and a suffix, so Home is
 * "MixingValveAuth.Home". The menu contributor also checks them as permission names.
 */
namespace Zalvotia.Ics.MixingValveAuth.Web.Menus;

public class MixingValveAuthMenus
{
    public const string Prefix = "MixingValveAuth";


    public const string Home = Prefix + ".Home";

    public const string MixingValveAuthClient = Prefix + ".MixingValveAuthClient";
    public const string MixingValveAuthClientCard = Prefix + ".MixingValveAuthClientCard";
    public const string MixingValveAuthRecord = Prefix + ".MixingValveAuthRecord";


    public const string MixingValveAuthClientDoor = Prefix + ".MixingValveAuthClientDoor";
}
