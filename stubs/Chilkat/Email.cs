// Stand-in for Chilkat's Email class, which no registry serves here. It holds only the
// members that MailField calls and hands the MIME work on to MimeKit.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MimeKit;

namespace Chilkat
{
    public class Email
    {
        MimeMessage m_message = new MimeMessage();

        public Email()
        {
        }

        Email(MimeMessage message)
        {
            m_message = message;
        }

        /// <summary>
        /// Loads a .eml file; false when the file can't be read as a mail.
        /// </summary>
        public bool LoadEml(string path)
        {
            try
            {
                m_message = MimeMessage.Load(path);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// The message's size in bytes.
        /// </summary>
        public int Size
        {
            get { return GetMimeBinary().Length; }
        }

        public DateTime EmailDate
        {
            get { return m_message.Date.UtcDateTime; }
        }

        public int NumTo
        {
            get { return m_message.To.Mailboxes.Count(); }
        }

        public string GetTo(int index)
        {
            // An index at or past NumTo makes ElementAt throw ArgumentOutOfRangeException in this
            // stub, where Chilkat gives null for a failed call. GetCC, GetAttachmentFilename and
            // the other index lookups below throw the same way.
            return Format(m_message.To.Mailboxes.ElementAt(index));
        }

        public int NumCC
        {
            get { return m_message.Cc.Mailboxes.Count(); }
        }

        public string GetCC(int index)
        {
            return Format(m_message.Cc.Mailboxes.ElementAt(index));
        }

        public string From
        {
            get { return m_message.From.Mailboxes.Select(Format).FirstOrDefault() ?? string.Empty; }
        }

        public string Subject
        {
            get { return m_message.Subject ?? string.Empty; }
        }

        /// <summary>
        /// Attached files; attached messages are counted apart.
        /// </summary>
        List<MimePart> Attachments
        {
            get { return m_message.Attachments.OfType<MimePart>().ToList(); }
        }

        public int NumAttachments
        {
            get { return Attachments.Count; }
        }

        public string GetAttachmentFilename(int index)
        {
            return Attachments[index].FileName;
        }

        public byte[] GetAttachmentData(int index)
        {
            return Decode(Attachments[index]);
        }

        List<MessagePart> AttachedMessages
        {
            get { return m_message.BodyParts.OfType<MessagePart>().ToList(); }
        }

        public int NumAttachedMessages
        {
            get { return AttachedMessages.Count; }
        }

        public Email GetAttachedMessage(int index)
        {
            return new Email(AttachedMessages[index].Message);
        }

        public string GetAttachedMessageFilename(int index)
        {
            MessagePart part = AttachedMessages[index];
            return part.ContentDisposition?.FileName ?? part.ContentType.Name;
        }

        public byte[] GetMimeBinary()
        {
            using (MemoryStream stream = new MemoryStream())
            {
                m_message.WriteTo(stream);
                return stream.ToArray();
            }
        }

        public bool HasPlainTextBody()
        {
            return FindText("plain") != null;
        }

        public string GetPlainTextBody()
        {
            // With no plain text part, FindText gives null and this line throws a
            // NullReferenceException, unlike Chilkat, whose string-returning methods give null on
            // failure rather than throwing.
            return FindText("plain").Text;
        }

        public bool HasHtmlBody()
        {
            return FindText("html") != null;
        }

        public string GetHtmlBody()
        {
            // With no HTML part this throws in the same way, where Chilkat gives null.
            return FindText("html").Text;
        }

        public void AddPlainTextAlternativeBody(string body)
        {
            SetText("plain", body);
        }

        public void AddHtmlAlternativeBody(string body)
        {
            SetText("html", body);
        }

        public void SetHtmlBody(string body)
        {
            SetText("html", body);
        }

        /// <summary>
        /// The plain text body.
        /// </summary>
        public string Body
        {
            get { return HasPlainTextBody() ? GetPlainTextBody() : string.Empty; }
            set { SetText("plain", value); }
        }

        /// <summary>
        /// Related items are the parts of a multipart/related other than its root.
        /// </summary>
        List<MimePart> RelatedItems
        {
            get
            {
                List<MimePart> items = new List<MimePart>();
                CollectRelated(m_message.Body, items);
                return items;
            }
        }

        public int NumRelatedItems
        {
            get { return RelatedItems.Count; }
        }

        public void SaveRelatedItem(int index, string folder)
        {
            Directory.CreateDirectory(folder);
            File.WriteAllBytes(Path.Combine(folder, GetRelatedFilename(index)), Decode(RelatedItems[index]));
        }

        public string GetRelatedFilename(int index)
        {
            MimePart part = RelatedItems[index];
            return part.FileName ?? part.ContentId;
        }

        public string GetRelatedContentID(int index)
        {
            return RelatedItems[index].ContentId;
        }

        static string Format(MailboxAddress address)
        {
            return string.IsNullOrEmpty(address.Name) ? address.Address : address.Name + " <" + address.Address + ">";
        }

        static byte[] Decode(MimePart part)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                part.Content.DecodeTo(stream);
                return stream.ToArray();
            }
        }

        static void CollectRelated(MimeEntity entity, List<MimePart> items)
        {
            Multipart multipart = entity as Multipart;
            if (multipart == null)
            {
                return;
            }

            MultipartRelated related = multipart as MultipartRelated;
            foreach (MimeEntity child in multipart)
            {
                if (related != null && child != related.Root && child is MimePart)
                {
                    items.Add((MimePart)child);
                }
                else
                {
                    CollectRelated(child, items);
                }
            }
        }

        TextPart FindText(string subtype)
        {
            return m_message.BodyParts.OfType<TextPart>().FirstOrDefault(part => !part.IsAttachment && part.ContentType.IsMimeType("text", subtype));
        }

        /// <summary>
        /// Puts the text into the body part of that subtype, adding the part as an alternative
        /// to the body when the mail has none.
        /// </summary>
        void SetText(string subtype, string text)
        {
            TextPart part = FindText(subtype);
            if (part == null)
            {
                part = new TextPart(subtype);
                m_message.Body = new MultipartAlternative { m_message.Body, part };
            }
            part.Text = text;
        }
    }
}
