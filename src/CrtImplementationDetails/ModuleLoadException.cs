/*
 * Defines the serializable exceptions raised when a C++ module fails to load. The handler variant
 * carries a second, nested exception alongside the primary inner exception. It saves that
 * exception in GetObjectData and restores it in its serialization constructor under the key
 * "NestedException". Its ToString prints the primary and nested exceptions in separately marked
 * blocks.
 */
using System;
using System.Security;
using System.Runtime.Serialization;

namespace CrtImplementationDetails
{
    // Exception class for failures while loading the C++ module
    //
    [Serializable]
    internal class ModuleLoadException : Exception
    {
        public ModuleLoadException(string message)
          : base(message)
        { }

        public ModuleLoadException(string message, Exception innerException)
          : base(message, innerException)
        { }

        protected ModuleLoadException(SerializationInfo info, StreamingContext context)
          : base(info, context)
        { }

        /// <summary>
        /// Message text ending in a newline, for when a second exception is raised after the
        /// primary one; nothing in these classes applies it.
        /// </summary>
        public const string Nested = @"A nested exception occurred after the primary exception that" +
                                     @" caused the C++ module to fail to load." + "\n";
    }  // ~ModuleLoadException

    // Exception class for when the ModuleLoadException handling itself throws an exception
    //
    [Serializable]
    internal class ModuleLoadExceptionHandlerException : ModuleLoadException
    {
        /// <summary>
        /// Placeholders: 0 is the runtime type, 1 the Message, 2 the primary (inner) exception
        /// text, 3 the nested exception text.
        /// </summary>
        private const string formatString = "\n{0}: {1}\n--- Start of primary exception ---\n{2}\n" +
                                            "--- End of primary exception ---\n\n" +
                                            "--- Start of nested exception ---\n{3}\n" +
                                            "--- End of nested exception ---\n";
        private Exception m_nestedException;

        public ModuleLoadExceptionHandlerException(string message, Exception innerException,
                                                   Exception nestedException)
          : base(message, innerException)
        {
            NestedException = nestedException;
        }

        protected ModuleLoadExceptionHandlerException(SerializationInfo info, StreamingContext context)
          : base(info, context)
        {
            // Reads back the value GetObjectData stored, so the key string here must match the one
            // used there.
            NestedException = (Exception)info.GetValue("NestedException", typeof(Exception));
        }

        public Exception NestedException
        {
            get { return m_nestedException; }
            set { m_nestedException = value; }
        }

        public override string ToString()
        {
            // Null exceptions become empty strings, so with no nested exception the block between
            // the nested-exception markers is just an empty line.
            string inner = InnerException == null ? string.Empty : InnerException.ToString();
            string serialized = NestedException == null ? string.Empty : NestedException.ToString();

            return string.Format(formatString,
              this.GetType(),
              Message == null ? string.Empty : Message,
              inner == null ? string.Empty : inner,
              serialized == null ? string.Empty : serialized);
        }

        [SecurityCritical]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);

            // Added after the base data, with declared type Exception, matching the GetValue call
            // in the protected constructor.
            info.AddValue("NestedException", NestedException, typeof(Exception));
        }
    } // ~ModuleLoadExceptionHandlerException
}
