using System;
using System.Collections.Generic;
using Aspose.Email.Mapi;
using Domino;

namespace vsoftware_comman_api
{
    /// <summary>Reads the mail documents of one folder of a source database as MAPI messages.</summary>
    public class NotesMailItems
    {
        public NotesDatabase notesDatabase { get; set; }
        public NotesDXLExporter exporter { get; set; }
        public bool extactBodyByDXL { get; set; }
        public string tempPath { get; set; }
        public string FolderName { get; set; }
        public bool translate_cn_smtp { get; set; }
        public List<NSSMTPCN> nscnList { get; set; }

        /// <summary>
        /// Builds the message from the entry's document: Subject; From gives the sender; Principal,
        /// else From, the sent-representing sender; SendTo, CopyTo and BlindCopyTo the To, Cc and Bcc
        /// recipients; PostedDate the submit time; DeliveredDate, else PostedDate, the delivery time.
        /// </summary>
        public MapiMessage CreateMapiMessage(NotesViewEntry entry)
        {
            NotesDocument document = entry.Document;
            var message = new MapiMessage();
            message.Subject = Text(document, "Subject");

            string from = Text(document, "From");
            message.SenderName = DisplayName(from);
            message.SenderEmailAddress = EmailAddress(from);
            string principal = Text(document, "Principal");
            if (string.IsNullOrEmpty(principal))
                principal = from;
            message.SentRepresentingName = DisplayName(principal);
            message.SentRepresentingEmailAddress = EmailAddress(principal);

            AddRecipients(message, document, "SendTo", MapiRecipientType.MAPI_TO);
            AddRecipients(message, document, "CopyTo", MapiRecipientType.MAPI_CC);
            AddRecipients(message, document, "BlindCopyTo", MapiRecipientType.MAPI_BCC);

            DateTime? posted = Date(document, "PostedDate");
            DateTime? delivered = Date(document, "DeliveredDate") ?? posted;
            if (posted.HasValue)
                message.ClientSubmitTime = posted.Value;
            if (delivered.HasValue)
                message.DeliveryTime = delivered.Value;
            return message;
        }

        private static object[] Values(NotesDocument document, string itemName)
        {
            return (object[])document.GetItemValue(itemName);
        }

        private static string Text(NotesDocument document, string itemName)
        {
            return Convert.ToString(Values(document, itemName)[0]);
        }

        private static DateTime? Date(NotesDocument document, string itemName)
        {
            return Values(document, itemName)[0] as DateTime?;
        }

        private static void AddRecipients(MapiMessage message, NotesDocument document, string itemName, MapiRecipientType type)
        {
            foreach (object value in Values(document, itemName))
            {
                string address = Convert.ToString(value);
                if (!string.IsNullOrEmpty(address))
                    message.Recipients.Add(EmailAddress(address), DisplayName(address), type);
            }
        }

        /// <summary>The address inside &lt;…&gt; when there is one, else the whole text.</summary>
        private static string EmailAddress(string text)
        {
            int open = text.IndexOf('<');
            int close = text.IndexOf('>', open + 1);
            return open >= 0 && close > open ? text.Substring(open + 1, close - open - 1).Trim() : text.Trim();
        }

        /// <summary>The name before &lt;…&gt; when there is one, else the whole text.</summary>
        private static string DisplayName(string text)
        {
            int open = text.IndexOf('<');
            string name = open > 0 ? text.Substring(0, open).Trim().Trim('"') : text.Trim();
            return name.Length > 0 ? name : EmailAddress(text);
        }
    }
}
