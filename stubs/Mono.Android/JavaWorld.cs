// Stand-in for Mono.Android (Xamarin.Android, not available here): the in-process Java world behind JNIEnv.
// Handles name Java objects; Java classes are C# stand-ins marked [JavaClass], called by Java name and signature;
// a C# peer (a Java.Lang.Object subclass) is called back through its [Register] connectors like Android's runtime does.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Reflection.Metadata;
using System.Reflection.PortableExecutable;
using System.Runtime.ExceptionServices;
using Android.Runtime;

namespace Java.Interop
{
    /// <summary>
    /// JNI runs in-process in this stub: handles are table keys counted up from one, Java classes
    /// are C# types marked JavaClassAttribute found by scanning assemblies, and calls go through
    /// reflection rather than a Java VM.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class JavaClassAttribute : Attribute
    {
        public JavaClassAttribute(string jniName) { JniName = jniName; }
        public string JniName { get; }
    }

    public static class JavaWorld
    {
        // Java-side code calls a method on a Java object: a Java-side stand-in, or a C# peer.
        public static object Call(object target, string name, string signature, params object[] args)
        {
            if (target == null) throw new NullReferenceException("java.lang.NullPointerException: " + name);
            if (target is Java.Lang.Object peer) return World.CallPeer(peer, name, signature, args ?? new object[0]);
            return World.Invoke(target.GetType(), target, name, signature, args ?? new object[0]);
        }
    }

    public static class TypeManager
    {
        static readonly List<(string[] packages, Converter<string, Type>[] lookups)> registered = new List<(string[], Converter<string, Type>[])>();

        public static void RegisterPackages(string[] packages, Converter<string, Type>[] lookups)
        {
            lock (registered) registered.Add((packages, lookups));
        }

        public static string LookupTypeMapping(string[] mappings, string javaType)
        {
            var line = mappings.FirstOrDefault(m => m.StartsWith(javaType + ":", StringComparison.Ordinal));
            return line?.Substring(javaType.Length + 1).Replace('/', '+');
        }

        // The C# type bound to a Java class: a package's registered lookup, else a class carrying [Register(name)].
        internal static Type Lookup(string javaName)
        {
            World.Scan();
            int slash = javaName.LastIndexOf('/');
            var package = slash < 0 ? "" : javaName.Substring(0, slash);
            List<(string[] packages, Converter<string, Type>[] lookups)> all;
            lock (registered) all = registered.ToList();
            foreach (var (packages, lookups) in all)
                for (int i = 0; i < packages.Length; i++)
                    if (packages[i] == package && lookups[i](javaName) is Type t) return t;
            lock (World.Bound) return World.Bound.TryGetValue(javaName, out var bound) ? bound : null;
        }
    }

    public static class EventHelper
    {
        public static void AddEventHandler<TInterface, TImplementor>(ref WeakReference implementor, Func<TImplementor> creator,
            Action<TInterface> setListener, Action<TImplementor> add) where TImplementor : Java.Lang.Object, TInterface
        {
            var impl = implementor?.Target as TImplementor;
            if (impl == null)
            {
                impl = creator();
                implementor = new WeakReference(impl, true);
                setListener(impl);
            }
            add(impl);
        }

        public static void RemoveEventHandler<TInterface, TImplementor>(ref WeakReference implementor, Func<TImplementor, bool> empty,
            Action<TInterface> unsetListener, Action<TImplementor> remove) where TImplementor : Java.Lang.Object, TInterface
        {
            var impl = implementor?.Target as TImplementor;
            if (impl == null) return;
            remove(impl);
            if (!empty(impl)) return;
            unsetListener(impl);
            implementor = null;
            impl.Dispose();
        }
    }

    // The handle table and the calls. Handles, class refs and method/field ids share one numbering.
    static class World
    {
        internal sealed class JClass { public string Name; public Type Type; }
        internal sealed class JMember { public JClass Class; public string Name, Signature; public bool Static; }
        sealed class Ref { public object Java; public Java.Lang.Object Peer; public int Count = 1; public bool Value; }

