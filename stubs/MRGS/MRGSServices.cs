// Stand-in for the MRGS SDK's social profiles (games.my.mrgs): a profile logs in with the id that the
// sign-in handed the loader and stays connected on this device (kept in PlayerPrefs, as the SDK keeps
// its login); no MRGS server is reached.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace games.my.mrgs
{
    public enum MRGSSocialNetwork
    {
        facebook = 0,
        apple = 1,
        google = 2,
    }

    public class MRGSServices
    {
        public static MRGSServices instance { get; } = new MRGSServices();

        private readonly List<MRGSSocial> profiles = new List<MRGSSocial>
        {
            new MRGSFacebookSocial(), new MRGSAppleSocial(), new MRGSSocial(MRGSSocialNetwork.google),
        };

        public IEnumerable<MRGSSocial> socialServices => profiles;

        public MRGSSocial getProfile(MRGSSocialNetwork network) => profiles.First(p => p.network == network);

        public bool isConnected(MRGSSocial social) => !string.IsNullOrEmpty(social.id);

        public bool isConnected(MRGSSocialNetwork network) => isConnected(getProfile(network));
    }

    public class MRGSSocial
    {
        internal readonly MRGSSocialNetwork network;

        public MRGSSocial(MRGSSocialNetwork network) { this.network = network; }

        public string id
        {
            get => PlayerPrefs.GetString("MRGS.social." + network, null);
            private set => PlayerPrefs.SetString("MRGS.social." + network, value);
        }

        /// <summary>The user's id stands third for Facebook (token, app, user, access token) and Apple, second for Google (id token, player, access token).</summary>
        public void login(Action onSuccess, Action<string> onError, bool silent, string a, string b, string c, string d = null)
        {
            string userId = network == MRGSSocialNetwork.google ? b : c;
            if (string.IsNullOrEmpty(userId))
            {
                onError("no user id");
                return;
            }
            id = userId;
            onSuccess();
        }
    }

    public class MRGSFacebookSocial : MRGSSocial
    {
        public MRGSFacebookSocial() : base(MRGSSocialNetwork.facebook) { }
    }

    public class MRGSAppleSocial : MRGSSocial
    {
        public MRGSAppleSocial() : base(MRGSSocialNetwork.apple) { }
    }
}
