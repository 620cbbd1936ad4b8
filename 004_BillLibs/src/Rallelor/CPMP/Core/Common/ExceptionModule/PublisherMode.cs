/*
 * On/off flag for publishers; a default-initialized value is Off, since Off is zero.
 */
namespace Rallelor.CPMP.Core.Common.ExceptionModule
{
    public enum PublisherMode
    {
        
        Off = 0,
        
        On = 1,
    }
}
