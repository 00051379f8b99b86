/*
 * Checks snmpIf against the local snmpd from the shared fixture. The counters of interface 1 must
 * rise once loopback traffic flows, and its name and device name must match. An unknown interface
 * or community must fail with the exact messages asserted.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Xunit;

namespace DataCapper.Tests
{
    [Collection("snmpd")]
    public class SnmpIfTests
    {
        [Fact]
        public void ReadsTheInterfaceCountersAndNames()
        {
            snmpIf loopback = new snmpIf(1, "127.0.0.1", "public");
            long firstIn = loopback.BytesIn;
            long firstOut = loopback.BytesOut;

            // The agent refreshes its interface table every few seconds, so traffic is sent until
            // the counters move.
            long lastIn = firstIn, lastOut = firstOut;
            using (UdpClient sender = new UdpClient())
            {
                // Polls every 500 ms for up to 20 seconds and stops as soon as both counters have
                // changed; the asserts then say which one did not.
                for (DateTime deadline = DateTime.Now.AddSeconds(20); (lastIn == firstIn || lastOut == firstOut) && DateTime.Now < deadline; Thread.Sleep(500))
                {
                    // Sends 60000 bytes to UDP port 9 on loopback, so both the in and out counters
                    // of lo can grow.
                    sender.Send(new byte[60000], 60000, new IPEndPoint(IPAddress.Loopback, 9));
                    lastIn = loopback.BytesIn;
                    lastOut = loopback.BytesOut;
                }
            }

            Assert.True(lastIn > firstIn, "BytesIn did not grow");
            Assert.True(lastOut > firstOut, "BytesOut did not grow");
            Assert.Equal("lo", loopback.Name);
            Assert.Equal(Dns.GetHostName(), loopback.DeviceName);
            // The same OID the fixture probes, read through AnyOID, must give the same text as
            // DeviceName.
            Assert.Equal(loopback.DeviceName, loopback.AnyOID("1.3.6.1.2.1.1.5.0"));
        }

        [Fact]
        public void FailsWithTheMessagesThatWindow1Maps()
        {
            Exception unknownInterface = Assert.ThrowsAny<Exception>(() => new snmpIf(999, "127.0.0.1", "public").BytesIn);
            Assert.Equal("SNMP: Variable does not exist", unknownInterface.Message);

            // The config grants only the community public, so a request with private gets no
            // answer and runs into the timeout.
            Exception wrongCommunity = Assert.ThrowsAny<Exception>(() => new snmpIf(1, "127.0.0.1", "private").BytesIn);
            Assert.Equal("SNMP++: SNMP request timed out", wrongCommunity.Message);

            // The Settings link builds its snmpIf outside any try, so a bad address must fail at the
            // read, where Window1 catches it.
            snmpIf badAddress = new snmpIf(1, "modem", "public");
            Assert.ThrowsAny<Exception>(() => badAddress.BytesOut);
        }
    }
}
