// Stand-in for the Lotus Notes client's COM API (Domino). Notes is a host program that can't run
// here, so this file-backed replacement keeps the members the program calls and does their work
// on plain XML files. One database is one XML file at its path:
//
//   <database title="Mail of Ann">
//     <folder name="Inbox" documents="1 2"/>              documents: ids of the documents filed in it
//     <document id="1">
//       <item name="Subject">Hello</item>                 one text value
//       <item name="PostedDate" type="datetime">2020-03-01T10:00:00</item>
//       <item name="SendTo"><value>a@x.com</value><value>Bob &lt;b@y.com&gt;</value></item>
//     </document>
//     <access name="Default" level="ACLLEVEL_READER"/>
//   </database>
//
// The Notes data directory is the folder named by the environment variable NOTES_DATA_DIR, else
// the folder "notesdata" beside the program, which ships one mail template (mail9.ntf).
// Every change is written to the file at once.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Domino
{
    public enum ACLLEVEL
    {
        ACLLEVEL_READER = 2
    }

    public class NotesSession
    {
        /// <summary>An empty server name means the local Notes data directory.</summary>
        public NotesDbDirectory GetDbDirectory(string serverName)
        {
            string dir = Environment.GetEnvironmentVariable("NOTES_DATA_DIR");
            if (string.IsNullOrEmpty(dir))
                dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "notesdata");
            return new NotesDbDirectory(dir);
        }

        public NotesDatabase GetDatabase(string server, string dbFile, bool createOnFail = true)
        {
            return new NotesDatabase(dbFile, XDocument.Load(dbFile));
        }
    }

    public class NotesDbDirectory
    {
        private readonly string directory;

        internal NotesDbDirectory(string directory)
        {
            this.directory = directory;
        }

        /// <summary>Throws when the data directory holds no such database or template.</summary>
        public NotesDatabase OpenDatabase(string dbFile, bool failover = false)
        {
            string path = Path.Combine(directory, dbFile);
            if (!File.Exists(path))
                throw new FileNotFoundException("Database " + dbFile + " not found in the Notes data directory", path);
            return new NotesDatabase(path, XDocument.Load(path));
        }
    }

    /// <summary>Stand-in for the DXL exporter handed around with each source; nothing is called on it.</summary>
    public class NotesDXLExporter
    {
    }

    public class NotesDatabase
    {
        internal readonly XDocument Xml;

        private readonly string filePath;

        internal NotesDatabase(string path, XDocument xml)
        {
            filePath = path;
            Xml = xml;
        }

        public string Title
        {
            get { return (string)Xml.Root.Attribute("title") ?? ""; }
            set { Xml.Root.SetAttributeValue("title", value); Write(); }
        }

        /// <summary>Every folder of the database, as NotesView objects.</summary>
        public object Views
        {
            get { return Xml.Root.Elements("folder").Select(f => new NotesView(this, f)).ToArray(); }
        }

        /// <summary>A new database at dbFile with this template's folders and no documents.</summary>
        public NotesDatabase CreateFromTemplate(string server, string dbFile, bool inherit, int maxSize = 0)
        {
            if (File.Exists(dbFile))
                throw new IOException("Database " + dbFile + " already exists");
            var xml = new XDocument(new XElement("database", new XAttribute("title", Title),
                Xml.Root.Elements("folder").Select(f => new XElement("folder", new XAttribute("name", (string)f.Attribute("name")), new XAttribute("documents", "")))));
            var db = new NotesDatabase(dbFile, xml);
            db.Write();
            return db;
        }

        public void GrantAccess(string name, ACLLEVEL level)
        {
            Xml.Root.Add(new XElement("access", new XAttribute("name", name), new XAttribute("level", level)));
            Write();
        }

        public void EnableFolder(string folderName)
        {
            Folder(folderName, true);
        }

        public NotesDocument CreateDocument()
        {
            return new NotesDocument(this, new XElement("document"));
        }

        /// <summary>The folder of that name, or null when there is none.</summary>
        public NotesView GetView(string name)
        {
            XElement folder = Folder(name, false);
            return folder == null ? null : new NotesView(this, folder);
        }

        internal XElement Folder(string name, bool create)
        {
            XElement folder = Xml.Root.Elements("folder").FirstOrDefault(f => (string)f.Attribute("name") == name);
            if (folder == null && create)
            {
                folder = new XElement("folder", new XAttribute("name", name), new XAttribute("documents", ""));
                Xml.Root.Add(folder);
                Write();
            }
            return folder;
        }

        internal XElement Document(string id)
        {
            return Xml.Root.Elements("document").FirstOrDefault(d => (string)d.Attribute("id") == id);
        }

        internal void Write()
        {
            Xml.Save(filePath);
        }
    }

    public class NotesView
    {
        private readonly NotesDatabase database;
        private readonly XElement folder;

        internal NotesView(NotesDatabase database, XElement folder)
        {
            this.database = database;
            this.folder = folder;
        }

        public string Name
        {
            get { return (string)folder.Attribute("name"); }
        }

        public NotesViewEntryCollection AllEntries
        {
            get
            {
                var ids = ((string)folder.Attribute("documents") ?? "").Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                return new NotesViewEntryCollection(ids.Select(database.Document).Where(d => d != null)
                    .Select(d => new NotesViewEntry(new NotesDocument(database, d))).ToList());
            }
        }
    }

    public class NotesViewEntryCollection
    {
        private readonly List<NotesViewEntry> entries;

        internal NotesViewEntryCollection(List<NotesViewEntry> entries)
        {
            this.entries = entries;
        }

        public int Count
        {
            get { return entries.Count; }
        }

        /// <summary>1-based, as in Notes; null outside 1..Count.</summary>
        public NotesViewEntry GetNthEntry(int n)
        {
            return n >= 1 && n <= entries.Count ? entries[n - 1] : null;
        }
    }

    public class NotesViewEntry
    {
        internal NotesViewEntry(NotesDocument document)
        {
            Document = document;
        }

        public NotesDocument Document { get; private set; }
    }

    public class NotesDocument
    {
        private readonly NotesDatabase database;
        private readonly XElement element;

        internal NotesDocument(NotesDatabase database, XElement element)
        {
            this.database = database;
            this.element = element;
        }

        /// <summary>The item's values: text as string, datetime as DateTime; a missing item gives { "" }.</summary>
        public object GetItemValue(string itemName)
        {
            XElement item = element.Elements("item").FirstOrDefault(i => string.Equals((string)i.Attribute("name"), itemName, StringComparison.OrdinalIgnoreCase));
            if (item == null)
                return new object[] { "" };
            string type = (string)item.Attribute("type");
            var values = item.Elements("value").Any() ? item.Elements("value").Select(v => v.Value) : new[] { item.Value };
            return values.Select(v => type == "datetime" ? DateTime.Parse(v, CultureInfo.InvariantCulture) : (object)v).ToArray();
        }

        public void CopyAllItems(NotesDocument target, bool replace)
        {
            foreach (XElement item in element.Elements("item"))
            {
                var same = target.element.Elements("item").Where(i => (string)i.Attribute("name") == (string)item.Attribute("name"));
                if (replace)
                    same.Remove();
                else if (same.Any())
                    continue;
                target.element.Add(new XElement(item));
            }
        }

        /// <summary>Writes the document into its database file; a new document gets the next id.</summary>
        public bool Save(bool force, bool createResponse, bool markRead = false)
        {
            if (element.Parent == null)
            {
                int next = database.Xml.Root.Elements("document").Select(d => (int)d.Attribute("id")).DefaultIfEmpty(0).Max() + 1;
                element.SetAttributeValue("id", next);
                database.Xml.Root.Add(element);
            }
            database.Write();
            return true;
        }

        public void PutInFolder(string folderName, bool createOnFail = true)
        {
            XElement folder = database.Folder(folderName, createOnFail);
            if (folder == null)
                throw new InvalidOperationException("No folder " + folderName);
            string id = (string)element.Attribute("id");
            var ids = ((string)folder.Attribute("documents") ?? "").Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).ToList();
            if (!ids.Contains(id))
                folder.SetAttributeValue("documents", string.Join(" ", ids.Concat(new[] { id })));
            database.Write();
        }
    }
}
