// Stand-in for Mono.Android (Xamarin.Android, not available here): Android.Runtime, the JNIEnv API the generated
// binding code calls, working on the in-process Java world (Java.Interop.World).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Java.Interop;

namespace Android.Runtime
{
    public enum JniHandleOwnership { DoNotTransfer = 0, TransferLocalRef = 1, TransferGlobalRef = 2 }

    public interface IJavaObject : IDisposable
    {
        IntPtr Handle { get; }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = false)]
    public sealed class RegisterAttribute : Attribute
    {
        public RegisterAttribute(string name) { Name = name; }
        public RegisterAttribute(string name, string signature, string connector) { Name = name; Signature = signature; Connector = connector; }
        public string Name { get; }
        public string Signature { get; }
        public string Connector { get; }
        public bool DoNotGenerateAcw { get; set; }
        public int ApiSince { get; set; }
    }

    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
    public sealed class GeneratedEnumAttribute : Attribute { }

    [StructLayout(LayoutKind.Explicit)]
    public struct JValue
    {
        [FieldOffset(0)] internal bool z;
        [FieldOffset(0)] internal sbyte b;
        [FieldOffset(0)] internal char c;
        [FieldOffset(0)] internal short s;
        [FieldOffset(0)] internal int i;
        [FieldOffset(0)] internal long j;
        [FieldOffset(0)] internal float f;
        [FieldOffset(0)] internal double d;
        [FieldOffset(0)] internal IntPtr l;

        public JValue(bool value) : this() { z = value; }
        public JValue(sbyte value) : this() { b = value; }
        public JValue(char value) : this() { c = value; }
        public JValue(short value) : this() { s = value; }
        public JValue(int value) : this() { i = value; }
        public JValue(long value) : this() { j = value; }
        public JValue(float value) : this() { f = value; }
        public JValue(double value) : this() { d = value; }
        public JValue(IntPtr value) : this() { l = value; }
        public JValue(IJavaObject value) : this() { l = value == null ? IntPtr.Zero : value.Handle; }
    }

    public static class JNINativeWrapper
    {
        /// <summary>
        /// The delegate comes back unchanged here, while Xamarin.Android wraps it so that managed
        /// exceptions are marshalled across the JNI boundary.
        /// </summary>
        public static Delegate CreateDelegate(Delegate dlg) => dlg;
    }

    public static class JavaDictionary<K, V>
    {
        public static IDictionary<K, V> FromJniHandle(IntPtr handle, JniHandleOwnership transfer)
        {
            var map = World.Take<IDictionary<K, V>>(handle, transfer);
            // The result is a detached copy here, so changes to it never reach the Java-side map,
            // unlike Xamarin.Android's JavaDictionary, which writes through to the Java map.
            return map == null ? null : new Dictionary<K, V>(map);
        }

        public static IntPtr ToLocalJniHandle(IDictionary<K, V> dictionary) =>
            dictionary == null ? IntPtr.Zero : World.NewValue(new Dictionary<K, V>(dictionary));
    }

    public static unsafe class JNIEnv
    {
        public static IntPtr FindClass(string classname) => World.FindClass(classname);
        public static IntPtr FindClass(string classname, ref IntPtr cachedJniClassHandle) =>
            cachedJniClassHandle != IntPtr.Zero ? cachedJniClassHandle : (cachedJniClassHandle = World.FindClass(classname));
        public static IntPtr GetObjectClass(IntPtr jobject) => World.GetObjectClass(jobject);
        public static string GetClassNameFromInstance(IntPtr jobject) => World.ClassName(jobject);
        public static bool IsInstanceOf(IntPtr obj, IntPtr clazz) => World.IsInstanceOf(obj, clazz);

        public static IntPtr GetMethodID(IntPtr kls, string name, string signature) => World.Member(kls, name, signature, false, false);
        public static IntPtr GetStaticMethodID(IntPtr kls, string name, string signature) => World.Member(kls, name, signature, true, false);
        public static IntPtr GetFieldID(IntPtr kls, string name, string signature) => World.Member(kls, name, signature, false, true);
        public static IntPtr GetStaticFieldID(IntPtr kls, string name, string signature) => World.Member(kls, name, signature, true, true);
        public static IntPtr GetStaticObjectField(IntPtr jclass, IntPtr jfieldID) => World.ToHandle(World.GetField(jclass, jfieldID, IntPtr.Zero));

        public static IntPtr NewString(string text) => World.NewValue(text);
        public static string GetString(IntPtr value, JniHandleOwnership transfer) => World.Take<string>(value, transfer);
        public static IntPtr NewArray<T>(T[] array) => World.NewValue(array?.Clone());
        public static Array GetArray(IntPtr array_ptr, JniHandleOwnership transfer, Type element_type)
        {
            var array = World.Take<Array>(array_ptr, transfer);
            if (array == null) return null;
            var copy = Array.CreateInstance(element_type ?? array.GetType().GetElementType(), array.Length);
            Array.Copy(array, copy, array.Length);
            return copy;
        }
        public static void CopyArray(IntPtr src, Array dest) { if (World.ToJava(src) is Array a) Array.Copy(a, dest, Math.Min(a.Length, dest.Length)); }
        public static void CopyArray(Array src, IntPtr dest) { if (World.ToJava(dest) is Array a) Array.Copy(src, a, Math.Min(a.Length, src.Length)); }

        public static IntPtr NewGlobalRef(IntPtr jobject) => World.NewGlobalRef(jobject);
        public static void DeleteGlobalRef(IntPtr jobject) => World.DeleteRef(jobject);
        public static void DeleteLocalRef(IntPtr jobject) => World.DeleteRef(jobject);

        public static IntPtr StartCreateInstance(IntPtr jclass, IntPtr constructorId, JValue* constructorParameters) => World.Create(jclass, constructorId, constructorParameters);
        public static IntPtr StartCreateInstance(IntPtr jclass, IntPtr constructorId) => World.Create(jclass, constructorId, null);
        public static IntPtr StartCreateInstance(Type type, string jniCtorSignature, JValue* constructorParameters) => World.Create(type, null, jniCtorSignature, constructorParameters);
        public static IntPtr StartCreateInstance(Type type, string jniCtorSignature) => World.Create(type, null, jniCtorSignature, null);
        public static IntPtr StartCreateInstance(string jniClassName, string jniCtorSignature, JValue* constructorParameters) => World.Create(null, jniClassName, jniCtorSignature, constructorParameters);
        public static IntPtr StartCreateInstance(string jniClassName, string jniCtorSignature) => World.Create(null, jniClassName, jniCtorSignature, null);
        /// <summary>
        /// These bodies are empty because the constructor already ran inside StartCreateInstance
        /// here, whereas in Xamarin.Android StartCreateInstance only allocates the object and
        /// FinishCreateInstance runs the constructor.
        /// </summary>
        public static void FinishCreateInstance(IntPtr instance, IntPtr jclass, IntPtr constructorId, JValue* constructorParameters) { }
        public static void FinishCreateInstance(IntPtr instance, IntPtr jclass, IntPtr constructorId) { }
        public static void FinishCreateInstance(IntPtr instance, string jniCtorSignature, JValue* constructorParameters) { }
        public static void FinishCreateInstance(IntPtr instance, string jniCtorSignature) { }

        static object Call(IntPtr jobject, IntPtr jmethod, JValue* parms) => World.CallMethod(jobject, jmethod, parms);

        public static void CallVoidMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) => Call(jobject, jmethod, parms);
        public static void CallVoidMethod(IntPtr jobject, IntPtr jmethod) => Call(jobject, jmethod, null);
        public static bool CallBooleanMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) => Convert.ToBoolean(Call(jobject, jmethod, parms));
        public static bool CallBooleanMethod(IntPtr jobject, IntPtr jmethod) => Convert.ToBoolean(Call(jobject, jmethod, null));
        public static int CallIntMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) => Convert.ToInt32(Call(jobject, jmethod, parms));
        public static int CallIntMethod(IntPtr jobject, IntPtr jmethod) => Convert.ToInt32(Call(jobject, jmethod, null));
        public static long CallLongMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) => Convert.ToInt64(Call(jobject, jmethod, parms));
        public static long CallLongMethod(IntPtr jobject, IntPtr jmethod) => Convert.ToInt64(Call(jobject, jmethod, null));
        public static float CallFloatMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) => Convert.ToSingle(Call(jobject, jmethod, parms));
        public static float CallFloatMethod(IntPtr jobject, IntPtr jmethod) => Convert.ToSingle(Call(jobject, jmethod, null));
        public static double CallDoubleMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) => Convert.ToDouble(Call(jobject, jmethod, parms));
        public static double CallDoubleMethod(IntPtr jobject, IntPtr jmethod) => Convert.ToDouble(Call(jobject, jmethod, null));
        public static IntPtr CallObjectMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) => World.ToHandle(Call(jobject, jmethod, parms));
        public static IntPtr CallObjectMethod(IntPtr jobject, IntPtr jmethod) => World.ToHandle(Call(jobject, jmethod, null));

        // Non-virtual calls reach the Java object's own method (the stand-ins do not override one another here).
        public static void CallNonvirtualVoidMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) => CallVoidMethod(jobject, jmethod, parms);
        public static void CallNonvirtualVoidMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod) => CallVoidMethod(jobject, jmethod);
        public static bool CallNonvirtualBooleanMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) => CallBooleanMethod(jobject, jmethod, parms);
        public static bool CallNonvirtualBooleanMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod) => CallBooleanMethod(jobject, jmethod);
        public static int CallNonvirtualIntMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) => CallIntMethod(jobject, jmethod, parms);
        public static int CallNonvirtualIntMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod) => CallIntMethod(jobject, jmethod);
        public static long CallNonvirtualLongMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) => CallLongMethod(jobject, jmethod, parms);
        public static long CallNonvirtualLongMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod) => CallLongMethod(jobject, jmethod);
        public static float CallNonvirtualFloatMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) => CallFloatMethod(jobject, jmethod, parms);
        public static float CallNonvirtualFloatMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod) => CallFloatMethod(jobject, jmethod);
        public static double CallNonvirtualDoubleMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) => CallDoubleMethod(jobject, jmethod, parms);
        public static double CallNonvirtualDoubleMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod) => CallDoubleMethod(jobject, jmethod);
        public static IntPtr CallNonvirtualObjectMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) => CallObjectMethod(jobject, jmethod, parms);
        public static IntPtr CallNonvirtualObjectMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod) => CallObjectMethod(jobject, jmethod);

        /// <summary>
        /// The jclass argument is ignored in every static call here: the method id alone picks the
        /// method, and the call runs with a zero object handle.
        /// </summary>
        public static void CallStaticVoidMethod(IntPtr jclass, IntPtr jmethod, JValue* parms) => Call(IntPtr.Zero, jmethod, parms);
        public static void CallStaticVoidMethod(IntPtr jclass, IntPtr jmethod) => Call(IntPtr.Zero, jmethod, null);
        public static bool CallStaticBooleanMethod(IntPtr jclass, IntPtr jmethod, JValue* parms) => Convert.ToBoolean(Call(IntPtr.Zero, jmethod, parms));
        public static bool CallStaticBooleanMethod(IntPtr jclass, IntPtr jmethod) => Convert.ToBoolean(Call(IntPtr.Zero, jmethod, null));
        public static int CallStaticIntMethod(IntPtr jclass, IntPtr jmethod, JValue* parms) => Convert.ToInt32(Call(IntPtr.Zero, jmethod, parms));
        public static int CallStaticIntMethod(IntPtr jclass, IntPtr jmethod) => Convert.ToInt32(Call(IntPtr.Zero, jmethod, null));
        public static long CallStaticLongMethod(IntPtr jclass, IntPtr jmethod, JValue* parms) => Convert.ToInt64(Call(IntPtr.Zero, jmethod, parms));
        public static long CallStaticLongMethod(IntPtr jclass, IntPtr jmethod) => Convert.ToInt64(Call(IntPtr.Zero, jmethod, null));
        public static float CallStaticFloatMethod(IntPtr jclass, IntPtr jmethod, JValue* parms) => Convert.ToSingle(Call(IntPtr.Zero, jmethod, parms));
        public static float CallStaticFloatMethod(IntPtr jclass, IntPtr jmethod) => Convert.ToSingle(Call(IntPtr.Zero, jmethod, null));
        public static double CallStaticDoubleMethod(IntPtr jclass, IntPtr jmethod, JValue* parms) => Convert.ToDouble(Call(IntPtr.Zero, jmethod, parms));
        public static double CallStaticDoubleMethod(IntPtr jclass, IntPtr jmethod) => Convert.ToDouble(Call(IntPtr.Zero, jmethod, null));
        public static IntPtr CallStaticObjectMethod(IntPtr jclass, IntPtr jmethod, JValue* parms) => World.ToHandle(Call(IntPtr.Zero, jmethod, parms));
        public static IntPtr CallStaticObjectMethod(IntPtr jclass, IntPtr jmethod) => World.ToHandle(Call(IntPtr.Zero, jmethod, null));
    }
}
