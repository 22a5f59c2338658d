namespace ca.pelleria.gc.VELVARIX.ProgramSDK
{
    /// <summary>
    /// Abstract class to support program options
    /// </summary>
    public abstract class BaseOptions
    {
    }
}
