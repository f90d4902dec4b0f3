/*
 * States of a policy: None, Accepted, Rejected or Outdated.
 */
using UnityEngine;

namespace com.welrimex.common
{
    public enum PolicyStateType
    {
        None,
        Accepted,
        Rejected,
        Outdated,
    }
}
