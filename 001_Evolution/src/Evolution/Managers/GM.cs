using System;
using System.Reflection;
using System.Runtime.InteropServices;
using Evolution.Observer;
using Evolution.WrapClasses;

namespace Evolution.Managers
{
    public class GM
    {
        
        /// <summary>
        /// With [Optional] on object parameters, C# passes Missing.Value rather than null when
        /// inData or inTarget is omitted, so both are read as null then.
        /// </summary>
        public static void sendMail(MailEnum inMailName, [Optional]System.Object inData, [Optional]object inTarget)
        {
            GrandManager.Publisher.sendMail(createMail(inMailName, inData, inTarget));
        }

        /// <summary>
        /// Same arguments as sendMail, for delivery on the main thread.
        /// </summary>
        public static void sendMailMainThread(MailEnum inMailName, [Optional]System.Object inData, [Optional]object inTarget)
        {
            ThreadManager.executeOnMainThread<Publisher>(GrandManager.Publisher.sendMail, GrandManager.Publisher, createMail(inMailName, inData, inTarget));
        }

        private static Mail createMail(MailEnum inMailName, object inData, object inTarget)
        {
            Mail mail = new Mail();
            mail.name = inMailName;
            mail.data = inData is Missing ? null : inData;
            mail.target = inTarget is Missing ? null : inTarget;
            return mail;
        }
        
    }
}
