using System;
using Evolution.Observer;
using Evolution.WrapClasses;

namespace Evolution.Managers
{
    /// <summary>
    /// Only methods may carry this attribute. typeMail picks the message, and defaul holds its
    /// default value.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class MailAttribute : Attribute
    {
        public MailEnum typeMail { get; set; }
        public object defaul { get; set; }
    }
}
