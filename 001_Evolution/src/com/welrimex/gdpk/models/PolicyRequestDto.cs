using com.welrimex.backend;
using Newtonsoft.Json;

namespace com.welrimex.gdpk.models
{
    /// <summary>
    /// Who answers the privacy policy: the device, its advertising id and the app's version.
    /// </summary>
    public class PolicyDto : IRequest
    {
        public string deviceId;
        public string idfa;
        public string appVersion;

        public override string ToString() => JsonConvert.SerializeObject(this);

        public string ToParametrs() => "deviceId=" + deviceId + "&idfa=" + idfa + "&appVersion=" + appVersion;
    }
}
