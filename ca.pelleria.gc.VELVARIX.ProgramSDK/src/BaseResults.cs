/*
 * Empty abstract base type exposed by BaseProgram's Results property.
 */
namespace ca.pelleria.gc.VELVARIX.ProgramSDK
{
    public abstract class BaseResults
    {
    }
}
