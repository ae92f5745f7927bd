/*
 * Reports a bootloader status code raised during programming, and its message always names that
 * status.
 */
using System;

namespace LANNERIO.ModBus
{
    /// <summary>
    /// 编程异常
    /// </summary>
    public class ProgramingException : Exception
    {
        public BOOTLOADER_STATUS Status { get; private set; }

        public ProgramingException(BOOTLOADER_STATUS statusCode)
        {
            this.Status = statusCode;
        }

        public override string Message
        {
            get
            {
                return "Got bootloader error code : " + Status;
            }
        }

    }
}
