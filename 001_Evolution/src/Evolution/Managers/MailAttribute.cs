using System;
using Evolution.Observer;
using Evolution.WrapClasses;

namespace Evolution.Managers
{
    /// <summary>
    /// Only methods may carry this attribute, several times on one method. typeMail picks the
    /// message, and defaultData holds its default value. A mail given by a name (a string, or the
    /// method's own name when none is given) is the MailEnum member spelled alike, case and
    /// underscores aside ("ReopenPopups" is REOPEN_POPUPS).
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    public class MailAttribute : Attribute
    {
        public MailEnum typeMail { get; set; }
        public object defaultData { get; set; }

        /// <summary>
        /// Остальные типы почты, на которые подписан метод.
        /// </summary>
        public MailEnum[] otherMails { get; } = new MailEnum[0];

        /// <summary>
        /// Имя почты, заданное строкой.
        /// </summary>
        public string nameMail { get; }

        public MailAttribute()
        {
            typeMail = MailEnum.NONE;
        }

        public MailAttribute(string inNameMail)
        {
            typeMail = MailEnum.NONE;
            nameMail = inNameMail;
        }

        public MailAttribute(MailEnum inTypeMail, params MailEnum[] inOtherMails)
        {
            typeMail = inTypeMail;
            otherMails = inOtherMails;
        }
    }
}
