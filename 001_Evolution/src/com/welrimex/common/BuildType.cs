/*
 * Tells QA builds apart from Release builds.
 */
using UnityEngine;

namespace com.welrimex.common
{
    public enum BuildType
    {
        QA,
        Release,
    }
}
