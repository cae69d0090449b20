/*
 * Declares no members, so it carries only the inherited cmd, description and result values.
 */
namespace Jalvefen.Multihub.Info.InfoManager
{
    public class ResetResponse : BaseResponse
    {
    }
}
