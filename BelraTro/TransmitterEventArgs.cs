/*
 * Carries the identity of one transmitter from the status JSON to TransmitterEvent handlers: its
 * id, cast to ushort, plus its name, MAC, model and IP strings copied unchanged.
 */
using System;

namespace BelraTro
{
    public class TransmitterEventArgs : EventArgs
    {
        public ushort Id { get; set; }

        public string Name { get; set; }

        public string Mac { get; set; }

        public string Model { get; set; }

        public string IP { get; set; }

        public TransmitterEventArgs()
        {}

        public TransmitterEventArgs(StateJSON.In data)
        {
            Id = (ushort) data.id;
            Name = data.name;
            Mac = data.mac;
            Model = data.model;
            IP = data.ip;
        }
    }
}
