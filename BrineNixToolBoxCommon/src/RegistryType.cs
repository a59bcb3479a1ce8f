/*
 * Selects which registry hive GetRegistryValue opens: the current user's or the local machine's.
 */
namespace BrineNix.ToolBox.Common
{
    public enum RegistryType
    {
        CurrentUser = 0,
        LocalMachine = 1
    }
}
