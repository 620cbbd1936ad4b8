/*
 * Two-state exception management switch whose default zero value is Off.
 */
namespace Rallelor.CPMP.Core.Common.ExceptionModule
{
    public enum ExceptionManagementMode
    {
        Off = 0,

        On = 1,
    }
}
