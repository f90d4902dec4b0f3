using Evolution.Models;
using MiniJSON;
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

        public bool needRequest()
        {
            bool result = false;

            return result;
        }

        public void accepting()
        {
        }

        public void load()
        {
        }

        public void save()
        {
        }
    }
}
