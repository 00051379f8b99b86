/*
 * Reads single values over SNMP version 1 from one host, for one interface index fixed at
 * construction. The constructor sets library-wide defaults of 1000 for the timeout and 2 retries,
 * and builds the target. Each property or AnyOID call then creates a fresh Snmp session and sends
 * one Get. It returns the first variable of the response as text or as a parsed long. Nothing is
 * cached, so every read is a network round trip.
 */
using Org.Snmp.Snmp_pp;

namespace DataCapper
{
   internal class snmpIf
   {
	   /// <summary>
	   /// Appended as the last OID component for the per-interface reads.
	   /// </summary>
	   private int ifno;
	   private CTarget target;
		
	   public snmpIf(int interfacenumber, string host, string community)
	   {
	   ifno = interfacenumber;
	   CRT.Auto.Initialize();
	   // These are static defaults on SnmpTarget, so each new instance sets them again for every
	   // target.
	   SnmpTarget.DefaultTimeout = 1000;
	   SnmpTarget.DefaultRetries = 2;
	   // The same community string fills both community arguments.
	   target = new CTarget(new UdpAddress(host), SnmpVersion.VER1, community, community);
	   }
		
	   public string Name {
       get 
		   {
		   Org.Snmp.Snmp_pp.Snmp snmp = new Org.Snmp.Snmp_pp.Snmp(false);
 	  	   // This is the ifDescr column of the MIB-II interfaces table; with ifno 3 the OID is
 	  	   // 1.3.6.1.2.1.2.2.1.2.3.
 	  	   Org.Snmp.Snmp_pp.Oid oid1 = new Org.Snmp.Snmp_pp.Oid("1.3.6.1.2.1.2.2.1.2." + ifno.ToString());
		   Org.Snmp.Snmp_pp.Pdu request = new Org.Snmp.Snmp_pp.Pdu(Org.Snmp.Snmp_pp.PduType.Get,oid1);
		   Org.Snmp.Snmp_pp.Pdu response = snmp.Invoke(request, target);
		   return response[0].Value.ToString();
		   }
	   }
		
	   public long BytesIn {
       get 
		   {
		   Org.Snmp.Snmp_pp.Snmp snmp = new Org.Snmp.Snmp_pp.Snmp(false);
 	  	   // This is ifInOctets for the interface; its text form is parsed into a long.
 	  	   Org.Snmp.Snmp_pp.Oid oid1 = new Org.Snmp.Snmp_pp.Oid("1.3.6.1.2.1.2.2.1.10." + ifno.ToString());
		   Org.Snmp.Snmp_pp.Pdu request = new Org.Snmp.Snmp_pp.Pdu(Org.Snmp.Snmp_pp.PduType.Get,oid1);
		   Org.Snmp.Snmp_pp.Pdu response = snmp.Invoke(request, target);
		   return long.Parse(response[0].Value.ToString());
		   }
	   }
		
	   public long BytesOut {
       get 
		   {
		   Org.Snmp.Snmp_pp.Snmp snmp = new Org.Snmp.Snmp_pp.Snmp(false);
 	  	   // This is ifOutOctets, read and parsed the same way as BytesIn.
 	  	   Org.Snmp.Snmp_pp.Oid oid1 = new Org.Snmp.Snmp_pp.Oid("1.3.6.1.2.1.2.2.1.16." + ifno.ToString());
		   Org.Snmp.Snmp_pp.Pdu request = new Org.Snmp.Snmp_pp.Pdu(Org.Snmp.Snmp_pp.PduType.Get,oid1);
		   Org.Snmp.Snmp_pp.Pdu response = snmp.Invoke(request, target);
		   return long.Parse(response[0].Value.ToString());
		   }
	   }
		
	   public string DeviceName {
       get 
		   {
		   Org.Snmp.Snmp_pp.Snmp snmp = new Org.Snmp.Snmp_pp.Snmp(false);
 	  	   // This is the scalar sysName.0, so ifno plays no part in this read.
 	  	   Org.Snmp.Snmp_pp.Oid oid1 = new Org.Snmp.Snmp_pp.Oid("1.3.6.1.2.1.1.5.0");
		   Org.Snmp.Snmp_pp.Pdu request = new Org.Snmp.Snmp_pp.Pdu(Org.Snmp.Snmp_pp.PduType.Get,oid1);
		   Org.Snmp.Snmp_pp.Pdu response = snmp.Invoke(request, target);
		   return response[0].Value.ToString();
		   }
	   }

        /// <summary>
        /// Takes a full dotted OID from the caller, with no interface index appended.
        /// </summary>
        public string AnyOID(string oid)
        {
            Org.Snmp.Snmp_pp.Snmp snmp = new Org.Snmp.Snmp_pp.Snmp(false);
            Org.Snmp.Snmp_pp.Oid oid1 = new Org.Snmp.Snmp_pp.Oid(oid);
            Org.Snmp.Snmp_pp.Pdu request = new Org.Snmp.Snmp_pp.Pdu(Org.Snmp.Snmp_pp.PduType.Get, oid1);
            Org.Snmp.Snmp_pp.Pdu response = snmp.Invoke(request, target);
            return response[0].Value.ToString();
        }
    }
}
