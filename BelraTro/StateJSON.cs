/*
 * Mirrors the controller's status JSON so that Newtonsoft can deserialize it in one call from
 * ACM200.FetchState. Each nested class matches one kind of object in that document, and the
 * top-level properties hold the root keys. Property names must match the JSON keys, so a property
 * renamed to another spelling stops being filled. JSON keys with no matching property are skipped,
 * and missing keys leave 0 for ints and null for strings and lists. A JSON null or a non-numeric
 * value in an int property makes deserialization throw.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace BelraTro
{
    public class StateJSON
    {
        /// <summary>
        /// One transmitter entry from the in list. ACM200 passes each one to TransmitterEventArgs,
        /// which reads only id, name, mac, model and ip.
        /// </summary>
        public class In
        {
            public int id { get; set; }
            public string name { get; set; }
            public int ol { get; set; }
            public string ver { get; set; }
            public string ip { get; set; }
            public string gw { get; set; }
            public string sm { get; set; }
            public string mac { get; set; }
            public string dante_mac { get; set; }
            public string model { get; set; }
            public string aud_hdmi { get; set; }
            public string aud_ana { get; set; }
            public string aud_dante { get; set; }
            public int em { get; set; }
            public int ei { get; set; }
            public int aud { get; set; }
            public int sig { get; set; }
            public string conn { get; set; }
            public int discec { get; set; }
            public int https { get; set; }
            public int vlan { get; set; }
            public int led { get; set; }
            public int sgen { get; set; }
            public int sgbr { get; set; }
            public int sgbs { get; set; }
            public int sgpa { get; set; }
            public int sgsb { get; set; }
            public int hdcp { get; set; }
        }

        /// <summary>
        /// Filled from the netsta root key; its addresses are kept as strings, not parsed.
        /// </summary>
        public class Netsta
        {
            public int cdhcp { get; set; }
            public string cip { get; set; }
            public string cgw { get; set; }
            public string csm { get; set; }
            public string cmac { get; set; }
            public int telnet { get; set; }
            public int vdhcp { get; set; }
            public string vip { get; set; }
            public string vgw { get; set; }
            public string vsm { get; set; }
            public string vmac { get; set; }
        }

        /// <summary>
        /// One receiver entry from the out list, passed whole to ReceiverEventArgs, which copies a
        /// subset and casts the ints to ushort.
        /// </summary>
        public class Out
        {
            public int id { get; set; }
            public string name { get; set; }
            public int ol { get; set; }
            public string ver { get; set; }
            public string ip { get; set; }
            public string gw { get; set; }
            public string sm { get; set; }
            public string mac { get; set; }
            public string dante_mac { get; set; }
            public string model { get; set; }
            public string aud_hdmi { get; set; }
            public string aud_ana { get; set; }
            public string aud_dante { get; set; }
            public int fast { get; set; }
            public int fr { get; set; }
            public int vfr { get; set; }
            public int afr { get; set; }
            public int rfr { get; set; }
            public int sfr { get; set; }
            public int ufr { get; set; }
            public int gfr { get; set; }
            public int cfr { get; set; }
            public int vwen { get; set; }
            /// <summary>
            /// ReceiverEventArgs derives both MatrixMode and VideoWall from this value.
            /// </summary>
            public int om { get; set; }
            public int sig { get; set; }
            public string conn { get; set; }
            public int vw { get; set; }
            public int hdr { get; set; }
            public int vwrow { get; set; }
            public int vwcolumn { get; set; }
            public int vwhpos { get; set; }
            public int vwvpos { get; set; }
            public int stretch { get; set; }
            public int rotate { get; set; }
            public int res { get; set; }
            public int discec { get; set; }
            public int https { get; set; }
            public int vlan { get; set; }
            public int dbg { get; set; }
            public int btn { get; set; }
            public int ir { get; set; }
            public int txout { get; set; }
            public int black { get; set; }
            public int pause { get; set; }
            public int autoon { get; set; }
            public int led { get; set; }
            public int sgen { get; set; }
            public int sgbr { get; set; }
            public int sgbs { get; set; }
            public int sgpa { get; set; }
            public int sgsb { get; set; }
            public int hdcp { get; set; }
        }

        /// <summary>
        /// An element of Vw.outcfg; its scrid is a single int, while Group.scrid is a list.
        /// </summary>
        public class Outcfg
        {
            public int scrid { get; set; }
            public int ow { get; set; }
            public int vw { get; set; }
            public int oh { get; set; }
            public int vh { get; set; }
        }

        /// <summary>
        /// Filled from the syssta root key; like Netsta, it holds only strings and ints, with no
        /// nested objects.
        /// </summary>
        public class Syssta
        {
            public string devname { get; set; }
            public string softver { get; set; }
            public string extname { get; set; }
            public int ir { get; set; }
            public int rs232 { get; set; }
            public int iodir { get; set; }
            public int ioset { get; set; }
            public int ioget { get; set; }
            public int busy { get; set; }
            public int sgconn { get; set; }
            public int sgtype { get; set; }
            public int sgid { get; set; }
            public string sgrsp { get; set; }
            public string dnsname { get; set; }
        }

        /// <summary>
        /// One entry of the root vw list. It nests Outcfg and Cfg lists, and each Cfg nests its own
        /// Group list, three levels deep.
        /// </summary>
        public class Vw
        {
            public int id { get; set; }
            public string name { get; set; }
            public int row { get; set; }
            public int col { get; set; }
            public int cfgsel { get; set; }
            public List<int> outarr { get; set; }
            public List<Outcfg> outcfg { get; set; }
            public List<Cfg> cfg { get; set; }
        }

        public class Cfg
        {
            public int id { get; set; }
            public string name { get; set; }
            public List<Group> group { get; set; }
            /// <summary>
            /// Typed as object, so Newtonsoft keeps each element in the generic form it builds for
            /// an untyped target rather than as a class of this file.
            /// </summary>
            public List<object> single { get; set; }
        }

        /// <summary>
        /// Its id is a string, unlike the int ids of the other entry classes.
        /// </summary>
        public class Group
        {
            public string id { get; set; }
            public List<int> scrid { get; set; }
            public int fr { get; set; }
        }

        public int docver { get; set; }
        public Syssta syssta { get; set; }
        public Netsta netsta { get; set; }
        /// <summary>
        /// Verbatim identifiers, since in and out are C# keywords. The @ is not part of the name,
        /// so these bind to the JSON keys in and out. FetchState loops over both lists, so a
        /// document lacking either makes that loop throw.
        /// </summary>
        public List<In> @in { get; set; }
        public List<Out> @out { get; set; }
        public List<Vw> vw { get; set; }
    }
}
