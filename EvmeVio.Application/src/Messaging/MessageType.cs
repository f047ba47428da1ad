/*
 * Source of a message: either system or online news.
 */
namespace EvmeVio.Application.Messaging
{
	public enum MessageType
	{
		System,
		OnlineNews
	}
}
