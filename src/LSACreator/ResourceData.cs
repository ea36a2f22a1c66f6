/*
 * Holds the string entries of one resource file, with per-key comments and translation flags, and
 * loads and saves them. The neutral constructor reads an embedded assembly resource into a
 * read-only dictionary. The two culture constructors either start empty or read a .resx file and
 * its sibling .metadata XML file into undo/redo dictionaries registered with the owner chain's
 * UndoRedoManager. Record is a key-bound view that reads and writes through those dictionaries and
 * raises NeedSave on real changes. Save writes the entries back to the .resx file, rewrites or
 * deletes the .metadata file, then clears NeedSave.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Resources;
using System.Xml.Linq;
using LSACreator.Plugins;
using Mono.Cecil;
using TBS.Collections.ObjectModel;
using TBS.Data.History.Collections;

namespace LSACreator
{
    /// <summary>
    /// Enumerating yields only the raw key/value pairs of Data; comments and flags are reached only
    /// through Record.
    /// </summary>
    public class ResourceData : IEnumerable<KeyValuePair<string, string>>
    {
        public String NameResourceFile
        {
            // Replaces the last extension of NameRexFile, so "Strings.de-DE.resx" gives
            // "Strings.de-DE.resources"; it expects NameRexFile to contain a dot.
            get { return NameRexFile.Substring(0, NameRexFile.LastIndexOf('.')) + ".resources"; }
        }
        public String NameRexFile { get; private set; }
        public String RexFileLocation
        {
            // Combines the SourceDirectory of the third owner, the Name of the second owner and
            // NameRexFile, which is the same path that Save writes to.
            get { return Path.Combine(Path.Combine(Owner.Owner.Owner.SourceDirectory, Owner.Owner.Name), NameRexFile); }
        }

        public String RexMetadataFileLocation
        {
            // The metadata file sits beside the .resx file and holds comments and flags; Save and
            // the file-location constructor both use this naming.
            get { return RexFileLocation + ".metadata"; }
        }

        /// <summary>
        /// Null for the neutral resource built from an assembly, and set for localized ones.
        /// </summary>
        public CultureInfo Culture { get; private set; }
        public String CultureDisplayName
        {
            get { return CultureHelper.GetDisplayName(Culture); }
        }
        public Boolean IsReadOnly
        {
            // Taken from Data; Save returns without writing anything while this is true.
            get { return Data.IsReadOnly; }
        }
       
        public LibraryResource Owner { get; private set; }
        public Boolean Corrupted
        {
            // True once LoadData caught an error from the reader itself, in which case Data was
            // loaded empty.
            get { return CorruptedExceptions.Count() > 0; }
        }
        /// <summary>
        /// Holds the exceptions recorded by LoadData; it is empty when loading succeeded.
        /// </summary>
        public IEnumerable<System.Exception> CorruptedExceptions { get; private set; }

        private Boolean _needSave = false;
        public Boolean NeedSave
        {
            // The setter can only raise the flag: NeedSave = true followed by NeedSave = false
            // still reads true. Only Save clears it, through the backing field.
            get { return _needSave; } set { _needSave = value || _needSave; }
        }

        /// <summary>
        /// Keyed by the same strings as Data; for the neutral resource this and Flags are plain
        /// dictionaries that are not registered for undo/redo.
        /// </summary>
        private IDictionary<String, String> Comments { get; set; }
        private IDictionary<String, TranslationFlag> Flags { get; set; }
        private IDictionary<String, String> Data { get; set; }

        public Int32 CommentCount
        {
            get { return Comments.Count; }
        }

        public Int32 FlagCount
        {
            get { return Flags.Count; }
        }

        public Int32 Count
        {
            get { return Data.Count; }

        }

        public Record this[String key]
        {
            // Builds a new Record on each access; it stores only this object and the key, so the
            // key need not exist in Data.
            get { return new Record(this, key); }
        }

        //Neutral
        public ResourceData(LibraryResource owner, AssemblyDefinition assembly, EmbeddedResource resource)
        {
            Owner = owner;
            NameRexFile = resource.Name;
            Culture = null;
            CorruptedExceptions = Enumerable.Empty<System.Exception>();

            using (var rs = resource.GetResourceStream())
            {
                using (var resXResourceReader = new ResxReader(rs, true))
                {
                    // Entries load read-only and keys starting with ">>" are skipped; the reader
                    // is consumed as key/value pairs, so the IEnumerable overload of LoadData
                    // runs.
                    LoadData((IEnumerable<KeyValuePair<string, object>>)resXResourceReader, true, true);
                }
            }
            // Created after LoadData as plain dictionaries that the UndoRedoManager does not
            // watch.
            Comments = new Dictionary<string, string>();
            Flags = new Dictionary<string, TranslationFlag>();

            
            var resourceName = resource.Name;

            if (resourceName.EndsWith(".resources"))
            {
                // Strips the 10-character ".resources" suffix, so "App.Strings.resources" becomes
                // "App.Strings", which is then matched against type full names of the second
                // owner.
                resourceName = resourceName.Substring(0, resourceName.Length - 10);
                var type = owner.Owner.Types.FirstOrDefault(x => x.FullName == resourceName);
                // For assemblies whose full name starts with "TBS", a second lookup tries the name
                // with ".ResourcesClasses." replaced by ".Resources.".
                if (type == null && assembly.FullName.StartsWith("TBS"))
                    type = owner.Owner.Types.FirstOrDefault(x => x.FullName == resourceName.Replace(".ResourcesClasses.", ".Resources."));
            }
        }

        /// <summary>
        /// Creates an empty localization for culture, with all three dictionaries undoable and
        /// watched by the UndoRedoManager.
        /// </summary>
        public ResourceData(LibraryResource owner, CultureInfo culture)
        {
            
            Owner = owner;
            // Inserts the culture name before the owner's last extension, so "Strings.resx" with
            // de-DE gives "Strings.de-DE.resx".
            NameRexFile = owner.NameRexFile.Insert(owner.NameRexFile.LastIndexOf('.'), "." + culture.Name);
            Culture = culture;

            Data = new UndoRedoDictionary<string, string>();
            Flags = new UndoRedoDictionary<string, TranslationFlag>();
            Comments = new UndoRedoDictionary<string, string>();
            CorruptedExceptions = Enumerable.Empty<System.Exception>();
            Owner.Owner.Owner.UndoRedoManager.TryAddWatch(Data);
            Owner.Owner.Owner.UndoRedoManager.TryAddWatch(Flags);
            Owner.Owner.Owner.UndoRedoManager.TryAddWatch(Comments);
        }

        /// <summary>
        /// Loads an existing localization from fileLocation and its .metadata sibling; entries are
        /// editable, and keys starting with "&gt;&gt;" are kept.
        /// </summary>
        public ResourceData(LibraryResource owner, CultureInfo culture, String fileLocation)
        {
            
            Owner = owner;
            NameRexFile = owner.NameRexFile.Insert(owner.NameRexFile.LastIndexOf('.'), "." + culture.Name);
            Culture = culture;
            CorruptedExceptions = Enumerable.Empty<System.Exception>();

            using (IResourceReader resXResourceReader = new ResXResourceReader(fileLocation))
            {
                LoadData(resXResourceReader, false, false);
            }

            // LoadData sets Data and LoadMetaData sets Comments and Flags, so both must run before
            // the object is used.
            LoadMetaData(fileLocation + ".metadata");
        }    

        public IEnumerable<Record> GetRecords()
        {
            // Iterates only the keys of Data, so a comment or flag whose key is absent from Data
            // yields no record.
            foreach (var key in Data.Keys)
                yield return new Record(this, key);
        }

        public IEnumerable<Record> GetRecordsWithMetadata()
        {
            // Keeps records that have a flag other than None or a non-empty comment; Save writes
            // exactly these to the metadata file.
            foreach (var record in GetRecords())
            {
                if (record.HasMetadata)
                    yield return record;
            }
        }

        public void Save()
        {
            if (IsReadOnly)
                return;

            var resourceDirectory = Path.Combine(Owner.Owner.Owner.SourceDirectory, Owner.Owner.Name);
            var fileLocation = Path.Combine(resourceDirectory, NameRexFile);

            // CreateDirectory does nothing when the directory already exists, so the first save of
            // a new localization can create the folder.
            Directory.CreateDirectory(resourceDirectory);

            using (IResourceWriter rw = new ResXResourceWriter(fileLocation))
            {
                foreach (var Resource in Data)
                {
                    rw.AddResource(Resource.Key, Resource.Value);
                }
                // Mono's ResXResourceWriter writes its header only with a first entry (and throws without one)
                if (Data.Count == 0)
                    ((ResXResourceWriter)rw).AddMetadata("Culture", Culture.Name);
            }


            // Counts include metadata for keys missing from Data, so the file can be written with
            // an empty root. When no comments or flags remain, a leftover metadata file is deleted
            // so that LoadMetaData does not read it back.
            if (FlagCount > 0 || CommentCount > 0)
            {
                // Each record becomes a Data element with a Key attribute and Flag and Comment
                // children; the flag is written as its enum name, which Enum.TryParse in
                // LoadMetaData reads back.
                var metaDocument = new XDocument(new object[]
                {
                    new XElement("ResourceMetadata",
                        GetRecordsWithMetadata().Select(
                            record =>
                                new XElement("Data", new XAttribute("Key", record.Key), new XElement("Flag", record.Flag),
                                    new XElement("Comment", record.Comment))))
                });

                metaDocument.Save(RexMetadataFileLocation);
            }
            else if (File.Exists(RexMetadataFileLocation))
            {
                File.Delete(RexMetadataFileLocation);
            }
            // Cleared through the field because the NeedSave setter cannot lower the flag.
            _needSave = false;
        }

        /// <summary>
        /// Reads string entries from a resource reader into a fresh dictionary and installs it as
        /// Data, replacing whatever Data held before.
        /// </summary>
        private void LoadData(IResourceReader reader, Boolean readOnly, Boolean ignoreSpecial)
        {
            Dictionary<String, String> data = new Dictionary<string, string>();
            List<System.Exception> exceptions = new List<Exception>();

            try
            {
                var enumerator = reader.GetEnumerator();
              
                while (enumerator.MoveNext())
                {
                    try
                    {
                        // A failure on one entry, including a duplicate key rejected by Add, is
                        // swallowed and only that entry is lost; with two entries keyed "A", the
                        // first value stays.
                        var item = (DictionaryEntry)enumerator.Current;
                        // Skips entries whose key is not a string or whose value is null or not a
                        // string.
                        if (item.Key is string
                            && item.Value != null
                            && item.Value is string)
                        {
                            // With ignoreSpecial, keys starting with ">>" are left out.
                            if (ignoreSpecial && ((string)item.Key).StartsWith(">>"))
                                continue;
                            data.Add((String)item.Key, (String)item.Value);
                        }
                    }
                    catch
                    {
                    }
                }
            }
            catch (System.Exception reason)
            {
                // Only an exception from the reader itself, outside a single entry, lands here and
                // marks the resource as corrupted.
                exceptions.Add(reason);
            }

            if (exceptions.Count > 0)
            {
                CorruptedExceptions = exceptions;
                // After such a failure the partial entries are discarded, so Data is empty and
                // Corrupted is true.
                data.Clear();
            }

            // Read-only loads are wrapped in a ReadOnlyProxyDictionary; editable loads use an
            // UndoRedoDictionary, which is registered with the UndoRedoManager just below.
            Data = readOnly
                ? (IDictionary<String, String>)new ReadOnlyProxyDictionary<String, String>(data)
                : new UndoRedoDictionary<String, String>(data);

            if (!readOnly)
                Owner.Owner.Owner.UndoRedoManager.TryAddWatch(Data);
        }
        /// <summary>
        /// Follows the same rules as the reader overload for sources that enumerate key/value
        /// pairs, except that it skips a null key instead of a non-string one.
        /// </summary>
        private void LoadData(IEnumerable<KeyValuePair<string, object>> items, Boolean readOnly, Boolean ignoreSpecial)
        {
            Dictionary<String, String> data = new Dictionary<string, string>();
            List<System.Exception> exceptions = new List<Exception>();

            try
            {
                var enumerator = items.GetEnumerator();
              
                while (enumerator.MoveNext())
                {
                    try
                    {
                        var item = enumerator.Current;
                        if (item.Key != null
                            && item.Value != null
                            && item.Value is string)
                        {
                            if (ignoreSpecial && item.Key.StartsWith(">>"))
                                continue;
                            data.Add(item.Key, (String)item.Value);
                        }
                    }
                    catch
                    {
                    }
                }
            }
            catch (System.Exception reason)
            {
                exceptions.Add(reason);
            }

            if (exceptions.Count > 0)
            {
                CorruptedExceptions = exceptions;
                data.Clear();
            }

            Data = readOnly
                ? (IDictionary<String, String>)new ReadOnlyProxyDictionary<String, String>(data)
                : new UndoRedoDictionary<String, String>(data);

            if (!readOnly)
                Owner.Owner.Owner.UndoRedoManager.TryAddWatch(Data);
        }

        /// <summary>
        /// Rebuilds Comments and Flags from the XML metadata file; a missing file gives two empty
        /// dictionaries.
        /// </summary>
        private void LoadMetaData(String fileName)
        {
            Dictionary<String, String> comments = new Dictionary<string, string>();
            Dictionary<String, TranslationFlag> flags = new Dictionary<string, TranslationFlag>();

            if (File.Exists(fileName))
            {
                try
                {
                    XDocument metaDocument = XDocument.Load(fileName);

                    if (metaDocument.Root != null)
                        foreach (var dataItem in metaDocument.Root.Elements("Data"))
                        {
                            // Each Data element needs a non-empty Key attribute; the first element
                            // for a key wins for both comment and flag, and later duplicates are
                            // ignored.
                            var keyAtt = dataItem.Attribute("Key");
                            if (keyAtt != null)
                            {
                                var key = keyAtt.Value;
                                if (!String.IsNullOrEmpty(key))
                                {
                                    var commentElem = dataItem.Element("Comment");
                                    if (commentElem != null)
                                    {
                                        var comment = commentElem.Value;
                                        // Empty comments are not stored, which matches the Comment
                                        // setter removing a key when it is given empty text.
                                        if (!String.IsNullOrEmpty(comment)
                                            && !comments.ContainsKey(key))
                                        {
                                            comments.Add(key, comment);
                                        }
                                    }

                                    var flagElem = dataItem.Element("Flag");
                                    if (flagElem != null)
                                    {
                                        var flagString = flagElem.Value;
                                        TranslationFlag flag;
                                        // The flag text is parsed as a TranslationFlag name or
                                        // number; None and unparsable text are not stored.
                                        if (!String.IsNullOrEmpty(flagString)
                                            && Enum.TryParse(flagString, out flag))
                                        {
                                            if (flag != TranslationFlag.None
                                                && !flags.ContainsKey(key))
                                            {
                                                flags.Add(key, flag);
                                            }


                                        }
                                    }


                                }
                            }
                        }
                }
                catch
                {

                }
            }

            // A malformed file stops the reading but keeps the entries collected before the error,
            // because the dictionaries filled so far are still used here.
            Comments = new UndoRedoDictionary<String, String>(comments);
            Flags = new UndoRedoDictionary<string, TranslationFlag>(flags);

            Owner.Owner.Owner.UndoRedoManager.TryAddWatch(Flags);
            Owner.Owner.Owner.UndoRedoManager.TryAddWatch(Comments);
        }
        
        public IEnumerator<KeyValuePair<String, String>> GetEnumerator()
        {
            return Data.GetEnumerator();
        }
        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public void Clear()
        {
            // NeedSave is computed before clearing, so it rises only if something is actually
            // removed; clearing an already empty resource leaves the flag as it was.
            NeedSave = Data.Count > 0 || Comments.Count > 0 || Flags.Count > 0;
            Data.Clear();
            Comments.Clear();
            Flags.Clear();
        }

        internal void Removed()
        {
            // Unregisters the three dictionaries from the owner chain's UndoRedoManager, reversing
            // the TryAddWatch calls made on load.
            Owner.Owner.Owner.UndoRedoManager.RemoveWatch(Data);
            Owner.Owner.Owner.UndoRedoManager.RemoveWatch(Flags);
            Owner.Owner.Owner.UndoRedoManager.RemoveWatch(Comments);
        }

      
        /// <summary>
        /// A view of one key across its owner's Data, Comments and Flags; it holds no values
        /// itself, so every read reflects the current dictionaries.
        /// </summary>
        public class Record
        {
            public ResourceData Owner { get; private set; }
           
            public String Key { get; private set; }

            public String Value
            {
                get
                {
                    String value = null;
                    // Yields null when the key is missing from Data.
                    Owner.Data.TryGetValue(Key, out value);
                    return value;
                }
                set
                {
                    // Null or empty text removes the key, and NeedSave is raised only if something
                    // was removed.
                    if (String.IsNullOrEmpty(value))
                    {
                        if (Owner.Data.Remove(Key))
                            Owner.NeedSave = true;
                    }
                    else
                    {
                        String currentValue;

                        if (Owner.Data.TryGetValue(Key, out currentValue))
                        {
                            // Writing the current value again leaves NeedSave untouched; setting
                            // "Hello" over "Hello" does nothing.
                            if (currentValue != value)
                            {
                                Owner.Data[Key] = value;
                                Owner.NeedSave = true;
                            }
                        }
                        else
                        {
                            Owner.Data.Add(Key, value);
                            Owner.NeedSave = true;
                        }
                    }
                }
            }

            public String Comment
            {
                get
                {
                    String value = null;
                    Owner.Comments.TryGetValue(Key, out value);
                    return value;
                }
                set
                {
                    // Same rules as Value: empty text removes the key, equal text is ignored, and
                    // any real change raises NeedSave.
                    if (String.IsNullOrEmpty(value))
                    {
                        if (Owner.Comments.Remove(Key))
                            Owner.NeedSave = true;
                    }
                    else
                    {
                        String currentValue;

                        if (Owner.Comments.TryGetValue(Key, out currentValue))
                        {
                            if (currentValue != value)
                            {
                                Owner.Comments[Key] = value;
                                Owner.NeedSave = true;
                            }
                        }
                        else
                        {
                            Owner.Comments.Add(Key, value);
                            Owner.NeedSave = true;
                        }
                    }
                }
            }

            public TranslationFlag Flag
            {
                get
                {
                    TranslationFlag value = TranslationFlag.None;
                    Owner.Flags.TryGetValue(Key, out value);
                    return value;
                }
                set
                {
                    // None is never stored, because setting None removes the key, so Flags holds
                    // only real flags.
                    if (value == TranslationFlag.None)
                    {
                        if (Owner.Flags.Remove(Key))
                            Owner.NeedSave = true;
                    }
                    else
                    {
                        TranslationFlag current;

                        if (Owner.Flags.TryGetValue(Key, out current))
                        {
                            if (current != value)
                            {
                                Owner.Flags[Key] = value;
                                Owner.NeedSave = true;
                            }
                        }
                        else
                        {
                            Owner.Flags.Add(Key, value);
                            Owner.NeedSave = true;
                        }
                    }
                }
            }
            public Boolean HasValue
            {
                get
                {
                    // Reads through Value, so it is false for a key missing from Data.
                    return !String.IsNullOrEmpty(Value);
                }
            }

            public Boolean HasComment
            {
                get
                {
                    return !String.IsNullOrEmpty(Comment);
                }
            }

            public Boolean HasFlag
            {
                get
                {
                    return Flag != TranslationFlag.None;
                }
            }

            public Boolean HasMetadata
            {
                // Decides which records GetRecordsWithMetadata returns and therefore which ones
                // Save writes to the metadata file.
                get { return HasFlag || HasComment; }
            }

            public Record(ResourceData owner, String key)
            {
                Owner = owner;
                Key = key;
            }
        }
    }

}
