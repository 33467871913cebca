// Part of the dtSearch.Engine stand-in (the commercial full-text engine the program was built on,
// which can't be had): a small inverted index kept in the index folder as "index.dat", a log of
// records: a document (name, modified date, title, stored fields, word count, and each term with
// the word numbers where it occurs) or the removal of a document by name. Reading replays the log,
// so a later document of the same name replaces the earlier one; compressing rewrites the log with
// the live documents only. The folder also holds the word classes in index_a.ix (see Alphabet).
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace dtSearch.Engine
{
    internal class IndexedDoc
    {
        internal string Name;
        internal long Modified;
        internal string Title;
        internal List<KeyValuePair<string, string>> Fields = new List<KeyValuePair<string, string>>();
        internal Dictionary<string, List<int>> Terms = new Dictionary<string, List<int>>();
    }

    internal class IndexFile
    {
        private const byte AddRecord = 1, RemoveRecord = 2;
        internal const string DataFileName = "index.dat";

        private readonly string dataFile;
        private int records;

        /// <summary>Live documents by name.</summary>
        internal readonly Dictionary<string, IndexedDoc> Docs = new Dictionary<string, IndexedDoc>();

        private IndexFile(string indexPath)
        {
            dataFile = Path.Combine(indexPath, DataFileName);
        }

        internal static bool Exists(string indexPath)
        {
            return !string.IsNullOrEmpty(indexPath) && File.Exists(Path.Combine(indexPath, DataFileName));
        }

        /// <summary>Opens the index in indexPath; null when there is none.</summary>
        internal static IndexFile Open(string indexPath)
        {
            if (!Exists(indexPath))
                return null;
            IndexFile index = new IndexFile(indexPath);
            using (BinaryReader r = new BinaryReader(File.OpenRead(index.dataFile), Encoding.UTF8))
            {
                while (r.BaseStream.Position < r.BaseStream.Length)
                {
                    byte kind = r.ReadByte();
                    string name = r.ReadString();
                    index.records++;
                    index.Docs.Remove(name);
                    if (kind == AddRecord)
                        index.Docs[name] = ReadDoc(r, name);
                }
            }
            return index;
        }

        /// <summary>Makes a new empty index in indexPath, replacing any there.</summary>
        internal static IndexFile Create(string indexPath)
        {
            Directory.CreateDirectory(indexPath);
            IndexFile index = new IndexFile(indexPath);
            File.WriteAllBytes(index.dataFile, new byte[0]);
            return index;
        }

        internal void Add(IndexedDoc doc)
        {
            Docs[doc.Name] = doc;
            Append(w => { w.Write(AddRecord); w.Write(doc.Name); WriteDoc(w, doc); });
        }

        internal void Remove(string name)
        {
            if (Docs.Remove(name))
                Append(w => { w.Write(RemoveRecord); w.Write(name); });
        }

        /// <summary>Rewrites the file with the live documents only.</summary>
        internal void Compress()
        {
            if (records == Docs.Count)
                return;
            string tmp = dataFile + ".tmp";
            using (BinaryWriter w = new BinaryWriter(File.Create(tmp), Encoding.UTF8))
            {
                foreach (IndexedDoc doc in Docs.Values)
                {
                    w.Write(AddRecord);
                    w.Write(doc.Name);
                    WriteDoc(w, doc);
                }
            }
            File.Delete(dataFile);
            File.Move(tmp, dataFile);
            records = Docs.Count;
        }

        private void Append(Action<BinaryWriter> write)
        {
            using (BinaryWriter w = new BinaryWriter(new FileStream(dataFile, FileMode.Append, FileAccess.Write), Encoding.UTF8))
                write(w);
            records++;
        }

        private static void WriteDoc(BinaryWriter w, IndexedDoc doc)
        {
            w.Write(doc.Modified);
            w.Write(doc.Title);
            w.Write(doc.Fields.Count);
            foreach (KeyValuePair<string, string> f in doc.Fields)
            {
                w.Write(f.Key);
                w.Write(f.Value);
            }
            w.Write(doc.Terms.Count);
            foreach (KeyValuePair<string, List<int>> t in doc.Terms)
            {
                w.Write(t.Key);
                w.Write(t.Value.Count);
                foreach (int n in t.Value)
                    w.Write(n);
            }
        }

        private static IndexedDoc ReadDoc(BinaryReader r, string name)
        {
            IndexedDoc doc = new IndexedDoc { Name = name, Modified = r.ReadInt64(), Title = r.ReadString() };
            for (int n = r.ReadInt32(); n > 0; n--)
                doc.Fields.Add(new KeyValuePair<string, string>(r.ReadString(), r.ReadString()));
            for (int n = r.ReadInt32(); n > 0; n--)
            {
                string term = r.ReadString();
                List<int> numbers = new List<int>();
                for (int k = r.ReadInt32(); k > 0; k--)
                    numbers.Add(r.ReadInt32());
                doc.Terms[term] = numbers;
            }
            return doc;
        }
    }
}
