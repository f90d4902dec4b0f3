using Evolution.Observer;

namespace Evolution.Managers
{
    public static class MailExtensions
    {
        /// <summary>
        /// Отправка почты от имени объекта: та же шина, что и GM.sendMail.
        /// </summary>
        public static void trigger(this object inSender, MailEnum inMailName, params object[] inData)
        {
            GM.sendMail(inMailName, inData.Length == 0 ? null : inData.Length == 1 ? inData[0] : inData);
        }
    }
}
