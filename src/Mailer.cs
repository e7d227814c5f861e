using System; 
using System.Net.Mail;    
using System.Net;    
namespace DiffSchema
{
public class Mailer : Object
    {
        public Mailer()
        { 
        }
 
        /// <summary>
        /// Sends one HTML message and returns true only if every step succeeds; any exception,
        /// including a malformed address or port setting, yields false rather than propagating.
        /// </summary>
        public static bool SendEmail(string To, string From, string 
                                        Subject, string Body)   
        {
            bool sent = true;
 
            try  
            { 
 
              using MailMessage mail = new MailMessage();              
 
              mail.IsBodyHtml = true; 
              mail.From = new MailAddress(From); 
              mail.To.Add(new MailAddress(To)); 
              mail.Subject = Subject; 
 
              // Body is wrapped in a body element and sent as HTML, so markup in Body is rendered,
              // not escaped.
              mail.Body = "<body>" + Body + "</body>"; 
              mail.Sender = new MailAddress(From);              
              using SmtpClient client=new SmtpClient();
              client.Host = Properties.Settings.Default.SMTPServer; 
              client.Port=Convert.ToInt32(Properties.Settings.Default.SMTPPort);
              client.DeliveryMethod = SmtpDeliveryMethod.Network; 
              // An empty user name means no credentials are set and the client's default
              // authentication applies.
              if (Properties.Settings.Default.SMTPUsername!="")
              {
                client.UseDefaultCredentials=false;
                client.Credentials=new NetworkCredential(
                    Properties.Settings.Default.SMTPUsername, 
                    Properties.Settings.Default.SMTPPassword); 
              }
              // Send blocks until the server accepts or rejects the message.
              client.Send(mail);
 
            } 
            catch (Exception) 
            {                 
                sent=false; 
            } 
 
 
           return sent;
        }
 
    }
}
