using System;
using System.Runtime.InteropServices;
using Evolution.Observer;
using Evolution.WrapClasses;

namespace Evolution.Managers
{
    public class GM
    {
        
        /// <summary>
        /// With [Optional] on object parameters, C# passes Missing.Value rather than null when
        /// inData or inTarget is omitted.
        /// </summary>
        public static void sendMail(MailEnum inMailName, [Optional]System.Object inData, [Optional]object inTarget)
        {
        }

        /// <summary>
        /// Same arguments as sendMail, for delivery on the main thread.
        /// </summary>
        public static void sendMailMainThread(MailEnum inMailName, [Optional]System.Object inData, [Optional]object inTarget)
        {
        }
        
    }
}
