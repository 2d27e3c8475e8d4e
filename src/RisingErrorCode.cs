/// <summary>
/// Server error codes the client tells apart by name.
/// </summary>
public enum RisingErrorCode
{
	BUILDING_FINISH_ID_INVALID,
	BUILDING_FINISH_SO_SOON
}
