/*
 * Sends mail through one SmtpClient that the constructors create and configure. Host, Port and
 * EnableSSL read and write that client directly. Every SendMail overload funnels into the
 * MailMessage one. The overload without a sender uses DefaultSender, so that must be set first.
 */
using System.Net;
using System.Net.Mail;
using NorvoFen.Domain.Contracts.Services;

namespace NorvoFen.Services
{
    public class EmailService : IEmailService
    {
        #region Private Properties
        /// <summary>
        /// A single client per instance serves every send.
        /// </summary>
        SmtpClient client;
        private string _Username;
        private string _Password;
        private string _DefaultSender;        
        #endregion


        #region Constructor
        public EmailService()
        {
            // Connection configuration should be made before use
            this.client = new SmtpClient();
        }

        /// <summary>
        /// Defaults to port 25 with SSL on, and sets no credentials.
        /// </summary>
        public EmailService(string host, int port = 25, bool enableSSL = true)
            : this(host, port, null, null, enableSSL)
        {
        }

        public EmailService(string host, int port, string username, string password, bool enableSSL)
        {
            // Connection configuration should be made before use
            this.client = new SmtpClient(host, port);
            this.client.EnableSsl = enableSSL;

            // Credentials are set only when both username and password are non-empty. Otherwise
            // the client keeps its default credentials.
            if (!string.IsNullOrEmpty(username) && !string.IsNullOrEmpty(password))
            {
                this._Username = username;
                this._Password = password;
                this.client.Credentials = new NetworkCredential(username, password);
            }
        }
        #endregion

        #region Public Properties
        
        public string Host
        {
            get { return this.client.Host; }
            set { this.client.Host = value; }
        }

        public int Port
        {
            get { return this.client.Port; }
            set { this.client.Port = value; }
        }

        public bool EnableSSL
        {
            get { return this.client.EnableSsl; }
            set { this.client.EnableSsl = value; }
        }

        /// <summary>
        /// Setting Username or Password only stores the value. Client credentials are assigned only
        /// by the five-argument constructor.
        /// </summary>
        public string Username
        {
            private get { return this._Username; }
            set { this._Username = value; }
        }

        public string Password
        {
            get { return this._Password; }
            set { this._Password = value; }
        }

        /// <summary>
        /// Null until set. It is the from address for the four-argument SendMail.
        /// </summary>
        public string DefaultSender
        {
            get { return this._DefaultSender; }
            set { this._DefaultSender = value; }
        }
        #endregion

        #region Send Methods

        public void SendMail(MailMessage email)
        {
            this.client.Send(email);
        }

        public void SendMail(string from, string to, string subject, string message, bool isBodyHtml = true)
        {
            // Building MailAddress objects makes a malformed or null address throw before anything
            // is sent.
            var emisor = new MailAddress(from);
            var destino = new MailAddress(to);
            MailMessage mail = new MailMessage(from, to, subject, message);
            mail.IsBodyHtml = isBodyHtml;
            this.SendMail(mail);
        }

        public void SendMail(string to, string subject, string message, bool isBodyHtml = true)
        {
            // If DefaultSender was never set, from is null and the MailAddress construction above
            // throws.
            this.SendMail(this.DefaultSender, to, subject, message, isBodyHtml);
        }

        #endregion


    }
}
