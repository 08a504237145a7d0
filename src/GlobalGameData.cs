/*
 * Holds one static player prefab reference that any script can read or set.
 */
using UnityEngine;

public static class GlobalGameData
{
    public static GameObject Player1Prefab;
}
