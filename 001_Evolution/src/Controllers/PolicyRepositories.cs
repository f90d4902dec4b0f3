using System.IO;
using Evolution.Models;
using Newtonsoft.Json;
using UnityEngine;

namespace Controllers
{
    public class PolicyRepositories
    {
        public PolicyModel policyModel;
        /// <summary>
        /// The file path is private, so load and save are the only intended way to reach the file.
        /// </summary>
        private string pathFileName;

        /// <summary>
        /// The server has not heard the device's privacy answer yet.
        /// </summary>
        public bool needRequest()
        {
            return policyModel.needRequest;
        }

        public void accepting()
        {
            policyModel.accept = true;
            policyModel.accepting = true;
            save();
        }

        /// <summary>
        /// The policy file of the device, or a new model waiting for its first request.
        /// </summary>
        public void load()
        {
            pathFileName = Path.Combine(com.welrimex.backend.BackendController.PathApp, "policy.json");
            policyModel = File.Exists(pathFileName)
                ? JsonConvert.DeserializeObject<PolicyModel>(File.ReadAllText(pathFileName))
                : new PolicyModel { needRequest = true };
        }

        /// <summary>
        /// Kept, the answer needs no further request.
        /// </summary>
        public void save()
        {
            policyModel.needRequest = false;
            File.WriteAllText(pathFileName, JsonConvert.SerializeObject(policyModel));
        }
    }
}
