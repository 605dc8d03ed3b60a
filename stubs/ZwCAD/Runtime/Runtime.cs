// Part of the ZWCAD stand-in (stubs/ZwCAD): error codes, the API exception and the plug-in attributes.
using System;

namespace ZwSoft.ZwCAD.Runtime
{
    /// <summary>Result codes; OK stands for success.</summary>
    public enum ErrorStatus
    {
        OK = 0,
        NotImplementedYet = 1,
        NotApplicable,
        InvalidInput,
        AccessDenied,
        BadDxfSequence,
        Cancel,
        CannotLoadBlockOfComplexObj,
        ContextOverflow,
        DiagnosticChecksFailure,
        DunnoHowToConvert,
        Failed,
        FileNotFound,
        KeyNotFound,
        KeywordRequired,
        MissingRequiredValue,
        MissingSourceFile,
        NoActiveTransactions,
        NoDatabase,
        NotLicensed,
        UnknownObject,
        UserBreak,
        UserError,
        UserRequestedCancel,
        WrongDatabase,
        WrongObjectType,
        // used by the stand-in itself
        NullObjectId,
        InvalidExtents,
        WasErased,
        NotOpenForWrite,
        DuplicateKey,
        InvalidOwnerObject,
        UnknownHandle,
        UndefinedLineType,
        NotInDatabase,
        DuplicateRecordName,
    }

    public class Exception : System.Exception
    {
        public Exception(ErrorStatus errorStatus) : base(errorStatus.ToString()) { ErrorStatus = errorStatus; }
        public Exception(ErrorStatus errorStatus, string message) : base(message) { ErrorStatus = errorStatus; }

        public ErrorStatus ErrorStatus { get; }
    }

    /// <summary>Marks a public static method as a command (the global name is the one typed at the prompt).</summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    public sealed class CommandMethodAttribute : Attribute
    {
        public CommandMethodAttribute(string globalName) { GlobalName = globalName; }
        public string GlobalName { get; }
    }

    /// <summary>Names the class of an assembly that ZWCAD initializes when it loads the assembly.</summary>
    [AttributeUsage(AttributeTargets.Assembly)]
    public sealed class ExtensionApplicationAttribute : Attribute
    {
        public ExtensionApplicationAttribute(Type type) { Type = type; }
        public Type Type { get; }
    }

    public interface IExtensionApplication
    {
        void Initialize();
        void Terminate();
    }
}
