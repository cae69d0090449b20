/*
 * Integer result codes: -1 for unknown, then error, success, and a forced reset being required.
 */
namespace Jalvefen.Multihub.Info.InfoManager
{
    public enum ResultValueEnum
    {
        UNKNOWN = -1,
        COMMAND_EXECUTED_ERROR = 0,
        COMMAND_EXECUTED_SUCCESSFULLY = 1,
        COMMAND_EXECUTED_FORCE_RESET_REQUIRED = 2
    }
}
