// A replacement of the EasyMail plug-in: it builds the message and hands it to System.Net.Mail's
// SmtpClient, set to deliver into the pickup folder outbox/ under the working directory, then tells
// OnEmailSend whether sending worked.
using System;
using System.IO;
using System.Net.Mail;

public class EasyMail {
	static readonly EasyMail instance = new EasyMail();

	public event Action<bool> OnEmailSend;

	public static EasyMail Instance () => instance;

	public void SendMail (string to, string body, string subject, string from) {
		bool sent;
		try {
			string outbox = Directory.CreateDirectory("outbox").FullName;
			using var client = new SmtpClient { DeliveryMethod = SmtpDeliveryMethod.SpecifiedPickupDirectory, PickupDirectoryLocation = outbox };
			using var message = new MailMessage(from, to, subject, body);
			client.Send(message);
			sent = true;
		} catch (Exception) {
			sent = false;
		}
		OnEmailSend?.Invoke(sent);
	}
}