        static readonly Dictionary<IntPtr, object> table = new Dictionary<IntPtr, object>();
        static readonly Dictionary<object, IntPtr> objects = new Dictionary<object, IntPtr>(ReferenceEqualityComparer.Instance);
        static readonly Dictionary<string, IntPtr> interned = new Dictionary<string, IntPtr>();   // classes, member ids
        static readonly Dictionary<string, Delegate> handlers = new Dictionary<string, Delegate>();
        static long next;

        internal static readonly Dictionary<string, Type> Bound = new Dictionary<string, Type>();     // [Register] classes
        static readonly Dictionary<string, Type> standIns = new Dictionary<string, Type>();            // [JavaClass] classes
        static readonly HashSet<Assembly> scanned = new HashSet<Assembly>();
        static bool besideLoaded;

        static IntPtr Add(object entry)
        {
            var h = new IntPtr(++next);
            table[h] = entry;
            return h;
        }

        internal static object Entry(IntPtr h)
        {
            lock (table) return h == IntPtr.Zero ? null : table.TryGetValue(h, out var e) ? e : throw new ArgumentException("invalid JNI handle " + h);
        }

        // ---- objects and values ----

        static bool IsValue(object o) => o is string || o is Array || o is IDictionary;

        internal static IntPtr NewPeer(Java.Lang.Object peer)
        {
            lock (table) return Add(new Ref { Peer = peer });
        }

        internal static void SetPeer(IntPtr h, Java.Lang.Object peer)
        {
            lock (table) if (h != IntPtr.Zero && table.TryGetValue(h, out var e) && e is Ref r && !r.Value && r.Peer == null) r.Peer = peer;
        }

        // A new local reference to a Java value (string, array, map) or the handle of a Java object.
        internal static IntPtr ToHandle(object o)
        {
            if (o == null) return IntPtr.Zero;
            if (o is Java.Lang.Object peer) return peer.Handle;
            lock (table)
            {
                if (IsValue(o)) return Add(new Ref { Java = o, Value = true });
                // A non-value object keeps one handle for good, so the same object always gives
                // the same handle, whereas JNI gives each new reference its own value.
                if (objects.TryGetValue(o, out var h)) return h;
                h = Add(new Ref { Java = o });
                objects[o] = h;
                return h;
            }
        }

        internal static object ToJava(IntPtr h)
        {
            var e = Entry(h);
            if (e is Ref r) return r.Java ?? r.Peer;
            return e is JClass c ? c : null;
        }

        internal static Java.Lang.Object PeerOf(IntPtr h) => (Entry(h) as Ref)?.Peer;

        // The Java-side object behind a C# peer (a stand-in behind a bound class), if any.
        internal static object JavaOf(Java.Lang.Object peer)
        {
            lock (table) return table.TryGetValue(peer.Handle, out var e) && e is Ref r && !r.Value ? r.Java : null;
        }

        /// <summary>
        /// The same handle comes back, with only a count raised for values, whereas JNI's
        /// NewGlobalRef returns a separate global reference.
        /// </summary>
        internal static IntPtr NewGlobalRef(IntPtr h)
        {
            lock (table) if (h != IntPtr.Zero && table.TryGetValue(h, out var e) && e is Ref r && r.Value) r.Count++;
            return h;
        }

        internal static void DeleteRef(IntPtr h)
        {
            // Only value entries are counted and freed; deleting a reference to an object or peer
            // leaves its entry, unlike JNI, where each deleted reference becomes invalid.
            lock (table) if (h != IntPtr.Zero && table.TryGetValue(h, out var e) && e is Ref r && r.Value && --r.Count <= 0) table.Remove(h);
        }

        internal static IntPtr NewValue(object value) => value == null ? IntPtr.Zero : ToHandle(value);

        internal static T Take<T>(IntPtr h, JniHandleOwnership transfer) where T : class
        {
            var value = ToJava(h) as T;
            if (transfer != JniHandleOwnership.DoNotTransfer) DeleteRef(h);
            return value;
        }

        // ---- classes, members ----

