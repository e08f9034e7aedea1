/*
 * Describes the guest mode state that ACM200 keeps and announces, with Active as a number.
 */
using System;

namespace BelraTro
{
    public class GuestModeEventArgs : EventArgs
    {
        public string Type { get; set; }

        public ushort ID { get; set; }

        public ushort Active { get; set; }

        public GuestModeEventArgs()
        {}

        /// <summary>
        /// id is cast to ushort, and active true becomes 1 and false becomes 0.
        /// </summary>
        public GuestModeEventArgs(string type, int id, bool active)
        {
            Type = type;
            ID = (ushort) id;
            Active = active ? (ushort)1 : (ushort)0;
        }
    }
}
