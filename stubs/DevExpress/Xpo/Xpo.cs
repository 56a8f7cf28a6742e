// Stand-in for DevExpress (Xpo): persistent objects, sessions and data layers as far as the program uses them;
// XPServerCollectionSource reads the objects of its ObjectType from the database its connection string names, through
// System.Data.SqlClient.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using DevExpress.Xpo.DB;
using DevExpress.Xpo.Metadata;

namespace DevExpress.Xpo.DB
{
    public enum AutoCreateOption { DatabaseAndSchema, SchemaOnly, None, SchemaAlreadyExists }

    public interface IDataStore
    {
        AutoCreateOption AutoCreateOption { get; }
        string ConnectionString { get; }
    }

    /// <summary>A SQL Server data store: the plain connection string behind the XpoProvider key.</summary>
    public class MSSqlConnectionProvider : IDataStore, IDisposable
    {
        public MSSqlConnectionProvider(string connectionString, AutoCreateOption option) { ConnectionString = connectionString; AutoCreateOption = option; }
        public AutoCreateOption AutoCreateOption { get; }
        public string ConnectionString { get; }
        public void Dispose() { }
    }
}

namespace DevExpress.Xpo.Metadata
{
    public class XPClassInfo
    {
        internal XPClassInfo(Type t) { ClassType = t; }
        public Type ClassType { get; }
        public string TableName => (ClassType.GetCustomAttributes(typeof(PersistentAttribute), true).FirstOrDefault() as PersistentAttribute)?.MapTo ?? ClassType.Name;
        public IEnumerable<PropertyInfo> PersistentProperties => ClassType.GetProperties(BindingFlags.Public | BindingFlags.Instance)
            .Where(p => p.CanWrite && p.DeclaringType != typeof(XPBaseObject) && p.DeclaringType != typeof(XPLiteObject) && !p.IsDefined(typeof(NonPersistentAttribute), true));
    }

    public class ReflectionDictionary
    {
        readonly Dictionary<Type, XPClassInfo> classes = new Dictionary<Type, XPClassInfo>();
        public XPClassInfo GetClassInfo(Type t) { if (!classes.TryGetValue(t, out var ci)) classes[t] = ci = new XPClassInfo(t); return ci; }
        public XPClassInfo[] GetDataStoreSchema(params Type[] types) { return types.Select(GetClassInfo).ToArray(); }
    }
}

namespace DevExpress.Xpo
{
    public interface IDataLayer : IDisposable
    {
        IDataStore ConnectionProvider { get; }
        ReflectionDictionary Dictionary { get; }
    }

    public class SimpleDataLayer : IDataLayer
    {
        public SimpleDataLayer(IDataStore provider) : this(new ReflectionDictionary(), provider) { }
        public SimpleDataLayer(ReflectionDictionary dictionary, IDataStore provider) { Dictionary = dictionary; ConnectionProvider = provider; }
        public IDataStore ConnectionProvider { get; }
        public ReflectionDictionary Dictionary { get; }
        public void Dispose() { (ConnectionProvider as IDisposable)?.Dispose(); }
    }

    public class ThreadSafeDataLayer : SimpleDataLayer
    {
        public ThreadSafeDataLayer(ReflectionDictionary dictionary, IDataStore provider) : base(dictionary, provider) { }
    }

    public static class XpoDefault
    {
        public static IDataLayer DataLayer { get; set; }
        static Session session;
        public static Session Session { get { return session ?? (session = new Session()); } set { session = value; } }
        public static string ConnectionString { get; set; }

        public static IDataStore GetConnectionProvider(string connectionString, AutoCreateOption option)
        {
            // Every connection string gives a SQL Server store here once the XpoProvider key is
            // removed, whereas DevExpress picks the provider that key names; this stub also
            // creates no database or schema, whatever the AutoCreateOption.
            return new MSSqlConnectionProvider(PlainConnectionString(connectionString), option);
        }

        public static IDataStore GetConnectionProvider(string connectionString, AutoCreateOption option, out IDisposable[] objectsToDisposeOnDisconnect)
        {
            var p = new MSSqlConnectionProvider(PlainConnectionString(connectionString), option);
            objectsToDisposeOnDisconnect = new IDisposable[] { p };
            return p;
        }

        public static IDataLayer GetDataLayer(string connectionString, AutoCreateOption option) { return new SimpleDataLayer(GetConnectionProvider(connectionString, option)); }
        public static IDataLayer GetDataLayer(IDataStore store) { return new SimpleDataLayer(store); }

        /// <summary>The connection string without the XpoProvider key.</summary>
        internal static string PlainConnectionString(string cs)
        {
            return string.Join(";", (cs ?? "").Split(';').Where(p => p.Trim() != "" && !p.Trim().StartsWith("XpoProvider", StringComparison.OrdinalIgnoreCase)));
        }
    }

