/*
 * Value type that wraps one GameHUDEventType, set through its constructor.
 */
using JsonFx.Json;
using UnityEngine;

public struct GameHUDEvent
{
    public GameHUDEventType type;

    public GameHUDEvent(GameHUDEventType type)
    {
        this.type = type;
    }
}
