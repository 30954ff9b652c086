// Stand-in of java.lang as .NET for Android exposes it: Java.Lang.Object is the base of every
// platform class; a boxed int, bool or string becomes an Object that Convert can read back.
using System;
using Android.Runtime;

namespace Java.Lang
{
    public partial class Object : IJavaObject, IDisposable
    {
        public Object()
        {
            SetHandle(Java.Interop.JniHandles.Add(this), JniHandleOwnership.DoNotTransfer);
        }

        public Object(IntPtr handle, JniHandleOwnership transfer)
        {
            if (handle != IntPtr.Zero)
                SetHandle(handle, transfer);
        }

        public IntPtr Handle { get; private set; }

        protected void SetHandle(IntPtr value, JniHandleOwnership transfer)
        {
            Handle = value;
            Java.Interop.JniHandles.Bind(value, this);
        }

        /// <summary>
        /// Does nothing here; in .NET for Android, Dispose frees the Java reference and Handle
        /// becomes IntPtr.Zero.
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// These give a Boxed, where .NET for Android gives a Java.Lang.Integer, Java.Lang.Boolean
        /// or Java.Lang.String.
        /// </summary>
        public static implicit operator Object(int value) => new Boxed(value);
        public static implicit operator Object(bool value) => new Boxed(value);
        public static implicit operator Object(string value) => value == null ? null : new Boxed(value);
    }

    /// <summary>
    /// A .NET value carried as a Java object (java.lang.Integer, Boolean, String).
    /// </summary>
    public class Boxed : Object, IConvertible
    {
        private readonly IConvertible value;

        public Boxed(IConvertible value)
        {
            this.value = value;
        }

        public override string ToString() => value.ToString(null);
        public override bool Equals(object obj) => obj is Boxed b && Equals(value, b.value);
        public override int GetHashCode() => value.GetHashCode();
        public TypeCode GetTypeCode() => value.GetTypeCode();
        public bool ToBoolean(IFormatProvider p) => value.ToBoolean(p);
        public byte ToByte(IFormatProvider p) => value.ToByte(p);
        public char ToChar(IFormatProvider p) => value.ToChar(p);
        public DateTime ToDateTime(IFormatProvider p) => value.ToDateTime(p);
        public decimal ToDecimal(IFormatProvider p) => value.ToDecimal(p);
        public double ToDouble(IFormatProvider p) => value.ToDouble(p);
        public short ToInt16(IFormatProvider p) => value.ToInt16(p);
        public int ToInt32(IFormatProvider p) => value.ToInt32(p);
        public long ToInt64(IFormatProvider p) => value.ToInt64(p);
        public sbyte ToSByte(IFormatProvider p) => value.ToSByte(p);
        public float ToSingle(IFormatProvider p) => value.ToSingle(p);
        public string ToString(IFormatProvider p) => value.ToString(p);
        public object ToType(Type t, IFormatProvider p) => value.ToType(t, p);
        public ushort ToUInt16(IFormatProvider p) => value.ToUInt16(p);
        public uint ToUInt32(IFormatProvider p) => value.ToUInt32(p);
        public ulong ToUInt64(IFormatProvider p) => value.ToUInt64(p);
    }
}
