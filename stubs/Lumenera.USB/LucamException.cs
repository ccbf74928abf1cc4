// Stand-in for the camera API's exception (the USB camera API cannot be had here): api calls
// throw it when the emulated camera refuses a call.
using System;

namespace Lumenera.USB
{
    public class LucamException : Exception
    {
        public LucamException(dll.LucamError error, string message) : base(message)
        {
            Error = error;
        }

        public dll.LucamError Error { get; private set; }
    }
}
