/*
 * Message list contract: AddMessage returns an id, which later update and remove calls use.
 */
using System;

namespace EvmeVio.Application.Messaging
{
	public interface IMessageManager
	{
		Message[] Messages {get;}

		string AddMessage(Message msg);

		void UpdateMessageText(string id, string text);

		void RemoveMessage(string id);

		void RefreshMessages();

		event EventHandler MessageUpdated;
	}
}
