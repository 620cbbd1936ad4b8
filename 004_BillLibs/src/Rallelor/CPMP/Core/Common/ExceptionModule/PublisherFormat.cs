/*
 * Selects exception-object or XML publishing; a default-initialized value means Exception.
 */
using System;

namespace Rallelor.CPMP.Core.Common.ExceptionModule
{
    public enum PublisherFormat
    {
        
        Exception = 0,
        
        Xml = 1,
    }
}
