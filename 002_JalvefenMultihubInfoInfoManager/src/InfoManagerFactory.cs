/*
 * Hands out IInfoManager instances: CreateMock takes no arguments, while Create passes the IP
 * address and client id unchanged to InfoManager.
 */
namespace Jalvefen.Multihub.Info.InfoManager
{
    public class InfoManagerFactory
    {
        public static IInfoManager CreateMock()
        {
            return new InfoManagerMock();
        }

        public static IInfoManager Create(string ipAddress, string clientId)
        {
            return new InfoManager(ipAddress, clientId);
        }
    }
}
