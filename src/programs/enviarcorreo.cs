/*
               File: enviarcorreo
        Description: Envia un correo por el servidor SMTP indicado
       Program type: Procedure
          Main DBMS: SQL Server
*/
using System;
using System.Threading;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Mail;
using GeneXus.Utils;
using GeneXus.Procedure;

namespace GeneXus.Programs {
   /// <summary>
   /// Sends one mail through an SMTP server whose host, port, security mode and credentials all
   /// come in as parameters. The session's error code is returned as an out value, 0 when login and
   /// send report no error.
   /// </summary>
   public class enviarcorreo : GXProcedure
   {
      /// <summary>
      /// Standalone entry; unlike the data procedures it opens no default data store, since it only
      /// talks to the mail server.
      /// </summary>
      public enviarcorreo( )
      {
         context = new GeneXus.Application.GxContext();
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("FennovanCarmine");
      }

      public enviarcorreo( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      /// <summary>
      /// Synchronous call: the caller waits for login, send and logout, and aP12_error carries the
      /// session's final error code.
      /// </summary>
      public void execute( string aP0_NombreRemitente ,
                           string aP1_to ,
                           string aP2_direccion ,
                           string aP3_usuario ,
                           string aP4_pwd ,
                           string aP5_host ,
                           short aP6_autentica ,
                           string aP7_asunto ,
                           string aP8_cuerpo ,
                           string aP9_cuerpoHTML ,
                           short aP10_PuertoSMTP ,
                           short aP11_SSL_TLS ,
                           out short aP12_error )
      {
         this.AV8NombreRemitente = aP0_NombreRemitente;
         this.AV9to = aP1_to;
         this.AV10direccion = aP2_direccion;
         this.AV11usuario = aP3_usuario;
         this.AV12pwd = aP4_pwd;
         this.AV13host = aP5_host;
         this.AV14autentica = aP6_autentica;
         this.AV15asunto = aP7_asunto;
         this.AV16cuerpo = aP8_cuerpo;
         this.AV17cuerpoHTML = aP9_cuerpoHTML;
         this.AV18PuertoSMTP = aP10_PuertoSMTP;
         this.AV19SSL_TLS = aP11_SSL_TLS;
         this.AV20error = 0 ;
         initialize();
         executePrivate();
         aP12_error=this.AV20error;
      }

      /// <summary>
      /// Queued variant: it copies the parameters into a new standalone instance, hands that
      /// instance's run to the thread pool and returns at once. aP12_error therefore receives this
      /// instance's own AV20error, not the outcome of the queued send.
      /// </summary>
      public void executeSubmit( string aP0_NombreRemitente ,
                                 string aP1_to ,
                                 string aP2_direccion ,
                                 string aP3_usuario ,
                                 string aP4_pwd ,
                                 string aP5_host ,
                                 short aP6_autentica ,
                                 string aP7_asunto ,
                                 string aP8_cuerpo ,
                                 string aP9_cuerpoHTML ,
                                 short aP10_PuertoSMTP ,
                                 short aP11_SSL_TLS ,
                                 out short aP12_error )
      {
         enviarcorreo objenviarcorreo;
         objenviarcorreo = new enviarcorreo();
         objenviarcorreo.AV8NombreRemitente = aP0_NombreRemitente;
         objenviarcorreo.AV9to = aP1_to;
         objenviarcorreo.AV10direccion = aP2_direccion;
         objenviarcorreo.AV11usuario = aP3_usuario;
         objenviarcorreo.AV12pwd = aP4_pwd;
         objenviarcorreo.AV13host = aP5_host;
         objenviarcorreo.AV14autentica = aP6_autentica;
         objenviarcorreo.AV15asunto = aP7_asunto;
         objenviarcorreo.AV16cuerpo = aP8_cuerpo;
         objenviarcorreo.AV17cuerpoHTML = aP9_cuerpoHTML;
         objenviarcorreo.AV18PuertoSMTP = aP10_PuertoSMTP;
         objenviarcorreo.AV19SSL_TLS = aP11_SSL_TLS;
         objenviarcorreo.AV20error = 0 ;
         // The new instance takes its submit settings from the calling context before initialize
         // builds its SMTP session and message.
         objenviarcorreo.context.SetSubmitInitialConfig(context);
         objenviarcorreo.initialize();
         ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objenviarcorreo);
         aP12_error=this.AV20error;
      }

      void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((enviarcorreo)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            // A failure on the worker thread is written to the event log under the source name
            // given and then rethrown.
            GXUtil.SaveToEventLog("PlanCapacitacion",e);
            throw;
         }
      }

      void executePrivate( )
      {
         // Host, user name, sender name and sender address are trimmed; the password, subject and
         // bodies are passed as given.
         AV21SMTPSession.Host = StringUtil.Trim( AV13host);
         AV21SMTPSession.Port = AV18PuertoSMTP;
         AV21SMTPSession.Secure = AV19SSL_TLS;
         AV21SMTPSession.Authentication = AV14autentica;
         AV21SMTPSession.UserName = StringUtil.Trim( AV11usuario);
         AV21SMTPSession.Password = AV12pwd;
         AV21SMTPSession.Sender.Name = StringUtil.Trim( AV8NombreRemitente);
         AV21SMTPSession.Sender.Address = StringUtil.Trim( AV10direccion);
         // Login must succeed before anything is sent: with a non-zero error code after Login the
         // message is skipped and that code is returned.
         AV21SMTPSession.Login();
         if ( AV21SMTPSession.ErrCode == 0 )
         {
            // The recipient gets an empty display name, and both the plain and the HTML body are
            // set on the same message.
            AV22MailMessage.To.New("", StringUtil.Trim( AV9to));
            AV22MailMessage.Subject = AV15asunto;
            AV22MailMessage.Text = AV16cuerpo;
            AV22MailMessage.HTMLText = AV17cuerpoHTML;
            AV21SMTPSession.Send(AV22MailMessage);
         }
         // This is the session's last error code: from Send when login succeeded, otherwise from
         // Login. A non-zero code is also logged with the recipient and the error description.
         AV20error = AV21SMTPSession.ErrCode;
         if ( AV20error != 0 )
         {
            GXUtil.WriteLogError( "enviarcorreo: "+StringUtil.Trim( AV9to)+" - "+AV21SMTPSession.ErrDescription);
         }
         // Logout runs in every case, including after a failed login.
         AV21SMTPSession.Logout();
         this.cleanup();
      }

      public override void cleanup( )
      {
         CloseOpenCursors();
         if ( IsMain )
         {
            context.CloseConnections() ;
         }
         ExitApp();
      }

      public override void initialize( )
      {
         // The session is given the application's physical path. initialize builds a new session
         // and message, so each instance sends with its own.
         AV21SMTPSession = new GXSMTPSession(context.GetPhysicalPath());
         AV22MailMessage = new GXMailMessage();
         /*GeneXus formulas. */
         context.Gx_err = 0;
      }

      private short AV14autentica ;
      private short AV18PuertoSMTP ;
      private short AV19SSL_TLS ;
      private short AV20error ;
      private string AV8NombreRemitente ;
      private string AV9to ;
      private string AV10direccion ;
      private string AV11usuario ;
      private string AV12pwd ;
      private string AV13host ;
      private string AV15asunto ;
      private string AV16cuerpo ;
      private string AV17cuerpoHTML ;
      private GXSMTPSession AV21SMTPSession ;
      private GXMailMessage AV22MailMessage ;
   }

}
