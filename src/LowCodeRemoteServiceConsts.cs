/*
 * Names for the module's remote service and its module identifier.
 */
namespace IxvoLio.Abp.LowCode
{
    public class LowCodeRemoteServiceConsts
    {
        public const string RemoteServiceName = "LowCodeService";

        public const string ModuleName = "lowCode";
    }
}
