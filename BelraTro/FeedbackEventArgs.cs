/*
 * Carries one guest mode reply: the decoded text and the type and ID of the device on which guest
 * mode was opened.
 */
using System;

namespace BelraTro
{
    public class FeedbackEventArgs : EventArgs
    {
        public string Data { get; set; }

        public string Type { get; set; }

        public ushort ID { get; set; }

        public FeedbackEventArgs()
        {}

        public FeedbackEventArgs(string data, string type, ushort id)
        {
            Data = data;
            Type = type;
            ID = id;
        }
    }
}
