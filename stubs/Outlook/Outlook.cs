// Stand-in for Outlook (Microsoft.Office.Interop.Outlook), which can't run here.
// Holds only what CatchError calls. Send puts the mail into the outbox folder
// <temp>/Outlook-outbox/<time>/: mail.txt (to, subject, importance, body) and a copy of each attachment.
// Nothing goes on the network.
using System;
using System.Collections.Generic;
using System.IO;

namespace Microsoft.Office.Interop.Outlook
{
    public enum OlItemType
    {
        olMailItem = 0
    }

    public enum OlImportance
    {
        olImportanceHigh = 2
    }

    public class Application
    {
        public MailItem CreateItem(OlItemType ItemType)
        {
            return new MailItem();
        }
    }

    public class Attachments
    {
        internal List<string> Files = new List<string>();

        public void Add(object Source, object Type, object Position, object DisplayName)
        {
            Files.Add(Source.ToString());
        }
    }

    public class MailItem
    {
        private static readonly string Outbox = Path.Combine(Path.GetTempPath(), "Outlook-outbox");

        public string Subject { get; set; }
        public string To { get; set; }
        public string Body { get; set; }
        public OlImportance Importance { get; set; }
        public Attachments Attachments { get; } = new Attachments();

        public void Display(object Modal)
        {
        }

        public void Send()
        {
            string folder = Path.Combine(Outbox, DateTime.Now.ToString("yyyy-MM-dd_HH-mm-ss-fffffff"));
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "mail.txt"),
                "To: " + To + "\r\nSubject: " + Subject + "\r\nImportance: " + Importance + "\r\n\r\n" + Body);
            foreach (string file in Attachments.Files)
            {
                File.Copy(file, Path.Combine(folder, Path.GetFileName(file)));
            }
        }
    }
}
