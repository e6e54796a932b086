namespace IxvoLio.Abp.LowCode.Localization
{
    /// <summary>
    /// Localization resource of the module; permission display names refer to it.
    /// </summary>
    public class LowCodeResource
    {
    }
}
