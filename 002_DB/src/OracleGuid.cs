using System;
using System.Linq;

namespace DB
{
    /// <summary>
    /// Holds the same identifier twice: Value in .NET Guid layout and OracleGUID in raw Oracle
    /// layout. The two differ only in the byte order of the first three groups.
    /// </summary>
    class OracleGuid
    {
        private Guid OracleGUID { get; set; }
        public Guid Value { get; private set; }

        // This is where the core logic is held to determine if the 
        // byte[] parameter is passed in is a .net guid or an 
        // Oracle GUID.  From here, we will be able to convert it to
        // both.
        private OracleGuid(byte[] gByte, bool isMicrosoftGuid)
        {
            // The input array is swapped in place, so the caller's buffer comes back in the other
            // byte order.
            if (isMicrosoftGuid)
            {
                Value = new Guid(gByte);
                SwapArrayElements(gByte);
                OracleGUID = new Guid(gByte);
                return;
            }

            OracleGUID = new Guid(gByte);
            SwapArrayElements(gByte);
            Value = new Guid(gByte);
        }

        /// <summary>
        /// Reverses bytes 0–3, 4–5 and 6–7 and leaves bytes 8–15 as they are. For example, 01 02 03
        /// 04 | 05 06 | 07 08 becomes 04 03 02 01 | 06 05 | 08 07, and applying it twice restores
        /// the input.
        /// </summary>
        private void SwapArrayElements(byte[] gByte)
        {
            gByte = Swap(gByte, 0, 3);
            gByte = Swap(gByte, 1, 2);
            gByte = Swap(gByte, 4, 5);
            gByte = Swap(gByte, 6, 7);
        }

        /// <summary>
        /// Converts a .NET Guid to an OracleGuid
        /// </summary>
        /// <returns>Returns the OracleGUID bytes</returns>
        public byte[] ToOracleByteArray()
        {
            return OracleGUID.ToByteArray();
        }


        /// <summary>
        /// Returns the object GUID in a format that works with LDAP.
        /// Example: LDAP://<GUID=92f2bcf2f5a57f48bcdad63661608b15>
        /// </summary>
        public string ToLDAPString()
        {
            return Value.ToString().Replace("-", "");
        }


        public override string ToString()
        {
            return ToLDAPString();
        }


        /// <summary>
        /// Create from Oracle guid byte array.
        /// </summary>
        public static OracleGuid CreateFromOracleByteArray(byte[] gByte)
        {
            return new OracleGuid(gByte, false);
        }


        /// <summary>
        /// Create from a Microsoft Guid byte array
        /// </summary>
        public static OracleGuid CreateFromMicrosoftByteArray(byte[] gByte)
        {
            return new OracleGuid(gByte, true);
        }


        /// <summary>
        /// Create from a Microsoft GUID
        /// </summary>
        public static OracleGuid CreateFromMicrosoftGuid(Guid g)
        {
            // ToByteArray returns a new array, so the in-place swap does not affect g.
            return new OracleGuid(g.ToByteArray(), true);
        }

        /// <summary>
        /// This method expects to see a LDAP Guid string as delivered
        /// by .NET's DirectoryServices namespace.  For example:
        /// <GUID=92f2bcf2f5a57f48bcdad63661608b15>
        /// </summary>
        public static OracleGuid CreateFromLDAPGuidString(string id)
        {
            Guid g = ConvertToGuid(id);

            // An unparsable, null or empty string, and the all-zero Guid, all give null rather
            // than an instance.
            if (g.Equals(Guid.Empty))
                return null;

            return CreateFromMicrosoftGuid(g);
        }

        private static Guid ConvertToGuid(string s)
        {
            if (!String.IsNullOrEmpty(s))
            {
                try
                {
                    // The Guid(string) constructor accepts 32 digits with no dashes, so a bare
                    // LDAP hex string parses. A value with the <GUID=...> wrapper does not parse,
                    // and Guid.Empty is returned for it.
                    return new Guid(s);
                }
                catch
                {
                }
            }
            return Guid.Empty;
        }
        /// <summary>
        /// This method simply switches the array elements around
        /// from positions i1 and i2.
        /// </summary>
        private byte[] Swap(byte[] array, int i1, int i2)
        {
            byte t = array[i1];
            array[i1] = array[i2];
            array[i2] = t;

            return array;
        }
    }
}
