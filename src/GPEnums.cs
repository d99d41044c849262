/// <summary>
/// Declares achievement state and type, time span, collection and connection state enums; unlike
/// GCCollectionType, GPCollectionType numbers GLOBAL 0 and FRIENDS 1.
/// </summary>
public enum GPAchievementState 
{
	STATE_UNLOCKED				= 0,
	STATE_REVEALED				= 1,
	STATE_HIDDEN				= 2
}

public enum GPAchievementType 
{
	TYPE_STANDARD				= 0,
	TYPE_INCREMENTAL			= 1
}

public enum GPBoardTimeSpan 
{
	ALL_TIME					= 2,
	WEEK						= 1,
	TODAY						= 0
}


public enum GPCollectionType
{
	GLOBAL						= 0,
	FRIENDS						= 1
}

public enum GPConnectionState
{
	STATE_UNCONFIGURED			= 0,
	STATE_DISCONNECTED			= 1,
	STATE_CONNECTING			= 2,
	STATE_CONNECTED				= 3
}
