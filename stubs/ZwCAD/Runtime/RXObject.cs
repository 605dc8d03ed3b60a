// Part of the ZWCAD stand-in (stubs/ZwCAD): base classes of the ZWCAD .NET API wrappers.
using System;

namespace ZwSoft.ZwCAD.Runtime
{
    /// <summary>Base of every API object; Dispose only marks the wrapper as disposed.</summary>
    public abstract class DisposableWrapper : MarshalByRefObject, IDisposable
    {
        public bool IsDisposed { get; private set; }

        public void Dispose()
        {
            if (IsDisposed) return;
            IsDisposed = true;
            DeleteUnmanagedObject();
            GC.SuppressFinalize(this);
        }

        protected virtual void DeleteUnmanagedObject() { }
    }

    public abstract class RXObject : DisposableWrapper
    {
        public static RXClass GetClass(Type type) => RXClass.For(type);
    }

    /// <summary>Runtime class of an object: here simply its .NET type.</summary>
    public sealed class RXClass : RXObject
    {
        private readonly Type type;
        private RXClass(Type type) { this.type = type; }

        internal static RXClass For(Type type) => new RXClass(type);

        public string Name => type.Name;

        public bool IsDerivedFrom(RXClass other) => other != null && other.type.IsAssignableFrom(type);

        public override bool Equals(object obj) => obj is RXClass c && c.type == type;
        public override int GetHashCode() => type.GetHashCode();
        public override string ToString() => type.Name;
    }
}
