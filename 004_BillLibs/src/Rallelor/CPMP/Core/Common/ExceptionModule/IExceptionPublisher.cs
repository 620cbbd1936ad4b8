/*
 * Two publisher contracts: one receives the exception object with extra name-value details, the
 * other an XML document; both also receive configuration settings.
 */
using System;
using System.Collections.Specialized;
using System.Xml;


namespace Rallelor.CPMP.Core.Common.ExceptionModule
{
    public interface IExceptionPublisher
    {
        void Publish(Exception exception, NameValueCollection additionalInfo, NameValueCollection configSettings);
    }

    
    public interface IExceptionXmlPublisher
    {
        void Publish(XmlDocument exceptionInfo, NameValueCollection configSettings);
    }
}