    public class Session : Component, ISupportInitialize
    {
        public Session() { }
        public Session(IContainer container) { container?.Add(this); }
        public Session(IDataLayer layer) { DataLayer = layer; }
        public IDataLayer DataLayer { get; set; }
        public string ConnectionString { get; set; }
        public bool? IsObjectModifiedOnNonPersistentPropertyChange { get; set; }
        public bool TrackPropertiesModifications { get; set; }
        public bool LockingOption { get; set; }
        public void BeginInit() { }
        public void EndInit() { }

        internal string ResolveConnectionString()
        {
            var layer = DataLayer ?? XpoDefault.DataLayer;
            if (layer?.ConnectionProvider != null) return layer.ConnectionProvider.ConnectionString;
            return XpoDefault.PlainConnectionString(ConnectionString ?? XpoDefault.ConnectionString);
        }
    }

    public class UnitOfWork : Session
    {
        public UnitOfWork() { }
        public UnitOfWork(IDataLayer layer) : base(layer) { }
        /// <summary>
        /// Writes nothing here, whereas DevExpress saves the unit's pending object changes to the
        /// database.
        /// </summary>
        public void CommitChanges() { }
    }

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class SizeAttribute : Attribute
    {
        public const int Unlimited = -1;
        public const int DefaultStringMappingFieldSize = 100;
        public SizeAttribute(int size) { Size = size; }
        public int Size { get; }
    }

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class KeyAttribute : Attribute
    {
        public KeyAttribute() { }
        public KeyAttribute(bool autoGenerate) { AutoGenerate = autoGenerate; }
        public bool AutoGenerate { get; }
    }

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class IndexedAttribute : Attribute
    {
        public IndexedAttribute() { }
        public IndexedAttribute(string additionalFields) { AdditionalFields = additionalFields; }
        public string Name { get; set; }
        public bool Unique { get; set; }
        public string AdditionalFields { get; }
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property | AttributeTargets.Field)]
    public class PersistentAttribute : Attribute
    {
        public PersistentAttribute() { }
        public PersistentAttribute(string mapTo) { MapTo = mapTo; }
        public string MapTo { get; }
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property | AttributeTargets.Field)]
    public class NonPersistentAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Class)]
    public class OptimisticLockingAttribute : Attribute { public OptimisticLockingAttribute(bool enabled) { } }

    /// <summary>
    /// The flag is dropped, and Load does not skip rows marked as deleted, whereas DevExpress marks
    /// such rows through a GCRecord column and leaves them out of collections.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class DeferredDeletionAttribute : Attribute { public DeferredDeletionAttribute(bool enabled) { } }

    public abstract class XPBaseObject : INotifyPropertyChanged
    {
        protected XPBaseObject() { }
        protected XPBaseObject(Session session) { Session = session; }
        [Browsable(false)] public Session Session { get; }
        [Browsable(false)] public bool IsLoading { get; internal set; }
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Only raises PropertyChanged here, whereas DevExpress also records the object as modified
        /// in its session so that a later commit saves it.
        /// </summary>
        protected bool SetPropertyValue<T>(string propertyName, ref T propertyValueHolder, T newValue)
        {
            if (EqualityComparer<T>.Default.Equals(propertyValueHolder, newValue)) return false;
            propertyValueHolder = newValue;
            if (!IsLoading) PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
            return true;
        }

        protected void OnChanged(string propertyName) { PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName)); }
        public virtual void AfterConstruction() { }
    }

    public abstract class XPLiteObject : XPBaseObject
    {
        protected XPLiteObject() { }
        protected XPLiteObject(Session session) : base(session) { }
    }

    public abstract class XPObject : XPLiteObject
    {
        protected XPObject() { }
        protected XPObject(Session session) : base(session) { }
        [Key(true), Browsable(false)] public int Oid { get; set; }
    }

    /// <summary>Lists the objects of ObjectType: the rows of its table that pass FixedFilterString.</summary>
    public class XPServerCollectionSource : Component, IListSource, ISupportInitialize
    {
        IList list;
        public XPServerCollectionSource() { }
        public XPServerCollectionSource(IContainer container) { container?.Add(this); }
        public XPServerCollectionSource(Session session, Type objectType) { Session = session; ObjectType = objectType; }
        public Session Session { get; set; }
        public Type ObjectType { get; set; }
        public string FixedFilterString { get; set; } = "";
        public bool AllowEdit { get; set; }
        public bool AllowNew { get; set; }
        public bool AllowRemove { get; set; }
        public string DefaultSorting { get; set; } = "";
        public bool ContainsListCollection => false;
        public void BeginInit() { }
        public void EndInit() { }
        /// <summary>
        /// Only drops the cached list for the next GetList, and bound controls are not told,
        /// whereas the DevExpress Reload refreshes them.
        /// </summary>
        public void Reload() { list = null; }

        public IList GetList()
        {
            // a designer binds the grid before it sets ObjectType and the form its data layer: nothing is kept until both are known
            if (list == null && ObjectType != null && (Session ?? XpoDefault.Session)?.ResolveConnectionString() != "") list = Load();
            return list ?? new List<object>();
        }

        /// <summary>
        /// Reads every matching row at once into a plain list, whereas DevExpress server mode
        /// fetches rows from the server in pages as a bound grid asks for them; AllowEdit, AllowNew
        /// and AllowRemove, which govern edits there, are only stored here.
        /// </summary>
        IList Load()
        {
            var result = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(ObjectType ?? typeof(object)));
            if (ObjectType == null) return result;
            var session = Session ?? XpoDefault.Session;
            var info = ((session.DataLayer ?? XpoDefault.DataLayer)?.Dictionary ?? new ReflectionDictionary()).GetClassInfo(ObjectType);
            var props = info.PersistentProperties.ToDictionary(p => p.Name, StringComparer.OrdinalIgnoreCase);
            using (var conn = new SqlConnection(session.ResolveConnectionString()))
            using (var cmd = conn.CreateCommand())
            {
                string where = ToSql(FixedFilterString, cmd);
                string order = string.IsNullOrWhiteSpace(DefaultSorting) ? "" : " ORDER BY " + string.Join(", ", DefaultSorting.Split(';', ',').Where(s => s.Trim() != "").Select(SortPart));
                cmd.CommandText = "SELECT * FROM [" + info.TableName.Replace("]", "]]") + "]" + (where == "" ? "" : " WHERE " + where) + order;
                conn.Open();
                using (var r = cmd.ExecuteReader())
                    while (r.Read())
                    {
                        var o = CreateObject(session);
                        if (o is XPBaseObject xb) xb.IsLoading = true;
                        for (int i = 0; i < r.FieldCount; i++)
                        {
                            if (!props.TryGetValue(r.GetName(i), out var p) || r.IsDBNull(i)) continue;
                            Type t = Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType;
                            object v = r.GetValue(i);
                            p.SetValue(o, t.IsEnum ? Enum.ToObject(t, v) : t.IsInstanceOfType(v) ? v : Convert.ChangeType(v, t));
                        }
                        if (o is XPBaseObject xe) xe.IsLoading = false;
                        result.Add(o);
                    }
            }
            return result;
        }

        object CreateObject(Session session)
        {
            var ctor = ObjectType.GetConstructor(new[] { typeof(Session) });
            return ctor != null ? ctor.Invoke(new object[] { session }) : Activator.CreateInstance(ObjectType);
        }

        static string SortPart(string s)
        {
            var parts = s.Trim().Split(' ');
            return "[" + parts[0].Trim('[', ']').Replace("]", "]]") + "]" + (parts.Length > 1 && parts[1].StartsWith("desc", StringComparison.OrdinalIgnoreCase) ? " DESC" : "");
        }

        /// <summary>The criteria text as a T-SQL condition; literal values become parameters.</summary>
        static string ToSql(string criteria, SqlCommand cmd)
        {
            // Only quoted strings, #dates#, True/False and numbers become parameters, and only
            // IsNull, Contains and StartsWith are rewritten; all other criteria operators and
            // functions reach the WHERE clause as written, whereas DevExpress translates the whole
            // criteria language.
            if (string.IsNullOrWhiteSpace(criteria)) return "";
            int n = 0;
            Func<object, string> param = v => { string name = "@p" + n++; cmd.Parameters.AddWithValue(name, v); return name; };
            string s = Regex.Replace(criteria, @"'((?:[^']|'')*)'|#([^#]+)#|\b(True|False)\b|(?<![\w\]])(\d+(?:\.\d+)?)\b", m =>
            {
                if (m.Groups[1].Success) return param(m.Groups[1].Value.Replace("''", "'"));
                if (m.Groups[2].Success) return param(DateTime.Parse(m.Groups[2].Value, System.Globalization.CultureInfo.InvariantCulture));
                if (m.Groups[3].Success) return param(string.Equals(m.Groups[3].Value, "True", StringComparison.OrdinalIgnoreCase));
                return param(decimal.Parse(m.Groups[4].Value, System.Globalization.CultureInfo.InvariantCulture));
            }, RegexOptions.IgnoreCase);
            s = Regex.Replace(s, @"(?i)\bIsNull\(\s*(\[[^\]]+\])\s*\)", "$1 IS NULL");
            s = Regex.Replace(s, @"(?i)\bContains\(\s*(\[[^\]]+\])\s*,\s*(@p\d+)\s*\)", "$1 LIKE '%' + $2 + '%'");
            s = Regex.Replace(s, @"(?i)\bStartsWith\(\s*(\[[^\]]+\])\s*,\s*(@p\d+)\s*\)", "$1 LIKE $2 + '%'");
            return s;
        }
    }
}
