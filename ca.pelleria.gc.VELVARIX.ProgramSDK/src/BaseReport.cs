namespace ca.pelleria.gc.VELVARIX.ProgramSDK
{
    /// <summary>
    /// Abstract class to support program results
    /// </summary>
    public abstract class BaseReport
    {
    }
}
