// Stand-in for LumiSoft.Net's MIME classes (not served here; only unreached code uses them):
// plain in-memory types with the members the program uses. Parsing and writing MIME files are
// not rebuilt: Mime.Parse and Mime.ToFile throw NotSupportedException.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace LumiSoft.Net.Mime
{
    public enum MediaType_enum
    {
        Text_plain,
        Text_html,
        Multipart_mixed,
        Application_octet_stream
    }

    public enum ContentDisposition_enum
    {
        Inline,
        Attachment
    }

    public enum ContentTransferEncoding_enum
    {
        QuotedPrintable,
        Base64
    }

    public class Address
    {
    }

    public class MailboxAddress : Address
    {
        public MailboxAddress(string emailAddress) : this("", emailAddress)
        {
        }

        public MailboxAddress(string displayName, string emailAddress)
        {
            DisplayName = displayName;
            EmailAddress = emailAddress;
        }

        public string DisplayName { get; private set; }
        public string EmailAddress { get; private set; }
    }

    public class AddressList : List<Address>
    {
    }

    public class MimeEntityCollection : List<MimeEntity>
    {
        public MimeEntity Add()
        {
            var entity = new MimeEntity();
            Add(entity);
            return entity;
        }
    }

    public class MimeEntity
    {
        public AddressList From { get; set; }
        public AddressList To { get; set; }
        public AddressList Cc { get; set; }
        public AddressList Bcc { get; set; }
        public DateTime Date { get; set; }
        public string Subject { get; set; }
        public MediaType_enum ContentType { get; set; }
        public ContentDisposition_enum ContentDisposition { get; set; }
        public ContentTransferEncoding_enum ContentTransferEncoding { get; set; }
        public string ContentDisposition_FileName { get; set; }
        public MimeEntityCollection ChildEntities { get; } = new MimeEntityCollection();
        public byte[] Data { get; set; }

        public byte[] DataEncoded
        {
            get { return Data; }
        }

        public string DataText
        {
            get { return Data == null ? null : Encoding.UTF8.GetString(Data); }
            set { Data = value == null ? null : Encoding.UTF8.GetBytes(value); }
        }

        public void DataFromFile(string fileName)
        {
            Data = File.ReadAllBytes(fileName);
        }

        internal IEnumerable<MimeEntity> Flatten()
        {
            return new[] { this }.Concat(ChildEntities.SelectMany(c => c.Flatten()));
        }
    }

    public class Mime
    {
        public MimeEntity MainEntity { get; } = new MimeEntity();

        public MimeEntity[] MimeEntities
        {
            get { return MainEntity.Flatten().ToArray(); }
        }

        public MimeEntity[] Attachments
        {
            get { return MimeEntities.Where(e => e.ContentDisposition == ContentDisposition_enum.Attachment).ToArray(); }
        }

        public string BodyText
        {
            get { return MimeEntities.Where(e => e.ContentType == MediaType_enum.Text_plain).Select(e => e.DataText).FirstOrDefault(); }
        }

        public string BodyHtml
        {
            get { return MimeEntities.Where(e => e.ContentType == MediaType_enum.Text_html).Select(e => e.DataText).FirstOrDefault(); }
        }

        public static Mime Parse(string fileName)
        {
            throw new NotSupportedException("Parsing MIME files is not rebuilt in the LumiSoft.Net stand-in.");
        }

        public void ToFile(string fileName)
        {
            throw new NotSupportedException("Writing MIME files is not rebuilt in the LumiSoft.Net stand-in.");
        }
    }
}
