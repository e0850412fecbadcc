// Stand-in for the GeneXus .NET runtime (GxClasses): the mail classes (SMTP session, message, recipients).
// They hand the message on to System.Net.Mail; the host, port and account come from the caller.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Mail;

namespace GeneXus.Mail
{
   public class GXMailRecipient
   {
      public string Name { get; set; }
      public string Address { get; set; }
   }

   public class GXMailRecipientCollection : List<GXMailRecipient>
   {
      public void New( string name, string address )
      {
         Add(new GXMailRecipient { Name = name, Address = address });
      }
   }

   public class GXMailMessage
   {
      public GXMailMessage( ) { To = new GXMailRecipientCollection(); Subject = ""; Text = ""; HTMLText = ""; }
      public GXMailRecipientCollection To { get; private set; }
      public string Subject { get; set; }
      public string Text { get; set; }
      public string HTMLText { get; set; }
   }

   /* ErrCode 0 when the last step worked; otherwise ErrDescription says why. */
   public class GXSMTPSession
   {
      SmtpClient client;

      public GXSMTPSession( string basePath ) { Sender = new GXMailRecipient(); }
      public string Host { get; set; }
      public int Port { get; set; }
      public short Authentication { get; set; }
      public string UserName { get; set; }
      public string Password { get; set; }
      public short Secure { get; set; }
      public GXMailRecipient Sender { get; private set; }
      public short ErrCode { get; private set; }
      public string ErrDescription { get; private set; }

      /// <summary>
      /// Login only checks the host and builds the client. SmtpClient opens no connection until
      /// Send, so an unreachable server or rejected credentials only show up as ErrCode 1 from
      /// Send, whereas the GeneXus session connects and authenticates at login.
      /// </summary>
      public void Login( )
      {
         ErrCode = 0; ErrDescription = "";
         if ( String.IsNullOrEmpty(Host) ) { ErrCode = 3; ErrDescription = "No SMTP host"; return; }
         client = new SmtpClient(Host.Trim(), Port == 0 ? 25 : Port) { EnableSsl = Secure != 0, DeliveryMethod = SmtpDeliveryMethod.Network };
         if ( Authentication != 0 ) client.Credentials = new NetworkCredential(UserName, Password);
      }

      /* Sends the HTML text when there is one, else the plain text. */
      public void Send( GXMailMessage message )
      {
         ErrCode = 0; ErrDescription = "";
         try
         {
            using ( MailMessage m = new MailMessage() )
            {
               m.From = new MailAddress(Sender.Address.Trim(), Sender.Name ?? "");
               foreach ( GXMailRecipient r in message.To ) m.To.Add(new MailAddress(r.Address.Trim(), r.Name ?? ""));
               m.Subject = message.Subject;
               m.IsBodyHtml = !String.IsNullOrEmpty(message.HTMLText);
               m.Body = m.IsBodyHtml ? message.HTMLText : message.Text;
               m.BodyEncoding = System.Text.Encoding.UTF8;
               client.Send(m);
            }
         }
         catch ( Exception e ) when ( e is SmtpException || e is FormatException || e is InvalidOperationException || e is ArgumentException )
         {
            ErrCode = 1; ErrDescription = (e.InnerException ?? e).Message;
         }
      }

      public void Logout( )
      {
         if ( client != null ) { client.Dispose(); client = null; }
      }
   }
}
