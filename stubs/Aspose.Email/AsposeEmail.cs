// Stand-in for Aspose.Email, a paid package not used here. MailAddress hands on to
// System.Net.Mail.MailAddress; the MAPI message, recipient and attachment types are plain
// in-memory objects. Writing MSG, EMLX or PST is not rebuilt: those calls throw NotSupportedException.
using System;
using System.Collections.Generic;
using System.IO;
using Aspose.Email.Mapi;

namespace Aspose.Email
{
    public class MailAddress
    {
        /// <summary>Throws for an invalid address, as System.Net.Mail.MailAddress does.</summary>
        public MailAddress(string address)
        {
            new System.Net.Mail.MailAddress(address);
        }
    }

    public class MailMessageSaveType
    {
        public static MailMessageSaveType EmlxFormat { get; } = new MailMessageSaveType();
    }

    public class SaveOptions
    {
        public static SaveOptions CreateSaveOptions(MailMessageSaveType saveType)
        {
            return new SaveOptions();
        }
    }
}

namespace Aspose.Email.Mapi
{
    public enum MapiRecipientType
    {
        MAPI_TO = 1,
        MAPI_CC = 2,
        MAPI_BCC = 3
    }

    [Flags]
    public enum MapiMessageFlags
    {
        MSGFLAG_READ = 1
    }

    public enum BodyContentType
    {
        PlainText,
        Html,
        Rtf
    }

    public class MapiRecipient
    {
        public string EmailAddress { get; set; }
        public string DisplayName { get; set; }
        public MapiRecipientType RecipientType { get; set; }
    }

    public class MapiRecipientCollection : List<MapiRecipient>
    {
        public void Add(string emailAddress, string displayName, MapiRecipientType recipientType)
        {
            Add(new MapiRecipient { EmailAddress = emailAddress, DisplayName = displayName, RecipientType = recipientType });
        }
    }

    public class MapiAttachment
    {
        public string FileName { get; set; }
        public byte[] BinaryData { get; set; }

        public string Extension
        {
            get { return Path.GetExtension(FileName); }
        }
    }

    public class MapiAttachmentCollection : List<MapiAttachment>
    {
        public void Add(string fileName, byte[] data)
        {
            Add(new MapiAttachment { FileName = fileName, BinaryData = data });
        }
    }

    public class MapiMessage
    {
        public string Subject { get; set; }
        public string SenderName { get; set; }
        public string SenderEmailAddress { get; set; }
        public string SenderSmtpAddress { get; set; }
        public string SentRepresentingName { get; set; }
        public string SentRepresentingEmailAddress { get; set; }
        public string InternetMessageId { get; set; }
        public DateTime ClientSubmitTime { get; set; }
        public DateTime DeliveryTime { get; set; }
        public MapiRecipientCollection Recipients { get; } = new MapiRecipientCollection();
        public MapiAttachmentCollection Attachments { get; } = new MapiAttachmentCollection();
        public MapiMessageFlags Flags { get; private set; }
        public string Body { get; private set; }
        public string BodyHtml { get; private set; }
        public BodyContentType BodyType { get; private set; }

        public void SetMessageFlags(MapiMessageFlags flags)
        {
            Flags = flags;
        }

        public void SetBodyContent(string content, BodyContentType type)
        {
            BodyType = type;
            if (type == BodyContentType.Html)
                BodyHtml = content;
            else
                Body = content;
        }

        public void Save(string fileName)
        {
            throw new NotSupportedException("Writing MSG files is not rebuilt in the Aspose.Email stand-in.");
        }

        public void Save(string fileName, SaveOptions options)
        {
            throw new NotSupportedException("Writing EMLX files is not rebuilt in the Aspose.Email stand-in.");
        }
    }
}

namespace Aspose.Email.Storage.Pst
{
    public class PersonalStorage
    {
    }

    public class FolderInfo
    {
        public void AddMessage(MapiMessage message)
        {
            throw new NotSupportedException("Writing PST files is not rebuilt in the Aspose.Email stand-in.");
        }
    }
}

namespace Aspose.Email.Storage.Mbox
{
    public class MboxStorageWriter
    {
    }
}