        internal static IntPtr FindClass(string name)
        {
            name = name.Replace('.', '/');
            lock (table) if (interned.TryGetValue(name, out var h)) return h;
            Scan();
            Type type;
            lock (standIns) standIns.TryGetValue(name, out type);
            lock (table)
            {
                if (interned.TryGetValue(name, out var h)) return h;
                // A class with no C# type behind it still gets a handle with a null Type, and the
                // error waits for a construction or static call, whereas JNI's FindClass returns
                // null and raises NoClassDefFoundError.
                return interned[name] = Add(new JClass { Name = name, Type = type });
            }
        }

        internal static JClass Class(IntPtr h) => Entry(h) as JClass ?? throw new ArgumentException("not a Java class: " + h);

        internal static IntPtr Member(IntPtr cls, string name, string sig, bool isStatic, bool field)
        {
            var c = Class(cls);
            var key = cls + (isStatic ? " static " : " ") + (field ? "field " : "") + name + sig;
            // An id is made for any name and signature; a missing method or field fails only when
            // used, whereas JNI's GetMethodID and GetFieldID raise NoSuchMethodError or
            // NoSuchFieldError at lookup.
            lock (table) return interned.TryGetValue(key, out var id) ? id : interned[key] = Add(new JMember { Class = c, Name = name, Signature = sig, Static = isStatic });
        }

        static JMember MemberOf(IntPtr id) => Entry(id) as JMember ?? throw new ArgumentException("not a Java member id: " + id);

        static string JavaName(Type t)
        {
            for (; t != null; t = t.BaseType)
            {
                var jc = t.GetCustomAttribute<JavaClassAttribute>(false);
                if (jc != null) return jc.JniName;
                var reg = t.GetCustomAttribute<RegisterAttribute>(false);
                if (reg != null) return reg.Name;
            }
            return "java/lang/Object";
        }

        internal static IntPtr GetObjectClass(IntPtr h)
        {
            var o = ToJava(h);
            return FindClass(o is string ? "java/lang/String" : o == null ? "java/lang/Object" : JavaName(o.GetType()));
        }

        internal static string ClassName(IntPtr h) => Class(GetObjectClass(h)).Name.Replace('/', '.');

        internal static bool IsInstanceOf(IntPtr h, IntPtr cls)
        {
            var o = ToJava(h);
            var c = Class(cls);
            // A null object gives false here, whereas JNI's IsInstanceOf gives true for null with
            // any class.
            if (o == null) return false;
            if (c.Type != null) return c.Type.IsInstanceOfType(o);
            if (c.Name == "java/lang/Object") return true;
            for (var t = o.GetType(); t != null; t = t.BaseType)
                if (t.GetCustomAttribute<JavaClassAttribute>(false)?.JniName == c.Name) return true;
            if (o is Java.Lang.Object)
                return o.GetType().GetInterfaces().Concat(Ancestors(o.GetType())).Any(t => t.GetCustomAttribute<RegisterAttribute>(false)?.Name == c.Name);
            return !(o is string);   // a Java interface or class nothing stands behind: cannot tell, so yes
        }

        static IEnumerable<Type> Ancestors(Type t) { for (; t != null; t = t.BaseType) yield return t; }

        // ---- calls from C# into the Java world ----

        internal static string[] Params(string sig)
        {
            var list = new List<string>();
            int i = 1;
            while (sig[i] != ')')
            {
                int start = i;
                while (sig[i] == '[') i++;
                if (sig[i] == 'L') i = sig.IndexOf(';', i);
                list.Add(sig.Substring(start, ++i - start));
            }
            return list.ToArray();
        }

        internal static string Return(string sig) => sig.Substring(sig.IndexOf(')') + 1);

        static unsafe object[] Args(string sig, JValue* a)
        {
            var ps = Params(sig);
            var args = new object[ps.Length];
            for (int i = 0; i < ps.Length; i++)
                switch (ps[i][0])
                {
                    case 'Z': args[i] = a[i].z; break;
                    case 'B': args[i] = a[i].b; break;
                    case 'C': args[i] = a[i].c; break;
                    case 'S': args[i] = a[i].s; break;
                    case 'I': args[i] = a[i].i; break;
                    case 'J': args[i] = a[i].j; break;
                    case 'F': args[i] = a[i].f; break;
                    case 'D': args[i] = a[i].d; break;
                    default: args[i] = ToJava(a[i].l); break;
                }
            return args;
        }

