/*
 * Pairs a VersionType value with an UpgradeVersion.Callback; no behaviour.
 */
using UnityEngine;

public class VersionMerge
{
    public VersionType version;
    public UpgradeVersion.Callback callback;
}
