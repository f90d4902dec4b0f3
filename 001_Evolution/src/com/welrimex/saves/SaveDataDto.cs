using com.welrimex.backend;
using Newtonsoft.Json;

namespace com.welrimex.saves
{
    /// <summary>
    /// A save sent to the server, with the ids it can be found by.
    /// </summary>
    public class SaveDataDto : IRequest
    {
        public long userId;
        public string fbId;
        public string appleId;
        public string data;

        public override string ToString() => JsonConvert.SerializeObject(this);

        public string ToParametrs() => "userId=" + userId;
    }
}
