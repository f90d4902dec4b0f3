/*
 * Sends the message to the Unity console as a plain log entry.
 */
using UnityEngine;

public static class LogManager
{
    public static void test(string message)
    {
        Debug.Log(message);
    }
}
