// Stand-in for the Org.Snmp.Snmp_pp wrapper of SNMP++: only the members DataCapper calls. A Get is a
// real SNMPv1 GetRequest sent over UDP to port 161, and the GetResponse is decoded from BER.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace Org.Snmp.Snmp_pp
{
    public static class CRT
    {
        public static class Auto
        {
            /// <summary>
            /// The library sets up its native runtime here; a managed socket needs nothing set up.
            /// </summary>
            public static void Initialize()
            {
            }
        }
    }

    public enum SnmpVersion
    {
        VER1 = 0
    }

    public enum PduType
    {
        Get = 0xA0
    }

    public class SnmpException : Exception
    {
        public SnmpException(string message) : base(message)
        {
        }
    }

    /// <summary>
    /// The address text is kept as given and only parsed when a request is sent.
    /// </summary>
    public class UdpAddress
    {
        private readonly string text;

        public UdpAddress(string text)
        {
            this.text = text;
        }

        public override string ToString()
        {
            return text;
        }
    }

    public abstract class SnmpTarget
    {
        /// <summary>
        /// Milliseconds to wait for each answer, and how many times to send again; used by every
        /// Invoke.
        /// </summary>
        public static int DefaultTimeout = 1000;
        public static int DefaultRetries = 2;

        internal UdpAddress Address;
        internal SnmpVersion Version;
        internal string ReadCommunity;
    }

    public class CTarget : SnmpTarget
    {
        /// <summary>
        /// The write community is ignored and not stored. SNMP++'s CTarget keeps both a read and a
        /// write community.
        /// </summary>
        public CTarget(UdpAddress address, SnmpVersion version, string readCommunity, string writeCommunity)
        {
            Address = address;
            Version = version;
            ReadCommunity = readCommunity;
        }
    }

    public class Oid
    {
        internal readonly uint[] Arcs;

        public Oid(string dotted)
        {
            string[] parts = dotted.Trim('.').Split('.');
            Arcs = new uint[parts.Length];
            for (int i = 0; i < parts.Length; i++)
                Arcs[i] = uint.Parse(parts[i]);
        }

        internal Oid(uint[] arcs)
        {
            Arcs = arcs;
        }

        public override string ToString()
        {
            return string.Join(".", Arcs);
        }
    }

    /// <summary>
    /// A variable binding: the OID and its value, a string for OCTET STRING and OBJECT IDENTIFIER,
    /// a number for the integer types, null for NULL.
    /// </summary>
    public class Vb
    {
        public Oid Oid { get; internal set; }
        public object Value { get; internal set; }
    }

    public class Pdu
    {
        internal PduType Type;
        internal int RequestId;
        internal int ErrorStatus;
        internal readonly List<Vb> Vbs = new List<Vb>();

        public Pdu(PduType type, Oid oid)
        {
            Type = type;
            Vbs.Add(new Vb { Oid = oid });
        }

        internal Pdu()
        {
        }

        public Vb this[int index]
        {
            get { return Vbs[index]; }
        }
    }

    public class Snmp
    {
        private static readonly Random ids = new Random();

        /// <summary>
        /// The flag is not used here.
        /// </summary>
        public Snmp(bool option)
        {
        }

        /// <summary>
        /// Sends the request, waits DefaultTimeout for the answer with the same request id, and sends
        /// again up to DefaultRetries times.
        /// </summary>
        public Pdu Invoke(Pdu pdu, SnmpTarget target)
        {
            // Only a literal IP address is accepted, and the port is always 161. IPAddress.Parse
            // throws FormatException for a host name or for an address with a port suffix, which
            // SNMP++'s UdpAddress can resolve or carry.
            IPEndPoint agent = new IPEndPoint(IPAddress.Parse(target.Address.ToString()), 161);
            lock (ids)
                pdu.RequestId = ids.Next(1, int.MaxValue);
            byte[] request = Ber.EncodeMessage(target.Version, target.ReadCommunity, pdu);

            using (UdpClient udp = new UdpClient(agent.AddressFamily))
            {
                udp.Client.ReceiveTimeout = SnmpTarget.DefaultTimeout;
                for (int attempt = 0; attempt <= SnmpTarget.DefaultRetries; attempt++)
                {
                    udp.Send(request, request.Length, agent);
                    DateTime deadline = DateTime.Now.AddMilliseconds(SnmpTarget.DefaultTimeout);
                    while (DateTime.Now < deadline)
                    {
                        byte[] answer;
                        try
                        {
                            IPEndPoint from = null;
                            answer = udp.Receive(ref from);
                        }
                        catch (SocketException)
                        {
                            break;
                        }
                        Pdu response = Ber.DecodeMessage(answer);
                        if (response.RequestId != pdu.RequestId)
                            continue;
                        if (response.ErrorStatus == 2)
                            throw new SnmpException("SNMP: Variable does not exist");
                        if (response.ErrorStatus == 3)
                            throw new SnmpException("SNMP: Cannot modify variable: Bad Value");
                        if (response.ErrorStatus != 0)
                            throw new SnmpException("SNMP: error status " + response.ErrorStatus);
                        return response;
                    }
                }
            }
            throw new SnmpException("SNMP++: SNMP request timed out");
        }
    }

    /// <summary>
    /// The BER encoding of SNMPv1 messages: tag, length, contents.
    /// </summary>
    internal static class Ber
    {
        const byte Integer = 0x02, OctetString = 0x04, Null = 0x05, ObjectId = 0x06, Sequence = 0x30;
        const byte Counter32 = 0x41, Gauge32 = 0x42, TimeTicks = 0x43, Counter64 = 0x46;
        const byte GetResponse = 0xA2;

        public static byte[] EncodeMessage(SnmpVersion version, string community, Pdu pdu)
        {
            MemoryStream bindings = new MemoryStream();
            foreach (Vb vb in pdu.Vbs)
                Write(bindings, Sequence, Concat(Tlv(ObjectId, EncodeOid(vb.Oid)), Tlv(Null, new byte[0])));

            byte[] pduBody = Concat(EncodeInteger(pdu.RequestId), EncodeInteger(0), EncodeInteger(0), Tlv(Sequence, bindings.ToArray()));
            return Tlv(Sequence, Concat(EncodeInteger((int)version), Tlv(OctetString, Encoding.ASCII.GetBytes(community)), Tlv((byte)pdu.Type, pduBody)));
        }

        public static Pdu DecodeMessage(byte[] data)
        {
            // Each Read returns the contents of one element; its caller then reads inside them
            // from position 0.
            int pos = 0;
            byte[] message = Read(data, ref pos, Sequence);
            int inMessage = 0;
            Read(message, ref inMessage, Integer);
            Read(message, ref inMessage, OctetString);
            byte[] body = Read(message, ref inMessage, GetResponse);

            Pdu response = new Pdu();
            int inBody = 0;
            response.RequestId = (int)DecodeSigned(Read(body, ref inBody, Integer));
            response.ErrorStatus = (int)DecodeSigned(Read(body, ref inBody, Integer));
            Read(body, ref inBody, Integer);
            byte[] bindings = Read(body, ref inBody, Sequence);

            int inBindings = 0;
            while (inBindings < bindings.Length)
            {
                byte[] binding = Read(bindings, ref inBindings, Sequence);
                int inner = 0;
                Vb vb = new Vb { Oid = DecodeOid(Read(binding, ref inner, ObjectId)) };
                byte tag = binding[inner];
                byte[] value = Read(binding, ref inner, tag);
                switch (tag)
                {
                    case Integer:
                        vb.Value = DecodeSigned(value);
                        break;
                    case Counter32:
                    case Gauge32:
                    case TimeTicks:
                    case Counter64:
                        vb.Value = DecodeUnsigned(value);
                        break;
                    case OctetString:
                        vb.Value = Encoding.UTF8.GetString(value);
                        break;
                    case ObjectId:
                        vb.Value = DecodeOid(value).ToString();
                        break;
                    case Null:
                        // An error response sends the requested bindings back with NULL values.
                        vb.Value = null;
                        break;
                    default:
                        throw new SnmpException("SNMP: unsupported value type 0x" + tag.ToString("X2"));
                }
                response.Vbs.Add(vb);
            }
            return response;
        }

        private static byte[] Read(byte[] data, ref int pos, byte expectedTag)
        {
            if (pos + 2 > data.Length || data[pos] != expectedTag)
                throw new SnmpException("SNMP: malformed response");
            pos++;
            int length = data[pos++];
            if (length > 0x80)
            {
                int count = length & 0x7F;
                length = 0;
                for (int i = 0; i < count; i++)
                    length = (length << 8) | data[pos++];
            }
            if (length < 0 || pos + length > data.Length)
                throw new SnmpException("SNMP: malformed response");
            byte[] contents = new byte[length];
            Array.Copy(data, pos, contents, 0, length);
            pos += length;
            return contents;
        }

        private static void Write(MemoryStream stream, byte tag, byte[] contents)
        {
            stream.WriteByte(tag);
            if (contents.Length < 0x80)
                stream.WriteByte((byte)contents.Length);
            else
            {
                byte[] length = BitConverter.GetBytes(contents.Length);
                Array.Reverse(length);
                stream.WriteByte(0x84);
                stream.Write(length, 0, 4);
            }
            stream.Write(contents, 0, contents.Length);
        }

        private static byte[] Tlv(byte tag, byte[] contents)
        {
            MemoryStream stream = new MemoryStream();
            Write(stream, tag, contents);
            return stream.ToArray();
        }

        private static byte[] Concat(params byte[][] parts)
        {
            MemoryStream stream = new MemoryStream();
            foreach (byte[] part in parts)
                stream.Write(part, 0, part.Length);
            return stream.ToArray();
        }

        private static byte[] EncodeInteger(int value)
        {
            // Big-endian two's complement, with the leading bytes that repeat the sign dropped.
            byte[] bytes = BitConverter.GetBytes(value);
            Array.Reverse(bytes);
            int start = 0;
            while (start < 3 && ((bytes[start] == 0x00 && bytes[start + 1] < 0x80) || (bytes[start] == 0xFF && bytes[start + 1] >= 0x80)))
                start++;
            byte[] contents = new byte[4 - start];
            Array.Copy(bytes, start, contents, 0, contents.Length);
            return Tlv(Integer, contents);
        }

        private static long DecodeSigned(byte[] contents)
        {
            long value = contents.Length > 0 && contents[0] >= 0x80 ? -1 : 0;
            foreach (byte b in contents)
                value = (value << 8) | b;
            return value;
        }

        private static ulong DecodeUnsigned(byte[] contents)
        {
            ulong value = 0;
            foreach (byte b in contents)
                value = (value << 8) | b;
            return value;
        }

        private static byte[] EncodeOid(Oid oid)
        {
            // The first two arcs share one subidentifier; each is written base 128, high bit set on
            // all but the last byte.
            MemoryStream stream = new MemoryStream();
            for (int i = 1; i < oid.Arcs.Length; i++)
            {
                uint arc = i == 1 ? oid.Arcs[0] * 40 + oid.Arcs[1] : oid.Arcs[i];
                int shift = 28;
                while (shift > 0 && (arc >> shift) == 0)
                    shift -= 7;
                for (; shift > 0; shift -= 7)
                    stream.WriteByte((byte)(0x80 | ((arc >> shift) & 0x7F)));
                stream.WriteByte((byte)(arc & 0x7F));
            }
            return stream.ToArray();
        }

        private static Oid DecodeOid(byte[] contents)
        {
            List<uint> arcs = new List<uint>();
            uint arc = 0;
            foreach (byte b in contents)
            {
                arc = (arc << 7) | (uint)(b & 0x7F);
                if ((b & 0x80) != 0)
                    continue;
                if (arcs.Count == 0)
                {
                    arcs.Add(arc < 80 ? arc / 40 : 2);
                    arcs.Add(arc < 80 ? arc % 40 : arc - 80);
                }
                else
                    arcs.Add(arc);
                arc = 0;
            }
            return new Oid(arcs.ToArray());
        }
    }
}
