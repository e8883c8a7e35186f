using System.Net.Mail;
using NorvoFen.Domain.Entities;

namespace NorvoFen.Domain.Contracts.Services
{
	/// <summary>
	/// Service designed to be capable of sending emails.
	/// </summary>
	public interface IEmailService
	{
		/// <summary>
		/// Sends an email.
		/// </summary>
		/// <param name="email">Email to send.</param>
		void SendMail(MailMessage email);
		/// <summary>
		/// Sends an email
		/// </summary>
		/// <param name="to">Destination email address</param>
		/// <param name="subject">Subject of the email</param>
		/// <param name="message">Email body</param>
		/// <param name="isBodyHtml">Indicates if the body of the email is html or not</param>
		void SendMail(string to, string subject, string message, bool isBodyHtml = true);
		/// <summary>
		/// Sends an email from a custom email address
		/// </summary>
		/// <param name="from">Source email address</param>
		/// <param name="to">Destination email address</param>
		/// <param name="subject">Subject of the email</param>
		/// <param name="message">Email body</param>
		/// <param name="isBodyHtml">Indicates if the body of the email is html or not</param>
		void SendMail(string from, string to, string subject, string message, bool isBodyHtml = true);
	}
}
