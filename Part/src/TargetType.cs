/*
 * String constants naming target kinds; NULL is a null string, so it matches only a null value.
 */
using UnityEngine;

public class TargetType
{
    public const string NULL = null;
    public const string SELECT_PLAYER = "SELECT_PLAYER";
    public const string FRONT_ROOM = "FRONT_ROOM";
    public const string ENABLED_IN_ROOM = "ENABLED_IN_ROOM";
    public const string UNIT_SKILL = "UNIT_SKILL";
}
