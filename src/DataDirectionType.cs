/*
 * Lists the directions a control's bound value can flow, or that none is set.
 */
namespace DataConnectionControls
{
	public enum DataDirectionType
	{
		ClientToServer = 0,
		ServerToClient = 1,
		DirectionNotSet = 2
	}
}
