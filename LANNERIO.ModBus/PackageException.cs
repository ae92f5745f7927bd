/*
 * Reports a communication failure of a package as a PackageExceptionType, and the message is built
 * only from that type.
 */
using System;

namespace LANNERIO.ModBus
{
    /// <summary>
    /// 通讯异常
    /// </summary>
    public class PackageException : Exception
    {
        public PackageExceptionType ErrorType { get; private set; }

        public PackageException() : base(){}

        private PackageException(string message):base(message){}

        private PackageException(string message, Exception innerException): base(message, innerException) { }

        public PackageException(string message, PackageExceptionType errorCode): base(message)
        {
            this.ErrorType = errorCode;
        }

        public PackageException(PackageExceptionType errorCode)
        {
            this.ErrorType = errorCode;
        }

        /// <summary>
        /// Ignores any message given to a constructor. Constructors without an error code leave
        /// ErrorType at UnKnown (0).
        /// </summary>
        public override string Message
        {
            get
            {
                return "Got communication error : " + ErrorType;
            }
        }

    }
}
