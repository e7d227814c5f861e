using System;
using System.Windows.Forms;

namespace DiffSchema
{
    public class Main : Form
    {
        private Label status = new Label();

        public Main()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            Text = "DiffSchema";
            ClientSize = new System.Drawing.Size(400, 270);
            AddField("To", 10);
            AddField("From", 40);
            AddField("Subject", 70);
            TextBox body = AddField("Body", 100);
            body.Multiline = true;
            body.Height = 120;
            Button send = new Button { Name = "Send", Text = "Send", Left = 80, Top = 230 };
            send.Click += Send_Click;
            Controls.Add(send);
            status.Name = "Status";
            status.SetBounds(170, 235, 220, 20);
            Controls.Add(status);
        }

        // Adds a labelled text box named after its field and returns it.
        private TextBox AddField(string name, int top)
        {
            Controls.Add(new Label { Text = name + ":", Left = 10, Top = top + 3, Width = 70 });
            TextBox box = new TextBox { Name = name, Left = 80, Top = top, Width = 310 };
            Controls.Add(box);
            return box;
        }

        private void Send_Click(object sender, EventArgs e)
        {
            bool sent = Mailer.SendEmail(Controls["To"].Text, Controls["From"].Text,
                                         Controls["Subject"].Text, Controls["Body"].Text);
            status.Text = sent ? "Mail sent." : "Mail not sent.";
        }
    }
}
