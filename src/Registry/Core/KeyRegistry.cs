/*
 * Keeps a two-way mapping between type names and unique string keys, plus a table of metadata
 * entries stored under a type's key followed by a rule name. The constructor fills both from
 * string-table values. RegisterBuiltInTypes must finish before RegisterBuiltInEntries, because
 * AddEntry rejects any type or target type that has no key yet. Register normalizes and
 * de-duplicates keys, while the lookup methods first resolve a type to its key and then search the
 * entry table with it. Every public method and AddEntry is synchronized on the instance, and the
 * snapshot methods hand out copies of the three tables rather than the live ones.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using Resources;

namespace Registry.Core
{
    /// <summary>
    /// Registry of types, the unique keys assigned to them and the entries that link them.
    /// </summary>
    internal sealed class KeyRegistry
        : ObjectBase, Registry.IKeyRegistry
    {
        /// <summary>
        /// Maps a type key concatenated with a rule name to the Entry created by AddEntry;
        /// FindEntry and GetEntriesByPrefix rebuild that same concatenation to reach entries.
        /// </summary>
        private readonly IDictionary entries;
        /// <summary>
        /// Forms an inverse pair with typesByKey: Register and Unregister update both together, so
        /// a type found here has its key present in typesByKey and the other way round.
        /// </summary>
        private readonly IDictionary keysByType;
        /// <summary>
        /// Register probes this map when it has to find a free key for a new type.
        /// </summary>
        private readonly IDictionary typesByKey;
        /// <summary>
        /// Built once in the constructor from a string-table pattern; AddEntry refuses any rule or
        /// suffix it matches, with error code 102.
        /// </summary>
        private readonly Regex reservedPattern;

        public KeyRegistry()
        {
            entries = new Hashtable();
            keysByType = new Hashtable();
            typesByKey = new Hashtable();
            reservedPattern = new Regex(StringTable.GetString(305102));

            // The built-in calls pass through the same validation as outside callers, so a bad
            // built-in value raises CodedException here.
            try
            {
                RegisterBuiltInTypes();
                RegisterBuiltInEntries();
            }
            catch (ErrorHandling.CodedException)
            {
                // Any coded failure while loading the built-ins is rethrown as a plain Exception
                // with a fixed string-table message, so construction fails and the caller gets no
                // instance.
                throw new Exception(StringTable.GetString(305124));
            }
        }

        /// <summary>
        /// Assigns a key ending in ':' to a type; a key already in use gets a number appended.
        /// </summary>
        /// <param name="type">The type to register.</param>
        /// <param name="key">The key wanted for the type.</param>
        /// <returns>The key assigned to the type.</returns>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public string Register(string type, string key)
        {
            // The guards run before anything is read or written, so rejected arguments leave both
            // maps unchanged.
            ArgumentChecks.ArgumentGuard.RequireNonEmptyValue(type);
            ArgumentChecks.ArgumentGuard.RequireNonEmptyKey(key);

            // Normalizes the key to end in ':', so "doc" and "doc:" ask for the same key; the
            // check below validates only the part before that colon.
            if (key[key.Length - 1] != ':') key += ':';

            // A key body that fails IsValidNcName is refused with code 201 before any lookup takes
            // place.
            if (!XmlUtilities.XmlHelper.IsValidNcName(key.Substring(0, key.Length - 1)))
                throw new ErrorHandling.CodedException(StringTable.GetString(305216), 201);

            var existingKey = (string)keysByType[type];
            var existingType = (string)typesByKey[key];

            // A type that is already registered keeps its first key, and the requested key is
            // ignored: after Register("T", "a") returns "a:", Register("T", "b") still returns
            // "a:" and changes nothing.
            if (existingKey != null) return existingKey;
            // The wanted key belongs to another type, so a free variant has to be found.
            if (existingType != null)
            {
                // if duplicate add a number to the end until not a duplicate.
                var candidate = key;
                // Starts at index 1 and counts up. Each pass rebuilds the candidate from the
                // original key without its trailing ':', adding string-table text around the
                // index, until typesByKey does not contain it. If the candidate for index 1 is
                // also taken, index 2 is tried, and so on.
                for (var index = 1; typesByKey.Contains(candidate); index++)
                    candidate = key.Substring(0, key.Length - 1) + StringTable.GetString(70542) + index + StringTable.GetString(305276);
                key = candidate;
            }
            // Both maps are written together, which keeps the inverse pairing intact.
            typesByKey[key] = type;
            keysByType[type] = key;
            return key;
        }

        /// <summary>
        /// Removes a type and its key.
        /// </summary>
        /// <param name="type">The type to remove.</param>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void Unregister(string type)
        {
            // Resolves the key first, so unregistering a type that has no key does nothing.
            var key = GetKey(type);
            if (key != null)
            {
                // Only the two key maps change. Entries stored under the old key stay in entries,
                // but FindEntry and GetEntriesByPrefix no longer reach them for this type, because
                // GetKey now returns null.
                keysByType.Remove(type);
                typesByKey.Remove(key);
            }
        }

        /// <summary>
        /// Gets the key assigned to a type.
        /// </summary>
        /// <param name="type">The type to search for.</param>
        /// <returns>The key of the type, or null.</returns>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public string GetKey(string type)
        {
            // The Hashtable indexer yields null for a missing type, and the other methods treat
            // that null as meaning the type is not registered.
            return (string)keysByType[type];
        }

        /// <summary>
        /// Gets the type registered under a key.
        /// </summary>
        /// <param name="key">The key to search for.</param>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public string GetName(string key)
        {
            // Appends the string-table ending to the key when it is missing, before the lookup; a
            // null key skips this step.
            if (key != null && !key.EndsWith(StringTable.GetString(1846))) key = key + StringTable.GetString(1846);
            return (string)typesByKey[key];
        }

        /// <summary>
        /// Gets the entry of a type for a rule.
        /// </summary>
        /// <param name="type">The type of the entry.</param>
        /// <param name="rule">The rule of the entry.</param>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public Metadata.IMetadataSource FindEntry(string type, string rule)
        {
            // The entry key is the type's key followed directly by the rule, the same form
            // AddEntry stores. An unregistered type returns null without touching entries.
            var key = GetKey(type);
            return key == null ? null : (Metadata.IMetadataSource) entries[key + rule];
        }

        /// <summary>
        /// Gets an entry by its full key.
        /// </summary>
        /// <param name="key">The key of the entry.</param>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public Metadata.IMetadataSource GetEntry(string key)
        {
            // Looks up the full stored key as given, with no normalization; it returns null when
            // the key is absent.
            return (Metadata.IMetadataSource)entries[key];
        }

        /// <summary>
        /// Gets all entries of a type.
        /// </summary>
        /// <param name="type">The type of the entries.</param>
        /// <returns>The entries whose key starts with the key of the type.</returns>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public Metadata.IMetadataSource[] GetEntriesByPrefix(string type)
        {
            // The prefix is the type's registered key, and entries whose stored key starts with it
            // are collected.
            var prefix = GetKey(type);
            IList found = new ArrayList();

            if (prefix != null)
            {
                // Scans every stored key, so the cost grows with the whole entry table. Results
                // follow Hashtable enumeration order, which is not fixed.
                foreach (string entryKey in entries.Keys)
                {
                    if (entryKey != null && entryKey.StartsWith(prefix))
                        found.Add(GetEntry(entryKey));
                }
            }
            // Copies the matches into a typed array; an unregistered type or no matches gives an
            // empty array rather than null.
            var result = new Metadata.IMetadataSource[found.Count];
            found.CopyTo(result, 0);
            return result;
        }

        /// <summary>
        /// Gets a read-only copy of the keys by type.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public IDictionary GetKeysSnapshot()
        {
            // The copy is made while holding the instance lock, so it reflects one consistent
            // moment, and later Register or Unregister calls do not appear in it.
            return CollectionUtilities.Dictionaries.Unmodifiable(new Hashtable(keysByType));
        }

        /// <summary>
        /// Gets a read-only copy of the types by key.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public IDictionary GetNamesSnapshot()
        {
            // Same copy-under-lock approach as GetKeysSnapshot, applied to the key-to-type
            // direction.
            return CollectionUtilities.Dictionaries.Unmodifiable(new Hashtable(typesByKey));
        }

        /// <summary>
        /// Gets a read-only copy of all entries.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public IDictionary GetEntriesSnapshot()
        {
            // The new Hashtable holds the same Entry instances the registry uses; only the table
            // itself is new.
            return CollectionUtilities.Dictionaries.Unmodifiable(new Hashtable(entries));
        }

        /// <summary>
        /// Each call asks for a key for one built-in type. If two wanted keys collide, the later
        /// type gets a numbered key from Register. Every type or target type used in
        /// RegisterBuiltInEntries must be registered here first, or AddEntry throws code 101.
        /// </summary>
        private void RegisterBuiltInTypes()
        {
            // The built-in content types.
            Register(StringTable.GetString(305284), StringTable.GetString(42250));
            Register(StringTable.GetString(162172), StringTable.GetString(42260));
            Register(StringTable.GetString(100986), StringTable.GetString(23976));
            Register(StringTable.GetString(305360), StringTable.GetString(305450));
            Register(StringTable.GetString(305478), StringTable.GetString(305568));
            Register(StringTable.GetString(305594), StringTable.GetString(305650));
            Register(StringTable.GetString(305664), StringTable.GetString(32496));
            Register(StringTable.GetString(305736), StringTable.GetString(15850));
            Register(StringTable.GetString(305768), StringTable.GetString(305826));
            Register(StringTable.GetString(42040), StringTable.GetString(305834));
            Register(StringTable.GetString(148300), StringTable.GetString(305844));
            Register(StringTable.GetString(102130), StringTable.GetString(305866));
            Register(StringTable.GetString(305880), StringTable.GetString(305946));
            Register(StringTable.GetString(305960), StringTable.GetString(306022));
            Register(StringTable.GetString(101278), StringTable.GetString(196098));
            Register(StringTable.GetString(306040), StringTable.GetString(306102));
            Register(StringTable.GetString(306114), StringTable.GetString(306180));
            Register(StringTable.GetString(306196), StringTable.GetString(306270));
            Register(StringTable.GetString(306294), StringTable.GetString(306372));
            Register(StringTable.GetString(306400), StringTable.GetString(306470));
            Register(StringTable.GetString(306490), StringTable.GetString(306562));
            Register(StringTable.GetString(306584), StringTable.GetString(306650));
            Register(StringTable.GetString(27808), StringTable.GetString(306666));
            Register(StringTable.GetString(306684), StringTable.GetString(306764));
            Register(StringTable.GetString(101750), StringTable.GetString(306794));
            Register(StringTable.GetString(306816), StringTable.GetString(306880));
            Register(StringTable.GetString(101582), StringTable.GetString(306894));
            Register(StringTable.GetString(306906), StringTable.GetString(306958));
            Register(StringTable.GetString(101680), StringTable.GetString(306974));
            Register(StringTable.GetString(101416), StringTable.GetString(306984));
            Register(StringTable.GetString(306996), StringTable.GetString(221450));
            Register(StringTable.GetString(307056), StringTable.GetString(307118));
            Register(StringTable.GetString(307130), StringTable.GetString(307192));
            Register(StringTable.GetString(101866), StringTable.GetString(307204));
            Register(StringTable.GetString(102056), StringTable.GetString(307214));
            Register(StringTable.GetString(307226), StringTable.GetString(307302));
            Register(StringTable.GetString(307328), StringTable.GetString(307388));
            Register(StringTable.GetString(307398), StringTable.GetString(307466));
            Register(StringTable.GetString(307476), StringTable.GetString(307546));
            Register(StringTable.GetString(307558), StringTable.GetString(307622));
            Register(StringTable.GetString(307642), StringTable.GetString(307716));
            Register(StringTable.GetString(307738), StringTable.GetString(307808));
            Register(StringTable.GetString(307820), StringTable.GetString(307880));
            Register(StringTable.GetString(148180), StringTable.GetString(307890));
            Register(StringTable.GetString(307904), StringTable.GetString(307984));
            Register(StringTable.GetString(102196), StringTable.GetString(307996));
            Register(StringTable.GetString(102260), StringTable.GetString(308008));
            Register(StringTable.GetString(102330), StringTable.GetString(308024));
            Register(StringTable.GetString(102394), StringTable.GetString(308036));
            Register(StringTable.GetString(102466), StringTable.GetString(308054));
            Register(StringTable.GetString(308068), StringTable.GetString(308162));
            Register(StringTable.GetString(308176), StringTable.GetString(308276));
            Register(StringTable.GetString(308290), StringTable.GetString(308386));
            Register(StringTable.GetString(308400), StringTable.GetString(308488));
            Register(StringTable.GetString(308502), StringTable.GetString(308582));
            Register(StringTable.GetString(308596), StringTable.GetString(308694));
            Register(StringTable.GetString(308708), StringTable.GetString(308800));
        }

        /// <summary>
        /// Stores one entry under the type's key plus the rule. The checks run in a fixed order:
        /// argument guards, the reserved pattern (102), both types registered (101), then the two
        /// uniqueness checks (4). Nothing is written to entries until all of them pass.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        private void AddEntry(string type, string rule, string targetType, string suffix, Documents.DocumentInfo info)
        {
            ArgumentChecks.ArgumentGuard.RequireNonEmptyValue(type);
            ArgumentChecks.ArgumentGuard.RequireNonEmptyName(rule);
            ArgumentChecks.ArgumentGuard.RequireNonEmptyValue(targetType);
            ArgumentChecks.ArgumentGuard.RequireNonEmptyName(suffix);

            // Each entry gets a new DocumentInfo: it is built from the copier's result when info
            // is given and is a default one otherwise. So the shared firstInfo and secondInfo
            // objects are never stored in an entry themselves.
            var documentInfo = info != null ? new Documents.DocumentInfo(Copying.ValueCopier.Copy(info.GetProperties(), null).GetResult()) 
                : new Documents.DocumentInfo();

            // The rule and the suffix both become parts of stored or looked-up keys, so each is
            // tested against the reserved pattern.
            if (reservedPattern.IsMatch(rule) || reservedPattern.IsMatch(suffix)) throw new ErrorHandling.CodedException(
                StringTable.GetString(308816), 102);

            var typeKey = GetKey(type);
            var targetKey = GetKey(targetType);
            // Both the owning type and the target type must already have keys, since those keys
            // form the entry key and the entry's title.
            if (typeKey == null) throw new ErrorHandling.CodedException(
                StringTable.GetString(308912), 101);

            if (targetKey == null) throw new ErrorHandling.CodedException(
                StringTable.GetString(308982), 101);

            // The rule must be unique for the type.
            var entryKey = typeKey + rule;
            // The same rule may be reused for different types, because the entry key starts with
            // each type's own key. A second use of a rule for the same type throws code 4, and so
            // does an existing entry stored under the target key plus the suffix.
            if (entries.Contains(entryKey)) throw new ErrorHandling.CodedException(
                StringTable.GetString(309054), 4);

            // The suffix must be unique for the target type.
            if (entries.Contains(targetKey + suffix)) throw new ErrorHandling.CodedException(
                StringTable.GetString(309108), 4);

            // The target key and the suffix become the entry's title and subject, so title plus
            // subject is exactly the string the suffix check looked up in entries.
            Metadata.IMetadataSource entry = new Entry(targetType, targetKey, suffix, documentInfo);
            // Plain assignment is enough here, because the Contains check on entryKey has already
            // ruled out overwriting an entry.
            entries[entryKey] = entry;
        }

        /// <summary>
        /// Runs after RegisterBuiltInTypes, so every type named below already has a key. Each block
        /// of calls adds the entries for one type.
        /// </summary>
        private void RegisterBuiltInEntries()
        {
            // Both option objects are shared by many calls below. AddEntry builds a separate
            // DocumentInfo from them for each entry, and entries passed null get a default one.
            var firstInfo = new Documents.DocumentInfo();
            firstInfo.SetFirstOption(true);

            var secondInfo = new Documents.DocumentInfo();
            secondInfo.SetSecondOption(true);

            // A duplicate rule for a type, a reserved match or an unregistered type among these
            // calls throws CodedException, which the constructor turns into a plain Exception.
            AddEntry(StringTable.GetString(42040), StringTable.GetString(292912), StringTable.GetString(100986), StringTable.GetString(184166), firstInfo);
            AddEntry(StringTable.GetString(42040), StringTable.GetString(309228), StringTable.GetString(100986), StringTable.GetString(184166), null);
            AddEntry(StringTable.GetString(42040), StringTable.GetString(162488), StringTable.GetString(100986), StringTable.GetString(184196), null);
            AddEntry(StringTable.GetString(42040), StringTable.GetString(309246), StringTable.GetString(100986), StringTable.GetString(184222), null);
            AddEntry(StringTable.GetString(42040), StringTable.GetString(287078), StringTable.GetString(100986), StringTable.GetString(73106), null);
            AddEntry(StringTable.GetString(42040), StringTable.GetString(309262), StringTable.GetString(100986), StringTable.GetString(184238), null);
            AddEntry(StringTable.GetString(42040), StringTable.GetString(282660), StringTable.GetString(100986), StringTable.GetString(41136), null);

            AddEntry(StringTable.GetString(148300), StringTable.GetString(31316), StringTable.GetString(100986), StringTable.GetString(148784), null);

            // Rules already used for the previous type can appear again here, because the stored
            // key starts with this type's key.
            AddEntry(StringTable.GetString(101278), StringTable.GetString(292912), StringTable.GetString(100986), StringTable.GetString(184166), firstInfo);
            AddEntry(StringTable.GetString(101278), StringTable.GetString(277852), StringTable.GetString(42040), StringTable.GetString(277852), null);
            AddEntry(StringTable.GetString(101278), StringTable.GetString(221118), StringTable.GetString(42040), StringTable.GetString(277870), null);
            AddEntry(StringTable.GetString(101278), StringTable.GetString(294474), StringTable.GetString(42040), StringTable.GetString(277894), null);
            AddEntry(StringTable.GetString(101278), StringTable.GetString(298548), StringTable.GetString(42040), StringTable.GetString(277972), null);
            AddEntry(StringTable.GetString(101278), StringTable.GetString(302360), StringTable.GetString(100986), StringTable.GetString(184196), secondInfo);
            AddEntry(StringTable.GetString(101278), StringTable.GetString(282660), StringTable.GetString(100986), StringTable.GetString(41136), secondInfo);

            AddEntry(StringTable.GetString(101750), StringTable.GetString(292912), StringTable.GetString(100986), StringTable.GetString(184166), firstInfo);
            AddEntry(StringTable.GetString(101750), StringTable.GetString(293522), StringTable.GetString(100986), StringTable.GetString(184196), secondInfo);
            AddEntry(StringTable.GetString(101750), StringTable.GetString(31316), StringTable.GetString(100986), StringTable.GetString(148784), secondInfo);
            AddEntry(StringTable.GetString(101750), StringTable.GetString(287078), StringTable.GetString(100986), StringTable.GetString(73106), null);
            AddEntry(StringTable.GetString(101750), StringTable.GetString(298358), StringTable.GetString(148300), StringTable.GetString(298358), null);
            AddEntry(StringTable.GetString(101750), StringTable.GetString(282660), StringTable.GetString(100986), StringTable.GetString(41136), secondInfo);
            AddEntry(StringTable.GetString(101750), StringTable.GetString(309278), StringTable.GetString(148300), StringTable.GetString(309278), null);

            AddEntry(StringTable.GetString(101416), StringTable.GetString(309306), StringTable.GetString(100986), StringTable.GetString(184166), firstInfo);
            AddEntry(StringTable.GetString(101416), StringTable.GetString(31316), StringTable.GetString(100986), StringTable.GetString(148784), null);
            AddEntry(StringTable.GetString(101416), StringTable.GetString(309322), StringTable.GetString(42040), StringTable.GetString(277972), null);
            AddEntry(StringTable.GetString(101416), StringTable.GetString(309342), StringTable.GetString(100986), StringTable.GetString(184196), null);
            AddEntry(StringTable.GetString(101416), StringTable.GetString(309378), StringTable.GetString(42040), StringTable.GetString(277894), null);

            AddEntry(StringTable.GetString(306996), StringTable.GetString(292912), StringTable.GetString(100986), StringTable.GetString(184166), firstInfo);
            AddEntry(StringTable.GetString(306996), StringTable.GetString(31316), StringTable.GetString(100986), StringTable.GetString(148784), secondInfo);
            AddEntry(StringTable.GetString(306996), StringTable.GetString(309398), StringTable.GetString(42040), StringTable.GetString(277870), null);
            AddEntry(StringTable.GetString(306996), StringTable.GetString(162488), StringTable.GetString(100986), StringTable.GetString(184196), secondInfo);
            AddEntry(StringTable.GetString(306996), StringTable.GetString(309426), StringTable.GetString(42040), StringTable.GetString(277972), null);
            AddEntry(StringTable.GetString(306996), StringTable.GetString(309378), StringTable.GetString(42040), StringTable.GetString(277894), null);
            AddEntry(StringTable.GetString(306996), StringTable.GetString(282660), StringTable.GetString(100986), StringTable.GetString(41136), secondInfo);
        }

        /// <summary>
        /// An entry linking a type to a target type, its key, a suffix and document information.
        /// </summary>
        private class Entry : Metadata.IMetadataSource
        {
            /// <summary>
            /// The fields are set once in the constructor and never change, so an entry stays as it
            /// was when AddEntry made it.
            /// </summary>
            private readonly Documents.DocumentInfo documentInfo;
            private readonly string targetType;
            private readonly string title;
            private readonly string subject;

            /// <summary>
            /// AddEntry passes the target type's key as title and the suffix as subject.
            /// </summary>
            public Entry(string targetType, string title, string subject, Documents.DocumentInfo documentInfo)
            {
                this.targetType = targetType;
                this.title = title;
                this.subject = subject;
                this.documentInfo = documentInfo;
            }

            public string GetTargetType()
            {
                return targetType;
            }

            public string GetTitle()
            {
                return title;
            }

            public string GetSubject()
            {
                return subject;
            }

            public Documents.DocumentInfo GetDocumentInfo()
            {
                return documentInfo;
            }

            public override string ToString()
            {
                // Joins title and subject directly, which gives the target key plus suffix. It
                // then adds the target type and the document info between string-table separators,
                // with the document info rendered by its own ToString.
                return GetTitle() + GetSubject() + StringTable.GetString(309462) + GetTargetType() + StringTable.GetString(309474) + GetDocumentInfo() + StringTable.GetString(75578);
            }
        }
    }
}
