using System;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using netDumbster.smtp;
using Xunit;

namespace DiffSchema
{
    public class Tests
    {
        [Fact]
        public void SendMailsTheFieldsAndSaysWhetherItWasSent()
        {
            Properties.Settings settings = Properties.Settings.Default;
            using (SimpleSmtpServer server = Configuration.Configure()
                .WithAddress(Dns.GetHostAddresses(settings.SMTPServer)[0])
                .WithPort(Convert.ToInt32(settings.SMTPPort)).Build())
            using (Main main = new Main())
            {
                main.Show();
                Send(main, "to@example.com", "from@example.com", "Hello", "<b>Bold</b>");
                SmtpMessage mail = server.ReceivedEmail.Single();
                Assert.Equal("to@example.com", mail.ToAddresses.Single().Address);
                Assert.Equal("from@example.com", mail.FromAddress.Address);
                Assert.Equal("Hello", mail.Subject);
                Assert.Equal("<body><b>Bold</b></body>", mail.MessageParts.Single().BodyData);
                Assert.Equal("Mail sent.", main.Controls["Status"].Text);

                Send(main, "", "from@example.com", "Hello", "Body");
                Assert.Single(server.ReceivedEmail);
                Assert.Equal("Mail not sent.", main.Controls["Status"].Text);
            }
        }

        [Fact]
        public void StartOpensTheMainWindowUnlessAnotherInstanceRuns()
        {
            using (new Mutex(false, "DiffSchema"))
            {
                Assert.Equal("Note:", Start().Text);
            }
            Program.mutex.Dispose();
            Assert.IsType<Main>(Start());
            Program.mutex.Dispose();
        }

        private static void Send(Main main, string to, string from, string subject, string body)
        {
            main.Controls["To"].Text = to;
            main.Controls["From"].Text = from;
            main.Controls["Subject"].Text = subject;
            main.Controls["Body"].Text = body;
            ((Button)main.Controls["Send"]).PerformClick();
        }

        // Runs Program.Main as the program does and returns the first form it opens, closed.
        private static Form Start()
        {
            Form shown = null;
            Thread thread = new Thread(() =>
            {
                EventHandler close = (sender, e) =>
                {
                    shown = shown ?? Application.OpenForms.Cast<Form>().Last();
                    shown.Close();
                };
                Application.Idle += close;
                typeof(Program).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static)
                    .Invoke(null, new object[] { new string[0] });
                Application.Idle -= close;
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            return shown;
        }
    }
}