        internal static unsafe object CallMethod(IntPtr obj, IntPtr id, JValue* a)
        {
            var m = MemberOf(id);
            var args = Args(m.Signature, a);
            if (m.Static) return Invoke(m.Class.Type ?? throw Missing(m.Class.Name), null, m.Name, m.Signature, args);
            var target = ToJava(obj) ?? throw new NullReferenceException("java.lang.NullPointerException: " + m.Name);
            return JavaWorld.Call(target, m.Name, m.Signature, args);
        }

        internal static unsafe IntPtr Create(IntPtr cls, IntPtr ctor, JValue* a)
        {
            var c = Class(cls);
            var m = MemberOf(ctor);
            return ToHandle(Construct(c, m.Signature, Args(m.Signature, a)));
        }

        // A C# subclass (or an implementor of a Java interface) gets the Java object of its nearest bound class, if a
        // stand-in is behind it; otherwise a handle of its own, to which SetHandle ties the C# peer.
        internal static unsafe IntPtr Create(Type type, string jniName, string sig, JValue* a)
        {
            var names = jniName != null ? new[] { jniName } : Ancestors(type).Select(t => t.GetCustomAttribute<RegisterAttribute>(false)?.Name).Where(n => n != null);
            foreach (var name in names)
            {
                var c = Class(FindClass(name));
                if (c.Type != null) return ToHandle(Construct(c, sig, Args(sig, a)));
            }
            lock (table) return Add(new Ref());
        }

        static object Construct(JClass c, string sig, object[] args)
        {
            if (c.Type == null) throw Missing(c.Name);
            var ctor = Pick(c.Type.GetConstructors(), Params(sig), args) ?? throw Missing(c.Name + ".<init>" + sig);
            return Run(() => ctor.Invoke(Fit(ctor, args)));
        }

        internal static object Invoke(Type type, object target, string name, string sig, object[] args)
        {
            var flags = BindingFlags.Public | (target == null ? BindingFlags.Static : BindingFlags.Instance | BindingFlags.Static);
            var method = Pick(type.GetMethods(flags).Where(x => x.Name == name), Params(sig), args);
            if (method != null) return Run(() => method.Invoke(target, Fit(method, args)));
            // A public property also answers a call with no arguments, which a Java class would
            // not do.
            if (args.Length == 0 && type.GetProperty(name, flags) is PropertyInfo p) return p.GetValue(target);
            throw Missing(type.GetCustomAttribute<JavaClassAttribute>()?.JniName + "." + name + sig);
        }

        // An Android method called on a C# view whose Java object is a stand-in: the stand-in's method runs too, if it has one.
        internal static void Forward(Java.Lang.Object peer, string name, string sig, params object[] args)
        {
            if (JavaOf(peer) is object java && java.GetType().GetMethods().Any(m => m.Name == name))
                Invoke(java.GetType(), java, name, sig, args);
        }

        internal static object GetField(IntPtr cls, IntPtr id, IntPtr obj)
        {
            var m = MemberOf(id);
            var type = m.Static ? m.Class.Type ?? throw Missing(m.Class.Name) : ToJava(obj).GetType();
            var target = m.Static ? null : ToJava(obj);
            var flags = BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance;
            if (type.GetField(m.Name, flags) is FieldInfo f) return f.GetValue(target);
            // A property is read when no field of that name exists, and a missing field fails here
            // at read time rather than at id lookup.
            if (type.GetProperty(m.Name, flags) is PropertyInfo p) return p.GetValue(target);
            throw new MissingFieldException("java.lang.NoSuchFieldError: " + m.Class.Name + "." + m.Name);
        }

        static T Pick<T>(IEnumerable<T> candidates, string[] ps, object[] args) where T : MethodBase =>
            candidates.FirstOrDefault(c => { var pars = c.GetParameters(); return pars.Length == ps.Length && pars.Select((p, i) => Fits(p.ParameterType, ps[i], args[i])).All(ok => ok); });

