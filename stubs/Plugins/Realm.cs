// Stand-in for Realm (Realms, not available here): objects are kept in a LiteDB file in the app's folder;
// objects handed out by Find or Add are written back when a write transaction commits.
using System;
using System.Collections.Generic;
using System.IO;
using LiteDB;

namespace Realms
{
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class PrimaryKeyAttribute : Attribute { }

    /// <summary>
    /// This is a plain class with nothing watching its properties. Setting a property on a found
    /// object outside a write transaction therefore raises nothing here, unlike Realm, which throws
    /// in that case.
    /// </summary>
    public class RealmObject { }

    public class Realm : IDisposable
    {
        static readonly object gate = new object();
        static readonly BsonMapper mapper = new BsonMapper
        {
            TrimWhitespace = false,
            EmptyStringToNull = false,
            ResolveMember = (type, member, map) => { if (member.IsDefined(typeof(PrimaryKeyAttribute), true)) map.FieldName = "_id"; }
        };
        static LiteDatabase db;
        static string dbFile;

        readonly LiteDatabase store;
        readonly Dictionary<(Type, BsonValue), RealmObject> managed = new Dictionary<(Type, BsonValue), RealmObject>();
        readonly List<RealmObject> added = new List<RealmObject>(), removed = new List<RealmObject>();
        Transaction open;

        Realm(LiteDatabase store) { this.store = store; }

        public static Realm GetInstance()
        {
            var file = Path.Combine(ConsolePhone.Phone.AppFolder, "default.realm");
            lock (gate)
            {
                if (dbFile != file)
                {
                    db?.Dispose();
                    db = new LiteDatabase(file);
                    dbFile = file;
                }
                return new Realm(db);
            }
        }

        // every instance shares the one open database file, which stays open for the app's life
        public void Dispose() { }

        public T Find<T>(string primaryKey) where T : RealmObject
        {
            if (managed.TryGetValue((typeof(T), primaryKey), out var known)) return (T)known;
            var doc = store.GetCollection(typeof(T).Name).FindById(primaryKey);
            if (doc == null) return null;
            var found = mapper.ToObject<T>(doc);
            managed[(typeof(T), primaryKey)] = found;
            return found;
        }

        /// <summary>
        /// Realm throws when an object added without update has a primary key that is already
        /// stored. Here the object is upserted at commit, replacing any earlier object with that
        /// key.
        /// </summary>
        public void Add<T>(T obj) where T : RealmObject { InWrite(); added.Add(obj); }

        public void Remove(RealmObject obj) { InWrite(); removed.Add(obj); }

        public Transaction BeginWrite()
        {
            if (open != null) throw new InvalidOperationException("The Realm is already in a write transaction.");
            return open = new Transaction(this);
        }

        public void Write(Action action)
        {
            using (var trans = BeginWrite())
            {
                action();
                trans.Commit();
            }
        }

        void InWrite()
        {
            if (open == null) throw new InvalidOperationException("Cannot modify a Realm outside of a write transaction.");
        }

        static (Type, BsonValue) Key(RealmObject obj) => (obj.GetType(), mapper.ToDocument(obj.GetType(), obj)["_id"]);

        internal void End(bool commit)
        {
            if (commit)
            {
                foreach (var obj in added) managed[Key(obj)] = obj;
                foreach (var obj in removed)
                {
                    managed.Remove(Key(obj));
                    store.GetCollection(obj.GetType().Name).Delete(Key(obj).Item2);
                }
                foreach (var obj in managed.Values) store.GetCollection(obj.GetType().Name).Upsert(mapper.ToDocument(obj.GetType(), obj));
            }
            added.Clear();
            removed.Clear();
            open = null;
        }
    }

    public class Transaction : IDisposable
    {
        Realm realm;

        internal Transaction(Realm realm) { this.realm = realm; }

        public void Commit()
        {
            if (realm == null) throw new InvalidOperationException("The transaction has already ended.");
            realm.End(true);
            realm = null;
        }

        public void Dispose()
        {
            realm?.End(false);
            realm = null;
        }
    }
}
