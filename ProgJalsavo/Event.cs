/*
 * Defines how an operation reports its end: a ProgEventHandler receives ProgEventArgs pairing the
 * kind of operation with its result code.
 */
using System;

namespace ProgJalsavo
{
    public enum TYPE_EVENT { Programming, Reading, MessageProgramming, LanguageVerify, ImageProgramming, ImageReading, ReadLanguage };
    /// <summary>
    /// Ok is the only success value; the other four each name a failure cause.
    /// </summary>
    public enum TYPE_RESULT { PortError, TimeoutError, Error, DeviceError, Ok };

    public delegate void ProgEventHandler(object sender, ProgEventArgs e);
    /// <summary>What ended (TypeEvent) and how (TypeResult); raised once per operation.</summary>
    public class ProgEventArgs : EventArgs
    {
        public TYPE_EVENT TypeEvent;
        public TYPE_RESULT TypeResult;

        public ProgEventArgs(TYPE_EVENT typeEvent, TYPE_RESULT typeResult)
        {
            TypeEvent = typeEvent;
            TypeResult = typeResult;
        }
    }
}
