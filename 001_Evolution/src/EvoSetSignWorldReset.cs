using UnityEngine;

/// <summary>
/// Знак сброса мира: сообщает причину всем, кто ждёт "ResetWorldSign".
/// </summary>
public class EvoSetSignWorldReset
{
    public EvoSetSignWorldReset(CONST.RESET_WORLD_REASON inReason)
    {
        Debug.LogWarning("World reset sign: " + inReason);
        GlobalMsg.Instance.SendMessage("ResetWorldSign", inReason);
    }
}
