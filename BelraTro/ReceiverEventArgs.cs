/*
 * Flattens one receiver entry of the controller's status JSON into the values that ReceiverEvent
 * handlers get. The constructor copies the identifying strings unchanged and casts each numeric
 * field from int to ushort, renaming it as it goes; for example, the JSON field fr lands in
 * SwitchAll and dbg lands in HDCPManagement.
 */
using System;

namespace BelraTro
{
    public class ReceiverEventArgs : EventArgs
    {
        public ushort Id { get; set; }

        public string Name { get; set; }

        public string Mac { get; set; }

        public string Model { get; set; }

        public string IP { get; set; }

        public ushort SwitchAll { get; set; }

        public ushort SwitchVideo { get; set; }

        public ushort SwitchAudio { get; set; }

        public ushort SwitchIR { get; set; }

        public ushort SwitchRS232 { get; set; }

        public ushort SwitchUSB { get; set; }

        public ushort SwitchCEC { get; set; }

        public ushort FastSwitching { get; set; }

        public ushort HDR { get; set; }

        public ushort Resolution { get; set; }

        public ushort Rotate { get; set; }

        public ushort HDCPManagement { get; set; }

        public ushort MatrixMode { get; set; }

        public ushort VideoWall { get; set; }

        public ushort Stretch { get; set; }

        public ReceiverEventArgs()
        {}

        /// <summary>
        /// data must not be null; a null entry throws on the first field read.
        /// </summary>
        public ReceiverEventArgs(StateJSON.Out data)
        {
            Id = (ushort) data.id;
            Name = data.name;
            Mac = data.mac;
            Model = data.model;
            IP = data.ip;

            /* Switching */
            SwitchAll = (ushort) data.fr;
            SwitchVideo = (ushort) data.vfr;
            SwitchAudio = (ushort) data.afr;
            SwitchIR = (ushort) data.rfr;
            SwitchRS232 = (ushort) data.sfr;
            SwitchUSB = (ushort) data.ufr;
            SwitchCEC = (ushort) data.cfr;

            FastSwitching = (ushort) data.fast;
            HDR = (ushort) data.hdr;
            Resolution = (ushort) data.res;
            Rotate = (ushort) data.rotate;
            HDCPManagement = (ushort) data.dbg;
            MatrixMode = (ushort) data.om;
            // Derived rather than copied: om 1 gives VideoWall 0, and any other om, such as 0 or
            // 2, gives 1, while MatrixMode keeps om itself.
            VideoWall = ((ushort) data.om == 1) ? (ushort) 0 : (ushort) 1;
            Stretch = (ushort) data.stretch;
        }
    }
}