        static bool Fits(Type t, string d, object a)
        {
            switch (d[0])
            {
                case 'Z': return t == typeof(bool);
                case 'B': return t == typeof(sbyte) || t == typeof(byte);
                case 'C': return t == typeof(char);
                case 'S': return t == typeof(short);
                case 'I': return t == typeof(int) || t.IsEnum;
                case 'J': return t == typeof(long);
                case 'F': return t == typeof(float);
                case 'D': return t == typeof(double);
            }
            if (t.IsValueType) return false;
            if (d == "Ljava/lang/String;" && t != typeof(string) && t != typeof(object)) return false;
            return a == null || t.IsInstanceOfType(a);
        }

        static object[] Fit(MethodBase m, object[] args) =>
            m.GetParameters().Select((p, i) => args[i] == null || p.ParameterType.IsInstanceOfType(args[i]) ? args[i]
                : p.ParameterType.IsEnum ? Enum.ToObject(p.ParameterType, args[i]) : Convert.ChangeType(args[i], p.ParameterType)).ToArray();

        /// <summary>
        /// The called member's own exception is rethrown with its stack, rather than reaching C# as
        /// a Java.Lang.Throwable the way Xamarin.Android's JNIEnv raises Java exceptions.
        /// </summary>
        static object Run(Func<object> call)
        {
            try { return call(); }
            catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); throw; }
        }

        static Exception Missing(string what) => new MissingMemberException("java.lang.NoSuchMethodError (no Java class stands behind it here): " + what);

        // ---- calls from the Java world back into a C# peer ----

        internal static object CallPeer(Java.Lang.Object peer, string name, string sig, object[] args)
        {
            var handler = Handler(peer.GetType(), name, sig) ?? throw Missing(peer.GetType().FullName + "." + name + sig);
            var ps = Params(sig);
            var types = handler.Method.GetParameters();
            var call = new object[ps.Length + 2];
            // The JNIEnv pointer handed to the n_ connector is always zero, where Android's
            // runtime passes the thread's real JNIEnv.
            call[0] = IntPtr.Zero;
            call[1] = peer.Handle;
            var made = new List<IntPtr>();
            for (int i = 0; i < ps.Length; i++)
            {
                if (ps[i][0] == 'L' || ps[i][0] == '[')
                {
                    var h = ToHandle(args[i]);
                    if (IsValue(args[i])) made.Add(h);
                    call[i + 2] = h;
                }
                else call[i + 2] = Convert.ChangeType(args[i], types[i + 2].ParameterType);
            }
            try
            {
                var result = Run(() => handler.DynamicInvoke(call));
                var ret = Return(sig);
                return ret[0] == 'L' || ret[0] == '[' ? Take<object>((IntPtr)result, JniHandleOwnership.TransferLocalRef) : result;
            }
            finally { made.ForEach(DeleteRef); }
        }

        // The method registered under the Java name and signature, on the type, its bases and its interfaces; its
        // connector "GetXHandler[:Type, Assembly]" names the static method giving the delegate over the n_ method.
        static Delegate Handler(Type type, string name, string sig)
        {
            var key = type.AssemblyQualifiedName + " " + name + sig;
            lock (handlers) if (handlers.TryGetValue(key, out var d)) return d;
            const BindingFlags all = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            var found = Ancestors(type).Concat(type.GetInterfaces())
                .SelectMany(t => t.GetMethods(all).Select(m => (t, reg: m.GetCustomAttribute<RegisterAttribute>(false))))
                .FirstOrDefault(x => x.reg != null && x.reg.Name == name && x.reg.Signature == sig && !string.IsNullOrEmpty(x.reg.Connector));
            Delegate handler = null;
            if (found.reg != null)
            {
                var parts = found.reg.Connector.Split(new[] { ':' }, 2);
                var holder = parts.Length > 1 ? Type.GetType(parts[1].Replace('/', '+'), true) : found.t;
                handler = (Delegate)holder.GetMethod(parts[0], BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static, null, Type.EmptyTypes, null).Invoke(null, null);
            }
            lock (handlers) handlers[key] = handler;
            return handler;
        }

        // ---- C# peers for Java objects ----

        internal static object GetObject(IntPtr h, JniHandleOwnership transfer, Type wanted)
        {
            if (h == IntPtr.Zero) return null;
            var o = ToJava(h);
            if (o is string s && wanted.IsAssignableFrom(typeof(string))) return s;
            var peer = PeerOf(h);
            if (peer != null && wanted.IsInstanceOfType(peer)) return peer;
            Type type = null;
            for (var t = o.GetType(); t != null && type == null; t = t.BaseType)
            {
                var jc = t.GetCustomAttribute<JavaClassAttribute>(false);
                var bound = jc == null ? null : TypeManager.Lookup(jc.JniName);
                if (bound != null && !bound.IsAbstract && wanted.IsAssignableFrom(bound)) type = bound;
            }
            if (type == null && wanted.IsInterface)
            {
                var invoker = wanted.GetCustomAttribute<RegisterAttribute>(false)?.Connector;
                type = invoker == null ? null : wanted.Assembly.GetType(invoker.Replace('/', '+'));
            }
            if (type == null) type = wanted.IsAbstract ? wanted.Assembly.GetType(wanted.FullName + "Invoker") : wanted;
            if (type == null) throw new InvalidCastException("Unable to convert instance of type '" + ClassName(h) + "' to type '" + wanted.FullName + "'.");
            var made = (Java.Lang.Object)Activator.CreateInstance(type, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null,
                new object[] { h, JniHandleOwnership.DoNotTransfer }, null);
            SetPeer(h, made);
            return made;
        }

        // ---- the assemblies: stand-ins ([JavaClass]), bound classes ([Register]), package registrations ----

        internal static void Scan()
        {
            if (!besideLoaded)
            {
                besideLoaded = true;
                LoadBeside();
            }
            foreach (var a in AppDomain.CurrentDomain.GetAssemblies())
            {
                lock (scanned) if (a.IsDynamic || !scanned.Add(a)) continue;
                if (a.GetName().Name != "Mono.Android" && !a.GetReferencedAssemblies().Any(r => r.Name == "Mono.Android")) continue;
                foreach (var t in TypesOf(a))
                {
                    var jc = t.GetCustomAttribute<JavaClassAttribute>(false);
                    if (jc != null) lock (standIns) standIns[jc.JniName] = t;
                    var reg = t.IsClass ? t.GetCustomAttribute<RegisterAttribute>(false) : null;
                    if (reg != null && typeof(Java.Lang.Object).IsAssignableFrom(t))
                        lock (Bound) if (!Bound.TryGetValue(reg.Name, out var had) || had.Name.EndsWith("Invoker")) Bound[reg.Name] = t;
                }
                a.GetType("Java.Interop.__TypeRegistrations")?.GetMethod("RegisterPackages", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static)?.Invoke(null, null);
            }
        }

        internal static Type[] TypesOf(Assembly a)
        {
            try { return a.GetTypes(); } catch (ReflectionTypeLoadException e) { return e.Types.Where(t => t != null).ToArray(); }
        }

        // The dlls beside the app that build on this one (the Java-side stand-ins among them) are loaded as Android
        // loads an app's libraries.
        static void LoadBeside()
        {
            var loaded = new HashSet<string>(AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetName().Name));
            foreach (var path in Directory.GetFiles(AppContext.BaseDirectory, "*.dll"))
            {
                try
                {
                    using (var pe = new PEReader(File.OpenRead(path)))
                    {
                        if (!pe.HasMetadata) continue;
                        var md = pe.GetMetadataReader();
                        if (!md.IsAssembly || loaded.Contains(md.GetString(md.GetAssemblyDefinition().Name))) continue;
                        if (!md.AssemblyReferences.Any(r => md.GetString(md.GetAssemblyReference(r).Name) == "Mono.Android")) continue;
                    }
                    Assembly.Load(AssemblyName.GetAssemblyName(path));
                }
                catch (Exception) { }
            }
        }
    }
}
