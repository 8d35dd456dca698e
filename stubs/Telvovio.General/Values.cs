// Stand-in for the maker's framework value types (GString, GInt16, GInt32, GDateTime): nullable
// wrappers of the plain .NET values with the conversions and operators that the module calls.
using System;

namespace Telvovio.General
{
    /// <summary>Text value that can be Null; converts to and from string.</summary>
    public sealed class GString
    {
        public static readonly GString Null = new GString(null);

        public string Value { get; }

        public GString(string value) => Value = value;

        /// <summary>With trim set, the value is stored without surrounding white space.</summary>
        public GString(string value, bool trim) => Value = trim ? value?.Trim() : value;

        public bool IsNull => Value == null;

        public bool IsNullOrEmpty => string.IsNullOrEmpty(Value);

        public GString Trim() => IsNull ? this : new GString(Value.Trim());

        public static GString Left(GString value, int length) =>
            value == null || value.IsNull || value.Value.Length <= length ? value : new GString(value.Value.Substring(0, length));

        public static GString Parse(string value) => new GString(value);

        public static implicit operator GString(string value) => new GString(value);

        public static implicit operator string(GString value) => value?.Value;

        public static GString operator +(GString a, GString b) => new GString((a?.Value ?? "") + (b?.Value ?? ""));

        public static bool operator ==(GString a, GString b) =>
            ReferenceEquals(a, null) || ReferenceEquals(b, null) ? ReferenceEquals(a, b) : a.Value == b.Value;

        public static bool operator !=(GString a, GString b) => !(a == b);

        public override bool Equals(object obj) => obj is GString other && this == other;

        public override int GetHashCode() => Value?.GetHashCode() ?? 0;

        public override string ToString() => Value ?? "";
    }

    /// <summary>Whole-number value that can be Null; the concrete types declare their operators with Same.</summary>
    public abstract class GNumber
    {
        public long? Number { get; }

        protected GNumber(long? number) => Number = number;

        public bool IsNull => Number == null;

        /// <summary>Equality of two values, either of which may be a null reference.</summary>
        protected static bool Same(GNumber a, GNumber b) =>
            ReferenceEquals(a, null) || ReferenceEquals(b, null) ? ReferenceEquals(a, b) : a.Number == b.Number;

        public override bool Equals(object obj) => obj is GNumber other && Same(this, other);

        public override int GetHashCode() => Number.GetHashCode();

        public override string ToString() => Number?.ToString() ?? "";
    }

    public sealed class GInt16 : GNumber
    {
        public static readonly GInt16 Null = new GInt16(null);

        public GInt16(short? value) : base(value) { }

        public short Value => (short)Number.Value;

        public static implicit operator GInt16(short value) => new GInt16(value);

        public static implicit operator GInt16(int value) => new GInt16(checked((short)value));

        public static bool operator ==(GInt16 a, GInt16 b) => Same(a, b);

        public static bool operator !=(GInt16 a, GInt16 b) => !Same(a, b);

        public override bool Equals(object obj) => base.Equals(obj);

        public override int GetHashCode() => base.GetHashCode();
    }

    public sealed class GInt32 : GNumber
    {
        public static readonly GInt32 Null = new GInt32(null);

        public GInt32(int? value) : base(value) { }

        public int Value => (int)Number.Value;

        public static implicit operator GInt32(int value) => new GInt32(value);

        public static implicit operator int(GInt32 value) => value.Value;

        public static bool operator ==(GInt32 a, GInt32 b) => Same(a, b);

        public static bool operator !=(GInt32 a, GInt32 b) => !Same(a, b);

        public override bool Equals(object obj) => base.Equals(obj);

        public override int GetHashCode() => base.GetHashCode();
    }

    /// <summary>Date and time value that can be Null.</summary>
    public sealed class GDateTime
    {
        public static readonly GDateTime Null = new GDateTime(null);

        public DateTime? Value { get; }

        public GDateTime(DateTime? value) => Value = value;

        public bool IsNull => Value == null;

        public GDateTime AddMonths(int months) => new GDateTime(Value?.AddMonths(months));

        public static implicit operator GDateTime(DateTime value) => new GDateTime(value);

        public static bool operator <(GDateTime a, GDateTime b) => a.Value < b.Value;

        public static bool operator >(GDateTime a, GDateTime b) => a.Value > b.Value;

        public override string ToString() => Value?.ToString("yyyy-MM-dd HH:mm:ss") ?? "";
    }
}
